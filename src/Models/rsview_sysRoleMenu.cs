/*
 * Read-only mapping of dbo.rsview_sysRoleMenu rows, each combining a module's id, type id, code,
 * name, URL and order with a roleId. A query can filter these rows by roleId and sort them by
 * moduleOrder. No member is a primary key, so LINQ to SQL neither tracks nor saves these objects,
 * and the setters raise no events.
 */
using System;
using System.Data.Linq.Mapping;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rsview_sysRoleMenu")]
    public class rsview_sysRoleMenu
    {
        /// <summary>
        /// Nothing in the mapping makes moduleId unique here, so one module may appear in several
        /// rows, each loaded as its own object.
        /// </summary>
        private System.Guid _moduleId;
        private System.Guid _moduleTypeId;
        private string _moduleCode;
        private string _moduleName;
        /// <summary>
        /// Up to 200 non-Unicode characters, the same shape as the moduleUrl column of
        /// rstb_sysModule.
        /// </summary>
        private string _moduleUrl;
        private System.Guid _roleId;
        /// <summary>
        /// Int sort value; the mapping does not break ties between modules.
        /// </summary>
        private int _moduleOrder;

        public rsview_sysRoleMenu()
        {
        }

        [Column(Storage = "_moduleId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid moduleId
        {
            get
            {
                return this._moduleId;
            }
            set
            {
                // Only compares and assigns; nothing outside the object learns of the change.
                if ((this._moduleId != value))
                {
                    this._moduleId = value;
                }
            }
        }

        [Column(Storage = "_moduleTypeId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid moduleTypeId
        {
            get
            {
                return this._moduleTypeId;
            }
            set
            {
                if ((this._moduleTypeId != value))
                {
                    this._moduleTypeId = value;
                }
            }
        }

        [Column(Storage = "_moduleCode", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string moduleCode
        {
            get
            {
                return this._moduleCode;
            }
            set
            {
                if ((this._moduleCode != value))
                {
                    this._moduleCode = value;
                }
            }
        }

        [Column(Storage = "_moduleName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string moduleName
        {
            get
            {
                return this._moduleName;
            }
            set
            {
                if ((this._moduleName != value))
                {
                    this._moduleName = value;
                }
            }
        }

        [Column(Storage = "_moduleUrl", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
        public string moduleUrl
        {
            get
            {
                return this._moduleUrl;
            }
            set
            {
                if ((this._moduleUrl != value))
                {
                    this._moduleUrl = value;
                }
            }
        }

        [Column(Storage = "_roleId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid roleId
        {
            get
            {
                return this._roleId;
            }
            set
            {
                if ((this._roleId != value))
                {
                    this._roleId = value;
                }
            }
        }

        [Column(Storage = "_moduleOrder", DbType = "Int NOT NULL")]
        public int moduleOrder
        {
            get
            {
                return this._moduleOrder;
            }
            set
            {
                if ((this._moduleOrder != value))
                {
                    this._moduleOrder = value;
                }
            }
        }
    }
}

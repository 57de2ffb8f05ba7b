/*
 * Read-only mapping of dbo.rsview_sysRole rows. Each row carries a role's id, group id, name,
 * description, order and creation data, together with RoleGroupCode, RoleGroupName and
 * RoleGroupOrder columns. No member is marked IsPrimaryKey, so LINQ to SQL does not track these
 * objects and cannot save them back. The setters only change the in-memory field and raise no
 * events.
 */
using System;
using System.Data.Linq.Mapping;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rsview_sysRole")]
    public class rsview_sysRole
    {
        /// <summary>
        /// No key is declared, so two loads of the same roleId produce separate instances rather
        /// than one cached object.
        /// </summary>
        private System.Guid _roleId;
        private System.Guid _roleGroupId;
        private string _roleName;
        /// <summary>
        /// _roleDescription is the only column of this view that may be null.
        /// </summary>
        private string _roleDescription;
        /// <summary>
        /// _roleOrder and _RoleGroupOrder are separate Int columns, so a query can sort by group
        /// order first and then by role order within a group.
        /// </summary>
        private int _roleOrder;
        private string _createName;
        private System.DateTime _createTime;
        /// <summary>
        /// RoleGroupCode is non-Unicode VarChar(10), while RoleGroupName is Unicode NVarChar(50).
        /// </summary>
        private string _RoleGroupCode;
        private string _RoleGroupName;
        private int _RoleGroupOrder;

        public rsview_sysRole()
        {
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
                // An equal Guid leaves the field untouched; a different one overwrites it without
                // any notification.
                if ((this._roleId != value))
                {
                    this._roleId = value;
                }
            }
        }

        [Column(Storage = "_roleGroupId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid roleGroupId
        {
            get
            {
                return this._roleGroupId;
            }
            set
            {
                if ((this._roleGroupId != value))
                {
                    this._roleGroupId = value;
                }
            }
        }

        [Column(Storage = "_roleName", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public string roleName
        {
            get
            {
                return this._roleName;
            }
            set
            {
                if ((this._roleName != value))
                {
                    this._roleName = value;
                }
            }
        }

        [Column(Storage = "_roleDescription", DbType = "NVarChar(50)")]
        public string roleDescription
        {
            get
            {
                return this._roleDescription;
            }
            set
            {
                if ((this._roleDescription != value))
                {
                    this._roleDescription = value;
                }
            }
        }

        [Column(Storage = "_roleOrder", DbType = "Int NOT NULL")]
        public int roleOrder
        {
            get
            {
                return this._roleOrder;
            }
            set
            {
                if ((this._roleOrder != value))
                {
                    this._roleOrder = value;
                }
            }
        }

        [Column(Storage = "_createName", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public string createName
        {
            get
            {
                return this._createName;
            }
            set
            {
                if ((this._createName != value))
                {
                    this._createName = value;
                }
            }
        }

        /// <summary>
        /// Maps to SQL datetime, whose precision is coarser than .NET DateTime, so a value read
        /// back can differ in its smallest fractions from the value that was written.
        /// </summary>
        [Column(Storage = "_createTime", DbType = "DateTime NOT NULL")]
        public System.DateTime createTime
        {
            get
            {
                return this._createTime;
            }
            set
            {
                if ((this._createTime != value))
                {
                    this._createTime = value;
                }
            }
        }

        [Column(Storage = "_RoleGroupCode", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
        public string RoleGroupCode
        {
            get
            {
                return this._RoleGroupCode;
            }
            set
            {
                if ((this._RoleGroupCode != value))
                {
                    this._RoleGroupCode = value;
                }
            }
        }

        [Column(Storage = "_RoleGroupName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string RoleGroupName
        {
            get
            {
                return this._RoleGroupName;
            }
            set
            {
                if ((this._RoleGroupName != value))
                {
                    this._RoleGroupName = value;
                }
            }
        }

        [Column(Storage = "_RoleGroupOrder", DbType = "Int NOT NULL")]
        public int RoleGroupOrder
        {
            get
            {
                return this._RoleGroupOrder;
            }
            set
            {
                if ((this._RoleGroupOrder != value))
                {
                    this._RoleGroupOrder = value;
                }
            }
        }
    }
}

/*
 * Read-only mapping of dbo.rsview_sysRoleModuleAuthority rows, each holding a moduleId, a
 * moduleCode, an authorityTag and a roleId. It has the columns of rsview_sysModuleAuthority plus
 * roleId. No member is marked IsPrimaryKey, so LINQ to SQL returns these as untracked objects that
 * cannot be submitted, and the class raises no change events.
 */
using System;
using System.Data.Linq.Mapping;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rsview_sysRoleModuleAuthority")]
    public class rsview_sysRoleModuleAuthority
    {
        private System.Guid _moduleId;
        private string _moduleCode;
        private string _authorityTag;
        /// <summary>
        /// A query can filter on roleId together with moduleCode to select the authorityTag values
        /// of the matching rows.
        /// </summary>
        private System.Guid _roleId;

        public rsview_sysRoleModuleAuthority()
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
                if ((this._moduleId != value))
                {
                    this._moduleId = value;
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

        [Column(Storage = "_authorityTag", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string authorityTag
        {
            get
            {
                return this._authorityTag;
            }
            set
            {
                if ((this._authorityTag != value))
                {
                    this._authorityTag = value;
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
                // Guid value comparison; an unchanged id skips the write.
                if ((this._roleId != value))
                {
                    this._roleId = value;
                }
            }
        }
    }
}

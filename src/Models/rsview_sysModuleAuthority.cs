/*
 * Read-only mapping of dbo.rsview_sysModuleAuthority rows, each giving a moduleId, its moduleCode
 * and an authorityTag. No member is marked IsPrimaryKey, so LINQ to SQL does not identity-cache
 * these objects and cannot insert, update or delete them through the DataContext. The class raises
 * no change events.
 */
using System;
using System.Data.Linq.Mapping;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rsview_sysModuleAuthority")]
    public class rsview_sysModuleAuthority
    {
        private System.Guid _moduleId;
        private string _moduleCode;
        private string _authorityTag;

        public rsview_sysModuleAuthority()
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
                // The comparison only skips redundant writes; no listener is told about the
                // change.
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

        /// <summary>
        /// Has the same 20-character NOT NULL VarChar shape as the authorityTag column of
        /// rstb_sysModuleAuthority.
        /// </summary>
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
    }
}

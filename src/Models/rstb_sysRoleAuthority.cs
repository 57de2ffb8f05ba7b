/*
 * Maps rows of dbo.rstb_sysRoleAuthority, each linking a roleId and a moduleId to an authorityTag,
 * under an int identity key generated by the database. Its columns are those of
 * rstb_sysModuleAuthority plus roleId, so queries can match rows to module rows by moduleId and
 * authorityTag. Setters raise PropertyChanging before and PropertyChanged after each real change,
 * so a tracking DataContext records the edit.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rstb_sysRoleAuthority")]
    public class rstb_sysRoleAuthority : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Holds 0 on a new object until the insert returns the database-generated value.
        /// </summary>
        private int _itemId;
        /// <summary>
        /// _roleId and _moduleId are plain Guid columns with no association declared in the
        /// mapping, so nothing here checks their values against other tables.
        /// </summary>
        private System.Guid _roleId;
        private System.Guid _moduleId;
        /// <summary>
        /// At most 20 non-Unicode characters. The column is NOT NULL, so a null tag cannot be
        /// stored.
        /// </summary>
        private string _authorityTag;

        public rstb_sysRoleAuthority()
        {
        }

        /// <summary>
        /// IsDbGenerated keeps itemId out of the INSERT statement, and AutoSync.OnInsert reads the
        /// new identity back after SubmitChanges.
        /// </summary>
        [Column(Storage = "_itemId", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int itemId
        {
            get
            {
                return this._itemId;
            }
            set
            {
                if ((this._itemId != value))
                {
                    this.SendPropertyChanging();
                    this._itemId = value;
                    this.SendPropertyChanged("itemId");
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
                // Changing only the role of a tracked row raises one changing event and one
                // changed event, both for roleId; no other property reports anything.
                if ((this._roleId != value))
                {
                    this.SendPropertyChanging();
                    this._roleId = value;
                    this.SendPropertyChanged("roleId");
                }
            }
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
                    this.SendPropertyChanging();
                    this._moduleId = value;
                    this.SendPropertyChanged("moduleId");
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
                    this.SendPropertyChanging();
                    this._authorityTag = value;
                    this.SendPropertyChanged("authorityTag");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises only when a handler is attached, and always with the shared empty-name arguments.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

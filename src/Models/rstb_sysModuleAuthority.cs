/*
 * Maps rows of dbo.rstb_sysModuleAuthority, each pairing a moduleId with an authorityTag of up to
 * 20 non-Unicode characters, under an int key generated by the database. Setter edits raise
 * PropertyChanging before the write and PropertyChanged after it; assigning an unchanged value
 * raises neither.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rstb_sysModuleAuthority")]
    public class rstb_sysModuleAuthority : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Identity key produced by the database. A new object carries 0 until SubmitChanges
        /// inserts it and reads the value back.
        /// </summary>
        private int _itemId;
        private System.Guid _moduleId;
        /// <summary>
        /// The mapping puts no uniqueness on the moduleId and authorityTag pair, so the same pair
        /// can appear in more than one row.
        /// </summary>
        private string _authorityTag;

        public rstb_sysModuleAuthority()
        {
        }

        /// <summary>
        /// AutoSync.OnInsert copies the generated identity into _itemId once the insert completes,
        /// so the same object can read it afterwards.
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
                // Compares by content, and null compared with null raises nothing.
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
        /// Calls no one when no handler is attached.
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

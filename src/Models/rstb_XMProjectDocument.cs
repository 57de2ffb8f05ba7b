/*
 * Maps one row of the dbo.rstb_XMProjectDocument table to an object for LINQ to SQL and reports
 * edits to listeners. Each Column attribute names a private field as Storage, so when the
 * DataContext loads a row it writes those fields directly and no events fire. Only assignments
 * through the public setters raise PropertyChanging and then PropertyChanged. A DataContext that
 * tracks this object listens to PropertyChanging to learn that the entity is about to be modified,
 * so each setter raises it before the field changes.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rstb_XMProjectDocument")]
    public class rstb_XMProjectDocument : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging raise on every object of this class,
        /// so no allocation happens per edit. Its property name is empty, so handlers cannot tell
        /// from these arguments which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _XMDocId;
        /// <summary>
        /// Maps to a Char(32) column, and SQL Server pads shorter values with spaces up to 32
        /// characters. For example, a 30-character value comes back from a query with 2 trailing
        /// spaces.
        /// </summary>
        private string _hash;
        private System.Guid _TestComId;
        private System.Guid _projectXMId;
        /// <summary>
        /// TinyInt column, so byte's 0 to 255 range matches the stored range exactly.
        /// </summary>
        private byte _XMDocTypeCode;
        private string _XMDocTypeName;
        private string _XMDocName;
        /// <summary>
        /// A DateTime left at its default value lies before the earliest value the SQL datetime
        /// type can store, so this field and _createTime need a real value before insert.
        /// </summary>
        private System.DateTime _XMDocDate;
        /// <summary>
        /// _XMDocRemark is the only column in this table without NOT NULL, so null is a valid
        /// stored value here.
        /// </summary>
        private string _XMDocRemark;
        private string _createName;
        private System.DateTime _createTime;

        public rstb_XMProjectDocument()
        {
        }

        /// <summary>
        /// IsPrimaryKey makes this value the identity the DataContext uses to match a loaded row
        /// with an object it already holds, and to find the row on update and delete. IsDbGenerated
        /// is not set, so code must assign the value before insert.
        /// </summary>
        [Column(Storage = "_XMDocId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid XMDocId
        {
            get
            {
                return this._XMDocId;
            }
            set
            {
                // Assigning the value the field already holds raises no events, so listeners never
                // see a change that did not happen. Guid comparison is by value.
                if ((this._XMDocId != value))
                {
                    // Raised before the write, so a tracking DataContext can record the entity as
                    // modified while the old value is still in place.
                    this.SendPropertyChanging();
                    this._XMDocId = value;
                    // The name passed here must match the property name exactly, because listeners
                    // look properties up by this string. Renaming the property means renaming the
                    // literal too.
                    this.SendPropertyChanged("XMDocId");
                }
            }
        }

        [Column(Storage = "_hash", DbType = "Char(32) NOT NULL", CanBeNull = false)]
        public string hash
        {
            get
            {
                return this._hash;
            }
            set
            {
                // String != compares content ordinally, not references, so an equal string from
                // another source raises nothing. Because of the Char(32) padding, assigning an
                // unpadded value over a loaded padded one counts as a change.
                if ((this._hash != value))
                {
                    this.SendPropertyChanging();
                    this._hash = value;
                    this.SendPropertyChanged("hash");
                }
            }
        }

        [Column(Storage = "_TestComId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid TestComId
        {
            get
            {
                return this._TestComId;
            }
            set
            {
                if ((this._TestComId != value))
                {
                    this.SendPropertyChanging();
                    this._TestComId = value;
                    this.SendPropertyChanged("TestComId");
                }
            }
        }

        [Column(Storage = "_projectXMId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid projectXMId
        {
            get
            {
                return this._projectXMId;
            }
            set
            {
                if ((this._projectXMId != value))
                {
                    this.SendPropertyChanging();
                    this._projectXMId = value;
                    this.SendPropertyChanged("projectXMId");
                }
            }
        }

        [Column(Storage = "_XMDocTypeCode", DbType = "TinyInt NOT NULL")]
        public byte XMDocTypeCode
        {
            get
            {
                return this._XMDocTypeCode;
            }
            set
            {
                if ((this._XMDocTypeCode != value))
                {
                    this.SendPropertyChanging();
                    this._XMDocTypeCode = value;
                    this.SendPropertyChanged("XMDocTypeCode");
                }
            }
        }

        /// <summary>
        /// NVarChar(20) limits the stored name to 20 characters. CanBeNull = false marks the column
        /// NOT NULL, so the string must be non-null when the row is submitted.
        /// </summary>
        [Column(Storage = "_XMDocTypeName", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public string XMDocTypeName
        {
            get
            {
                return this._XMDocTypeName;
            }
            set
            {
                if ((this._XMDocTypeName != value))
                {
                    this.SendPropertyChanging();
                    this._XMDocTypeName = value;
                    this.SendPropertyChanged("XMDocTypeName");
                }
            }
        }

        [Column(Storage = "_XMDocName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string XMDocName
        {
            get
            {
                return this._XMDocName;
            }
            set
            {
                if ((this._XMDocName != value))
                {
                    this.SendPropertyChanging();
                    this._XMDocName = value;
                    this.SendPropertyChanged("XMDocName");
                }
            }
        }

        [Column(Storage = "_XMDocDate", DbType = "DateTime NOT NULL")]
        public System.DateTime XMDocDate
        {
            get
            {
                return this._XMDocDate;
            }
            set
            {
                if ((this._XMDocDate != value))
                {
                    this.SendPropertyChanging();
                    this._XMDocDate = value;
                    this.SendPropertyChanged("XMDocDate");
                }
            }
        }

        [Column(Storage = "_XMDocRemark", DbType = "NVarChar(MAX)")]
        public string XMDocRemark
        {
            get
            {
                return this._XMDocRemark;
            }
            set
            {
                if ((this._XMDocRemark != value))
                {
                    this.SendPropertyChanging();
                    this._XMDocRemark = value;
                    this.SendPropertyChanged("XMDocRemark");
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
                    this.SendPropertyChanging();
                    this._createName = value;
                    this.SendPropertyChanged("createName");
                }
            }
        }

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
                    this.SendPropertyChanging();
                    this._createTime = value;
                    this.SendPropertyChanged("createTime");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Takes no property name and always passes the shared empty-name arguments. It does
        /// nothing when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Creates new arguments on each call, carrying the caller's property name. Because it is
        /// virtual, a subclass can intercept or extend the notification.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

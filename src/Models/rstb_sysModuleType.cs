/*
 * Maps rows of dbo.rstb_sysModuleType for LINQ to SQL. Each row has its own Guid key, a second NOT
 * NULL Guid named moduleTypeParentId, a display name, an optional path string and an int sort
 * order. Loaded values go straight into the Storage fields, and setter assignments that change a
 * value raise PropertyChanging and then PropertyChanged.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rstb_sysModuleType")]
    public class rstb_sysModuleType : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared arguments object for all PropertyChanging raises. It carries no property
        /// name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _moduleTypeId;
        /// <summary>
        /// NOT NULL, so every row carries a parent id value. The mapping declares no association,
        /// so nothing here checks that the value matches an existing moduleTypeId.
        /// </summary>
        private System.Guid _moduleTypeParentId;
        private string _moduleTypeName;
        /// <summary>
        /// VarChar(MAX) has no practical length limit but is non-Unicode. It is the only column of
        /// this table that may be null.
        /// </summary>
        private string _moduleTypePath;
        /// <summary>
        /// Int order value; the mapping imposes no uniqueness on it.
        /// </summary>
        private int _moduleTypeOrder;

        public rstb_sysModuleType()
        {
        }

        /// <summary>
        /// Callers assign this primary key, since IsDbGenerated is not set. The DataContext uses it
        /// to match loaded rows with objects it already tracks.
        /// </summary>
        [Column(Storage = "_moduleTypeId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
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
                    this.SendPropertyChanging();
                    this._moduleTypeId = value;
                    this.SendPropertyChanged("moduleTypeId");
                }
            }
        }

        [Column(Storage = "_moduleTypeParentId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid moduleTypeParentId
        {
            get
            {
                return this._moduleTypeParentId;
            }
            set
            {
                if ((this._moduleTypeParentId != value))
                {
                    this.SendPropertyChanging();
                    this._moduleTypeParentId = value;
                    this.SendPropertyChanged("moduleTypeParentId");
                }
            }
        }

        [Column(Storage = "_moduleTypeName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string moduleTypeName
        {
            get
            {
                return this._moduleTypeName;
            }
            set
            {
                if ((this._moduleTypeName != value))
                {
                    this.SendPropertyChanging();
                    this._moduleTypeName = value;
                    this.SendPropertyChanged("moduleTypeName");
                }
            }
        }

        [Column(Storage = "_moduleTypePath", DbType = "VarChar(MAX)")]
        public string moduleTypePath
        {
            get
            {
                return this._moduleTypePath;
            }
            set
            {
                // Compares by string content, so assigning an equal path raises nothing.
                if ((this._moduleTypePath != value))
                {
                    this.SendPropertyChanging();
                    this._moduleTypePath = value;
                    this.SendPropertyChanged("moduleTypePath");
                }
            }
        }

        [Column(Storage = "_moduleTypeOrder", DbType = "Int NOT NULL")]
        public int moduleTypeOrder
        {
            get
            {
                return this._moduleTypeOrder;
            }
            set
            {
                // Int comparison: moving the order from 3 to 4 raises both events, while assigning
                // 3 again raises none.
                if ((this._moduleTypeOrder != value))
                {
                    this.SendPropertyChanging();
                    this._moduleTypeOrder = value;
                    this.SendPropertyChanged("moduleTypeOrder");
                }
            }
        }
        
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Forwards the caller's name unchanged. Each setter passes its own property name as a
        /// literal.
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

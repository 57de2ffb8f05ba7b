/*
 * Maps rows of dbo.rstb_sysModule for LINQ to SQL. Each row describes one module with a code, a
 * display name, a URL, a sort order and two TinyInt flags, and carries the moduleTypeId of a
 * module type. The primary key moduleId is a Guid that callers assign, not a database identity.
 * Queries write data straight into the Storage fields, while setter edits raise PropertyChanging
 * and then PropertyChanged so that a tracking DataContext can mark the object as modified.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rstb_sysModule")]
    public class rstb_sysModule : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// IsDbGenerated is not set on this key, so code assigns it before insert.
        /// </summary>
        private System.Guid _moduleId;
        /// <summary>
        /// Holds the moduleTypeId of an rstb_sysModuleType row. The mapping declares no
        /// association, so the link exists only through matching values in queries.
        /// </summary>
        private System.Guid _moduleTypeId;
        private string _moduleCode;
        private string _moduleName;
        /// <summary>
        /// VarChar(200) stores non-Unicode text of at most 200 characters. Characters outside the
        /// column's code page cannot be stored as written.
        /// </summary>
        private string _moduleUrl;
        private string _moduleDescription;
        /// <summary>
        /// Plain Int order value. The mapping imposes no uniqueness, so two modules may share the
        /// same order.
        /// </summary>
        private int _moduleOrder;
        /// <summary>
        /// _isMenu and _isEnable are TinyInt flags stored as byte, so they accept any value from 0
        /// to 255, not just two states.
        /// </summary>
        private byte _isMenu;
        private byte _isEnable;

        public rstb_sysModule()
        {
        }

        /// <summary>
        /// Because IsPrimaryKey is set, the DataContext keeps at most one tracked object per
        /// moduleId and uses this key to locate the row for updates and deletes.
        /// </summary>
        [Column(Storage = "_moduleId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid moduleId
        {
            get
            {
                return this._moduleId;
            }
            set
            {
                // Guid equality is by value, so assigning the same key again, even from a freshly
                // parsed Guid, raises no events.
                if ((this._moduleId != value))
                {
                    this.SendPropertyChanging();
                    this._moduleId = value;
                    this.SendPropertyChanged("moduleId");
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
                    this.SendPropertyChanging();
                    this._moduleTypeId = value;
                    this.SendPropertyChanged("moduleTypeId");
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
                    this.SendPropertyChanging();
                    this._moduleCode = value;
                    this.SendPropertyChanged("moduleCode");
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
                    this.SendPropertyChanging();
                    this._moduleName = value;
                    this.SendPropertyChanged("moduleName");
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
                    this.SendPropertyChanging();
                    this._moduleUrl = value;
                    this.SendPropertyChanged("moduleUrl");
                }
            }
        }

        /// <summary>
        /// moduleDescription is the only column of this table without NOT NULL, so it may be null.
        /// </summary>
        [Column(Storage = "_moduleDescription", DbType = "NVarChar(50)")]
        public string moduleDescription
        {
            get
            {
                return this._moduleDescription;
            }
            set
            {
                if ((this._moduleDescription != value))
                {
                    this.SendPropertyChanging();
                    this._moduleDescription = value;
                    this.SendPropertyChanged("moduleDescription");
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
                    this.SendPropertyChanging();
                    this._moduleOrder = value;
                    this.SendPropertyChanged("moduleOrder");
                }
            }
        }

        [Column(Storage = "_isMenu", DbType = "TinyInt NOT NULL")]
        public byte isMenu
        {
            get
            {
                return this._isMenu;
            }
            set
            {
                // Byte comparison: setting 1 over 1 raises nothing, while setting 1 over 0 raises
                // both events.
                if ((this._isMenu != value))
                {
                    this.SendPropertyChanging();
                    this._isMenu = value;
                    this.SendPropertyChanged("isMenu");
                }
            }
        }

        [Column(Storage = "_isEnable", DbType = "TinyInt NOT NULL")]
        public byte isEnable
        {
            get
            {
                return this._isEnable;
            }
            set
            {
                if ((this._isEnable != value))
                {
                    this.SendPropertyChanging();
                    this._isEnable = value;
                    this.SendPropertyChanged("isEnable");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Passes the shared empty-name arguments rather than a property name, so handlers learn
        /// only that some change is coming.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds new PropertyChangedEventArgs on each call. Handlers that match on the name depend
        /// on the exact literal each setter passes.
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

/*
 * Maps one row of dbo.Jy_TestingLogInfo to an object for LINQ to SQL, with columns for a
 * BasicInfoId, an event time and text, an XML remark, and creation data. It follows the same
 * pattern as Jy_DetailsData: LINQ to SQL fills the private Storage fields directly, while setters
 * compare old and new values and, on a real change, raise PropertyChanging, assign the field, then
 * raise PropertyChanged. That order lets a tracking DataContext record original values before they
 * are overwritten.
 */
using System;

namespace TaldaFen.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Reflection;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.Xml.Linq;
    using System;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Jy_TestingLogInfo")]
    public class Jy_TestingLogInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _Id;
        
        private int _BasicInfoId;
        
        private System.DateTime _EventTime;
        
        private string _EventInfo;
        
        private System.Xml.Linq.XElement _Remark;
        
        private System.DateTime _CreateTime;
        
        private string _CreaterName;
        
        public Jy_TestingLogInfo()
        {
        }
        
        /// <summary>
        /// The database produces this identity key; because of IsDbGenerated and AutoSync.OnInsert,
        /// it is left out of the INSERT and read back after SubmitChanges.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="Int NOT NULL")]
        public int BasicInfoId
        {
            get
            {
                return this._BasicInfoId;
            }
            set
            {
                if ((this._BasicInfoId != value))
                {
                    this.SendPropertyChanging();
                    this._BasicInfoId = value;
                    this.SendPropertyChanged("BasicInfoId");
                }
            }
        }
        
        /// <summary>
        /// Not generated by the database, and the constructor leaves it at DateTime.MinValue, which
        /// is outside the SQL Server DateTime range, so it must be set before an insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventTime", DbType="DateTime NOT NULL")]
        public System.DateTime EventTime
        {
            get
            {
                return this._EventTime;
            }
            set
            {
                if ((this._EventTime != value))
                {
                    this.SendPropertyChanging();
                    this._EventTime = value;
                    this.SendPropertyChanged("EventTime");
                }
            }
        }
        
        /// <summary>
        /// The 16-character length and NOT NULL are enforced only by the database; the setter
        /// accepts null or any length, and a new object starts with null here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventInfo", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
        public string EventInfo
        {
            get
            {
                return this._EventInfo;
            }
            set
            {
                if ((this._EventInfo != value))
                {
                    this.SendPropertyChanging();
                    this._EventInfo = value;
                    this.SendPropertyChanged("EventInfo");
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never keeps this XML column out of the optimistic concurrency check, so an
        /// UPDATE or DELETE never compares it with the stored value; SQL Server cannot compare xml
        /// values for equality.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remark", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
        public System.Xml.Linq.XElement Remark
        {
            get
            {
                return this._Remark;
            }
            set
            {
                // XElement has no == overload, so this compares references. Assigning a new
                // element with identical content raises events and counts as a change, while
                // editing the held element in place bypasses the setter and raises nothing.
                if ((this._Remark != value))
                {
                    this.SendPropertyChanging();
                    this._Remark = value;
                    this.SendPropertyChanged("Remark");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateTime", DbType="DateTime NOT NULL")]
        public System.DateTime CreateTime
        {
            get
            {
                return this._CreateTime;
            }
            set
            {
                if ((this._CreateTime != value))
                {
                    this.SendPropertyChanging();
                    this._CreateTime = value;
                    this.SendPropertyChanged("CreateTime");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreaterName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
        public string CreaterName
        {
            get
            {
                return this._CreaterName;
            }
            set
            {
                if ((this._CreaterName != value))
                {
                    this.SendPropertyChanging();
                    this._CreaterName = value;
                    this.SendPropertyChanged("CreaterName");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Passes the shared empty-name args, so subscribers learn only that some property of this
        /// entry is about to change.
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

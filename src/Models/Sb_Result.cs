/*
 * Maps one row of dbo.Sb_Result through LINQ to SQL attributes, keyed by BasicInfoId. Each setter
 * returns early on an equal value; otherwise it raises PropertyChanging, writes the private field
 * named in Storage, and raises PropertyChanged with the property name. No column is generated by
 * the database, so every value, including the key, comes from the caller.
 */
namespace TaldaFen.Models
{
    using System;
	using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Sb_Result")]
    public class Sb_Result : INotifyPropertyChanging, INotifyPropertyChanged{
        /// <summary>
        /// One instance is shared across all rows. Its empty name means PropertyChanging handlers
        /// learn only that some column of this entity is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _BasicInfoId;

        private byte _PileGrade;

        private string _Result;

        private string _CreateId;

        private string _CreateName;

        private System.DateTime _CreateTime;

        public Sb_Result()
        {
        }

        /// <summary>
        /// Primary key without IsDbGenerated, so the caller must assign it before insert. Left at
        /// 0, the row is inserted with key 0, and a second such row would collide. LINQ to SQL also
        /// refuses to submit a change to the key of an entity it already tracks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int BasicInfoId
        {
            get
            {
                return this._BasicInfoId;
            }
            set
            {
                // Equal values return early, so reassigning the current key raises no events.
                if ((this._BasicInfoId != value))
                {
                    this.SendPropertyChanging();
                    this._BasicInfoId = value;
                    this.SendPropertyChanged("BasicInfoId");
                }
            }
        }

        /// <summary>
        /// Byte matches the TinyInt column, so any value the property holds fits; this class checks
        /// no narrower range than 0 to 255.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileGrade", DbType="TinyInt NOT NULL")]
        public byte PileGrade
        {
            get
            {
                return this._PileGrade;
            }
            set
            {
                if ((this._PileGrade != value))
                {
                    this.SendPropertyChanging();
                    this._PileGrade = value;
                    this.SendPropertyChanged("PileGrade");
                }
            }
        }

        /// <summary>
        /// Neither NOT NULL nor CanBeNull=false is set here or on CreateId, so null is a valid
        /// stored value for both, unlike CreateName.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Result", DbType="NVarChar(255)")]
        public string Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                if ((this._Result != value))
                {
                    this.SendPropertyChanging();
                    this._Result = value;
                    this.SendPropertyChanged("Result");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateId", DbType="VarChar(36)")]
        public string CreateId
        {
            get
            {
                return this._CreateId;
            }
            set
            {
                if ((this._CreateId != value))
                {
                    this.SendPropertyChanging();
                    this._CreateId = value;
                    this.SendPropertyChanged("CreateId");
                }
            }
        }

        /// <summary>
        /// CanBeNull=false declares the column non-null, so CreateName must be set before insert.
        /// The 16-character limit is left to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
        public string CreateName
        {
            get
            {
                return this._CreateName;
            }
            set
            {
                if ((this._CreateName != value))
                {
                    this.SendPropertyChanging();
                    this._CreateName = value;
                    this.SendPropertyChanged("CreateName");
                }
            }
        }

        /// <summary>
        /// Starts as DateTime.MinValue, which a SQL Server DateTime column does not accept, so it
        /// must be set before the row is saved.
        /// </summary>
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before the field write in every setter, so a tracking listener can still capture
        /// the original value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new arguments on each call because, unlike the changing event, each call carries
        /// the property's name, for example "PileGrade".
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

/*
 * Maps one row of the dbo.Jy_DetailsData table to an object for LINQ to SQL and reports each
 * property change made through a setter. Each column is kept in a private field named by its
 * Storage setting. When a DataContext fills the object from a query, it writes those fields
 * directly and raises no events. Code that sets a property goes through its setter instead: the
 * setter compares the old and new value and, only if they differ, calls SendPropertyChanging,
 * assigns the field, then calls SendPropertyChanged with the property name. A tracking DataContext
 * relies on that order to capture the original value before it is overwritten, so it knows at
 * SubmitChanges which columns to update.
 */
using System;

namespace TaldaFen.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    
    /// <summary>
    /// None of the ColumnAttributes below sets Name, so LINQ to SQL takes each column name from the
    /// property name; renaming a property changes the column it expects to find in this table.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Jy_DetailsData")]
    public class Jy_DetailsData : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared args instance with an empty property name is reused for every
        /// PropertyChanging event, so raising it allocates nothing, but listeners cannot tell from
        /// it which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Stays 0 after construction until LINQ to SQL loads the row or writes back the identity
        /// after an insert.
        /// </summary>
        private int _Id;
        
        private int _BasicInfoId;
        
        private System.DateTime _SampleTime;
        
        private byte _LoadDirect;
        
        private byte _Grade;
        
        private short _SampleCount;
        
        private short _TimeCount;
        
        private float _Loading;
        
        private float _RealLoading;
        
        /// <summary>
        /// This field and the S and U fields are nullable and map to nullable Real columns; null
        /// stands for SQL NULL, and a new object starts with all of them null.
        /// </summary>
        private System.Nullable<float> _RealPress;
        
        private System.Nullable<float> _S1;
        
        private System.Nullable<float> _S2;
        
        private System.Nullable<float> _S3;
        
        private System.Nullable<float> _S4;
        
        private System.Nullable<float> _S5;
        
        private System.Nullable<float> _S6;
        
        private System.Nullable<float> _S7;
        
        private System.Nullable<float> _S8;
        
        private System.Nullable<float> _S9;
        
        private System.Nullable<float> _S10;
        
        private System.Nullable<float> _S11;
        
        private System.Nullable<float> _S12;
        
        /// <summary>
        /// Stored as given: nothing in this class derives it from S1 to S12, so keeping them
        /// consistent is up to the code that fills the object.
        /// </summary>
        private float _SAverage;
        
        private System.DateTime _CreateTime;
        
        /// <summary>
        /// Null after construction even though the column is NOT NULL, so it has to be assigned
        /// before the row is inserted.
        /// </summary>
        private string _CreaterName;
        
        private System.Nullable<float> _U1;
        
        private System.Nullable<float> _U2;
        
        private System.Nullable<float> _U3;
        
        private System.Nullable<float> _U4;
        
        private System.Nullable<float> _U5;
        
        private System.Nullable<float> _U6;
        
        private System.Nullable<float> _U7;
        
        private System.Nullable<float> _U8;
        
        private System.Nullable<float> _U9;
        
        private System.Nullable<float> _U10;
        
        private System.Nullable<float> _U11;
        
        private System.Nullable<float> _U12;
        
        /// <summary>
        /// Leaves every field at its default: numbers 0, nullable columns null, strings null, and
        /// both DateTime fields DateTime.MinValue. DateTime.MinValue lies before the earliest value
        /// the SQL Server DateTime type accepts, so SampleTime and CreateTime must be set before an
        /// insert.
        /// </summary>
        public Jy_DetailsData()
        {
        }
        
        /// <summary>
        /// IsDbGenerated leaves any value put here out of the INSERT, and AutoSync.OnInsert makes
        /// LINQ to SQL read the generated key back after SubmitChanges. Id is therefore only
        /// meaningful after a successful insert or a load, and as the primary key it identifies the
        /// row for UPDATE and DELETE.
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
                // Assigning the value the field already holds returns without events, so listeners
                // and change tracking only see real changes; for example, assigning 7 when Id is
                // already 7 raises nothing.
                if ((this._Id != value))
                {
                    // PropertyChanging must fire before the field is assigned. A tracking
                    // DataContext copies the entity's original values on this event, and firing it
                    // after the assignment would record the new value as the original, so the
                    // change could go unsaved.
                    this.SendPropertyChanging();
                    this._Id = value;
                    // The literal has to match the property name exactly, because listeners look
                    // up the changed property by this string.
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// Mapped as a plain int column with no association attribute, so this class loads no
        /// related object through it and checks nothing about its value.
        /// </summary>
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
        /// DateTime != compares ticks only and ignores Kind, so replacing a Local value with a Utc
        /// value that has the same ticks raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleTime", DbType="DateTime NOT NULL")]
        public System.DateTime SampleTime
        {
            get
            {
                return this._SampleTime;
            }
            set
            {
                if ((this._SampleTime != value))
                {
                    this.SendPropertyChanging();
                    this._SampleTime = value;
                    this.SendPropertyChanged("SampleTime");
                }
            }
        }
        
        /// <summary>
        /// byte maps to TinyInt, so both sides hold 0 to 255 and no value assigned here can
        /// overflow the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoadDirect", DbType="TinyInt NOT NULL")]
        public byte LoadDirect
        {
            get
            {
                return this._LoadDirect;
            }
            set
            {
                if ((this._LoadDirect != value))
                {
                    this.SendPropertyChanging();
                    this._LoadDirect = value;
                    this.SendPropertyChanged("LoadDirect");
                }
            }
        }
        
        /// <summary>
        /// Same 0 to 255 range as LoadDirect; this class gives no meaning to particular values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Grade", DbType="TinyInt NOT NULL")]
        public byte Grade
        {
            get
            {
                return this._Grade;
            }
            set
            {
                if ((this._Grade != value))
                {
                    this.SendPropertyChanging();
                    this._Grade = value;
                    this.SendPropertyChanged("Grade");
                }
            }
        }
        
        /// <summary>
        /// short maps to SmallInt, which holds -32768 to 32767 on both sides. A count computed as
        /// int has to be cast before it reaches this setter, and 40000 cast in an unchecked context
        /// wraps to -25536, while in a checked context it throws.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleCount", DbType="SmallInt NOT NULL")]
        public short SampleCount
        {
            get
            {
                return this._SampleCount;
            }
            set
            {
                if ((this._SampleCount != value))
                {
                    this.SendPropertyChanging();
                    this._SampleCount = value;
                    this.SendPropertyChanged("SampleCount");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeCount", DbType="SmallInt NOT NULL")]
        public short TimeCount
        {
            get
            {
                return this._TimeCount;
            }
            set
            {
                if ((this._TimeCount != value))
                {
                    this.SendPropertyChanging();
                    this._TimeCount = value;
                    this.SendPropertyChanged("TimeCount");
                }
            }
        }
        
        /// <summary>
        /// float != treats NaN as unequal to itself, so assigning float.NaN when the field already
        /// holds NaN raises both events every time. By contrast, -0f and 0f compare equal, so
        /// switching between them raises nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Loading", DbType="Real NOT NULL")]
        public float Loading
        {
            get
            {
                return this._Loading;
            }
            set
            {
                if ((this._Loading != value))
                {
                    this.SendPropertyChanging();
                    this._Loading = value;
                    this.SendPropertyChanged("Loading");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealLoading", DbType="Real NOT NULL")]
        public float RealLoading
        {
            get
            {
                return this._RealLoading;
            }
            set
            {
                if ((this._RealLoading != value))
                {
                    this.SendPropertyChanging();
                    this._RealLoading = value;
                    this.SendPropertyChanged("RealLoading");
                }
            }
        }
        
        /// <summary>
        /// Nullable values compare with lifted !=. Null against null counts as equal and raises
        /// nothing, while null against 3.5 raises events. Setting 3.5 back to null also raises
        /// events, and on submit that stores SQL NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealPress", DbType="Real")]
        public System.Nullable<float> RealPress
        {
            get
            {
                return this._RealPress;
            }
            set
            {
                if ((this._RealPress != value))
                {
                    this.SendPropertyChanging();
                    this._RealPress = value;
                    this.SendPropertyChanged("RealPress");
                }
            }
        }
        
        /// <summary>
        /// S1 to S12 all follow this pattern with nullable Real columns; each is independent, and
        /// the class neither orders nor totals them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S1", DbType="Real")]
        public System.Nullable<float> S1
        {
            get
            {
                return this._S1;
            }
            set
            {
                if ((this._S1 != value))
                {
                    this.SendPropertyChanging();
                    this._S1 = value;
                    this.SendPropertyChanged("S1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S2", DbType="Real")]
        public System.Nullable<float> S2
        {
            get
            {
                return this._S2;
            }
            set
            {
                if ((this._S2 != value))
                {
                    this.SendPropertyChanging();
                    this._S2 = value;
                    this.SendPropertyChanged("S2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S3", DbType="Real")]
        public System.Nullable<float> S3
        {
            get
            {
                return this._S3;
            }
            set
            {
                if ((this._S3 != value))
                {
                    this.SendPropertyChanging();
                    this._S3 = value;
                    this.SendPropertyChanged("S3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S4", DbType="Real")]
        public System.Nullable<float> S4
        {
            get
            {
                return this._S4;
            }
            set
            {
                if ((this._S4 != value))
                {
                    this.SendPropertyChanging();
                    this._S4 = value;
                    this.SendPropertyChanged("S4");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S5", DbType="Real")]
        public System.Nullable<float> S5
        {
            get
            {
                return this._S5;
            }
            set
            {
                if ((this._S5 != value))
                {
                    this.SendPropertyChanging();
                    this._S5 = value;
                    this.SendPropertyChanged("S5");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S6", DbType="Real")]
        public System.Nullable<float> S6
        {
            get
            {
                return this._S6;
            }
            set
            {
                if ((this._S6 != value))
                {
                    this.SendPropertyChanging();
                    this._S6 = value;
                    this.SendPropertyChanged("S6");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S7", DbType="Real")]
        public System.Nullable<float> S7
        {
            get
            {
                return this._S7;
            }
            set
            {
                if ((this._S7 != value))
                {
                    this.SendPropertyChanging();
                    this._S7 = value;
                    this.SendPropertyChanged("S7");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S8", DbType="Real")]
        public System.Nullable<float> S8
        {
            get
            {
                return this._S8;
            }
            set
            {
                if ((this._S8 != value))
                {
                    this.SendPropertyChanging();
                    this._S8 = value;
                    this.SendPropertyChanged("S8");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S9", DbType="Real")]
        public System.Nullable<float> S9
        {
            get
            {
                return this._S9;
            }
            set
            {
                if ((this._S9 != value))
                {
                    this.SendPropertyChanging();
                    this._S9 = value;
                    this.SendPropertyChanged("S9");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S10", DbType="Real")]
        public System.Nullable<float> S10
        {
            get
            {
                return this._S10;
            }
            set
            {
                if ((this._S10 != value))
                {
                    this.SendPropertyChanging();
                    this._S10 = value;
                    this.SendPropertyChanged("S10");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S11", DbType="Real")]
        public System.Nullable<float> S11
        {
            get
            {
                return this._S11;
            }
            set
            {
                if ((this._S11 != value))
                {
                    this.SendPropertyChanging();
                    this._S11 = value;
                    this.SendPropertyChanged("S11");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S12", DbType="Real")]
        public System.Nullable<float> S12
        {
            get
            {
                return this._S12;
            }
            set
            {
                if ((this._S12 != value))
                {
                    this.SendPropertyChanging();
                    this._S12 = value;
                    this.SendPropertyChanged("S12");
                }
            }
        }
        
        /// <summary>
        /// Unlike the S columns, this column is NOT NULL, so it is a plain float; if it is never
        /// assigned, the row is written with 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SAverage", DbType="Real NOT NULL")]
        public float SAverage
        {
            get
            {
                return this._SAverage;
            }
            set
            {
                if ((this._SAverage != value))
                {
                    this.SendPropertyChanging();
                    this._SAverage = value;
                    this.SendPropertyChanged("SAverage");
                }
            }
        }
        
        /// <summary>
        /// An ordinary mapped column, not generated by the database, so the caller sets it; left
        /// unset, it stays DateTime.MinValue.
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
        
        /// <summary>
        /// The 16-character length and NOT NULL come only from the mapping; the setter accepts null
        /// and longer strings, so these limits are checked only when the row reaches the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreaterName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
        public string CreaterName
        {
            get
            {
                return this._CreaterName;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere raises nothing.
                if ((this._CreaterName != value))
                {
                    this.SendPropertyChanging();
                    this._CreaterName = value;
                    this.SendPropertyChanged("CreaterName");
                }
            }
        }
        
        /// <summary>
        /// U1 to U12 repeat the S-column pattern: nullable Real, independent of each other, and not
        /// used to compute SAverage in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U1", DbType="Real")]
        public System.Nullable<float> U1
        {
            get
            {
                return this._U1;
            }
            set
            {
                if ((this._U1 != value))
                {
                    this.SendPropertyChanging();
                    this._U1 = value;
                    this.SendPropertyChanged("U1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U2", DbType="Real")]
        public System.Nullable<float> U2
        {
            get
            {
                return this._U2;
            }
            set
            {
                if ((this._U2 != value))
                {
                    this.SendPropertyChanging();
                    this._U2 = value;
                    this.SendPropertyChanged("U2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U3", DbType="Real")]
        public System.Nullable<float> U3
        {
            get
            {
                return this._U3;
            }
            set
            {
                if ((this._U3 != value))
                {
                    this.SendPropertyChanging();
                    this._U3 = value;
                    this.SendPropertyChanged("U3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U4", DbType="Real")]
        public System.Nullable<float> U4
        {
            get
            {
                return this._U4;
            }
            set
            {
                if ((this._U4 != value))
                {
                    this.SendPropertyChanging();
                    this._U4 = value;
                    this.SendPropertyChanged("U4");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U5", DbType="Real")]
        public System.Nullable<float> U5
        {
            get
            {
                return this._U5;
            }
            set
            {
                if ((this._U5 != value))
                {
                    this.SendPropertyChanging();
                    this._U5 = value;
                    this.SendPropertyChanged("U5");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U6", DbType="Real")]
        public System.Nullable<float> U6
        {
            get
            {
                return this._U6;
            }
            set
            {
                if ((this._U6 != value))
                {
                    this.SendPropertyChanging();
                    this._U6 = value;
                    this.SendPropertyChanged("U6");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U7", DbType="Real")]
        public System.Nullable<float> U7
        {
            get
            {
                return this._U7;
            }
            set
            {
                if ((this._U7 != value))
                {
                    this.SendPropertyChanging();
                    this._U7 = value;
                    this.SendPropertyChanged("U7");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U8", DbType="Real")]
        public System.Nullable<float> U8
        {
            get
            {
                return this._U8;
            }
            set
            {
                if ((this._U8 != value))
                {
                    this.SendPropertyChanging();
                    this._U8 = value;
                    this.SendPropertyChanged("U8");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U9", DbType="Real")]
        public System.Nullable<float> U9
        {
            get
            {
                return this._U9;
            }
            set
            {
                if ((this._U9 != value))
                {
                    this.SendPropertyChanging();
                    this._U9 = value;
                    this.SendPropertyChanged("U9");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U10", DbType="Real")]
        public System.Nullable<float> U10
        {
            get
            {
                return this._U10;
            }
            set
            {
                if ((this._U10 != value))
                {
                    this.SendPropertyChanging();
                    this._U10 = value;
                    this.SendPropertyChanged("U10");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U11", DbType="Real")]
        public System.Nullable<float> U11
        {
            get
            {
                return this._U11;
            }
            set
            {
                if ((this._U11 != value))
                {
                    this.SendPropertyChanging();
                    this._U11 = value;
                    this.SendPropertyChanged("U11");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U12", DbType="Real")]
        public System.Nullable<float> U12
        {
            get
            {
                return this._U12;
            }
            set
            {
                if ((this._U12 != value))
                {
                    this.SendPropertyChanging();
                    this._U12 = value;
                    this.SendPropertyChanged("U12");
                }
            }
        }
        
        /// <summary>
        /// Raised with the shared empty-name args before each real change; a tracking DataContext
        /// subscribes here to learn that the object is about to be modified.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after each real change and carries the property name, so listeners can re-read
        /// just that property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a derived class can intercept or suppress the notification; with no
        /// subscribers, the call does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates new args on each call because each carries a different name; the null check
        /// skips raising when no one has subscribed.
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

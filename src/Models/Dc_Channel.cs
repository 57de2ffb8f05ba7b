/*
 * Maps one row of the dbo.Dc_Channel table to an object through LINQ to SQL attributes. Each
 * column is held in the private field that its ColumnAttribute Storage setting names. Every
 * property setter follows the same sequence: compare the new value with the field, and only when
 * they differ raise PropertyChanging, assign the field, then raise PropertyChanged with the
 * property's name. A DataContext that tracks the instance, or a bound UI, can observe edits
 * through these events; setting a property to its current value raises nothing.
 */
namespace TaldaFen.Models
{
    using System;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dc_Channel")]
    public class Dc_Channel : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every instance and every setter, so raising PropertyChanging allocates
        /// nothing. Because its property name is empty, a PropertyChanging handler cannot tell
        /// which column is about to change, only that one is.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Id;

        private int _BasicInfoId;

        private byte _SignalType;

        private float _SampleInterval;

        private short _SampleGain;

        private short _SampleLength;

        private System.Nullable<float> _SensorSensitive;

        private System.Nullable<short> _FilterFrequency;

        private System.DateTime _SampleTime;

        /// <summary>
        /// Wraps the channel's raw bytes in a LINQ to SQL Binary; the attribute on ChannelData
        /// declares the column non-null.
        /// </summary>
        private System.Data.Linq.Binary _ChannelData;

        private System.DateTime _CreateTime;

        private string _CreaterName;

        private short _HeadIndex;

        private short _LowFilter;

        private float _Amp;

        private short _AmpIndex;

        private byte _DataVersion;

        /// <summary>
        /// Leaves every field at its default: 0 for numbers and null for the nullable columns,
        /// ChannelData and CreaterName. SampleTime and CreateTime start as DateTime.MinValue, which
        /// is below the earliest value a SQL Server DateTime column accepts. All four of these NOT
        /// NULL columns must therefore be assigned before the row is inserted.
        /// </summary>
        public Dc_Channel()
        {
        }

        /// <summary>
        /// Identity primary key filled by the database. IsDbGenerated keeps it out of the INSERT,
        /// and AutoSync.OnInsert reads the generated value back into _Id afterwards, so a new
        /// instance has Id 0 until its insert is submitted.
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
                // Guard used by every setter: an equal value returns early, so no event fires and
                // a tracking DataContext sees nothing to update.
                if ((this._Id != value))
                {
                    // PropertyChanging is raised before the field is written, so a listener that
                    // records original values still sees the old one; reversing the two steps
                    // would hand it the new value instead.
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
        /// TinyInt maps to byte, so any value the property can hold (0 to 255) fits the column
        /// without overflow on save.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignalType", DbType="TinyInt NOT NULL")]
        public byte SignalType
        {
            get
            {
                return this._SignalType;
            }
            set
            {
                if ((this._SignalType != value))
                {
                    this.SendPropertyChanging();
                    this._SignalType = value;
                    this.SendPropertyChanged("SignalType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleInterval", DbType="Real NOT NULL")]
        public float SampleInterval
        {
            get
            {
                return this._SampleInterval;
            }
            set
            {
                // For float columns such as this one, != is true whenever either side is NaN, so
                // assigning NaN raises both events even if the field already holds NaN.
                if ((this._SampleInterval != value))
                {
                    this.SendPropertyChanging();
                    this._SampleInterval = value;
                    this.SendPropertyChanged("SampleInterval");
                }
            }
        }

        /// <summary>
        /// SmallInt maps to short, so every value this property can hold (-32768 to 32767) fits the
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleGain", DbType="SmallInt NOT NULL")]
        public short SampleGain
        {
            get
            {
                return this._SampleGain;
            }
            set
            {
                if ((this._SampleGain != value))
                {
                    this.SendPropertyChanging();
                    this._SampleGain = value;
                    this.SendPropertyChanged("SampleGain");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleLength", DbType="SmallInt NOT NULL")]
        public short SampleLength
        {
            get
            {
                return this._SampleLength;
            }
            set
            {
                if ((this._SampleLength != value))
                {
                    this.SendPropertyChanging();
                    this._SampleLength = value;
                    this.SendPropertyChanged("SampleLength");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SensorSensitive", DbType="Real")]
        public System.Nullable<float> SensorSensitive
        {
            get
            {
                return this._SensorSensitive;
            }
            set
            {
                // The lifted != treats two nulls as equal, so setting null over null raises no
                // events, while null versus 0 counts as a change.
                if ((this._SensorSensitive != value))
                {
                    this.SendPropertyChanging();
                    this._SensorSensitive = value;
                    this.SendPropertyChanged("SensorSensitive");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FilterFrequency", DbType="SmallInt")]
        public System.Nullable<short> FilterFrequency
        {
            get
            {
                return this._FilterFrequency;
            }
            set
            {
                if ((this._FilterFrequency != value))
                {
                    this.SendPropertyChanging();
                    this._FilterFrequency = value;
                    this.SendPropertyChanged("FilterFrequency");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleTime", DbType="DateTime NOT NULL")]
        public System.DateTime SampleTime
        {
            get
            {
                return this._SampleTime;
            }
            set
            {
                // DateTime inequality compares ticks only, so replacing a value with the same
                // instant in a different DateTimeKind raises no events and is not treated as a
                // change.
                if ((this._SampleTime != value))
                {
                    this.SendPropertyChanging();
                    this._SampleTime = value;
                    this.SendPropertyChanged("SampleTime");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves this large binary column out of the optimistic-concurrency
        /// comparison that LINQ to SQL builds for an UPDATE. The other columns use the default
        /// check, so their original values must still match the stored row or the update reports a
        /// conflict.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChannelData", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary ChannelData
        {
            get
            {
                return this._ChannelData;
            }
            set
            {
                // Binary's != compares the wrapped bytes, so assigning a new Binary with identical
                // content is not a change and raises nothing.
                if ((this._ChannelData != value))
                {
                    this.SendPropertyChanging();
                    this._ChannelData = value;
                    this.SendPropertyChanged("ChannelData");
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

        /// <summary>
        /// The 16-character NVarChar limit is not checked in this class; a longer name is left for
        /// the database to reject when written.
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
                // String != compares content, so the same text in a different string instance is
                // not a change.
                if ((this._CreaterName != value))
                {
                    this.SendPropertyChanging();
                    this._CreaterName = value;
                    this.SendPropertyChanged("CreaterName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HeadIndex", DbType="SmallInt NOT NULL")]
        public short HeadIndex
        {
            get
            {
                return this._HeadIndex;
            }
            set
            {
                if ((this._HeadIndex != value))
                {
                    this.SendPropertyChanging();
                    this._HeadIndex = value;
                    this.SendPropertyChanged("HeadIndex");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LowFilter", DbType="SmallInt NOT NULL")]
        public short LowFilter
        {
            get
            {
                return this._LowFilter;
            }
            set
            {
                if ((this._LowFilter != value))
                {
                    this.SendPropertyChanging();
                    this._LowFilter = value;
                    this.SendPropertyChanged("LowFilter");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amp", DbType="Real NOT NULL")]
        public float Amp
        {
            get
            {
                return this._Amp;
            }
            set
            {
                if ((this._Amp != value))
                {
                    this.SendPropertyChanging();
                    this._Amp = value;
                    this.SendPropertyChanged("Amp");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmpIndex", DbType="SmallInt NOT NULL")]
        public short AmpIndex
        {
            get
            {
                return this._AmpIndex;
            }
            set
            {
                if ((this._AmpIndex != value))
                {
                    this.SendPropertyChanging();
                    this._AmpIndex = value;
                    this.SendPropertyChanged("AmpIndex");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataVersion", DbType="TinyInt NOT NULL")]
        public byte DataVersion
        {
            get
            {
                return this._DataVersion;
            }
            set
            {
                if ((this._DataVersion != value))
                {
                    this.SendPropertyChanging();
                    this._DataVersion = value;
                    this.SendPropertyChanged("DataVersion");
                }
            }
        }

        /// <summary>
        /// Raised by SendPropertyChanging before a setter writes its field, always with the shared
        /// empty-name arguments.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the write with the property's own name, for example "Amp" when the Amp
        /// setter stores 1.5 over 0.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can intercept or suppress notifications. The null check skips the
        /// call when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates new arguments on each call, unlike the changing event, because each call carries
        /// a different property name.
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

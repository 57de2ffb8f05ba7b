#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// No constructor logic, validation or relations are declared, so every rule on column type,
	/// length and nullability is enforced only by the database on SubmitChanges.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.K3_BasicInfo")]
	public class K3_BasicInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise, so no allocation happens per assignment; listeners learn only that some property
		/// is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _BasicInfoId;
		
		/// <summary>
		/// Starts null on a new object although the column is declared NOT NULL, so it must be
		/// assigned before the row is inserted or the database rejects the NULL.
		/// </summary>
		private string _MachineId;
		
		private string _SerialNo;
		
		private string _PlanCode;
		
		/// <summary>
		/// TinyInt maps to byte, so only 0 to 255 fit; these codes are stored as raw numbers with
		/// no enum check.
		/// </summary>
		private byte _TestType;
		
		private byte _TestWay;
		
		private string _PointMileageFlag;
		
		private int _PointMileage;
		
		private string _Direction;
		
		private int _Temperature;
		
		private int _Humidity;
		
		private byte _TotalLayers;
		
		private byte _Layers;
		
		private string _Position;
		
		/// <summary>
		/// Real columns map to single-precision float, so values round to about seven significant
		/// digits on both sides.
		/// </summary>
		private float _TestHeight;
		
		private float _FillingThickness;
		
		private string _FillingStyle;
		
		private float _FillingDiameter;
		
		private int _KdjDesign;
		
		private int _KdjReal;
		
		/// <summary>
		/// SmallInt maps to short; in an unchecked context adding 1 to 32767 wraps to -32768.
		/// </summary>
		private short _RecordCount;
		
		/// <summary>
		/// Left at its default a DateTime is year 1, which lies before the earliest value SQL
		/// DateTime accepts, so an unset time fails when the row is sent to the database.
		/// </summary>
		private System.DateTime _StartTime;
		
		/// <summary>
		/// A TinyInt flag rather than a bool column, so any value from 0 to 255 is accepted here,
		/// not only 0 and 1.
		/// </summary>
		private byte _IsTesting;
		
		private byte _GpsIsValid;
		
		private double _GpsLongitude;
		
		private double _GpsLatitude;
		
		private byte _Result;
		
		private System.DateTime _CreatTime;
		
		private string _ComCode;
		
		private string _CreaterName;
		
		/// <summary>
		/// Unlike most string columns this one is nullable, so null is a valid stored value.
		/// </summary>
		private string _ShangGangZheng;
		
		private byte _IsValid;
		
		private int _LastRecordId;
		
		private System.DateTime _UpdateTime;

        /// <summary>
        /// Leaves every field at its default; strings are null, numbers zero and times year 1 until
        /// the caller assigns them.
        /// </summary>
        public K3_BasicInfo()
		{
		}

		/// <summary>
		/// The key is not marked as generated by the database, so the caller must supply a distinct
		/// Guid before insert; a duplicate is rejected as a primary key clash.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid BasicInfoId
		{
			get
			{
				return this._BasicInfoId;
			}
			set
			{
				// Skipping equal values keeps a reassignment of the same value from raising events
				// or marking the object as changed.
				if ((this._BasicInfoId != value))
				{
					// Changing is raised before the field is written so a tracker can still read
					// the old value; moving the assignment first would let it record the new value
					// as original.
					this.SendPropertyChanging();
					this._BasicInfoId = value;
					this.SendPropertyChanged("BasicInfoId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineId", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string MachineId
		{
			get
			{
				return this._MachineId;
			}
			set
			{
				// String inequality compares contents ordinally, so assigning a different instance
				// with the same characters raises nothing.
				if ((this._MachineId != value))
				{
					this.SendPropertyChanging();
					this._MachineId = value;
					this.SendPropertyChanged("MachineId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNo", DbType="NVarChar(24) NOT NULL", CanBeNull=false)]
		public string SerialNo
		{
			get
			{
				return this._SerialNo;
			}
			set
			{
				if ((this._SerialNo != value))
				{
					this.SendPropertyChanging();
					this._SerialNo = value;
					this.SendPropertyChanged("SerialNo");
				}
			}
		}
		
		/// <summary>
		/// VarChar is non-Unicode and the column is nullable; characters outside the database code
		/// page may not survive the round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlanCode", DbType="VarChar(48)")]
		public string PlanCode
		{
			get
			{
				return this._PlanCode;
			}
			set
			{
				if ((this._PlanCode != value))
				{
					this.SendPropertyChanging();
					this._PlanCode = value;
					this.SendPropertyChanged("PlanCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestType", DbType="TinyInt NOT NULL")]
		public byte TestType
		{
			get
			{
				return this._TestType;
			}
			set
			{
				if ((this._TestType != value))
				{
					this.SendPropertyChanging();
					this._TestType = value;
					this.SendPropertyChanged("TestType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestWay", DbType="TinyInt NOT NULL")]
		public byte TestWay
		{
			get
			{
				return this._TestWay;
			}
			set
			{
				if ((this._TestWay != value))
				{
					this.SendPropertyChanging();
					this._TestWay = value;
					this.SendPropertyChanged("TestWay");
				}
			}
		}
		
		/// <summary>
		/// Length is not checked here; a string longer than 20 characters is only refused by the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PointMileageFlag", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string PointMileageFlag
		{
			get
			{
				return this._PointMileageFlag;
			}
			set
			{
				if ((this._PointMileageFlag != value))
				{
					this.SendPropertyChanging();
					this._PointMileageFlag = value;
					this.SendPropertyChanged("PointMileageFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PointMileage", DbType="Int NOT NULL")]
		public int PointMileage
		{
			get
			{
				return this._PointMileage;
			}
			set
			{
				if ((this._PointMileage != value))
				{
					this.SendPropertyChanging();
					this._PointMileage = value;
					this.SendPropertyChanged("PointMileage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Direction", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Direction
		{
			get
			{
				return this._Direction;
			}
			set
			{
				if ((this._Direction != value))
				{
					this.SendPropertyChanging();
					this._Direction = value;
					this.SendPropertyChanged("Direction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Temperature", DbType="Int NOT NULL")]
		public int Temperature
		{
			get
			{
				return this._Temperature;
			}
			set
			{
				if ((this._Temperature != value))
				{
					this.SendPropertyChanging();
					this._Temperature = value;
					this.SendPropertyChanged("Temperature");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Humidity", DbType="Int NOT NULL")]
		public int Humidity
		{
			get
			{
				return this._Humidity;
			}
			set
			{
				if ((this._Humidity != value))
				{
					this.SendPropertyChanging();
					this._Humidity = value;
					this.SendPropertyChanged("Humidity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalLayers", DbType="TinyInt NOT NULL")]
		public byte TotalLayers
		{
			get
			{
				return this._TotalLayers;
			}
			set
			{
				if ((this._TotalLayers != value))
				{
					this.SendPropertyChanging();
					this._TotalLayers = value;
					this.SendPropertyChanged("TotalLayers");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Layers", DbType="TinyInt NOT NULL")]
		public byte Layers
		{
			get
			{
				return this._Layers;
			}
			set
			{
				if ((this._Layers != value))
				{
					this.SendPropertyChanging();
					this._Layers = value;
					this.SendPropertyChanged("Layers");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Position", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Position
		{
			get
			{
				return this._Position;
			}
			set
			{
				if ((this._Position != value))
				{
					this.SendPropertyChanging();
					this._Position = value;
					this.SendPropertyChanged("Position");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestHeight", DbType="Real NOT NULL")]
		public float TestHeight
		{
			get
			{
				return this._TestHeight;
			}
			set
			{
				// Float comparison treats NaN as unequal to itself, so assigning NaN when NaN is
				// already stored still raises both events.
				if ((this._TestHeight != value))
				{
					this.SendPropertyChanging();
					this._TestHeight = value;
					this.SendPropertyChanged("TestHeight");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FillingThickness", DbType="Real NOT NULL")]
		public float FillingThickness
		{
			get
			{
				return this._FillingThickness;
			}
			set
			{
				if ((this._FillingThickness != value))
				{
					this.SendPropertyChanging();
					this._FillingThickness = value;
					this.SendPropertyChanged("FillingThickness");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FillingStyle", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FillingStyle
		{
			get
			{
				return this._FillingStyle;
			}
			set
			{
				if ((this._FillingStyle != value))
				{
					this.SendPropertyChanging();
					this._FillingStyle = value;
					this.SendPropertyChanged("FillingStyle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FillingDiameter", DbType="Real NOT NULL")]
		public float FillingDiameter
		{
			get
			{
				return this._FillingDiameter;
			}
			set
			{
				if ((this._FillingDiameter != value))
				{
					this.SendPropertyChanging();
					this._FillingDiameter = value;
					this.SendPropertyChanged("FillingDiameter");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KdjDesign", DbType="Int NOT NULL")]
		public int KdjDesign
		{
			get
			{
				return this._KdjDesign;
			}
			set
			{
				if ((this._KdjDesign != value))
				{
					this.SendPropertyChanging();
					this._KdjDesign = value;
					this.SendPropertyChanged("KdjDesign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KdjReal", DbType="Int NOT NULL")]
		public int KdjReal
		{
			get
			{
				return this._KdjReal;
			}
			set
			{
				if ((this._KdjReal != value))
				{
					this.SendPropertyChanging();
					this._KdjReal = value;
					this.SendPropertyChanged("KdjReal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordCount", DbType="SmallInt NOT NULL")]
		public short RecordCount
		{
			get
			{
				return this._RecordCount;
			}
			set
			{
				if ((this._RecordCount != value))
				{
					this.SendPropertyChanging();
					this._RecordCount = value;
					this.SendPropertyChanged("RecordCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="DateTime NOT NULL")]
		public System.DateTime StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				// DateTime equality compares ticks only, so a value that differs only in Kind
				// counts as unchanged and is not stored.
				if ((this._StartTime != value))
				{
					this.SendPropertyChanging();
					this._StartTime = value;
					this.SendPropertyChanged("StartTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTesting", DbType="TinyInt NOT NULL")]
		public byte IsTesting
		{
			get
			{
				return this._IsTesting;
			}
			set
			{
				if ((this._IsTesting != value))
				{
					this.SendPropertyChanging();
					this._IsTesting = value;
					this.SendPropertyChanged("IsTesting");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsIsValid", DbType="TinyInt NOT NULL")]
		public byte GpsIsValid
		{
			get
			{
				return this._GpsIsValid;
			}
			set
			{
				if ((this._GpsIsValid != value))
				{
					this.SendPropertyChanging();
					this._GpsIsValid = value;
					this.SendPropertyChanged("GpsIsValid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLongitude", DbType="Float NOT NULL")]
		public double GpsLongitude
		{
			get
			{
				return this._GpsLongitude;
			}
			set
			{
				// Double comparison follows the same rule as float: NaN always counts as a change.
				if ((this._GpsLongitude != value))
				{
					this.SendPropertyChanging();
					this._GpsLongitude = value;
					this.SendPropertyChanged("GpsLongitude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLatitude", DbType="Float NOT NULL")]
		public double GpsLatitude
		{
			get
			{
				return this._GpsLatitude;
			}
			set
			{
				if ((this._GpsLatitude != value))
				{
					this.SendPropertyChanging();
					this._GpsLatitude = value;
					this.SendPropertyChanged("GpsLatitude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Result", DbType="TinyInt NOT NULL")]
		public byte Result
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreatTime
		{
			get
			{
				return this._CreatTime;
			}
			set
			{
				if ((this._CreatTime != value))
				{
					this.SendPropertyChanging();
					this._CreatTime = value;
					this.SendPropertyChanged("CreatTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComCode", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string ComCode
		{
			get
			{
				return this._ComCode;
			}
			set
			{
				if ((this._ComCode != value))
				{
					this.SendPropertyChanging();
					this._ComCode = value;
					this.SendPropertyChanged("ComCode");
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
		
		/// <summary>
		/// Name used as given; mapped to a nullable NVarChar(16) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShangGangZheng", DbType="NVarChar(16)")]
		public string ShangGangZheng
		{
			get
			{
				return this._ShangGangZheng;
			}
			set
			{
				if ((this._ShangGangZheng != value))
				{
					this.SendPropertyChanging();
					this._ShangGangZheng = value;
					this.SendPropertyChanged("ShangGangZheng");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsValid", DbType="TinyInt NOT NULL")]
		public byte IsValid
		{
			get
			{
				return this._IsValid;
			}
			set
			{
				if ((this._IsValid != value))
				{
					this.SendPropertyChanging();
					this._IsValid = value;
					this.SendPropertyChanged("IsValid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastRecordId", DbType="Int NOT NULL")]
		public int LastRecordId
		{
			get
			{
				return this._LastRecordId;
			}
			set
			{
				if ((this._LastRecordId != value))
				{
					this.SendPropertyChanging();
					this._LastRecordId = value;
					this.SendPropertyChanged("LastRecordId");
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class sets the time automatically; callers must assign it on each
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateTime", DbType="DateTime NOT NULL")]
		public System.DateTime UpdateTime
		{
			get
			{
				return this._UpdateTime;
			}
			set
			{
				if ((this._UpdateTime != value))
				{
					this.SendPropertyChanging();
					this._UpdateTime = value;
					this.SendPropertyChanged("UpdateTime");
				}
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-name arguments before any mapped field changes through its
		/// setter.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field is stored, carrying the property name, so bound views can refresh
		/// that one member.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived type can add work around the notice; with no subscribers it does
		/// nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter only after the new value is in place, so handlers read the
		/// updated property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new arguments object is made per call because each carries the name of the
				// property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591

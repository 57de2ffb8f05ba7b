/*
 * Maps rows of the dbo.Dc_BasicInfo table to objects for LINQ to SQL and reports each edit to
 * listeners. Every column is held in a private field. The field is named as the Storage of a
 * property's ColumnAttribute, so a DataContext loading a row writes the fields directly, and
 * ordinary code goes through the setters. Each setter first compares the new value with the stored
 * one and does nothing if they match. Otherwise it runs its Changing hook, raises
 * PropertyChanging, stores the value, raises PropertyChanged with the property name and runs its
 * Changed hook. SendPropertyChanging and SendPropertyChanged are the shared path for both events.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dc_BasicInfo")]
	public partial class Dc_BasicInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, immutable args object with an empty property name is reused for every
		/// PropertyChanging event, so no allocation happens per set. A listener therefore cannot
		/// learn from these args which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Filled from the IDENTITY column; zero until the row is inserted and the value is synced
		/// back.
		/// </summary>
		private int _BasicInfoId;
		
		private string _MachineId;
		
		private string _SerialNo;
		
		private string _PileNo;
		
		/// <summary>
		/// A fresh instance holds default(DateTime) here until TestTime is assigned.
		/// </summary>
		private System.DateTime _TestTime;
		
		/// <summary>
		/// Nullable fields map to columns without NOT NULL; null means the column is NULL, not
		/// zero.
		/// </summary>
		private System.Nullable<float> _PileLength;
		
		private string _PileDiameter;
		
		private System.Nullable<float> _PileVelocity;
		
		private string _ConcreteStrength;
		
		/// <summary>
		/// A byte rather than a bool; the code puts no limit on which of 0 to 255 it may hold.
		/// </summary>
		private byte _GpsIsValid;
		
		private double _GpsLongitude;
		
		private double _GpsLatitude;
		
		private string _ShangGangZheng;
		
		private System.DateTime _CreateTime;
		
		private string _CreaterName;
		
		private byte _IsHighStrainTest;
		
		private System.Nullable<float> _LengthUnderSensor;
		
		private System.Nullable<float> _HammerWeight;
		
		private System.Nullable<float> _HammerDropHeight;
		
		private System.Nullable<float> _SectionArea;
		
		private System.Nullable<float> _BottomArea;
		
		private System.Nullable<float> _Density;
		
		private System.Nullable<float> _SectionCircum;
		
		private System.Nullable<float> _Jc;
		
		private System.Nullable<float> _DepthIn;
		
		private System.Nullable<float> _Vs;
		
		private string _ComId;
		
		/// <summary>
		/// Nothing in this class assigns a Guid; a new instance keeps the default until a caller
		/// sets BaseInfoId.
		/// </summary>
		private System.Guid _BaseInfoId;
		
		private byte _IsValid;
		
	#region Extensibility Method Definitions
	/// <summary>
	/// Hooks with no implementing declaration are removed by the language together with their calls
	/// and argument evaluation, so these cost nothing unless another part of the partial class
	/// implements them.
	/// </summary>
	partial void OnCreated();
	/// <summary>
	/// Each Changing hook receives the incoming value while the field still holds the old one; each
	/// Changed hook runs after the field and PropertyChanged are updated.
	/// </summary>
	partial void OnBasicInfoIdChanging(int value);
	partial void OnBasicInfoIdChanged();
	partial void OnMachineIdChanging(string value);
	partial void OnMachineIdChanged();
	partial void OnSerialNoChanging(string value);
	partial void OnSerialNoChanged();
	partial void OnPileNoChanging(string value);
	partial void OnPileNoChanged();
	partial void OnTestTimeChanging(System.DateTime value);
	partial void OnTestTimeChanged();
	partial void OnPileLengthChanging(System.Nullable<float> value);
	partial void OnPileLengthChanged();
	partial void OnPileDiameterChanging(string value);
	partial void OnPileDiameterChanged();
	partial void OnPileVelocityChanging(System.Nullable<float> value);
	partial void OnPileVelocityChanged();
	partial void OnConcreteStrengthChanging(string value);
	partial void OnConcreteStrengthChanged();
	partial void OnGpsIsValidChanging(byte value);
	partial void OnGpsIsValidChanged();
	partial void OnGpsLongitudeChanging(double value);
	partial void OnGpsLongitudeChanged();
	partial void OnGpsLatitudeChanging(double value);
	partial void OnGpsLatitudeChanged();
	partial void OnShangGangZhengChanging(string value);
	partial void OnShangGangZhengChanged();
	partial void OnCreateTimeChanging(System.DateTime value);
	partial void OnCreateTimeChanged();
	partial void OnCreaterNameChanging(string value);
	partial void OnCreaterNameChanged();
	partial void OnIsHighStrainTestChanging(byte value);
	partial void OnIsHighStrainTestChanged();
	partial void OnLengthUnderSensorChanging(System.Nullable<float> value);
	partial void OnLengthUnderSensorChanged();
	partial void OnHammerWeightChanging(System.Nullable<float> value);
	partial void OnHammerWeightChanged();
	partial void OnHammerDropHeightChanging(System.Nullable<float> value);
	partial void OnHammerDropHeightChanged();
	partial void OnSectionAreaChanging(System.Nullable<float> value);
	partial void OnSectionAreaChanged();
	partial void OnBottomAreaChanging(System.Nullable<float> value);
	partial void OnBottomAreaChanged();
	partial void OnDensityChanging(System.Nullable<float> value);
	partial void OnDensityChanged();
	partial void OnSectionCircumChanging(System.Nullable<float> value);
	partial void OnSectionCircumChanged();
	partial void OnJcChanging(System.Nullable<float> value);
	partial void OnJcChanged();
	partial void OnDepthInChanging(System.Nullable<float> value);
	partial void OnDepthInChanged();
	partial void OnVsChanging(System.Nullable<float> value);
	partial void OnVsChanged();
	partial void OnComIdChanging(string value);
	partial void OnComIdChanged();
	partial void OnBaseInfoIdChanging(System.Guid value);
	partial void OnBaseInfoIdChanged();
	partial void OnIsValidChanging(byte value);
	partial void OnIsValidChanged();
	#endregion
		
		/// <summary>
		/// Assigns no field, so strings start null, numbers zero and nullable columns null;
		/// OnCreated is the only place extra setup can run.
		/// </summary>
		public Dc_BasicInfo()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this key, and AutoSync.OnInsert reads it back into _BasicInfoId
		/// after insert. Any value set before inserting is not what ends up stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int BasicInfoId
		{
			get
			{
				return this._BasicInfoId;
			}
			set
			{
				// Skips hooks and events when the value is unchanged; for example, setting 7 when
				// the field already holds 7 raises nothing.
				if ((this._BasicInfoId != value))
				{
					// The Changing hook runs before any event, so it sees the old field value and
					// the proposed one together.
					this.OnBasicInfoIdChanging(value);
					this.SendPropertyChanging();
					this._BasicInfoId = value;
					// The literal must match the property name exactly; listeners that look
					// properties up by name will miss the change if the property is renamed and
					// this string is not.
					this.SendPropertyChanged("BasicInfoId");
					this.OnBasicInfoIdChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL describe the column only; the setter itself accepts null,
		/// and the constraint takes effect when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineId", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string MachineId
		{
			get
			{
				return this._MachineId;
			}
			set
			{
				// String != compares contents ordinally. A different instance with the same text
				// raises nothing, while "A1" versus "a1" counts as a change.
				if ((this._MachineId != value))
				{
					this.OnMachineIdChanging(value);
					this.SendPropertyChanging();
					this._MachineId = value;
					this.SendPropertyChanged("MachineId");
					this.OnMachineIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Up to 24 characters in the column; nothing here trims or checks the length.
		/// </summary>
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
					this.OnSerialNoChanging(value);
					this.SendPropertyChanging();
					this._SerialNo = value;
					this.SendPropertyChanged("SerialNo");
					this.OnSerialNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nothing in the setter enforces the column's limit of 16 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileNo", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string PileNo
		{
			get
			{
				return this._PileNo;
			}
			set
			{
				if ((this._PileNo != value))
				{
					this.OnPileNoChanging(value);
					this.SendPropertyChanging();
					this._PileNo = value;
					this.SendPropertyChanged("PileNo");
					this.OnPileNoChanged();
				}
			}
		}
		
		/// <summary>
		/// A DateTime NOT NULL column. The default(DateTime) left by the constructor is below the
		/// range of SQL Server's datetime type, so this must be assigned before the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestTime", DbType="DateTime NOT NULL")]
		public System.DateTime TestTime
		{
			get
			{
				return this._TestTime;
			}
			set
			{
				if ((this._TestTime != value))
				{
					this.OnTestTimeChanging(value);
					this.SendPropertyChanging();
					this._TestTime = value;
					this.SendPropertyChanged("TestTime");
					this.OnTestTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Real column mapped to float?; null stands for a NULL column value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileLength", DbType="Real")]
		public System.Nullable<float> PileLength
		{
			get
			{
				return this._PileLength;
			}
			set
			{
				// The lifted != treats two nulls as equal and null versus a value as different.
				// Setting null over null raises nothing, and setting 12.5f over null raises both
				// events. A NaN compares unequal even to itself, so assigning NaN again fires
				// every time.
				if ((this._PileLength != value))
				{
					this.OnPileLengthChanging(value);
					this.SendPropertyChanging();
					this._PileLength = value;
					this.SendPropertyChanged("PileLength");
					this.OnPileLengthChanged();
				}
			}
		}
		
		/// <summary>
		/// Kept as text of up to 16 characters, not as a number; no parsing or unit handling
		/// happens here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileDiameter", DbType="NVarChar(16)")]
		public string PileDiameter
		{
			get
			{
				return this._PileDiameter;
			}
			set
			{
				if ((this._PileDiameter != value))
				{
					this.OnPileDiameterChanging(value);
					this.SendPropertyChanging();
					this._PileDiameter = value;
					this.SendPropertyChanged("PileDiameter");
					this.OnPileDiameterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileVelocity", DbType="Real")]
		public System.Nullable<float> PileVelocity
		{
			get
			{
				return this._PileVelocity;
			}
			set
			{
				if ((this._PileVelocity != value))
				{
					this.OnPileVelocityChanging(value);
					this.SendPropertyChanging();
					this._PileVelocity = value;
					this.SendPropertyChanged("PileVelocity");
					this.OnPileVelocityChanged();
				}
			}
		}
		
		/// <summary>
		/// The column allows only 8 characters and NULL; the setter checks neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConcreteStrength", DbType="NVarChar(8)")]
		public string ConcreteStrength
		{
			get
			{
				return this._ConcreteStrength;
			}
			set
			{
				if ((this._ConcreteStrength != value))
				{
					this.OnConcreteStrengthChanging(value);
					this.SendPropertyChanging();
					this._ConcreteStrength = value;
					this.SendPropertyChanged("ConcreteStrength");
					this.OnConcreteStrengthChanged();
				}
			}
		}
		
		/// <summary>
		/// TinyInt NOT NULL mapped to byte; the code treats it as a plain number, not as true or
		/// false.
		/// </summary>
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
					this.OnGpsIsValidChanging(value);
					this.SendPropertyChanging();
					this._GpsIsValid = value;
					this.SendPropertyChanged("GpsIsValid");
					this.OnGpsIsValidChanged();
				}
			}
		}
		
		/// <summary>
		/// The double comparison is exact, so any bit-level difference counts as a change; NaN
		/// always counts as changed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLongitude", DbType="Float NOT NULL")]
		public double GpsLongitude
		{
			get
			{
				return this._GpsLongitude;
			}
			set
			{
				if ((this._GpsLongitude != value))
				{
					this.OnGpsLongitudeChanging(value);
					this.SendPropertyChanging();
					this._GpsLongitude = value;
					this.SendPropertyChanged("GpsLongitude");
					this.OnGpsLongitudeChanged();
				}
			}
		}
		
		/// <summary>
		/// No range check is applied; any double, including values outside ±90, is stored as given.
		/// </summary>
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
					this.OnGpsLatitudeChanging(value);
					this.SendPropertyChanging();
					this._GpsLatitude = value;
					this.SendPropertyChanged("GpsLatitude");
					this.OnGpsLatitudeChanged();
				}
			}
		}
		
		/// <summary>
		/// An optional text column of up to 16 characters; null is allowed.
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
					this.OnShangGangZhengChanging(value);
					this.SendPropertyChanging();
					this._ShangGangZheng = value;
					this.SendPropertyChanged("ShangGangZheng");
					this.OnShangGangZhengChanged();
				}
			}
		}
		
		/// <summary>
		/// Nothing sets this automatically on creation or insert; a caller must assign it, for the
		/// same datetime range reason as TestTime.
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
					this.OnCreateTimeChanging(value);
					this.SendPropertyChanging();
					this._CreateTime = value;
					this.SendPropertyChanged("CreateTime");
					this.OnCreateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Required text: null or more than 16 characters is accepted here but rejected when the
		/// row is written.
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
				if ((this._CreaterName != value))
				{
					this.OnCreaterNameChanging(value);
					this.SendPropertyChanging();
					this._CreaterName = value;
					this.SendPropertyChanged("CreaterName");
					this.OnCreaterNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Another byte column with no restriction to two values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHighStrainTest", DbType="TinyInt NOT NULL")]
		public byte IsHighStrainTest
		{
			get
			{
				return this._IsHighStrainTest;
			}
			set
			{
				if ((this._IsHighStrainTest != value))
				{
					this.OnIsHighStrainTestChanging(value);
					this.SendPropertyChanging();
					this._IsHighStrainTest = value;
					this.SendPropertyChanged("IsHighStrainTest");
					this.OnIsHighStrainTestChanged();
				}
			}
		}
		
		/// <summary>
		/// The nullable float properties from here to Vs all follow the same lifted-comparison
		/// rules traced for PileLength.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LengthUnderSensor", DbType="Real")]
		public System.Nullable<float> LengthUnderSensor
		{
			get
			{
				return this._LengthUnderSensor;
			}
			set
			{
				if ((this._LengthUnderSensor != value))
				{
					this.OnLengthUnderSensorChanging(value);
					this.SendPropertyChanging();
					this._LengthUnderSensor = value;
					this.SendPropertyChanged("LengthUnderSensor");
					this.OnLengthUnderSensorChanged();
				}
			}
		}
		
		/// <summary>
		/// No unit conversion or sign check; the float is stored exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HammerWeight", DbType="Real")]
		public System.Nullable<float> HammerWeight
		{
			get
			{
				return this._HammerWeight;
			}
			set
			{
				if ((this._HammerWeight != value))
				{
					this.OnHammerWeightChanging(value);
					this.SendPropertyChanging();
					this._HammerWeight = value;
					this.SendPropertyChanged("HammerWeight");
					this.OnHammerWeightChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HammerDropHeight", DbType="Real")]
		public System.Nullable<float> HammerDropHeight
		{
			get
			{
				return this._HammerDropHeight;
			}
			set
			{
				if ((this._HammerDropHeight != value))
				{
					this.OnHammerDropHeightChanging(value);
					this.SendPropertyChanging();
					this._HammerDropHeight = value;
					this.SendPropertyChanged("HammerDropHeight");
					this.OnHammerDropHeightChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionArea", DbType="Real")]
		public System.Nullable<float> SectionArea
		{
			get
			{
				return this._SectionArea;
			}
			set
			{
				if ((this._SectionArea != value))
				{
					this.OnSectionAreaChanging(value);
					this.SendPropertyChanging();
					this._SectionArea = value;
					this.SendPropertyChanged("SectionArea");
					this.OnSectionAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BottomArea", DbType="Real")]
		public System.Nullable<float> BottomArea
		{
			get
			{
				return this._BottomArea;
			}
			set
			{
				if ((this._BottomArea != value))
				{
					this.OnBottomAreaChanging(value);
					this.SendPropertyChanging();
					this._BottomArea = value;
					this.SendPropertyChanged("BottomArea");
					this.OnBottomAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Density", DbType="Real")]
		public System.Nullable<float> Density
		{
			get
			{
				return this._Density;
			}
			set
			{
				if ((this._Density != value))
				{
					this.OnDensityChanging(value);
					this.SendPropertyChanging();
					this._Density = value;
					this.SendPropertyChanged("Density");
					this.OnDensityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionCircum", DbType="Real")]
		public System.Nullable<float> SectionCircum
		{
			get
			{
				return this._SectionCircum;
			}
			set
			{
				if ((this._SectionCircum != value))
				{
					this.OnSectionCircumChanging(value);
					this.SendPropertyChanging();
					this._SectionCircum = value;
					this.SendPropertyChanged("SectionCircum");
					this.OnSectionCircumChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Real column, mapped like the other float? properties.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Jc", DbType="Real")]
		public System.Nullable<float> Jc
		{
			get
			{
				return this._Jc;
			}
			set
			{
				if ((this._Jc != value))
				{
					this.OnJcChanging(value);
					this.SendPropertyChanging();
					this._Jc = value;
					this.SendPropertyChanged("Jc");
					this.OnJcChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DepthIn", DbType="Real")]
		public System.Nullable<float> DepthIn
		{
			get
			{
				return this._DepthIn;
			}
			set
			{
				if ((this._DepthIn != value))
				{
					this.OnDepthInChanging(value);
					this.SendPropertyChanging();
					this._DepthIn = value;
					this.SendPropertyChanged("DepthIn");
					this.OnDepthInChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vs", DbType="Real")]
		public System.Nullable<float> Vs
		{
			get
			{
				return this._Vs;
			}
			set
			{
				if ((this._Vs != value))
				{
					this.OnVsChanging(value);
					this.SendPropertyChanging();
					this._Vs = value;
					this.SendPropertyChanged("Vs");
					this.OnVsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComId", DbType="NVarChar(16)")]
		public string ComId
		{
			get
			{
				return this._ComId;
			}
			set
			{
				if ((this._ComId != value))
				{
					this.OnComIdChanging(value);
					this.SendPropertyChanging();
					this._ComId = value;
					this.SendPropertyChanged("ComId");
					this.OnComIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Not a key and not generated by the database here; whatever Guid is assigned is written
		/// as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaseInfoId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid BaseInfoId
		{
			get
			{
				return this._BaseInfoId;
			}
			set
			{
				if ((this._BaseInfoId != value))
				{
					this.OnBaseInfoIdChanging(value);
					this.SendPropertyChanging();
					this._BaseInfoId = value;
					this.SendPropertyChanged("BaseInfoId");
					this.OnBaseInfoIdChanged();
				}
			}
		}
		
		/// <summary>
		/// TinyInt NOT NULL; like the other byte columns, its allowed values are not limited here.
		/// </summary>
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
					this.OnIsValidChanging(value);
					this.SendPropertyChanging();
					this._IsValid = value;
					this.SendPropertyChanged("IsValid");
					this.OnIsValidChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised before a field changes; its args never name the property, because every raise
		/// reuses emptyChangingEventArgs.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field is stored, with the property name in the args.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when at least one handler is attached; being virtual, a subclass
		/// can change or suppress the raise.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args for every call, carrying the name passed by the setter.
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

/*
 * Maps rows of dbo.rstb_EvdData to objects keyed by a caller-supplied Guid, with integer, real,
 * byte, date, nullable double and text columns. Every property setter compares the new value with
 * its field, calls the Changing hook, raises PropertyChanging, writes, raises PropertyChanged and
 * calls the Changed hook. Each column attribute names its backing field as Storage, so when LINQ
 * to SQL loads a row it writes the fields directly and no hooks or events fire. No setter checks
 * for null, length or range. Those limits exist only in the DbType strings and are enforced by the
 * database when changes are submitted.
 */
#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_EvdData")]
	public partial class rstb_EvdData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name is reused for every
		/// PropertyChanging raise, so there is no allocation per edit. The cost is that handlers
		/// cannot tell which of the many columns is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _BasicInfoId;

		private string _SerialNo;

		private string _PlanCode;

		private string _TestCode;

		private string _PointMileageFlag;

		private int _PointMileage;

		private string _Direction;

		private byte _TestWay;

		private int _Temperature;

		private int _Humidity;

		private System.DateTime _StartTime;

		private int _EvdDesign;

		private int _EvdReal;

		private float _S1;

		private System.Nullable<float> _S2;

		private System.Nullable<float> _S3;

		private float _SAverage;

		private byte _Result;

		private byte _IsValid;

		private byte _GpsIsValid;

		private System.Nullable<double> _GpsLongitude;

		private System.Nullable<double> _GpsLatitude;

		private string _ComCode;

		private System.DateTime _CreateTime;

		private string _CreaterName;

		private string _MachineId;

		private string _Bearing;

		#region Extensibility Method Definitions
		/// <summary>
		/// As C# defines, a partial method with no implementing declaration is dropped together
		/// with every call to it, so these hooks cost nothing until another part of the class gives
		/// them a body. A Changing hook receives the incoming value while the field still holds the
		/// old one. An exception thrown there leaves the field and the events untouched.
		/// </summary>
		partial void OnCreated();
		partial void OnBasicInfoIdChanging(System.Guid value);
		partial void OnBasicInfoIdChanged();
		partial void OnSerialNoChanging(string value);
		partial void OnSerialNoChanged();
		partial void OnPlanCodeChanging(string value);
		partial void OnPlanCodeChanged();
		partial void OnTestCodeChanging(string value);
		partial void OnTestCodeChanged();
		partial void OnPointMileageFlagChanging(string value);
		partial void OnPointMileageFlagChanged();
		partial void OnPointMileageChanging(int value);
		partial void OnPointMileageChanged();
		partial void OnDirectionChanging(string value);
		partial void OnDirectionChanged();
		partial void OnTestWayChanging(byte value);
		partial void OnTestWayChanged();
		partial void OnTemperatureChanging(int value);
		partial void OnTemperatureChanged();
		partial void OnHumidityChanging(int value);
		partial void OnHumidityChanged();
		partial void OnStartTimeChanging(System.DateTime value);
		partial void OnStartTimeChanged();
		partial void OnEvdDesignChanging(int value);
		partial void OnEvdDesignChanged();
		partial void OnEvdRealChanging(int value);
		partial void OnEvdRealChanged();
		partial void OnS1Changing(float value);
		partial void OnS1Changed();
		partial void OnS2Changing(System.Nullable<float> value);
		partial void OnS2Changed();
		partial void OnS3Changing(System.Nullable<float> value);
		partial void OnS3Changed();
		partial void OnSAverageChanging(float value);
		partial void OnSAverageChanged();
		partial void OnResultChanging(byte value);
		partial void OnResultChanged();
		partial void OnIsValidChanging(byte value);
		partial void OnIsValidChanged();
		partial void OnGpsIsValidChanging(byte value);
		partial void OnGpsIsValidChanged();
		partial void OnGpsLongitudeChanging(System.Nullable<double> value);
		partial void OnGpsLongitudeChanged();
		partial void OnGpsLatitudeChanging(System.Nullable<double> value);
		partial void OnGpsLatitudeChanged();
		partial void OnComCodeChanging(string value);
		partial void OnComCodeChanged();
		partial void OnCreateTimeChanging(System.DateTime value);
		partial void OnCreateTimeChanged();
		partial void OnCreaterNameChanging(string value);
		partial void OnCreaterNameChanged();
		partial void OnMachineIdChanging(string value);
		partial void OnMachineIdChanged();
		partial void OnBearingChanging(string value);
		partial void OnBearingChanged();
		#endregion

		/// <summary>
		/// The constructor only runs the OnCreated hook. All fields keep their type defaults, so
		/// string columns marked NOT NULL start as null and DateTime columns start at
		/// default(DateTime) until they are assigned.
		/// </summary>
		public rstb_EvdData()
		{
			OnCreated();
		}

		/// <summary>
		/// This primary key is not marked IsDbGenerated, so the value held in the property is the
		/// one inserted. The caller must assign a Guid before the object is submitted.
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
				// Guids compare by value, so assigning a Guid equal to the current key does
				// nothing.
				if ((this._BasicInfoId != value))
				{
					this.OnBasicInfoIdChanging(value);
					// PropertyChanging is raised before the field is written so that a tracker
					// listening to it can still capture the old state. If it were raised after the
					// write, the original value would already be lost.
					this.SendPropertyChanging();
					this._BasicInfoId = value;
					this.SendPropertyChanged("BasicInfoId");
					this.OnBasicInfoIdChanged();
				}
			}
		}

		/// <summary>
		/// CanBeNull=false matches the NOT NULL column. The setter itself still accepts null, or a
		/// string longer than 24 characters, and only the database rejects these when changes are
		/// submitted.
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
				// The string != operator compares content ordinally. An equal string held in
				// another instance is ignored, while null and an empty string count as different,
				// so changing one to the other raises both events.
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
		/// This column is nullable, so null is a valid stored value here. Because it is VarChar
		/// rather than NVarChar, characters outside the column's code page may not survive a round
		/// trip.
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
					this.OnPlanCodeChanging(value);
					this.SendPropertyChanging();
					this._PlanCode = value;
					this.SendPropertyChanged("PlanCode");
					this.OnPlanCodeChanged();
				}
			}
		}

		/// <summary>
		/// Same shape as PlanCode: nullable, up to 48 non-Unicode characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestCode", DbType="VarChar(48)")]
		public string TestCode
		{
			get
			{
				return this._TestCode;
			}
			set
			{
				if ((this._TestCode != value))
				{
					this.OnTestCodeChanging(value);
					this.SendPropertyChanging();
					this._TestCode = value;
					this.SendPropertyChanged("TestCode");
					this.OnTestCodeChanged();
				}
			}
		}

		/// <summary>
		/// The NOT NULL text column must be non-null before insert. The int PointMileage beside it,
		/// by contrast, always has a value, which is zero if it is never set.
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
					this.OnPointMileageFlagChanging(value);
					this.SendPropertyChanging();
					this._PointMileageFlag = value;
					this.SendPropertyChanged("PointMileageFlag");
					this.OnPointMileageFlagChanged();
				}
			}
		}

		/// <summary>
		/// A 32-bit int matching the SQL Int column, so any int value fits with no conversion.
		/// </summary>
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
					this.OnPointMileageChanging(value);
					this.SendPropertyChanging();
					this._PointMileage = value;
					this.SendPropertyChanged("PointMileage");
					this.OnPointMileageChanged();
				}
			}
		}

		/// <summary>
		/// A Unicode column of at most 20 characters that must not be null on insert.
		/// </summary>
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
					this.OnDirectionChanging(value);
					this.SendPropertyChanging();
					this._Direction = value;
					this.SendPropertyChanged("Direction");
					this.OnDirectionChanged();
				}
			}
		}

		/// <summary>
		/// TinyInt maps to byte, and both hold 0 to 255, so every value the property accepts can be
		/// stored. What each number means is not defined here.
		/// </summary>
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
					this.OnTestWayChanging(value);
					this.SendPropertyChanging();
					this._TestWay = value;
					this.SendPropertyChanged("TestWay");
					this.OnTestWayChanged();
				}
			}
		}

		/// <summary>
		/// The column is NOT NULL with no default in this class. A Temperature that was never
		/// assigned is stored as 0 and cannot be told apart from a real 0.
		/// </summary>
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
					this.OnTemperatureChanging(value);
					this.SendPropertyChanging();
					this._Temperature = value;
					this.SendPropertyChanged("Temperature");
					this.OnTemperatureChanged();
				}
			}
		}

		/// <summary>
		/// Same as Temperature: an unassigned value is stored as 0.
		/// </summary>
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
					this.OnHumidityChanging(value);
					this.SendPropertyChanging();
					this._Humidity = value;
					this.SendPropertyChanged("Humidity");
					this.OnHumidityChanged();
				}
			}
		}

		/// <summary>
		/// default(DateTime) lies below the range of the SQL Server datetime type, so StartTime
		/// must be set before insert. That type also stores fractions of a second more coarsely
		/// than System.DateTime, so a value read back can differ slightly from the one written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="DateTime NOT NULL")]
		public System.DateTime StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind, so an assignment that
				// changes only Kind is treated as no change.
				if ((this._StartTime != value))
				{
					this.OnStartTimeChanging(value);
					this.SendPropertyChanging();
					this._StartTime = value;
					this.SendPropertyChanged("StartTime");
					this.OnStartTimeChanged();
				}
			}
		}

		/// <summary>
		/// An Int NOT NULL column. Nothing in this class relates it to EvdReal or checks its sign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EvdDesign", DbType="Int NOT NULL")]
		public int EvdDesign
		{
			get
			{
				return this._EvdDesign;
			}
			set
			{
				if ((this._EvdDesign != value))
				{
					this.OnEvdDesignChanging(value);
					this.SendPropertyChanging();
					this._EvdDesign = value;
					this.SendPropertyChanged("EvdDesign");
					this.OnEvdDesignChanged();
				}
			}
		}

		/// <summary>
		/// An Int NOT NULL column, filled only by assignment or by loading a row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EvdReal", DbType="Int NOT NULL")]
		public int EvdReal
		{
			get
			{
				return this._EvdReal;
			}
			set
			{
				if ((this._EvdReal != value))
				{
					this.OnEvdRealChanging(value);
					this.SendPropertyChanging();
					this._EvdReal = value;
					this.SendPropertyChanged("EvdReal");
					this.OnEvdRealChanged();
				}
			}
		}

		/// <summary>
		/// SQL Real is a 4-byte single-precision value, the same as float, so nothing is lost in
		/// either direction.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S1", DbType="Real NOT NULL")]
		public float S1
		{
			get
			{
				return this._S1;
			}
			set
			{
				// NaN compares unequal to itself, so assigning NaN over a stored NaN runs the full
				// hook and event sequence again.
				if ((this._S1 != value))
				{
					this.OnS1Changing(value);
					this.SendPropertyChanging();
					this._S1 = value;
					this.SendPropertyChanged("S1");
					this.OnS1Changed();
				}
			}
		}

		/// <summary>
		/// A nullable Real. Null stands for an empty column, and this property starts as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S2", DbType="Real")]
		public System.Nullable<float> S2
		{
			get
			{
				return this._S2;
			}
			set
			{
				// The lifted != operator treats null and null as equal but null and 0f as
				// different. For example, going from null to 0f raises both events, while
				// assigning null again does nothing.
				if ((this._S2 != value))
				{
					this.OnS2Changing(value);
					this.SendPropertyChanging();
					this._S2 = value;
					this.SendPropertyChanged("S2");
					this.OnS2Changed();
				}
			}
		}

		/// <summary>
		/// Same nullable Real behaviour as S2.
		/// </summary>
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
					this.OnS3Changing(value);
					this.SendPropertyChanging();
					this._S3 = value;
					this.SendPropertyChanged("S3");
					this.OnS3Changed();
				}
			}
		}

		/// <summary>
		/// The setter stores whatever it is given. Nothing in this class computes SAverage from S1,
		/// S2 or S3, so keeping it in step is up to the caller.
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
					this.OnSAverageChanging(value);
					this.SendPropertyChanging();
					this._SAverage = value;
					this.SendPropertyChanged("SAverage");
					this.OnSAverageChanged();
				}
			}
		}

		/// <summary>
		/// A TinyInt stored as byte (0 to 255). The class attaches no meaning to particular values.
		/// </summary>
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
					this.OnResultChanging(value);
					this.SendPropertyChanging();
					this._Result = value;
					this.SendPropertyChanged("Result");
					this.OnResultChanged();
				}
			}
		}

		/// <summary>
		/// Held as a byte rather than a bool, so any value from 0 to 255 is accepted, not just 0
		/// and 1.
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
		/// Also a byte. Nothing here links it to whether GpsLongitude and GpsLatitude are null.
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
		/// SQL Float is an 8-byte double, matching System.Double. The column is nullable, so a row
		/// can have no coordinate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLongitude", DbType="Float")]
		public System.Nullable<double> GpsLongitude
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
		/// Same nullable Float mapping as GpsLongitude. The setter does not check that the value
		/// lies within any range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLatitude", DbType="Float")]
		public System.Nullable<double> GpsLatitude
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
		/// A Unicode column of at most 16 characters, NOT NULL, with no check in the setter.
		/// </summary>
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
					this.OnComCodeChanging(value);
					this.SendPropertyChanging();
					this._ComCode = value;
					this.SendPropertyChanged("ComCode");
					this.OnComCodeChanged();
				}
			}
		}

		/// <summary>
		/// Not filled in automatically: the constructor leaves it at default(DateTime), which the
		/// datetime column cannot store, so the caller must assign it.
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
		/// NOT NULL and at most 16 Unicode characters. A null left here fails only at submit.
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
		/// A nullable Unicode column of at most 16 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineId", DbType="NVarChar(16)")]
		public string MachineId
		{
			get
			{
				return this._MachineId;
			}
			set
			{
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
		/// A nullable non-Unicode column of at most 10 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bearing", DbType="VarChar(10)")]
		public string Bearing
		{
			get
			{
				return this._Bearing;
			}
			set
			{
				if ((this._Bearing != value))
				{
					this.OnBearingChanging(value);
					this.SendPropertyChanging();
					this._Bearing = value;
					this.SendPropertyChanged("Bearing");
					this.OnBearingChanged();
				}
			}
		}

		/// <summary>
		/// The event field is null while no handler is attached, which is why both raise methods
		/// test it before invoking.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Declared protected virtual, so a subclass can change how the pre-change notice is
		/// delivered. Every property setter calls it just before its field is written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing notice, each call allocates new arguments carrying the exact
		/// property name, so handlers can react to specific columns.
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
#pragma warning restore 1591

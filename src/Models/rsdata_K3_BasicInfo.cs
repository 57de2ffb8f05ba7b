/*
 * Maps one row of the dbo.rsdata_K3_BasicInfo table to an object for LINQ to SQL, with one
 * property per column and a Guid as the key. Each property keeps its value in the private field
 * named by its column attribute's Storage setting. LINQ to SQL reads and writes that field
 * directly when it loads or saves a row, so no events fire then. Assigning a property instead goes
 * through the setter: when the value differs, the setter raises PropertyChanging, stores the
 * value, then raises PropertyChanged with the property's name. A tracking DataContext relies on
 * that sequence to keep old values and find rows to update on SubmitChanges.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The table name here is what LINQ to SQL puts in generated SQL. No column of this class is
	/// marked database-generated, so every value, the key included, comes from the code that
	/// creates or edits the object.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsdata_K3_BasicInfo")]
	public class rsdata_K3_BasicInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Allocated once and shared by every instance and every setter, so raising
		/// PropertyChanging costs no allocation. Because the same args go out for every property, a
		/// handler cannot learn from them which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields for the mapped columns. Each is tied to its property only by the Storage
		/// string in that property's attribute, so renaming a field without updating that string
		/// breaks loading and saving.
		/// </summary>
		private System.Guid _BasicInfoId;
		
		private string _MachineId;
		
		private string _SerialNo;
		
		private byte _TestType;
		
		private byte _TestWay;
		
		private int _PointMileage;
		
		private string _Direction;
		
		private byte _Layers;
		
		private string _Position;
		
		private float _TestHeight;
		
		private float _FillingThickness;
		
		private int _KdjDesign;
		
		private int _KdjReal;
		
		private short _RecordCount;
		
		private System.DateTime _StartTime;
		
		private byte _IsTesting;
		
		private byte _GpsIsValid;
		
		private double _GpsLongitude;
		
		private double _GpsLatitude;
		
		private byte _Result;
		
		private System.DateTime _CreatTime;
		
		private string _ComCode;
		
		private string _CreaterName;
		
		private string _ShangGangZheng;
		
		private System.DateTime _UpdateTime;
		
		private byte _TotalLayers;
		
		private string _FillingStyle;
		
		private float _FillingDiameter;
		
		private string _PointMileageFlag;
		
		private int _Temperature;
		
		private int _Humidity;
		
		private byte _IsValid;
		
		private string _PlanCode;
		
		private int _LastRecordId;
		
		/// <summary>
		/// Leaves every field at its default: strings null, numbers zero and DateTime fields at
		/// DateTime.MinValue. Strings on NOT NULL columns and all DateTime fields must be assigned
		/// before the row is inserted, because SQL Server rejects null in those string columns and
		/// DateTime.MinValue lies outside the SQL datetime range.
		/// </summary>
		public rsdata_K3_BasicInfo()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey makes this value the row's identity. The DataContext uses it to keep one
		/// object per row in its identity cache and to locate the row when it writes updates and
		/// deletes.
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
				// This guard keeps an assignment of the current value silent, so re-setting a
				// column neither raises events nor marks the object as changed. Every setter in
				// the class follows the same pattern.
				if ((this._BasicInfoId != value))
				{
					// Raised before the field is overwritten so a change tracker can still copy
					// the old value. Raising it after the store would hand the tracker the new
					// value as the original, and the edit could be lost.
					this.SendPropertyChanging();
					this._BasicInfoId = value;
					this.SendPropertyChanged("BasicInfoId");
				}
			}
		}
		
		/// <summary>
		/// The setter does not check length, so a value longer than 16 characters is accepted here
		/// and only rejected by SQL Server when the row is written. Null is also accepted here,
		/// although CanBeNull=false and the NOT NULL column forbid it.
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
		/// TinyInt holds 0 to 255, which matches the byte range exactly, so any value the property
		/// accepts fits the column.
		/// </summary>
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
		
		/// <summary>
		/// Real maps to float. Because the guard uses !=, assigning NaN when the field already
		/// holds NaN still raises both events, since NaN never compares equal to itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestHeight", DbType="Real NOT NULL")]
		public float TestHeight
		{
			get
			{
				return this._TestHeight;
			}
			set
			{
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
		
		/// <summary>
		/// SmallInt matches short, so the column holds -32768 to 32767 and any value the property
		/// accepts fits.
		/// </summary>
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
		
		/// <summary>
		/// The field's default, DateTime.MinValue, lies below the range of the SQL datetime type,
		/// so a row inserted without setting this property fails on save. The datetime type also
		/// rounds fractions of a second, so a value read back may differ slightly from the one set.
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
		
		/// <summary>
		/// Float maps to double. This column is NOT NULL, so a row must always carry a number here,
		/// unlike the nullable coordinates in rstb_YSData.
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
		/// Besides PlanCode, this is the only column here without NOT NULL, so null is a legal
		/// value both in the property and in the database.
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
		
		/// <summary>
		/// VarChar, unlike the NVarChar columns, is not Unicode, so characters outside the column's
		/// code page can be altered when stored.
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
		
		/// <summary>
		/// This is a nullable VarChar(48) column, so assigning null stores SQL NULL. Going from
		/// null to any string, or back, counts as a change and raises both events.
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
		/// Both events fire only from setters, never when LINQ to SQL fills the fields through
		/// Storage.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add work before each change. Every setter calls it before the
		/// field is written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event field is null, and this check skips the call rather
			// than throwing.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Every setter calls this after the store, passing the property name as a literal string.
		/// Renaming a property without changing its string leaves listeners watching the old name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing notification, this builds a new args object for each call
				// because it carries the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

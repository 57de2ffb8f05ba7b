/*
 * Maps rows of the dbo.Jy_BasicInfo table to objects for LINQ to SQL and reports each edit to
 * listeners. Besides scalar columns, the table holds three XML columns as XElement and a set of
 * nullable Last fields. Each property's ColumnAttribute names its private field as Storage, so a
 * DataContext writes fields directly and other code uses the setters. A setter acts only when the
 * new value differs from the stored one, in this order: Changing hook, PropertyChanging,
 * assignment, PropertyChanged with the property name, Changed hook. SendPropertyChanging and
 * SendPropertyChanged raise the two events for all properties.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Xml.Linq;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Jy_BasicInfo")]
	public partial class Jy_BasicInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single reused args object with an empty name; every PropertyChanging event from this
		/// class carries it, whichever property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _BasicInfoId;
		
		private string _MachineId;
		
		private string _SerialNo;
		
		private string _PileNo;
		
		private string _TestType;
		
		/// <summary>
		/// Stored as a byte; the code does not restrict it to 0 and 1.
		/// </summary>
		private byte _IsGroundTest;
		
		private float _MaxLoad;
		
		private float _BoardArea;
		
		private System.DateTime _StartTime;
		
		/// <summary>
		/// Holds a reference to an XElement tree; changes made inside that tree do not go through
		/// the SourceParam setter.
		/// </summary>
		private System.Xml.Linq.XElement _SourceParam;
		
		/// <summary>
		/// SmallInt maps to short, so values must fit in -32768 to 32767.
		/// </summary>
		private short _RecordCount;
		
		private byte _GpsIsValid;
		
		private double _GpsLongitude;
		
		private double _GpsLatitude;
		
		private byte _IsTesting;
		
		private System.Xml.Linq.XElement _CurrentParam;
		
		private System.Xml.Linq.XElement _CurrentData;
		
		private System.DateTime _CreateTime;
		
		private System.DateTime _UpdateTime;
		
		private string _CreaterName;
		
		private string _ShangGangZheng;
		
		/// <summary>
		/// The nullable Last fields map to columns that allow NULL; a new instance starts with all
		/// of them null.
		/// </summary>
		private System.Nullable<System.DateTime> _LastSampleTime;
		
		private string _ComId;
		
		private System.Nullable<byte> _LastLoadDirect;
		
		private System.Nullable<byte> _LastGrade;
		
		private System.Nullable<short> _LastSampleCount;
		
		private System.Nullable<short> _LastTimeCount;
		
		private System.Nullable<float> _LastLoading;
		
		private System.Guid _BaseInfoId;
		
		private byte _IsValid;
		
	#region Extensibility Method Definitions
	/// <summary>
	/// Hooks with no implementing declaration are removed along with their calls, so they matter
	/// only if another part of the partial class implements them.
	/// </summary>
	partial void OnCreated();
	/// <summary>
	/// Changing hooks get the proposed value before the field changes; Changed hooks take no
	/// argument and run after PropertyChanged.
	/// </summary>
	partial void OnBasicInfoIdChanging(int value);
	partial void OnBasicInfoIdChanged();
	partial void OnMachineIdChanging(string value);
	partial void OnMachineIdChanged();
	partial void OnSerialNoChanging(string value);
	partial void OnSerialNoChanged();
	partial void OnPileNoChanging(string value);
	partial void OnPileNoChanged();
	partial void OnTestTypeChanging(string value);
	partial void OnTestTypeChanged();
	partial void OnIsGroundTestChanging(byte value);
	partial void OnIsGroundTestChanged();
	partial void OnMaxLoadChanging(float value);
	partial void OnMaxLoadChanged();
	partial void OnBoardAreaChanging(float value);
	partial void OnBoardAreaChanged();
	partial void OnStartTimeChanging(System.DateTime value);
	partial void OnStartTimeChanged();
	partial void OnSourceParamChanging(System.Xml.Linq.XElement value);
	partial void OnSourceParamChanged();
	partial void OnRecordCountChanging(short value);
	partial void OnRecordCountChanged();
	partial void OnGpsIsValidChanging(byte value);
	partial void OnGpsIsValidChanged();
	partial void OnGpsLongitudeChanging(double value);
	partial void OnGpsLongitudeChanged();
	partial void OnGpsLatitudeChanging(double value);
	partial void OnGpsLatitudeChanged();
	partial void OnIsTestingChanging(byte value);
	partial void OnIsTestingChanged();
	partial void OnCurrentParamChanging(System.Xml.Linq.XElement value);
	partial void OnCurrentParamChanged();
	partial void OnCurrentDataChanging(System.Xml.Linq.XElement value);
	partial void OnCurrentDataChanged();
	partial void OnCreateTimeChanging(System.DateTime value);
	partial void OnCreateTimeChanged();
	partial void OnUpdateTimeChanging(System.DateTime value);
	partial void OnUpdateTimeChanged();
	partial void OnCreaterNameChanging(string value);
	partial void OnCreaterNameChanged();
	partial void OnShangGangZhengChanging(string value);
	partial void OnShangGangZhengChanged();
	partial void OnLastSampleTimeChanging(System.Nullable<System.DateTime> value);
	partial void OnLastSampleTimeChanged();
	partial void OnComIdChanging(string value);
	partial void OnComIdChanged();
	partial void OnLastLoadDirectChanging(System.Nullable<byte> value);
	partial void OnLastLoadDirectChanged();
	partial void OnLastGradeChanging(System.Nullable<byte> value);
	partial void OnLastGradeChanged();
	partial void OnLastSampleCountChanging(System.Nullable<short> value);
	partial void OnLastSampleCountChanged();
	partial void OnLastTimeCountChanging(System.Nullable<short> value);
	partial void OnLastTimeCountChanged();
	partial void OnLastLoadingChanging(System.Nullable<float> value);
	partial void OnLastLoadingChanged();
	partial void OnBaseInfoIdChanging(System.Guid value);
	partial void OnBaseInfoIdChanged();
	partial void OnIsValidChanging(byte value);
	partial void OnIsValidChanged();
	#endregion
		
		/// <summary>
		/// Sets no field, so SourceParam starts null even though its column is Xml NOT NULL, and
		/// must be assigned before the row is written.
		/// </summary>
		public Jy_BasicInfo()
		{
			OnCreated();
		}
		

		/// <summary>
		/// Database-generated IDENTITY key, copied back into _BasicInfoId after insert because of
		/// AutoSync.OnInsert.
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
				// Equal values end the setter at once, so reassigning the same key raises no
				// events.
				if ((this._BasicInfoId != value))
				{
					this.OnBasicInfoIdChanging(value);
					// Fires before the field is overwritten so that a listener can still capture
					// the old value.
					this.SendPropertyChanging();
					this._BasicInfoId = value;
					// The name string must track the property name; a mismatch leaves name-based
					// listeners out of date.
					this.SendPropertyChanged("BasicInfoId");
					this.OnBasicInfoIdChanged();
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
				// String inequality is by content and case-sensitive: replacing "M01" with a new
				// "M01" does nothing, while "m01" is a change.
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
		/// Required text of up to 32 characters; the setter accepts null and any length, and the
		/// column rules apply only when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestType", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
		public string TestType
		{
			get
			{
				return this._TestType;
			}
			set
			{
				if ((this._TestType != value))
				{
					this.OnTestTypeChanging(value);
					this.SendPropertyChanging();
					this._TestType = value;
					this.SendPropertyChanged("TestType");
					this.OnTestTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// TinyInt NOT NULL as byte; no mapping to bool happens here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsGroundTest", DbType="TinyInt NOT NULL")]
		public byte IsGroundTest
		{
			get
			{
				return this._IsGroundTest;
			}
			set
			{
				if ((this._IsGroundTest != value))
				{
					this.OnIsGroundTestChanging(value);
					this.SendPropertyChanging();
					this._IsGroundTest = value;
					this.SendPropertyChanged("IsGroundTest");
					this.OnIsGroundTestChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike the nullable floats in Dc_BasicInfo, this is float NOT NULL, so it cannot hold
		/// null and a new instance starts at 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxLoad", DbType="Real NOT NULL")]
		public float MaxLoad
		{
			get
			{
				return this._MaxLoad;
			}
			set
			{
				// Plain float comparison: 0.0f and -0.0f count as equal, and NaN counts as
				// different every time.
				if ((this._MaxLoad != value))
				{
					this.OnMaxLoadChanging(value);
					this.SendPropertyChanging();
					this._MaxLoad = value;
					this.SendPropertyChanged("MaxLoad");
					this.OnMaxLoadChanged();
				}
			}
		}
		
		/// <summary>
		/// Float NOT NULL; no range or sign is enforced, so 0 and negative values are stored as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BoardArea", DbType="Real NOT NULL")]
		public float BoardArea
		{
			get
			{
				return this._BoardArea;
			}
			set
			{
				if ((this._BoardArea != value))
				{
					this.OnBoardAreaChanging(value);
					this.SendPropertyChanging();
					this._BoardArea = value;
					this.SendPropertyChanged("BoardArea");
					this.OnBoardAreaChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL, starting at default(DateTime), which is below SQL datetime's range;
		/// it must be assigned before the row is written.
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
					this.OnStartTimeChanging(value);
					this.SendPropertyChanging();
					this._StartTime = value;
					this.SendPropertyChanged("StartTime");
					this.OnStartTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this XML column out of the optimistic-concurrency comparison on
		/// update and delete, so only the other checked columns decide whether a conflict is
		/// detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceParam", DbType="Xml NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Xml.Linq.XElement SourceParam
		{
			get
			{
				return this._SourceParam;
			}
			set
			{
				// XElement does not overload !=, so this compares references. Assigning a new
				// element with identical content still raises both events, while editing the
				// current element in place raises none.
				if ((this._SourceParam != value))
				{
					this.OnSourceParamChanging(value);
					this.SendPropertyChanging();
					this._SourceParam = value;
					this.SendPropertyChanged("SourceParam");
					this.OnSourceParamChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as short; any count above 32767 cannot be represented.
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
				// A value comparison, so setting 5 over 5 raises nothing.
				if ((this._RecordCount != value))
				{
					this.OnRecordCountChanging(value);
					this.SendPropertyChanging();
					this._RecordCount = value;
					this.SendPropertyChanged("RecordCount");
					this.OnRecordCountChanged();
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
					this.OnGpsIsValidChanging(value);
					this.SendPropertyChanging();
					this._GpsIsValid = value;
					this.SendPropertyChanged("GpsIsValid");
					this.OnGpsIsValidChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as an exact double; no rounding or range check is done.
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
		/// Accepts any double; latitude bounds are not checked here.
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
		/// A byte column that the code treats as a number, not as a bool.
		/// </summary>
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
					this.OnIsTestingChanging(value);
					this.SendPropertyChanging();
					this._IsTesting = value;
					this.SendPropertyChanged("IsTesting");
					this.OnIsTestingChanged();
				}
			}
		}
		
		/// <summary>
		/// An optional XML column that is null on a new instance; like SourceParam, it is excluded
		/// from concurrency checks and compared by reference in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentParam", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public System.Xml.Linq.XElement CurrentParam
		{
			get
			{
				return this._CurrentParam;
			}
			set
			{
				if ((this._CurrentParam != value))
				{
					this.OnCurrentParamChanging(value);
					this.SendPropertyChanging();
					this._CurrentParam = value;
					this.SendPropertyChanged("CurrentParam");
					this.OnCurrentParamChanged();
				}
			}
		}
		
		/// <summary>
		/// Same handling as CurrentParam: nullable XML, no concurrency check, reference comparison
		/// in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentData", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public System.Xml.Linq.XElement CurrentData
		{
			get
			{
				return this._CurrentData;
			}
			set
			{
				if ((this._CurrentData != value))
				{
					this.OnCurrentDataChanging(value);
					this.SendPropertyChanging();
					this._CurrentData = value;
					this.SendPropertyChanged("CurrentData");
					this.OnCurrentDataChanged();
				}
			}
		}
		
		/// <summary>
		/// Not set automatically; must be assigned before the row is written, for the same datetime
		/// range reason as StartTime.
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
		/// Also not maintained automatically: later edits to other properties leave it unchanged
		/// unless a caller updates it.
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
					this.OnUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._UpdateTime = value;
					this.SendPropertyChanged("UpdateTime");
					this.OnUpdateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Required text of up to 16 characters; the setter enforces neither the requirement nor
		/// the length.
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
		/// Optional text column; null is stored as NULL.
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
		/// Nullable DateTime: null versus any time counts as a change, and two nulls count as
		/// equal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastSampleTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastSampleTime
		{
			get
			{
				return this._LastSampleTime;
			}
			set
			{
				// The lifted comparison handles null on either side, so no HasValue check is
				// needed.
				if ((this._LastSampleTime != value))
				{
					this.OnLastSampleTimeChanging(value);
					this.SendPropertyChanging();
					this._LastSampleTime = value;
					this.SendPropertyChanged("LastSampleTime");
					this.OnLastSampleTimeChanged();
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
		/// Nullable byte: a stored 0 and null are different values, and switching between them
		/// raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastLoadDirect", DbType="TinyInt")]
		public System.Nullable<byte> LastLoadDirect
		{
			get
			{
				return this._LastLoadDirect;
			}
			set
			{
				if ((this._LastLoadDirect != value))
				{
					this.OnLastLoadDirectChanging(value);
					this.SendPropertyChanging();
					this._LastLoadDirect = value;
					this.SendPropertyChanged("LastLoadDirect");
					this.OnLastLoadDirectChanged();
				}
			}
		}
		
		/// <summary>
		/// Same nullable byte handling as LastLoadDirect; values are not limited below 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastGrade", DbType="TinyInt")]
		public System.Nullable<byte> LastGrade
		{
			get
			{
				return this._LastGrade;
			}
			set
			{
				if ((this._LastGrade != value))
				{
					this.OnLastGradeChanging(value);
					this.SendPropertyChanging();
					this._LastGrade = value;
					this.SendPropertyChanged("LastGrade");
					this.OnLastGradeChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable short; a value must fit in SmallInt's range of -32768 to 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastSampleCount", DbType="SmallInt")]
		public System.Nullable<short> LastSampleCount
		{
			get
			{
				return this._LastSampleCount;
			}
			set
			{
				if ((this._LastSampleCount != value))
				{
					this.OnLastSampleCountChanging(value);
					this.SendPropertyChanging();
					this._LastSampleCount = value;
					this.SendPropertyChanged("LastSampleCount");
					this.OnLastSampleCountChanged();
				}
			}
		}
		
		/// <summary>
		/// Same rules as LastSampleCount: null or a value within the short range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastTimeCount", DbType="SmallInt")]
		public System.Nullable<short> LastTimeCount
		{
			get
			{
				return this._LastTimeCount;
			}
			set
			{
				if ((this._LastTimeCount != value))
				{
					this.OnLastTimeCountChanging(value);
					this.SendPropertyChanging();
					this._LastTimeCount = value;
					this.SendPropertyChanged("LastTimeCount");
					this.OnLastTimeCountChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable float compared with the lifted operator; reassigning NaN raises both events
		/// each time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastLoading", DbType="Real")]
		public System.Nullable<float> LastLoading
		{
			get
			{
				return this._LastLoading;
			}
			set
			{
				if ((this._LastLoading != value))
				{
					this.OnLastLoadingChanging(value);
					this.SendPropertyChanging();
					this._LastLoading = value;
					this.SendPropertyChanged("LastLoading");
					this.OnLastLoadingChanged();
				}
			}
		}
		
		/// <summary>
		/// Required Guid column that is not generated by the database; a caller must supply it
		/// before insert.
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
		/// TinyInt NOT NULL as byte; the code does not limit it to two values.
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
		/// Each raise carries the shared empty-name args, so handlers cannot tell which property is
		/// about to change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Each raise names the property that just changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises only when a handler is attached; virtual, so a subclass may override how the
		/// event is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new args for each call with the caller's name; being virtual, it can be
		/// overridden in a subclass.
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

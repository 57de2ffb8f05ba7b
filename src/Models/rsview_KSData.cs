/*
 * Maps each row of the database view dbo.rsview_KSData onto one flat object, so LINQ to SQL
 * queries can return it as a typed result. Each column attribute names a private backing field
 * through Storage. Rows read from the database therefore fill the fields directly and skip the
 * property setters. No member is marked IsPrimaryKey, so instances carry no identity in a
 * DataContext, and LINQ to SQL refuses insert, update or delete operations on a type without a
 * primary key. The properties share no state and need no particular call order.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace TaldaFen.Models
{
	/// <summary>
	/// The Name here is the object LINQ to SQL selects from. If the view is renamed or moved to
	/// another schema, queries on this type fail when they run, not when the code compiles.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_KSData")]
	public class rsview_KSData
	{
		/// <summary>
		/// LINQ to SQL writes straight into these backing fields when it materializes a row,
		/// because each column attribute points its Storage at a field by name. Renaming a field
		/// without changing the matching Storage string breaks the mapping when the DataContext
		/// first builds its metadata.
		/// </summary>
		private System.Guid _BasicInfoId;
		
		/// <summary>
		/// The constructor assigns nothing, so this field and every other string field hold null on
		/// a new instance. This is true even where the column is declared NOT NULL.
		/// </summary>
		private string _MachineId;
		
		private string _SerialNo;
		
		/// <summary>
		/// Byte fields back TinyInt columns, whose range of 0 to 255 matches byte exactly. A value
		/// read from the view cannot overflow them.
		/// </summary>
		private byte _TestType;
		
		private string _PointMileageFlag;
		
		private int _PointMileage;
		
		private string _Direction;
		
		private int _Temperature;
		
		private int _Humidity;
		
		private byte _TotalLayers;
		
		private byte _Layers;
		
		private string _Position;
		
		/// <summary>
		/// A float is the four-byte type that matches SQL Real and keeps about seven significant
		/// digits. A value such as 0.1 is held only approximately, so equality tests against
		/// literals may fail.
		/// </summary>
		private float _TestHeight;
		
		private float _FillingThickness;
		
		private string _FillingStyle;
		
		private float _FillingDiameter;
		
		private int _KdjDesign;
		
		private int _KdjReal;
		
		/// <summary>
		/// A short mirrors SmallInt and is limited to -32768 through 32767. A count above 32767
		/// cannot be held in the column or in this field.
		/// </summary>
		private short _RecordCount;
		
		private System.DateTime _StartTime;
		
		private byte _IsTesting;
		
		private byte _GpsIsValid;
		
		/// <summary>
		/// The GPS fields are doubles backing SQL Float columns, and both are eight-byte IEEE
		/// values. Coordinates therefore pass between the column and the field without loss of
		/// precision.
		/// </summary>
		private double _GpsLongitude;
		
		private double _GpsLatitude;
		
		private byte _Result;
		
		private System.DateTime _CreatTime;
		
		private string _ComCode;
		
		private string _CreaterName;
		
		private string _ShangGangZheng;
		
		private byte _IsValid;
		
		private int _LastRecordId;
		
		private System.DateTime _UpdateTime;
		
		private byte _flowFlag;
		
		/// <summary>
		/// Nullable fields correspond to columns declared without NOT NULL. HasValue is false when
		/// the view returns NULL for that row.
		/// </summary>
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;
		
		/// <summary>
		/// Char(32) is fixed-length, so SQL Server pads shorter values with trailing spaces. A
		/// 10-character stamp read back arrives followed by 22 spaces, which matters when comparing
		/// it with unpadded text.
		/// </summary>
		private string _reviewStamp;
		
		private System.Guid _planId;
		
		private string _planCode;
		
		private System.Guid _xmId;
		
		private System.Guid _projectId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		private int _endMileage;
		
		private string _buildTypeCode;
		
		private System.Guid _sgComId;
		
		private byte _planFlag;
		
		private System.Guid _jlComId;
		
		private System.Guid _jcComId;
		
		private byte _testWay;
		
		private string _testStandard;
		
		/// <summary>
		/// testId is nullable independently of testId2, so a row may carry either, both or neither.
		/// </summary>
		private System.Nullable<System.Guid> _testId;
		
		private string _testName;
		
		private System.Nullable<System.Guid> _testId2;
		
		private string _testName2;
		
		private string _testStamp;
		
		private string _testStamp2;
		
		private string _design;
		
		private int _testNumber;
		
		private string _testTarget;

		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to create an instance before filling its
		/// backing fields. This one leaves every field at its type default.
		/// </summary>
		public rsview_KSData()
		{
		}

		/// <summary>
		/// The DbType string describes the column to LINQ to SQL. The setter below never checks
		/// assigned values against it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid BasicInfoId
		{
			get
			{
				return this._BasicInfoId;
			}
			set
			{
				// Every setter in the class uses this compare-then-assign pattern. Nothing raises
				// change events, so the comparison only skips a redundant write. Guid compares by
				// value, so assigning an equal Guid from another variable leaves the field
				// untouched.
				if ((this._BasicInfoId != value))
				{
					this._BasicInfoId = value;
				}
			}
		}

		/// <summary>
		/// CanBeNull=false marks this string column as non-nullable in the mapping. The setter
		/// still accepts null, and it does not enforce the NVarChar(16) length, so a 20-character
		/// string is held as is.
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
				// For strings, != compares contents rather than references. Assigning an equal
				// string built elsewhere therefore keeps the existing instance.
				if ((this._MachineId != value))
				{
					this._MachineId = value;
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
					this._SerialNo = value;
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
					this._TestType = value;
				}
			}
		}

		/// <summary>
		/// VarChar, unlike NVarChar, stores non-Unicode text in the database's code page.
		/// Characters outside that code page cannot be stored in this column, though the property
		/// holds any .NET string.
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
					this._PointMileageFlag = value;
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
					this._PointMileage = value;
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
					this._Direction = value;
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
					this._Temperature = value;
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
					this._Humidity = value;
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
					this._TotalLayers = value;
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
					this._Layers = value;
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
					this._Position = value;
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
				// For floats, NaN != NaN is true, so assigning NaN always writes the field. Any
				// other value equal to the current one is skipped.
				if ((this._TestHeight != value))
				{
					this._TestHeight = value;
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
					this._FillingThickness = value;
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
					this._FillingStyle = value;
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
					this._FillingDiameter = value;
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
					this._KdjDesign = value;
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
					this._KdjReal = value;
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
					this._RecordCount = value;
				}
			}
		}

		/// <summary>
		/// DateTime equality compares ticks only and ignores Kind. Assigning a value that differs
		/// from the current one only in Kind is therefore skipped, and the old Kind stays in place.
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
					this._StartTime = value;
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
					this._IsTesting = value;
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
					this._GpsIsValid = value;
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
				if ((this._GpsLongitude != value))
				{
					this._GpsLongitude = value;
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
					this._GpsLatitude = value;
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
					this._Result = value;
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
					this._CreatTime = value;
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
					this._ComCode = value;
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
					this._CreaterName = value;
				}
			}
		}

		/// <summary>
		/// This column has no NOT NULL and CanBeNull is left unset. A null here is a normal value
		/// whenever the view returns NULL for the row.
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
					this._ShangGangZheng = value;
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
					this._IsValid = value;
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
					this._LastRecordId = value;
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
					this._UpdateTime = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flowFlag", DbType="TinyInt NOT NULL")]
		public byte flowFlag
		{
			get
			{
				return this._flowFlag;
			}
			set
			{
				if ((this._flowFlag != value))
				{
					this._flowFlag = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> reviewId
		{
			get
			{
				return this._reviewId;
			}
			set
			{
				// Nullable Guids use lifted comparison: two nulls are equal, null and a value are
				// unequal, and two values compare as Guids. Assigning null over null therefore
				// does nothing.
				if ((this._reviewId != value))
				{
					this._reviewId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewName", DbType="NVarChar(16)")]
		public string reviewName
		{
			get
			{
				return this._reviewName;
			}
			set
			{
				if ((this._reviewName != value))
				{
					this._reviewName = value;
				}
			}
		}

		/// <summary>
		/// Nullable DateTime uses the same lifted comparison, and when both sides have values Kind
		/// is ignored as with plain DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> reviewTime
		{
			get
			{
				return this._reviewTime;
			}
			set
			{
				if ((this._reviewTime != value))
				{
					this._reviewTime = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewMessage", DbType="NVarChar(100)")]
		public string reviewMessage
		{
			get
			{
				return this._reviewMessage;
			}
			set
			{
				if ((this._reviewMessage != value))
				{
					this._reviewMessage = value;
				}
			}
		}

		/// <summary>
		/// reviewStamp is another fixed-length Char(32) column, so values read from it are
		/// space-padded to 32 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewStamp", DbType="Char(32)")]
		public string reviewStamp
		{
			get
			{
				return this._reviewStamp;
			}
			set
			{
				if ((this._reviewStamp != value))
				{
					this._reviewStamp = value;
				}
			}
		}

		/// <summary>
		/// planId is a non-nullable Guid matching a NOT NULL column, so every row read supplies a
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid planId
		{
			get
			{
				return this._planId;
			}
			set
			{
				if ((this._planId != value))
				{
					this._planId = value;
				}
			}
		}

		/// <summary>
		/// Strings map nullable columns just by allowing null. Guid, DateTime and the numeric types
		/// need Nullable&lt;T&gt; for the same purpose.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planCode", DbType="VarChar(48)")]
		public string planCode
		{
			get
			{
				return this._planCode;
			}
			set
			{
				if ((this._planCode != value))
				{
					this._planCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid xmId
		{
			get
			{
				return this._xmId;
			}
			set
			{
				if ((this._xmId != value))
				{
					this._xmId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid projectId
		{
			get
			{
				return this._projectId;
			}
			set
			{
				if ((this._projectId != value))
				{
					this._projectId = value;
				}
			}
		}

		/// <summary>
		/// This mileage range sits beside the per-record PointMileage. Nothing in the class relates
		/// the two or checks that startMileage is not greater than endMileage.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mileageFlag", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string mileageFlag
		{
			get
			{
				return this._mileageFlag;
			}
			set
			{
				if ((this._mileageFlag != value))
				{
					this._mileageFlag = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_startMileage", DbType="Int NOT NULL")]
		public int startMileage
		{
			get
			{
				return this._startMileage;
			}
			set
			{
				if ((this._startMileage != value))
				{
					this._startMileage = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endMileage", DbType="Int NOT NULL")]
		public int endMileage
		{
			get
			{
				return this._endMileage;
			}
			set
			{
				if ((this._endMileage != value))
				{
					this._endMileage = value;
				}
			}
		}

		/// <summary>
		/// The column holds at most two characters, but the setter accepts strings of any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildTypeCode", DbType="VarChar(2) NOT NULL", CanBeNull=false)]
		public string buildTypeCode
		{
			get
			{
				return this._buildTypeCode;
			}
			set
			{
				if ((this._buildTypeCode != value))
				{
					this._buildTypeCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sgComId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid sgComId
		{
			get
			{
				return this._sgComId;
			}
			set
			{
				if ((this._sgComId != value))
				{
					this._sgComId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planFlag", DbType="TinyInt NOT NULL")]
		public byte planFlag
		{
			get
			{
				return this._planFlag;
			}
			set
			{
				if ((this._planFlag != value))
				{
					this._planFlag = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jlComId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid jlComId
		{
			get
			{
				return this._jlComId;
			}
			set
			{
				if ((this._jlComId != value))
				{
					this._jlComId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jcComId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid jcComId
		{
			get
			{
				return this._jcComId;
			}
			set
			{
				if ((this._jcComId != value))
				{
					this._jcComId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testWay", DbType="TinyInt NOT NULL")]
		public byte testWay
		{
			get
			{
				return this._testWay;
			}
			set
			{
				if ((this._testWay != value))
				{
					this._testWay = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testStandard", DbType="NVarChar(50)")]
		public string testStandard
		{
			get
			{
				return this._testStandard;
			}
			set
			{
				if ((this._testStandard != value))
				{
					this._testStandard = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> testId
		{
			get
			{
				return this._testId;
			}
			set
			{
				if ((this._testId != value))
				{
					this._testId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testName", DbType="NVarChar(16)")]
		public string testName
		{
			get
			{
				return this._testName;
			}
			set
			{
				if ((this._testName != value))
				{
					this._testName = value;
				}
			}
		}

		/// <summary>
		/// testId2, testName2 and testStamp2 form a second set alongside testId, testName and
		/// testStamp. Each member of both sets is nullable on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testId2", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> testId2
		{
			get
			{
				return this._testId2;
			}
			set
			{
				if ((this._testId2 != value))
				{
					this._testId2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testName2", DbType="NVarChar(16)")]
		public string testName2
		{
			get
			{
				return this._testName2;
			}
			set
			{
				if ((this._testName2 != value))
				{
					this._testName2 = value;
				}
			}
		}

		/// <summary>
		/// testStamp is fixed-length Char(32), so values read back are padded with trailing spaces
		/// to 32 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testStamp", DbType="Char(32)")]
		public string testStamp
		{
			get
			{
				return this._testStamp;
			}
			set
			{
				if ((this._testStamp != value))
				{
					this._testStamp = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testStamp2", DbType="Char(32)")]
		public string testStamp2
		{
			get
			{
				return this._testStamp2;
			}
			set
			{
				if ((this._testStamp2 != value))
				{
					this._testStamp2 = value;
				}
			}
		}

		/// <summary>
		/// design is a NOT NULL VarChar(50) column, yet the field is null on a new instance until
		/// the setter or materialization fills it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_design", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string design
		{
			get
			{
				return this._design;
			}
			set
			{
				if ((this._design != value))
				{
					this._design = value;
				}
			}
		}

		/// <summary>
		/// testNumber is a non-nullable int that matches an Int NOT NULL column, so it reads as 0
		/// on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testNumber", DbType="Int NOT NULL")]
		public int testNumber
		{
			get
			{
				return this._testNumber;
			}
			set
			{
				if ((this._testNumber != value))
				{
					this._testNumber = value;
				}
			}
		}

		/// <summary>
		/// testTarget is the last mapped column. A column added to the view needs a matching field
		/// and ColumnAttribute here, because LINQ to SQL ignores result columns that have no
		/// mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testTarget", DbType="VarChar(50)")]
		public string testTarget
		{
			get
			{
				return this._testTarget;
			}
			set
			{
				// The setter uses the same value comparison as the others, so assigning a string
				// equal to the current one changes nothing.
				if ((this._testTarget != value))
				{
					this._testTarget = value;
				}
			}
		}
	}
}

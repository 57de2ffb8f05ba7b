/*
 * Maps each row of the database object dbo.rsview_JyData onto one instance of this class through
 * LINQ to SQL attribute mapping. Every private field backs one public property, and each
 * property's ColumnAttribute names that field as its Storage, so a DataContext query fills the
 * fields directly as it materializes rows. The class holds no logic beyond plain getters and
 * compare-then-assign setters, raises no change events and marks no column as a primary key. Each
 * DbType string records the SQL type and nullability that the matching CLR type has to fit.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	using System.Xml.Linq;

	/// <summary>
	/// The Name here is the object the query reads from. No member sets IsPrimaryKey, and LINQ to
	/// SQL refuses inserts, updates and deletes through a Table&lt;T&gt; whose entity type has no
	/// key, so instances of this class serve as query results.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_JyData")]
	public class rsview_JyData
	{
		
		/// <summary>
		/// LINQ to SQL writes these fields by the Storage names given in the attributes. A field
		/// renamed without its Storage string still compiles, but the mapping fails at run time
		/// when the DataContext builds its model.
		/// </summary>
		private int _BasicInfoId;
		
		private string _MachineId;
		
		private string _SerialNo;
		
		private string _PileNo;
		
		/// <summary>
		/// Byte fields mirror TinyInt columns, which SQL Server stores unsigned in the range 0 to
		/// 255, the same as the CLR byte. This class defines no meaning for any of the code values.
		/// </summary>
		private byte _IsValid;
		
		private byte _PileGrade;
		
		private string _Result;
		
		private string _AnalysisId;
		
		private string _AnalysisName;
		
		/// <summary>
		/// Nullable DateTime fields match columns declared without NOT NULL. A database NULL
		/// arrives as a null value here rather than as a default date.
		/// </summary>
		private System.Nullable<System.DateTime> _AnalysisTime;
		
		private string _TestType;
		
		private byte _IsGroundTest;
		
		/// <summary>
		/// The Real columns are 4-byte single precision, hence float, which holds about 7
		/// significant digits. For example, 12345.678 comes back as roughly 12345.68.
		/// </summary>
		private float _MaxLoad;
		
		private float _BoardArea;
		
		private System.DateTime _StartTime;
		
		/// <summary>
		/// XElement fields hold parsed XML trees. They are reference types, so they start out null
		/// on a new instance until a query or caller assigns them.
		/// </summary>
		private System.Xml.Linq.XElement _SourceParam;
		
		/// <summary>
		/// SmallInt maps to short, so RecordCount is limited to the range -32768 to 32767.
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
		
		private System.Nullable<System.DateTime> _LastSampleTime;
		
		private string _ComId;
		
		/// <summary>
		/// BaseInfoId is a UniqueIdentifier column, separate from the int column BasicInfoId. The
		/// two are mapped independently, and nothing here keeps them in step.
		/// </summary>
		private System.Guid _BaseInfoId;
		
		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private string _reviewStamp;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;
		
		private System.Guid _planId;
		
		private string _planCode;
		
		private System.Guid _xmId;
		
		private System.Guid _projectId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		private string _buildTypeCode;
		
		private byte _planFlag;
		
		private System.Guid _sgComId;
		
		private System.Guid _jlComId;
		
		private System.Guid _jcComId;
		
		private byte _testWay;
		
		private string _testStandard;
		
		private System.Nullable<System.Guid> _testId;
		
		private string _testName;
		
		private System.Nullable<System.Guid> _testId2;
		
		private string _testName2;
		
		private string _testStamp;
		
		private string _testStamp2;
		
		private string _testTarget;
		
		private System.Nullable<float> _RealValue;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create an instance for each row.
		/// Because of Storage, it then fills the fields directly without running the setters below.
		/// </summary>
		public rsview_JyData()
		{
		}
		
		/// <summary>
		/// Every property below follows this same pattern: a getter returning the field, and a
		/// setter that writes only when the value differs. Only the attribute arguments change from
		/// one property to the next.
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
				// The class raises no notification, so this check only skips writing a value equal
				// to the one already held. Either way the field ends up with the same value.
				if ((this._BasicInfoId != value))
				{
					this._BasicInfoId = value;
				}
			}
		}
		
		/// <summary>
		/// The length in DbType describes the column and is not enforced by this setter. A
		/// 20-character string assigned here is kept in the field unchanged. CanBeNull=false
		/// records that the column never holds NULL, even though the CLR string field can.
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
				// For strings, != compares contents ordinally. Assigning a different instance with
				// the same characters therefore skips the write.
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
					this._PileNo = value;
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
					this._PileGrade = value;
				}
			}
		}
		
		/// <summary>
		/// Result has neither NOT NULL nor CanBeNull=false, so null is an expected value for this
		/// column, as it is for the other optional strings below.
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
					this._Result = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnalysisId", DbType="VarChar(36)")]
		public string AnalysisId
		{
			get
			{
				return this._AnalysisId;
			}
			set
			{
				if ((this._AnalysisId != value))
				{
					this._AnalysisId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnalysisName", DbType="NVarChar(16)")]
		public string AnalysisName
		{
			get
			{
				return this._AnalysisName;
			}
			set
			{
				if ((this._AnalysisName != value))
				{
					this._AnalysisName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnalysisTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> AnalysisTime
		{
			get
			{
				return this._AnalysisTime;
			}
			set
			{
				if ((this._AnalysisTime != value))
				{
					this._AnalysisTime = value;
				}
			}
		}
		
		/// <summary>
		/// TestType is one of the required string columns. A row always supplies text here, though
		/// possibly an empty string.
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
					this._TestType = value;
				}
			}
		}
		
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
					this._IsGroundTest = value;
				}
			}
		}
		
		/// <summary>
		/// Float comparison follows IEEE rules. NaN != NaN is true, so assigning NaN always writes,
		/// even when the field already holds NaN.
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
				if ((this._MaxLoad != value))
				{
					this._MaxLoad = value;
				}
			}
		}
		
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
					this._BoardArea = value;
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
				if ((this._StartTime != value))
				{
					this._StartTime = value;
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this column out of optimistic-concurrency WHERE clauses, because
		/// SQL Server cannot compare xml values with equality. The same setting appears on the
		/// other two XML columns. SourceParam, unlike them, is declared NOT NULL.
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
				// XElement does not overload !=, so this is a reference comparison. Two separately
				// parsed elements with identical XML count as different, and the new one is
				// stored.
				if ((this._SourceParam != value))
				{
					this._SourceParam = value;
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
		
		/// <summary>
		/// SQL Float is 8-byte double precision and maps to double. The coordinates therefore keep
		/// about 15 significant digits.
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
		
		/// <summary>
		/// CurrentParam and CurrentData are nullable xml columns. A row may leave either one null,
		/// while SourceParam always has content.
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
					this._CurrentParam = value;
				}
			}
		}
		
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
					this._CurrentData = value;
				}
			}
		}
		
		/// <summary>
		/// SQL datetime starts at the year 1753, whereas default(DateTime) is the year 1. A
		/// non-nullable DateTime property such as this one needs a real value set before it can be
		/// written to the column.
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
					this._CreateTime = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastSampleTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastSampleTime
		{
			get
			{
				return this._LastSampleTime;
			}
			set
			{
				if ((this._LastSampleTime != value))
				{
					this._LastSampleTime = value;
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
					this._ComId = value;
				}
			}
		}
		
		/// <summary>
		/// A non-nullable Guid matches a UniqueIdentifier NOT NULL column. Every materialized row
		/// supplies a value here.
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
					this._BaseInfoId = value;
				}
			}
		}
		
		/// <summary>
		/// flowFlag is another TinyInt code. The review fields that follow are all optional
		/// columns, each of which may be null independently of flowFlag.
		/// </summary>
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
		
		/// <summary>
		/// Comparisons on Nullable&lt;Guid&gt; are lifted. Null against null counts as equal, so
		/// nothing is written; null against any Guid counts as different, so the new value is
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> reviewId
		{
			get
			{
				return this._reviewId;
			}
			set
			{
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
		/// A Char(32) column pads shorter values with trailing spaces. A 10-character stamp
		/// therefore reads back as 32 characters, ending in 22 spaces, and differs from the
		/// unpadded string under the check in this setter.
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
		/// planId, xmId, projectId and the three ComId Guids below are required UniqueIdentifier
		/// columns. Each is mapped on its own, with no association declared between them.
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
		/// VarChar is non-Unicode, so only characters in the column's code page can be stored. NOT
		/// NULL with CanBeNull=false makes mileageFlag required.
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
		
		/// <summary>
		/// startMileage is a plain required int. Any value in the Int32 range round-trips
		/// unchanged.
		/// </summary>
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
		
		/// <summary>
		/// VarChar(2) allows at most two characters for buildTypeCode. The column is required, like
		/// mileageFlag.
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
		
		/// <summary>
		/// testId, testName and testStamp form one set of optional columns, and testId2, testName2
		/// and testStamp2 form a second, parallel set. Nothing in this class ties the two sets
		/// together or requires either one to be filled.
		/// </summary>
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
		/// testStamp and testStamp2 are Char(32), like reviewStamp, so they come back padded to 32
		/// characters.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testTarget", DbType="VarChar(50)")]
		public string testTarget
		{
			get
			{
				return this._testTarget;
			}
			set
			{
				if ((this._testTarget != value))
				{
					this._testTarget = value;
				}
			}
		}
		
		/// <summary>
		/// RealValue is the only nullable float column, so a missing measurement arrives as null
		/// rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealValue", DbType="Real")]
		public System.Nullable<float> RealValue
		{
			get
			{
				return this._RealValue;
			}
			set
			{
				// Lifted != on Nullable<float> treats two nulls as equal, which skips the write. A
				// null against a number counts as different, and so does NaN against NaN.
				if ((this._RealValue != value))
				{
					this._RealValue = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

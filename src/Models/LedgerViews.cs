/*
 * Maps six database views, each named dbo.rsview_…Ledger, onto plain classes that LINQ to SQL
 * fills one object per row when a query runs against a table of that type. Every class has the
 * same shape: a private field per column, a public property whose ColumnAttribute names that field
 * as Storage and gives the SQL type, and a setter that writes only when the value differs. All six
 * share projectId, planId, SerialNo, TestDate, UploadMode, TestName, a nullable total, Oth,
 * mileageFlag and startMileage, and differ in the counts and descriptive columns that follow. No
 * column is marked IsPrimaryKey, so LINQ to SQL can read these rows but cannot insert, update or
 * delete them through SubmitChanges.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace TaldaFen.Models
{
	/// <summary>
	/// Row of dbo.rsview_EvdLedger. Beyond the shared columns it carries Qualified, Unqualified,
	/// design, startMileage and endMileage. rsview_KSLedger maps the same column set and differs
	/// only in the declared width of TestName.
	/// </summary>
	[Table(Name="dbo.rsview_EvdLedger")]
	public class rsview_EvdLedger
	{
		
		/// <summary>
		/// Backing store for projectId. Because the ColumnAttribute names this field as Storage,
		/// LINQ to SQL writes query results straight into it and does not go through the property
		/// setter.
		/// </summary>
		private System.Guid _projectId;
		
		/// <summary>
		/// Holds up to 24 Unicode characters, matching NVarChar(24). The mapping sets
		/// CanBeNull=false, so rows read from the view carry a value here.
		/// </summary>
		private string _SerialNo;
		
		/// <summary>
		/// Kept as text, not DateTime, because the column is VarChar(10) and may be NULL. Any date
		/// handling must parse this string, and ordering on it in a query compares characters
		/// rather than dates.
		/// </summary>
		private string _TestDate;
		
		/// <summary>
		/// Up to four characters from a VarChar(4) NOT NULL column.
		/// </summary>
		private string _UploadMode;
		
		private string _TestName;
		
		/// <summary>
		/// Nullable because the column is plain Int without NOT NULL, so a NULL arrives as null
		/// rather than 0. Lifted arithmetic then propagates null: with total null and Qualified 5,
		/// total + Qualified is null. Use ?? or GetValueOrDefault() where a number is needed.
		/// </summary>
		private System.Nullable<int> _total;
		
		/// <summary>
		/// Int NOT NULL, so every materialized row has a number here. A freshly constructed object
		/// holds 0. The class keeps no relation between this count, Unqualified, Oth and total; any
		/// such relation is whatever the view returns.
		/// </summary>
		private int _Qualified;
		
		private int _Unqualified;
		
		private int _Oth;
		
		/// <summary>
		/// Up to 50 characters, never NULL according to the mapping.
		/// </summary>
		private string _design;
		
		private System.Guid _planId;
		
		/// <summary>
		/// VarChar(10) NOT NULL text, stored as a string independently of the integer startMileage
		/// and endMileage.
		/// </summary>
		private string _mileageFlag;
		
		/// <summary>
		/// Integer start of the mileage range. Nothing in this class requires startMileage to be
		/// less than or equal to endMileage.
		/// </summary>
		private int _startMileage;
		
		private int _endMileage;
		
		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to create each row object before it fills
		/// the fields. Until then, Guids hold Guid.Empty, strings hold null and ints hold 0.
		/// </summary>
		public rsview_EvdLedger()
		{
		}
		
		/// <summary>
		/// ColumnAttribute gives no Name, so the SQL column name comes from the property name.
		/// Renaming this property, or any other mapped one, breaks the binding to the view. The
		/// setter compares Guids by value and skips the write when they are equal; no change events
		/// are raised either way.
		/// </summary>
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
		/// String != compares contents, not references. Assigning a different string instance with
		/// the same characters therefore leaves the stored reference unchanged.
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
					this._SerialNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestDate", DbType="VarChar(10)")]
		public string TestDate
		{
			get
			{
				return this._TestDate;
			}
			set
			{
				if ((this._TestDate != value))
				{
					this._TestDate = value;
				}
			}
		}
		
		/// <summary>
		/// Property over the four-character UploadMode column. Same compare-then-assign setter as
		/// the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadMode", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string UploadMode
		{
			get
			{
				return this._UploadMode;
			}
			set
			{
				if ((this._UploadMode != value))
				{
					this._UploadMode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestName", DbType="NVarChar(33)")]
		public string TestName
		{
			get
			{
				return this._TestName;
			}
			set
			{
				if ((this._TestName != value))
				{
					this._TestName = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;int&gt; != is lifted: null against null counts as equal and skips the write,
		/// while null against 0 counts as different. Setting 0 on a null total therefore stores 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int")]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qualified", DbType="Int NOT NULL")]
		public int Qualified
		{
			get
			{
				return this._Qualified;
			}
			set
			{
				if ((this._Qualified != value))
				{
					this._Qualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unqualified", DbType="Int NOT NULL")]
		public int Unqualified
		{
			get
			{
				return this._Unqualified;
			}
			set
			{
				if ((this._Unqualified != value))
				{
					this._Unqualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oth", DbType="Int NOT NULL")]
		public int Oth
		{
			get
			{
				return this._Oth;
			}
			set
			{
				if ((this._Oth != value))
				{
					this._Oth = value;
				}
			}
		}
		
		/// <summary>
		/// design is mapped NOT NULL with CanBeNull=false. Of the six classes, only this one and
		/// rsview_KSLedger map design.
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
		
		/// <summary>
		/// endMileage exists only here and in rsview_KSLedger. The other four views expose
		/// startMileage alone.
		/// </summary>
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
	}
	
	/// <summary>
	/// Row of dbo.rsview_FHLedger. It has the shared columns plus Qualified, Unqualified, mileage,
	/// pileType and testWay, but no design or endMileage. rsview_JZLedger also maps pileType and
	/// testWay, with identical types.
	/// </summary>
	[Table(Name="dbo.rsview_FHLedger")]
	public class rsview_FHLedger
	{
		
		private System.Guid _projectId;
		
		private string _SerialNo;
		
		private string _TestDate;
		
		private string _UploadMode;
		
		private string _TestName;
		
		/// <summary>
		/// Same nullable Int mapping as in every other view here. A NULL total reads as null, not
		/// 0.
		/// </summary>
		private System.Nullable<int> _total;
		
		private int _Qualified;
		
		private int _Unqualified;
		
		private int _Oth;
		
		private System.Guid _planId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		/// <summary>
		/// Text mileage column, nullable VarChar(50), held apart from the integer startMileage.
		/// Nothing in this class ties the two values together.
		/// </summary>
		private string _mileage;
		
		/// <summary>
		/// NVarChar(10) NOT NULL, so it allows Unicode text of up to ten characters.
		/// </summary>
		private string _pileType;
		
		/// <summary>
		/// TinyInt maps to byte, so the stored range is 0 to 255. Callers assigning from an int
		/// need an explicit cast, while reading into an int widens without one.
		/// </summary>
		private byte _testWay;
		
		/// <summary>
		/// Parameterless constructor required for LINQ to SQL materialization. All fields start at
		/// their defaults.
		/// </summary>
		public rsview_FHLedger()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestDate", DbType="VarChar(10)")]
		public string TestDate
		{
			get
			{
				return this._TestDate;
			}
			set
			{
				if ((this._TestDate != value))
				{
					this._TestDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadMode", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string UploadMode
		{
			get
			{
				return this._UploadMode;
			}
			set
			{
				if ((this._UploadMode != value))
				{
					this._UploadMode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestName", DbType="NVarChar(33)")]
		public string TestName
		{
			get
			{
				return this._TestName;
			}
			set
			{
				if ((this._TestName != value))
				{
					this._TestName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int")]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qualified", DbType="Int NOT NULL")]
		public int Qualified
		{
			get
			{
				return this._Qualified;
			}
			set
			{
				if ((this._Qualified != value))
				{
					this._Qualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unqualified", DbType="Int NOT NULL")]
		public int Unqualified
		{
			get
			{
				return this._Unqualified;
			}
			set
			{
				if ((this._Unqualified != value))
				{
					this._Unqualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oth", DbType="Int NOT NULL")]
		public int Oth
		{
			get
			{
				return this._Oth;
			}
			set
			{
				if ((this._Oth != value))
				{
					this._Oth = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// Nullable string property. Null and empty string are different values to the setter's !=
		/// check, so switching between them does write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mileage", DbType="VarChar(50)")]
		public string mileage
		{
			get
			{
				return this._mileage;
			}
			set
			{
				if ((this._mileage != value))
				{
					this._mileage = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileType", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string pileType
		{
			get
			{
				return this._pileType;
			}
			set
			{
				if ((this._pileType != value))
				{
					this._pileType = value;
				}
			}
		}
		
		/// <summary>
		/// Setter compares bytes numerically and writes only on a change.
		/// </summary>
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
	}
	
	/// <summary>
	/// Row of dbo.rsview_GYLedger. It has the shared columns plus Qualified, Unqualified,
	/// testTarget, testWay and buildTypeCode. rsview_SBLedger maps the same three extra columns in
	/// a different declared order. Binding is by column name, so declaration order does not change
	/// which value lands in which field.
	/// </summary>
	[Table(Name="dbo.rsview_GYLedger")]
	public class rsview_GYLedger
	{
		
		private System.Guid _projectId;
		
		private string _SerialNo;
		
		private string _TestDate;
		
		private string _UploadMode;
		
		private string _TestName;
		
		/// <summary>
		/// Nullable total, mapped exactly as in the other ledger views.
		/// </summary>
		private System.Nullable<int> _total;
		
		private int _Qualified;
		
		private int _Unqualified;
		
		private int _Oth;
		
		private System.Guid _planId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		/// <summary>
		/// Nullable VarChar(50). Unlike buildTypeCode, it may be null on materialized rows.
		/// </summary>
		private string _testTarget;
		
		private byte _testWay;
		
		/// <summary>
		/// VarChar(2) NOT NULL, so at most two characters and present on every row read from the
		/// view.
		/// </summary>
		private string _buildTypeCode;
		
		/// <summary>
		/// Required by LINQ to SQL to build each GY row before filling fields through their Storage
		/// names.
		/// </summary>
		public rsview_GYLedger()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestDate", DbType="VarChar(10)")]
		public string TestDate
		{
			get
			{
				return this._TestDate;
			}
			set
			{
				if ((this._TestDate != value))
				{
					this._TestDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadMode", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string UploadMode
		{
			get
			{
				return this._UploadMode;
			}
			set
			{
				if ((this._UploadMode != value))
				{
					this._UploadMode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestName", DbType="NVarChar(33)")]
		public string TestName
		{
			get
			{
				return this._TestName;
			}
			set
			{
				if ((this._TestName != value))
				{
					this._TestName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int")]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qualified", DbType="Int NOT NULL")]
		public int Qualified
		{
			get
			{
				return this._Qualified;
			}
			set
			{
				if ((this._Qualified != value))
				{
					this._Qualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unqualified", DbType="Int NOT NULL")]
		public int Unqualified
		{
			get
			{
				return this._Unqualified;
			}
			set
			{
				if ((this._Unqualified != value))
				{
					this._Unqualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oth", DbType="Int NOT NULL")]
		public int Oth
		{
			get
			{
				return this._Oth;
			}
			set
			{
				if ((this._Oth != value))
				{
					this._Oth = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// Exposes the nullable testTarget text. The setter skips the write when the new string has
		/// the same contents.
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
				if ((this._testTarget != value))
				{
					this._testTarget = value;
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
		
		/// <summary>
		/// Two-character code property. The mapping alone does not reject longer strings assigned
		/// in memory; the width applies to the database column.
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
	}
	
	/// <summary>
	/// Row of dbo.rsview_JZLedger. It has the shared columns plus Qualified, Unqualified, PierNo,
	/// pileType, testMode and testWay. testMode is text while testWay is a byte, so the two are
	/// separate columns of different types.
	/// </summary>
	[Table(Name="dbo.rsview_JZLedger")]
	public class rsview_JZLedger
	{
		
		private System.Guid _projectId;
		
		private string _SerialNo;
		
		private string _TestDate;
		
		private string _UploadMode;
		
		private string _TestName;
		
		private System.Nullable<int> _total;
		
		private int _Qualified;
		
		private int _Unqualified;
		
		private int _Oth;
		
		private System.Guid _planId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		/// <summary>
		/// Nullable VarChar(50). Rows without a value here read as null.
		/// </summary>
		private string _PierNo;
		
		private string _pileType;
		
		/// <summary>
		/// VarChar(10) NOT NULL string, distinct from the numeric testWay below.
		/// </summary>
		private string _testMode;
		
		/// <summary>
		/// TinyInt column held as byte, range 0 to 255.
		/// </summary>
		private byte _testWay;
		
		/// <summary>
		/// LINQ to SQL calls this constructor once per JZ row before assigning the backing fields.
		/// </summary>
		public rsview_JZLedger()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestDate", DbType="VarChar(10)")]
		public string TestDate
		{
			get
			{
				return this._TestDate;
			}
			set
			{
				if ((this._TestDate != value))
				{
					this._TestDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadMode", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string UploadMode
		{
			get
			{
				return this._UploadMode;
			}
			set
			{
				if ((this._UploadMode != value))
				{
					this._UploadMode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestName", DbType="NVarChar(33)")]
		public string TestName
		{
			get
			{
				return this._TestName;
			}
			set
			{
				if ((this._TestName != value))
				{
					this._TestName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int")]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qualified", DbType="Int NOT NULL")]
		public int Qualified
		{
			get
			{
				return this._Qualified;
			}
			set
			{
				if ((this._Qualified != value))
				{
					this._Qualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unqualified", DbType="Int NOT NULL")]
		public int Unqualified
		{
			get
			{
				return this._Unqualified;
			}
			set
			{
				if ((this._Unqualified != value))
				{
					this._Unqualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oth", DbType="Int NOT NULL")]
		public int Oth
		{
			get
			{
				return this._Oth;
			}
			set
			{
				if ((this._Oth != value))
				{
					this._Oth = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// The property name PierNo doubles as the SQL column name, case included as written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PierNo", DbType="VarChar(50)")]
		public string PierNo
		{
			get
			{
				return this._PierNo;
			}
			set
			{
				if ((this._PierNo != value))
				{
					this._PierNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileType", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string pileType
		{
			get
			{
				return this._pileType;
			}
			set
			{
				if ((this._pileType != value))
				{
					this._pileType = value;
				}
			}
		}
		
		/// <summary>
		/// Text property for testMode. Compare-then-assign setter as elsewhere.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testMode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string testMode
		{
			get
			{
				return this._testMode;
			}
			set
			{
				if ((this._testMode != value))
				{
					this._testMode = value;
				}
			}
		}
		
		/// <summary>
		/// Byte property. Equal values skip the write.
		/// </summary>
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
	}
	
	/// <summary>
	/// Row of dbo.rsview_KSLedger, with the same columns as rsview_EvdLedger. Only TestName
	/// differs, mapped as NVarChar(16) instead of NVarChar(33).
	/// </summary>
	[Table(Name="dbo.rsview_KSLedger")]
	public class rsview_KSLedger
	{
		
		private System.Guid _projectId;
		
		private string _SerialNo;
		
		private string _TestDate;
		
		private string _UploadMode;
		
		/// <summary>
		/// Backs a column declared NVarChar(16), narrower than the 33 used by the other five views.
		/// Code moving TestName values between these classes should allow for the shorter width
		/// here.
		/// </summary>
		private string _TestName;
		
		/// <summary>
		/// Nullable total. A NULL in the view gives null here, never 0.
		/// </summary>
		private System.Nullable<int> _total;
		
		private int _Qualified;
		
		private int _Unqualified;
		
		private int _Oth;
		
		/// <summary>
		/// NOT NULL design text, up to 50 characters.
		/// </summary>
		private string _design;
		
		private System.Guid _planId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		/// <summary>
		/// Integer end of the mileage range. Nothing here checks it against startMileage.
		/// </summary>
		private int _endMileage;
		
		/// <summary>
		/// Parameterless constructor for LINQ to SQL. endMileage and startMileage stay 0 until a
		/// row is read.
		/// </summary>
		public rsview_KSLedger()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestDate", DbType="VarChar(10)")]
		public string TestDate
		{
			get
			{
				return this._TestDate;
			}
			set
			{
				if ((this._TestDate != value))
				{
					this._TestDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadMode", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string UploadMode
		{
			get
			{
				return this._UploadMode;
			}
			set
			{
				if ((this._UploadMode != value))
				{
					this._UploadMode = value;
				}
			}
		}
		
		/// <summary>
		/// TestName mapped with DbType NVarChar(16). The C# type is still an unbounded string, so
		/// the limit lives only in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestName", DbType="NVarChar(16)")]
		public string TestName
		{
			get
			{
				return this._TestName;
			}
			set
			{
				if ((this._TestName != value))
				{
					this._TestName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int")]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qualified", DbType="Int NOT NULL")]
		public int Qualified
		{
			get
			{
				return this._Qualified;
			}
			set
			{
				if ((this._Qualified != value))
				{
					this._Qualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unqualified", DbType="Int NOT NULL")]
		public int Unqualified
		{
			get
			{
				return this._Unqualified;
			}
			set
			{
				if ((this._Unqualified != value))
				{
					this._Unqualified = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oth", DbType="Int NOT NULL")]
		public int Oth
		{
			get
			{
				return this._Oth;
			}
			set
			{
				if ((this._Oth != value))
				{
					this._Oth = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// endMileage property. The setter writes only when the integer changes.
		/// </summary>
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
	}
	
	/// <summary>
	/// Row of dbo.rsview_SBLedger. In place of Qualified and Unqualified it maps four Int NOT NULL
	/// columns i, ii, iii and iv, then Oth, plus testTarget, buildTypeCode and testWay like
	/// rsview_GYLedger.
	/// </summary>
	[Table(Name="dbo.rsview_SBLedger")]
	public class rsview_SBLedger
	{
		
		private System.Guid _projectId;
		
		private string _SerialNo;
		
		private string _TestDate;
		
		private string _UploadMode;
		
		private string _TestName;
		
		/// <summary>
		/// Nullable total as in the other views. The class keeps no relation between it and i
		/// through iv or Oth.
		/// </summary>
		private System.Nullable<int> _total;
		
		/// <summary>
		/// Backs property i, an Int NOT NULL column of the same name. ii, iii and iv below follow
		/// the same mapping.
		/// </summary>
		private int _i;
		
		private int _ii;
		
		private int _iii;
		
		private int _iv;
		
		/// <summary>
		/// Int NOT NULL, shared with every other ledger view in this namespace.
		/// </summary>
		private int _Oth;
		
		private System.Guid _planId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		/// <summary>
		/// Nullable VarChar(50) text.
		/// </summary>
		private string _testTarget;
		
		/// <summary>
		/// At most two characters, non-null on rows read from the view.
		/// </summary>
		private string _buildTypeCode;
		
		private byte _testWay;
		
		/// <summary>
		/// Needed by LINQ to SQL to create each SB row. The four count fields and Oth start at 0.
		/// </summary>
		public rsview_SBLedger()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestDate", DbType="VarChar(10)")]
		public string TestDate
		{
			get
			{
				return this._TestDate;
			}
			set
			{
				if ((this._TestDate != value))
				{
					this._TestDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadMode", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string UploadMode
		{
			get
			{
				return this._UploadMode;
			}
			set
			{
				if ((this._UploadMode != value))
				{
					this._UploadMode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestName", DbType="NVarChar(33)")]
		public string TestName
		{
			get
			{
				return this._TestName;
			}
			set
			{
				if ((this._TestName != value))
				{
					this._TestName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int")]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		/// <summary>
		/// The column name is taken from the property name, so i, ii, iii and iv must match the
		/// view's column names exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_i", DbType="Int NOT NULL")]
		public int i
		{
			get
			{
				return this._i;
			}
			set
			{
				if ((this._i != value))
				{
					this._i = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ii", DbType="Int NOT NULL")]
		public int ii
		{
			get
			{
				return this._ii;
			}
			set
			{
				if ((this._ii != value))
				{
					this._ii = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iii", DbType="Int NOT NULL")]
		public int iii
		{
			get
			{
				return this._iii;
			}
			set
			{
				if ((this._iii != value))
				{
					this._iii = value;
				}
			}
		}
		
		/// <summary>
		/// Last of the four count columns. The setter compares ints and writes only on a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iv", DbType="Int NOT NULL")]
		public int iv
		{
			get
			{
				return this._iv;
			}
			set
			{
				if ((this._iv != value))
				{
					this._iv = value;
				}
			}
		}
		
		/// <summary>
		/// Oth sits after iv here, but binding is by name, so position does not matter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oth", DbType="Int NOT NULL")]
		public int Oth
		{
			get
			{
				return this._Oth;
			}
			set
			{
				if ((this._Oth != value))
				{
					this._Oth = value;
				}
			}
		}
		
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
		/// buildTypeCode property over a VarChar(2) NOT NULL column.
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
		
		/// <summary>
		/// testWay is declared last in this class but binds by name like the rest; the byte range
		/// is 0 to 255.
		/// </summary>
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
	}
}

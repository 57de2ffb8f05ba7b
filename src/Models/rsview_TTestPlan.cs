/*
 * Holds a LINQ to SQL mapping class where each instance carries one row read from the database
 * view dbo.rsview_TTestPlan. A DataContext query builds each object with the parameterless
 * constructor. It then fills the private fields named in each Storage argument, so the property
 * setters are not on that path. Every public property passes through to exactly one field, and
 * each setter assigns only when the new value differs. The type raises no change events, shares no
 * state between instances and needs no call order beyond construction.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// The TableAttribute binds the class to dbo.rsview_TTestPlan by name, so a
	/// Table&lt;rsview_TTestPlan&gt; query selects from that object. No column below sets
	/// IsPrimaryKey, so LINQ to SQL gives these objects no identity tracking. SubmitChanges rejects
	/// inserts, updates and deletes for such a type, which leaves it for reading only.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_TTestPlan")]
	public class rsview_TTestPlan
	{
		
		/// <summary>
		/// Each private field is the Storage target of the property with the same name minus the
		/// underscore. Renaming a field without updating its Storage string leaves LINQ to SQL
		/// unable to find the member when it builds the mapping. Value-type fields like this Guid
		/// hold Guid.Empty, zero or DateTime.MinValue until a row fills them.
		/// </summary>
		private System.Guid _planId;
		
		private string _planCode;
		
		private System.Guid _xmId;
		
		private System.Guid _projectId;
		
		private string _mileageFlag;
		
		private byte _totalLayer;
		
		private int _startMileage;
		
		private int _endMileage;
		
		private int _planNum;
		
		private System.DateTime _constructionDate;
		
		private byte _planFlag;
		
		private string _planRemark;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		private string _position;
		
		private byte _layer;
		
		private float _testHeight;
		
		private string _fillingStyle;
		
		private float _fillingDiameter;
		
		private float _fillingThickness;
		
		private string _particleDensity;
		
		private string _dryDensity;
		
		private string _waterContent;
		
		private string _sMaxDryDensity;
		
		private string _sMinDryDensity;
		
		private string _compactionMode;
		
		/// <summary>
		/// This is the only nullable byte field. A NULL tinyint arrives here as a
		/// Nullable&lt;byte&gt; with no value rather than as 0, so callers must check HasValue
		/// before reading Value.
		/// </summary>
		private System.Nullable<byte> _compactionNum;
		
		private string _compactionDescription;
		
		private System.Guid _sgComId;
		
		private System.Guid _jlComId;
		
		private System.Guid _jcComId;
		
		private string _verifyName;
		
		/// <summary>
		/// verifyTime and acceptTime are nullable DateTime, unlike createTime and constructionDate.
		/// A NULL in those columns is therefore kept as null instead of making the row fail to
		/// load.
		/// </summary>
		private System.Nullable<System.DateTime> _verifyTime;
		
		private string _acceptName;
		
		private System.Nullable<System.DateTime> _acceptTime;
		
		private string _serialNo;
		
		private byte _testWay;
		
		private string _testStandard;
		
		private System.Nullable<System.Guid> _testId;
		
		private string _testName;
		
		private System.Nullable<System.Guid> _testId2;
		
		private string _testName2;
		
		private string _testStamp;
		
		private string _testStamp2;
		
		private string _testTarget;
		
		private System.Nullable<System.Guid> _createId;
		
		private System.Nullable<System.Guid> _verifyId;
		
		private System.Nullable<System.Guid> _acceptId;
		
		/// <summary>
		/// The materializer needs this public parameterless constructor. Its body is empty, so
		/// every field keeps its default until the row's values are copied in.
		/// </summary>
		public rsview_TTestPlan()
		{
		}
		
		/// <summary>
		/// planId is a NOT NULL uniqueidentifier mapped to a non-nullable Guid. If the view
		/// returned NULL here, materializing the row would throw, because a Guid cannot hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid planId
		{
			get
			{
				return this._planId;
			}
			// The setter compares before assigning. The class raises no PropertyChanging or
			// PropertyChanged events, so skipping an equal value only avoids a redundant write and
			// has no other visible effect.
			set
			{
				if ((this._planId != value))
				{
					this._planId = value;
				}
			}
		}
		
		/// <summary>
		/// planCode has neither NOT NULL nor CanBeNull=false, so null is a valid value. Callers
		/// must check for null before using string members such as Length or Trim.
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
		/// CanBeNull=false marks this string as required in the mapping, matching the NOT NULL in
		/// DbType. The CLR string type cannot enforce this, so a null can still be assigned in
		/// memory.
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
				// String != compares contents, not references. Assigning a freshly built string
				// equal to the current one is skipped.
				if ((this._mileageFlag != value))
				{
					this._mileageFlag = value;
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so this holds 0 to 255 on both the database and CLR side.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalLayer", DbType="TinyInt NOT NULL")]
		public byte totalLayer
		{
			get
			{
				return this._totalLayer;
			}
			set
			{
				if ((this._totalLayer != value))
				{
					this._totalLayer = value;
				}
			}
		}
		
		/// <summary>
		/// startMileage and endMileage are separate plain int columns. The class does not relate
		/// them, so consumers get whatever ordering the row holds.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planNum", DbType="Int NOT NULL")]
		public int planNum
		{
			get
			{
				return this._planNum;
			}
			set
			{
				if ((this._planNum != value))
				{
					this._planNum = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL maps to a non-nullable DateTime. SQL Server datetime rounds to .000,
		/// .003 or .007 of a second, so a time ending in .001 is read back ending in .000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_constructionDate", DbType="DateTime NOT NULL")]
		public System.DateTime constructionDate
		{
			get
			{
				return this._constructionDate;
			}
			set
			{
				if ((this._constructionDate != value))
				{
					this._constructionDate = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planRemark", DbType="NVarChar(255)")]
		public string planRemark
		{
			get
			{
				return this._planRemark;
			}
			set
			{
				if ((this._planRemark != value))
				{
					this._planRemark = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string createName
		{
			get
			{
				return this._createName;
			}
			set
			{
				if ((this._createName != value))
				{
					this._createName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createTime", DbType="DateTime NOT NULL")]
		public System.DateTime createTime
		{
			get
			{
				return this._createTime;
			}
			set
			{
				if ((this._createTime != value))
				{
					this._createTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_position", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string position
		{
			get
			{
				return this._position;
			}
			set
			{
				if ((this._position != value))
				{
					this._position = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_layer", DbType="TinyInt NOT NULL")]
		public byte layer
		{
			get
			{
				return this._layer;
			}
			set
			{
				if ((this._layer != value))
				{
					this._layer = value;
				}
			}
		}
		
		/// <summary>
		/// Real is SQL Server's 4-byte float and maps to C# float, giving about seven significant
		/// digits. A stored 0.1 comes back as the nearest single, so comparing it with the double
		/// literal 0.1 yields false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testHeight", DbType="Real NOT NULL")]
		public float testHeight
		{
			get
			{
				return this._testHeight;
			}
			set
			{
				// For float, NaN != NaN is true, so assigning NaN always takes the assignment
				// branch. Equality follows IEEE rules, so 0.0f and -0.0f count as equal and that
				// swap is skipped.
				if ((this._testHeight != value))
				{
					this._testHeight = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fillingStyle", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string fillingStyle
		{
			get
			{
				return this._fillingStyle;
			}
			set
			{
				if ((this._fillingStyle != value))
				{
					this._fillingStyle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fillingDiameter", DbType="Real NOT NULL")]
		public float fillingDiameter
		{
			get
			{
				return this._fillingDiameter;
			}
			set
			{
				if ((this._fillingDiameter != value))
				{
					this._fillingDiameter = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fillingThickness", DbType="Real NOT NULL")]
		public float fillingThickness
		{
			get
			{
				return this._fillingThickness;
			}
			set
			{
				if ((this._fillingThickness != value))
				{
					this._fillingThickness = value;
				}
			}
		}
		
		/// <summary>
		/// This value and the following density and water columns are VarChar(10) strings rather
		/// than numbers. Any arithmetic needs the caller to parse them and to handle null or empty
		/// text on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_particleDensity", DbType="VarChar(10)")]
		public string particleDensity
		{
			get
			{
				return this._particleDensity;
			}
			set
			{
				if ((this._particleDensity != value))
				{
					this._particleDensity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dryDensity", DbType="VarChar(10)")]
		public string dryDensity
		{
			get
			{
				return this._dryDensity;
			}
			set
			{
				if ((this._dryDensity != value))
				{
					this._dryDensity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_waterContent", DbType="VarChar(10)")]
		public string waterContent
		{
			get
			{
				return this._waterContent;
			}
			set
			{
				if ((this._waterContent != value))
				{
					this._waterContent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sMaxDryDensity", DbType="VarChar(10)")]
		public string sMaxDryDensity
		{
			get
			{
				return this._sMaxDryDensity;
			}
			set
			{
				if ((this._sMaxDryDensity != value))
				{
					this._sMaxDryDensity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sMinDryDensity", DbType="VarChar(10)")]
		public string sMinDryDensity
		{
			get
			{
				return this._sMinDryDensity;
			}
			set
			{
				if ((this._sMinDryDensity != value))
				{
					this._sMinDryDensity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_compactionMode", DbType="NVarChar(10)")]
		public string compactionMode
		{
			get
			{
				return this._compactionMode;
			}
			set
			{
				if ((this._compactionMode != value))
				{
					this._compactionMode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_compactionNum", DbType="TinyInt")]
		public System.Nullable<byte> compactionNum
		{
			get
			{
				return this._compactionNum;
			}
			set
			{
				// The lifted != on Nullable<byte> returns false when both sides are null and true
				// when only one is. Setting null over null is skipped, while setting null over 5
				// clears the field.
				if ((this._compactionNum != value))
				{
					this._compactionNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_compactionDescription", DbType="NVarChar(50)")]
		public string compactionDescription
		{
			get
			{
				return this._compactionDescription;
			}
			set
			{
				if ((this._compactionDescription != value))
				{
					this._compactionDescription = value;
				}
			}
		}
		
		/// <summary>
		/// sgComId, jlComId and jcComId are NOT NULL columns mapped to non-nullable Guids. Every
		/// successfully loaded row therefore carries a value in all three.
		/// </summary>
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
		
		/// <summary>
		/// verifyName, like acceptName below, is a nullable NVarChar(20), while createName is NOT
		/// NULL. Only the creator name is guaranteed to be present after loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_verifyName", DbType="NVarChar(20)")]
		public string verifyName
		{
			get
			{
				return this._verifyName;
			}
			set
			{
				if ((this._verifyName != value))
				{
					this._verifyName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_verifyTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> verifyTime
		{
			get
			{
				return this._verifyTime;
			}
			set
			{
				// For Nullable<DateTime>, != compares HasValue first and then the values.
				// Replacing one time with an identical one is skipped, while null and any concrete
				// time always differ.
				if ((this._verifyTime != value))
				{
					this._verifyTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptName", DbType="NVarChar(20)")]
		public string acceptName
		{
			get
			{
				return this._acceptName;
			}
			set
			{
				if ((this._acceptName != value))
				{
					this._acceptName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> acceptTime
		{
			get
			{
				return this._acceptTime;
			}
			set
			{
				if ((this._acceptTime != value))
				{
					this._acceptTime = value;
				}
			}
		}
		
		/// <summary>
		/// serialNo is a nullable VarChar(48), the same width as planCode. Being varchar, it holds
		/// non-Unicode text in the column's code page.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serialNo", DbType="VarChar(48)")]
		public string serialNo
		{
			get
			{
				return this._serialNo;
			}
			set
			{
				if ((this._serialNo != value))
				{
					this._serialNo = value;
				}
			}
		}
		
		/// <summary>
		/// testWay is a TinyInt NOT NULL mapped to byte, so unlike compactionNum it always has a
		/// value between 0 and 255.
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
		/// testId and testId2 are nullable Guids, stored in separate columns from testName and
		/// testName2 (NVarChar(16)). Nothing in this class keeps each Guid consistent with its
		/// name.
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
		/// Char(32) is fixed-length, so SQL Server pads shorter values with trailing spaces. A
		/// stored "ab" comes back as "ab" followed by 30 spaces and is unequal to "ab" unless
		/// trimmed; testStamp2 behaves the same.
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
		/// testTarget is non-Unicode VarChar(50), so characters outside the column's code page
		/// cannot be stored as they are, unlike the NVarChar columns.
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
		
		/// <summary>
		/// createId, verifyId and acceptId are nullable Guids, even though createName is NOT NULL.
		/// A row can carry a creator name with a null createId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> createId
		{
			get
			{
				return this._createId;
			}
			set
			{
				if ((this._createId != value))
				{
					this._createId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_verifyId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> verifyId
		{
			get
			{
				return this._verifyId;
			}
			set
			{
				if ((this._verifyId != value))
				{
					this._verifyId = value;
				}
			}
		}
		
		/// <summary>
		/// acceptId is the last mapped column. The class maps each column the view exposes to
		/// exactly one field and property pair, with no computed members.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> acceptId
		{
			get
			{
				return this._acceptId;
			}
			set
			{
				if ((this._acceptId != value))
				{
					this._acceptId = value;
				}
			}
		}
	}
}

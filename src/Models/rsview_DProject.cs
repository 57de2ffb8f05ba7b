/*
 * Gives a read shape for rows of dbo.rsview_DProject. It combines project identity, code and name
 * pairs, location, creation details, seven optional Guid and code pairs, and the same eleven pile
 * columns, with the same names and types, that rstb_DProject holds. The class implements no
 * change-notification interface, raises no events and marks no primary key, so nothing in it lets
 * a DataContext track or submit edits, and data-bound views are not told when a property is set.
 * Each setter compares before writing, but since the write is its only effect, the outcome matches
 * a plain assignment. LINQ to SQL fills the private fields named in Storage directly when loading
 * rows.
 */
#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// TableAttribute accepts a view name as well as a table name, and the mapping treats both the
	/// same way when reading.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_DProject")]
	public class rsview_DProject
	{
		
		/// <summary>
		/// Unlike rstb_DProject.projectId, this column is not marked IsPrimaryKey, so the mapping
		/// has no identity to match instances to rows.
		/// </summary>
		private System.Guid _projectId;
		
		/// <summary>
		/// xmId is a required Guid alongside projectId; the class keeps no link between the two.
		/// </summary>
		private System.Guid _xmId;
		
		/// <summary>
		/// VarChar columns such as projectCode, bywCode and buildTypeCode hold non-Unicode text,
		/// while the NVarChar name columns hold Unicode text.
		/// </summary>
		private string _projectCode;
		
		private string _projectName;
		
		/// <summary>
		/// projectAddress has no NOT NULL, so it may come back null, like projectDrawNo,
		/// projectRemark and the code columns in the Id and Code pairs below.
		/// </summary>
		private string _projectAddress;
		
		/// <summary>
		/// bywCode and bywName, like buildTypeCode and buildTypeName, pair a code with its name,
		/// but the setters never check that the two agree.
		/// </summary>
		private string _bywCode;
		
		private string _bywName;
		
		private string _buildTypeCode;
		
		private string _buildTypeName;
		
		/// <summary>
		/// projectLCFlag is text, while projectLC and projectLength beside it are required ints
		/// that start at 0 in a new instance.
		/// </summary>
		private string _projectLCFlag;
		
		private int _projectLC;
		
		private int _projectLength;
		
		private string _projectDrawNo;
		
		private string _projectRemark;
		
		/// <summary>
		/// Float in SQL Server is an 8-byte floating-point type that maps to double; both
		/// coordinates are nullable, so a row may have neither, one or both.
		/// </summary>
		private System.Nullable<double> _longitude;
		
		private System.Nullable<double> _latitude;
		
		private string _createName;
		
		/// <summary>
		/// createTime is a required DateTime, createName a required NVarChar(20).
		/// </summary>
		private System.DateTime _createTime;
		
		private string _projectXMName;
		
		private string _projectXMShortName;
		
		/// <summary>
		/// projectEndLC is nullable while projectLC is required, so a row can have a start value
		/// with no end value.
		/// </summary>
		private System.Nullable<int> _projectEndLC;
		
		/// <summary>
		/// The seven Id and Code pairs named with Jsb, Jlb, Sjb, Sgb, Jcb, Jdb and Zxb each pair a
		/// nullable Guid with a nullable NVarChar(20); each of the two can be null on its own.
		/// </summary>
		private System.Nullable<System.Guid> _JsbId;
		
		private string _JsbCode;
		
		private System.Nullable<System.Guid> _JlbId;
		
		private string _JlbCode;
		
		private System.Nullable<System.Guid> _SjbId;
		
		private string _SjbCode;
		
		private System.Nullable<System.Guid> _SgbId;
		
		private string _SgbCode;
		
		private System.Nullable<System.Guid> _JcbId;
		
		private string _JcbCode;
		
		private System.Nullable<System.Guid> _JdbId;
		
		private string _JdbCode;
		
		private System.Nullable<System.Guid> _ZxbId;
		
		private string _ZxbCode;
		
		/// <summary>
		/// From total through zxExt the columns repeat rstb_DProject's names and DbTypes, so values
		/// read here have the same ranges as those written there.
		/// </summary>
		private int _total;
		
		private string _pileType;
		
		private string _bzxs;
		
		private string _pileDiameter;
		
		private string _pileLength;
		
		private string _pileSpacing;
		
		private int _dy;
		
		private int _dz;
		
		private int _fh;
		
		private int _zx;
		
		private int _zxExt;

		/// <summary>
		/// The constructor sets no field, so each property holds its type's default until assigned
		/// or loaded.
		/// </summary>
		public rsview_DProject()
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
				// The check leaves the result unchanged, since writing an equal Guid has no
				// visible effect and no event is raised either way.
				if ((this._projectId != value))
				{
					this._projectId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this._projectCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string projectName
		{
			get
			{
				return this._projectName;
			}
			set
			{
				if ((this._projectName != value))
				{
					this._projectName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectAddress", DbType="NVarChar(50)")]
		public string projectAddress
		{
			get
			{
				return this._projectAddress;
			}
			set
			{
				if ((this._projectAddress != value))
				{
					this._projectAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bywCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string bywCode
		{
			get
			{
				return this._bywCode;
			}
			set
			{
				if ((this._bywCode != value))
				{
					this._bywCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bywName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string bywName
		{
			get
			{
				return this._bywName;
			}
			set
			{
				if ((this._bywName != value))
				{
					this._bywName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildTypeCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string buildTypeName
		{
			get
			{
				return this._buildTypeName;
			}
			set
			{
				if ((this._buildTypeName != value))
				{
					this._buildTypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectLCFlag", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectLCFlag
		{
			get
			{
				return this._projectLCFlag;
			}
			set
			{
				if ((this._projectLCFlag != value))
				{
					this._projectLCFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectLC", DbType="Int NOT NULL")]
		public int projectLC
		{
			get
			{
				return this._projectLC;
			}
			set
			{
				if ((this._projectLC != value))
				{
					this._projectLC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectLength", DbType="Int NOT NULL")]
		public int projectLength
		{
			get
			{
				return this._projectLength;
			}
			set
			{
				if ((this._projectLength != value))
				{
					this._projectLength = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDrawNo", DbType="NVarChar(50)")]
		public string projectDrawNo
		{
			get
			{
				return this._projectDrawNo;
			}
			set
			{
				if ((this._projectDrawNo != value))
				{
					this._projectDrawNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectRemark", DbType="NVarChar(100)")]
		public string projectRemark
		{
			get
			{
				return this._projectRemark;
			}
			set
			{
				if ((this._projectRemark != value))
				{
					this._projectRemark = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_longitude", DbType="Float")]
		public System.Nullable<double> longitude
		{
			get
			{
				return this._longitude;
			}
			set
			{
				// The lifted != on Nullable<double> treats two nulls as equal and null against any
				// number as different; with NaN on both sides it still writes, with the same
				// outcome.
				if ((this._longitude != value))
				{
					this._longitude = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_latitude", DbType="Float")]
		public System.Nullable<double> latitude
		{
			get
			{
				return this._latitude;
			}
			set
			{
				if ((this._latitude != value))
				{
					this._latitude = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectXMName
		{
			get
			{
				return this._projectXMName;
			}
			set
			{
				if ((this._projectXMName != value))
				{
					this._projectXMName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMShortName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectXMShortName
		{
			get
			{
				return this._projectXMShortName;
			}
			set
			{
				if ((this._projectXMShortName != value))
				{
					this._projectXMShortName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectEndLC", DbType="Int")]
		public System.Nullable<int> projectEndLC
		{
			get
			{
				return this._projectEndLC;
			}
			set
			{
				// A nullable int compared with != differs from null, so setting 0 over null stores
				// 0.
				if ((this._projectEndLC != value))
				{
					this._projectEndLC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JsbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> JsbId
		{
			get
			{
				return this._JsbId;
			}
			set
			{
				// Nullable<Guid> compares by value, and null equals only null.
				if ((this._JsbId != value))
				{
					this._JsbId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JsbCode", DbType="NVarChar(20)")]
		public string JsbCode
		{
			get
			{
				return this._JsbCode;
			}
			set
			{
				if ((this._JsbCode != value))
				{
					this._JsbCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JlbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> JlbId
		{
			get
			{
				return this._JlbId;
			}
			set
			{
				if ((this._JlbId != value))
				{
					this._JlbId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JlbCode", DbType="NVarChar(20)")]
		public string JlbCode
		{
			get
			{
				return this._JlbCode;
			}
			set
			{
				if ((this._JlbCode != value))
				{
					this._JlbCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SjbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> SjbId
		{
			get
			{
				return this._SjbId;
			}
			set
			{
				if ((this._SjbId != value))
				{
					this._SjbId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SjbCode", DbType="NVarChar(20)")]
		public string SjbCode
		{
			get
			{
				return this._SjbCode;
			}
			set
			{
				if ((this._SjbCode != value))
				{
					this._SjbCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SgbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> SgbId
		{
			get
			{
				return this._SgbId;
			}
			set
			{
				if ((this._SgbId != value))
				{
					this._SgbId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SgbCode", DbType="NVarChar(20)")]
		public string SgbCode
		{
			get
			{
				return this._SgbCode;
			}
			set
			{
				if ((this._SgbCode != value))
				{
					this._SgbCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JcbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> JcbId
		{
			get
			{
				return this._JcbId;
			}
			set
			{
				if ((this._JcbId != value))
				{
					this._JcbId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JcbCode", DbType="NVarChar(20)")]
		public string JcbCode
		{
			get
			{
				return this._JcbCode;
			}
			set
			{
				if ((this._JcbCode != value))
				{
					this._JcbCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JdbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> JdbId
		{
			get
			{
				return this._JdbId;
			}
			set
			{
				if ((this._JdbId != value))
				{
					this._JdbId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JdbCode", DbType="NVarChar(20)")]
		public string JdbCode
		{
			get
			{
				return this._JdbCode;
			}
			set
			{
				if ((this._JdbCode != value))
				{
					this._JdbCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZxbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ZxbId
		{
			get
			{
				return this._ZxbId;
			}
			set
			{
				if ((this._ZxbId != value))
				{
					this._ZxbId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZxbCode", DbType="NVarChar(20)")]
		public string ZxbCode
		{
			get
			{
				return this._ZxbCode;
			}
			set
			{
				if ((this._ZxbCode != value))
				{
					this._ZxbCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int NOT NULL")]
		public int total
		{
			get
			{
				return this._total;
			}
			set
			{
				// total is a required Int, so it can never come back null from a row.
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileType", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bzxs", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string bzxs
		{
			get
			{
				return this._bzxs;
			}
			set
			{
				// bzxs is a required NVarChar(20); the setter accepts null even though the column
				// declares NOT NULL.
				if ((this._bzxs != value))
				{
					this._bzxs = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileDiameter", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileDiameter
		{
			get
			{
				return this._pileDiameter;
			}
			set
			{
				if ((this._pileDiameter != value))
				{
					this._pileDiameter = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileLength", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileLength
		{
			get
			{
				return this._pileLength;
			}
			set
			{
				if ((this._pileLength != value))
				{
					this._pileLength = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileSpacing", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileSpacing
		{
			get
			{
				return this._pileSpacing;
			}
			set
			{
				if ((this._pileSpacing != value))
				{
					this._pileSpacing = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dy", DbType="Int NOT NULL")]
		public int dy
		{
			get
			{
				return this._dy;
			}
			set
			{
				// dy, dz, fh, zx and zxExt are plain ints with the same default of 0 as in
				// rstb_DProject.
				if ((this._dy != value))
				{
					this._dy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dz", DbType="Int NOT NULL")]
		public int dz
		{
			get
			{
				return this._dz;
			}
			set
			{
				if ((this._dz != value))
				{
					this._dz = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fh", DbType="Int NOT NULL")]
		public int fh
		{
			get
			{
				return this._fh;
			}
			set
			{
				if ((this._fh != value))
				{
					this._fh = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zx", DbType="Int NOT NULL")]
		public int zx
		{
			get
			{
				return this._zx;
			}
			set
			{
				if ((this._zx != value))
				{
					this._zx = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zxExt", DbType="Int NOT NULL")]
		public int zxExt
		{
			get
			{
				return this._zxExt;
			}
			set
			{
				// As with every setter in this class, nothing is notified: code holding an
				// instance sees the new value only by reading the property again.
				if ((this._zxExt != value))
				{
					this._zxExt = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

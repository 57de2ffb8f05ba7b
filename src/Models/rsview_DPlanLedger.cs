/*
 * Maps each row read from dbo.rsview_DPlanLedger onto one rsview_DPlanLedger object for LINQ to
 * SQL queries, with no logic beyond storage. When loading a row, the DataContext writes straight
 * into the private fields named by each ColumnAttribute's Storage. The public properties then hand
 * those values to callers. No column is marked IsPrimaryKey, so LINQ to SQL can select these rows
 * but rejects inserting, updating or deleting them through SubmitChanges.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq.Mapping;
	using System.Data;
	
	/// <summary>
	/// The Name must match the database object exactly, schema included, because LINQ to SQL builds
	/// its SELECT from it; renaming the object in the database breaks queries on this type at run
	/// time, not at compile time.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_DPlanLedger")]
	public class rsview_DPlanLedger
	{
		
		/// <summary>
		/// LINQ to SQL fills these fields through the Storage strings on the properties below, not
		/// through the setters; renaming a field without updating its Storage string breaks the
		/// mapping when the first query runs.
		/// </summary>
		private System.Guid _projectId;
		
		private System.Guid _planId;
		
		private string _planCode;
		
		private string _serialNo;
		
		private string _mileageFlag;
		
		/// <summary>
		/// startMileage and endMileage are plain ints from Int NOT NULL columns; nothing here
		/// requires start to be at most end, so a span computed as end minus start (1500 − 1200 =
		/// 300) can come out negative if the data has them reversed.
		/// </summary>
		private int _startMileage;
		
		private int _endMileage;
		
		/// <summary>
		/// Nullable because the Int column allows NULL; a row with no value gives total == null,
		/// which code summing totals must treat apart from 0.
		/// </summary>
		private System.Nullable<int> _total;
		
		private string _pileType;
		
		private string _pileLayout;
		
		private string _pileSpacing;
		
		private string _testMode;
		
		/// <summary>
		/// Each int counter from here on maps an Int NOT NULL column, so a loaded row never leaves
		/// one null, and a newly constructed object holds 0 in each.
		/// </summary>
		private int _dyed;
		
		private int _i;
		
		private int _ii;
		
		private int _iii;
		
		private int _iv;
		
		/// <summary>
		/// These date-like values arrive as VarChar(10) text, not DateTime, so ordering or
		/// comparing them in a query compares characters; parse them before doing any date
		/// arithmetic.
		/// </summary>
		private string _dyMinDate;
		
		private string _dyMaxDate;
		
		private int _dzed;
		
		private int _dzok;
		
		private int _dzun;
		
		private string _dzMinDate;
		
		private string _dzMaxDate;
		
		private int _fhed;
		
		private int _fhok;
		
		private int _fhun;
		
		private string _fhMinDate;
		
		private string _fhMaxDate;
		
		private string _testTarget;
		
		/// <summary>
		/// byte matches the TinyInt column, so the stored value always lies between 0 and 255.
		/// </summary>
		private byte _testWay;
		
		private System.Guid _xmId;
		
		private System.Guid _jcComId;
		
		private string _reportCode;
		
		/// <summary>
		/// Unlike the VarChar(10) date columns, this is a real DateTime and may be null when the
		/// column holds NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _reportDate;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create each row object before
		/// filling its fields; it sets nothing, so strings start null and numbers start at 0.
		/// </summary>
		public rsview_DPlanLedger()
		{
		}
		
		/// <summary>
		/// Storage sends loaded values straight to _projectId, bypassing the setter; DbType only
		/// records the column's SQL type for the mapper.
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
				// The inequality check only skips storing an equal value; no event or other side
				// effect follows either way, and every setter in this class repeats the same
				// pattern.
				if ((this._projectId != value))
				{
					this._projectId = value;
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
		/// CanBeNull=false tells the mapper the column is NOT NULL, but the C# string can still be
		/// null, as it is on a new instance until assigned.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int")]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				// The lifted != on int? treats two nulls as equal and null versus 0 as different,
				// so assigning null over a stored 0 does replace it.
				if ((this._total != value))
				{
					this._total = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileLayout", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileLayout
		{
			get
			{
				return this._pileLayout;
			}
			set
			{
				if ((this._pileLayout != value))
				{
					this._pileLayout = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dyed", DbType="Int NOT NULL")]
		public int dyed
		{
			get
			{
				return this._dyed;
			}
			set
			{
				if ((this._dyed != value))
				{
					this._dyed = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dyMinDate", DbType="VarChar(10)")]
		public string dyMinDate
		{
			get
			{
				return this._dyMinDate;
			}
			set
			{
				if ((this._dyMinDate != value))
				{
					this._dyMinDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dyMaxDate", DbType="VarChar(10)")]
		public string dyMaxDate
		{
			get
			{
				return this._dyMaxDate;
			}
			set
			{
				if ((this._dyMaxDate != value))
				{
					this._dyMaxDate = value;
				}
			}
		}
		
		/// <summary>
		/// The dz group and the fh group below share one layout: three Int NOT NULL counters
		/// followed by a MinDate/MaxDate pair stored as text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dzed", DbType="Int NOT NULL")]
		public int dzed
		{
			get
			{
				return this._dzed;
			}
			set
			{
				if ((this._dzed != value))
				{
					this._dzed = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dzok", DbType="Int NOT NULL")]
		public int dzok
		{
			get
			{
				return this._dzok;
			}
			set
			{
				if ((this._dzok != value))
				{
					this._dzok = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dzun", DbType="Int NOT NULL")]
		public int dzun
		{
			get
			{
				return this._dzun;
			}
			set
			{
				if ((this._dzun != value))
				{
					this._dzun = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dzMinDate", DbType="VarChar(10)")]
		public string dzMinDate
		{
			get
			{
				return this._dzMinDate;
			}
			set
			{
				if ((this._dzMinDate != value))
				{
					this._dzMinDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dzMaxDate", DbType="VarChar(10)")]
		public string dzMaxDate
		{
			get
			{
				return this._dzMaxDate;
			}
			set
			{
				if ((this._dzMaxDate != value))
				{
					this._dzMaxDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fhed", DbType="Int NOT NULL")]
		public int fhed
		{
			get
			{
				return this._fhed;
			}
			set
			{
				if ((this._fhed != value))
				{
					this._fhed = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fhok", DbType="Int NOT NULL")]
		public int fhok
		{
			get
			{
				return this._fhok;
			}
			set
			{
				if ((this._fhok != value))
				{
					this._fhok = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fhun", DbType="Int NOT NULL")]
		public int fhun
		{
			get
			{
				return this._fhun;
			}
			set
			{
				if ((this._fhun != value))
				{
					this._fhun = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fhMinDate", DbType="VarChar(10)")]
		public string fhMinDate
		{
			get
			{
				return this._fhMinDate;
			}
			set
			{
				if ((this._fhMinDate != value))
				{
					this._fhMinDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fhMaxDate", DbType="VarChar(10)")]
		public string fhMaxDate
		{
			get
			{
				return this._fhMaxDate;
			}
			set
			{
				if ((this._fhMaxDate != value))
				{
					this._fhMaxDate = value;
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
		/// No AssociationAttribute is declared, so xmId and jcComId are plain Guid values; any join
		/// on them has to be written in the query itself.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportCode", DbType="VarChar(20)")]
		public string reportCode
		{
			get
			{
				return this._reportCode;
			}
			set
			{
				if ((this._reportCode != value))
				{
					this._reportCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> reportDate
		{
			get
			{
				return this._reportDate;
			}
			set
			{
				// For DateTime? the lifted != compares both presence and value, so clearing a
				// stored date to null counts as a change and is stored.
				if ((this._reportDate != value))
				{
					this._reportDate = value;
				}
			}
		}
	}
}

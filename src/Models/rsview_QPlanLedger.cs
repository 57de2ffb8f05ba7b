/*
 * Maps each row read from dbo.rsview_QPlanLedger onto one rsview_QPlanLedger object for LINQ to
 * SQL, holding values only. LINQ to SQL creates the object with the empty constructor and writes
 * into the private fields named by each ColumnAttribute's Storage. Callers then read the public
 * properties. No column carries IsPrimaryKey, so queries can return these rows but SubmitChanges
 * refuses to insert, update or delete them. The columns largely match rsview_DPlanLedger, but with
 * sb, jz and gy groups in place of its dz and fh groups and a nullable i to iv.
 */
namespace TaldaFen.Models
{
    using System.Data.Linq.Mapping;
    using System.Data;
	
	/// <summary>
	/// LINQ to SQL puts this Name, schema included, into every SELECT it builds for the type, so it
	/// must match the database object exactly or queries fail at run time.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_QPlanLedger")]
	public class rsview_QPlanLedger
	{
		
		/// <summary>
		/// The mapper writes these fields directly through the Storage strings below, so a field
		/// rename must be matched in its Storage string or loading fails.
		/// </summary>
		private System.Guid _projectId;
		
		private System.Guid _planId;
		
		private string _planCode;
		
		private string _serialNo;
		
		private string _mileageFlag;
		
		/// <summary>
		/// Nothing here ties startMileage to endMileage; a consumer computing end minus start (for
		/// example 980 − 1000 = −20) must be ready for a negative result.
		/// </summary>
		private int _startMileage;
		
		private int _endMileage;
		
		/// <summary>
		/// Null when the Int column is NULL; sums and averages over total must decide how to treat
		/// null, since it is not 0.
		/// </summary>
		private System.Nullable<int> _total;
		
		private string _pileType;
		
		private string _testMode;
		
		/// <summary>
		/// dyed and sbed map Int NOT NULL columns, so they always hold a number, 0 on a fresh
		/// instance.
		/// </summary>
		private int _dyed;
		
		private int _sbed;
		
		/// <summary>
		/// Unlike rsview_DPlanLedger, where these four are plain int, here i to iv are nullable
		/// because their columns allow NULL, so readers must check HasValue or use
		/// GetValueOrDefault.
		/// </summary>
		private System.Nullable<int> _i;
		
		private System.Nullable<int> _ii;
		
		private System.Nullable<int> _iii;
		
		private System.Nullable<int> _iv;
		
		/// <summary>
		/// The MinDate/MaxDate fields hold VarChar(10) text rather than DateTime, so ordering them
		/// compares characters; convert before any date arithmetic.
		/// </summary>
		private string _dyMinDate;
		
		private string _dyMaxDate;
		
		private string _sbMinDate;
		
		private string _sbMaxDate;
		
		private int _jzed;
		
		private int _jzok;
		
		private int _jzun;
		
		private string _jzMinDate;
		
		private string _jzMaxDate;
		
		private int _gyed;
		
		private int _gyok;
		
		private int _gyun;
		
		private string _gyMinDate;
		
		private string _gyMaxDate;
		
		private string _testTarget;
		
		/// <summary>
		/// byte follows the TinyInt column, which keeps the value between 0 and 255.
		/// </summary>
		private byte _testWay;
		
		private System.Guid _xmId;
		
		private System.Guid _jcComId;
		
		private string _reportCode;
		
		/// <summary>
		/// The only true DateTime column in the class, and nullable, in contrast to the text dates
		/// above.
		/// </summary>
		private System.Nullable<System.DateTime> _reportDate;
		
		/// <summary>
		/// LINQ to SQL needs this public parameterless constructor to create each row object; it
		/// assigns nothing, so every field keeps its default until loaded or set.
		/// </summary>
		public rsview_QPlanLedger()
		{
		}
		
		/// <summary>
		/// Storage makes LINQ to SQL set _projectId directly when loading, so the setter below only
		/// runs on assignments from application code.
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
				// The check only avoids storing an equal value; the class raises no change
				// notification, so each setter has the same effect with or without it.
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
		/// CanBeNull=false records the NOT NULL column constraint for the mapper; the string itself
		/// can still be null on an instance built by application code.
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
				// Lifted != on int? treats null and null as equal and null versus 0 as unequal, so
				// setting null over 0 does store null.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sbed", DbType="Int NOT NULL")]
		public int sbed
		{
			get
			{
				return this._sbed;
			}
			set
			{
				if ((this._sbed != value))
				{
					this._sbed = value;
				}
			}
		}
		
		/// <summary>
		/// DbType has no NOT NULL here, matching the nullable property type; a row whose column is
		/// NULL leaves i null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_i", DbType="Int")]
		public System.Nullable<int> i
		{
			get
			{
				return this._i;
			}
			set
			{
				// Same lifted comparison as total: assigning 0 when the field holds null counts as
				// a change and is stored.
				if ((this._i != value))
				{
					this._i = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ii", DbType="Int")]
		public System.Nullable<int> ii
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iii", DbType="Int")]
		public System.Nullable<int> iii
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iv", DbType="Int")]
		public System.Nullable<int> iv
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sbMinDate", DbType="VarChar(10)")]
		public string sbMinDate
		{
			get
			{
				return this._sbMinDate;
			}
			set
			{
				if ((this._sbMinDate != value))
				{
					this._sbMinDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sbMaxDate", DbType="VarChar(10)")]
		public string sbMaxDate
		{
			get
			{
				return this._sbMaxDate;
			}
			set
			{
				if ((this._sbMaxDate != value))
				{
					this._sbMaxDate = value;
				}
			}
		}
		
		/// <summary>
		/// The jz group and the gy group below share one layout: three Int NOT NULL counters
		/// followed by a MinDate/MaxDate pair held as text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jzed", DbType="Int NOT NULL")]
		public int jzed
		{
			get
			{
				return this._jzed;
			}
			set
			{
				if ((this._jzed != value))
				{
					this._jzed = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jzok", DbType="Int NOT NULL")]
		public int jzok
		{
			get
			{
				return this._jzok;
			}
			set
			{
				if ((this._jzok != value))
				{
					this._jzok = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jzun", DbType="Int NOT NULL")]
		public int jzun
		{
			get
			{
				return this._jzun;
			}
			set
			{
				if ((this._jzun != value))
				{
					this._jzun = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jzMinDate", DbType="VarChar(10)")]
		public string jzMinDate
		{
			get
			{
				return this._jzMinDate;
			}
			set
			{
				if ((this._jzMinDate != value))
				{
					this._jzMinDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jzMaxDate", DbType="VarChar(10)")]
		public string jzMaxDate
		{
			get
			{
				return this._jzMaxDate;
			}
			set
			{
				if ((this._jzMaxDate != value))
				{
					this._jzMaxDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gyed", DbType="Int NOT NULL")]
		public int gyed
		{
			get
			{
				return this._gyed;
			}
			set
			{
				if ((this._gyed != value))
				{
					this._gyed = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gyok", DbType="Int NOT NULL")]
		public int gyok
		{
			get
			{
				return this._gyok;
			}
			set
			{
				if ((this._gyok != value))
				{
					this._gyok = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gyun", DbType="Int NOT NULL")]
		public int gyun
		{
			get
			{
				return this._gyun;
			}
			set
			{
				if ((this._gyun != value))
				{
					this._gyun = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gyMinDate", DbType="VarChar(10)")]
		public string gyMinDate
		{
			get
			{
				return this._gyMinDate;
			}
			set
			{
				if ((this._gyMinDate != value))
				{
					this._gyMinDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gyMaxDate", DbType="VarChar(10)")]
		public string gyMaxDate
		{
			get
			{
				return this._gyMaxDate;
			}
			set
			{
				if ((this._gyMaxDate != value))
				{
					this._gyMaxDate = value;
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
		/// No AssociationAttribute appears on xmId or jcComId, so they are bare Guid values and any
		/// join has to be written out in the query.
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
				// For DateTime? the lifted != compares presence and value together, so switching
				// between null and a date is always stored.
				if ((this._reportDate != value))
				{
					this._reportDate = value;
				}
			}
		}
	}
}

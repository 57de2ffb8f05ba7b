namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_TPlanLedger")]
	public class rsview_TPlanLedger
	{
		
		private System.Guid _projectId;
		
		private System.Guid _planId;
		
		private string _planCode;
		
		private string _serialNo;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		private int _endMileage;
		
		private int _ks;
		
		private int _ys;
		
		private int _ed;
		
		private int _ev;
		
		private int _kx;
		
		private int _xm;
		
		private string _minKsDate;
		
		private string _maxKsDate;
		
		private int _ksed;
		
		private int _ksuq;
		
		private string _minYsDate;
		
		private string _maxYsDate;
		
		private int _ysed;
		
		private int _ysuq;
		
		private string _minEdDate;
		
		private string _maxEdDate;
		
		private int _eded;
		
		private int _eduq;
		
		private int _eved;
		
		private int _evuq;
		
		private int _kxed;
		
		private int _kxuq;
		
		private int _xmed;
		
		private int _xmuq;
		
		private string _reportCode;
		
		private System.Nullable<System.DateTime> _reportDate;
		
		private string _testTarget;
		
		private byte _testWay;
		
		private System.Guid _jcComId;
		
		private System.Guid _xmId;
		
		
    public rsview_TPlanLedger()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ks", DbType="Int NOT NULL")]
		public int ks
		{
      get
      {
        return this._ks;
      }
      set
      {
        if ((this._ks != value))
				{
          this._ks = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ys", DbType="Int NOT NULL")]
		public int ys
		{
      get
      {
        return this._ys;
      }
      set
      {
        if ((this._ys != value))
				{
          this._ys = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ed", DbType="Int NOT NULL")]
		public int ed
		{
      get
      {
        return this._ed;
      }
      set
      {
        if ((this._ed != value))
				{
          this._ed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ev", DbType="Int NOT NULL")]
		public int ev
		{
      get
      {
        return this._ev;
      }
      set
      {
        if ((this._ev != value))
				{
          this._ev = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kx", DbType="Int NOT NULL")]
		public int kx
		{
      get
      {
        return this._kx;
      }
      set
      {
        if ((this._kx != value))
				{
          this._kx = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xm", DbType="Int NOT NULL")]
		public int xm
		{
      get
      {
        return this._xm;
      }
      set
      {
        if ((this._xm != value))
				{
          this._xm = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_minKsDate", DbType="VarChar(10)")]
		public string minKsDate
		{
      get
      {
        return this._minKsDate;
      }
      set
      {
        if ((this._minKsDate != value))
				{
          this._minKsDate = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxKsDate", DbType="VarChar(10)")]
		public string maxKsDate
		{
      get
      {
        return this._maxKsDate;
      }
      set
      {
        if ((this._maxKsDate != value))
				{
          this._maxKsDate = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ksed", DbType="Int NOT NULL")]
		public int ksed
		{
      get
      {
        return this._ksed;
      }
      set
      {
        if ((this._ksed != value))
				{
          this._ksed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ksuq", DbType="Int NOT NULL")]
		public int ksuq
		{
      get
      {
        return this._ksuq;
      }
      set
      {
        if ((this._ksuq != value))
				{
          this._ksuq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_minYsDate", DbType="VarChar(10)")]
		public string minYsDate
		{
      get
      {
        return this._minYsDate;
      }
      set
      {
        if ((this._minYsDate != value))
				{
          this._minYsDate = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxYsDate", DbType="VarChar(10)")]
		public string maxYsDate
		{
      get
      {
        return this._maxYsDate;
      }
      set
      {
        if ((this._maxYsDate != value))
				{
          this._maxYsDate = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ysed", DbType="Int NOT NULL")]
		public int ysed
		{
      get
      {
        return this._ysed;
      }
      set
      {
        if ((this._ysed != value))
				{
          this._ysed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ysuq", DbType="Int NOT NULL")]
		public int ysuq
		{
      get
      {
        return this._ysuq;
      }
      set
      {
        if ((this._ysuq != value))
				{
          this._ysuq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_minEdDate", DbType="VarChar(10)")]
		public string minEdDate
		{
      get
      {
        return this._minEdDate;
      }
      set
      {
        if ((this._minEdDate != value))
				{
          this._minEdDate = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxEdDate", DbType="VarChar(10)")]
		public string maxEdDate
		{
      get
      {
        return this._maxEdDate;
      }
      set
      {
        if ((this._maxEdDate != value))
				{
          this._maxEdDate = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eded", DbType="Int NOT NULL")]
		public int eded
		{
      get
      {
        return this._eded;
      }
      set
      {
        if ((this._eded != value))
				{
          this._eded = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduq", DbType="Int NOT NULL")]
		public int eduq
		{
      get
      {
        return this._eduq;
      }
      set
      {
        if ((this._eduq != value))
				{
          this._eduq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eved", DbType="Int NOT NULL")]
		public int eved
		{
      get
      {
        return this._eved;
      }
      set
      {
        if ((this._eved != value))
				{
          this._eved = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evuq", DbType="Int NOT NULL")]
		public int evuq
		{
      get
      {
        return this._evuq;
      }
      set
      {
        if ((this._evuq != value))
				{
          this._evuq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kxed", DbType="Int NOT NULL")]
		public int kxed
		{
      get
      {
        return this._kxed;
      }
      set
      {
        if ((this._kxed != value))
				{
          this._kxed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kxuq", DbType="Int NOT NULL")]
		public int kxuq
		{
      get
      {
        return this._kxuq;
      }
      set
      {
        if ((this._kxuq != value))
				{
          this._kxuq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmed", DbType="Int NOT NULL")]
		public int xmed
		{
      get
      {
        return this._xmed;
      }
      set
      {
        if ((this._xmed != value))
				{
          this._xmed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmuq", DbType="Int NOT NULL")]
		public int xmuq
		{
      get
      {
        return this._xmuq;
      }
      set
      {
        if ((this._xmuq != value))
				{
          this._xmuq = value;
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
        if ((this._reportDate != value))
				{
          this._reportDate = value;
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_TProjectLedger")]
	public class rsview_TProjectLedger
	{
		
		private string _projectName;
		
		private string _JcbCode;
		
		private string _SgbCode;
		
		private string _JlbCode;
		
		private string _projectLCFlag;
		
		private string _projectCode;
		
		private int _projectLC;
		
		private System.Nullable<int> _projectEndLC;
		
		private int _ed;
		
		private int _ev;
		
		private int _ks;
		
		private int _kx;
		
		private int _xm;
		
		private int _ys;
		
		private System.Nullable<int> _eded;
		
		private System.Nullable<int> _eduq;
		
		private System.Nullable<int> _eved;
		
		private System.Nullable<int> _evuq;
		
		private System.Nullable<int> _ksed;
		
		private System.Nullable<int> _ksuq;
		
		private System.Nullable<int> _kxed;
		
		private System.Nullable<int> _kxuq;
		
		private System.Nullable<int> _xmed;
		
		private System.Nullable<int> _xmuq;
		
		private System.Nullable<int> _ysed;
		
		private System.Nullable<int> _ysuq;
		
		private System.Guid _projectId;
		
		private System.Nullable<System.Guid> _JsbId;
		
		private System.Nullable<System.Guid> _JlbId;
		
		private System.Nullable<System.Guid> _SjbId;
		
		private System.Nullable<System.Guid> _SgbId;
		
		private System.Nullable<System.Guid> _JcbId;
		
		private System.Nullable<System.Guid> _JdbId;
		
		private System.Nullable<System.Guid> _ZxbId;
		
		private string _projectDrawNo;
		
		private System.Guid _xmId;
		
		
    public rsview_TProjectLedger()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectEndLC", DbType="Int")]
		public System.Nullable<int> projectEndLC
		{
      get
      {
        return this._projectEndLC;
      }
      set
      {
        if ((this._projectEndLC != value))
				{
          this._projectEndLC = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ed", DbType="Int NOT NULL")]
		public int ed
		{
      get
      {
        return this._ed;
      }
      set
      {
        if ((this._ed != value))
				{
          this._ed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ev", DbType="Int NOT NULL")]
		public int ev
		{
      get
      {
        return this._ev;
      }
      set
      {
        if ((this._ev != value))
				{
          this._ev = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ks", DbType="Int NOT NULL")]
		public int ks
		{
      get
      {
        return this._ks;
      }
      set
      {
        if ((this._ks != value))
				{
          this._ks = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kx", DbType="Int NOT NULL")]
		public int kx
		{
      get
      {
        return this._kx;
      }
      set
      {
        if ((this._kx != value))
				{
          this._kx = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xm", DbType="Int NOT NULL")]
		public int xm
		{
      get
      {
        return this._xm;
      }
      set
      {
        if ((this._xm != value))
				{
          this._xm = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ys", DbType="Int NOT NULL")]
		public int ys
		{
      get
      {
        return this._ys;
      }
      set
      {
        if ((this._ys != value))
				{
          this._ys = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eded", DbType="Int")]
		public System.Nullable<int> eded
		{
      get
      {
        return this._eded;
      }
      set
      {
        if ((this._eded != value))
				{
          this._eded = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduq", DbType="Int")]
		public System.Nullable<int> eduq
		{
      get
      {
        return this._eduq;
      }
      set
      {
        if ((this._eduq != value))
				{
          this._eduq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eved", DbType="Int")]
		public System.Nullable<int> eved
		{
      get
      {
        return this._eved;
      }
      set
      {
        if ((this._eved != value))
				{
          this._eved = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evuq", DbType="Int")]
		public System.Nullable<int> evuq
		{
      get
      {
        return this._evuq;
      }
      set
      {
        if ((this._evuq != value))
				{
          this._evuq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ksed", DbType="Int")]
		public System.Nullable<int> ksed
		{
      get
      {
        return this._ksed;
      }
      set
      {
        if ((this._ksed != value))
				{
          this._ksed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ksuq", DbType="Int")]
		public System.Nullable<int> ksuq
		{
      get
      {
        return this._ksuq;
      }
      set
      {
        if ((this._ksuq != value))
				{
          this._ksuq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kxed", DbType="Int")]
		public System.Nullable<int> kxed
		{
      get
      {
        return this._kxed;
      }
      set
      {
        if ((this._kxed != value))
				{
          this._kxed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kxuq", DbType="Int")]
		public System.Nullable<int> kxuq
		{
      get
      {
        return this._kxuq;
      }
      set
      {
        if ((this._kxuq != value))
				{
          this._kxuq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmed", DbType="Int")]
		public System.Nullable<int> xmed
		{
      get
      {
        return this._xmed;
      }
      set
      {
        if ((this._xmed != value))
				{
          this._xmed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmuq", DbType="Int")]
		public System.Nullable<int> xmuq
		{
      get
      {
        return this._xmuq;
      }
      set
      {
        if ((this._xmuq != value))
				{
          this._xmuq = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ysed", DbType="Int")]
		public System.Nullable<int> ysed
		{
      get
      {
        return this._ysed;
      }
      set
      {
        if ((this._ysed != value))
				{
          this._ysed = value;
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ysuq", DbType="Int")]
		public System.Nullable<int> ysuq
		{
      get
      {
        return this._ysuq;
      }
      set
      {
        if ((this._ysuq != value))
				{
          this._ysuq = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JsbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> JsbId
		{
      get
      {
        return this._JsbId;
      }
      set
      {
        if ((this._JsbId != value))
				{
          this._JsbId = value;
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_YSLedger")]
	public class rsview_YSLedger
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
		
		private string _design;
		
		private System.Guid _planId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		private int _endMileage;
		
		
    public rsview_YSLedger()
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
}
#pragma warning restore 1591

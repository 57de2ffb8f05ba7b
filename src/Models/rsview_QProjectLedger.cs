/*
 * Maps each row of the database view dbo.rsview_QProjectLedger onto one object for LINQ to SQL,
 * with the same layout as rsview_DProjectLedger: private fields hold the values, and each public
 * property's ColumnAttribute names its field as Storage, so materialized rows fill the fields
 * directly. It shares projectName, the code columns, projectLC, projectLength, dy, zx, zxExt,
 * dyed, i to iv and the Guid columns with that type. It has no projectEndLC, pile columns or
 * total, and adds sc, gy, jz and their related columns. No column is a primary key, so the objects
 * can be queried but not submitted.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace TaldaFen.Models
{
    /// <summary>
    /// Binds the type to its view by schema-qualified name, and DataContext.GetTable of this type
    /// reads that view only. Its column set differs from rsview_DProjectLedger, so the two types
    /// cannot stand in for each other in a query.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_QProjectLedger")]
    public class rsview_QProjectLedger
    {
        
        /// <summary>
        /// One backing field per mapped column. Each name must equal the Storage string of its
        /// property's ColumnAttribute, since LINQ to SQL finds the field by that name when building
        /// the mapping.
        /// </summary>
        private string _projectName;
        
        private string _JcbCode;
        
        private string _SgbCode;
        
        private string _JlbCode;
        
        private string _projectLCFlag;
        
        private string _projectCode;
        
        /// <summary>
        /// This view has no nullable end column beside projectLC, so every int field in this type
        /// is non-nullable and every Int column it maps is NOT NULL.
        /// </summary>
        private int _projectLC;
        
        private int _projectLength;
        
        private int _dy;
        
        /// <summary>
        /// sc, gy and jz are columns this view has and rsview_DProjectLedger lacks. Each maps one
        /// Int NOT NULL column to int.
        /// </summary>
        private int _sc;
        
        private int _gy;
        
        private int _jz;
        
        private int _zx;
        
        private int _zxExt;
        
        private int _dyed;
        
        /// <summary>
        /// sbed, jzed and gyed appear in this view where the other ledger has dzed and fhed. Each
        /// is a plain int filled from the view.
        /// </summary>
        private int _sbed;
        
        private int _jzed;
        
        private int _gyed;
        
        private int _jzok;
        
        private int _jzuq;
        
        private int _gyok;
        
        private int _gyuq;
        
        private int _i;
        
        private int _ii;
        
        private int _iii;
        
        private int _iv;
        
        /// <summary>
        /// projectId and xmId are non-nullable Guids. The seven Id fields between them are Guid?,
        /// because their columns allow NULL.
        /// </summary>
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
        
        /// <summary>
        /// LINQ to SQL instantiates rows through this parameterless constructor before writing the
        /// fields. Until then, strings are null and ints are 0.
        /// </summary>
        public rsview_QProjectLedger()
        {
        }
        
        /// <summary>
        /// NVarChar(100) NOT NULL with CanBeNull=false marks projectName as never null when read.
        /// DbType does not restrict what this setter accepts in memory.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string projectName
        {
            get
            {
                return this._projectName;
            }
            set
            {
                // Assigns only when the value differs, using string equality by content. No change
                // notification exists, so the comparison only skips identical writes. Every setter
                // in this type follows the same pattern.
                if ((this._projectName != value))
                {
                    this._projectName = value;
                }
            }
        }
        
        /// <summary>
        /// JcbCode, SgbCode and JlbCode are nullable NVarChar(20) columns, so rows without a code
        /// yield null here.
        /// </summary>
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
        
        /// <summary>
        /// projectLCFlag and projectCode are VarChar(20) NOT NULL, which makes them non-Unicode
        /// text of at most 20 characters in the view.
        /// </summary>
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
        
        /// <summary>
        /// projectLC is Int NOT NULL held as int. A NULL coming from the view could not be
        /// materialized into it and makes LINQ to SQL throw.
        /// </summary>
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
        
        /// <summary>
        /// projectLength is kept separately from projectLC; this type derives neither value from
        /// the other.
        /// </summary>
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dy", DbType="Int NOT NULL")]
        public int dy
        {
            get
            {
                return this._dy;
            }
            set
            {
                if ((this._dy != value))
                {
                    this._dy = value;
                }
            }
        }
        
        /// <summary>
        /// sc is a plain int column; its value is read from the view and never computed here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sc", DbType="Int NOT NULL")]
        public int sc
        {
            get
            {
                return this._sc;
            }
            set
            {
                if ((this._sc != value))
                {
                    this._sc = value;
                }
            }
        }
        
        /// <summary>
        /// gy pairs with gyed, gyok and gyuq further down only by name; each is a separate column
        /// with its own field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gy", DbType="Int NOT NULL")]
        public int gy
        {
            get
            {
                return this._gy;
            }
            set
            {
                if ((this._gy != value))
                {
                    this._gy = value;
                }
            }
        }
        
        /// <summary>
        /// jz is likewise independent of jzed, jzok and jzuq; setting one leaves the others
        /// unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jz", DbType="Int NOT NULL")]
        public int jz
        {
            get
            {
                return this._jz;
            }
            set
            {
                if ((this._jz != value))
                {
                    this._jz = value;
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
                if ((this._zxExt != value))
                {
                    this._zxExt = value;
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
        
        /// <summary>
        /// sbed is an Int NOT NULL column specific to this view, stored without any check against
        /// dyed or the other columns.
        /// </summary>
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
        
        /// <summary>
        /// jzok and jzuq are two separate Int NOT NULL columns. This type does not check that they
        /// relate to jzed in any way.
        /// </summary>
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jzuq", DbType="Int NOT NULL")]
        public int jzuq
        {
            get
            {
                return this._jzuq;
            }
            set
            {
                if ((this._jzuq != value))
                {
                    this._jzuq = value;
                }
            }
        }
        
        /// <summary>
        /// gyok and gyuq are stored separately as well, with no relation to gyed enforced here.
        /// </summary>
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gyuq", DbType="Int NOT NULL")]
        public int gyuq
        {
            get
            {
                return this._gyuq;
            }
            set
            {
                if ((this._gyuq != value))
                {
                    this._gyuq = value;
                }
            }
        }
        
        /// <summary>
        /// i, ii, iii and iv are four Int NOT NULL columns shared with rsview_DProjectLedger, each
        /// held in its own field.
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
        /// projectId is UniqueIdentifier NOT NULL but not flagged IsPrimaryKey, so LINQ to SQL does
        /// not track objects by it.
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
        /// JsbId through ZxbId are Guid?. Check HasValue before .Value, which throws
        /// InvalidOperationException on a null column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JsbId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> JsbId
        {
            get
            {
                return this._JsbId;
            }
            set
            {
                // The lifted comparison treats null against null as equal, so assigning null to an
                // already null Id skips the write.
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
        
        /// <summary>
        /// projectDrawNo is a nullable NVarChar(50) string; rows without a drawing number yield
        /// null.
        /// </summary>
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
        
        /// <summary>
        /// xmId has the same name and Guid type as ProjectQueryParamModel.xmId, so the two compare
        /// directly in a query predicate.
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
    }
}

/*
 * Maps each row of the database view dbo.rsview_DProjectLedger onto one object for LINQ to SQL.
 * Every column appears twice: a private field that holds the value, and a public property whose
 * ColumnAttribute names that field as Storage. A DataContext materializing rows therefore writes
 * into the fields directly, while other code reads through the properties. The type keeps no state
 * beyond those fields and runs no logic beyond the accessors. No column is marked IsPrimaryKey, so
 * LINQ to SQL can query these objects but cannot insert, update or delete them through the
 * DataContext.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace TaldaFen.Models
{
    /// <summary>
    /// Binds the type to the view by its schema-qualified name. DataContext.GetTable of this type
    /// selects from that view, so renaming the view or moving it to another schema means changing
    /// this string as well.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_DProjectLedger")]
    public class rsview_DProjectLedger
    {
        
        /// <summary>
        /// Backing fields, one per mapped column. Each name must match the Storage value in its
        /// property's ColumnAttribute, because LINQ to SQL resolves that string by reflection and
        /// cannot build the mapping when no member of that name exists.
        /// </summary>
        private string _projectName;
        
        private string _JcbCode;
        
        private string _SgbCode;
        
        private string _JlbCode;
        
        private string _projectLCFlag;
        
        private string _projectCode;
        
        private int _projectLC;
        
        /// <summary>
        /// Nullable because projectEndLC maps to an Int column that allows NULL. A row without an
        /// end value leaves this field null instead of 0, unlike projectLC above it.
        /// </summary>
        private System.Nullable<int> _projectEndLC;
        
        private int _projectLength;
        
        private int _dy;
        
        private int _fh;
        
        private int _dz;
        
        private int _zx;
        
        private int _zxExt;
        
        private string _pileType;
        
        private string _bzxs;
        
        /// <summary>
        /// pileDiameter, pileSpacing and pileLength are strings rather than numbers, so ordering
        /// them in a query follows text order: "100" sorts before "80" because '1' precedes '8'.
        /// </summary>
        private string _pileDiameter;
        
        private string _pileSpacing;
        
        private string _pileLength;
        
        private int _dyed;
        
        private int _dzed;
        
        private int _fhed;
        
        private int _dzok;
        
        private int _dzuq;
        
        private int _fhok;
        
        private int _fhuq;
        
        private int _i;
        
        private int _ii;
        
        private int _iii;
        
        private int _iv;
        
        /// <summary>
        /// projectId and xmId are the only non-nullable Guid columns. The seven Id fields between
        /// them are Guid? because their columns allow NULL.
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
        /// Backs the total column, which this view has and rsview_QProjectLedger does not.
        /// </summary>
        private int _total;
        
        /// <summary>
        /// LINQ to SQL creates each row object through this parameterless constructor and only then
        /// fills the fields. Until materialization, strings are null, ints are 0 and Guid? fields
        /// are null.
        /// </summary>
        public rsview_DProjectLedger()
        {
        }
        
        /// <summary>
        /// CanBeNull=false together with NOT NULL tells LINQ to SQL that the column never yields
        /// null. DbType only describes the column and does not check the length of strings assigned
        /// through this setter, so a 150-character name is accepted in memory.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string projectName
        {
            get
            {
                // The getter returns the field unchanged; reading a property never queries the
                // database or computes anything.
                return this._projectName;
            }
            set
            {
                // Assigns only when the value differs, and string != compares content, not
                // reference. The type raises no change notifications, so the check has no effect
                // other than skipping an identical write. The same pattern repeats in every setter
                // below.
                if ((this._projectName != value))
                {
                    this._projectName = value;
                }
            }
        }
        
        /// <summary>
        /// JcbCode, SgbCode and JlbCode are NVarChar(20) without CanBeNull=false. A row lacking one
        /// of these codes yields null, and callers need to allow for it.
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
        /// projectLCFlag and projectCode use VarChar, not NVarChar, so the view returns them as
        /// non-Unicode text of at most 20 characters.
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
        /// Int NOT NULL maps to a plain int. Materializing a NULL into a non-nullable member makes
        /// LINQ to SQL throw, so the view has to supply a value for every row.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectEndLC", DbType="Int")]
        public System.Nullable<int> projectEndLC
        {
            get
            {
                return this._projectEndLC;
            }
            set
            {
                // Comparison on int? is lifted: null against null counts as equal and skips the
                // write, while null against 5 differs and assigns 5.
                if ((this._projectEndLC != value))
                {
                    this._projectEndLC = value;
                }
            }
        }
        
        /// <summary>
        /// projectLength is stored independently of projectLC and projectEndLC; nothing in this
        /// class derives one from the others.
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
        
        /// <summary>
        /// dy, fh, dz, zx and zxExt each map one Int NOT NULL column to int. The view supplies
        /// these values, and this class computes none of them.
        /// </summary>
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
        
        /// <summary>
        /// zx and zxExt are separate columns with no link kept between them here, so changing one
        /// through its setter leaves the other as it was read.
        /// </summary>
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
        
        /// <summary>
        /// pileType and bzxs are NVarChar(20) NOT NULL with CanBeNull=false, so unlike the code
        /// columns above they are expected to arrive as non-null strings.
        /// </summary>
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
                if ((this._bzxs != value))
                {
                    this._bzxs = value;
                }
            }
        }
        
        /// <summary>
        /// Using pileDiameter as a number requires parsing it in code, because the view returns it
        /// as text of up to 20 characters. Text that is not numeric would make such parsing fail.
        /// </summary>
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
        
        /// <summary>
        /// dyed, dzed and fhed, followed by dzok, dzuq, fhok and fhuq, are further Int NOT NULL
        /// columns copied from the view as they are. None of them is derived here from dy, dz or
        /// fh.
        /// </summary>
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
        
        /// <summary>
        /// dzok, dzuq, fhok and fhuq are stored independently, so setting one of them adjusts none
        /// of the others.
        /// </summary>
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dzuq", DbType="Int NOT NULL")]
        public int dzuq
        {
            get
            {
                return this._dzuq;
            }
            set
            {
                if ((this._dzuq != value))
                {
                    this._dzuq = value;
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fhuq", DbType="Int NOT NULL")]
        public int fhuq
        {
            get
            {
                return this._fhuq;
            }
            set
            {
                if ((this._fhuq != value))
                {
                    this._fhuq = value;
                }
            }
        }
        
        /// <summary>
        /// i, ii, iii and iv are four Int NOT NULL columns. Their values come only from the view or
        /// the setters, and the properties just read and write the matching fields.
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
        /// Maps a UniqueIdentifier NOT NULL column to Guid. It is not flagged IsPrimaryKey, so LINQ
        /// to SQL neither tracks object identity by it nor reuses an object when the same value
        /// appears in repeated rows.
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
        /// JsbId through ZxbId are Guid?. Reading .Value on one whose column was NULL throws
        /// InvalidOperationException, so check HasValue first.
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
                // The Guid? comparison is lifted, so assigning null to a field that is already
                // null counts as no change.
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
        
        /// <summary>
        /// ZxbId is the last of the seven nullable Guid columns. Each one is independent, so any
        /// subset of them may be null in a given row.
        /// </summary>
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
        /// projectDrawNo is a nullable NVarChar(50) string. Besides projectName, it is the only
        /// string column here allowed more than 20 characters.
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
        /// xmId is UniqueIdentifier NOT NULL mapped to Guid, the same type and name as the xmId
        /// property of ProjectQueryParamModel, so the two can be compared directly in a query
        /// predicate.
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
        
        /// <summary>
        /// total is Int NOT NULL like the other int columns. Its value is read from the view as it
        /// is and is not summed from the columns above by this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int NOT NULL")]
        public int total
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
    }
}

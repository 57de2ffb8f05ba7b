/*
 * Maps rows from two SQL Server database sources, named in the Table attributes, onto plain
 * classes that LINQ to SQL can build from queries. Each class has one TableAttribute and one
 * ColumnAttribute per property. When a query runs, the DataContext creates an instance through the
 * parameterless constructor and writes each column into the private field named by that column's
 * Storage, so the property setters play no part in loading. The two classes share most columns and
 * differ only in one block of integer columns. They share no state, and neither has any members
 * beyond fields, a constructor and accessors.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace TaldaFen.Models
{
    /// <summary>
    /// Row type for dbo.rsview_TProject. No column sets IsPrimaryKey, so LINQ to SQL gives these
    /// rows no identity: queries can return them, but the DataContext will not track them or
    /// insert, update or delete them through SubmitChanges. The class implements no
    /// change-notification interface either, so setting a property on a loaded object changes only
    /// that object in memory.
    /// </summary>
    [Table(Name = "dbo.rsview_TProject")]
    public class rsview_TProject
    {



        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create each row before it fills
        /// the fields. Until a query writes them, the fields keep their defaults: Guid.Empty, 0,
        /// null or DateTime.MinValue.
        /// </summary>
        public rsview_TProject()
        {
        }



        /// <summary>
        /// Storage tells LINQ to SQL to write this column straight into _projectId. Renaming that
        /// field without changing the string makes the mapping fail at runtime. A UniqueIdentifier
        /// NOT NULL column maps to a non-nullable Guid.
        /// </summary>
        [Column(Storage = "_projectId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid projectId
        {
            get
            {
                return this._projectId;
            }
            set
            {
                // The inequality test only skips assigning an equal value. It raises no event and
                // does no validation, so any Guid is accepted, Guid.Empty included.
                if ((this._projectId != value))
                {
                    this._projectId = value;
                }
            }
        }

        /// <summary>
        /// Like projectId, this column is NOT NULL, so a loaded row always holds a real Guid here
        /// and never null. A row built by hand holds Guid.Empty until something sets it.
        /// </summary>
        [Column(Storage = "_xmId", DbType = "UniqueIdentifier NOT NULL")]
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
        /// CanBeNull=false tells LINQ to SQL that this string column holds no nulls. The setter
        /// still accepts null, and nothing in C# enforces the VarChar(20) length; that limit
        /// belongs only to the database column.
        /// </summary>
        [Column(Storage = "_projectCode", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string projectCode
        {
            get
            {
                return this._projectCode;
            }
            set
            {
                // For strings, != compares by value. Assigning a different string instance with
                // the same characters therefore leaves the field as it was, while null compared
                // with any non-null string counts as a change.
                if ((this._projectCode != value))
                {
                    this._projectCode = value;
                }
            }
        }

        [Column(Storage = "_projectName", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// This NVarChar column has no NOT NULL and no CanBeNull=false, so a loaded row may hold
        /// null here. Code that reads the address must handle null.
        /// </summary>
        [Column(Storage = "_projectAddress", DbType = "NVarChar(50)")]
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

        /// <summary>
        /// The code and name come as a pair, and both are NOT NULL. The code is VarChar and the
        /// name is NVarChar, so in the database only the name column stores Unicode text.
        /// </summary>
        [Column(Storage = "_bywCode", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_bywName", DbType = "NVarChar(10) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// Same layout as the bywCode/bywName pair: a VarChar(10) code followed by an NVarChar(20)
        /// name, both required.
        /// </summary>
        [Column(Storage = "_buildTypeCode", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_buildTypeName", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// This flag is stored as text, while projectLC and projectEndLC are integers. Nothing in
        /// this class links the flag to those numbers, so any consistency between them is up to the
        /// database source.
        /// </summary>
        [Column(Storage = "_projectLCFlag", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// Int NOT NULL maps to a plain int. If the source ever returned null here, materializing
        /// the row would fail, because int cannot hold null.
        /// </summary>
        [Column(Storage = "_projectLC", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_projectLength", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_projectDrawNo", DbType = "NVarChar(50)")]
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

        [Column(Storage = "_projectRemark", DbType = "NVarChar(100)")]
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

        /// <summary>
        /// SQL Float maps to double. The column allows null, so the property is double? and a row
        /// without coordinates yields null rather than 0.
        /// </summary>
        [Column(Storage = "_longitude", DbType = "Float")]
        public System.Nullable<double> longitude
        {
            get
            {
                return this._longitude;
            }
            set
            {
                // Comparisons on Nullable<double> are lifted. null != null is false, so nothing is
                // stored. null != 1.5 is true, so clearing a value or filling one from null both
                // store. NaN != NaN is also true, so assigning NaN always stores.
                if ((this._longitude != value))
                {
                    this._longitude = value;
                }
            }
        }

        [Column(Storage = "_latitude", DbType = "Float")]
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

        /// <summary>
        /// A required NVarChar(20) column. As with the other strings, the setter does not check the
        /// length or reject null.
        /// </summary>
        [Column(Storage = "_createName", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// Because the column is DateTime NOT NULL, every loaded row has a value. A row built by
        /// hand holds DateTime.MinValue, which lies before the earliest value SQL Server's datetime
        /// type can store.
        /// </summary>
        [Column(Storage = "_createTime", DbType = "DateTime NOT NULL")]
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

        /// <summary>
        /// The six Int NOT NULL columns ys, ks, ed, kx, xm and ev appear only in this class;
        /// rsview_QProject has a different integer block in their place. Each maps to a
        /// non-nullable int, so a null from the source for any of them would make loading the row
        /// fail.
        /// </summary>
        [Column(Storage = "_ys", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_ks", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_ed", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_kx", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_xm", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_ev", DbType = "Int NOT NULL")]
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

        /// <summary>
        /// Both the name and the short name are required NVarChar(50) columns. Unlike projectName,
        /// which allows 100 characters, the database caps each of these at 50.
        /// </summary>
        [Column(Storage = "_projectXMName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_projectXMShortName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// Unlike projectLC, this column allows null, so the property is int?. Code that does
        /// arithmetic with it must decide what null means, because lifted arithmetic spreads null:
        /// null + 1 gives null, not 1.
        /// </summary>
        [Column(Storage = "_projectEndLC", DbType = "Int")]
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

        /// <summary>
        /// This starts seven optional pairs: Jsb, Jlb, Sjb, Sgb, Jcb, Jdb and Zxb. Each pair is a
        /// nullable Guid followed by an NVarChar(20) code. The class does not require both halves
        /// of a pair to be null together, since each column is read on its own.
        /// </summary>
        [Column(Storage = "_JsbId", DbType = "UniqueIdentifier")]
        public System.Nullable<System.Guid> JsbId
        {
            get
            {
                return this._JsbId;
            }
            set
            {
                // Comparisons on Nullable<Guid> treat two nulls as equal, so setting null on a
                // null field stores nothing. Null against any Guid counts as different.
                if ((this._JsbId != value))
                {
                    this._JsbId = value;
                }
            }
        }

        /// <summary>
        /// These pair codes are NVarChar and may be null, unlike projectCode, which is a required
        /// VarChar. Compare them against project codes with both differences in mind.
        /// </summary>
        [Column(Storage = "_JsbCode", DbType = "NVarChar(20)")]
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

        [Column(Storage = "_JlbId", DbType = "UniqueIdentifier")]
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

        [Column(Storage = "_JlbCode", DbType = "NVarChar(20)")]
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

        [Column(Storage = "_SjbId", DbType = "UniqueIdentifier")]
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

        [Column(Storage = "_SjbCode", DbType = "NVarChar(20)")]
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

        [Column(Storage = "_SgbId", DbType = "UniqueIdentifier")]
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

        [Column(Storage = "_SgbCode", DbType = "NVarChar(20)")]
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

        [Column(Storage = "_JcbId", DbType = "UniqueIdentifier")]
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

        [Column(Storage = "_JcbCode", DbType = "NVarChar(20)")]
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

        [Column(Storage = "_JdbId", DbType = "UniqueIdentifier")]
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

        [Column(Storage = "_JdbCode", DbType = "NVarChar(20)")]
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

        [Column(Storage = "_ZxbId", DbType = "UniqueIdentifier")]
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

        [Column(Storage = "_ZxbCode", DbType = "NVarChar(20)")]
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

        /// <summary>
        /// LINQ to SQL writes these backing fields directly, by the names given in the Storage
        /// strings above, so each name must match its string exactly. The order in which the fields
        /// are declared has no effect on the mapping.
        /// </summary>
        private System.Guid _projectId;

        private System.Guid _xmId;

        private string _projectCode;

        private string _projectName;

        private string _projectAddress;

        private string _bywCode;

        private string _bywName;

        private string _buildTypeCode;

        private string _buildTypeName;

        private string _projectLCFlag;

        private int _projectLC;

        private int _projectLength;

        private string _projectDrawNo;

        private string _projectRemark;

        /// <summary>
        /// Being nullable, these two fields start as null, the same as a database row whose
        /// coordinates are empty.
        /// </summary>
        private System.Nullable<double> _longitude;

        private System.Nullable<double> _latitude;

        private string _createName;

        private System.DateTime _createTime;

        private int _ys;

        private int _ks;

        private int _ed;

        private int _kx;

        private int _xm;

        private int _ev;

        private string _projectXMName;

        private string _projectXMShortName;

        private System.Nullable<int> _projectEndLC;

        /// <summary>
        /// The Guid and code fields of the seven optional pairs all start as null and stay null
        /// when the source returns no value for them.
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
    }
}

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Row type for dbo.rsview_QProject. It maps the same shared columns as rsview_TProject, but in
	/// place of ys, ks, ed, kx, xm and ev it has total, dy, sc, gy, jz, zx and zxExt. Again no
	/// column is a primary key, so its rows are query results only and are not tracked for changes.
	/// The attributes written with full global:: names work exactly like the short forms in the
	/// other class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_QProject")]
	public class rsview_QProject
	{
		
		/// <summary>
		/// Here the fields are declared before the properties. Each one is still linked to its
		/// property only by the matching Storage string.
		/// </summary>
		private System.Guid _projectId;
		
		private string _projectCode;
		
		private string _projectName;
		
		private string _projectAddress;
		
		private string _bywCode;
		
		private string _bywName;
		
		private string _buildTypeCode;
		
		private string _buildTypeName;
		
		/// <summary>
		/// xmId is declared in a different position than in rsview_TProject. LINQ to SQL maps
		/// columns by name, not by order, so this position has no effect.
		/// </summary>
		private System.Guid _xmId;
		
		private string _projectLCFlag;
		
		private int _projectLength;
		
		private int _projectLC;
		
		private string _projectDrawNo;
		
		private string _projectRemark;
		
		private System.Nullable<double> _longitude;
		
		private System.Nullable<double> _latitude;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		private System.Nullable<int> _projectEndLC;
		
		/// <summary>
		/// The integer columns unique to this class start here. All of them are non-nullable ints,
		/// matching their Int NOT NULL columns.
		/// </summary>
		private int _total;
		
		private int _dy;
		
		private int _sc;
		
		private int _gy;
		
		private int _jz;
		
		private int _zx;
		
		private int _zxExt;
		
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
		
		private string _projectXMName;
		
		private string _projectXMShortName;
		
		/// <summary>
		/// LINQ to SQL uses this parameterless constructor to create each row before filling its
		/// fields from the query.
		/// </summary>
		public rsview_QProject()
		{
		}

		/// <summary>
		/// Storage points LINQ to SQL at _projectId, so the value is loaded without calling the
		/// setter below.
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
				// The check only skips assigning an equal Guid. Nothing is raised and nothing is
				// validated.
				if ((this._projectId != value))
				{
					this._projectId = value;
				}
			}
		}

		/// <summary>
		/// The column is required and mapped with CanBeNull=false, the same as in rsview_TProject,
		/// so a query over either class treats projectCode in the same way.
		/// </summary>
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

		/// <summary>
		/// Same column and type as xmId in rsview_TProject, declared here after buildTypeName.
		/// Property order does not affect how columns are mapped.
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
		/// The flag is text, like its counterpart in rsview_TProject. This class does not check it
		/// against projectLC either.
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
		
		/// <summary>
		/// Nullable doubles from SQL Float columns. A row without coordinates gives null for both,
		/// not 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_longitude", DbType="Float")]
		public System.Nullable<double> longitude
		{
			get
			{
				return this._longitude;
			}
			set
			{
				// Lifted comparison: moving from null to a number, or from a number to null,
				// always stores, while null to null stores nothing.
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
		
		/// <summary>
		/// Nullable, unlike projectLC. A row with no end value yields null, and any arithmetic on
		/// it also gives null.
		/// </summary>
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
		
		/// <summary>
		/// total and the six columns after it are Int NOT NULL. The class computes nothing from
		/// them, so total is whatever the source returns and is never checked against dy, sc, gy,
		/// jz, zx or zxExt.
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
				// Equal values are skipped; any other int is stored as given, with no range check,
				// so negative numbers are accepted too.
				if ((this._total != value))
				{
					this._total = value;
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
		
		/// <summary>
		/// zxExt is one more required int, mapped like zx. A null from the source would make the
		/// row fail to load, since int cannot hold null.
		/// </summary>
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
		/// The seven optional Guid/code pairs repeat the mapping from rsview_TProject: each Guid is
		/// nullable and each code is an NVarChar(20) that may be null.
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
				// Nullable<Guid> comparison: two nulls count as equal, and null against any Guid
				// counts as different.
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
		
		/// <summary>
		/// Required NVarChar(50) columns, the same as in rsview_TProject, so a loaded row always
		/// holds non-null strings here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectXMName
		{
			get
			{
				return this._projectXMName;
			}
			set
			{
				// The value comparison means that assigning an equal string leaves the field
				// untouched. A null assignment is stored even though the column is NOT NULL.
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
	}
}
#pragma warning restore 1591

/*
 * Maps each row of the database view dbo.rsview_DYLedger onto one rsview_DYLedger object so LINQ
 * to SQL queries can return it. The Table attribute names the view, and each Column attribute ties
 * a public property to a column. Storage names the private field that LINQ to SQL fills directly
 * when it reads a row, so the setters do not run during loading. No column is marked IsPrimaryKey,
 * so a DataContext treats these objects as read-only: it refuses insert, update and delete
 * operations on them and keeps no identity cache.
 */
namespace TaldaFen.Models
{
    #region 自动生成的代码由 SqlMetal.exe 生成
    #pragma warning disable 1591

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.rsview_DYLedger")]
    public class rsview_DYLedger
    {

        /// <summary>
        /// Guid fields start as Guid.Empty on a new instance; their columns are NOT NULL, which
        /// fits Guid having no null value of its own.
        /// </summary>
        private System.Guid _projectId;

        private string _SerialNo;

        private string _TestDate;

        private string _UploadMode;

        private string _TestName;

        /// <summary>
        /// _total is the only Nullable field here because its Int column accepts NULL; every other
        /// numeric column in the view is NOT NULL and maps to a plain int or byte that reads 0 on a
        /// new instance.
        /// </summary>
        private System.Nullable<int> _total;

        private int _i;

        private int _ii;

        private int _iii;

        private int _iv;

        private int _Oth;

        private System.Guid _planId;

        private string _mileageFlag;

        private int _startMileage;

        private string _testTarget;

        private string _buildTypeCode;

        private byte _testWay;

        /// <summary>
        /// The empty constructor leaves strings null, numbers 0 and Guids empty. LINQ to SQL calls
        /// it before writing each column into its Storage field, so an instance made in code keeps
        /// those defaults until its properties are set.
        /// </summary>
        public rsview_DYLedger()
        {
        }

        /// <summary>
        /// The Storage string must match a field name exactly. LINQ to SQL resolves it by
        /// reflection when it builds the mapping, so renaming _projectId without editing this
        /// string fails at run time rather than at compile time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_projectId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid projectId
        {
            get
            {
                return this._projectId;
            }
            set
            {
                // The inequality test only skips storing an equal value; no notification or other
                // work follows a change, because the class implements no change-tracking
                // interface.
                if ((this._projectId != value))
                {
                    this._projectId = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false tells LINQ to SQL the column never holds NULL, though the string field
        /// can still be set to null in code. The NVarChar(24) limit is not checked here, so a
        /// 30-character string is accepted in memory.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SerialNo", DbType = "NVarChar(24) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// TestDate is text of up to 10 characters, not a DateTime, so parsing is left to callers
        /// and ordering by it compares characters rather than dates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TestDate", DbType = "VarChar(10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UploadMode", DbType = "VarChar(4) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TestName", DbType = "NVarChar(33)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_total", DbType = "Int")]
        public System.Nullable<int> total
        {
            get
            {
                return this._total;
            }
            set
            {
                // Nullable<int> uses lifted !=: null against null is false, so nothing is written;
                // null against 5 is true, so the field becomes 5.
                if ((this._total != value))
                {
                    this._total = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_i", DbType = "Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ii", DbType = "Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iii", DbType = "Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iv", DbType = "Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Oth", DbType = "Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_planId", DbType = "UniqueIdentifier NOT NULL")]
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

        /// <summary>
        /// mileageFlag and startMileage are separate NOT NULL columns; the class keeps them apart
        /// and does not combine them into one value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mileageFlag", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_startMileage", DbType = "Int NOT NULL")]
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
        /// testTarget, TestDate and TestName are the only strings here without CanBeNull = false,
        /// so they are the ones that can load as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_testTarget", DbType = "VarChar(50)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_buildTypeCode", DbType = "VarChar(2) NOT NULL", CanBeNull = false)]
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
        /// TinyInt maps to byte, so testWay holds 0 to 255. Assigning from an int needs a cast,
        /// which wraps in unchecked code; for example, (byte)300 gives 44.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_testWay", DbType = "TinyInt NOT NULL")]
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

    #pragma warning restore 1591
    #endregion
}

/*
 * Maps each row of the view dbo.rsview_DZLedger onto an rsview_DZLedger object for LINQ to SQL,
 * reading columns straight into the Storage fields. It shares projectId, SerialNo, TestDate,
 * UploadMode, TestName, total, Oth, planId, mileageFlag, startMileage and testWay with
 * rsview_DYLedger. Where that class has i, ii, iii, iv, testTarget and buildTypeCode, this one has
 * Qualified, Unqualified, mileage and pileType instead. With no IsPrimaryKey column, a DataContext
 * only reads these objects.
 */
namespace TaldaFen.Models
{
    #region 自动生成的代码由 SqlMetal.exe 生成
    #pragma warning disable 1591

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.rsview_DZLedger")]
    public class rsview_DZLedger
    {

        private System.Guid _projectId;

        private string _SerialNo;

        private string _TestDate;

        private string _UploadMode;

        private string _TestName;

        /// <summary>
        /// total is nullable while Qualified, Unqualified and Oth are Int NOT NULL. The class
        /// enforces no sum or other relation between them, so a row may carry any combination,
        /// including a null total beside non-zero values in the others.
        /// </summary>
        private System.Nullable<int> _total;

        private int _Qualified;

        private int _Unqualified;

        private int _Oth;

        private System.Guid _planId;

        private string _mileageFlag;

        private int _startMileage;

        private string _mileage;

        private string _pileType;

        private byte _testWay;

        /// <summary>
        /// No logic runs here; a new instance reads null for every string, 0 for the ints and
        /// testWay, and Guid.Empty for projectId and planId until properties are set.
        /// </summary>
        public rsview_DZLedger()
        {
        }

        /// <summary>
        /// LINQ to SQL writes loaded values into the field named by Storage, so this setter and its
        /// equality check run only when code assigns projectId itself.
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
                if ((this._projectId != value))
                {
                    this._projectId = value;
                }
            }
        }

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
        /// TestDate arrives as up to 10 characters of text; sorting or comparing two of them treats
        /// them as strings, so any date arithmetic needs parsing first.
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
                // With both sides nullable, != treats null as a value: setting null over null
                // stores nothing, setting 7 over null stores 7, and setting null over 7 clears it.
                if ((this._total != value))
                {
                    this._total = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Qualified", DbType = "Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Unqualified", DbType = "Int NOT NULL")]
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

        /// <summary>
        /// Oth has the same Int NOT NULL mapping in both ledger classes, so code reading it can
        /// treat the two classes alike for this column.
        /// </summary>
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
        /// mileage is nullable VarChar(50) text while mileageFlag and startMileage are NOT NULL, so
        /// a row can carry both of those and still have mileage null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mileage", DbType = "VarChar(50)")]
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

        /// <summary>
        /// pileType is Unicode NVarChar(10) and NOT NULL. The setter does not enforce the
        /// 10-character limit or reject null, so those rules hold only for values read from the
        /// view.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_pileType", DbType = "NVarChar(10) NOT NULL", CanBeNull = false)]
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
        /// testWay is a TinyInt, so values run from 0 to 255; an int cast to byte wraps, so
        /// (byte)256 is 0 in unchecked code.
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

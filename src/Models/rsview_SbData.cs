/*
 * Maps each row of the view dbo.rsview_SbData onto an rsview_SbData object for LINQ to SQL, with
 * fields for identifiers, analysis, GPS position, creation, review, plan and test details. Each
 * Column attribute names the private Storage field that LINQ to SQL fills directly when it reads a
 * row, so the public setters run only when code assigns a property. Nullability follows the
 * DbType: each value-type column marked NOT NULL maps to a plain type, and each other value-type
 * column maps to Nullable<T>. No column is marked IsPrimaryKey, so a DataContext only reads these
 * objects, refuses inserts, updates and deletes, and tracks no identity. As a result, two queries
 * reaching the same row yield two separate objects.
 */
namespace TaldaFen.Models
{
    #region 自动生成的代码由 SqlMetal.exe 生成
    #pragma warning disable 1591
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_SbData")]
    public class rsview_SbData
    {
        
        /// <summary>
        /// _BasicInfoId is an int, while _BaseInfoId further down is a Guid. A filter or join that
        /// mixes the two names up fails on type mismatch at compile time rather than silently
        /// matching.
        /// </summary>
        private int _BasicInfoId;
        
        private string _MachineId;
        
        private string _SerialNo;
        
        private string _PileNo;
        
        /// <summary>
        /// _IsValid is a byte from a TinyInt column, not a bool, so tests on it compare numbers and
        /// the mapping allows any value from 0 to 255.
        /// </summary>
        private byte _IsValid;
        
        private byte _PileGrade;
        
        private string _Result;
        
        private string _AnalysisId;
        
        private string _AnalysisName;
        
        /// <summary>
        /// Only five fields are Nullable value types: _AnalysisTime, _reviewId, _reviewTime,
        /// _testId and _testId2. Each reads null when its column is NULL, whereas CreateTime and
        /// TestTime always carry a value.
        /// </summary>
        private System.Nullable<System.DateTime> _AnalysisTime;

        /// <summary>
        /// _GpsIsValid is a separate byte column. The coordinates below are NOT NULL doubles, so
        /// the mapping always yields a number for them and has no null to mark an absent position.
        /// </summary>
        private byte _GpsIsValid;

        private double _GpsLongitude;
        
        private double _GpsLatitude;
        
        private System.DateTime _CreateTime;
        
        private string _CreaterName;
        
        private string _ShangGangZheng;
        
        private string _ComId;
        
        private System.Guid _BaseInfoId;
        
        /// <summary>
        /// _flowFlag holds a TinyInt byte that the class neither checks nor interprets, so any
        /// value from 0 to 255 loads unchanged.
        /// </summary>
        private byte _flowFlag;
        
        private System.Nullable<System.Guid> _reviewId;
        
        private string _reviewName;
        
        private string _reviewStamp;
        
        private System.Nullable<System.DateTime> _reviewTime;
        
        private string _reviewMessage;
        
        private System.Guid _planId;
        
        private string _planCode;
        
        private System.Guid _xmId;
        
        private System.Guid _projectId;
        
        private string _mileageFlag;
        
        private int _startMileage;
        
        private string _buildTypeCode;
        
        private byte _planFlag;
        
        private System.Guid _sgComId;
        
        private System.Guid _jlComId;
        
        private System.Guid _jcComId;
        
        private System.DateTime _TestTime;
        
        private float _PileLength;
        
        private string _PileDiameter;
        
        private string _ConcreteStrength;
        
        private byte _TubeCount;
        
        private byte _SectionCount;
        
        private short _Step;
        
        private short _Angle;
        
        private byte _testWay;
        
        private string _testStandard;
        
        private System.Nullable<System.Guid> _testId;
        
        private string _testName;
        
        private System.Nullable<System.Guid> _testId2;
        
        private string _testName2;
        
        private string _testStamp;
        
        private string _testStamp2;
        
        private string _testTarget;

        /// <summary>
        /// The constructor sets nothing, so a new instance holds DateTime.MinValue (year 1) in
        /// CreateTime and TestTime. That lies below the earliest date SQL Server's datetime type
        /// accepts (1753) and would be rejected if sent back as a datetime parameter.
        /// </summary>
        public rsview_SbData()
        {
        }
        
        /// <summary>
        /// Storage must name an existing field exactly; LINQ to SQL resolves it by reflection when
        /// it builds the mapping, so a renamed field breaks loading at run time rather than at
        /// compile time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="Int NOT NULL")]
        public int BasicInfoId
        {
            get
            {
                return this._BasicInfoId;
            }
            set
            {
                // The comparison only skips storing an equal value; nothing is raised on change
                // because the class implements no change notification interface.
                if ((this._BasicInfoId != value))
                {
                    this._BasicInfoId = value;
                }
            }
        }
        
        /// <summary>
        /// MachineId, SerialNo and PileNo are NOT NULL Unicode strings with CanBeNull = false.
        /// Their lengths of 16, 24 and 16 are limits in the database only, since the setters accept
        /// any length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineId", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
        public string MachineId
        {
            get
            {
                return this._MachineId;
            }
            set
            {
                if ((this._MachineId != value))
                {
                    this._MachineId = value;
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileNo", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
        public string PileNo
        {
            get
            {
                return this._PileNo;
            }
            set
            {
                if ((this._PileNo != value))
                {
                    this._PileNo = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsValid", DbType="TinyInt NOT NULL")]
        public byte IsValid
        {
            get
            {
                return this._IsValid;
            }
            set
            {
                if ((this._IsValid != value))
                {
                    this._IsValid = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileGrade", DbType="TinyInt NOT NULL")]
        public byte PileGrade
        {
            get
            {
                return this._PileGrade;
            }
            set
            {
                if ((this._PileGrade != value))
                {
                    this._PileGrade = value;
                }
            }
        }
        
        /// <summary>
        /// Result is the widest text column here at NVarChar(255) and may be null; the class
        /// neither trims nor checks what is assigned to it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Result", DbType="NVarChar(255)")]
        public string Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                if ((this._Result != value))
                {
                    this._Result = value;
                }
            }
        }
        
        /// <summary>
        /// AnalysisId is VarChar(36) text rather than UniqueIdentifier, unlike the Guid identifiers
        /// below, so comparing it with a Guid needs conversion. 36 is the length of Guid.ToString()
        /// in its default hyphenated format, so such text fits exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnalysisId", DbType="VarChar(36)")]
        public string AnalysisId
        {
            get
            {
                return this._AnalysisId;
            }
            set
            {
                if ((this._AnalysisId != value))
                {
                    this._AnalysisId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnalysisName", DbType="NVarChar(16)")]
        public string AnalysisName
        {
            get
            {
                return this._AnalysisName;
            }
            set
            {
                if ((this._AnalysisName != value))
                {
                    this._AnalysisName = value;
                }
            }
        }
        
        /// <summary>
        /// The lifted != on Nullable&lt;DateTime&gt; treats null as a value: null over null stores
        /// nothing, while a time over null, or null over a time, is stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnalysisTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> AnalysisTime
        {
            get
            {
                return this._AnalysisTime;
            }
            set
            {
                if ((this._AnalysisTime != value))
                {
                    this._AnalysisTime = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsIsValid", DbType="TinyInt NOT NULL")]
        public byte GpsIsValid
        {
            get
            {
                return this._GpsIsValid;
            }
            set
            {
                if ((this._GpsIsValid != value))
                {
                    this._GpsIsValid = value;
                }
            }
        }

        /// <summary>
        /// SQL Float without a size is 64-bit and maps to double, so longitude and latitude keep
        /// about 15 to 17 significant digits, unlike the single-precision PileLength.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLongitude", DbType="Float NOT NULL")]
        public double GpsLongitude
        {
            get
            {
                return this._GpsLongitude;
            }
            set
            {
                if ((this._GpsLongitude != value))
                {
                    this._GpsLongitude = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLatitude", DbType="Float NOT NULL")]
        public double GpsLatitude
        {
            get
            {
                return this._GpsLatitude;
            }
            set
            {
                if ((this._GpsLatitude != value))
                {
                    this._GpsLatitude = value;
                }
            }
        }
        
        /// <summary>
        /// SQL Server datetime keeps times in steps of 1/300 second, so 10:00:00.001 loads as
        /// 10:00:00.000 and 10:00:00.002 as 10:00:00.003. Exact equality with a DateTime.Now value
        /// will rarely hold.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateTime", DbType="DateTime NOT NULL")]
        public System.DateTime CreateTime
        {
            get
            {
                return this._CreateTime;
            }
            set
            {
                if ((this._CreateTime != value))
                {
                    this._CreateTime = value;
                }
            }
        }
        
        /// <summary>
        /// CreaterName is NOT NULL text, while ShangGangZheng and ComId that follow are nullable,
        /// so only the first of these three is guaranteed on a loaded row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreaterName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
        public string CreaterName
        {
            get
            {
                return this._CreaterName;
            }
            set
            {
                if ((this._CreaterName != value))
                {
                    this._CreaterName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShangGangZheng", DbType="NVarChar(16)")]
        public string ShangGangZheng
        {
            get
            {
                return this._ShangGangZheng;
            }
            set
            {
                if ((this._ShangGangZheng != value))
                {
                    this._ShangGangZheng = value;
                }
            }
        }
        
        /// <summary>
        /// ComId is nullable NVarChar(16) text, a different type from the Guid columns sgComId,
        /// jlComId and jcComId, so it cannot be compared with them without conversion.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComId", DbType="NVarChar(16)")]
        public string ComId
        {
            get
            {
                return this._ComId;
            }
            set
            {
                if ((this._ComId != value))
                {
                    this._ComId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaseInfoId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid BaseInfoId
        {
            get
            {
                return this._BaseInfoId;
            }
            set
            {
                if ((this._BaseInfoId != value))
                {
                    this._BaseInfoId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flowFlag", DbType="TinyInt NOT NULL")]
        public byte flowFlag
        {
            get
            {
                return this._flowFlag;
            }
            set
            {
                if ((this._flowFlag != value))
                {
                    this._flowFlag = value;
                }
            }
        }
        
        /// <summary>
        /// Every review column (reviewId, reviewName, reviewStamp, reviewTime and reviewMessage)
        /// accepts NULL, and the mapping does not tie them together, so any subset can be null on a
        /// loaded row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> reviewId
        {
            get
            {
                return this._reviewId;
            }
            set
            {
                if ((this._reviewId != value))
                {
                    this._reviewId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewName", DbType="NVarChar(16)")]
        public string reviewName
        {
            get
            {
                return this._reviewName;
            }
            set
            {
                if ((this._reviewName != value))
                {
                    this._reviewName = value;
                }
            }
        }
        
        /// <summary>
        /// Char(32) is fixed-length, so SQL Server pads shorter values with spaces. A stamp stored
        /// as 20 characters loads as those 20 plus 12 spaces, and an equality test against the
        /// unpadded string is false unless one side is trimmed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewStamp", DbType="Char(32)")]
        public string reviewStamp
        {
            get
            {
                return this._reviewStamp;
            }
            set
            {
                if ((this._reviewStamp != value))
                {
                    this._reviewStamp = value;
                }
            }
        }
        
        /// <summary>
        /// reviewTime and AnalysisTime are the two nullable datetime columns; both go through the
        /// same lifted comparison in their setters, so assigning null clears a time that was set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> reviewTime
        {
            get
            {
                return this._reviewTime;
            }
            set
            {
                if ((this._reviewTime != value))
                {
                    this._reviewTime = value;
                }
            }
        }
        
        /// <summary>
        /// reviewMessage holds up to 100 Unicode characters in the database; the setter does not
        /// truncate, so a longer message assigned in code stays whole in memory.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewMessage", DbType="NVarChar(100)")]
        public string reviewMessage
        {
            get
            {
                return this._reviewMessage;
            }
            set
            {
                if ((this._reviewMessage != value))
                {
                    this._reviewMessage = value;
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
        
        /// <summary>
        /// planCode is nullable VarChar(48) text while planId is NOT NULL, so a row can carry a
        /// planId with no planCode.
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
        
        /// <summary>
        /// xmId and projectId are both UniqueIdentifier NOT NULL, so a loaded row supplies each,
        /// while a new instance holds Guid.Empty in both.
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
        
        /// <summary>
        /// startMileage is an Int NOT NULL column, so it reads 0 on a new instance; mileageFlag
        /// beside it is NOT NULL text and loads independently.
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

        /// <summary>
        /// buildTypeCode fits two non-Unicode characters in the column and is NOT NULL; the setter
        /// accepts longer strings or null without complaint.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildTypeCode", DbType="VarChar(2) NOT NULL", CanBeNull=false)]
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
        /// planFlag, like flowFlag, loads unchanged from a TinyInt NOT NULL column, so a new
        /// instance reads 0 for both until a row or code sets them.
        /// </summary>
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
        
        /// <summary>
        /// sgComId, jlComId and jcComId are three separate NOT NULL Guid columns; the class keeps
        /// them independent and performs no check between them.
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
        /// TestTime is NOT NULL and loads with the same 1/300-second datetime rounding as
        /// CreateTime, so two times a millisecond apart, such as .000 and .001, load as equal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestTime", DbType="DateTime NOT NULL")]
        public System.DateTime TestTime
        {
            get
            {
                return this._TestTime;
            }
            set
            {
                if ((this._TestTime != value))
                {
                    this._TestTime = value;
                }
            }
        }
        
        /// <summary>
        /// Real is single precision and maps to float, keeping about seven significant digits, so
        /// 12.3456789 is stored as the nearest float, roughly 12.345679. The setter then compares
        /// floats exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileLength", DbType="Real NOT NULL")]
        public float PileLength
        {
            get
            {
                return this._PileLength;
            }
            set
            {
                if ((this._PileLength != value))
                {
                    this._PileLength = value;
                }
            }
        }
        
        /// <summary>
        /// PileDiameter and ConcreteStrength are text columns (NVarChar(16) and NVarChar(8)), not
        /// numbers, so arithmetic on them needs parsing, and either can be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileDiameter", DbType="NVarChar(16)")]
        public string PileDiameter
        {
            get
            {
                return this._PileDiameter;
            }
            set
            {
                if ((this._PileDiameter != value))
                {
                    this._PileDiameter = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConcreteStrength", DbType="NVarChar(8)")]
        public string ConcreteStrength
        {
            get
            {
                return this._ConcreteStrength;
            }
            set
            {
                if ((this._ConcreteStrength != value))
                {
                    this._ConcreteStrength = value;
                }
            }
        }
        
        /// <summary>
        /// TubeCount and SectionCount are bytes, so each is limited to 0 to 255; converting a
        /// larger int with a cast wraps in unchecked code, so (byte)300 is 44.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TubeCount", DbType="TinyInt NOT NULL")]
        public byte TubeCount
        {
            get
            {
                return this._TubeCount;
            }
            set
            {
                if ((this._TubeCount != value))
                {
                    this._TubeCount = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionCount", DbType="TinyInt NOT NULL")]
        public byte SectionCount
        {
            get
            {
                return this._SectionCount;
            }
            set
            {
                if ((this._SectionCount != value))
                {
                    this._SectionCount = value;
                }
            }
        }
        
        /// <summary>
        /// SmallInt maps to short, so Step and Angle run from -32768 to 32767; casting the int
        /// 40000 to short in unchecked code gives -25536.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Step", DbType="SmallInt NOT NULL")]
        public short Step
        {
            get
            {
                return this._Step;
            }
            set
            {
                if ((this._Step != value))
                {
                    this._Step = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Angle", DbType="SmallInt NOT NULL")]
        public short Angle
        {
            get
            {
                return this._Angle;
            }
            set
            {
                if ((this._Angle != value))
                {
                    this._Angle = value;
                }
            }
        }
        
        /// <summary>
        /// testWay is a TinyInt byte here as in both ledger classes, so values from the three views
        /// compare byte to byte without conversion.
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
        
        /// <summary>
        /// testStandard is nullable Unicode text of up to 50 characters; unlike testWay above, it
        /// can load as null.
        /// </summary>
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
        /// testId/testName and testId2/testName2 form two parallel sets of nullable columns, each
        /// with a Char(32) stamp further down. The mapping links none of them, so a name can load
        /// without its id or the reverse.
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
        /// testStamp and testStamp2 share reviewStamp's Char(32) padding, so a shorter stored value
        /// loads padded to 32 characters.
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
        /// testTarget has the same nullable VarChar(50) mapping as the property of that name in
        /// rsview_DYLedger, so values from both views compare directly as strings.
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
    }

    #pragma warning restore 1591
    #endregion
}

/*
 * Maps each row of the database view dbo.rsview_YSData onto one plain object through LINQ to SQL
 * attributes, so a DataContext can query the view with LINQ and return instances of this class.
 * When a row is read, LINQ to SQL writes each column into the private field named by the Storage
 * setting of its ColumnAttribute rather than calling the property setter. Application code then
 * reads and writes through the properties, whose setters only assign the field after an inequality
 * check and raise no change events. No member is marked as a primary key, so LINQ to SQL treats
 * these objects as read-only and will not insert, update or delete them through SubmitChanges.
 * Each object is an independent snapshot of one row and shares no state with other instances.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// The Name here is the only link to the view, so renaming the class leaves queries pointed at
	/// dbo.rsview_YSData. None of the ColumnAttribute entries below sets Name, so each column name
	/// is taken from its property name. Renaming a property, for example Psr to PsrValue, makes
	/// LINQ to SQL select a column PsrValue that the view does not have.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_YSData")]
	public class rsview_YSData
	{
		
		/// <summary>
		/// LINQ to SQL fills these backing fields directly through the Storage strings below. A
		/// field renamed without changing its Storage string leaves the mapping pointing at a
		/// member that no longer exists. On an object built with new rather than read from the
		/// view, Guid fields start as Guid.Empty, numbers as zero and strings as null.
		/// </summary>
		private System.Guid _BasicInfoId;
		
		private string _SerialNo;
		
		private string _TestCode;
		
		private string _PointMileageFlag;
		
		private int _PointMileage;
		
		private string _Direction;
		
		private int _Temperature;
		
		private int _Humidity;
		
		private System.DateTime _StartTime;
		
		private byte _Result;
		
		private byte _IsValid;
		
		private byte _GpsIsValid;
		
		/// <summary>
		/// Nullable because the Float column allows NULL; SQL Server float is an eight-byte value,
		/// which matches C# double.
		/// </summary>
		private System.Nullable<double> _GpsLongitude;
		
		private System.Nullable<double> _GpsLatitude;
		
		private string _ComCode;
		
		private System.DateTime _CreateTime;
		
		private string _CreaterName;
		
		private string _MachineId;
		
		private byte _flowFlag;
		
		/// <summary>
		/// Stays null when the view returns NULL in this column. All five review columns below are
		/// nullable, so a row may carry none of them.
		/// </summary>
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewStamp;
		
		private string _reviewMessage;
		
		private string _design;
		
		/// <summary>
		/// Int NOT NULL columns arrive as plain int. A NULL in such a column cannot be stored here,
		/// and reading that row fails.
		/// </summary>
		private int _testNumber;
		
		private System.Guid _planId;
		
		private System.Guid _xmId;
		
		private System.Guid _projectId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		private int _endMileage;
		
		private string _buildTypeCode;
		
		private byte _planFlag;
		
		private System.Guid _sgComId;
		
		private System.Guid _jlComId;
		
		private System.Guid _jcComId;
		
		private string _testStandard;
		
		/// <summary>
		/// Both test ids are nullable Guids, unlike the plan, project and company ids above, which
		/// are declared NOT NULL and never come back empty from a valid row.
		/// </summary>
		private System.Nullable<System.Guid> _testId;
		
		private string _testName;
		
		private System.Nullable<System.Guid> _testId2;
		
		private string _testName2;
		
		private string _testStamp;
		
		private string _testStamp2;
		
		private byte _testWay;
		
		private string _planCode;
		
		private int _KysDesign;
		
		private int _KysReal;
		
		/// <summary>
		/// The Real columns from here down hold four-byte single-precision values, matching C#
		/// float, so a value keeps only about seven significant digits end to end.
		/// </summary>
		private float _Psr;
		
		private float _Pdmax;
		
		private float _Mr3;
		
		private float _Mr4;
		
		private float _Mr5;
		
		private float _Msr;
		
		private float _Vp;
		
		private float _Mpr;
		
		private float _Mr;
		
		private float _Mp;
		
		private float _P0;
		
		private float _W;
		
		private float _Pd;
		
		private string _testTarget;

		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create an object for each row before
		/// it fills the fields.
		/// </summary>
		public rsview_YSData()
		{
		}
		
		/// <summary>
		/// UniqueIdentifier NOT NULL maps to a non-nullable Guid. A NULL from the view in such a
		/// column has no place to go and makes reading that row fail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid BasicInfoId
		{
			get
			{
				return this._BasicInfoId;
			}
			set
			{
				// The inequality test only skips a redundant assignment; with no change
				// notification, the outcome is the same either way. Guid compares by value, so
				// assigning an equal Guid leaves the field untouched.
				if ((this._BasicInfoId != value))
				{
					this._BasicInfoId = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false lets LINQ to SQL treat this column as never NULL when it translates
		/// queries. The setter does not enforce it, so null can still be assigned in memory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNo", DbType="NVarChar(24) NOT NULL", CanBeNull=false)]
		public string SerialNo
		{
			get
			{
				return this._SerialNo;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in a different
				// instance keeps the old reference.
				if ((this._SerialNo != value))
				{
					this._SerialNo = value;
				}
			}
		}
		
		/// <summary>
		/// Without CanBeNull, a string column is taken as nullable, and a NULL from the view
		/// arrives as a null reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestCode", DbType="VarChar(48)")]
		public string TestCode
		{
			get
			{
				return this._TestCode;
			}
			set
			{
				if ((this._TestCode != value))
				{
					this._TestCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PointMileageFlag", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string PointMileageFlag
		{
			get
			{
				return this._PointMileageFlag;
			}
			set
			{
				if ((this._PointMileageFlag != value))
				{
					this._PointMileageFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PointMileage", DbType="Int NOT NULL")]
		public int PointMileage
		{
			get
			{
				return this._PointMileage;
			}
			set
			{
				if ((this._PointMileage != value))
				{
					this._PointMileage = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Direction", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Direction
		{
			get
			{
				return this._Direction;
			}
			set
			{
				if ((this._Direction != value))
				{
					this._Direction = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Temperature", DbType="Int NOT NULL")]
		public int Temperature
		{
			get
			{
				return this._Temperature;
			}
			set
			{
				if ((this._Temperature != value))
				{
					this._Temperature = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Humidity", DbType="Int NOT NULL")]
		public int Humidity
		{
			get
			{
				return this._Humidity;
			}
			set
			{
				if ((this._Humidity != value))
				{
					this._Humidity = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL arrives as a non-nullable DateTime. SQL Server datetime starts at the
		/// year 1753, so the default value of an unset field, year 1, is outside that range if it
		/// is passed as a query parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="DateTime NOT NULL")]
		public System.DateTime StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				if ((this._StartTime != value))
				{
					this._StartTime = value;
				}
			}
		}
		
		/// <summary>
		/// TinyInt holds 0 to 255, which is exactly the range of byte, so no value from the column
		/// can overflow this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Result", DbType="TinyInt NOT NULL")]
		public byte Result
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLongitude", DbType="Float")]
		public System.Nullable<double> GpsLongitude
		{
			get
			{
				return this._GpsLongitude;
			}
			set
			{
				// The comparison is lifted over Nullable. Null against null counts as equal and
				// skips the write, while null against 3.5 counts as different and stores 3.5.
				if ((this._GpsLongitude != value))
				{
					this._GpsLongitude = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLatitude", DbType="Float")]
		public System.Nullable<double> GpsLatitude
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
		/// The length in DbType is not checked by the setter, so a 20-character string is kept in
		/// memory as it is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComCode", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string ComCode
		{
			get
			{
				return this._ComCode;
			}
			set
			{
				if ((this._ComCode != value))
				{
					this._ComCode = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineId", DbType="NVarChar(16)")]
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
		/// Char(32) is fixed-length, so SQL Server pads a shorter value with trailing spaces. A
		/// 10-character stamp reads back as 32 characters, and a C# equality test against the
		/// unpadded text fails unless the value is trimmed.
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
		
		/// <summary>
		/// NOT NULL strings such as this one carry CanBeNull=false; the nullable string columns
		/// omit it and so default to nullable.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testNumber", DbType="Int NOT NULL")]
		public int testNumber
		{
			get
			{
				return this._testNumber;
			}
			set
			{
				if ((this._testNumber != value))
				{
					this._testNumber = value;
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
		
		/// <summary>
		/// This string and the start and end integers below are all NOT NULL. Their order in the
		/// row is not checked here, so code that computes a length such as endMileage minus
		/// startMileage sees a negative number when the view returns them reversed.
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
		
		/// <summary>
		/// VarChar(2) allows at most two non-Unicode characters on the server side. This property
		/// accepts any string in memory.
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
		/// Each of the two test slots pairs a nullable id, a name and a Char(32) stamp. Every
		/// column in both slots may be NULL independently.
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
		
		/// <summary>
		/// Like the review stamp, this Char(32) value comes back padded to 32 characters when
		/// shorter text is stored.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KysDesign", DbType="Int NOT NULL")]
		public int KysDesign
		{
			get
			{
				return this._KysDesign;
			}
			set
			{
				if ((this._KysDesign != value))
				{
					this._KysDesign = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KysReal", DbType="Int NOT NULL")]
		public int KysReal
		{
			get
			{
				return this._KysReal;
			}
			set
			{
				if ((this._KysReal != value))
				{
					this._KysReal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Psr", DbType="Real NOT NULL")]
		public float Psr
		{
			get
			{
				return this._Psr;
			}
			set
			{
				// For float, != is true whenever either side is NaN, so assigning NaN writes the
				// field every time. 0.0f and -0.0f compare equal, so setting -0.0f over a stored
				// 0.0f keeps the positive zero.
				if ((this._Psr != value))
				{
					this._Psr = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pdmax", DbType="Real NOT NULL")]
		public float Pdmax
		{
			get
			{
				return this._Pdmax;
			}
			set
			{
				if ((this._Pdmax != value))
				{
					this._Pdmax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mr3", DbType="Real NOT NULL")]
		public float Mr3
		{
			get
			{
				return this._Mr3;
			}
			set
			{
				if ((this._Mr3 != value))
				{
					this._Mr3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mr4", DbType="Real NOT NULL")]
		public float Mr4
		{
			get
			{
				return this._Mr4;
			}
			set
			{
				if ((this._Mr4 != value))
				{
					this._Mr4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mr5", DbType="Real NOT NULL")]
		public float Mr5
		{
			get
			{
				return this._Mr5;
			}
			set
			{
				if ((this._Mr5 != value))
				{
					this._Mr5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Msr", DbType="Real NOT NULL")]
		public float Msr
		{
			get
			{
				return this._Msr;
			}
			set
			{
				if ((this._Msr != value))
				{
					this._Msr = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vp", DbType="Real NOT NULL")]
		public float Vp
		{
			get
			{
				return this._Vp;
			}
			set
			{
				if ((this._Vp != value))
				{
					this._Vp = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mpr", DbType="Real NOT NULL")]
		public float Mpr
		{
			get
			{
				return this._Mpr;
			}
			set
			{
				if ((this._Mpr != value))
				{
					this._Mpr = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mr", DbType="Real NOT NULL")]
		public float Mr
		{
			get
			{
				return this._Mr;
			}
			set
			{
				if ((this._Mr != value))
				{
					this._Mr = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mp", DbType="Real NOT NULL")]
		public float Mp
		{
			get
			{
				return this._Mp;
			}
			set
			{
				if ((this._Mp != value))
				{
					this._Mp = value;
				}
			}
		}
		
		/// <summary>
		/// Real NOT NULL means a NULL from the view cannot reach this float, and reading the row
		/// fails instead of yielding zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_P0", DbType="Real NOT NULL")]
		public float P0
		{
			get
			{
				return this._P0;
			}
			set
			{
				if ((this._P0 != value))
				{
					this._P0 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_W", DbType="Real NOT NULL")]
		public float W
		{
			get
			{
				return this._W;
			}
			set
			{
				if ((this._W != value))
				{
					this._W = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pd", DbType="Real NOT NULL")]
		public float Pd
		{
			get
			{
				return this._Pd;
			}
			set
			{
				if ((this._Pd != value))
				{
					this._Pd = value;
				}
			}
		}
		
		/// <summary>
		/// Last mapped column: a nullable VarChar(50), so the value is null whenever the view
		/// returns NULL for it.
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
}
#pragma warning restore 1591

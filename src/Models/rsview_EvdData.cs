/*
 * Maps each row of the database view dbo.rsview_EvdData onto a plain object that LINQ to SQL can
 * query. Each column attribute names a private backing field as its Storage, so when rows are read
 * LINQ to SQL writes those fields directly and does not call the property setters. The setters
 * only compare and assign. They do no validation, raise no change notification and compute no
 * derived value, so every property holds exactly what the row or the caller put there. No column
 * is marked as a primary key, so LINQ to SQL can read these rows but will not insert, update or
 * delete them through a Table of this type.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace TaldaFen.Models
{
	/// <summary>
	/// The Name is the schema-qualified view name that LINQ to SQL places in the SQL it generates,
	/// so renaming the view in the database requires the same change here.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_EvdData")]
	public class rsview_EvdData
	{
		
		/// <summary>
		/// LINQ to SQL fills these backing fields from the result set. On an instance built with
		/// the parameterless constructor, the value-type fields for NOT NULL columns keep their
		/// defaults (Guid.Empty, 0, DateTime.MinValue) until something assigns them.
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
		/// The SQL Float type is double precision and maps to double. It is wrapped in Nullable
		/// because the column allows NULL, which arrives as a Nullable with no value, not as 0.
		/// </summary>
		private System.Nullable<double> _GpsLongitude;
		
		private System.Nullable<double> _GpsLatitude;
		
		private string _ComCode;
		
		private System.DateTime _CreateTime;
		
		private string _CreaterName;
		
		private string _MachineId;
		
		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewStamp;
		
		private string _reviewMessage;
		
		private string _design;
		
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
		
		private System.Nullable<System.Guid> _testId;
		
		private string _testName;
		
		private System.Nullable<System.Guid> _testId2;
		
		private string _testName2;
		
		private string _testStamp;
		
		private string _testStamp2;
		
		private byte _testWay;
		
		private string _planCode;
		
		private int _EvdDesign;
		
		private int _EvdReal;
		
		/// <summary>
		/// The SQL Real type is single precision and maps to float, so S1, S2, S3 and SAverage
		/// carry about seven significant digits, unlike the double GPS fields.
		/// </summary>
		private float _S1;
		
		private System.Nullable<float> _S2;
		
		private System.Nullable<float> _S3;
		
		private float _SAverage;
		
		private string _Bearing;
		
		private string _testTarget;

		/// <summary>
		/// LINQ to SQL creates one instance per row through this parameterless constructor before
		/// filling the fields. It must stay public and parameterless for materialization to work.
		/// </summary>
		public rsview_EvdData()
		{
		}
		
		/// <summary>
		/// A NOT NULL uniqueidentifier maps to a non-nullable Guid. If the view ever returned NULL
		/// here, LINQ to SQL could not store it in a Guid and reading that row would throw.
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
				// The equality check only skips a redundant write. Nothing else happens in the
				// setter, so assigning the same Guid twice has no other effect.
				if ((this._BasicInfoId != value))
				{
					this._BasicInfoId = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that the column is NOT NULL. It does not stop a caller
		/// from assigning null to the property, and the NVarChar(24) length is likewise not
		/// enforced by the setter.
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
				if ((this._SerialNo != value))
				{
					this._SerialNo = value;
				}
			}
		}
		
		/// <summary>
		/// A string column without CanBeNull is treated as nullable, so TestCode can come back
		/// null, unlike SerialNo.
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
		
		/// <summary>
		/// PointMileage is a plain int with no range check, so negative or very large values are
		/// stored exactly as read or assigned.
		/// </summary>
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
		/// A SQL TinyInt is unsigned with range 0 to 255, which matches byte exactly, so these
		/// flag-like columns need no conversion.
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
		
		/// <summary>
		/// On Nullable&lt;double&gt; the != operator is lifted: null against null counts as equal
		/// and skips the write, while null against 5.0 counts as different and assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLongitude", DbType="Float")]
		public System.Nullable<double> GpsLongitude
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
		
		/// <summary>
		/// The NVarChar(16) limit on CreaterName exists only in the database. The setter accepts
		/// longer strings without complaint.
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
		
		/// <summary>
		/// flowFlag has the same TinyInt-to-byte mapping as Result. The class gives its values no
		/// meaning and accepts any byte.
		/// </summary>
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
		/// reviewId, reviewName, reviewTime, reviewStamp and reviewMessage are all nullable. The
		/// class does not require them to be set together, so any one of them may be null while
		/// another has a value.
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
		/// Char(32) is fixed length, and SQL Server pads shorter stored values with trailing
		/// spaces. A value read back may therefore be 32 characters long and compare unequal in C#
		/// to the same text without padding.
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
		/// design is a NOT NULL VarChar, which holds non-Unicode text, unlike the NVarChar columns
		/// such as Direction.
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
		
		/// <summary>
		/// planId, xmId and projectId are NOT NULL uniqueidentifiers held as plain Guids. A new
		/// instance holds Guid.Empty in each until a row or caller sets it.
		/// </summary>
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
		/// startMileage and endMileage are independent ints. Nothing here checks that the start is
		/// below the end, so with startMileage 500 and endMileage 200 both values are stored
		/// unchanged.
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
		/// buildTypeCode is VarChar(2), so the database holds at most two characters, but the
		/// setter accepts a string of any length.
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
		
		/// <summary>
		/// sgComId, jlComId and jcComId are three separate NOT NULL Guid columns, each held the
		/// same way as planId.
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
		/// testId pairs with testName, and testId2 pairs with testName2. Each field is nullable on
		/// its own, and the class does not keep a name consistent with its id.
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
		/// testStamp and testStamp2 are Char(32) like reviewStamp, so the same trailing-space
		/// padding applies to them when read back.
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
		/// testWay is another TinyInt held as a byte, taking values from 0 to 255 without
		/// interpretation here.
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
		/// EvdDesign and EvdReal are independent stored ints. The class computes no comparison or
		/// difference between them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EvdDesign", DbType="Int NOT NULL")]
		public int EvdDesign
		{
			get
			{
				return this._EvdDesign;
			}
			set
			{
				if ((this._EvdDesign != value))
				{
					this._EvdDesign = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EvdReal", DbType="Int NOT NULL")]
		public int EvdReal
		{
			get
			{
				return this._EvdReal;
			}
			set
			{
				if ((this._EvdReal != value))
				{
					this._EvdReal = value;
				}
			}
		}
		
		/// <summary>
		/// S1 is NOT NULL and therefore a plain float, while S2 and S3 are nullable. A row can
		/// carry one reading with the other two absent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S1", DbType="Real NOT NULL")]
		public float S1
		{
			get
			{
				return this._S1;
			}
			set
			{
				if ((this._S1 != value))
				{
					this._S1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S2", DbType="Real")]
		public System.Nullable<float> S2
		{
			get
			{
				return this._S2;
			}
			set
			{
				if ((this._S2 != value))
				{
					this._S2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S3", DbType="Real")]
		public System.Nullable<float> S3
		{
			get
			{
				return this._S3;
			}
			set
			{
				if ((this._S3 != value))
				{
					this._S3 = value;
				}
			}
		}
		
		/// <summary>
		/// SAverage is a stored column, not a computed property. Changing S1, S2 or S3 on an
		/// instance leaves SAverage unchanged, so with S1 set from 2.0 to 4.0 SAverage keeps
		/// whatever value it already had.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SAverage", DbType="Real NOT NULL")]
		public float SAverage
		{
			get
			{
				return this._SAverage;
			}
			set
			{
				// For floats, NaN != NaN is true, so assigning NaN always writes the field. Every
				// other value is written only when it differs from the current one.
				if ((this._SAverage != value))
				{
					this._SAverage = value;
				}
			}
		}
		
		/// <summary>
		/// Bearing is a nullable VarChar(10). As with the other strings, the setter enforces
		/// neither the length nor the character set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bearing", DbType="VarChar(10)")]
		public string Bearing
		{
			get
			{
				return this._Bearing;
			}
			set
			{
				if ((this._Bearing != value))
				{
					this._Bearing = value;
				}
			}
		}
		
		/// <summary>
		/// testTarget is the last mapped column, a nullable VarChar(50). A column added to the view
		/// needs both a backing field and an attributed property like this one before LINQ to SQL
		/// will read it.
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

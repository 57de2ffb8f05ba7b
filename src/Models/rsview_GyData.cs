/*
 * Maps each row of the database object dbo.rsview_GyData to a plain object that LINQ to SQL can
 * query, with one read/write property per column. Each property is backed by a private field that
 * its ColumnAttribute names as Storage. When LINQ to SQL materializes a row, it writes those
 * fields directly, so the property setters run only when application code assigns values. No
 * column is marked IsPrimaryKey, so a DataContext can query these rows but refuses to insert,
 * update or delete them. The setters raise no change notifications, and their equality check only
 * skips a redundant write.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace TaldaFen.Models
{
	/// <summary>
	/// Binds the class to the schema-qualified name dbo.rsview_GyData, which LINQ to SQL puts into
	/// generated SQL as written, so renaming the database object means changing this string.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_GyData")]
	public class rsview_GyData
	{
		
		/// <summary>
		/// _BasicInfoId is an int column and is distinct from the Guid _BaseInfoId further down.
		/// The two names differ by only two letters, so check which one a query needs.
		/// </summary>
		private int _BasicInfoId;
		
		private string _MachineId;
		
		private string _SerialNo;
		
		private string _PileNo;
		
		/// <summary>
		/// Non-nullable DateTime fields hold DateTime.MinValue in an object made by the constructor
		/// until a row is loaded or a value is assigned.
		/// </summary>
		private System.DateTime _TestTime;
		
		/// <summary>
		/// Columns that allow NULL use Nullable&lt;float&gt;, Nullable&lt;Guid&gt; or
		/// Nullable&lt;DateTime&gt;, while NOT NULL columns use the plain value type. Keep this
		/// pairing if the schema changes, because LINQ to SQL throws when it tries to put a NULL
		/// into a plain value type.
		/// </summary>
		private System.Nullable<float> _PileLength;
		
		private string _PileDiameter;
		
		private System.Nullable<float> _PileVelocity;
		
		private string _ConcreteStrength;
		
		private byte _GpsIsValid;
		
		private double _GpsLongitude;
		
		private double _GpsLatitude;
		
		private string _ShangGangZheng;
		
		private System.DateTime _CreateTime;
		
		private string _CreaterName;
		
		private string _ComId;
		
		/// <summary>
		/// Guid fields hold Guid.Empty until a row is loaded or a value is assigned.
		/// </summary>
		private System.Guid _BaseInfoId;
		
		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private string _reviewStamp;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;
		
		private System.Guid _xmId;
		
		private System.Guid _projectId;
		
		private System.Guid _planId;
		
		private string _planCode;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		private string _buildTypeCode;
		
		private byte _planFlag;
		
		private System.Guid _sgComId;
		
		private System.Guid _jlComId;
		
		private System.Guid _jcComId;
		
		private byte _IsValid;
		
		private byte _PileGrade;
		
		private string _AnalysisId;
		
		private string _AnalysisName;
		
		private System.Nullable<System.DateTime> _AnalysisTime;
		
		private byte _testWay;
		
		private string _testStandard;
		
		private System.Nullable<System.Guid> _testId;
		
		private string _testName;
		
		private System.Nullable<System.Guid> _testId2;
		
		private string _testName2;
		
		private string _testStamp;
		
		private string _testStamp2;
		
		private string _testTarget;
		
		private System.Nullable<float> _RealValue;
		
		private string _Result;
		
		/// <summary>
		/// LINQ to SQL needs this public parameterless constructor to create one object per row
		/// before it fills the storage fields. It sets nothing, so every field keeps its type
		/// default until then.
		/// </summary>
		public rsview_GyData()
		{
		}

		/// <summary>
		/// The Storage name must match the field name exactly, because LINQ to SQL finds the field
		/// by reflection when it fills rows. The setter compares before assigning, and since no
		/// change events are attached, skipping an equal value only saves the write.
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
				if ((this._BasicInfoId != value))
				{
					this._BasicInfoId = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that this string column is NOT NULL. The setter itself
		/// still accepts null, and it does not check the 16-character limit in DbType either.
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
		
		/// <summary>
		/// DateTime != compares ticks only and ignores Kind. So assigning the same instant with
		/// Kind Utc over a stored Local value counts as equal, and the field keeps its old Kind.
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
		/// Real is single precision, so this float keeps about seven significant digits; for
		/// example, 12.3456789 is held as roughly 12.34568.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileLength", DbType="Real")]
		public System.Nullable<float> PileLength
		{
			get
			{
				return this._PileLength;
			}
			set
			{
				// The lifted != treats two nulls as equal and treats null and any number as
				// different. NaN never equals itself, so assigning NaN over a stored NaN still
				// writes the field.
				if ((this._PileLength != value))
				{
					this._PileLength = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileVelocity", DbType="Real")]
		public System.Nullable<float> PileVelocity
		{
			get
			{
				return this._PileVelocity;
			}
			set
			{
				if ((this._PileVelocity != value))
				{
					this._PileVelocity = value;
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
		/// TinyInt maps to byte, so this column holds 0 to 255, and the class attaches no meaning
		/// to particular values.
		/// </summary>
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
		/// SQL Server Float is double precision, unlike the Real columns mapped to float. Longitude
		/// and latitude are both NOT NULL, so a loaded row always carries numbers here, whatever
		/// the separate GpsIsValid byte holds.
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
		
		/// <summary>
		/// UniqueIdentifier maps to System.Guid, and != compares the Guid by value, so a different
		/// instance with the same 16 bytes counts as unchanged.
		/// </summary>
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
		/// Char(32) is fixed length, and SQL Server pads shorter values with spaces. A 20-character
		/// value therefore comes back as 32 characters with 12 trailing spaces, and != against the
		/// unpadded string reports a difference.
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
		/// VarChar stores non-Unicode text, so planCode can only keep characters in the database
		/// code page, unlike the NVarChar columns.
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
		/// mileageFlag is a non-Unicode NOT NULL column of at most 10 characters, so a loaded row
		/// always has a string here.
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
		
		/// <summary>
		/// startMileage is a NOT NULL Int, so it holds a 32-bit signed value and reads as 0 in a
		/// newly constructed object.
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
		/// buildTypeCode allows at most two non-Unicode characters and cannot be NULL in the
		/// database.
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
		
		/// <summary>
		/// IsValid is a TinyInt mapped to byte rather than bool, so code must compare it
		/// numerically, and any value from 0 to 255 can come back.
		/// </summary>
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
		/// Unlike the Guid id columns, AnalysisId is a VarChar(36) string. It is compared as text,
		/// so two ids that differ only in letter case or formatting are unequal.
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
		
		/// <summary>
		/// testWay is another TinyInt held as byte, and the class places no limit on it beyond the
		/// byte range.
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
		/// testId with testName and testId2 with testName2 use the same types: a nullable Guid and
		/// an NVarChar(16) string.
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
		/// testStamp2 is also Char(32), so it gets the same trailing-space padding as testStamp.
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
		
		/// <summary>
		/// RealValue is a nullable single-precision value, so it reads as null when the column is
		/// NULL rather than as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealValue", DbType="Real")]
		public System.Nullable<float> RealValue
		{
			get
			{
				return this._RealValue;
			}
			set
			{
				if ((this._RealValue != value))
				{
					this._RealValue = value;
				}
			}
		}
		
		/// <summary>
		/// Result holds up to 255 Unicode characters and may be null, because the column allows
		/// NULL.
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
	}
}

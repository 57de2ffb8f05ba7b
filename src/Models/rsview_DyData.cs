#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Binds the class to dbo.rsview_DyData, so any Table&lt;rsview_DyData&gt; obtained from a
	/// DataContext reads from that view. Adding a primary key here would change what SubmitChanges
	/// is allowed to do with these objects.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_DyData")]
	public class rsview_DyData
	{
		/// <summary>
		/// There is one backing field per column. Because each Column attribute names its field
		/// through Storage, LINQ to SQL writes these fields directly while loading rows, and any
		/// logic added to a setter would not run at that point.
		/// </summary>
		private int _BasicInfoId;
		
		private string _MachineId;
		
		private string _SerialNo;
		
		private string _PileNo;
		
		/// <summary>
		/// _TestTime and _CreateTime are plain DateTime because their columns are NOT NULL. An
		/// instance created with new rather than loaded keeps DateTime.MinValue, which lies before
		/// the earliest value the SQL Server datetime type can hold.
		/// </summary>
		private System.DateTime _TestTime;
		
		private System.Nullable<float> _PileLength;
		
		private string _PileDiameter;
		
		private System.Nullable<float> _PileVelocity;
		
		private string _ConcreteStrength;
		
		/// <summary>
		/// _GpsIsValid is a TinyInt mapped to byte, so it can hold any value from 0 to 255, not
		/// just true or false. The two coordinate fields that follow are NOT NULL doubles, so every
		/// loaded row carries numbers for them whatever the flag holds.
		/// </summary>
		private byte _GpsIsValid;
		
		private double _GpsLongitude;
		
		private double _GpsLatitude;
		
		private string _ShangGangZheng;
		
		private System.DateTime _CreateTime;
		
		private string _CreaterName;
		
		private string _ComId;
		
		/// <summary>
		/// _BaseInfoId is a Guid, while _BasicInfoId above is an int. They are separate columns of
		/// different types, so the similar names must not be swapped in joins or filters.
		/// </summary>
		private System.Guid _BaseInfoId;
		
		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		/// <summary>
		/// Char(32) columns are fixed width. Under SQL Server's default ANSI_PADDING setting,
		/// shorter values are padded with trailing spaces, so a 20-character stamp reads back as 20
		/// characters plus 12 spaces. This applies to _reviewStamp, _testStamp and _testStamp2, and
		/// comparisons with unpadded strings must trim first.
		/// </summary>
		private string _reviewStamp;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;
		
		/// <summary>
		/// _xmId, _projectId and _planId are non-nullable Guids. A loaded row always carries a
		/// value, while a newly constructed instance holds Guid.Empty until one is assigned.
		/// </summary>
		private System.Guid _xmId;
		
		private System.Guid _projectId;
		
		private System.Guid _planId;
		
		private string _planCode;
		
		/// <summary>
		/// _mileageFlag (VarChar(10)) and _buildTypeCode (VarChar(2)) are non-Unicode NOT NULL
		/// columns, unlike most of the text columns here, which are NVarChar.
		/// </summary>
		private string _mileageFlag;
		
		private int _startMileage;
		
		private string _buildTypeCode;
		
		private byte _planFlag;
		
		/// <summary>
		/// _sgComId, _jlComId and _jcComId are Guids, whereas _ComId above is NVarChar(16) text.
		/// Matching _ComId against one of these needs an explicit conversion.
		/// </summary>
		private System.Guid _sgComId;
		
		private System.Guid _jlComId;
		
		private System.Guid _jcComId;
		
		/// <summary>
		/// _IsValid and _PileGrade are TinyInt bytes rather than bool or enum, so callers must
		/// interpret their 0–255 values themselves.
		/// </summary>
		private byte _IsValid;
		
		private byte _PileGrade;
		
		private string _Integrity;
		
		private System.Nullable<float> _ResultPileLength;
		
		/// <summary>
		/// _ResultVelocity is SmallInt mapped to short, with a range of −32768 to 32767 and no
		/// fractional part, while _PileVelocity and _ResultPileLength are Real and carry
		/// single-precision fractions.
		/// </summary>
		private System.Nullable<short> _ResultVelocity;
		
		private System.Nullable<int> _ChannelId;
		
		private string _AnalysisId;
		
		private string _AnalysisName;
		
		private System.Nullable<System.DateTime> _AnalysisTime;
		
		private byte _testWay;
		
		private string _testStandard;
		
		/// <summary>
		/// _testId/_testName/_testStamp and _testId2/_testName2/_testStamp2 form two parallel
		/// groups in which every member is nullable on its own. Nothing in this class keeps a name
		/// consistent with its id.
		/// </summary>
		private System.Nullable<System.Guid> _testId;
		
		private string _testName;
		
		private System.Nullable<System.Guid> _testId2;
		
		private string _testName2;
		
		private string _testStamp;
		
		private string _testStamp2;
		
		private string _testTarget;
		
		/// <summary>
		/// The three defect fields are nullable Real, so a missing value reads as null rather than
		/// 0.
		/// </summary>
		private System.Nullable<float> _PileDefect1;
		
		private System.Nullable<float> _PileDefect2;
		
		private System.Nullable<float> _PileDefect3;
		
		/// <summary>
		/// LINQ to SQL creates each row object through this parameterless constructor and then
		/// fills the fields. Until then every field keeps its CLR default: 0, null, Guid.Empty or
		/// DateTime.MinValue.
		/// </summary>
		public rsview_DyData()
		{
		}
		
		/// <summary>
		/// The DbType text records the column's SQL type and nullability. Storage tells LINQ to SQL
		/// to read and write _BasicInfoId directly instead of going through the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="Int NOT NULL")]
		public int BasicInfoId
		{
			get
			{
				return this._BasicInfoId;
			}
			// The != guard only skips rewriting an equal value. No change event is raised either
			// way, so these setters give LINQ to SQL no notification, and every setter below
			// follows the same pattern.
			set
			{
				if ((this._BasicInfoId != value))
				{
					this._BasicInfoId = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as NOT NULL for LINQ to SQL. The C# field can still be
		/// null on a new instance, because nothing here checks it.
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
				// For strings, != compares contents ordinally, so assigning an equal but different
				// string instance keeps the old reference.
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
		/// The lifted != on Nullable&lt;float&gt; treats two nulls as equal and null versus a
		/// number as different. For example, setting null over 2.5 assigns, but setting null over
		/// null does not.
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
				if ((this._PileLength != value))
				{
					this._PileLength = value;
				}
			}
		}
		
		/// <summary>
		/// PileDiameter is NVarChar(16) text, not a number, so numeric use requires parsing by the
		/// caller.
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
		
		/// <summary>
		/// ConcreteStrength is text of at most 8 characters, stored as NVarChar(8).
		/// </summary>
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
		/// A SQL Float maps to an 8-byte double, so the coordinates keep more precision than the
		/// Real columns here, which map to float.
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
		/// ShangGangZheng is a nullable NVarChar(16) column, so it holds at most 16 characters or
		/// null.
		/// </summary>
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
		
		/// <summary>
		/// ComId is nullable text, unlike the Guid company ids further down.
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
		/// reviewId, reviewName, reviewStamp, reviewTime and reviewMessage are each nullable on
		/// their own, so a row may carry any subset of them.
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
		
		/// <summary>
		/// reviewMessage allows up to 100 characters, the longest review text column.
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
		/// planCode is nullable VarChar(48), while planId below it is always present.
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
		/// startMileage is Int NOT NULL, so a 0 in a loaded row is a stored value, not a missing
		/// one.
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
		/// Integrity is the widest text column here, at NVarChar(255).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Integrity", DbType="NVarChar(255)")]
		public string Integrity
		{
			get
			{
				return this._Integrity;
			}
			set
			{
				if ((this._Integrity != value))
				{
					this._Integrity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResultPileLength", DbType="Real")]
		public System.Nullable<float> ResultPileLength
		{
			get
			{
				return this._ResultPileLength;
			}
			set
			{
				if ((this._ResultPileLength != value))
				{
					this._ResultPileLength = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResultVelocity", DbType="SmallInt")]
		public System.Nullable<short> ResultVelocity
		{
			get
			{
				return this._ResultVelocity;
			}
			set
			{
				if ((this._ResultVelocity != value))
				{
					this._ResultVelocity = value;
				}
			}
		}
		
		/// <summary>
		/// ChannelId is a nullable int, so a row with no channel yields null here rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChannelId", DbType="Int")]
		public System.Nullable<int> ChannelId
		{
			get
			{
				return this._ChannelId;
			}
			set
			{
				if ((this._ChannelId != value))
				{
					this._ChannelId = value;
				}
			}
		}
		
		/// <summary>
		/// AnalysisId is stored as VarChar(36) text rather than UniqueIdentifier, so it cannot be
		/// compared directly with the Guid ids in this class.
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
		/// testWay is a non-nullable TinyInt, so every loaded row has a byte value here.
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
		/// testTarget is non-Unicode VarChar(50) and nullable.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileDefect1", DbType="Real")]
		public System.Nullable<float> PileDefect1
		{
			get
			{
				return this._PileDefect1;
			}
			set
			{
				if ((this._PileDefect1 != value))
				{
					this._PileDefect1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileDefect2", DbType="Real")]
		public System.Nullable<float> PileDefect2
		{
			get
			{
				return this._PileDefect2;
			}
			set
			{
				if ((this._PileDefect2 != value))
				{
					this._PileDefect2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileDefect3", DbType="Real")]
		public System.Nullable<float> PileDefect3
		{
			get
			{
				return this._PileDefect3;
			}
			set
			{
				// This is the last column setter and uses the same lifted-null comparison as the
				// other nullable Real fields.
				if ((this._PileDefect3 != value))
				{
					this._PileDefect3 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

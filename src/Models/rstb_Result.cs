/*
 * Maps rows of dbo.rstb_Result to objects keyed by a caller-assigned Guid. Each row pairs several
 * Guid identifiers with separate name columns and holds a mileage range, text fields, a byte flag
 * and creation data, plus optional review, verify and second-test entries. Every setter ignores
 * equal values and otherwise runs the Changing hook, PropertyChanging, the field write,
 * PropertyChanged and the Changed hook, in that order. Because the attributes give the backing
 * fields as Storage, rows loaded by LINQ to SQL fill the fields without firing any of these.
 * Column limits live only in the DbType strings.
 */
#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_Result")]
	public partial class rstb_Result : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// All instances share this one argument object, which has an empty name. A
		/// PropertyChanging handler therefore knows only that this row is about to change, not
		/// which of its columns.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _resultId;

		private string _resultCode;

		private int _resultNum;

		private System.Guid _xmId;

		private string _xmName;

		private System.Guid _projectId;

		private string _projectName;

		private System.Guid _planId;

		private string _planCode;

		private string _mileageFlag;

		private int _startMileage;

		private int _endMileage;

		private string _testStandard;

		private string _testResult;

		private byte _resultFlag;

		private System.Guid _sgXmComId;

		private string _sgXmComName;

		private System.Guid _jcXmComId;

		private string _jcXmComName;

		private System.Guid _testId;

		private string _testName;

		private System.Guid _createId;

		private string _createName;

		private System.DateTime _createTime;

		/// <summary>
		/// The review, verify and second-test members are the only Guid and DateTime values in this
		/// class declared nullable. These columns can stay empty on a stored row, while every other
		/// Guid and DateTime column must hold a value.
		/// </summary>
		private System.Nullable<System.Guid> _reviewId;

		private string _reviewName;

		private System.Nullable<System.DateTime> _reviewTime;

		private System.Nullable<System.Guid> _verifyId;

		private string _verifyName;

		private System.Nullable<System.DateTime> _verifyTime;

		private System.Nullable<System.Guid> _testId2;

		private string _testName2;

		private string _serialNo;

		#region Extensibility Method Definitions
		/// <summary>
		/// These are partial hooks. A hook with no implementing declaration anywhere is removed
		/// along with its calls. Where one exists, a Changing hook sees the new value before the
		/// field changes, and throwing from it stops the assignment before any event is raised.
		/// </summary>
		partial void OnCreated();
		partial void OnresultIdChanging(System.Guid value);
		partial void OnresultIdChanged();
		partial void OnresultCodeChanging(string value);
		partial void OnresultCodeChanged();
		partial void OnresultNumChanging(int value);
		partial void OnresultNumChanged();
		partial void OnxmIdChanging(System.Guid value);
		partial void OnxmIdChanged();
		partial void OnxmNameChanging(string value);
		partial void OnxmNameChanged();
		partial void OnprojectIdChanging(System.Guid value);
		partial void OnprojectIdChanged();
		partial void OnprojectNameChanging(string value);
		partial void OnprojectNameChanged();
		partial void OnplanIdChanging(System.Guid value);
		partial void OnplanIdChanged();
		partial void OnplanCodeChanging(string value);
		partial void OnplanCodeChanged();
		partial void OnmileageFlagChanging(string value);
		partial void OnmileageFlagChanged();
		partial void OnstartMileageChanging(int value);
		partial void OnstartMileageChanged();
		partial void OnendMileageChanging(int value);
		partial void OnendMileageChanged();
		partial void OntestStandardChanging(string value);
		partial void OntestStandardChanged();
		partial void OntestResultChanging(string value);
		partial void OntestResultChanged();
		partial void OnresultFlagChanging(byte value);
		partial void OnresultFlagChanged();
		partial void OnsgXmComIdChanging(System.Guid value);
		partial void OnsgXmComIdChanged();
		partial void OnsgXmComNameChanging(string value);
		partial void OnsgXmComNameChanged();
		partial void OnjcXmComIdChanging(System.Guid value);
		partial void OnjcXmComIdChanged();
		partial void OnjcXmComNameChanging(string value);
		partial void OnjcXmComNameChanged();
		partial void OntestIdChanging(System.Guid value);
		partial void OntestIdChanged();
		partial void OntestNameChanging(string value);
		partial void OntestNameChanged();
		partial void OncreateIdChanging(System.Guid value);
		partial void OncreateIdChanged();
		partial void OncreateNameChanging(string value);
		partial void OncreateNameChanged();
		partial void OncreateTimeChanging(System.DateTime value);
		partial void OncreateTimeChanged();
		partial void OnreviewIdChanging(System.Nullable<System.Guid> value);
		partial void OnreviewIdChanged();
		partial void OnreviewNameChanging(string value);
		partial void OnreviewNameChanged();
		partial void OnreviewTimeChanging(System.Nullable<System.DateTime> value);
		partial void OnreviewTimeChanged();
		partial void OnverifyIdChanging(System.Nullable<System.Guid> value);
		partial void OnverifyIdChanged();
		partial void OnverifyNameChanging(string value);
		partial void OnverifyNameChanged();
		partial void OnverifyTimeChanging(System.Nullable<System.DateTime> value);
		partial void OnverifyTimeChanged();
		partial void OntestId2Changing(System.Nullable<System.Guid> value);
		partial void OntestId2Changed();
		partial void OntestName2Changing(string value);
		partial void OntestName2Changed();
		partial void OnserialNoChanging(string value);
		partial void OnserialNoChanged();
		#endregion

		/// <summary>
		/// Runs only OnCreated. Every NOT NULL string starts as null, every non-nullable Guid and
		/// DateTime starts at its default, and the nullable members start as null.
		/// </summary>
		public rstb_Result()
		{
			OnCreated();
		}

		/// <summary>
		/// The primary key is not database-generated, so the Guid assigned here is the one inserted
		/// and must be set before submitting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resultId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid resultId
		{
			get
			{
				return this._resultId;
			}
			set
			{
				if ((this._resultId != value))
				{
					this.OnresultIdChanging(value);
					this.SendPropertyChanging();
					this._resultId = value;
					this.SendPropertyChanged("resultId");
					this.OnresultIdChanged();
				}
			}
		}

		/// <summary>
		/// A non-Unicode code of at most 20 characters, required by the column but not checked by
		/// the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resultCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string resultCode
		{
			get
			{
				return this._resultCode;
			}
			set
			{
				if ((this._resultCode != value))
				{
					this.OnresultCodeChanging(value);
					this.SendPropertyChanging();
					this._resultCode = value;
					this.SendPropertyChanged("resultCode");
					this.OnresultCodeChanged();
				}
			}
		}

		/// <summary>
		/// Stored as given. Nothing in this class increments resultNum or checks that it is unique.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resultNum", DbType="Int NOT NULL")]
		public int resultNum
		{
			get
			{
				return this._resultNum;
			}
			set
			{
				if ((this._resultNum != value))
				{
					this.OnresultNumChanging(value);
					this.SendPropertyChanging();
					this._resultNum = value;
					this.SendPropertyChanged("resultNum");
					this.OnresultNumChanged();
				}
			}
		}

		/// <summary>
		/// The Guid column and xmName are independent: setting one never updates the other, so
		/// keeping them consistent is up to whoever assigns them.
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
					this.OnxmIdChanging(value);
					this.SendPropertyChanging();
					this._xmId = value;
					this.SendPropertyChanged("xmId");
					this.OnxmIdChanged();
				}
			}
		}

		/// <summary>
		/// A Unicode name of at most 100 characters. It must be non-null before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string xmName
		{
			get
			{
				return this._xmName;
			}
			set
			{
				if ((this._xmName != value))
				{
					this.OnxmNameChanging(value);
					this.SendPropertyChanging();
					this._xmName = value;
					this.SendPropertyChanged("xmName");
					this.OnxmNameChanged();
				}
			}
		}

		/// <summary>
		/// The projectId column is set separately from projectName, and neither setter touches the
		/// other.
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
					this.OnprojectIdChanging(value);
					this.SendPropertyChanging();
					this._projectId = value;
					this.SendPropertyChanged("projectId");
					this.OnprojectIdChanged();
				}
			}
		}

		/// <summary>
		/// A Unicode column of at most 100 characters, NOT NULL.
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
				if ((this._projectName != value))
				{
					this.OnprojectNameChanging(value);
					this.SendPropertyChanging();
					this._projectName = value;
					this.SendPropertyChanged("projectName");
					this.OnprojectNameChanged();
				}
			}
		}

		/// <summary>
		/// The planId column is NOT NULL, but the planCode beside it is nullable, so a row may hold
		/// a plan id with no code.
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
					this.OnplanIdChanging(value);
					this.SendPropertyChanging();
					this._planId = value;
					this.SendPropertyChanged("planId");
					this.OnplanIdChanged();
				}
			}
		}

		/// <summary>
		/// A nullable VarChar(48). Null is a valid stored value, and the string comparison treats
		/// null and an empty string as different.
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
					this.OnplanCodeChanging(value);
					this.SendPropertyChanging();
					this._planCode = value;
					this.SendPropertyChanged("planCode");
					this.OnplanCodeChanged();
				}
			}
		}

		/// <summary>
		/// A non-Unicode column of at most 10 characters that must be non-null on insert.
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
					this.OnmileageFlagChanging(value);
					this.SendPropertyChanging();
					this._mileageFlag = value;
					this.SendPropertyChanged("mileageFlag");
					this.OnmileageFlagChanged();
				}
			}
		}

		/// <summary>
		/// startMileage and endMileage are separate Int columns. No setter compares them, so a row
		/// with startMileage greater than endMileage is accepted, for example 500 and 100.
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
					this.OnstartMileageChanging(value);
					this.SendPropertyChanging();
					this._startMileage = value;
					this.SendPropertyChanged("startMileage");
					this.OnstartMileageChanged();
				}
			}
		}

		/// <summary>
		/// Stored exactly as assigned. Its default is 0, which is indistinguishable from a
		/// deliberate zero.
		/// </summary>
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
					this.OnendMileageChanging(value);
					this.SendPropertyChanging();
					this._endMileage = value;
					this.SendPropertyChanged("endMileage");
					this.OnendMileageChanged();
				}
			}
		}

		/// <summary>
		/// A Unicode column of up to 500 characters that must not be null. Longer text is rejected
		/// only by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testStandard", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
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
					this.OntestStandardChanging(value);
					this.SendPropertyChanging();
					this._testStandard = value;
					this.SendPropertyChanged("testStandard");
					this.OntestStandardChanged();
				}
			}
		}

		/// <summary>
		/// The longest text column here, at up to 1000 Unicode characters, and NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testResult", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string testResult
		{
			get
			{
				return this._testResult;
			}
			set
			{
				if ((this._testResult != value))
				{
					this.OntestResultChanging(value);
					this.SendPropertyChanging();
					this._testResult = value;
					this.SendPropertyChanged("testResult");
					this.OntestResultChanged();
				}
			}
		}

		/// <summary>
		/// A TinyInt held as byte (0 to 255). The class gives no meaning to particular values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resultFlag", DbType="TinyInt NOT NULL")]
		public byte resultFlag
		{
			get
			{
				return this._resultFlag;
			}
			set
			{
				if ((this._resultFlag != value))
				{
					this.OnresultFlagChanging(value);
					this.SendPropertyChanging();
					this._resultFlag = value;
					this.SendPropertyChanged("resultFlag");
					this.OnresultFlagChanged();
				}
			}
		}

		/// <summary>
		/// A required Guid. Its matching name is stored in sgXmComName and is not updated from
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sgXmComId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid sgXmComId
		{
			get
			{
				return this._sgXmComId;
			}
			set
			{
				if ((this._sgXmComId != value))
				{
					this.OnsgXmComIdChanging(value);
					this.SendPropertyChanging();
					this._sgXmComId = value;
					this.SendPropertyChanged("sgXmComId");
					this.OnsgXmComIdChanged();
				}
			}
		}

		/// <summary>
		/// A Unicode column of at most 100 characters, NOT NULL, set independently of sgXmComId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sgXmComName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string sgXmComName
		{
			get
			{
				return this._sgXmComName;
			}
			set
			{
				if ((this._sgXmComName != value))
				{
					this.OnsgXmComNameChanging(value);
					this.SendPropertyChanging();
					this._sgXmComName = value;
					this.SendPropertyChanged("sgXmComName");
					this.OnsgXmComNameChanged();
				}
			}
		}

		/// <summary>
		/// A required Guid, kept separate from jcXmComName in the same way as the sg pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jcXmComId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid jcXmComId
		{
			get
			{
				return this._jcXmComId;
			}
			set
			{
				if ((this._jcXmComId != value))
				{
					this.OnjcXmComIdChanging(value);
					this.SendPropertyChanging();
					this._jcXmComId = value;
					this.SendPropertyChanged("jcXmComId");
					this.OnjcXmComIdChanged();
				}
			}
		}

		/// <summary>
		/// At most 100 Unicode characters and NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jcXmComName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string jcXmComName
		{
			get
			{
				return this._jcXmComName;
			}
			set
			{
				if ((this._jcXmComName != value))
				{
					this.OnjcXmComNameChanging(value);
					this.SendPropertyChanging();
					this._jcXmComName = value;
					this.SendPropertyChanged("jcXmComName");
					this.OnjcXmComNameChanged();
				}
			}
		}

		/// <summary>
		/// A required Guid. testId2 further down is the nullable counterpart.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid testId
		{
			get
			{
				return this._testId;
			}
			set
			{
				if ((this._testId != value))
				{
					this.OntestIdChanging(value);
					this.SendPropertyChanging();
					this._testId = value;
					this.SendPropertyChanged("testId");
					this.OntestIdChanged();
				}
			}
		}

		/// <summary>
		/// A required name of at most 16 Unicode characters, paired by convention only with testId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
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
					this.OntestNameChanging(value);
					this.SendPropertyChanging();
					this._testName = value;
					this.SendPropertyChanged("testName");
					this.OntestNameChanged();
				}
			}
		}

		/// <summary>
		/// A required Guid that is not filled in automatically. Like every other Guid column here,
		/// the caller supplies it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid createId
		{
			get
			{
				return this._createId;
			}
			set
			{
				if ((this._createId != value))
				{
					this.OncreateIdChanging(value);
					this.SendPropertyChanging();
					this._createId = value;
					this.SendPropertyChanged("createId");
					this.OncreateIdChanged();
				}
			}
		}

		/// <summary>
		/// At most 16 Unicode characters, NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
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
					this.OncreateNameChanging(value);
					this.SendPropertyChanging();
					this._createName = value;
					this.SendPropertyChanged("createName");
					this.OncreateNameChanged();
				}
			}
		}

		/// <summary>
		/// Left at default(DateTime) by the constructor, a value the SQL Server datetime type
		/// cannot store, so it must be set before insert.
		/// </summary>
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
					this.OncreateTimeChanging(value);
					this.SendPropertyChanging();
					this._createTime = value;
					this.SendPropertyChanged("createTime");
					this.OncreateTimeChanged();
				}
			}
		}

		/// <summary>
		/// Null means no review has been recorded. The lifted != operator treats null-to-null as no
		/// change and null-to-Guid as a change.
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
					this.OnreviewIdChanging(value);
					this.SendPropertyChanging();
					this._reviewId = value;
					this.SendPropertyChanged("reviewId");
					this.OnreviewIdChanged();
				}
			}
		}

		/// <summary>
		/// A nullable name of at most 16 characters. It may be set or cleared independently of
		/// reviewId and reviewTime.
		/// </summary>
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
					this.OnreviewNameChanging(value);
					this.SendPropertyChanging();
					this._reviewName = value;
					this.SendPropertyChanged("reviewName");
					this.OnreviewNameChanged();
				}
			}
		}

		/// <summary>
		/// A nullable DateTime. Comparison is lifted, and when both sides have values only ticks
		/// are compared, so changing only Kind is ignored.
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
					this.OnreviewTimeChanging(value);
					this.SendPropertyChanging();
					this._reviewTime = value;
					this.SendPropertyChanged("reviewTime");
					this.OnreviewTimeChanged();
				}
			}
		}

		/// <summary>
		/// Null means no verification has been recorded, under the same comparison rules as
		/// reviewId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_verifyId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> verifyId
		{
			get
			{
				return this._verifyId;
			}
			set
			{
				if ((this._verifyId != value))
				{
					this.OnverifyIdChanging(value);
					this.SendPropertyChanging();
					this._verifyId = value;
					this.SendPropertyChanged("verifyId");
					this.OnverifyIdChanged();
				}
			}
		}

		/// <summary>
		/// A nullable name of at most 16 characters, with no check tying it to verifyId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_verifyName", DbType="NVarChar(16)")]
		public string verifyName
		{
			get
			{
				return this._verifyName;
			}
			set
			{
				if ((this._verifyName != value))
				{
					this.OnverifyNameChanging(value);
					this.SendPropertyChanging();
					this._verifyName = value;
					this.SendPropertyChanged("verifyName");
					this.OnverifyNameChanged();
				}
			}
		}

		/// <summary>
		/// A nullable DateTime mapped to the datetime type, so it has that type's range and
		/// precision.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_verifyTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> verifyTime
		{
			get
			{
				return this._verifyTime;
			}
			set
			{
				if ((this._verifyTime != value))
				{
					this.OnverifyTimeChanging(value);
					this.SendPropertyChanging();
					this._verifyTime = value;
					this.SendPropertyChanged("verifyTime");
					this.OnverifyTimeChanged();
				}
			}
		}

		/// <summary>
		/// The nullable counterpart of testId, which can stay empty on a stored row.
		/// </summary>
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
					this.OntestId2Changing(value);
					this.SendPropertyChanging();
					this._testId2 = value;
					this.SendPropertyChanged("testId2");
					this.OntestId2Changed();
				}
			}
		}

		/// <summary>
		/// A nullable name of at most 16 characters paired with testId2.
		/// </summary>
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
					this.OntestName2Changing(value);
					this.SendPropertyChanging();
					this._testName2 = value;
					this.SendPropertyChanged("testName2");
					this.OntestName2Changed();
				}
			}
		}

		/// <summary>
		/// Unlike SerialNo in rstb_EvdData, which is NVarChar(24) NOT NULL, this column is nullable
		/// non-Unicode text of up to 48 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serialNo", DbType="VarChar(48)")]
		public string serialNo
		{
			get
			{
				return this._serialNo;
			}
			set
			{
				if ((this._serialNo != value))
				{
					this.OnserialNoChanging(value);
					this.SendPropertyChanging();
					this._serialNo = value;
					this.SendPropertyChanged("serialNo");
					this.OnserialNoChanged();
				}
			}
		}

		/// <summary>
		/// The event field is null until a handler is added, so both raise methods check it before
		/// calling.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Protected virtual, so a subclass can alter delivery. Every setter calls it just before
		/// its field changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds new arguments carrying the property name on every call, so handlers can filter by
		/// column.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591

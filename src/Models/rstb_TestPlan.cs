/*
 * Maps one row of dbo.rstb_TestPlan to an object for LINQ to SQL, with planId as the primary key.
 * Each property carries a Column attribute naming its backing field and SQL type. Every setter
 * follows one order: skip if the new value equals the field, raise PropertyChanging, assign, then
 * raise PropertyChanged with the property name, so a DataContext that listens can record original
 * values before the first change. Columns declared NOT NULL use plain Guid, int, byte and DateTime
 * types, while nullable columns use Nullable<T> or string. The object holds no logic beyond
 * storing values and reporting changes.
 */
namespace TaldaFen.Models
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_TestPlan")]
	public class rstb_TestPlan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing fields hold the raw column values; LINQ to SQL fills them directly through the
		/// Storage names in the Column attributes, so loading a row does not run the setters or
		/// raise change events.
		/// </summary>
		private System.Guid _planId;
		
		private int _planNum;
		
		private string _planCode;
		
		private System.Guid _xmId;
		
		private System.Guid _projectId;
		
		private string _mileageFlag;
		
		private int _startMileage;
		
		private int _endMileage;
		
		private string _buildTypeCode;
		
		private byte _planFlag;
		
		private string _planRemark;
		
		private System.Guid _sgComId;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		private System.Guid _jlComId;
		
		private string _verifyName;
		
		private System.Nullable<System.DateTime> _verifyTime;
		
		private System.Guid _jcComId;
		
		private string _acceptName;
		
		private System.Nullable<System.DateTime> _acceptTime;
		
		private string _serialNo;
		
		private System.Nullable<System.Guid> _createId;
		
		private System.Nullable<System.Guid> _verifyId;
		
		private System.Nullable<System.Guid> _acceptId;
		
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
		/// Default constructor
		/// </summary>
		public rstb_TestPlan()
		{
		}

		/// <summary>
		/// IsPrimaryKey marks this column as the row's identity for LINQ to SQL; with the empty
		/// constructor, a new object holds Guid.Empty here until it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid planId
		{
			get
			{
				return this._planId;
			}
			set
			{
				// Guid != compares the whole value, so setting the same key again raises nothing.
				if ((this._planId != value))
				{
					this.SendPropertyChanging();
					this._planId = value;
					this.SendPropertyChanged("planId");
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, which cannot hold a missing value; a new object holds
		/// 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planNum", DbType="Int NOT NULL")]
		public int planNum
		{
			get
			{
				return this._planNum;
			}
			set
			{
				if ((this._planNum != value))
				{
					this.SendPropertyChanging();
					this._planNum = value;
					this.SendPropertyChanged("planNum");
				}
			}
		}
		
		/// <summary>
		/// VarChar(48) accepts null and has no CanBeNull setting, so null passes through to the
		/// column; VarChar stores non-Unicode text, unlike the NVarChar columns in this class.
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
					this.SendPropertyChanging();
					this._planCode = value;
					this.SendPropertyChanged("planCode");
				}
			}
		}
		
		/// <summary>
		/// The NOT NULL Guid columns xmId, projectId, sgComId, jlComId and jcComId are plain Guids,
		/// so an unset one is written as Guid.Empty rather than rejected.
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
					this.SendPropertyChanging();
					this._xmId = value;
					this.SendPropertyChanged("xmId");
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
					this.SendPropertyChanging();
					this._projectId = value;
					this.SendPropertyChanged("projectId");
				}
			}
		}
		
		/// <summary>
		/// The strings marked CanBeNull=false (mileageFlag, buildTypeCode, createName) start as
		/// null in a new object and must be set before insert, since their columns reject null.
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
					this.SendPropertyChanging();
					this._mileageFlag = value;
					this.SendPropertyChanged("mileageFlag");
				}
			}
		}
		
		/// <summary>
		/// startMileage and endMileage are stored exactly as given; the setters do not compare them
		/// with each other.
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
					this.SendPropertyChanging();
					this._startMileage = value;
					this.SendPropertyChanged("startMileage");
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
					this.SendPropertyChanging();
					this._endMileage = value;
					this.SendPropertyChanged("endMileage");
				}
			}
		}
		
		/// <summary>
		/// VarChar(2) holds at most two characters; the setter does not check length, so a longer
		/// value is refused only when the row is written.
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
					this.SendPropertyChanging();
					this._buildTypeCode = value;
					this.SendPropertyChanged("buildTypeCode");
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so both sides share the range 0 to 255 and no conversion can
		/// overflow.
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
					this.SendPropertyChanging();
					this._planFlag = value;
					this.SendPropertyChanged("planFlag");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(255) stores Unicode text of up to 255 characters and accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planRemark", DbType="NVarChar(255)")]
		public string planRemark
		{
			get
			{
				return this._planRemark;
			}
			set
			{
				if ((this._planRemark != value))
				{
					this.SendPropertyChanging();
					this._planRemark = value;
					this.SendPropertyChanged("planRemark");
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
					this.SendPropertyChanging();
					this._sgComId = value;
					this.SendPropertyChanged("sgComId");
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
					this.SendPropertyChanging();
					this._createName = value;
					this.SendPropertyChanged("createName");
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL maps to a non-nullable DateTime whose default is DateTime.MinValue;
		/// SQL Server's datetime type starts in the year 1753, so createTime must be set before an
		/// insert or the write fails.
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
					this.SendPropertyChanging();
					this._createTime = value;
					this.SendPropertyChanged("createTime");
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
					this.SendPropertyChanging();
					this._jlComId = value;
					this.SendPropertyChanged("jlComId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_verifyName", DbType="NVarChar(20)")]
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
					this.SendPropertyChanging();
					this._verifyName = value;
					this.SendPropertyChanged("verifyName");
				}
			}
		}
		
		/// <summary>
		/// Nullable columns such as verifyTime use Nullable&lt;DateTime&gt;; the lifted != treats
		/// two nulls as equal and null against a value as different, so clearing an already empty
		/// field raises nothing.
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
					this.SendPropertyChanging();
					this._verifyTime = value;
					this.SendPropertyChanged("verifyTime");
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
					this.SendPropertyChanging();
					this._jcComId = value;
					this.SendPropertyChanged("jcComId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptName", DbType="NVarChar(20)")]
		public string acceptName
		{
			get
			{
				return this._acceptName;
			}
			set
			{
				if ((this._acceptName != value))
				{
					this.SendPropertyChanging();
					this._acceptName = value;
					this.SendPropertyChanged("acceptName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> acceptTime
		{
			get
			{
				return this._acceptTime;
			}
			set
			{
				if ((this._acceptTime != value))
				{
					this.SendPropertyChanging();
					this._acceptTime = value;
					this.SendPropertyChanged("acceptTime");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._serialNo = value;
					this.SendPropertyChanged("serialNo");
				}
			}
		}
		
		/// <summary>
		/// createId, verifyId and acceptId are nullable Guids, so unlike the NOT NULL ids above
		/// they can be left unset and are written as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> createId
		{
			get
			{
				return this._createId;
			}
			set
			{
				if ((this._createId != value))
				{
					this.SendPropertyChanging();
					this._createId = value;
					this.SendPropertyChanged("createId");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._verifyId = value;
					this.SendPropertyChanged("verifyId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> acceptId
		{
			get
			{
				return this._acceptId;
			}
			set
			{
				if ((this._acceptId != value))
				{
					this.SendPropertyChanging();
					this._acceptId = value;
					this.SendPropertyChanged("acceptId");
				}
			}
		}
		
		/// <summary>
		/// testWay is TinyInt NOT NULL like planFlag, so a new object starts at 0.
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
					this.SendPropertyChanging();
					this._testWay = value;
					this.SendPropertyChanged("testWay");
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
					this.SendPropertyChanging();
					this._testStandard = value;
					this.SendPropertyChanged("testStandard");
				}
			}
		}
		
		/// <summary>
		/// testId, testName, testId2 and testName2 are separate nullable columns; nothing here
		/// requires a name when an id is set, or the reverse.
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
					this.SendPropertyChanging();
					this._testId = value;
					this.SendPropertyChanged("testId");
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
					this.SendPropertyChanging();
					this._testName = value;
					this.SendPropertyChanged("testName");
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
					this.SendPropertyChanging();
					this._testId2 = value;
					this.SendPropertyChanged("testId2");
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
					this.SendPropertyChanging();
					this._testName2 = value;
					this.SendPropertyChanged("testName2");
				}
			}
		}
		
		/// <summary>
		/// Char(32) is fixed length, so SQL Server pads a shorter value with trailing spaces; a
		/// later read returns the padded string, which then compares unequal to the unpadded one in
		/// the setter.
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
					this.SendPropertyChanging();
					this._testStamp = value;
					this.SendPropertyChanged("testStamp");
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
					this.SendPropertyChanging();
					this._testStamp2 = value;
					this.SendPropertyChanged("testStamp2");
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) and nullable; as with every string setter here, the length is not checked
		/// before the row is written.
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
					this.SendPropertyChanging();
					this._testTarget = value;
					this.SendPropertyChanged("testTarget");
				}
			}
		}

        /// <summary>
        /// A single static args object with an empty name is shared by every instance and setter,
        /// so PropertyChanging never says which property is changing; PropertyChanged, by contrast,
        /// gets a new args object naming the property each time.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises PropertyChanging only when at least one handler is attached; the setters call it
        /// before assigning, so a handler still reads the old value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Called after the field is assigned, so handlers read the new value through the property
        /// named in the args; both methods are virtual, so a subclass can change how changes are
        /// reported.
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

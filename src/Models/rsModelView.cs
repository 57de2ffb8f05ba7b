/*
 * Maps six SQL Server tables or views to LINQ to SQL entity classes through attributes, so a
 * DataContext can query them and, for five of them, track edits and write them back. Each mapped
 * column pairs a private storage field, named in the Storage argument, with a public property;
 * LINQ to SQL fills the field directly when it loads a row, so loading raises no events. In the
 * five tracked classes every setter compares, raises PropertyChanging, writes the field, then
 * raises PropertyChanged, and the DataContext relies on that order to keep the original value for
 * its UPDATE. The to-do list class has neither these events nor a primary key, so it can only be
 * read.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;
using System;

namespace TaldaFen.Models
{
	/// <summary>
	/// Maps one row of dbo.rstb_TestPlanPile: a database-numbered row keyed by ID, tied to a plan
	/// by planId, with the pile's measurements stored as short strings. Nothing in this mapping
	/// makes planId unique, so many rows can share one plan.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_TestPlanPile")]
	public class rstb_TestPlanPile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args instance, built once for the class and reused by every SendPropertyChanging
		/// call, so raising PropertyChanging allocates nothing; since it is the same for every
		/// property, handlers learn which property changed from the PropertyChanged that follows.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Guid _planId;
		
		private string _pileNo;
		
		private string _pileTopHeight;
		
		private string _pileBottomHeight;
		
		private string _pileLength;
		
		private string _pileDiameter;
		
		private string _pileTong;
		
		private string _pileLoad;
		
		private string _constuctDate;
		
		private string _pileType;

        /// <summary>
        /// Every field starts at its type's default, which leaves the string columns null until
        /// assigned, and their NOT NULL columns reject a null on insert.
        /// </summary>
        public rstb_TestPlanPile()
		{
		}

        /// <summary>
        /// IDENTITY column: with IsDbGenerated, LINQ to SQL leaves ID out of the INSERT, and
        /// AutoSync.OnInsert makes it read the new value back into _ID afterwards, so ID is only
        /// meaningful once SubmitChanges has inserted the row. As the primary key it also fixes the
        /// entity's identity, and LINQ to SQL refuses to submit an attached object whose key was
        /// changed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Equal values return early, so assigning the current value raises no events and
				// does not mark the entity as modified.
				if ((this._ID != value))
				{
					// Must come before the write: on the first PropertyChanging for an attached
					// entity the DataContext copies the object's current values as its original
					// state, and writing first would put the new value into that copy, so the
					// change would go undetected.
					this.SendPropertyChanging();
					this._ID = value;
					// The string must match the property name exactly, because listeners such as
					// data binding match on it; renaming the property without this string leaves
					// them watching a name that no longer exists.
					this.SendPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Links the pile to its plan; it is neither a key nor database-generated, so the caller
		/// sets it before insert.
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
					this.SendPropertyChanging();
					this._planId = value;
					this.SendPropertyChanged("planId");
				}
			}
		}

		/// <summary>
		/// VarChar(16) is non-Unicode and holds at most 16 characters, so a longer pile number does
		/// not fit the column; CanBeNull=false tells LINQ to SQL the column takes no null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileNo", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
		public string pileNo
		{
			get
			{
				return this._pileNo;
			}
			set
			{
				if ((this._pileNo != value))
				{
					this.SendPropertyChanging();
					this._pileNo = value;
					this.SendPropertyChanged("pileNo");
				}
			}
		}

		/// <summary>
		/// Stored as text of up to 10 characters rather than as a number, so the setter's check
		/// compares strings: "10.0" replacing "10" counts as a change and is written back even
		/// though the numbers are equal. The same holds for pileBottomHeight, pileLength,
		/// pileDiameter, pileTong and pileLoad below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileTopHeight", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string pileTopHeight
		{
			get
			{
				return this._pileTopHeight;
			}
			set
			{
				if ((this._pileTopHeight != value))
				{
					this.SendPropertyChanging();
					this._pileTopHeight = value;
					this.SendPropertyChanged("pileTopHeight");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileBottomHeight", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string pileBottomHeight
		{
			get
			{
				return this._pileBottomHeight;
			}
			set
			{
				if ((this._pileBottomHeight != value))
				{
					this.SendPropertyChanging();
					this._pileBottomHeight = value;
					this.SendPropertyChanged("pileBottomHeight");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileLength", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string pileLength
		{
			get
			{
				return this._pileLength;
			}
			set
			{
				if ((this._pileLength != value))
				{
					this.SendPropertyChanging();
					this._pileLength = value;
					this.SendPropertyChanged("pileLength");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileDiameter", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string pileDiameter
		{
			get
			{
				return this._pileDiameter;
			}
			set
			{
				if ((this._pileDiameter != value))
				{
					this.SendPropertyChanging();
					this._pileDiameter = value;
					this.SendPropertyChanged("pileDiameter");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileTong", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string pileTong
		{
			get
			{
				return this._pileTong;
			}
			set
			{
				if ((this._pileTong != value))
				{
					this.SendPropertyChanging();
					this._pileTong = value;
					this.SendPropertyChanged("pileTong");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileLoad", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string pileLoad
		{
			get
			{
				return this._pileLoad;
			}
			set
			{
				if ((this._pileLoad != value))
				{
					this.SendPropertyChanging();
					this._pileLoad = value;
					this.SendPropertyChanged("pileLoad");
				}
			}
		}

		/// <summary>
		/// Char(10) is fixed-length, so the database pads a shorter value with trailing spaces: an
		/// 8-character value is read back as 10 characters, and assigning the unpadded string again
		/// then counts as a change in the setter below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_constuctDate", DbType="Char(10) NOT NULL", CanBeNull=false)]
		public string constuctDate
		{
			get
			{
				return this._constuctDate;
			}
			set
			{
				if ((this._constuctDate != value))
				{
					this.SendPropertyChanging();
					this._constuctDate = value;
					this.SendPropertyChanged("constuctDate");
				}
			}
		}

		/// <summary>
		/// NVarChar stores Unicode, unlike the VarChar columns above, so any character fits within
		/// the 10-character limit; the same column shape appears as pileType on rstb_DTestPlan.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileType", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._pileType = value;
					this.SendPropertyChanged("pileType");
				}
			}
		}

		/// <summary>
		/// The DataContext subscribes to PropertyChanging when it attaches the entity and uses it
		/// to start tracking; because the events are field-like, null means nobody has subscribed.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Being virtual, it can be overridden to intercept notifications; with no subscriber
		/// nothing is raised and the setter just writes its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds new args on each call carrying propertyName, so each PropertyChanged tells
		/// listeners exactly which property was written; with no subscriber no args are created.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Maps dbo.rsview_TestPlanToDoList as read-only rows: the class has no change events and no
	/// member marked IsPrimaryKey, and LINQ to SQL refuses to insert, update or delete through a
	/// mapped type without a primary key, though queries work.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_TestPlanToDoList")]
	public class rsview_TestPlanToDoList
	{
		
		private string _xmName;
		
		private string _xmShortName;
		
		private string _projectName;
		
		private System.Guid _xmId;
		
		private System.Guid _projectId;
		
		private System.Guid _sgComId;
		
		private System.Guid _jlComId;
		
		private System.Guid _jcComId;
		
		/// <summary>
		/// Held as a plain int because the column is Int NOT NULL, so it is never null here, unlike
		/// total below.
		/// </summary>
		private int _planFlag;
		
		/// <summary>
		/// Nullable because the Int column allows NULL; a row whose total is NULL gives total ==
		/// null, not 0, so code reading it must handle both cases.
		/// </summary>
		private System.Nullable<int> _total;
		
		private System.Nullable<System.Guid> _JlbId;
		
		private System.Nullable<System.Guid> _SgbId;
		
		private System.Nullable<System.Guid> _JcbId;
		
		private string _JlbCode;
		
		private string _SgbCode;
		
		private string _JcbCode;
		
		private string _buildTypeCode;
		
		/// <summary>
		/// Setters in this class only compare and assign, raising nothing; values normally arrive
		/// through the storage fields when LINQ to SQL reads the view.
		/// </summary>
		public rsview_TestPlanToDoList()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._xmName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmShortName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string xmShortName
		{
			get
			{
				return this._xmShortName;
			}
			set
			{
				if ((this._xmShortName != value))
				{
					this._xmShortName = value;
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

		/// <summary>
		/// xmId and the four Guid columns after it are UniqueIdentifier NOT NULL and mapped to
		/// non-nullable Guid structs, so they always hold a value on a row read from the view.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planFlag", DbType="Int NOT NULL")]
		public int planFlag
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int")]
		public System.Nullable<int> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}

		/// <summary>
		/// JlbId, SgbId and JcbId and the three NVarChar(20) codes after them allow NULL, so any of
		/// them may be null on a row; a nullable comparison such as _JlbId != value treats null and
		/// a Guid as different and two nulls as equal.
		/// </summary>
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

		/// <summary>
		/// Unlike the code columns above, buildTypeCode is declared VarChar(10) NOT NULL, so it
		/// carries at most 10 non-Unicode characters and is mapped as never null.
		/// </summary>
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
	}
	
	/// <summary>
	/// Maps dbo.rstb_DTestPlan, one row per planId, holding layout, spacing, type and test-mode
	/// text plus three fixed-length document columns; it is tracked the same way as
	/// rstb_TestPlanPile, but no association is mapped between the two classes.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_DTestPlan")]
	public class rstb_DTestPlan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _planId;
		
		private string _pileLayout;
		
		private string _pileSpacing;
		
		private string _pileType;
		
		private string _testMode;
		
		private string _geologyDoc;
		
		private string _projectDoc;
		
		private string _pileDoc;
		
		public rstb_DTestPlan()
		{
		}
		
		/// <summary>
		/// Primary key that nothing generates: without IsDbGenerated LINQ to SQL sends whatever
		/// Guid the caller set, so each new plan needs a fresh Guid assigned before insert, and a
		/// repeated value collides with an existing key.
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
				if ((this._planId != value))
				{
					this.SendPropertyChanging();
					this._planId = value;
					this.SendPropertyChanged("planId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileLayout", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileLayout
		{
			get
			{
				return this._pileLayout;
			}
			set
			{
				if ((this._pileLayout != value))
				{
					this.SendPropertyChanging();
					this._pileLayout = value;
					this.SendPropertyChanged("pileLayout");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileSpacing", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileSpacing
		{
			get
			{
				return this._pileSpacing;
			}
			set
			{
				if ((this._pileSpacing != value))
				{
					this.SendPropertyChanging();
					this._pileSpacing = value;
					this.SendPropertyChanged("pileSpacing");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileType", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._pileType = value;
					this.SendPropertyChanged("pileType");
				}
			}
		}
		
		/// <summary>
		/// VarChar, so testMode is non-Unicode, unlike the NVarChar layout, spacing and type
		/// columns above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testMode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string testMode
		{
			get
			{
				return this._testMode;
			}
			set
			{
				if ((this._testMode != value))
				{
					this.SendPropertyChanging();
					this._testMode = value;
					this.SendPropertyChanged("testMode");
				}
			}
		}
		
		/// <summary>
		/// Char(32) is fixed-length and nullable: a null leaves the column NULL, while a shorter
		/// value is padded with trailing spaces to 32 characters when stored, as for projectDoc and
		/// pileDoc below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_geologyDoc", DbType="Char(32)")]
		public string geologyDoc
		{
			get
			{
				return this._geologyDoc;
			}
			set
			{
				if ((this._geologyDoc != value))
				{
					this.SendPropertyChanging();
					this._geologyDoc = value;
					this.SendPropertyChanged("geologyDoc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDoc", DbType="Char(32)")]
		public string projectDoc
		{
			get
			{
				return this._projectDoc;
			}
			set
			{
				if ((this._projectDoc != value))
				{
					this.SendPropertyChanging();
					this._projectDoc = value;
					this.SendPropertyChanged("projectDoc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileDoc", DbType="Char(32)")]
		public string pileDoc
		{
			get
			{
				return this._pileDoc;
			}
			set
			{
				if ((this._pileDoc != value))
				{
					this.SendPropertyChanging();
					this._pileDoc = value;
					this.SendPropertyChanged("pileDoc");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Maps dbo.rstb_sysSMS, a message row keyed by a caller-supplied smsId, with creator fields,
	/// an optional title and content, and the optional dataId, dealId and dealtime columns, which
	/// start out null on a new object.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysSMS")]
	public class rstb_sysSMS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _smsId;
		
		/// <summary>
		/// Byte matches TinyInt, so smsTypeId and smsFlag hold 0 to 255; a larger int cannot be
		/// assigned without an explicit cast.
		/// </summary>
		private byte _smsTypeId;
		
		private byte _smsFlag;
		
		private int _createId;
		
		private string _createName;
		
		/// <summary>
		/// Non-nullable DateTime: a row must have a createTime, and a value left at DateTime's
		/// default lies outside the range of SQL Server's datetime type, so submitting it fails.
		/// </summary>
		private System.DateTime _createTime;
		
		private string _title;
		
		private string _content;
		
		private System.Nullable<System.Guid> _dataId;
		
		private System.Nullable<System.Guid> _dealId;
		
		private System.Nullable<System.DateTime> _dealtime;

		public rstb_sysSMS()
		{
		}

        /// <summary>
        /// Key with no IsDbGenerated, so smsId is set by the caller before insert; once the entity
        /// is attached, LINQ to SQL rejects a change to it on submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_smsId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
		public System.Guid smsId
		{
			get
			{
				return this._smsId;
			}
			set
			{
				if ((this._smsId != value))
				{
					this.SendPropertyChanging();
					this._smsId = value;
					this.SendPropertyChanged("smsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smsTypeId", DbType="TinyInt NOT NULL")]
		public byte smsTypeId
		{
			get
			{
				return this._smsTypeId;
			}
			set
			{
				if ((this._smsTypeId != value))
				{
					this.SendPropertyChanging();
					this._smsTypeId = value;
					this.SendPropertyChanged("smsTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smsFlag", DbType="TinyInt NOT NULL")]
		public byte smsFlag
		{
			get
			{
				return this._smsFlag;
			}
			set
			{
				if ((this._smsFlag != value))
				{
					this.SendPropertyChanging();
					this._smsFlag = value;
					this.SendPropertyChanged("smsFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createId", DbType="Int NOT NULL")]
		public int createId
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
		
		/// <summary>
		/// createName is NOT NULL while title (NVarChar(50)) and content (NVarChar(500)) below
		/// accept null; text longer than those lengths does not fit.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", DbType="NVarChar(50)")]
		public string title
		{
			get
			{
				return this._title;
			}
			set
			{
				if ((this._title != value))
				{
					this.SendPropertyChanging();
					this._title = value;
					this.SendPropertyChanged("title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_content", DbType="NVarChar(500)")]
		public string content
		{
			get
			{
				return this._content;
			}
			set
			{
				if ((this._content != value))
				{
					this.SendPropertyChanging();
					this._content = value;
					this.SendPropertyChanged("content");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> dataId
		{
			get
			{
				return this._dataId;
			}
			set
			{
				if ((this._dataId != value))
				{
					this.SendPropertyChanging();
					this._dataId = value;
					this.SendPropertyChanged("dataId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dealId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> dealId
		{
			get
			{
				return this._dealId;
			}
			set
			{
				if ((this._dealId != value))
				{
					this.SendPropertyChanging();
					this._dealId = value;
					this.SendPropertyChanged("dealId");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime: null writes NULL, and the lifted != in the setter treats
		/// null-to-value and value-to-null both as changes, each raising the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dealtime", DbType="DateTime")]
		public System.Nullable<System.DateTime> dealtime
		{
			get
			{
				return this._dealtime;
			}
			set
			{
				if ((this._dealtime != value))
				{
					this.SendPropertyChanging();
					this._dealtime = value;
					this.SendPropertyChanged("dealtime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Maps dbo.rstb_KSFlowData: keyed by basicInfoId, so there is at most one row per basicInfoId,
	/// holding a byte flowFlag and optional review fields. rstb_EvdFlowData below has the same
	/// columns but spells its key BasicInfoId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_KSFlowData")]
	public class rstb_KSFlowData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _basicInfoId;
		
		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private string _reviewStamp;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;
		
		public rstb_KSFlowData()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_basicInfoId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
		public System.Guid basicInfoId
		{
			get
			{
				return this._basicInfoId;
			}
			set
			{
				if ((this._basicInfoId != value))
				{
					this.SendPropertyChanging();
					this._basicInfoId = value;
					this.SendPropertyChanged("basicInfoId");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable TinyInt, so a new row submits flowFlag as 0 unless it is set first.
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
					this.SendPropertyChanging();
					this._flowFlag = value;
					this.SendPropertyChanged("flowFlag");
				}
			}
		}
		
		/// <summary>
		/// The review columns are all nullable, so a row can exist with flowFlag set and no review
		/// recorded; reviewName is capped at 16 characters and reviewMessage at 100.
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
					this.SendPropertyChanging();
					this._reviewId = value;
					this.SendPropertyChanged("reviewId");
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
					this.SendPropertyChanging();
					this._reviewName = value;
					this.SendPropertyChanged("reviewName");
				}
			}
		}
		
		/// <summary>
		/// Fixed-length Char(32): a stored value shorter than 32 characters comes back padded with
		/// spaces, so an exact string comparison against the value originally assigned can fail.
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
					this.SendPropertyChanging();
					this._reviewStamp = value;
					this.SendPropertyChanged("reviewStamp");
				}
			}
		}
		
		/// <summary>
		/// SQL datetime stores time in steps of about 3 milliseconds, so a reviewTime read back may
		/// differ slightly from the value assigned.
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
					this.SendPropertyChanging();
					this._reviewTime = value;
					this.SendPropertyChanged("reviewTime");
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
					this.SendPropertyChanging();
					this._reviewMessage = value;
					this.SendPropertyChanged("reviewMessage");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	/// <summary>
	/// Maps dbo.rstb_EvdFlowData with the same columns and tracking as rstb_KSFlowData; the two
	/// classes share no base type, so code handling both must treat them separately.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_EvdFlowData")]
	public class rstb_EvdFlowData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _BasicInfoId;
		
		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private string _reviewStamp;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;
		
		public rstb_EvdFlowData()
		{
		}
		
		/// <summary>
		/// Caller-assigned primary key; the string raised below keeps the capital B to match this
		/// property's name, and LINQ to SQL's identity cache returns the same object when one
		/// DataContext loads the same BasicInfoId twice.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid BasicInfoId
		{
			get
			{
				return this._BasicInfoId;
			}
			set
			{
				if ((this._BasicInfoId != value))
				{
					this.SendPropertyChanging();
					this._BasicInfoId = value;
					this.SendPropertyChanged("BasicInfoId");
				}
			}
		}
		
		/// <summary>
		/// As in rstb_KSFlowData, a new row submits flowFlag as 0 unless it is set.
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
					this.SendPropertyChanging();
					this._flowFlag = value;
					this.SendPropertyChanged("flowFlag");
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
					this.SendPropertyChanging();
					this._reviewId = value;
					this.SendPropertyChanged("reviewId");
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
					this.SendPropertyChanging();
					this._reviewName = value;
					this.SendPropertyChanged("reviewName");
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
					this.SendPropertyChanging();
					this._reviewStamp = value;
					this.SendPropertyChanged("reviewStamp");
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
					this.SendPropertyChanging();
					this._reviewTime = value;
					this.SendPropertyChanged("reviewTime");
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
					this.SendPropertyChanging();
					this._reviewMessage = value;
					this.SendPropertyChanged("reviewMessage");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Setters call this only after the field holds the new value, so a handler reading the
		/// property inside PropertyChanged sees that new value.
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

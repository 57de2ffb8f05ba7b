/*
 * Maps three database objects to LINQ to SQL entity classes: a workflow action-event view, an
 * equipment-type/package-type table and a project table. Each property's Column attribute names
 * its backing field through Storage, so when a DataContext loads rows it writes those fields
 * directly and the setters run only when code assigns values. The view class only stores values.
 * The two table classes raise PropertyChanging before and PropertyChanged after every real change,
 * which LINQ to SQL change tracking relies on to find out which loaded entities were modified
 * before SubmitChanges builds its updates.
 */
using System;
using System.Web;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace TaldaFen.Models
{
#region rsview_sysWorkflowProcessActionEvent
	/// <summary>
	/// No column in this class is marked IsPrimaryKey, so a DataContext can query these rows but
	/// SubmitChanges will not insert, update or delete them, and loaded rows are not
	/// identity-tracked.
	/// </summary>
	[System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_sysWorkflowProcessActionEvent")]
	public class rsview_sysWorkflowProcessActionEvent
	{
		
		private int _ID;
		
		private string _WorkflowCode;
		
		private string _DataPrimaryKey;
		
		private string _ActionEventID;
		
		private int _FromState;
		
		private int _DataState;
		
		/// <summary>
		/// Nullable because the mapped column has no NOT NULL; a row with no assigned person loads
		/// as null rather than an empty Guid.
		/// </summary>
		private System.Nullable<System.Guid> _AssignPersonId;
		
		private string _OperateRemark;
		
		private System.Guid _OperatorId;
		
		private string _OperatorName;
		
		private System.DateTime _OperateTime;
		
		private string _AuthorityTag;
		
		private string _ActionEventName;
		
		private string _ActionEventDescription;
		
		public rsview_sysWorkflowProcessActionEvent()
		{
		}
		
		/// <summary>
		/// Storage points LINQ to SQL at _ID, so loading a row bypasses this setter; DbType only
		/// describes the column and is not checked on assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The inequality check only skips a redundant write; this class has no change
				// events, so a changed value is never reported to any tracker.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column never holds NULL, which it uses when
		/// translating null comparisons; nothing here stops code from assigning null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkflowCode", DbType="VarChar(50) NOT NULL", CanBeNull = false)]
		public string WorkflowCode
		{
			get
			{
				return this._WorkflowCode;
			}
			set
			{
				if ((this._WorkflowCode != value))
				{
					this._WorkflowCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataPrimaryKey", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string DataPrimaryKey
		{
			get
			{
				return this._DataPrimaryKey;
			}
			set
			{
				if ((this._DataPrimaryKey != value))
				{
					this._DataPrimaryKey = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActionEventID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ActionEventID
		{
			get
			{
				return this._ActionEventID;
			}
			set
			{
				if ((this._ActionEventID != value))
				{
					this._ActionEventID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromState", DbType="Int NOT NULL")]
		public int FromState
		{
			get
			{
				return this._FromState;
			}
			set
			{
				if ((this._FromState != value))
				{
					this._FromState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataState", DbType="Int NOT NULL")]
		public int DataState
		{
			get
			{
				return this._DataState;
			}
			set
			{
				if ((this._DataState != value))
				{
					this._DataState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssignPersonId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> AssignPersonId
		{
			get
			{
				return this._AssignPersonId;
			}
			set
			{
				// Lifted Guid? comparison: a stored null against a new Guid compares unequal and
				// the value is written, while null against null compares equal and nothing
				// happens.
				if ((this._AssignPersonId != value))
				{
					this._AssignPersonId = value;
				}
			}
		}
		
		/// <summary>
		/// No CanBeNull is given, so a string column defaults to nullable, matching the
		/// NVarChar(100) type without NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperateRemark", DbType="NVarChar(100)")]
		public string OperateRemark
		{
			get
			{
				return this._OperateRemark;
			}
			set
			{
				if ((this._OperateRemark != value))
				{
					this._OperateRemark = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid OperatorId
		{
			get
			{
				return this._OperatorId;
			}
			set
			{
				if ((this._OperatorId != value))
				{
					this._OperatorId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string OperatorName
		{
			get
			{
				return this._OperatorName;
			}
			set
			{
				if ((this._OperatorName != value))
				{
					this._OperatorName = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime is a value type, so an unloaded or unassigned instance holds DateTime.MinValue
		/// rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperateTime", DbType="DateTime NOT NULL")]
		public System.DateTime OperateTime
		{
			get
			{
				return this._OperateTime;
			}
			set
			{
				if ((this._OperateTime != value))
				{
					this._OperateTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuthorityTag", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string AuthorityTag
		{
			get
			{
				return this._AuthorityTag;
			}
			set
			{
				if ((this._AuthorityTag != value))
				{
					this._AuthorityTag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActionEventName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string ActionEventName
		{
			get
			{
				return this._ActionEventName;
			}
			set
			{
				if ((this._ActionEventName != value))
				{
					this._ActionEventName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActionEventDescription", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ActionEventDescription
		{
			get
			{
				return this._ActionEventDescription;
			}
			set
			{
				if ((this._ActionEventDescription != value))
				{
					this._ActionEventDescription = value;
				}
			}
		}
	}
#endregion
	/// <summary>
	/// Row of a table that pairs one package type with one equipment type, carrying each side's id
	/// and display name so callers can read the names without another query.
	/// </summary>
	[Table(Name="dbo.rstb_sysEquipTypePackageType")]
	public class rstb_sysEquipTypePackageType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// call, so handlers learn only that this object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _itemId;
		
		private int _packageTypeId;
		
		private string _packageTypeName;
		
		private int _equipTypeId;
		
		private string _equipTypeName;

        public rstb_sysEquipTypePackageType()
		{
		}
		
		/// <summary>
		/// IsDbGenerated makes inserts leave this identity column out, and AutoSync.OnInsert reads
		/// the value the database assigned back into the entity once SubmitChanges inserts the row.
		/// </summary>
		[Column(Storage="_itemId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int itemId
		{
			get
			{
				return this._itemId;
			}
			set
			{
				if ((this._itemId != value))
				{
					// Raising PropertyChanging before the field is overwritten lets the change
					// tracker record the entity's original values; after the write they would
					// already be lost.
					this.SendPropertyChanging();
					this._itemId = value;
					// The string must match the property's name exactly, because listeners that
					// compare PropertyName would otherwise ignore the notification.
					this.SendPropertyChanged("itemId");
				}
			}
		}
		
		[Column(Storage="_packageTypeId", DbType="Int NOT NULL")]
		public int packageTypeId
		{
			get
			{
				return this._packageTypeId;
			}
			set
			{
				if ((this._packageTypeId != value))
				{
					this.SendPropertyChanging();
					this._packageTypeId = value;
					this.SendPropertyChanged("packageTypeId");
				}
			}
		}
		
		[Column(Storage="_packageTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string packageTypeName
		{
			get
			{
				return this._packageTypeName;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string in a different
				// instance raises no events.
				if ((this._packageTypeName != value))
				{
					this.SendPropertyChanging();
					this._packageTypeName = value;
					this.SendPropertyChanged("packageTypeName");
				}
			}
		}
		
		[Column(Storage="_equipTypeId", DbType="Int NOT NULL")]
		public int equipTypeId
		{
			get
			{
				return this._equipTypeId;
			}
			set
			{
				if ((this._equipTypeId != value))
				{
					this.SendPropertyChanging();
					this._equipTypeId = value;
					this.SendPropertyChanged("equipTypeId");
				}
			}
		}
		
		[Column(Storage="_equipTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string equipTypeName
		{
			get
			{
				return this._equipTypeName;
			}
			set
			{
				if ((this._equipTypeName != value))
				{
					this.SendPropertyChanging();
					this._equipTypeName = value;
					this.SendPropertyChanged("equipTypeName");
				}
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-name arguments before any property value changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a property value changes, with that property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can add work around the notification; a subclass that
		/// overrides it without calling the base stops the event from reaching change tracking.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Invoking an event with no subscribers would throw NullReferenceException, so the
			// call is skipped when nothing is attached.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// The field is read twice, so a handler removed on another thread between the check
			// and the call could leave a null delegate; single-threaded use is assumed here.
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is built per call because, unlike the changing
				// event, it carries the specific property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	} 
	/// <summary>
	/// Project row keyed by a Guid the database does not generate, so the caller must assign
	/// projectId before inserting; it also holds descriptive text, optional coordinates and seven
	/// optional id/code pairs.
	/// </summary>
	[Table(Name="dbo.rstb_Project")]
	public class rstb_Project : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Each entity class keeps its own static arguments instance; they are not shared across
		/// classes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _projectId;
		
		private string _projectCode;
		
		private string _projectName;
		
		private string _projectAddress;
		
		private string _bywCode;
		
		private string _bywName;
		
		private string _buildTypeCode;
		
		private string _buildTypeName;
		
		private System.Guid _xmId;
		
		private string _projectLCFlag;
		
		private int _projectLC;
		
		private int _projectLength;
		
		private string _projectDrawNo;
		
		private string _projectRemark;
		
		private System.Nullable<double> _longitude;
		
		private System.Nullable<double> _latitude;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		private System.Nullable<int> _projectEndLC;
		
		private System.Nullable<System.Guid> _JsbId;
		
		private string _JsbCode;
		
		private System.Nullable<System.Guid> _JlbId;
		
		private string _JlbCode;
		
		private System.Nullable<System.Guid> _SjbId;
		
		private string _SjbCode;
		
		private System.Nullable<System.Guid> _SgbId;
		
		private string _SgbCode;
		
		private System.Nullable<System.Guid> _JcbId;
		
		private string _JcbCode;
		
		private System.Nullable<System.Guid> _JdbId;
		
		private string _JdbCode;
		
		private System.Nullable<System.Guid> _ZxbId;
		
		private string _ZxbCode;
		
		public rstb_Project()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey without IsDbGenerated means the value in this field is sent as-is on insert
		/// and is used to locate the row on update and delete.
		/// </summary>
		[Column(Storage="_projectId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					// Changing a primary key of an entity already attached to a DataContext is
					// normally rejected by LINQ to SQL at SubmitChanges, so this setter is meant
					// for new entities.
					this.SendPropertyChanging();
					this._projectId = value;
					this.SendPropertyChanged("projectId");
				}
			}
		}
		
		[Column(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this.SendPropertyChanging();
					this._projectCode = value;
					this.SendPropertyChanged("projectCode");
				}
			}
		}
		
		[Column(Storage="_projectName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._projectName = value;
					this.SendPropertyChanged("projectName");
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(50); projectAddress, projectDrawNo and projectRemark are the only
		/// free-text columns in this class that allow NULL.
		/// </summary>
		[Column(Storage="_projectAddress", DbType="NVarChar(50)")]
		public string projectAddress
		{
			get
			{
				return this._projectAddress;
			}
			set
			{
				if ((this._projectAddress != value))
				{
					this.SendPropertyChanging();
					this._projectAddress = value;
					this.SendPropertyChanged("projectAddress");
				}
			}
		}
		
		[Column(Storage="_bywCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string bywCode
		{
			get
			{
				return this._bywCode;
			}
			set
			{
				if ((this._bywCode != value))
				{
					this.SendPropertyChanging();
					this._bywCode = value;
					this.SendPropertyChanged("bywCode");
				}
			}
		}
		
		[Column(Storage="_bywName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string bywName
		{
			get
			{
				return this._bywName;
			}
			set
			{
				if ((this._bywName != value))
				{
					this.SendPropertyChanging();
					this._bywName = value;
					this.SendPropertyChanged("bywName");
				}
			}
		}
		
		[Column(Storage="_buildTypeCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_buildTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string buildTypeName
		{
			get
			{
				return this._buildTypeName;
			}
			set
			{
				if ((this._buildTypeName != value))
				{
					this.SendPropertyChanging();
					this._buildTypeName = value;
					this.SendPropertyChanged("buildTypeName");
				}
			}
		}
		
		[Column(Storage="_xmId", DbType="UniqueIdentifier NOT NULL")]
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
		
		[Column(Storage="_projectLCFlag", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectLCFlag
		{
			get
			{
				return this._projectLCFlag;
			}
			set
			{
				if ((this._projectLCFlag != value))
				{
					this.SendPropertyChanging();
					this._projectLCFlag = value;
					this.SendPropertyChanged("projectLCFlag");
				}
			}
		}
		
		/// <summary>
		/// projectLC is a required int, while projectEndLC below is nullable, so a project can be
		/// stored with a value here and none there.
		/// </summary>
		[Column(Storage="_projectLC", DbType="Int NOT NULL")]
		public int projectLC
		{
			get
			{
				return this._projectLC;
			}
			set
			{
				if ((this._projectLC != value))
				{
					this.SendPropertyChanging();
					this._projectLC = value;
					this.SendPropertyChanged("projectLC");
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL: an unassigned projectLength is stored as 0, not NULL.
		/// </summary>
		[Column(Storage="_projectLength", DbType="Int NOT NULL")]
		public int projectLength
		{
			get
			{
				return this._projectLength;
			}
			set
			{
				if ((this._projectLength != value))
				{
					this.SendPropertyChanging();
					this._projectLength = value;
					this.SendPropertyChanged("projectLength");
				}
			}
		}
		
		[Column(Storage="_projectDrawNo", DbType="NVarChar(50)")]
		public string projectDrawNo
		{
			get
			{
				return this._projectDrawNo;
			}
			set
			{
				if ((this._projectDrawNo != value))
				{
					this.SendPropertyChanging();
					this._projectDrawNo = value;
					this.SendPropertyChanged("projectDrawNo");
				}
			}
		}
		
		[Column(Storage="_projectRemark", DbType="NVarChar(100)")]
		public string projectRemark
		{
			get
			{
				return this._projectRemark;
			}
			set
			{
				if ((this._projectRemark != value))
				{
					this.SendPropertyChanging();
					this._projectRemark = value;
					this.SendPropertyChanged("projectRemark");
				}
			}
		}
		
		[Column(Storage="_longitude", DbType="Float")]
		public System.Nullable<double> longitude
		{
			get
			{
				return this._longitude;
			}
			set
			{
				// Lifted double? comparison: assigning NaN over NaN compares unequal, since NaN
				// never equals itself, so the field is rewritten and both events fire on every
				// such assignment; null over null raises nothing.
				if ((this._longitude != value))
				{
					this.SendPropertyChanging();
					this._longitude = value;
					this.SendPropertyChanged("longitude");
				}
			}
		}
		
		[Column(Storage="_latitude", DbType="Float")]
		public System.Nullable<double> latitude
		{
			get
			{
				return this._latitude;
			}
			set
			{
				if ((this._latitude != value))
				{
					this.SendPropertyChanging();
					this._latitude = value;
					this.SendPropertyChanged("latitude");
				}
			}
		}
		
		/// <summary>
		/// createName and createTime are ordinary writable columns; nothing here fills them
		/// automatically, so callers must set them before an insert.
		/// </summary>
		[Column(Storage="_createName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
		/// A DateTime left at its default year 1 is outside the range SQL Server's datetime type
		/// accepts, so an insert with an unassigned createTime fails at the database.
		/// </summary>
		[Column(Storage="_createTime", DbType="DateTime NOT NULL")]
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
		
		/// <summary>
		/// Nullable int: assigning null where the stored value is 5 compares unequal and raises
		/// both events, and null is written to the column.
		/// </summary>
		[Column(Storage="_projectEndLC", DbType="Int")]
		public System.Nullable<int> projectEndLC
		{
			get
			{
				return this._projectEndLC;
			}
			set
			{
				if ((this._projectEndLC != value))
				{
					this.SendPropertyChanging();
					this._projectEndLC = value;
					this.SendPropertyChanged("projectEndLC");
				}
			}
		}
		
		/// <summary>
		/// JsbId and JsbCode, like the six similar pairs below, are independent columns: assigning
		/// one does not update the other, so callers must keep each id and code consistent.
		/// </summary>
		[Column(Storage="_JsbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> JsbId
		{
			get
			{
				return this._JsbId;
			}
			set
			{
				if ((this._JsbId != value))
				{
					this.SendPropertyChanging();
					this._JsbId = value;
					this.SendPropertyChanged("JsbId");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(20) without NOT NULL, so null is accepted here and in the database.
		/// </summary>
		[Column(Storage="_JsbCode", DbType="NVarChar(20)")]
		public string JsbCode
		{
			get
			{
				return this._JsbCode;
			}
			set
			{
				if ((this._JsbCode != value))
				{
					this.SendPropertyChanging();
					this._JsbCode = value;
					this.SendPropertyChanged("JsbCode");
				}
			}
		}
		
		[Column(Storage="_JlbId", DbType="UniqueIdentifier")]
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
					this.SendPropertyChanging();
					this._JlbId = value;
					this.SendPropertyChanged("JlbId");
				}
			}
		}
		
		[Column(Storage="_JlbCode", DbType="NVarChar(20)")]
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
					this.SendPropertyChanging();
					this._JlbCode = value;
					this.SendPropertyChanged("JlbCode");
				}
			}
		}
		
		[Column(Storage="_SjbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> SjbId
		{
			get
			{
				return this._SjbId;
			}
			set
			{
				if ((this._SjbId != value))
				{
					this.SendPropertyChanging();
					this._SjbId = value;
					this.SendPropertyChanged("SjbId");
				}
			}
		}
		
		[Column(Storage="_SjbCode", DbType="NVarChar(20)")]
		public string SjbCode
		{
			get
			{
				return this._SjbCode;
			}
			set
			{
				if ((this._SjbCode != value))
				{
					this.SendPropertyChanging();
					this._SjbCode = value;
					this.SendPropertyChanged("SjbCode");
				}
			}
		}
		
		[Column(Storage="_SgbId", DbType="UniqueIdentifier")]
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
					this.SendPropertyChanging();
					this._SgbId = value;
					this.SendPropertyChanged("SgbId");
				}
			}
		}
		
		[Column(Storage="_SgbCode", DbType="NVarChar(20)")]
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
					this.SendPropertyChanging();
					this._SgbCode = value;
					this.SendPropertyChanged("SgbCode");
				}
			}
		}
		
		[Column(Storage="_JcbId", DbType="UniqueIdentifier")]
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
					this.SendPropertyChanging();
					this._JcbId = value;
					this.SendPropertyChanged("JcbId");
				}
			}
		}
		
		[Column(Storage="_JcbCode", DbType="NVarChar(20)")]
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
					this.SendPropertyChanging();
					this._JcbCode = value;
					this.SendPropertyChanged("JcbCode");
				}
			}
		}
		
		[Column(Storage="_JdbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> JdbId
		{
			get
			{
				return this._JdbId;
			}
			set
			{
				if ((this._JdbId != value))
				{
					this.SendPropertyChanging();
					this._JdbId = value;
					this.SendPropertyChanged("JdbId");
				}
			}
		}
		
		[Column(Storage="_JdbCode", DbType="NVarChar(20)")]
		public string JdbCode
		{
			get
			{
				return this._JdbCode;
			}
			set
			{
				if ((this._JdbCode != value))
				{
					this.SendPropertyChanging();
					this._JdbCode = value;
					this.SendPropertyChanged("JdbCode");
				}
			}
		}
		
		[Column(Storage="_ZxbId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ZxbId
		{
			get
			{
				return this._ZxbId;
			}
			set
			{
				if ((this._ZxbId != value))
				{
					this.SendPropertyChanging();
					this._ZxbId = value;
					this.SendPropertyChanged("ZxbId");
				}
			}
		}
		
		[Column(Storage="_ZxbCode", DbType="NVarChar(20)")]
		public string ZxbCode
		{
			get
			{
				return this._ZxbCode;
			}
			set
			{
				if ((this._ZxbCode != value))
				{
					this.SendPropertyChanging();
					this._ZxbCode = value;
					this.SendPropertyChanged("ZxbCode");
				}
			}
		}
		
		/// <summary>
		/// Both events let a DataContext subscribe when it attaches a project, instead of keeping a
		/// copy of every loaded row to compare against.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same pattern as in the equipment-type class: skip when there are no subscribers,
		/// otherwise pass the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the caller's property name unchanged; a misspelled name in a setter reaches
		/// listeners as given.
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

/*
 * Maps database tables and views to LINQ to SQL entity classes, one class per table or view, with
 * each column attribute naming a private backing field as its Storage. The table classes implement
 * INotifyPropertyChanging and INotifyPropertyChanged. Each of their setters compares the new value
 * with the old one, raises the changing event, writes the field and then raises the changed event,
 * so a tracking DataContext can see the original value before it is replaced. The two view classes
 * declare no primary key and raise no events. LINQ to SQL therefore reads them but cannot insert,
 * update or delete through them.
 */
namespace TaldaFen.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// 字典表
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysDict")]
	public class rstb_sysDict : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is created per class, because the field is static, and every
		/// SendPropertyChanging call in every object of this class reuses it, so raising the event
		/// allocates nothing. Its property name is empty, so a changing listener learns that the
		/// object is about to change but not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new object until an insert is submitted; the identity value is then copied
		/// back here.
		/// </summary>
		private int _dictId;
		
		private string _dictTypeId;
		
		private string _dictCode;
		
		private string _dictName;
		
		private int _dictOrder;
		
		public rstb_sysDict()
		{
		}
		
		/// <summary>
		/// The database generates this key. Because IsDbGenerated is set, a value assigned before
		/// insert is not sent. AutoSync.OnInsert reads the generated number back after
		/// SubmitChanges. Since Storage names the field, LINQ to SQL writes the field directly when
		/// loading or syncing, so loading raises none of this class's events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dictId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int dictId
		{
			get
			{
				return this._dictId;
			}
			set
			{
				// Skips everything when the value is unchanged, so assigning the same value
				// neither raises events nor marks the object dirty.
				if ((this._dictId != value))
				{
					// The changing event must come before the assignment. A tracking DataContext
					// copies the object's original values when it is notified. If the order were
					// swapped, the new value would be taken as the original and the update would
					// not be detected.
					this.SendPropertyChanging();
					this._dictId = value;
					// The string must match the property name exactly. The compiler does not check
					// it, so a typo would reach listeners unnoticed.
					this.SendPropertyChanged("dictId");
				}
			}
		}
		
		/// <summary>
		/// VarChar is a non-Unicode column, and the setter checks neither length nor null. A value
		/// over 50 characters, or a null, is only rejected by the database when changes are
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dictTypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string dictTypeId
		{
			get
			{
				return this._dictTypeId;
			}
			set
			{
				// String != compares by ordinal value, so "ab" replacing "AB" counts as a change
				// and raises both events.
				if ((this._dictTypeId != value))
				{
					this.SendPropertyChanging();
					this._dictTypeId = value;
					this.SendPropertyChanged("dictTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dictCode", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string dictCode
		{
			get
			{
				return this._dictCode;
			}
			set
			{
				if ((this._dictCode != value))
				{
					this.SendPropertyChanging();
					this._dictCode = value;
					this.SendPropertyChanged("dictCode");
				}
			}
		}
		
		/// <summary>
		/// NVarChar stores Unicode, unlike the VarChar code columns above, so display text here
		/// keeps any characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dictName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string dictName
		{
			get
			{
				return this._dictName;
			}
			set
			{
				if ((this._dictName != value))
				{
					this.SendPropertyChanging();
					this._dictName = value;
					this.SendPropertyChanged("dictName");
				}
			}
		}
		
		/// <summary>
		/// Defaults to 0 on a new object, and that 0 is inserted as is if never set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dictOrder", DbType="Int NOT NULL")]
		public int dictOrder
		{
			get
			{
				return this._dictOrder;
			}
			set
			{
				if ((this._dictOrder != value))
				{
					this.SendPropertyChanging();
					this._dictOrder = value;
					this.SendPropertyChanged("dictOrder");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can add behaviour. The null test means nothing happens when
		/// no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this builds new event args on each call so listeners receive
		/// the specific property name.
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
	/// 字典类型表
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysDictType")]
	public class rstb_sysDictType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-named args as in the other table classes; each class keeps its own
		/// copy.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _dictTypeId;
		
		private string _dictTypeName;
		
		private int _dictTypeOrder;
		
		public rstb_sysDictType()
		{
		}
		
		/// <summary>
		/// The string primary key is not generated by the database, so the caller must supply a
		/// unique, non-null value before insert. LINQ to SQL does not allow changing the key of an
		/// object it is already tracking, so this setter should only be used on new objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dictTypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string dictTypeId
		{
			get
			{
				return this._dictTypeId;
			}
			set
			{
				// Raises both events even for a key change, which lets the tracker detect and
				// refuse it at submit time.
				if ((this._dictTypeId != value))
				{
					this.SendPropertyChanging();
					this._dictTypeId = value;
					this.SendPropertyChanged("dictTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dictTypeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string dictTypeName
		{
			get
			{
				return this._dictTypeName;
			}
			set
			{
				if ((this._dictTypeName != value))
				{
					this.SendPropertyChanging();
					this._dictTypeName = value;
					this.SendPropertyChanged("dictTypeName");
				}
			}
		}
		
		/// <summary>
		/// Plain int ordering value with no uniqueness rule declared here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dictTypeOrder", DbType="Int NOT NULL")]
		public int dictTypeOrder
		{
			get
			{
				return this._dictTypeOrder;
			}
			set
			{
				if ((this._dictTypeOrder != value))
				{
					this.SendPropertyChanging();
					this._dictTypeOrder = value;
					this.SendPropertyChanged("dictTypeOrder");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same pattern as in the dictionary class: raised only when a handler is attached.
		/// </summary>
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
	/// 操作记录表
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysOperationLog")]
	public class rstb_sysOperationLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and shared across every log object of this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Guid key with no database generation, so the caller assigns it. A new object starts at
		/// Guid.Empty, and two inserts left at the default would collide on the key.
		/// </summary>
		private System.Guid _logId;
		
		private string _moduleCode;
		
		private string _moduleName;
		
		private string _authorityTag;
		
		private string _authorityName;
		
		private string _tableName;
		
		private string _primaryKey;
		
		private string _oprationContent;
		
		private System.Guid _accountId;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rstb_sysOperationLog()
		{
		}
		
		/// <summary>
		/// Declared as the key, so LINQ to SQL uses it for identity. Two loaded rows with the same
		/// logId resolve to the same tracked object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid logId
		{
			get
			{
				return this._logId;
			}
			set
			{
				// Guid != compares all 16 bytes, so any difference counts as a change.
				if ((this._logId != value))
				{
					this.SendPropertyChanging();
					this._logId = value;
					this.SendPropertyChanged("logId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_moduleCode", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string moduleCode
		{
			get
			{
				return this._moduleCode;
			}
			set
			{
				if ((this._moduleCode != value))
				{
					this.SendPropertyChanging();
					this._moduleCode = value;
					this.SendPropertyChanged("moduleCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_moduleName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string moduleName
		{
			get
			{
				return this._moduleName;
			}
			set
			{
				if ((this._moduleName != value))
				{
					this.SendPropertyChanging();
					this._moduleName = value;
					this.SendPropertyChanged("moduleName");
				}
			}
		}
		
		/// <summary>
		/// The database column limits this to 20 non-Unicode characters and authorityName to 10
		/// Unicode characters. These short limits are checked only when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_authorityTag", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string authorityTag
		{
			get
			{
				return this._authorityTag;
			}
			set
			{
				if ((this._authorityTag != value))
				{
					this.SendPropertyChanging();
					this._authorityTag = value;
					this.SendPropertyChanged("authorityTag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_authorityName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string authorityName
		{
			get
			{
				return this._authorityName;
			}
			set
			{
				if ((this._authorityName != value))
				{
					this.SendPropertyChanging();
					this._authorityName = value;
					this.SendPropertyChanged("authorityName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableName", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string tableName
		{
			get
			{
				return this._tableName;
			}
			set
			{
				if ((this._tableName != value))
				{
					this.SendPropertyChanging();
					this._tableName = value;
					this.SendPropertyChanged("tableName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primaryKey", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string primaryKey
		{
			get
			{
				return this._primaryKey;
			}
			set
			{
				if ((this._primaryKey != value))
				{
					this.SendPropertyChanging();
					this._primaryKey = value;
					this.SendPropertyChanged("primaryKey");
				}
			}
		}
		
		/// <summary>
		/// The only column in this class without NOT NULL, so null is a stored value here. Every
		/// other string column must be filled before submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oprationContent", DbType="NVarChar(MAX)")]
		public string oprationContent
		{
			get
			{
				return this._oprationContent;
			}
			set
			{
				if ((this._oprationContent != value))
				{
					this.SendPropertyChanging();
					this._oprationContent = value;
					this.SendPropertyChanged("oprationContent");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable Guid, so an unset value is written as Guid.Empty rather than rejected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid accountId
		{
			get
			{
				return this._accountId;
			}
			set
			{
				if ((this._accountId != value))
				{
					this.SendPropertyChanging();
					this._accountId = value;
					this.SendPropertyChanged("accountId");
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
		/// SQL Server DateTime starts at 1753-01-01. If createTime is left at default(DateTime),
		/// year 1, submitting raises an overflow error instead of storing the row.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Identical in behaviour to the other classes' versions; each class keeps its own copy
		/// because there is no shared base class.
		/// </summary>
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
	/// 操作记录明细表
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysOperationLogDetails")]
	public class rstb_sysOperationLogDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, empty-named args reused for every changing notification of this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Bigint identity, so it holds 0 until an insert syncs back the value the database
		/// generated.
		/// </summary>
		private long _id;
		
		/// <summary>
		/// Carries a Guid value; no association attribute is declared, so nothing here ties it to
		/// another object.
		/// </summary>
		private System.Guid _logId;
		
		private string _fieldKey;
		
		private string _fieldName;
		
		private string _prevValue;
		
		private string _afterValue;
		
		public rstb_sysOperationLogDetails()
		{
		}
		
		/// <summary>
		/// Same identity handling as dictId, but with a 64-bit column, so the C# type is long to
		/// fit BigInt.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// A plain column rather than a key, so many detail rows can share one logId value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid logId
		{
			get
			{
				return this._logId;
			}
			set
			{
				if ((this._logId != value))
				{
					this.SendPropertyChanging();
					this._logId = value;
					this.SendPropertyChanged("logId");
				}
			}
		}
		
		/// <summary>
		/// fieldKey and fieldName are both non-Unicode VarChar(50) and both required.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldKey", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string fieldKey
		{
			get
			{
				return this._fieldKey;
			}
			set
			{
				if ((this._fieldKey != value))
				{
					this.SendPropertyChanging();
					this._fieldKey = value;
					this.SendPropertyChanged("fieldKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldName", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string fieldName
		{
			get
			{
				return this._fieldName;
			}
			set
			{
				if ((this._fieldName != value))
				{
					this.SendPropertyChanging();
					this._fieldName = value;
					this.SendPropertyChanged("fieldName");
				}
			}
		}
		
		/// <summary>
		/// Nullable, as is afterValue, so either side of the pair may be null as well as empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prevValue", DbType="NVarChar(MAX)")]
		public string prevValue
		{
			get
			{
				return this._prevValue;
			}
			set
			{
				if ((this._prevValue != value))
				{
					this.SendPropertyChanging();
					this._prevValue = value;
					this.SendPropertyChanged("prevValue");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no practical length limit, unlike the other string columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_afterValue", DbType="NVarChar(MAX)")]
		public string afterValue
		{
			get
			{
				return this._afterValue;
			}
			set
			{
				if ((this._afterValue != value))
				{
					this.SendPropertyChanging();
					this._afterValue = value;
					this.SendPropertyChanged("afterValue");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before it writes its field.
		/// </summary>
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
	/// 地区代码表
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysRegionCode")]
	public class rstb_sysRegionCode : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and shared, as in the other table classes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for a fixed-length key; see the padding rule on the column below.
		/// </summary>
		private string _regionCode;
		
		private string _regionName;
		
		public rstb_sysRegionCode()
		{
		}
		
		/// <summary>
		/// Char(9) is fixed length. SQL Server pads shorter values with spaces, so a code saved as
		/// "110000" (6 characters) reads back as "110000   ". That string is not equal to the
		/// unpadded one in the setter's comparison or in C# code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionCode", DbType="Char(9) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string regionCode
		{
			get
			{
				return this._regionCode;
			}
			set
			{
				// Because of the padding, assigning the unpadded form to a loaded object counts as
				// a change and raises both events.
				if ((this._regionCode != value))
				{
					this.SendPropertyChanging();
					this._regionCode = value;
					this.SendPropertyChanged("regionCode");
				}
			}
		}
		
		/// <summary>
		/// Required Unicode name, up to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionName
		{
			get
			{
				return this._regionName;
			}
			set
			{
				if ((this._regionName != value))
				{
					this.SendPropertyChanging();
					this._regionName = value;
					this.SendPropertyChanged("regionName");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same guarded pattern: does nothing when there are no handlers.
		/// </summary>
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
	/// 项目检测文档总览
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMDoc")]
	public class rsview_XMDoc
	{
		
		/// <summary>
		/// No column in this class sets IsPrimaryKey, so LINQ to SQL treats this type as read-only
		/// and never tracks changes to it.
		/// </summary>
		private System.Guid _XMDocId;
		
		/// <summary>
		/// Char(32) is fixed length, so shorter values come back space-padded to 32 characters.
		/// </summary>
		private string _hash;
		
		private System.Guid _TestComId;
		
		private System.Guid _projectXMId;
		
		/// <summary>
		/// Maps TinyInt to byte, so only values 0 to 255 fit.
		/// </summary>
		private byte _XMDocTypeCode;
		
		private string _XMDocTypeName;
		
		private string _XMDocName;
		
		private System.DateTime _XMDocDate;
		
		private string _XMDocRemark;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		private string _projectXMShortName;
		
		private string _comName;
		
		public rsview_XMDoc()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMDocId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid XMDocId
		{
			get
			{
				return this._XMDocId;
			}
			set
			{
				// View setters only store the value. No events are raised, since nothing tracks
				// these objects.
				if ((this._XMDocId != value))
				{
					this._XMDocId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hash", DbType="Char(32) NOT NULL", CanBeNull=false)]
		public string hash
		{
			get
			{
				return this._hash;
			}
			set
			{
				if ((this._hash != value))
				{
					this._hash = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestComId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid TestComId
		{
			get
			{
				return this._TestComId;
			}
			set
			{
				if ((this._TestComId != value))
				{
					this._TestComId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid projectXMId
		{
			get
			{
				return this._projectXMId;
			}
			set
			{
				if ((this._projectXMId != value))
				{
					this._projectXMId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMDocTypeCode", DbType="TinyInt NOT NULL")]
		public byte XMDocTypeCode
		{
			get
			{
				return this._XMDocTypeCode;
			}
			set
			{
				if ((this._XMDocTypeCode != value))
				{
					this._XMDocTypeCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMDocTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string XMDocTypeName
		{
			get
			{
				return this._XMDocTypeName;
			}
			set
			{
				if ((this._XMDocTypeName != value))
				{
					this._XMDocTypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMDocName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XMDocName
		{
			get
			{
				return this._XMDocName;
			}
			set
			{
				if ((this._XMDocName != value))
				{
					this._XMDocName = value;
				}
			}
		}
		
		/// <summary>
		/// Non-nullable DateTime, so every loaded row carries a date. A new object left unset holds
		/// default(DateTime).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMDocDate", DbType="DateTime NOT NULL")]
		public System.DateTime XMDocDate
		{
			get
			{
				return this._XMDocDate;
			}
			set
			{
				if ((this._XMDocDate != value))
				{
					this._XMDocDate = value;
				}
			}
		}
		
		/// <summary>
		/// The only nullable column in this view class, so it may be null in results.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMDocRemark", DbType="NVarChar(MAX)")]
		public string XMDocRemark
		{
			get
			{
				return this._XMDocRemark;
			}
			set
			{
				if ((this._XMDocRemark != value))
				{
					this._XMDocRemark = value;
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
					this._createName = value;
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
					this._createTime = value;
				}
			}
		}
		
		/// <summary>
		/// projectXMShortName and comName carry text alongside the ids in each row of this view.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMShortName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectXMShortName
		{
			get
			{
				return this._projectXMShortName;
			}
			set
			{
				if ((this._projectXMShortName != value))
				{
					this._projectXMShortName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string comName
		{
			get
			{
				return this._comName;
			}
			set
			{
				if ((this._comName != value))
				{
					this._comName = value;
				}
			}
		}
	}
	
	/// <summary>
	/// 公司文件总览
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_ComDoc")]
	public class rsview_ComDoc
	{
		
		/// <summary>
		/// Also a view class with no key column, so its objects are only read.
		/// </summary>
		private System.Guid _comDocId;
		
		private string _hash;
		
		private System.Guid _comId;
		
		private string _comDocTypeCode;
		
		private string _comDocTypeName;
		
		private string _comDocName;
		
		/// <summary>
		/// Nullable DateTime, as is the end date, matching columns that allow NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _comDocStartDate;
		
		private System.Nullable<System.DateTime> _comDocEndDate;
		
		private string _comDocRemark;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		private string _comName;
		
		public rsview_ComDoc()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid comDocId
		{
			get
			{
				return this._comDocId;
			}
			set
			{
				if ((this._comDocId != value))
				{
					this._comDocId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hash", DbType="Char(32) NOT NULL", CanBeNull=false)]
		public string hash
		{
			get
			{
				return this._hash;
			}
			set
			{
				if ((this._hash != value))
				{
					this._hash = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid comId
		{
			get
			{
				return this._comId;
			}
			set
			{
				if ((this._comId != value))
				{
					this._comId = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike XMDocTypeCode, which is a byte, this type code is a string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocTypeCode", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string comDocTypeCode
		{
			get
			{
				return this._comDocTypeCode;
			}
			set
			{
				if ((this._comDocTypeCode != value))
				{
					this._comDocTypeCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string comDocTypeName
		{
			get
			{
				return this._comDocTypeName;
			}
			set
			{
				if ((this._comDocTypeName != value))
				{
					this._comDocTypeName = value;
				}
			}
		}
		
		/// <summary>
		/// Declared without NOT NULL, so the name may be null in a row even though the other name
		/// columns are required.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocName", DbType="NVarChar(50)")]
		public string comDocName
		{
			get
			{
				return this._comDocName;
			}
			set
			{
				if ((this._comDocName != value))
				{
					this._comDocName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocStartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> comDocStartDate
		{
			get
			{
				return this._comDocStartDate;
			}
			set
			{
				// Comparing Nullable values with != treats null and null as equal and null and any
				// date as different, so replacing null with null writes nothing.
				if ((this._comDocStartDate != value))
				{
					this._comDocStartDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocEndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> comDocEndDate
		{
			get
			{
				return this._comDocEndDate;
			}
			set
			{
				if ((this._comDocEndDate != value))
				{
					this._comDocEndDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocRemark", DbType="NVarChar(MAX)")]
		public string comDocRemark
		{
			get
			{
				return this._comDocRemark;
			}
			set
			{
				if ((this._comDocRemark != value))
				{
					this._comDocRemark = value;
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
					this._createName = value;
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
					this._createTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string comName
		{
			get
			{
				return this._comName;
			}
			set
			{
				if ((this._comName != value))
				{
					this._comName = value;
				}
			}
		}
	}
	
	/// <summary>
	/// 角色组表
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysRoleGroup")]
	public class rstb_sysRoleGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and shared by every role group object.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Guid key assigned by the caller, since it is not generated by the database.
		/// </summary>
		private System.Guid _RoleGroupId;
		
		private string _RoleGroupCode;
		
		private string _RoleGroupName;
		
		private int _RoleGroupOrder;
		
		public rstb_sysRoleGroup()
		{
		}
		
		/// <summary>
		/// This key property starts with a capital letter, unlike roleId in the role class. Queries
		/// and the strings passed to SendPropertyChanged must use this exact casing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleGroupId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid RoleGroupId
		{
			get
			{
				return this._RoleGroupId;
			}
			set
			{
				if ((this._RoleGroupId != value))
				{
					this.SendPropertyChanging();
					this._RoleGroupId = value;
					this.SendPropertyChanged("RoleGroupId");
				}
			}
		}
		
		/// <summary>
		/// Limited by the column to 10 non-Unicode characters, with no check in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleGroupCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string RoleGroupCode
		{
			get
			{
				return this._RoleGroupCode;
			}
			set
			{
				if ((this._RoleGroupCode != value))
				{
					this.SendPropertyChanging();
					this._RoleGroupCode = value;
					this.SendPropertyChanged("RoleGroupCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleGroupName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string RoleGroupName
		{
			get
			{
				return this._RoleGroupName;
			}
			set
			{
				if ((this._RoleGroupName != value))
				{
					this.SendPropertyChanging();
					this._RoleGroupName = value;
					this.SendPropertyChanged("RoleGroupName");
				}
			}
		}
		
		/// <summary>
		/// Ordering value; defaults to 0 if never set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleGroupOrder", DbType="Int NOT NULL")]
		public int RoleGroupOrder
		{
			get
			{
				return this._RoleGroupOrder;
			}
			set
			{
				if ((this._RoleGroupOrder != value))
				{
					this.SendPropertyChanging();
					this._RoleGroupOrder = value;
					this.SendPropertyChanged("RoleGroupOrder");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Only the changing event is shared; the changed event below builds fresh args.
		/// </summary>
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
	/// 角色表
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysRole")]
	public class rstb_sysRole : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and shared by every role object.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Guid primary key with no database generation, so the caller assigns it before insert.
		/// </summary>
		private System.Guid _roleId;
		
		private System.Guid _roleGroupId;
		
		private string _roleName;
		
		private string _roleDescription;
		
		private int _roleOrder;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rstb_sysRole()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid roleId
		{
			get
			{
				return this._roleId;
			}
			set
			{
				if ((this._roleId != value))
				{
					this.SendPropertyChanging();
					this._roleId = value;
					this.SendPropertyChanged("roleId");
				}
			}
		}
		
		/// <summary>
		/// Holds a Guid by value only; no association attribute is declared, so the DataContext
		/// does not load or check a related group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleGroupId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid roleGroupId
		{
			get
			{
				return this._roleGroupId;
			}
			set
			{
				if ((this._roleGroupId != value))
				{
					this.SendPropertyChanging();
					this._roleGroupId = value;
					this.SendPropertyChanged("roleGroupId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string roleName
		{
			get
			{
				return this._roleName;
			}
			set
			{
				if ((this._roleName != value))
				{
					this.SendPropertyChanging();
					this._roleName = value;
					this.SendPropertyChanged("roleName");
				}
			}
		}
		
		/// <summary>
		/// The only nullable column in this class, so a role can be saved without a description.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleDescription", DbType="NVarChar(50)")]
		public string roleDescription
		{
			get
			{
				return this._roleDescription;
			}
			set
			{
				if ((this._roleDescription != value))
				{
					this.SendPropertyChanging();
					this._roleDescription = value;
					this.SendPropertyChanged("roleDescription");
				}
			}
		}
		
		/// <summary>
		/// Plain int column for ordering, with no uniqueness declared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleOrder", DbType="Int NOT NULL")]
		public int roleOrder
		{
			get
			{
				return this._roleOrder;
			}
			set
			{
				if ((this._roleOrder != value))
				{
					this.SendPropertyChanging();
					this._roleOrder = value;
					this.SendPropertyChanged("roleOrder");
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
		/// Same DateTime range rule as the log table: leaving it at default(DateTime) makes the
		/// insert fail when changes are submitted.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Guarded by a null check, so objects with no subscribers skip the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the exact property name to listeners, which is what bindings rely on to refresh a
		/// single value.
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

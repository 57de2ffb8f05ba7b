#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysEquipTypeTestMode")]
	public partial class rstb_sysEquipTypeTestMode : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _itemId;
		
		private int _equipTypeId;
		
		private string _equipTypeName;
		
		private string _testModeCode;
		
		private string _testModeName;

		#region 扩展性方法定义
		partial void OnCreated();
		partial void OnitemIdChanging(int value);
		partial void OnitemIdChanged();
		partial void OnequipTypeIdChanging(int value);
		partial void OnequipTypeIdChanged();
		partial void OnequipTypeNameChanging(string value);
		partial void OnequipTypeNameChanged();
		partial void OntestModeCodeChanging(string value);
		partial void OntestModeCodeChanged();
		partial void OntestModeNameChanging(string value);
		partial void OntestModeNameChanged();
		#endregion

		
		public rstb_sysEquipTypeTestMode()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnitemIdChanging(value);
					this.SendPropertyChanging();
					this._itemId = value;
					this.SendPropertyChanged("itemId");
					this.OnitemIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipTypeId", DbType="Int NOT NULL")]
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
					this.OnequipTypeIdChanging(value);
					this.SendPropertyChanging();
					this._equipTypeId = value;
					this.SendPropertyChanged("equipTypeId");
					this.OnequipTypeIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
					this.OnequipTypeNameChanging(value);
					this.SendPropertyChanging();
					this._equipTypeName = value;
					this.SendPropertyChanged("equipTypeName");
					this.OnequipTypeNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testModeCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string testModeCode
		{
			get
			{
				return this._testModeCode;
			}
			set
			{
				if ((this._testModeCode != value))
				{
					this.OntestModeCodeChanging(value);
					this.SendPropertyChanging();
					this._testModeCode = value;
					this.SendPropertyChanged("testModeCode");
					this.OntestModeCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testModeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string testModeName
		{
			get
			{
				return this._testModeName;
			}
			set
			{
				if ((this._testModeName != value))
				{
					this.OntestModeNameChanging(value);
					this.SendPropertyChanging();
					this._testModeName = value;
					this.SendPropertyChanged("testModeName");
					this.OntestModeNameChanged();
				}
			}
		}

		#region INotifyPropertyChanging, INotifyPropertyChanged members
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_sysAccountRole")]
	public partial class rsview_sysAccountRole
	{
		
		private System.Guid _accountId;
		
		private string _roleName;
		
		private int _roleOrder;
		
		private System.Guid _roleId;
		
		private System.Guid _roleGroupId;

		#region 扩展性方法定义
		partial void OnCreated();
		partial void OnaccountIdChanging(System.Guid value);
		partial void OnaccountIdChanged();
		partial void OnroleNameChanging(string value);
		partial void OnroleNameChanged();
		partial void OnroleOrderChanging(int value);
		partial void OnroleOrderChanged();
		partial void OnroleIdChanging(System.Guid value);
		partial void OnroleIdChanged();
		partial void OnroleGroupIdChanging(System.Guid value);
		partial void OnroleGroupIdChanged();
		#endregion

		
		public rsview_sysAccountRole()
		{
			OnCreated();
		}
		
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
					this.OnaccountIdChanging(value);
					this._accountId = value;
					this.OnaccountIdChanged();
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
					this.OnroleNameChanging(value);
					this._roleName = value;
					this.OnroleNameChanged();
				}
			}
		}
		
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
					this.OnroleOrderChanging(value);
					this._roleOrder = value;
					this.OnroleOrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleId", DbType="UniqueIdentifier NOT NULL")]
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
					this.OnroleIdChanging(value);
					this._roleId = value;
					this.OnroleIdChanged();
				}
			}
		}
		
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
					this.OnroleGroupIdChanging(value);
					this._roleGroupId = value;
					this.OnroleGroupIdChanged();
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_ComDepartment")]
	public partial class rstb_ComDepartment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _departId;
		
		private System.Guid _comId;
		
		private string _comDepartName;
		
		private string _createName;
		
		private System.DateTime _createTime;

		#region 扩展性方法定义
		partial void OnCreated();
		partial void OndepartIdChanging(System.Guid value);
		partial void OndepartIdChanged();
		partial void OncomIdChanging(System.Guid value);
		partial void OncomIdChanged();
		partial void OncomDepartNameChanging(string value);
		partial void OncomDepartNameChanged();
		partial void OncreateNameChanging(string value);
		partial void OncreateNameChanged();
		partial void OncreateTimeChanging(System.DateTime value);
		partial void OncreateTimeChanged();
		#endregion

		
		public rstb_ComDepartment()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_departId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid departId
		{
			get
			{
				return this._departId;
			}
			set
			{
				if ((this._departId != value))
				{
					this.OndepartIdChanging(value);
					this.SendPropertyChanging();
					this._departId = value;
					this.SendPropertyChanged("departId");
					this.OndepartIdChanged();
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
					this.OncomIdChanging(value);
					this.SendPropertyChanging();
					this._comId = value;
					this.SendPropertyChanged("comId");
					this.OncomIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDepartName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string comDepartName
		{
			get
			{
				return this._comDepartName;
			}
			set
			{
				if ((this._comDepartName != value))
				{
					this.OncomDepartNameChanging(value);
					this.SendPropertyChanging();
					this._comDepartName = value;
					this.SendPropertyChanged("comDepartName");
					this.OncomDepartNameChanged();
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
					this.OncreateNameChanging(value);
					this.SendPropertyChanging();
					this._createName = value;
					this.SendPropertyChanged("createName");
					this.OncreateNameChanged();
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
					this.OncreateTimeChanging(value);
					this.SendPropertyChanging();
					this._createTime = value;
					this.SendPropertyChanged("createTime");
					this.OncreateTimeChanged();
				}
			}
		}

		#region INotifyPropertyChanging, INotifyPropertyChanged members
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysAccount")]
	public partial class rstb_sysAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _accountId;
		
		private byte _accountFlag;
		
		private byte _isLimit;
		
		private string _createName;
		
		private System.DateTime _createTime;

		#region 扩展性方法定义
		partial void OnCreated();
		partial void OnaccountIdChanging(System.Guid value);
		partial void OnaccountIdChanged();
		partial void OnaccountFlagChanging(byte value);
		partial void OnaccountFlagChanged();
		partial void OnisLimitChanging(byte value);
		partial void OnisLimitChanged();
		partial void OncreateNameChanging(string value);
		partial void OncreateNameChanged();
		partial void OncreateTimeChanging(System.DateTime value);
		partial void OncreateTimeChanged();
		#endregion

		
		public rstb_sysAccount()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.OnaccountIdChanging(value);
					this.SendPropertyChanging();
					this._accountId = value;
					this.SendPropertyChanged("accountId");
					this.OnaccountIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountFlag", DbType="TinyInt NOT NULL")]
		public byte accountFlag
		{
			get
			{
				return this._accountFlag;
			}
			set
			{
				if ((this._accountFlag != value))
				{
					this.OnaccountFlagChanging(value);
					this.SendPropertyChanging();
					this._accountFlag = value;
					this.SendPropertyChanged("accountFlag");
					this.OnaccountFlagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isLimit", DbType="TinyInt NOT NULL")]
		public byte isLimit
		{
			get
			{
				return this._isLimit;
			}
			set
			{
				if ((this._isLimit != value))
				{
					this.OnisLimitChanging(value);
					this.SendPropertyChanging();
					this._isLimit = value;
					this.SendPropertyChanged("isLimit");
					this.OnisLimitChanged();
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
					this.OncreateNameChanging(value);
					this.SendPropertyChanging();
					this._createName = value;
					this.SendPropertyChanged("createName");
					this.OncreateNameChanged();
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
					this.OncreateTimeChanging(value);
					this.SendPropertyChanging();
					this._createTime = value;
					this.SendPropertyChanged("createTime");
					this.OncreateTimeChanged();
				}
			}
		}

		#region INotifyPropertyChanging, INotifyPropertyChanged members
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_sysAccount")]
	public partial class rsview_sysAccount
	{
		
		private System.Guid _accountId;
		
		private byte _accountFlag;
		
		private byte _isLimit;
		
		private string _accountName;
		
		private string _accountPwd;
		
		private string _accountSalt;
		
		private string _createName;
		
		private System.DateTime _createTime;

		#region 扩展性方法定义
		partial void OnCreated();
		partial void OnaccountIdChanging(System.Guid value);
		partial void OnaccountIdChanged();
		partial void OnaccountFlagChanging(byte value);
		partial void OnaccountFlagChanged();
		partial void OnisLimitChanging(byte value);
		partial void OnisLimitChanged();
		partial void OnaccountNameChanging(string value);
		partial void OnaccountNameChanged();
		partial void OnaccountPwdChanging(string value);
		partial void OnaccountPwdChanged();
		partial void OnaccountSaltChanging(string value);
		partial void OnaccountSaltChanged();
		partial void OncreateNameChanging(string value);
		partial void OncreateNameChanged();
		partial void OncreateTimeChanging(System.DateTime value);
		partial void OncreateTimeChanged();
		#endregion

		
		public rsview_sysAccount()
		{
			OnCreated();
		}
		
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
					this.OnaccountIdChanging(value);
					this._accountId = value;
					this.OnaccountIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountFlag", DbType="TinyInt NOT NULL")]
		public byte accountFlag
		{
			get
			{
				return this._accountFlag;
			}
			set
			{
				if ((this._accountFlag != value))
				{
					this.OnaccountFlagChanging(value);
					this._accountFlag = value;
					this.OnaccountFlagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isLimit", DbType="TinyInt NOT NULL")]
		public byte isLimit
		{
			get
			{
				return this._isLimit;
			}
			set
			{
				if ((this._isLimit != value))
				{
					this.OnisLimitChanging(value);
					this._isLimit = value;
					this.OnisLimitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string accountName
		{
			get
			{
				return this._accountName;
			}
			set
			{
				if ((this._accountName != value))
				{
					this.OnaccountNameChanging(value);
					this._accountName = value;
					this.OnaccountNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountPwd", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string accountPwd
		{
			get
			{
				return this._accountPwd;
			}
			set
			{
				if ((this._accountPwd != value))
				{
					this.OnaccountPwdChanging(value);
					this._accountPwd = value;
					this.OnaccountPwdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountSalt", DbType="Char(8) NOT NULL", CanBeNull=false)]
		public string accountSalt
		{
			get
			{
				return this._accountSalt;
			}
			set
			{
				if ((this._accountSalt != value))
				{
					this.OnaccountSaltChanging(value);
					this._accountSalt = value;
					this.OnaccountSaltChanged();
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
					this.OncreateNameChanging(value);
					this._createName = value;
					this.OncreateNameChanged();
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
					this.OncreateTimeChanging(value);
					this._createTime = value;
					this.OncreateTimeChanged();
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_PersonCompany")]
	public partial class rsview_PersonCompany
	{
		
		private System.Guid _personId;
		
		private string _personType;
		
		private byte _personFlag;
		
		private byte _acceptedFlag;
		
		private string _acceptedMessage;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		private string _comName;
		
		private string _comTypeCode;
		
		private string _comTypeName;
		
		private byte _comFlag;
		
		private System.Guid _comId;
		
		private string _comCode;
		
		private string _comShortName;
		
		private System.Nullable<System.Guid> _departId;
		
		private string _realName;
		
		private System.Nullable<byte> _sex;
		
		private string _mobile;
		
		private string _phone;
		
		private string _qq;
		
		private string _email;
		
		private string _cardNo;
		
		private System.Nullable<System.DateTime> _birthDay;
		
		private string _eduLevel;
		
		private string _eduSchool;
		
		private string _eduProfessional;
		
		private string _eduEndYear;
		
		private string _profTitle;
		
		private string _position;
		
		private System.Nullable<System.DateTime> _workDate;
		
		private string _workNo;
		
		private string _workScope;
		
		private string _remark;

		#region 扩展性方法定义
		partial void OnCreated();
		partial void OnpersonIdChanging(System.Guid value);
		partial void OnpersonIdChanged();
		partial void OnpersonTypeChanging(string value);
		partial void OnpersonTypeChanged();
		partial void OnpersonFlagChanging(byte value);
		partial void OnpersonFlagChanged();
		partial void OnacceptedFlagChanging(byte value);
		partial void OnacceptedFlagChanged();
		partial void OnacceptedMessageChanging(string value);
		partial void OnacceptedMessageChanged();
		partial void OncreateNameChanging(string value);
		partial void OncreateNameChanged();
		partial void OncreateTimeChanging(System.DateTime value);
		partial void OncreateTimeChanged();
		partial void OncomNameChanging(string value);
		partial void OncomNameChanged();
		partial void OncomTypeCodeChanging(string value);
		partial void OncomTypeCodeChanged();
		partial void OncomTypeNameChanging(string value);
		partial void OncomTypeNameChanged();
		partial void OncomFlagChanging(byte value);
		partial void OncomFlagChanged();
		partial void OncomIdChanging(System.Guid value);
		partial void OncomIdChanged();
		partial void OncomCodeChanging(string value);
		partial void OncomCodeChanged();
		partial void OncomShortNameChanging(string value);
		partial void OncomShortNameChanged();
		partial void OndepartIdChanging(System.Nullable<System.Guid> value);
		partial void OndepartIdChanged();
		partial void OnrealNameChanging(string value);
		partial void OnrealNameChanged();
		partial void OnsexChanging(System.Nullable<byte> value);
		partial void OnsexChanged();
		partial void OnmobileChanging(string value);
		partial void OnmobileChanged();
		partial void OnphoneChanging(string value);
		partial void OnphoneChanged();
		partial void OnqqChanging(string value);
		partial void OnqqChanged();
		partial void OnemailChanging(string value);
		partial void OnemailChanged();
		partial void OncardNoChanging(string value);
		partial void OncardNoChanged();
		partial void OnbirthDayChanging(System.Nullable<System.DateTime> value);
		partial void OnbirthDayChanged();
		partial void OneduLevelChanging(string value);
		partial void OneduLevelChanged();
		partial void OneduSchoolChanging(string value);
		partial void OneduSchoolChanged();
		partial void OneduProfessionalChanging(string value);
		partial void OneduProfessionalChanged();
		partial void OneduEndYearChanging(string value);
		partial void OneduEndYearChanged();
		partial void OnprofTitleChanging(string value);
		partial void OnprofTitleChanged();
		partial void OnpositionChanging(string value);
		partial void OnpositionChanged();
		partial void OnworkDateChanging(System.Nullable<System.DateTime> value);
		partial void OnworkDateChanged();
		partial void OnworkNoChanging(string value);
		partial void OnworkNoChanged();
		partial void OnworkScopeChanging(string value);
		partial void OnworkScopeChanged();
		partial void OnremarkChanging(string value);
		partial void OnremarkChanged();
		#endregion

		
		public rsview_PersonCompany()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid personId
		{
			get
			{
				return this._personId;
			}
			set
			{
				if ((this._personId != value))
				{
					this.OnpersonIdChanging(value);
					this._personId = value;
					this.OnpersonIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personType", DbType="NVarChar(20)")]
		public string personType
		{
			get
			{
				return this._personType;
			}
			set
			{
				if ((this._personType != value))
				{
					this.OnpersonTypeChanging(value);
					this._personType = value;
					this.OnpersonTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personFlag", DbType="TinyInt NOT NULL")]
		public byte personFlag
		{
			get
			{
				return this._personFlag;
			}
			set
			{
				if ((this._personFlag != value))
				{
					this.OnpersonFlagChanging(value);
					this._personFlag = value;
					this.OnpersonFlagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptedFlag", DbType="TinyInt NOT NULL")]
		public byte acceptedFlag
		{
			get
			{
				return this._acceptedFlag;
			}
			set
			{
				if ((this._acceptedFlag != value))
				{
					this.OnacceptedFlagChanging(value);
					this._acceptedFlag = value;
					this.OnacceptedFlagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptedMessage", DbType="NVarChar(MAX)")]
		public string acceptedMessage
		{
			get
			{
				return this._acceptedMessage;
			}
			set
			{
				if ((this._acceptedMessage != value))
				{
					this.OnacceptedMessageChanging(value);
					this._acceptedMessage = value;
					this.OnacceptedMessageChanged();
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
					this.OncreateNameChanging(value);
					this._createName = value;
					this.OncreateNameChanged();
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
					this.OncreateTimeChanging(value);
					this._createTime = value;
					this.OncreateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
					this.OncomNameChanging(value);
					this._comName = value;
					this.OncomNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comTypeCode", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string comTypeCode
		{
			get
			{
				return this._comTypeCode;
			}
			set
			{
				if ((this._comTypeCode != value))
				{
					this.OncomTypeCodeChanging(value);
					this._comTypeCode = value;
					this.OncomTypeCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comTypeName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string comTypeName
		{
			get
			{
				return this._comTypeName;
			}
			set
			{
				if ((this._comTypeName != value))
				{
					this.OncomTypeNameChanging(value);
					this._comTypeName = value;
					this.OncomTypeNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comFlag", DbType="TinyInt NOT NULL")]
		public byte comFlag
		{
			get
			{
				return this._comFlag;
			}
			set
			{
				if ((this._comFlag != value))
				{
					this.OncomFlagChanging(value);
					this._comFlag = value;
					this.OncomFlagChanged();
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
					this.OncomIdChanging(value);
					this._comId = value;
					this.OncomIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comCode", DbType="VarChar(16)")]
		public string comCode
		{
			get
			{
				return this._comCode;
			}
			set
			{
				if ((this._comCode != value))
				{
					this.OncomCodeChanging(value);
					this._comCode = value;
					this.OncomCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comShortName", DbType="NVarChar(20)")]
		public string comShortName
		{
			get
			{
				return this._comShortName;
			}
			set
			{
				if ((this._comShortName != value))
				{
					this.OncomShortNameChanging(value);
					this._comShortName = value;
					this.OncomShortNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_departId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> departId
		{
			get
			{
				return this._departId;
			}
			set
			{
				if ((this._departId != value))
				{
					this.OndepartIdChanging(value);
					this._departId = value;
					this.OndepartIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_realName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string realName
		{
			get
			{
				return this._realName;
			}
			set
			{
				if ((this._realName != value))
				{
					this.OnrealNameChanging(value);
					this._realName = value;
					this.OnrealNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sex", DbType="TinyInt")]
		public System.Nullable<byte> sex
		{
			get
			{
				return this._sex;
			}
			set
			{
				if ((this._sex != value))
				{
					this.OnsexChanging(value);
					this._sex = value;
					this.OnsexChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobile", DbType="NVarChar(50)")]
		public string mobile
		{
			get
			{
				return this._mobile;
			}
			set
			{
				if ((this._mobile != value))
				{
					this.OnmobileChanging(value);
					this._mobile = value;
					this.OnmobileChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone", DbType="NVarChar(50)")]
		public string phone
		{
			get
			{
				return this._phone;
			}
			set
			{
				if ((this._phone != value))
				{
					this.OnphoneChanging(value);
					this._phone = value;
					this.OnphoneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qq", DbType="NVarChar(50)")]
		public string qq
		{
			get
			{
				return this._qq;
			}
			set
			{
				if ((this._qq != value))
				{
					this.OnqqChanging(value);
					this._qq = value;
					this.OnqqChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="NVarChar(50)")]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this.OnemailChanging(value);
					this._email = value;
					this.OnemailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cardNo", DbType="NVarChar(50)")]
		public string cardNo
		{
			get
			{
				return this._cardNo;
			}
			set
			{
				if ((this._cardNo != value))
				{
					this.OncardNoChanging(value);
					this._cardNo = value;
					this.OncardNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_birthDay", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> birthDay
		{
			get
			{
				return this._birthDay;
			}
			set
			{
				if ((this._birthDay != value))
				{
					this.OnbirthDayChanging(value);
					this._birthDay = value;
					this.OnbirthDayChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduLevel", DbType="NVarChar(20)")]
		public string eduLevel
		{
			get
			{
				return this._eduLevel;
			}
			set
			{
				if ((this._eduLevel != value))
				{
					this.OneduLevelChanging(value);
					this._eduLevel = value;
					this.OneduLevelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduSchool", DbType="NVarChar(50)")]
		public string eduSchool
		{
			get
			{
				return this._eduSchool;
			}
			set
			{
				if ((this._eduSchool != value))
				{
					this.OneduSchoolChanging(value);
					this._eduSchool = value;
					this.OneduSchoolChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduProfessional", DbType="NVarChar(20)")]
		public string eduProfessional
		{
			get
			{
				return this._eduProfessional;
			}
			set
			{
				if ((this._eduProfessional != value))
				{
					this.OneduProfessionalChanging(value);
					this._eduProfessional = value;
					this.OneduProfessionalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduEndYear", DbType="VarChar(10)")]
		public string eduEndYear
		{
			get
			{
				return this._eduEndYear;
			}
			set
			{
				if ((this._eduEndYear != value))
				{
					this.OneduEndYearChanging(value);
					this._eduEndYear = value;
					this.OneduEndYearChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profTitle", DbType="NVarChar(20)")]
		public string profTitle
		{
			get
			{
				return this._profTitle;
			}
			set
			{
				if ((this._profTitle != value))
				{
					this.OnprofTitleChanging(value);
					this._profTitle = value;
					this.OnprofTitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_position", DbType="NVarChar(20)")]
		public string position
		{
			get
			{
				return this._position;
			}
			set
			{
				if ((this._position != value))
				{
					this.OnpositionChanging(value);
					this._position = value;
					this.OnpositionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> workDate
		{
			get
			{
				return this._workDate;
			}
			set
			{
				if ((this._workDate != value))
				{
					this.OnworkDateChanging(value);
					this._workDate = value;
					this.OnworkDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workNo", DbType="NVarChar(50)")]
		public string workNo
		{
			get
			{
				return this._workNo;
			}
			set
			{
				if ((this._workNo != value))
				{
					this.OnworkNoChanging(value);
					this._workNo = value;
					this.OnworkNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workScope", DbType="NVarChar(20)")]
		public string workScope
		{
			get
			{
				return this._workScope;
			}
			set
			{
				if ((this._workScope != value))
				{
					this.OnworkScopeChanging(value);
					this._workScope = value;
					this.OnworkScopeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", DbType="NVarChar(MAX)")]
		public string remark
		{
			get
			{
				return this._remark;
			}
			set
			{
				if ((this._remark != value))
				{
					this.OnremarkChanging(value);
					this._remark = value;
					this.OnremarkChanged();
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsdata_Api_Accounts")]
	public partial class rsdata_Api_Accounts : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _AccountId;
		
		private string _AccountName;
		
		private string _AccountSecret;
		
		private byte _AccountStatus;

		#region 扩展性方法定义
		partial void OnCreated();
		partial void OnAccountIdChanging(string value);
		partial void OnAccountIdChanged();
		partial void OnAccountNameChanging(string value);
		partial void OnAccountNameChanged();
		partial void OnAccountSecretChanging(string value);
		partial void OnAccountSecretChanged();
		partial void OnAccountStatusChanging(byte value);
		partial void OnAccountStatusChanged();
		#endregion

		
		public rsdata_Api_Accounts()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="VarChar(16) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					this.OnAccountIdChanging(value);
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
					this.OnAccountIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountName", DbType="NVarChar(50)")]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if ((this._AccountName != value))
				{
					this.OnAccountNameChanging(value);
					this.SendPropertyChanging();
					this._AccountName = value;
					this.SendPropertyChanged("AccountName");
					this.OnAccountNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountSecret", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string AccountSecret
		{
			get
			{
				return this._AccountSecret;
			}
			set
			{
				if ((this._AccountSecret != value))
				{
					this.OnAccountSecretChanging(value);
					this.SendPropertyChanging();
					this._AccountSecret = value;
					this.SendPropertyChanged("AccountSecret");
					this.OnAccountSecretChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatus", DbType="TinyInt NOT NULL")]
		public byte AccountStatus
		{
			get
			{
				return this._AccountStatus;
			}
			set
			{
				if ((this._AccountStatus != value))
				{
					this.OnAccountStatusChanging(value);
					this.SendPropertyChanging();
					this._AccountStatus = value;
					this.SendPropertyChanged("AccountStatus");
					this.OnAccountStatusChanged();
				}
			}
		}

		#region INotifyPropertyChanging, INotifyPropertyChanged members
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsdata_Api_Apps")]
	public partial class rsdata_Api_Apps : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _AppId;
		
		private string _AppName;
		
		private string _AppSecret;
		
		private byte _AppStatus;

		#region 扩展性方法定义
		partial void OnCreated();
		partial void OnAppIdChanging(string value);
		partial void OnAppIdChanged();
		partial void OnAppNameChanging(string value);
		partial void OnAppNameChanged();
		partial void OnAppSecretChanging(string value);
		partial void OnAppSecretChanged();
		partial void OnAppStatusChanging(byte value);
		partial void OnAppStatusChanged();
		#endregion

		
		public rsdata_Api_Apps()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppId", DbType="VarChar(16) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string AppId
		{
			get
			{
				return this._AppId;
			}
			set
			{
				if ((this._AppId != value))
				{
					this.OnAppIdChanging(value);
					this.SendPropertyChanging();
					this._AppId = value;
					this.SendPropertyChanged("AppId");
					this.OnAppIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppName", DbType="NVarChar(50)")]
		public string AppName
		{
			get
			{
				return this._AppName;
			}
			set
			{
				if ((this._AppName != value))
				{
					this.OnAppNameChanging(value);
					this.SendPropertyChanging();
					this._AppName = value;
					this.SendPropertyChanged("AppName");
					this.OnAppNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppSecret", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string AppSecret
		{
			get
			{
				return this._AppSecret;
			}
			set
			{
				if ((this._AppSecret != value))
				{
					this.OnAppSecretChanging(value);
					this.SendPropertyChanging();
					this._AppSecret = value;
					this.SendPropertyChanged("AppSecret");
					this.OnAppSecretChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppStatus", DbType="TinyInt NOT NULL")]
		public byte AppStatus
		{
			get
			{
				return this._AppStatus;
			}
			set
			{
				if ((this._AppStatus != value))
				{
					this.OnAppStatusChanging(value);
					this.SendPropertyChanging();
					this._AppStatus = value;
					this.SendPropertyChanged("AppStatus");
					this.OnAppStatusChanged();
				}
			}
		}

		#region INotifyPropertyChanging, INotifyPropertyChanged members
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
#pragma warning restore 1591

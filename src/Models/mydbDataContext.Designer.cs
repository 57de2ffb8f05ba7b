#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_Person")]
	public partial class rstb_Person : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _personId;
		
		private System.Guid _comId;
		
		private System.Nullable<System.Guid> _departId;
		
		private string _realName;
		
		private System.Nullable<byte> _sex;
		
		private string _photo;
		
		private string _mobile;
		
		private string _phone;
		
		private string _qq;
		
		private string _email;
		
		private string _cardNo;
		
		private System.Nullable<System.DateTime> _birthDay;
		
		private string _personType;
		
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
		
		private byte _personFlag;
		
		private byte _acceptedFlag;
		
		private string _acceptedMessage;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnpersonIdChanging(System.Guid value);
    partial void OnpersonIdChanged();
    partial void OncomIdChanging(System.Guid value);
    partial void OncomIdChanged();
    partial void OndepartIdChanging(System.Nullable<System.Guid> value);
    partial void OndepartIdChanged();
    partial void OnrealNameChanging(string value);
    partial void OnrealNameChanged();
    partial void OnsexChanging(System.Nullable<byte> value);
    partial void OnsexChanged();
    partial void OnphotoChanging(string value);
    partial void OnphotoChanged();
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
    partial void OnpersonTypeChanging(string value);
    partial void OnpersonTypeChanged();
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
    #endregion
		
		public rstb_Person()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._personId = value;
					this.SendPropertyChanged("personId");
					this.OnpersonIdChanged();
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
					this.SendPropertyChanging();
					this._departId = value;
					this.SendPropertyChanged("departId");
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
					this.SendPropertyChanging();
					this._realName = value;
					this.SendPropertyChanged("realName");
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
					this.SendPropertyChanging();
					this._sex = value;
					this.SendPropertyChanged("sex");
					this.OnsexChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_photo", DbType="Char(32)")]
		public string photo
		{
			get
			{
				return this._photo;
			}
			set
			{
				if ((this._photo != value))
				{
					this.OnphotoChanging(value);
					this.SendPropertyChanging();
					this._photo = value;
					this.SendPropertyChanged("photo");
					this.OnphotoChanged();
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
					this.SendPropertyChanging();
					this._mobile = value;
					this.SendPropertyChanged("mobile");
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
					this.SendPropertyChanging();
					this._phone = value;
					this.SendPropertyChanged("phone");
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
					this.SendPropertyChanging();
					this._qq = value;
					this.SendPropertyChanged("qq");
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
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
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
					this.SendPropertyChanging();
					this._cardNo = value;
					this.SendPropertyChanged("cardNo");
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
					this.SendPropertyChanging();
					this._birthDay = value;
					this.SendPropertyChanged("birthDay");
					this.OnbirthDayChanged();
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
					this.SendPropertyChanging();
					this._personType = value;
					this.SendPropertyChanged("personType");
					this.OnpersonTypeChanged();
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
					this.SendPropertyChanging();
					this._eduLevel = value;
					this.SendPropertyChanged("eduLevel");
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
					this.SendPropertyChanging();
					this._eduSchool = value;
					this.SendPropertyChanged("eduSchool");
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
					this.SendPropertyChanging();
					this._eduProfessional = value;
					this.SendPropertyChanged("eduProfessional");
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
					this.SendPropertyChanging();
					this._eduEndYear = value;
					this.SendPropertyChanged("eduEndYear");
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
					this.SendPropertyChanging();
					this._profTitle = value;
					this.SendPropertyChanged("profTitle");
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
					this.SendPropertyChanging();
					this._position = value;
					this.SendPropertyChanged("position");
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
					this.SendPropertyChanging();
					this._workDate = value;
					this.SendPropertyChanged("workDate");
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
					this.SendPropertyChanging();
					this._workNo = value;
					this.SendPropertyChanged("workNo");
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
					this.SendPropertyChanging();
					this._workScope = value;
					this.SendPropertyChanged("workScope");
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
					this.SendPropertyChanging();
					this._remark = value;
					this.SendPropertyChanged("remark");
					this.OnremarkChanged();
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
					this.SendPropertyChanging();
					this._personFlag = value;
					this.SendPropertyChanged("personFlag");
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
					this.SendPropertyChanging();
					this._acceptedFlag = value;
					this.SendPropertyChanged("acceptedFlag");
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
					this.SendPropertyChanging();
					this._acceptedMessage = value;
					this.SendPropertyChanged("acceptedMessage");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_XMBuildTestQuotaMode")]
	public partial class rstb_XMBuildTestQuotaMode : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _itemId;
		
		private System.Guid _xmId;
		
		private string _BuildTypeCode;
		
		private string _BuildTypeName;
		
		private string _TestQuotaCode;
		
		private string _TestQuotaName;
		
		private string _TestModeCode;
		
		private string _TestModeName;
		
		private string _design;
		
		private byte _operationMode;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnitemIdChanging(System.Guid value);
    partial void OnitemIdChanged();
    partial void OnxmIdChanging(System.Guid value);
    partial void OnxmIdChanged();
    partial void OnBuildTypeCodeChanging(string value);
    partial void OnBuildTypeCodeChanged();
    partial void OnBuildTypeNameChanging(string value);
    partial void OnBuildTypeNameChanged();
    partial void OnTestQuotaCodeChanging(string value);
    partial void OnTestQuotaCodeChanged();
    partial void OnTestQuotaNameChanging(string value);
    partial void OnTestQuotaNameChanged();
    partial void OnTestModeCodeChanging(string value);
    partial void OnTestModeCodeChanged();
    partial void OnTestModeNameChanging(string value);
    partial void OnTestModeNameChanged();
    partial void OndesignChanging(string value);
    partial void OndesignChanged();
    partial void OnoperationModeChanging(byte value);
    partial void OnoperationModeChanged();
    #endregion
		
		public rstb_XMBuildTestQuotaMode()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid itemId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildTypeCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string BuildTypeCode
		{
			get
			{
				return this._BuildTypeCode;
			}
			set
			{
				if ((this._BuildTypeCode != value))
				{
					this.OnBuildTypeCodeChanging(value);
					this.SendPropertyChanging();
					this._BuildTypeCode = value;
					this.SendPropertyChanged("BuildTypeCode");
					this.OnBuildTypeCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string BuildTypeName
		{
			get
			{
				return this._BuildTypeName;
			}
			set
			{
				if ((this._BuildTypeName != value))
				{
					this.OnBuildTypeNameChanging(value);
					this.SendPropertyChanging();
					this._BuildTypeName = value;
					this.SendPropertyChanged("BuildTypeName");
					this.OnBuildTypeNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestQuotaCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string TestQuotaCode
		{
			get
			{
				return this._TestQuotaCode;
			}
			set
			{
				if ((this._TestQuotaCode != value))
				{
					this.OnTestQuotaCodeChanging(value);
					this.SendPropertyChanging();
					this._TestQuotaCode = value;
					this.SendPropertyChanged("TestQuotaCode");
					this.OnTestQuotaCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestQuotaName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string TestQuotaName
		{
			get
			{
				return this._TestQuotaName;
			}
			set
			{
				if ((this._TestQuotaName != value))
				{
					this.OnTestQuotaNameChanging(value);
					this.SendPropertyChanging();
					this._TestQuotaName = value;
					this.SendPropertyChanged("TestQuotaName");
					this.OnTestQuotaNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestModeCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string TestModeCode
		{
			get
			{
				return this._TestModeCode;
			}
			set
			{
				if ((this._TestModeCode != value))
				{
					this.OnTestModeCodeChanging(value);
					this.SendPropertyChanging();
					this._TestModeCode = value;
					this.SendPropertyChanged("TestModeCode");
					this.OnTestModeCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestModeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string TestModeName
		{
			get
			{
				return this._TestModeName;
			}
			set
			{
				if ((this._TestModeName != value))
				{
					this.OnTestModeNameChanging(value);
					this.SendPropertyChanging();
					this._TestModeName = value;
					this.SendPropertyChanged("TestModeName");
					this.OnTestModeNameChanged();
				}
			}
		}
		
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
					this.OndesignChanging(value);
					this.SendPropertyChanging();
					this._design = value;
					this.SendPropertyChanged("design");
					this.OndesignChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operationMode", DbType="TinyInt NOT NULL")]
		public byte operationMode
		{
			get
			{
				return this._operationMode;
			}
			set
			{
				if ((this._operationMode != value))
				{
					this.OnoperationModeChanging(value);
					this.SendPropertyChanging();
					this._operationMode = value;
					this.SendPropertyChanged("operationMode");
					this.OnoperationModeChanged();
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_BDProject")]
	public partial class rstb_BDProject : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _bdId;
		
		private System.Guid _xmId;
		
		private string _bdTypeCode;
		
		private string _bdTypeName;
		
		private string _bdCode;
		
		private string _bdName;
		
		private byte _gpsIsValid;
		
		private double _longitude;
		
		private double _latitude;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnbdIdChanging(System.Guid value);
    partial void OnbdIdChanged();
    partial void OnxmIdChanging(System.Guid value);
    partial void OnxmIdChanged();
    partial void OnbdTypeCodeChanging(string value);
    partial void OnbdTypeCodeChanged();
    partial void OnbdTypeNameChanging(string value);
    partial void OnbdTypeNameChanged();
    partial void OnbdCodeChanging(string value);
    partial void OnbdCodeChanged();
    partial void OnbdNameChanging(string value);
    partial void OnbdNameChanged();
    partial void OngpsIsValidChanging(byte value);
    partial void OngpsIsValidChanged();
    partial void OnlongitudeChanging(double value);
    partial void OnlongitudeChanged();
    partial void OnlatitudeChanging(double value);
    partial void OnlatitudeChanged();
    partial void OncreateNameChanging(string value);
    partial void OncreateNameChanged();
    partial void OncreateTimeChanging(System.DateTime value);
    partial void OncreateTimeChanged();
    #endregion
		
		public rstb_BDProject()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid bdId
		{
			get
			{
				return this._bdId;
			}
			set
			{
				if ((this._bdId != value))
				{
					this.OnbdIdChanging(value);
					this.SendPropertyChanging();
					this._bdId = value;
					this.SendPropertyChanged("bdId");
					this.OnbdIdChanged();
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
					this.OnxmIdChanging(value);
					this.SendPropertyChanging();
					this._xmId = value;
					this.SendPropertyChanged("xmId");
					this.OnxmIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdTypeCode", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string bdTypeCode
		{
			get
			{
				return this._bdTypeCode;
			}
			set
			{
				if ((this._bdTypeCode != value))
				{
					this.OnbdTypeCodeChanging(value);
					this.SendPropertyChanging();
					this._bdTypeCode = value;
					this.SendPropertyChanged("bdTypeCode");
					this.OnbdTypeCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdTypeName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string bdTypeName
		{
			get
			{
				return this._bdTypeName;
			}
			set
			{
				if ((this._bdTypeName != value))
				{
					this.OnbdTypeNameChanging(value);
					this.SendPropertyChanging();
					this._bdTypeName = value;
					this.SendPropertyChanged("bdTypeName");
					this.OnbdTypeNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdCode", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string bdCode
		{
			get
			{
				return this._bdCode;
			}
			set
			{
				if ((this._bdCode != value))
				{
					this.OnbdCodeChanging(value);
					this.SendPropertyChanging();
					this._bdCode = value;
					this.SendPropertyChanged("bdCode");
					this.OnbdCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdName", DbType="NVarChar(100)")]
		public string bdName
		{
			get
			{
				return this._bdName;
			}
			set
			{
				if ((this._bdName != value))
				{
					this.OnbdNameChanging(value);
					this.SendPropertyChanging();
					this._bdName = value;
					this.SendPropertyChanged("bdName");
					this.OnbdNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gpsIsValid", DbType="TinyInt NOT NULL")]
		public byte gpsIsValid
		{
			get
			{
				return this._gpsIsValid;
			}
			set
			{
				if ((this._gpsIsValid != value))
				{
					this.OngpsIsValidChanging(value);
					this.SendPropertyChanging();
					this._gpsIsValid = value;
					this.SendPropertyChanged("gpsIsValid");
					this.OngpsIsValidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_longitude", DbType="Float NOT NULL")]
		public double longitude
		{
			get
			{
				return this._longitude;
			}
			set
			{
				if ((this._longitude != value))
				{
					this.OnlongitudeChanging(value);
					this.SendPropertyChanging();
					this._longitude = value;
					this.SendPropertyChanged("longitude");
					this.OnlongitudeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_latitude", DbType="Float NOT NULL")]
		public double latitude
		{
			get
			{
				return this._latitude;
			}
			set
			{
				if ((this._latitude != value))
				{
					this.OnlatitudeChanging(value);
					this.SendPropertyChanging();
					this._latitude = value;
					this.SendPropertyChanged("latitude");
					this.OnlatitudeChanged();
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_XMProject")]
	public partial class rstb_XMProject : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _projectXMId;
		
		private string _projectXMCode;
		
		private string _projectXMName;
		
		private string _projectXMShortName;
		
		private byte _projectXMFlag;
		
		private string _projectXMSurvey;
		
		private string _projectXMRemark;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnprojectXMIdChanging(System.Guid value);
    partial void OnprojectXMIdChanged();
    partial void OnprojectXMCodeChanging(string value);
    partial void OnprojectXMCodeChanged();
    partial void OnprojectXMNameChanging(string value);
    partial void OnprojectXMNameChanged();
    partial void OnprojectXMShortNameChanging(string value);
    partial void OnprojectXMShortNameChanged();
    partial void OnprojectXMFlagChanging(byte value);
    partial void OnprojectXMFlagChanged();
    partial void OnprojectXMSurveyChanging(string value);
    partial void OnprojectXMSurveyChanged();
    partial void OnprojectXMRemarkChanging(string value);
    partial void OnprojectXMRemarkChanged();
    partial void OncreateNameChanging(string value);
    partial void OncreateNameChanged();
    partial void OncreateTimeChanging(System.DateTime value);
    partial void OncreateTimeChanged();
    #endregion
		
		public rstb_XMProject()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.OnprojectXMIdChanging(value);
					this.SendPropertyChanging();
					this._projectXMId = value;
					this.SendPropertyChanged("projectXMId");
					this.OnprojectXMIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string projectXMCode
		{
			get
			{
				return this._projectXMCode;
			}
			set
			{
				if ((this._projectXMCode != value))
				{
					this.OnprojectXMCodeChanging(value);
					this.SendPropertyChanging();
					this._projectXMCode = value;
					this.SendPropertyChanged("projectXMCode");
					this.OnprojectXMCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectXMName
		{
			get
			{
				return this._projectXMName;
			}
			set
			{
				if ((this._projectXMName != value))
				{
					this.OnprojectXMNameChanging(value);
					this.SendPropertyChanging();
					this._projectXMName = value;
					this.SendPropertyChanged("projectXMName");
					this.OnprojectXMNameChanged();
				}
			}
		}
		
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
					this.OnprojectXMShortNameChanging(value);
					this.SendPropertyChanging();
					this._projectXMShortName = value;
					this.SendPropertyChanged("projectXMShortName");
					this.OnprojectXMShortNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMFlag", DbType="TinyInt NOT NULL")]
		public byte projectXMFlag
		{
			get
			{
				return this._projectXMFlag;
			}
			set
			{
				if ((this._projectXMFlag != value))
				{
					this.OnprojectXMFlagChanging(value);
					this.SendPropertyChanging();
					this._projectXMFlag = value;
					this.SendPropertyChanged("projectXMFlag");
					this.OnprojectXMFlagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMSurvey", DbType="NVarChar(MAX)")]
		public string projectXMSurvey
		{
			get
			{
				return this._projectXMSurvey;
			}
			set
			{
				if ((this._projectXMSurvey != value))
				{
					this.OnprojectXMSurveyChanging(value);
					this.SendPropertyChanging();
					this._projectXMSurvey = value;
					this.SendPropertyChanged("projectXMSurvey");
					this.OnprojectXMSurveyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMRemark", DbType="NVarChar(MAX)")]
		public string projectXMRemark
		{
			get
			{
				return this._projectXMRemark;
			}
			set
			{
				if ((this._projectXMRemark != value))
				{
					this.OnprojectXMRemarkChanging(value);
					this.SendPropertyChanging();
					this._projectXMRemark = value;
					this.SendPropertyChanged("projectXMRemark");
					this.OnprojectXMRemarkChanged();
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
}
#pragma warning restore 1591

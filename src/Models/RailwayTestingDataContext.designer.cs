namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_Equipment")]
	public class rstb_Equipment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _equipId;
		
		private System.Guid _comId;
		
		private int _equipTypeId;
		
		private string _equipTypeName;
		
		private string _equipNo;
		
		private string _equipSpec;
		
		private string _equipParam;
		
		private string _equipRange;
		
		private string _equipResolution;
		
		private string _equipFactName;
		
		private string _equipArchiveNo;
		
		private string _equipRemark;
		
		private byte _equipFlag;
		
		private byte _equipVerifyFlag;
		
		private System.Nullable<System.DateTime> _equipVerifyStartDate;
		
		private System.Nullable<System.DateTime> _equipVerifyEndDate;
		
		private string _equipVerifyNo;
		
		private string _equipVerifyFactName;
		
		private byte _isVerifyOut;
		
		private byte _isUploaded;
		
		private byte _isAccepted;
		
		private string _acceptedMessage;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rstb_Equipment()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid equipId
		{
			get
			{
				return this._equipId;
			}
			set
			{
				if ((this._equipId != value))
				{
					this.SendPropertyChanging();
					this._equipId = value;
					this.SendPropertyChanged("equipId");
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
					this.SendPropertyChanging();
					this._comId = value;
					this.SendPropertyChanged("comId");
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
					this.SendPropertyChanging();
					this._equipTypeId = value;
					this.SendPropertyChanged("equipTypeId");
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
					this.SendPropertyChanging();
					this._equipTypeName = value;
					this.SendPropertyChanged("equipTypeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string equipNo
		{
			get
			{
				return this._equipNo;
			}
			set
			{
				if ((this._equipNo != value))
				{
					this.SendPropertyChanging();
					this._equipNo = value;
					this.SendPropertyChanged("equipNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipSpec", DbType="NVarChar(50)")]
		public string equipSpec
		{
			get
			{
				return this._equipSpec;
			}
			set
			{
				if ((this._equipSpec != value))
				{
					this.SendPropertyChanging();
					this._equipSpec = value;
					this.SendPropertyChanged("equipSpec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipParam", DbType="NVarChar(50)")]
		public string equipParam
		{
			get
			{
				return this._equipParam;
			}
			set
			{
				if ((this._equipParam != value))
				{
					this.SendPropertyChanging();
					this._equipParam = value;
					this.SendPropertyChanged("equipParam");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipRange", DbType="NVarChar(50)")]
		public string equipRange
		{
			get
			{
				return this._equipRange;
			}
			set
			{
				if ((this._equipRange != value))
				{
					this.SendPropertyChanging();
					this._equipRange = value;
					this.SendPropertyChanged("equipRange");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipResolution", DbType="NVarChar(50)")]
		public string equipResolution
		{
			get
			{
				return this._equipResolution;
			}
			set
			{
				if ((this._equipResolution != value))
				{
					this.SendPropertyChanging();
					this._equipResolution = value;
					this.SendPropertyChanged("equipResolution");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipFactName", DbType="NVarChar(50)")]
		public string equipFactName
		{
			get
			{
				return this._equipFactName;
			}
			set
			{
				if ((this._equipFactName != value))
				{
					this.SendPropertyChanging();
					this._equipFactName = value;
					this.SendPropertyChanged("equipFactName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipArchiveNo", DbType="NVarChar(50)")]
		public string equipArchiveNo
		{
			get
			{
				return this._equipArchiveNo;
			}
			set
			{
				if ((this._equipArchiveNo != value))
				{
					this.SendPropertyChanging();
					this._equipArchiveNo = value;
					this.SendPropertyChanged("equipArchiveNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipRemark", DbType="NVarChar(MAX)")]
		public string equipRemark
		{
			get
			{
				return this._equipRemark;
			}
			set
			{
				if ((this._equipRemark != value))
				{
					this.SendPropertyChanging();
					this._equipRemark = value;
					this.SendPropertyChanged("equipRemark");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipFlag", DbType="TinyInt NOT NULL")]
		public byte equipFlag
		{
			get
			{
				return this._equipFlag;
			}
			set
			{
				if ((this._equipFlag != value))
				{
					this.SendPropertyChanging();
					this._equipFlag = value;
					this.SendPropertyChanged("equipFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyFlag", DbType="TinyInt NOT NULL")]
		public byte equipVerifyFlag
		{
			get
			{
				return this._equipVerifyFlag;
			}
			set
			{
				if ((this._equipVerifyFlag != value))
				{
					this.SendPropertyChanging();
					this._equipVerifyFlag = value;
					this.SendPropertyChanged("equipVerifyFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyStartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> equipVerifyStartDate
		{
			get
			{
				return this._equipVerifyStartDate;
			}
			set
			{
				if ((this._equipVerifyStartDate != value))
				{
					this.SendPropertyChanging();
					this._equipVerifyStartDate = value;
					this.SendPropertyChanged("equipVerifyStartDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyEndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> equipVerifyEndDate
		{
			get
			{
				return this._equipVerifyEndDate;
			}
			set
			{
				if ((this._equipVerifyEndDate != value))
				{
					this.SendPropertyChanging();
					this._equipVerifyEndDate = value;
					this.SendPropertyChanged("equipVerifyEndDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyNo", DbType="NVarChar(50)")]
		public string equipVerifyNo
		{
			get
			{
				return this._equipVerifyNo;
			}
			set
			{
				if ((this._equipVerifyNo != value))
				{
					this.SendPropertyChanging();
					this._equipVerifyNo = value;
					this.SendPropertyChanged("equipVerifyNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyFactName", DbType="NVarChar(50)")]
		public string equipVerifyFactName
		{
			get
			{
				return this._equipVerifyFactName;
			}
			set
			{
				if ((this._equipVerifyFactName != value))
				{
					this.SendPropertyChanging();
					this._equipVerifyFactName = value;
					this.SendPropertyChanged("equipVerifyFactName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isVerifyOut", DbType="TinyInt NOT NULL")]
		public byte isVerifyOut
		{
			get
			{
				return this._isVerifyOut;
			}
			set
			{
				if ((this._isVerifyOut != value))
				{
					this.SendPropertyChanging();
					this._isVerifyOut = value;
					this.SendPropertyChanged("isVerifyOut");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUploaded", DbType="TinyInt NOT NULL")]
		public byte isUploaded
		{
			get
			{
				return this._isUploaded;
			}
			set
			{
				if ((this._isUploaded != value))
				{
					this.SendPropertyChanging();
					this._isUploaded = value;
					this.SendPropertyChanged("isUploaded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAccepted", DbType="TinyInt NOT NULL")]
		public byte isAccepted
		{
			get
			{
				return this._isAccepted;
			}
			set
			{
				if ((this._isAccepted != value))
				{
					this.SendPropertyChanging();
					this._isAccepted = value;
					this.SendPropertyChanged("isAccepted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptedMessage", DbType="NVarChar(100)")]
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
					this.SendPropertyChanging();
					this._acceptedMessage = value;
					this.SendPropertyChanged("acceptedMessage");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_ResultTemplate")]
	public class rstb_ResultTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _templateId;
		
		private string _templateTypeCode;
		
		private string _templateTestCode;
		
		private string _templateName;
		
		private string _templateDescription;
		
		private byte _templateFlag;
		
		public rstb_ResultTemplate()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid templateId
		{
			get
			{
				return this._templateId;
			}
			set
			{
				if ((this._templateId != value))
				{
					this.SendPropertyChanging();
					this._templateId = value;
					this.SendPropertyChanged("templateId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateTypeCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string templateTypeCode
		{
			get
			{
				return this._templateTypeCode;
			}
			set
			{
				if ((this._templateTypeCode != value))
				{
					this.SendPropertyChanging();
					this._templateTypeCode = value;
					this.SendPropertyChanged("templateTypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateTestCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string templateTestCode
		{
			get
			{
				return this._templateTestCode;
			}
			set
			{
				if ((this._templateTestCode != value))
				{
					this.SendPropertyChanging();
					this._templateTestCode = value;
					this.SendPropertyChanged("templateTestCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateName
		{
			get
			{
				return this._templateName;
			}
			set
			{
				if ((this._templateName != value))
				{
					this.SendPropertyChanging();
					this._templateName = value;
					this.SendPropertyChanged("templateName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateDescription", DbType="NVarChar(100)")]
		public string templateDescription
		{
			get
			{
				return this._templateDescription;
			}
			set
			{
				if ((this._templateDescription != value))
				{
					this.SendPropertyChanging();
					this._templateDescription = value;
					this.SendPropertyChanged("templateDescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateFlag", DbType="TinyInt NOT NULL")]
		public byte templateFlag
		{
			get
			{
				return this._templateFlag;
			}
			set
			{
				if ((this._templateFlag != value))
				{
					this.SendPropertyChanging();
					this._templateFlag = value;
					this.SendPropertyChanged("templateFlag");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_ResultTemplateText")]
	public class rstb_ResultTemplateText : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _templateTextId;
		
		private System.Guid _templateId;
		
		private string _templateTextTitle;
		
		private string _templateText;
		
		private int _sort;
		
		private System.DateTime _updateTime;
		
		public rstb_ResultTemplateText()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateTextId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid templateTextId
		{
			get
			{
				return this._templateTextId;
			}
			set
			{
				if ((this._templateTextId != value))
				{
					this.SendPropertyChanging();
					this._templateTextId = value;
					this.SendPropertyChanged("templateTextId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid templateId
		{
			get
			{
				return this._templateId;
			}
			set
			{
				if ((this._templateId != value))
				{
					this.SendPropertyChanging();
					this._templateId = value;
					this.SendPropertyChanged("templateId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateTextTitle", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string templateTextTitle
		{
			get
			{
				return this._templateTextTitle;
			}
			set
			{
				if ((this._templateTextTitle != value))
				{
					this.SendPropertyChanging();
					this._templateTextTitle = value;
					this.SendPropertyChanged("templateTextTitle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateText", DbType="NVarChar(MAX)")]
		public string templateText
		{
			get
			{
				return this._templateText;
			}
			set
			{
				if ((this._templateText != value))
				{
					this.SendPropertyChanging();
					this._templateText = value;
					this.SendPropertyChanged("templateText");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sort", DbType="Int NOT NULL")]
		public int sort
		{
			get
			{
				return this._sort;
			}
			set
			{
				if ((this._sort != value))
				{
					this.SendPropertyChanging();
					this._sort = value;
					this.SendPropertyChanged("sort");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime NOT NULL")]
		public System.DateTime updateTime
		{
			get
			{
				return this._updateTime;
			}
			set
			{
				if ((this._updateTime != value))
				{
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_PersonStamp")]
	public class rsview_PersonStamp
	{
		
		private string _hash;
		
		private string _fileName;
		
		private string _fileExt;
		
		private long _fileSize;
		
		private System.Data.Linq.Binary _fileData;
		
		private string _fileFolder;
		
		private System.Guid _personId;
		
		private byte _flag;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rsview_PersonStamp()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string fileName
		{
			get
			{
				return this._fileName;
			}
			set
			{
				if ((this._fileName != value))
				{
					this._fileName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileExt", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string fileExt
		{
			get
			{
				return this._fileExt;
			}
			set
			{
				if ((this._fileExt != value))
				{
					this._fileExt = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileSize", DbType="BigInt NOT NULL")]
		public long fileSize
		{
			get
			{
				return this._fileSize;
			}
			set
			{
				if ((this._fileSize != value))
				{
					this._fileSize = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileData", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary fileData
		{
			get
			{
				return this._fileData;
			}
			set
			{
				if ((this._fileData != value))
				{
					this._fileData = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileFolder", DbType="Char(10) NOT NULL", CanBeNull=false)]
		public string fileFolder
		{
			get
			{
				return this._fileFolder;
			}
			set
			{
				if ((this._fileFolder != value))
				{
					this._fileFolder = value;
				}
			}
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
					this._personId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="TinyInt NOT NULL")]
		public byte flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
		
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_PersonStamp")]
	public class rstb_PersonStamp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _personId;
		
		private string _hash;
		
		private byte _flag;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rstb_PersonStamp()
		{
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
					this.SendPropertyChanging();
					this._personId = value;
					this.SendPropertyChanged("personId");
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
					this.SendPropertyChanging();
					this._hash = value;
					this.SendPropertyChanged("hash");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="TinyInt NOT NULL")]
		public byte flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this.SendPropertyChanging();
					this._flag = value;
					this.SendPropertyChanged("flag");
				}
			}
		}
		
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_KSPhotos")]
	public class rsview_KSPhotos
	{
		
		private System.Guid _fileId;
		
		private byte _fileClass;
		
		private string _fileClassName;
		
		private string _hash;
		
		private string _serialNo;
		
		private System.Guid _pileId;
		
		private string _pileNo;
		
		private byte _gpsIsValid;
		
		private System.Nullable<double> _longitude;
		
		private System.Nullable<double> _latitude;
		
		private string _comCode;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rsview_KSPhotos()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid fileId
		{
			get
			{
				return this._fileId;
			}
			set
			{
				if ((this._fileId != value))
				{
					this._fileId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileClass", DbType="TinyInt NOT NULL")]
		public byte fileClass
		{
			get
			{
				return this._fileClass;
			}
			set
			{
				if ((this._fileClass != value))
				{
					this._fileClass = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileClassName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string fileClassName
		{
			get
			{
				return this._fileClassName;
			}
			set
			{
				if ((this._fileClassName != value))
				{
					this._fileClassName = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serialNo", DbType="NVarChar(24) NOT NULL", CanBeNull=false)]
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
					this._serialNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid pileId
		{
			get
			{
				return this._pileId;
			}
			set
			{
				if ((this._pileId != value))
				{
					this._pileId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._pileNo = value;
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
					this._gpsIsValid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_longitude", DbType="Float")]
		public System.Nullable<double> longitude
		{
			get
			{
				return this._longitude;
			}
			set
			{
				if ((this._longitude != value))
				{
					this._longitude = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_latitude", DbType="Float")]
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
					this._latitude = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comCode", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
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
					this._comCode = value;
				}
			}
		}
		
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
	}
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_ScenePhotos")]
    public class rsview_ScenePhotos
    {
        private string _hash;

        private string _fileName;

        private string _fileExt;

        private int _fileSize;

        private System.Data.Linq.Binary _fileData;

        private byte _isDel;

        private System.DateTime _createTime;

        public rsview_ScenePhotos()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_hash", DbType = "Char(32) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fileName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string fileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                if ((this._fileName != value))
                {
                    this._fileName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fileExt", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
        public string fileExt
        {
            get
            {
                return this._fileExt;
            }
            set
            {
                if ((this._fileExt != value))
                {
                    this._fileExt = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fileSize", DbType = "Int NOT NULL")]
        public int fileSize
        {
            get
            {
                return this._fileSize;
            }
            set
            {
                if ((this._fileSize != value))
                {
                    this._fileSize = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fileData", DbType = "VarBinary(MAX)", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary fileData
        {
            get
            {
                return this._fileData;
            }
            set
            {
                if ((this._fileData != value))
                {
                    this._fileData = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isDel", DbType = "TinyInt NOT NULL")]
        public byte isDel
        {
            get
            {
                return this._isDel;
            }
            set
            {
                if ((this._isDel != value))
                {
                    this._isDel = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createTime", DbType = "DateTime NOT NULL")]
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
    }
}
#pragma warning restore 1591

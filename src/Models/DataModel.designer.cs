#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_DcFlowData")]
	public class rstb_DcFlowData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _BaseInfoId;
		
		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private string _reviewStamp;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;

		public rstb_DcFlowData()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaseInfoId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._BaseInfoId = value;
					this.SendPropertyChanged("BaseInfoId");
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_JyFlowData")]
	public class rstb_JyFlowData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _BaseInfoId;
		
		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private string _reviewStamp;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;
		
		public rstb_JyFlowData()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaseInfoId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._BaseInfoId = value;
					this.SendPropertyChanged("BaseInfoId");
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_SbFlowData")]
	public class rstb_SbFlowData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _BaseInfoId;
		
		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private string _reviewStamp;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;
		
		public rstb_SbFlowData()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaseInfoId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._BaseInfoId = value;
					this.SendPropertyChanged("BaseInfoId");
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_YSFlowData")]
	public class rstb_YSFlowData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _BasicInfoId;

		private byte _flowFlag;
		
		private System.Nullable<System.Guid> _reviewId;
		
		private string _reviewName;
		
		private string _reviewStamp;
		
		private System.Nullable<System.DateTime> _reviewTime;
		
		private string _reviewMessage;

		public rstb_YSFlowData()
		{
		}
		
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

#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	#region Entities
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysUpFiles")]
	public class rstb_sysUpFiles : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _hash;
		
		private string _fileName;
		
		private string _fileExt;
		
		private long _fileSize;
		
		private System.Data.Linq.Binary _fileData;
		
		private string _fileFolder;

		private byte _isDel;

		private System.DateTime _createTime;
		public rstb_sysUpFiles()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hash", DbType="Char(32) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._fileName = value;
					this.SendPropertyChanged("fileName");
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
					this.SendPropertyChanging();
					this._fileExt = value;
					this.SendPropertyChanged("fileExt");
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
					this.SendPropertyChanging();
					this._fileSize = value;
					this.SendPropertyChanged("fileSize");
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
					this.SendPropertyChanging();
					this._fileData = value;
					this.SendPropertyChanged("fileData");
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
					this.SendPropertyChanging();
					this._fileFolder = value;
					this.SendPropertyChanged("fileFolder");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDel", DbType="TinyInt NOT NULL")]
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
					this.SendPropertyChanging();
					this._isDel = value;
					this.SendPropertyChanged("isDel");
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
	#endregion
}
#pragma warning restore 1591

/*
 * Maps one row of dbo.rstb_sysAppSetting, which stores a setting as a type, a key and a string
 * value, with an optional description and an integer order. Values are kept as text, up to 500
 * characters, and any conversion to other types happens outside this class. The key is a
 * caller-assigned Guid, so nothing in the mapping makes a type and key pair unique. Setters use
 * the shared change-notification pattern.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysAppSetting")]
	public class rstb_sysAppSetting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, reused empty-name changing args.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _configId;
		
		private string _configType;
		
		private string _configKey;
		
		private string _configValue;
		
		private string _configDescription;
		
		private int _configOrder;
		
		public rstb_sysAppSetting()
		{
		}
		
		/// <summary>
		/// The database does not generate this key, so set it before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_configId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid configId
		{
			get
			{
				return this._configId;
			}
			set
			{
				if ((this._configId != value))
				{
					this.SendPropertyChanging();
					this._configId = value;
					this.SendPropertyChanged("configId");
				}
			}
		}
		
		/// <summary>
		/// A non-Unicode string of up to 50 characters that cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_configType", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string configType
		{
			get
			{
				return this._configType;
			}
			set
			{
				if ((this._configType != value))
				{
					this.SendPropertyChanging();
					this._configType = value;
					this.SendPropertyChanged("configType");
				}
			}
		}
		
		/// <summary>
		/// Like configType, this is a non-Unicode string of up to 50 characters that cannot be
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_configKey", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string configKey
		{
			get
			{
				return this._configKey;
			}
			set
			{
				if ((this._configKey != value))
				{
					this.SendPropertyChanging();
					this._configKey = value;
					this.SendPropertyChanged("configKey");
				}
			}
		}
		
		/// <summary>
		/// Every value is stored as Unicode text of up to 500 characters, and an empty string is
		/// allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_configValue", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string configValue
		{
			get
			{
				return this._configValue;
			}
			set
			{
				if ((this._configValue != value))
				{
					this.SendPropertyChanging();
					this._configValue = value;
					this.SendPropertyChanged("configValue");
				}
			}
		}
		
		/// <summary>
		/// This is nullable and limited to 150 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_configDescription", DbType="NVarChar(150)")]
		public string configDescription
		{
			get
			{
				return this._configDescription;
			}
			set
			{
				if ((this._configDescription != value))
				{
					this.SendPropertyChanging();
					this._configDescription = value;
					this.SendPropertyChanged("configDescription");
				}
			}
		}
		
		/// <summary>
		/// A plain int with no default or identity. An unset value inserts as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_configOrder", DbType="Int NOT NULL")]
		public int configOrder
		{
			get
			{
				return this._configOrder;
			}
			set
			{
				if ((this._configOrder != value))
				{
					this.SendPropertyChanging();
					this._configOrder = value;
					this.SendPropertyChanged("configOrder");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires only when a handler is attached.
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
}

/*
 * Maps rows of dbo.rstb_XMPerson to a change-tracked LINQ to SQL entity keyed on xmPersonId. Each
 * setter compares the new value with its field, and only when they differ does it raise
 * PropertyChanging, write the field, then raise PropertyChanged with the property name. LINQ to
 * SQL loads rows straight into the fields through Storage, so loading raises no events. Every
 * mapped column is NOT NULL, so each must hold a valid value before a new row is submitted.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_XMPerson")]
	public class rstb_XMPerson : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is sent for every PropertyChanging
		/// event, so handlers cannot tell which property is about to change; only PropertyChanged
		/// carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _xmPersonId;
		
		private System.Guid _comId;
		
		private System.Guid _xmId;
		
		private System.Guid _xmComId;
		
		private System.Guid _personId;
		
		private System.Guid _roleId;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rstb_XMPerson()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey makes xmPersonId the identity LINQ to SQL uses to track this object and to
		/// find its row for updates and deletes; it is the only key column in this type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmPersonId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid xmPersonId
		{
			get
			{
				return this._xmPersonId;
			}
			set
			{
				// Assigning an equal Guid skips both events, so subscribers hear only real
				// changes.
				if ((this._xmPersonId != value))
				{
					this.SendPropertyChanging();
					this._xmPersonId = value;
					this.SendPropertyChanged("xmPersonId");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmComId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid xmComId
		{
			get
			{
				return this._xmComId;
			}
			set
			{
				if ((this._xmComId != value))
				{
					this.SendPropertyChanging();
					this._xmComId = value;
					this.SendPropertyChanged("xmComId");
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
					this.SendPropertyChanging();
					this._personId = value;
					this.SendPropertyChanged("personId");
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
					this.SendPropertyChanging();
					this._roleId = value;
					this.SendPropertyChanged("roleId");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(10) NOT NULL: the value must be non-null and no longer than 10 characters when
		/// the row is written, and the setter checks neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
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
		/// SQL Server's DateTime type cannot hold DateTime.MinValue, which is what createTime holds
		/// on a new instance, so it must be set before a new row is submitted.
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
		/// Called before the field is written; with no subscribers the event is null and the call
		/// does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is written, with a new args object naming the property; for
		/// example, changing roleId sends "roleId".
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

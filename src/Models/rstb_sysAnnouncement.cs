/*
 * Maps one row of dbo.rstb_sysAnnouncement, which holds a title, content, an optional expiry time
 * and creation data, to a LINQ to SQL entity. The class only holds the expiry value; it contains
 * no logic that hides or filters announcements by it. Setters raise PropertyChanging and
 * PropertyChanged around each real change so a DataContext can track edits.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysAnnouncement")]
	public class rstb_sysAnnouncement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args, so changing notifications cost no allocation.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _announceId;
		
		private string _announceTitle;
		
		private string _announceContent;
		
		private System.Nullable<System.DateTime> _announceExpireTime;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rstb_sysAnnouncement()
		{
		}
		
		/// <summary>
		/// A caller-assigned Guid key that the database does not generate. LINQ to SQL does not
		/// accept a change to the key of an entity it is already tracking.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_announceId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid announceId
		{
			get
			{
				return this._announceId;
			}
			set
			{
				if ((this._announceId != value))
				{
					this.SendPropertyChanging();
					this._announceId = value;
					this.SendPropertyChanged("announceId");
				}
			}
		}
		
		/// <summary>
		/// The title is limited to 50 characters, and only null is excluded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_announceTitle", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string announceTitle
		{
			get
			{
				return this._announceTitle;
			}
			set
			{
				if ((this._announceTitle != value))
				{
					this.SendPropertyChanging();
					this._announceTitle = value;
					this.SendPropertyChanged("announceTitle");
				}
			}
		}
		
		/// <summary>
		/// The content is unbounded Unicode text and must not be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_announceContent", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string announceContent
		{
			get
			{
				return this._announceContent;
			}
			set
			{
				if ((this._announceContent != value))
				{
					this.SendPropertyChanging();
					this._announceContent = value;
					this.SendPropertyChanged("announceContent");
				}
			}
		}
		
		/// <summary>
		/// Null maps to a database NULL, meaning no expiry value is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_announceExpireTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> announceExpireTime
		{
			get
			{
				return this._announceExpireTime;
			}
			set
			{
				// The lifted comparison treats null and null as equal, and null and any date as
				// different. Clearing a set date therefore raises both events.
				if ((this._announceExpireTime != value))
				{
					this.SendPropertyChanging();
					this._announceExpireTime = value;
					this.SendPropertyChanged("announceExpireTime");
				}
			}
		}
		
		/// <summary>
		/// The creator name is limited to 20 characters.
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
		
		/// <summary>
		/// Must be set before insert, because the default DateTime is outside the SQL datetime
		/// range.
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
		/// Does nothing when there are no subscribers.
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

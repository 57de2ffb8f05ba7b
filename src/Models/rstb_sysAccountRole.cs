/*
 * Maps one row of dbo.rstb_sysAccountRole, which pairs an accountId with a roleId under its own
 * identity key. Both Guids are plain columns with no association attributes, so the pairing exists
 * only as values. Because the key is itemId, nothing in this class stops the same pair from being
 * stored twice. Setters follow the shared notify-around-write pattern.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysAccountRole")]
	public class rstb_sysAccountRole : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _itemId;
		
		private System.Guid _accountId;
		
		private System.Guid _roleId;
		
		public rstb_sysAccountRole()
		{
		}
		
		/// <summary>
		/// This is an Int identity that the database assigns on insert. AutoSync.OnInsert copies it
		/// back into the object, and before that it reads 0.
		/// </summary>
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
					this.SendPropertyChanging();
					this._itemId = value;
					this.SendPropertyChanged("itemId");
				}
			}
		}
		
		/// <summary>
		/// Stored as a bare value. Changing it does not load or validate any account.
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
		
		/// <summary>
		/// The same applies to roleId: it is a bare Guid with no mapped association.
		/// </summary>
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh args per call so each notification carries its own property name.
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

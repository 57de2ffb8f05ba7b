/*
 * Maps one row of the dbo.rstb_XMComBD table for LINQ to SQL, holding five Guid columns plus a
 * creator name and time. Each property setter first compares the new value with the stored one.
 * Only when they differ does it raise PropertyChanging, write the field and then raise
 * PropertyChanged with the property name. A change tracker listening to PropertyChanging therefore
 * sees the object before the write. Assigning an equal value raises no events and leaves the
 * object unchanged.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_XMComBD")]
	public class rstb_XMComBD : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared PropertyChangingEventArgs with an empty property name serves every
		/// PropertyChanging event, so no allocation is made per change, but listeners cannot learn
		/// from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _xmComBdId;

		private System.Guid _comId;

		private System.Guid _xmComId;

		private System.Guid _xmId;

		private System.Guid _bdId;

		private string _createName;

		private System.DateTime _createTime;


		public rstb_XMComBD()
		{
		}
		
		/// <summary>
		/// This is the only column flagged as primary key, so LINQ to SQL identifies, updates and
		/// deletes objects of this class by this value alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmComBdId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid xmComBdId
		{
			get
			{
				return this._xmComBdId;
			}
			set
			{
				if ((this._xmComBdId != value))
				{
					this.SendPropertyChanging();
					this._xmComBdId = value;
					this.SendPropertyChanged("xmComBdId");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier NOT NULL")]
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
					this.SendPropertyChanging();
					this._bdId = value;
					this.SendPropertyChanged("bdId");
				}
			}
		}
		
		/// <summary>
		/// The setter's != test is string value equality, so assigning a different string instance
		/// with the same text raises no events.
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
		/// A new instance holds DateTime.MinValue here, which lies before the SQL DateTime range
		/// that starts in 1753, so this must be set before the row is inserted.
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
		/// Virtual so that a subclass can hook every pre-change notification; with no subscribers
		/// it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new PropertyChangedEventArgs on every call, carrying the name passed by the
		/// setter, unlike the shared args used for PropertyChanging.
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

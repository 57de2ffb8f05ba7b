/*
 * Maps one row of dbo.rstb_sysAccountLocal, which holds an account's name, a stored password
 * string, a salt string and creation data, to a LINQ to SQL entity. The setters raise
 * PropertyChanging before and PropertyChanged after each real change, in the same pattern as the
 * other entity classes, so a DataContext can track edits. The class stores values only. It does
 * not validate, compute or compare any of them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysAccountLocal")]
	public class rstb_sysAccountLocal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance is shared by every changing notification of this class. Its empty name
		/// tells listeners nothing about which property changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _accountId;
		
		private string _accountName;
		
		private string _accountPwd;
		
		private string _accountSalt;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rstb_sysAccountLocal()
		{
		}
		
		/// <summary>
		/// The key is not generated by the database, so the caller assigns the Guid before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid accountId
		{
			get
			{
				return this._accountId;
			}
			set
			{
				// An equal value is ignored, which keeps an unchanged entity from being marked as
				// modified.
				if ((this._accountId != value))
				{
					this.SendPropertyChanging();
					this._accountId = value;
					this.SendPropertyChanged("accountId");
				}
			}
		}
		
		/// <summary>
		/// Up to 50 Unicode characters. Empty strings are allowed; only null is excluded by
		/// CanBeNull=false.
		/// </summary>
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
					this.SendPropertyChanging();
					this._accountName = value;
					this.SendPropertyChanged("accountName");
				}
			}
		}
		
		/// <summary>
		/// VarChar is non-Unicode. Characters outside the database code page are not kept as
		/// written, and the limit is 100 characters.
		/// </summary>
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
					this.SendPropertyChanging();
					this._accountPwd = value;
					this.SendPropertyChanged("accountPwd");
				}
			}
		}
		
		/// <summary>
		/// Char(8) is fixed-length. A shorter value comes back from SQL Server padded with trailing
		/// spaces, so comparisons with the original string can differ.
		/// </summary>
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
					this.SendPropertyChanging();
					this._accountSalt = value;
					this.SendPropertyChanged("accountSalt");
				}
			}
		}
		
		/// <summary>
		/// This allows 20 characters, fewer than the 50 allowed for accountName.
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
		/// Fires only when at least one handler is attached.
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

/*
 * Maps one row of dbo.rstb_sysAccountLog, which records an account's id and name, an operation
 * text, an IP string and a time. The key is generated by the database, so a new object is inserted
 * without an itemId and LINQ to SQL writes the assigned value back into it after submit. Setters
 * use the shared notify-before and notify-after pattern, and only when the value actually differs.
 * accountId is a plain Guid column with no association attribute, so the row carries no navigation
 * to an account object.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysAccountLog")]
	public class rstb_sysAccountLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A shared, reused argument with an empty property name, passed on every PropertyChanging
		/// raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _itemId;
		
		private System.Guid _accountId;
		
		private string _accountName;
		
		private string _operationContent;
		
		private string _operationIp;
		
		private System.DateTime _operationTime;
		
		public rstb_sysAccountLog()
		{
		}
		
		/// <summary>
		/// Because of IsDbGenerated with AutoSync.OnInsert, SQL Server assigns the identity value
		/// and LINQ to SQL reads it back on insert. Before SubmitChanges the property holds 0.
		/// BigInt maps to long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long itemId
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
		/// No foreign-key association is declared, so the mapping itself does not tie this Guid to
		/// any account row.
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
				// The comparison is on the Guid value, so assigning an equal Guid raises nothing.
				if ((this._accountId != value))
				{
					this.SendPropertyChanging();
					this._accountId = value;
					this.SendPropertyChanged("accountId");
				}
			}
		}
		
		/// <summary>
		/// Limited to 20 characters, narrower than the 50 of rstb_sysAccountLocal.accountName. A
		/// name that fits there can exceed this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
		/// NVarChar(MAX) with NOT NULL. An empty string is accepted, but null is not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operationContent", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string operationContent
		{
			get
			{
				return this._operationContent;
			}
			set
			{
				if ((this._operationContent != value))
				{
					this.SendPropertyChanging();
					this._operationContent = value;
					this.SendPropertyChanged("operationContent");
				}
			}
		}
		
		/// <summary>
		/// This is a 50-character non-Unicode string column. The class stores whatever text is
		/// given and does not parse it as an address.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operationIp", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string operationIp
		{
			get
			{
				return this._operationIp;
			}
			set
			{
				if ((this._operationIp != value))
				{
					this.SendPropertyChanging();
					this._operationIp = value;
					this.SendPropertyChanged("operationIp");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable, so a default DateTime left unassigned falls outside the SQL datetime range
		/// and the insert fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operationTime", DbType="DateTime NOT NULL")]
		public System.DateTime operationTime
		{
			get
			{
				return this._operationTime;
			}
			set
			{
				if ((this._operationTime != value))
				{
					this.SendPropertyChanging();
					this._operationTime = value;
					this.SendPropertyChanged("operationTime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each real change.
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

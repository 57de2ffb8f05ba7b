/*
 * Holds one row of dbo.rstb_PersonDocument for LINQ to SQL, tying a named, typed document and its
 * 32-character hash to a person through the personId Guid. Setters skip writes of an equal value
 * and otherwise raise PropertyChanging, store the field and raise PropertyChanged in that order,
 * so a tracker sees the old state first. The type code here is a byte, not a string.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_PersonDocument")]
	public class rstb_PersonDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared argument object is used because the changing event carries no property
		/// name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _personDocId;
		
		private string _hash;
		
		private System.Guid _personId;
		
		private byte _personDocTypeCode;
		
		private string _personDocTypeName;
		
		private string _personDocName;
		
		private string _createName;
		
		private System.DateTime _createTime;

        public rstb_PersonDocument()
        {
		}
		
		/// <summary>
		/// LINQ to SQL loads this through the _personDocId field named in Storage, so no
		/// notifications fire during materialization; the caller must assign the key before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personDocId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid personDocId
		{
			get
			{
				return this._personDocId;
			}
			set
			{
				if ((this._personDocId != value))
				{
					this.SendPropertyChanging();
					this._personDocId = value;
					this.SendPropertyChanged("personDocId");
				}
			}
		}
		
		/// <summary>
		/// Char(32) pads shorter strings with spaces on save, so a reloaded value can differ from
		/// the assigned one, for example 31 characters plus a trailing space.
		/// </summary>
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
		
		/// <summary>
		/// TinyInt limits this code to 0 to 255, and the byte type already keeps assigned values in
		/// that range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personDocTypeCode", DbType="TinyInt NOT NULL")]
		public byte personDocTypeCode
		{
			get
			{
				return this._personDocTypeCode;
			}
			set
			{
				if ((this._personDocTypeCode != value))
				{
					this.SendPropertyChanging();
					this._personDocTypeCode = value;
					this.SendPropertyChanged("personDocTypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personDocTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string personDocTypeName
		{
			get
			{
				return this._personDocTypeName;
			}
			set
			{
				if ((this._personDocTypeName != value))
				{
					this.SendPropertyChanging();
					this._personDocTypeName = value;
					this.SendPropertyChanged("personDocTypeName");
				}
			}
		}
		
		/// <summary>
		/// Unlike the name columns in the other document tables, this one is NOT NULL, so a name
		/// must be supplied before submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personDocName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string personDocName
		{
			get
			{
				return this._personDocName;
			}
			set
			{
				if ((this._personDocName != value))
				{
					this.SendPropertyChanging();
					this._personDocName = value;
					this.SendPropertyChanged("personDocName");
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
		
		/// <summary>
		/// Must be assigned before insert because an unset DateTime is year 1, below what a SQL
		/// Server datetime column accepts.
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
		/// Raises the changing event with the shared nameless arguments, and only if a handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the setter's property name so a listener can react to that one column.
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

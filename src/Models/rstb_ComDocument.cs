/*
 * Maps one row of dbo.rstb_ComDocument to an object that LINQ to SQL can load, track and save,
 * with one property per column and each column's type, length and nullability stated in its
 * mapping attribute. Every setter compares the incoming value with its backing field and acts only
 * when they differ. It raises PropertyChanging before the write and PropertyChanged with the
 * property's name after it, so a listener such as a DataContext can record the original values
 * before the first edit. comId is a plain Guid column with no association mapping, so fetching the
 * related row takes a separate query.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_ComDocument")]
	public class rstb_ComDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance is shared by all objects and setters. Its empty name tells a
		/// listener that the object is about to change without saying which property, and reusing
		/// it saves an allocation on every write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _comDocId;
		
		private string _hash;
		
		private System.Guid _comId;
		
		private string _comDocTypeCode;
		
		private string _comDocTypeName;
		
		private string _comDocName;
		
		private System.Nullable<System.DateTime> _comDocStartDate;
		
		private System.Nullable<System.DateTime> _comDocEndDate;
		
		private string _comDocRemark;
		
		private string _createName;
		
		private System.DateTime _createTime;

        public rstb_ComDocument()
        {
		}

        /// <summary>
        /// Storage points at the private field, so LINQ to SQL writes loaded values straight into
        /// _comDocId and no events fire while a row is read. There is no IsDbGenerated flag and the
        /// constructor assigns nothing, so callers must set a distinct Guid before inserting.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid comDocId
		{
			get
			{
				return this._comDocId;
			}
			set
			{
				if ((this._comDocId != value))
				{
					// This has to run before the field is overwritten, or a tracker that snapshots
					// on this event would record the new value as the original.
					this.SendPropertyChanging();
					this._comDocId = value;
					this.SendPropertyChanged("comDocId");
				}
			}
		}
		
		/// <summary>
		/// Char(32) is fixed width and the setter checks no length. A 30-character value saved here
		/// comes back padded to 32 characters, and that padded string then compares unequal to the
		/// one first assigned.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocTypeCode", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string comDocTypeCode
		{
			get
			{
				return this._comDocTypeCode;
			}
			set
			{
				if ((this._comDocTypeCode != value))
				{
					this.SendPropertyChanging();
					this._comDocTypeCode = value;
					this.SendPropertyChanged("comDocTypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string comDocTypeName
		{
			get
			{
				return this._comDocTypeName;
			}
			set
			{
				if ((this._comDocTypeName != value))
				{
					this.SendPropertyChanging();
					this._comDocTypeName = value;
					this.SendPropertyChanged("comDocTypeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocName", DbType="NVarChar(50)")]
		public string comDocName
		{
			get
			{
				return this._comDocName;
			}
			set
			{
				if ((this._comDocName != value))
				{
					this.SendPropertyChanging();
					this._comDocName = value;
					this.SendPropertyChanged("comDocName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocStartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> comDocStartDate
		{
			get
			{
				return this._comDocStartDate;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and null against any date as
				// different. Clearing a set date therefore raises both events, while clearing an
				// empty one does nothing.
				if ((this._comDocStartDate != value))
				{
					this.SendPropertyChanging();
					this._comDocStartDate = value;
					this.SendPropertyChanged("comDocStartDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocEndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> comDocEndDate
		{
			get
			{
				return this._comDocEndDate;
			}
			set
			{
				if ((this._comDocEndDate != value))
				{
					this.SendPropertyChanging();
					this._comDocEndDate = value;
					this.SendPropertyChanged("comDocEndDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comDocRemark", DbType="NVarChar(MAX)")]
		public string comDocRemark
		{
			get
			{
				return this._comDocRemark;
			}
			set
			{
				if ((this._comDocRemark != value))
				{
					this.SendPropertyChanging();
					this._comDocRemark = value;
					this.SendPropertyChanged("comDocRemark");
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
		/// default(DateTime) is year 1, which is earlier than any value a SQL Server datetime
		/// column accepts, so this must be set before the row is submitted.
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
		/// Virtual so a subclass can change how notification happens; the null check skips raising
		/// when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh argument object is built per call because, unlike the changing event, this one
		/// carries the property's name.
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

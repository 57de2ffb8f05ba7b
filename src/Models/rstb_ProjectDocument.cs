/*
 * Maps one row of the dbo.rstb_ProjectDocument table to an object through the LINQ to SQL mapping
 * attributes. Each ColumnAttribute points at a private backing field by its Storage name, so LINQ
 * to SQL reads and writes those fields directly. Every setter follows one pattern: it compares the
 * new value to the stored one and, only when they differ, calls SendPropertyChanging, writes the
 * field, then calls SendPropertyChanged. That order lets a DataContext capture original values
 * before an edit for change tracking. The same pattern repeats in every entity class of this
 * namespace.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_ProjectDocument")]
	public class rstb_ProjectDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is reused for every PropertyChanging raise. Its empty property name
		/// tells listeners only that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _projectDocId;
		
		private string _hash;
		
		private System.Guid _projectId;
		
		private byte _projectDocTypeCode;
		
		private string _projectDocTypeName;
		
		private string _projectDocName;
		
		private System.Nullable<System.DateTime> _projectDocDate;
		
		private string _projectDocRemark;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		public rstb_ProjectDocument()
		{
		}
		
		/// <summary>
		/// This is the primary key, and it is not database-generated. The caller must assign a Guid
		/// before the entity is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDocId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid projectDocId
		{
			get
			{
				return this._projectDocId;
			}
			set
			{
				// When the value is equal, neither event is raised, so writing the same value
				// again leaves a tracked entity unchanged.
				if ((this._projectDocId != value))
				{
					// Raised before the field is overwritten, so a change tracker can still read
					// the old value.
					this.SendPropertyChanging();
					this._projectDocId = value;
					this.SendPropertyChanged("projectDocId");
				}
			}
		}
		
		/// <summary>
		/// Char(32) is fixed-length. SQL Server pads shorter values with spaces, so a value read
		/// back may be longer than the string that was written.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid projectId
		{
			get
			{
				return this._projectId;
			}
			set
			{
				if ((this._projectId != value))
				{
					this.SendPropertyChanging();
					this._projectId = value;
					this.SendPropertyChanged("projectId");
				}
			}
		}
		
		/// <summary>
		/// A byte covers the full TinyInt range, 0 to 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDocTypeCode", DbType="TinyInt NOT NULL")]
		public byte projectDocTypeCode
		{
			get
			{
				return this._projectDocTypeCode;
			}
			set
			{
				if ((this._projectDocTypeCode != value))
				{
					this.SendPropertyChanging();
					this._projectDocTypeCode = value;
					this.SendPropertyChanged("projectDocTypeCode");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most 20 characters. Neither this property nor the setter checks
		/// length, so longer text is only rejected when the database receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDocTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string projectDocTypeName
		{
			get
			{
				return this._projectDocTypeName;
			}
			set
			{
				if ((this._projectDocTypeName != value))
				{
					this.SendPropertyChanging();
					this._projectDocTypeName = value;
					this.SendPropertyChanged("projectDocTypeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDocName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectDocName
		{
			get
			{
				return this._projectDocName;
			}
			set
			{
				if ((this._projectDocName != value))
				{
					this.SendPropertyChanging();
					this._projectDocName = value;
					this.SendPropertyChanged("projectDocName");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime matches the nullable column. The lifted != in the setter treats two
		/// nulls as equal, so setting null over null raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDocDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> projectDocDate
		{
			get
			{
				return this._projectDocDate;
			}
			set
			{
				if ((this._projectDocDate != value))
				{
					this.SendPropertyChanging();
					this._projectDocDate = value;
					this.SendPropertyChanged("projectDocDate");
				}
			}
		}
		
		/// <summary>
		/// No CanBeNull=false here, so null is allowed and stored as a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDocRemark", DbType="NVarChar(MAX)")]
		public string projectDocRemark
		{
			get
			{
				return this._projectDocRemark;
			}
			set
			{
				if ((this._projectDocRemark != value))
				{
					this.SendPropertyChanging();
					this._projectDocRemark = value;
					this.SendPropertyChanged("projectDocRemark");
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
		/// This is non-nullable and NOT NULL. An unassigned default DateTime lies outside the range
		/// of the SQL datetime type, so it must be set before insert.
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
		/// The null check skips the call when nothing is subscribed. The shared empty-name args
		/// avoid an allocation on each change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one allocates new args carrying the exact property name,
		/// so bound listeners can refresh a single field.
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

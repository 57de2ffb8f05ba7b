/*
 * Represents one row of dbo.rstb_EquipDocument for LINQ to SQL, holding a document's type, name,
 * optional validity dates, remark and creator data, plus the equipId Guid it belongs to. Property
 * setters write only on a real change, wrapping the write in PropertyChanging before it and
 * PropertyChanged after it. Listeners such as a DataContext can then snapshot original values and
 * bindings can refresh one column. No association to an equipment entity is mapped, so equipId is
 * resolved by a separate query.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_EquipDocument")]
	public class rstb_EquipDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every changing notification from any instance; the blank name means "some
		/// property", so handlers cannot learn which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _equipDocId;
		
		private string _hash;
		
		private System.Guid _equipId;
		
		private string _equipDocTypeCode;
		
		private string _equipDocTypeName;
		
		private string _equipDocName;
		
		private System.Nullable<System.DateTime> _equipDocStartDate;
		
		private System.Nullable<System.DateTime> _equipDocEndDate;
		
		private string _equipDocRemark;
		
		private string _createName;
		
		private System.DateTime _createTime;

        public rstb_EquipDocument()
        {
		}
		
		/// <summary>
		/// Storage lets LINQ to SQL assign _equipDocId directly on load without raising events. The
		/// Guid must be set by the caller before insert because it is not generated by the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipDocId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid equipDocId
		{
			get
			{
				return this._equipDocId;
			}
			set
			{
				if ((this._equipDocId != value))
				{
					this.SendPropertyChanging();
					this._equipDocId = value;
					this.SendPropertyChanged("equipDocId");
				}
			}
		}
		
		/// <summary>
		/// Fixed-width Char(32): values shorter than 32 characters are padded with spaces in the
		/// database, so a reloaded hash may not equal the string originally assigned; the setter
		/// enforces no length.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid equipId
		{
			get
			{
				return this._equipId;
			}
			set
			{
				if ((this._equipId != value))
				{
					this.SendPropertyChanging();
					this._equipId = value;
					this.SendPropertyChanged("equipId");
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) holds non-Unicode text; characters outside the database code page may not
		/// survive a round trip, unlike the NVarChar columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipDocTypeCode", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string equipDocTypeCode
		{
			get
			{
				return this._equipDocTypeCode;
			}
			set
			{
				if ((this._equipDocTypeCode != value))
				{
					this.SendPropertyChanging();
					this._equipDocTypeCode = value;
					this.SendPropertyChanged("equipDocTypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipDocTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string equipDocTypeName
		{
			get
			{
				return this._equipDocTypeName;
			}
			set
			{
				if ((this._equipDocTypeName != value))
				{
					this.SendPropertyChanging();
					this._equipDocTypeName = value;
					this.SendPropertyChanged("equipDocTypeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipDocName", DbType="NVarChar(50)")]
		public string equipDocName
		{
			get
			{
				return this._equipDocName;
			}
			set
			{
				if ((this._equipDocName != value))
				{
					this.SendPropertyChanging();
					this._equipDocName = value;
					this.SendPropertyChanged("equipDocName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipDocStartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> equipDocStartDate
		{
			get
			{
				return this._equipDocStartDate;
			}
			set
			{
				// Comparing two Nullable<DateTime> values treats null as equal only to null, so
				// setting null over a date raises events and setting null over null does not.
				if ((this._equipDocStartDate != value))
				{
					this.SendPropertyChanging();
					this._equipDocStartDate = value;
					this.SendPropertyChanged("equipDocStartDate");
				}
			}
		}
		
		/// <summary>
		/// No rule ties this date to equipDocStartDate; an end earlier than the start is accepted
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipDocEndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> equipDocEndDate
		{
			get
			{
				return this._equipDocEndDate;
			}
			set
			{
				if ((this._equipDocEndDate != value))
				{
					this.SendPropertyChanging();
					this._equipDocEndDate = value;
					this.SendPropertyChanged("equipDocEndDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipDocRemark", DbType="NVarChar(MAX)")]
		public string equipDocRemark
		{
			get
			{
				return this._equipDocRemark;
			}
			set
			{
				if ((this._equipDocRemark != value))
				{
					this.SendPropertyChanging();
					this._equipDocRemark = value;
					this.SendPropertyChanged("equipDocRemark");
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
		/// This must be set explicitly before insert; the default DateTime value of year 1 is
		/// outside SQL Server datetime's range.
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
		/// Called by every setter before the field changes; a subclass can override it to add
		/// behavior, and it does nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new event arguments each time because they carry the specific property name
		/// passed by the setter.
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

/*
 * Maps one row of dbo.rstb_Company to a LINQ to SQL entity, one property per column, covering type
 * fields, name fields, address and region fields, contact details, a flag byte and creator data.
 * Each setter is guarded by an inequality test and surrounds the field write with PropertyChanging
 * before it and PropertyChanged after it. A change tracker listening to these events can then copy
 * the original state before the first modification. The mapping attributes declare comId as the
 * only key, and the class itself checks no lengths or formats: all limits in the DbType strings
 * are applied by the database at submit time.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_Company")]
	public class rstb_Company : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The empty property name is shared by every setter, so a PropertyChanging handler cannot
		/// tell which column is about to change; it only learns that this object is.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _comId;
		
		private string _comTypeCode;
		
		private string _comTypeName;
		
		private string _comName;
		
		private string _comCode;
		
		private string _comShortName;
		
		private string _comAddress;
		
		private string _comRegionCode;
		
		private string _comRegionName;
		
		private string _comZipCode;
		
		private string _comRemark;
		
		private byte _comFlag;

		private string _contactName;
		
		private string _contactCard;
		
		private string _contactMobile;
		
		private string _contactPhone;
		
		private string _contactEmail;

		private string _createName;
		
		private System.DateTime _createTime;

        public rstb_Company()
        {
		}

        /// <summary>
        /// LINQ to SQL fills _comId directly through Storage when materializing, bypassing the
        /// setter and its events. The key is not marked database-generated, so the caller supplies
        /// it before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					// The changing event precedes the assignment so a listener can still read the
					// old value from the object.
					this.SendPropertyChanging();
					this._comId = value;
					this.SendPropertyChanged("comId");
				}
			}
		}
		
		/// <summary>
		/// Char(2) is fixed length. Storing a one-character code such as "A" reads back as "A"
		/// followed by a space, so code comparing the reloaded value with the original literal will
		/// see a difference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comTypeCode", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string comTypeCode
		{
			get
			{
				return this._comTypeCode;
			}
			set
			{
				// String inequality compares contents, not references, so assigning an equal
				// string from another source raises no events.
				if ((this._comTypeCode != value))
				{
					this.SendPropertyChanging();
					this._comTypeCode = value;
					this.SendPropertyChanged("comTypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comTypeName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string comTypeName
		{
			get
			{
				return this._comTypeName;
			}
			set
			{
				if ((this._comTypeName != value))
				{
					this.SendPropertyChanging();
					this._comTypeName = value;
					this.SendPropertyChanged("comTypeName");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column required for LINQ to SQL, but the setter still accepts
		/// null; a null here is caught only when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string comName
		{
			get
			{
				return this._comName;
			}
			set
			{
				if ((this._comName != value))
				{
					this.SendPropertyChanging();
					this._comName = value;
					this.SendPropertyChanged("comName");
				}
			}
		}
		
		/// <summary>
		/// Unlike comName, this column and the other address, region and contact columns below
		/// allow NULL, so readers must handle null strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comCode", DbType="VarChar(16)")]
		public string comCode
		{
			get
			{
				return this._comCode;
			}
			set
			{
				if ((this._comCode != value))
				{
					this.SendPropertyChanging();
					this._comCode = value;
					this.SendPropertyChanged("comCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comShortName", DbType="NVarChar(20)")]
		public string comShortName
		{
			get
			{
				return this._comShortName;
			}
			set
			{
				if ((this._comShortName != value))
				{
					this.SendPropertyChanging();
					this._comShortName = value;
					this.SendPropertyChanged("comShortName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comAddress", DbType="NVarChar(50)")]
		public string comAddress
		{
			get
			{
				return this._comAddress;
			}
			set
			{
				if ((this._comAddress != value))
				{
					this.SendPropertyChanging();
					this._comAddress = value;
					this.SendPropertyChanged("comAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comRegionCode", DbType="VarChar(10)")]
		public string comRegionCode
		{
			get
			{
				return this._comRegionCode;
			}
			set
			{
				if ((this._comRegionCode != value))
				{
					this.SendPropertyChanging();
					this._comRegionCode = value;
					this.SendPropertyChanged("comRegionCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comRegionName", DbType="NVarChar(50)")]
		public string comRegionName
		{
			get
			{
				return this._comRegionName;
			}
			set
			{
				if ((this._comRegionName != value))
				{
					this.SendPropertyChanging();
					this._comRegionName = value;
					this.SendPropertyChanged("comRegionName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comZipCode", DbType="VarChar(10)")]
		public string comZipCode
		{
			get
			{
				return this._comZipCode;
			}
			set
			{
				if ((this._comZipCode != value))
				{
					this.SendPropertyChanging();
					this._comZipCode = value;
					this.SendPropertyChanged("comZipCode");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) imposes no practical length cap, unlike the sized columns above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comRemark", DbType="NVarChar(MAX)")]
		public string comRemark
		{
			get
			{
				return this._comRemark;
			}
			set
			{
				if ((this._comRemark != value))
				{
					this.SendPropertyChanging();
					this._comRemark = value;
					this.SendPropertyChanged("comRemark");
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so the range is 0 to 255. An int must be cast to assign it, and in
		/// an unchecked context a cast of 256 wraps to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comFlag", DbType="TinyInt NOT NULL")]
		public byte comFlag
		{
			get
			{
				return this._comFlag;
			}
			set
			{
				if ((this._comFlag != value))
				{
					this.SendPropertyChanging();
					this._comFlag = value;
					this.SendPropertyChanged("comFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contactName", DbType="NVarChar(20)")]
		public string contactName
		{
			get
			{
				return this._contactName;
			}
			set
			{
				if ((this._contactName != value))
				{
					this.SendPropertyChanging();
					this._contactName = value;
					this.SendPropertyChanged("contactName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contactCard", DbType="NVarChar(20)")]
		public string contactCard
		{
			get
			{
				return this._contactCard;
			}
			set
			{
				if ((this._contactCard != value))
				{
					this.SendPropertyChanging();
					this._contactCard = value;
					this.SendPropertyChanged("contactCard");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contactMobile", DbType="NVarChar(20)")]
		public string contactMobile
		{
			get
			{
				return this._contactMobile;
			}
			set
			{
				if ((this._contactMobile != value))
				{
					this.SendPropertyChanging();
					this._contactMobile = value;
					this.SendPropertyChanged("contactMobile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contactPhone", DbType="NVarChar(20)")]
		public string contactPhone
		{
			get
			{
				return this._contactPhone;
			}
			set
			{
				if ((this._contactPhone != value))
				{
					this.SendPropertyChanging();
					this._contactPhone = value;
					this.SendPropertyChanged("contactPhone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contactEmail", DbType="NVarChar(50)")]
		public string contactEmail
		{
			get
			{
				return this._contactEmail;
			}
			set
			{
				if ((this._contactEmail != value))
				{
					this.SendPropertyChanging();
					this._contactEmail = value;
					this.SendPropertyChanged("contactEmail");
				}
			}
		}

		/// <summary>
		/// createName and createTime are not set anywhere in this class; whoever inserts a row must
		/// fill both because both columns are NOT NULL.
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
		/// An unassigned DateTime holds year 1, which SQL Server's datetime type cannot store, so
		/// inserting without setting this makes the submit fail.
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
		/// All setters funnel through here. Overriding this method changes change-tracking
		/// notification for every property at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name passed in is the property's literal name, matching what data-binding code uses
		/// to refresh a single column.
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

/*
 * Maps one row of dbo.rstb_PersonJobResume to a LINQ to SQL entity: one employment entry for the
 * person identified by personId, with a required start date, an optional end date, employer,
 * field, position and free-text reward and punishment notes. Each setter writes only when the
 * value differs, raising PropertyChanging first and PropertyChanged with the property's name
 * afterwards so a change tracker can keep the original state. The class enforces no ordering
 * between the dates, and it checks no lengths.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_PersonJobResume")]
	public class rstb_PersonJobResume : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances; its empty name means the changing event never identifies the
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _itemId;
		
		private System.Guid _personId;
		
		private System.DateTime _workStartDate;
		
		private System.Nullable<System.DateTime> _workEndDate;
		
		private string _workCompany;
		
		private string _workProf;
		
		private string _workPosition;
		
		private string _workReward;
		
		private string _workPunished;
		
		private string _createName;
		
		private System.DateTime _createTime;

        public rstb_PersonJobResume()
        {
		}
		
		/// <summary>
		/// itemId is the key, and LINQ to SQL sets it directly through _itemId on load. It is not
		/// database-generated, so a new entry needs a caller-assigned Guid before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid itemId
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
		/// A non-nullable DateTime: if left unset it holds year 1, which a SQL Server datetime
		/// column rejects, so every new entry needs a real start date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workStartDate", DbType="DateTime NOT NULL")]
		public System.DateTime workStartDate
		{
			get
			{
				return this._workStartDate;
			}
			set
			{
				if ((this._workStartDate != value))
				{
					this.SendPropertyChanging();
					this._workStartDate = value;
					this.SendPropertyChanged("workStartDate");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so the column may be NULL. Null compares equal only to null, which means
		/// replacing a date with null raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workEndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> workEndDate
		{
			get
			{
				return this._workEndDate;
			}
			set
			{
				if ((this._workEndDate != value))
				{
					this.SendPropertyChanging();
					this._workEndDate = value;
					this.SendPropertyChanged("workEndDate");
				}
			}
		}
		
		/// <summary>
		/// Required (CanBeNull=false) and limited to 50 characters by the database; the setter
		/// itself checks neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workCompany", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string workCompany
		{
			get
			{
				return this._workCompany;
			}
			set
			{
				if ((this._workCompany != value))
				{
					this.SendPropertyChanging();
					this._workCompany = value;
					this.SendPropertyChanged("workCompany");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workProf", DbType="NVarChar(50)")]
		public string workProf
		{
			get
			{
				return this._workProf;
			}
			set
			{
				if ((this._workProf != value))
				{
					this.SendPropertyChanging();
					this._workProf = value;
					this.SendPropertyChanged("workProf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workPosition", DbType="NVarChar(50)")]
		public string workPosition
		{
			get
			{
				return this._workPosition;
			}
			set
			{
				if ((this._workPosition != value))
				{
					this.SendPropertyChanging();
					this._workPosition = value;
					this.SendPropertyChanged("workPosition");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) allows long free text here and in workPunished, with no length limit
		/// applied by the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workReward", DbType="NVarChar(MAX)")]
		public string workReward
		{
			get
			{
				return this._workReward;
			}
			set
			{
				if ((this._workReward != value))
				{
					this.SendPropertyChanging();
					this._workReward = value;
					this.SendPropertyChanged("workReward");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workPunished", DbType="NVarChar(MAX)")]
		public string workPunished
		{
			get
			{
				return this._workPunished;
			}
			set
			{
				if ((this._workPunished != value))
				{
					this.SendPropertyChanging();
					this._workPunished = value;
					this.SendPropertyChanged("workPunished");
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
		/// Like workStartDate, this must be set before submit because the default DateTime falls
		/// outside SQL Server's datetime range.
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
		/// Setters call this before writing the field, so a listener can still read the previous
		/// value; it does nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments carrying the property name so a listener can update just that
		/// column.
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

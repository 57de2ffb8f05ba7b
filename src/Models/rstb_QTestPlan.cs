/*
 * Maps one row of the dbo.rstb_QTestPlan table to an object for LINQ to SQL, with one property per
 * column and a Guid planId as the key. Each setter compares the new value with the stored field.
 * Only when they differ does it raise PropertyChanging, store the value, then raise
 * PropertyChanged with the property's name, so listeners such as a DataContext's change tracker
 * see the old value before it is replaced.
 */
namespace TaldaFen.Models
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_QTestPlan")]
	public class rstb_QTestPlan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private System.Guid _planId;
		
		private string _pileType;
		
		private string _testMode;
		
		private string _geologyDoc;
		
		private string _projectDoc;
		
		private string _pileDoc;

		/// <summary>
		/// Default constructor
		/// </summary>
		public rstb_QTestPlan()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid planId
		{
			get
			{
				return this._planId;
			}
			set
			{
				// String != compares content, so assigning an equal string raises no events; every
				// setter below uses the same guard.
				if ((this._planId != value))
				{
					this.SendPropertyChanging();
					this._planId = value;
					this.SendPropertyChanged("planId");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches NOT NULL: a new object starts with null here and must get a
		/// value before its row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileType", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string pileType
		{
			get
			{
				return this._pileType;
			}
			set
			{
				if ((this._pileType != value))
				{
					this.SendPropertyChanging();
					this._pileType = value;
					this.SendPropertyChanged("pileType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testMode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string testMode
		{
			get
			{
				return this._testMode;
			}
			set
			{
				if ((this._testMode != value))
				{
					this.SendPropertyChanging();
					this._testMode = value;
					this.SendPropertyChanged("testMode");
				}
			}
		}
		
		/// <summary>
		/// Char(32) is fixed length, so SQL Server pads a shorter value with trailing spaces, and
		/// the padded form is what comes back on a later read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_geologyDoc", DbType="Char(32)")]
		public string geologyDoc
		{
			get
			{
				return this._geologyDoc;
			}
			set
			{
				if ((this._geologyDoc != value))
				{
					this.SendPropertyChanging();
					this._geologyDoc = value;
					this.SendPropertyChanged("geologyDoc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectDoc", DbType="Char(32)")]
		public string projectDoc
		{
			get
			{
				return this._projectDoc;
			}
			set
			{
				if ((this._projectDoc != value))
				{
					this.SendPropertyChanging();
					this._projectDoc = value;
					this.SendPropertyChanged("projectDoc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileDoc", DbType="Char(32)")]
		public string pileDoc
		{
			get
			{
				return this._pileDoc;
			}
			set
			{
				if ((this._pileDoc != value))
				{
					this.SendPropertyChanging();
					this._pileDoc = value;
					this.SendPropertyChanged("pileDoc");
				}
			}
		}

        /// <summary>
        /// One shared instance with an empty property name serves every setter and every object, so
        /// PropertyChanging tells listeners only that some property is about to change, not which
        /// one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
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

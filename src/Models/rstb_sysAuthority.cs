/*
 * Maps one row of dbo.rstb_sysAuthority, which is keyed by a short string tag and holds a name and
 * an optional description. Unlike the other entities here, the primary key is a string, so its
 * value is both the row identity and data set by the caller. Setters notify before and after each
 * real change so a DataContext can track edits.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysAuthority")]
	public class rstb_sysAuthority : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance shared by all changing notifications.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _authorityTag;
		
		private string _authorityName;
		
		private string _authorityDescription;
		
		public rstb_sysAuthority()
		{
		}
		
		/// <summary>
		/// This is a string primary key of up to 20 non-Unicode characters. LINQ to SQL identifies
		/// the entity by this value, so it cannot be changed once the object is tracked. The
		/// comparison in the setter is ordinal and case-sensitive.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_authorityTag", DbType="VarChar(20) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string authorityTag
		{
			get
			{
				return this._authorityTag;
			}
			set
			{
				if ((this._authorityTag != value))
				{
					this.SendPropertyChanging();
					this._authorityTag = value;
					this.SendPropertyChanged("authorityTag");
				}
			}
		}
		
		/// <summary>
		/// The name is limited to 10 Unicode characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_authorityName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string authorityName
		{
			get
			{
				return this._authorityName;
			}
			set
			{
				if ((this._authorityName != value))
				{
					this.SendPropertyChanging();
					this._authorityName = value;
					this.SendPropertyChanged("authorityName");
				}
			}
		}
		
		/// <summary>
		/// This is nullable and limited to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_authorityDescription", DbType="NVarChar(50)")]
		public string authorityDescription
		{
			get
			{
				return this._authorityDescription;
			}
			set
			{
				if ((this._authorityDescription != value))
				{
					this.SendPropertyChanging();
					this._authorityDescription = value;
					this.SendPropertyChanged("authorityDescription");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Skips the raise when there are no subscribers.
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

/*
 * Maps one row of dbo.rstb_sysAppLog, which holds a database-generated id, a numeric log type with
 * its display name, optional text and a time. The type code and type name are separate columns,
 * and nothing here keeps them consistent with each other. Setters notify before and after each
 * real change in the shared pattern.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_sysAppLog")]
	public class rstb_sysAppLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One reused instance for every changing event of this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _logId;
		
		private byte _logType;
		
		private string _logTypeName;
		
		private string _logInfo;
		
		private System.DateTime _logTime;
		
		public rstb_sysAppLog()
		{
		}
		
		/// <summary>
		/// This is a BigInt identity. The database assigns it on insert, AutoSync.OnInsert writes
		/// it back, and until then it is 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long logId
		{
			get
			{
				return this._logId;
			}
			set
			{
				if ((this._logId != value))
				{
					this.SendPropertyChanging();
					this._logId = value;
					this.SendPropertyChanged("logId");
				}
			}
		}
		
		/// <summary>
		/// A byte, so codes range from 0 to 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logType", DbType="TinyInt NOT NULL")]
		public byte logType
		{
			get
			{
				return this._logType;
			}
			set
			{
				if ((this._logType != value))
				{
					this.SendPropertyChanging();
					this._logType = value;
					this.SendPropertyChanged("logType");
				}
			}
		}
		
		/// <summary>
		/// The name is stored beside the code rather than derived from it, so the two can disagree
		/// if only one is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string logTypeName
		{
			get
			{
				return this._logTypeName;
			}
			set
			{
				if ((this._logTypeName != value))
				{
					this.SendPropertyChanging();
					this._logTypeName = value;
					this.SendPropertyChanged("logTypeName");
				}
			}
		}
		
		/// <summary>
		/// Nullable unbounded text, since CanBeNull is not set to false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logInfo", DbType="NVarChar(MAX)")]
		public string logInfo
		{
			get
			{
				return this._logInfo;
			}
			set
			{
				if ((this._logInfo != value))
				{
					this.SendPropertyChanging();
					this._logInfo = value;
					this.SendPropertyChanged("logInfo");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL, so it needs a value within the SQL datetime range before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logTime", DbType="DateTime NOT NULL")]
		public System.DateTime logTime
		{
			get
			{
				return this._logTime;
			}
			set
			{
				if ((this._logTime != value))
				{
					this.SendPropertyChanging();
					this._logTime = value;
					this.SendPropertyChanged("logTime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The empty-name args say only that some property is changing.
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

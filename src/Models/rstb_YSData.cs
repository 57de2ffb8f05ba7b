/*
 * Maps one row of the dbo.rstb_YSData table to an object for LINQ to SQL, keyed by a Guid. Its
 * columns hold codes, mileage and direction, temperature and humidity, a block of Real values,
 * byte flags, optional GPS coordinates and creation details. Values sit in private fields that
 * LINQ to SQL fills and reads directly through each column's Storage name, bypassing the setters.
 * A setter that receives a new value raises PropertyChanging, stores it, then raises
 * PropertyChanged with the property name, the sequence a DataContext needs to track edits. The
 * class computes nothing from its values.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// As with the other mapped table class, nothing is database-generated, so callers supply every
	/// value, the key included.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_YSData")]
	public class rstb_YSData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance reused for every PropertyChanging raised by any instance of this
		/// class. It is the same for all properties, so it does not identify the one that is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields named by the Storage strings in the column attributes below. LINQ to SQL
		/// writes them directly when rows load, so those values never pass through a setter.
		/// </summary>
		private System.Guid _BasicInfoId;
		
		private string _SerialNo;
		
		private string _PlanCode;
		
		private string _TestCode;
		
		private string _PointMileageFlag;
		
		private int _PointMileage;
		
		private string _Direction;
		
		private byte _TestWay;
		
		private int _Temperature;
		
		private int _Humidity;
		
		private System.DateTime _StartTime;
		
		private int _KysDesign;
		
		private int _KysReal;
		
		private float _Psr;
		
		private float _Pdmax;
		
		private float _Mr3;
		
		private float _Mr4;
		
		private float _Mr5;
		
		private float _Msr;
		
		private float _Vp;
		
		private float _Mpr;
		
		private float _Mr;
		
		private float _Mp;
		
		private float _P0;
		
		private float _W;
		
		private float _Pd;
		
		private byte _Result;
		
		private byte _IsValid;
		
		private byte _GpsIsValid;
		
		/// <summary>
		/// Nullable because their Float columns allow NULL, so a row can lack coordinates entirely.
		/// The same columns are NOT NULL doubles in rsdata_K3_BasicInfo.
		/// </summary>
		private System.Nullable<double> _GpsLongitude;
		
		private System.Nullable<double> _GpsLatitude;
		
		private string _ComCode;
		
		private System.DateTime _CreateTime;
		
		private string _CreaterName;
		
		private string _MachineId;
		
		/// <summary>
		/// Leaves fields at their defaults, so NOT NULL strings are null and DateTime fields hold
		/// DateTime.MinValue until set. Both must be assigned before insert, or SQL Server rejects
		/// the row.
		/// </summary>
		public rstb_YSData()
		{
		}
		
		/// <summary>
		/// This is the primary key. The DataContext keeps one object per key value and matches the
		/// row by it when writing updates and deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid BasicInfoId
		{
			get
			{
				return this._BasicInfoId;
			}
			set
			{
				// Same-value assignments return here without events, so they leave the change
				// tracker untouched.
				if ((this._BasicInfoId != value))
				{
					// Must come before the store so the tracker sees the value being replaced.
					this.SendPropertyChanging();
					this._BasicInfoId = value;
					this.SendPropertyChanged("BasicInfoId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNo", DbType="NVarChar(24) NOT NULL", CanBeNull=false)]
		public string SerialNo
		{
			get
			{
				return this._SerialNo;
			}
			set
			{
				if ((this._SerialNo != value))
				{
					this.SendPropertyChanging();
					this._SerialNo = value;
					this.SendPropertyChanged("SerialNo");
				}
			}
		}
		
		/// <summary>
		/// PlanCode and TestCode are nullable, non-Unicode VarChar(48) columns. Null passes through
		/// to SQL NULL, and text longer than 48 characters is only caught by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlanCode", DbType="VarChar(48)")]
		public string PlanCode
		{
			get
			{
				return this._PlanCode;
			}
			set
			{
				if ((this._PlanCode != value))
				{
					this.SendPropertyChanging();
					this._PlanCode = value;
					this.SendPropertyChanged("PlanCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestCode", DbType="VarChar(48)")]
		public string TestCode
		{
			get
			{
				return this._TestCode;
			}
			set
			{
				if ((this._TestCode != value))
				{
					this.SendPropertyChanging();
					this._TestCode = value;
					this.SendPropertyChanged("TestCode");
				}
			}
		}
		
		/// <summary>
		/// This NOT NULL VarChar column stores non-Unicode text, unlike the NVarChar columns. The
		/// setter still accepts null, which the database refuses on save.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PointMileageFlag", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string PointMileageFlag
		{
			get
			{
				return this._PointMileageFlag;
			}
			set
			{
				if ((this._PointMileageFlag != value))
				{
					this.SendPropertyChanging();
					this._PointMileageFlag = value;
					this.SendPropertyChanged("PointMileageFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PointMileage", DbType="Int NOT NULL")]
		public int PointMileage
		{
			get
			{
				return this._PointMileage;
			}
			set
			{
				if ((this._PointMileage != value))
				{
					this.SendPropertyChanging();
					this._PointMileage = value;
					this.SendPropertyChanged("PointMileage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Direction", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Direction
		{
			get
			{
				return this._Direction;
			}
			set
			{
				if ((this._Direction != value))
				{
					this.SendPropertyChanging();
					this._Direction = value;
					this.SendPropertyChanged("Direction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestWay", DbType="TinyInt NOT NULL")]
		public byte TestWay
		{
			get
			{
				return this._TestWay;
			}
			set
			{
				if ((this._TestWay != value))
				{
					this.SendPropertyChanging();
					this._TestWay = value;
					this.SendPropertyChanged("TestWay");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Temperature", DbType="Int NOT NULL")]
		public int Temperature
		{
			get
			{
				return this._Temperature;
			}
			set
			{
				if ((this._Temperature != value))
				{
					this.SendPropertyChanging();
					this._Temperature = value;
					this.SendPropertyChanged("Temperature");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Humidity", DbType="Int NOT NULL")]
		public int Humidity
		{
			get
			{
				return this._Humidity;
			}
			set
			{
				if ((this._Humidity != value))
				{
					this.SendPropertyChanging();
					this._Humidity = value;
					this.SendPropertyChanged("Humidity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="DateTime NOT NULL")]
		public System.DateTime StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				if ((this._StartTime != value))
				{
					this.SendPropertyChanging();
					this._StartTime = value;
					this.SendPropertyChanged("StartTime");
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to a non-nullable int, so a value never assigned is stored as zero
		/// rather than being rejected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KysDesign", DbType="Int NOT NULL")]
		public int KysDesign
		{
			get
			{
				return this._KysDesign;
			}
			set
			{
				if ((this._KysDesign != value))
				{
					this.SendPropertyChanging();
					this._KysDesign = value;
					this.SendPropertyChanged("KysDesign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KysReal", DbType="Int NOT NULL")]
		public int KysReal
		{
			get
			{
				return this._KysReal;
			}
			set
			{
				if ((this._KysReal != value))
				{
					this.SendPropertyChanging();
					this._KysReal = value;
					this.SendPropertyChanged("KysReal");
				}
			}
		}
		
		/// <summary>
		/// Every column from here through Pd is Real NOT NULL, mapped to float. The class stores
		/// each value as given and derives none from another, so any relation between them is kept
		/// by the code that fills them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Psr", DbType="Real NOT NULL")]
		public float Psr
		{
			get
			{
				return this._Psr;
			}
			set
			{
				// Because this is a float comparison, the guard raises events again when NaN is
				// assigned over NaN, since NaN is unequal to itself. Assigning 0.0f over -0.0f
				// stays silent because the two compare equal.
				if ((this._Psr != value))
				{
					this.SendPropertyChanging();
					this._Psr = value;
					this.SendPropertyChanged("Psr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pdmax", DbType="Real NOT NULL")]
		public float Pdmax
		{
			get
			{
				return this._Pdmax;
			}
			set
			{
				if ((this._Pdmax != value))
				{
					this.SendPropertyChanging();
					this._Pdmax = value;
					this.SendPropertyChanged("Pdmax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mr3", DbType="Real NOT NULL")]
		public float Mr3
		{
			get
			{
				return this._Mr3;
			}
			set
			{
				if ((this._Mr3 != value))
				{
					this.SendPropertyChanging();
					this._Mr3 = value;
					this.SendPropertyChanged("Mr3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mr4", DbType="Real NOT NULL")]
		public float Mr4
		{
			get
			{
				return this._Mr4;
			}
			set
			{
				if ((this._Mr4 != value))
				{
					this.SendPropertyChanging();
					this._Mr4 = value;
					this.SendPropertyChanged("Mr4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mr5", DbType="Real NOT NULL")]
		public float Mr5
		{
			get
			{
				return this._Mr5;
			}
			set
			{
				if ((this._Mr5 != value))
				{
					this.SendPropertyChanging();
					this._Mr5 = value;
					this.SendPropertyChanged("Mr5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Msr", DbType="Real NOT NULL")]
		public float Msr
		{
			get
			{
				return this._Msr;
			}
			set
			{
				if ((this._Msr != value))
				{
					this.SendPropertyChanging();
					this._Msr = value;
					this.SendPropertyChanged("Msr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vp", DbType="Real NOT NULL")]
		public float Vp
		{
			get
			{
				return this._Vp;
			}
			set
			{
				if ((this._Vp != value))
				{
					this.SendPropertyChanging();
					this._Vp = value;
					this.SendPropertyChanged("Vp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mpr", DbType="Real NOT NULL")]
		public float Mpr
		{
			get
			{
				return this._Mpr;
			}
			set
			{
				if ((this._Mpr != value))
				{
					this.SendPropertyChanging();
					this._Mpr = value;
					this.SendPropertyChanged("Mpr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mr", DbType="Real NOT NULL")]
		public float Mr
		{
			get
			{
				return this._Mr;
			}
			set
			{
				if ((this._Mr != value))
				{
					this.SendPropertyChanging();
					this._Mr = value;
					this.SendPropertyChanged("Mr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mp", DbType="Real NOT NULL")]
		public float Mp
		{
			get
			{
				return this._Mp;
			}
			set
			{
				if ((this._Mp != value))
				{
					this.SendPropertyChanging();
					this._Mp = value;
					this.SendPropertyChanged("Mp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_P0", DbType="Real NOT NULL")]
		public float P0
		{
			get
			{
				return this._P0;
			}
			set
			{
				if ((this._P0 != value))
				{
					this.SendPropertyChanging();
					this._P0 = value;
					this.SendPropertyChanged("P0");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_W", DbType="Real NOT NULL")]
		public float W
		{
			get
			{
				return this._W;
			}
			set
			{
				if ((this._W != value))
				{
					this.SendPropertyChanging();
					this._W = value;
					this.SendPropertyChanged("W");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pd", DbType="Real NOT NULL")]
		public float Pd
		{
			get
			{
				return this._Pd;
			}
			set
			{
				if ((this._Pd != value))
				{
					this.SendPropertyChanging();
					this._Pd = value;
					this.SendPropertyChanged("Pd");
				}
			}
		}
		
		/// <summary>
		/// Result, IsValid and GpsIsValid are TinyInt columns held as bytes. The code gives their
		/// values no meaning, and every possible byte fits the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Result", DbType="TinyInt NOT NULL")]
		public byte Result
		{
			get
			{
				return this._Result;
			}
			set
			{
				if ((this._Result != value))
				{
					this.SendPropertyChanging();
					this._Result = value;
					this.SendPropertyChanged("Result");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsValid", DbType="TinyInt NOT NULL")]
		public byte IsValid
		{
			get
			{
				return this._IsValid;
			}
			set
			{
				if ((this._IsValid != value))
				{
					this.SendPropertyChanging();
					this._IsValid = value;
					this.SendPropertyChanged("IsValid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsIsValid", DbType="TinyInt NOT NULL")]
		public byte GpsIsValid
		{
			get
			{
				return this._GpsIsValid;
			}
			set
			{
				if ((this._GpsIsValid != value))
				{
					this.SendPropertyChanging();
					this._GpsIsValid = value;
					this.SendPropertyChanged("GpsIsValid");
				}
			}
		}
		
		/// <summary>
		/// A nullable double over a nullable Float column, so null reads and writes as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLongitude", DbType="Float")]
		public System.Nullable<double> GpsLongitude
		{
			get
			{
				return this._GpsLongitude;
			}
			set
			{
				// This is a lifted comparison. Null against null counts as equal and stays silent,
				// null against any number counts as a change, and two numbers compare as doubles.
				if ((this._GpsLongitude != value))
				{
					this.SendPropertyChanging();
					this._GpsLongitude = value;
					this.SendPropertyChanged("GpsLongitude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLatitude", DbType="Float")]
		public System.Nullable<double> GpsLatitude
		{
			get
			{
				return this._GpsLatitude;
			}
			set
			{
				if ((this._GpsLatitude != value))
				{
					this.SendPropertyChanging();
					this._GpsLatitude = value;
					this.SendPropertyChanged("GpsLatitude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComCode", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string ComCode
		{
			get
			{
				return this._ComCode;
			}
			set
			{
				if ((this._ComCode != value))
				{
					this.SendPropertyChanging();
					this._ComCode = value;
					this.SendPropertyChanged("ComCode");
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL. The property's default, DateTime.MinValue, lies outside the SQL
		/// datetime range, so it must be set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreateTime
		{
			get
			{
				return this._CreateTime;
			}
			set
			{
				if ((this._CreateTime != value))
				{
					this.SendPropertyChanging();
					this._CreateTime = value;
					this.SendPropertyChanged("CreateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreaterName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string CreaterName
		{
			get
			{
				return this._CreaterName;
			}
			set
			{
				if ((this._CreaterName != value))
				{
					this.SendPropertyChanging();
					this._CreaterName = value;
					this.SendPropertyChanged("CreaterName");
				}
			}
		}
		
		/// <summary>
		/// Unlike in rsdata_K3_BasicInfo, this column is nullable, so rows here can have MachineId
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineId", DbType="NVarChar(16)")]
		public string MachineId
		{
			get
			{
				return this._MachineId;
			}
			set
			{
				if ((this._MachineId != value))
				{
					this.SendPropertyChanging();
					this._MachineId = value;
					this.SendPropertyChanged("MachineId");
				}
			}
		}
		
		/// <summary>
		/// Only the setters raise these events. Loading through the Storage fields fires neither.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// An overridable hook that every setter calls before it writes. Passing the shared args
		/// keeps each call free of allocation.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Skips raising the event when nothing is subscribed, since invoking a null event
			// field would throw.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// An overridable hook called after each write. It takes the property name as a literal,
		/// which must be updated if the property is renamed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Builds fresh args for each call, since each one carries its own property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

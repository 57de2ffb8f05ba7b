/*
 * Maps rows of the dbo.rstb_DProject table onto objects for LINQ to SQL. Each public property is
 * bound to a column by its ColumnAttribute, whose Storage names the private field that holds the
 * value. Every setter follows one pattern: compare with the stored value, and only if it differs
 * raise PropertyChanging, write the field, then raise PropertyChanged with the property's name.
 * Listeners on an instance, such as a DataContext tracking edits, see each real change before and
 * after it happens, and see nothing when a value is set to what it already holds.
 */
#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// TableAttribute names the table whose rows instances stand for; projectId below is the only
	/// member marked as its key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_DProject")]
	public class rstb_DProject : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging call,
		/// so raising it allocates nothing, but handlers learn only that some property of this
		/// object is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// These fields are the Storage targets of the column attributes, so LINQ to SQL writes
		/// loaded values into them directly, without going through the setters and without raising
		/// either event.
		/// </summary>
		private System.Guid _projectId;
		
		private int _total;
		
		private string _pileType;
		
		private string _bzxs;
		
		private string _pileDiameter;
		
		private string _pileLength;
		
		private string _pileSpacing;
		
		private int _dy;
		
		private int _dz;
		
		private int _fh;
		
		private int _zx;
		
		private int _zxExt;

		public rstb_DProject()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey makes this column the row's identity, which is what change tracking uses to
		/// tell one loaded row from another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid projectId
		{
			get
			{
				return this._projectId;
			}
			set
			{
				// Guid compares by value, so assigning an equal Guid is a no-op and raises no
				// events.
				if ((this._projectId != value))
				{
					// PropertyChanging fires while the field still holds the old value, so a
					// listener can read it; PropertyChanged fires only after the new value is in
					// place.
					this.SendPropertyChanging();
					this._projectId = value;
					this.SendPropertyChanged("projectId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Int NOT NULL")]
		public int total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileType", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileType
		{
			get
			{
				return this._pileType;
			}
			set
			{
				// String != compares content, not reference: writing "A" over an equal "A" does
				// nothing. The setter still accepts null even though NOT NULL and CanBeNull=false
				// say the column holds none, and the 20-character limit is left to the column.
				if ((this._pileType != value))
				{
					this.SendPropertyChanging();
					this._pileType = value;
					this.SendPropertyChanged("pileType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bzxs", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string bzxs
		{
			get
			{
				return this._bzxs;
			}
			set
			{
				if ((this._bzxs != value))
				{
					this.SendPropertyChanging();
					this._bzxs = value;
					this.SendPropertyChanged("bzxs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileDiameter", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileDiameter
		{
			get
			{
				return this._pileDiameter;
			}
			set
			{
				if ((this._pileDiameter != value))
				{
					this.SendPropertyChanging();
					this._pileDiameter = value;
					this.SendPropertyChanged("pileDiameter");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileLength", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileLength
		{
			get
			{
				return this._pileLength;
			}
			set
			{
				if ((this._pileLength != value))
				{
					this.SendPropertyChanging();
					this._pileLength = value;
					this.SendPropertyChanged("pileLength");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pileSpacing", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string pileSpacing
		{
			get
			{
				return this._pileSpacing;
			}
			set
			{
				if ((this._pileSpacing != value))
				{
					this.SendPropertyChanging();
					this._pileSpacing = value;
					this.SendPropertyChanged("pileSpacing");
				}
			}
		}
		
		/// <summary>
		/// dy, dz, fh, zx and zxExt are plain NOT NULL Int columns; as value types they start at 0
		/// in a new instance and cannot hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dy", DbType="Int NOT NULL")]
		public int dy
		{
			get
			{
				return this._dy;
			}
			set
			{
				if ((this._dy != value))
				{
					this.SendPropertyChanging();
					this._dy = value;
					this.SendPropertyChanged("dy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dz", DbType="Int NOT NULL")]
		public int dz
		{
			get
			{
				return this._dz;
			}
			set
			{
				if ((this._dz != value))
				{
					this.SendPropertyChanging();
					this._dz = value;
					this.SendPropertyChanged("dz");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fh", DbType="Int NOT NULL")]
		public int fh
		{
			get
			{
				return this._fh;
			}
			set
			{
				if ((this._fh != value))
				{
					this.SendPropertyChanging();
					this._fh = value;
					this.SendPropertyChanged("fh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zx", DbType="Int NOT NULL")]
		public int zx
		{
			get
			{
				return this._zx;
			}
			set
			{
				if ((this._zx != value))
				{
					this.SendPropertyChanging();
					this._zx = value;
					this.SendPropertyChanged("zx");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zxExt", DbType="Int NOT NULL")]
		public int zxExt
		{
			get
			{
				return this._zxExt;
			}
			set
			{
				if ((this._zxExt != value))
				{
					this.SendPropertyChanging();
					this._zxExt = value;
					this.SendPropertyChanged("zxExt");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change how the notice is raised; with no handler attached the
		/// call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one builds fresh args for each call because it carries
		/// the property name. That name is the literal string each setter passes, so renaming a
		/// property means editing its string as well.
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
#pragma warning restore 1591

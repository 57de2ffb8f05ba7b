/*
 * Maps rows of the dbo.rstb_TTestPlan table onto objects for LINQ to SQL, using the same pattern
 * as rstb_DProject: each property is bound to a column through a Storage field, and each setter
 * raises PropertyChanging, writes, then raises PropertyChanged, but only when the new value
 * differs from the stored one. The columns mix several kinds of value: planId is a Guid key, layer
 * counts are TinyInt bytes, heights and filling sizes are single-precision Real floats, several
 * density and water readings are nullable VarChar text, compactionNum is a nullable byte, and
 * constructionDate is a required DateTime. The setters check neither ranges nor how one value
 * relates to another.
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
	/// TableAttribute names the table whose rows instances stand for.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_TTestPlan")]
	public class rstb_TTestPlan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging call; its empty property name means handlers cannot
		/// tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Storage field for the primary key; LINQ to SQL fills it and the fields below directly
		/// when loading, bypassing the setters and their events.
		/// </summary>
		private System.Guid _planId;
		
		private string _position;
		
		private byte _layer;
		
		private byte _totalLayer;
		
		private float _testHeight;
		
		private string _fillingStyle;
		
		private float _fillingDiameter;
		
		private float _fillingThickness;
		
		private string _particleDensity;
		
		private string _dryDensity;
		
		private string _waterContent;
		
		private string _sMaxDryDensity;
		
		private string _sMinDryDensity;
		
		private string _compactionMode;
		
		private System.Nullable<byte> _compactionNum;
		
		private string _compactionDescription;
		
		private System.DateTime _constructionDate;

		public rstb_TTestPlan()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey makes planId the identity that change tracking uses to match an instance to
		/// its row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid planId
		{
			get
			{
				return this._planId;
			}
			set
			{
				if ((this._planId != value))
				{
					this.SendPropertyChanging();
					this._planId = value;
					this.SendPropertyChanged("planId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_position", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string position
		{
			get
			{
				return this._position;
			}
			set
			{
				if ((this._position != value))
				{
					this.SendPropertyChanging();
					this._position = value;
					this.SendPropertyChanged("position");
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so layer holds 0 to 255; an int value must be cast to byte before
		/// assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_layer", DbType="TinyInt NOT NULL")]
		public byte layer
		{
			get
			{
				return this._layer;
			}
			set
			{
				if ((this._layer != value))
				{
					this.SendPropertyChanging();
					this._layer = value;
					this.SendPropertyChanged("layer");
				}
			}
		}
		
		/// <summary>
		/// No code here relates totalLayer to layer: a layer of 5 with a totalLayer of 3 is
		/// accepted as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalLayer", DbType="TinyInt NOT NULL")]
		public byte totalLayer
		{
			get
			{
				return this._totalLayer;
			}
			set
			{
				if ((this._totalLayer != value))
				{
					this.SendPropertyChanging();
					this._totalLayer = value;
					this.SendPropertyChanged("totalLayer");
				}
			}
		}
		
		/// <summary>
		/// Real in SQL Server is a 4-byte float, matching C# float, so values carry about seven
		/// significant digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testHeight", DbType="Real NOT NULL")]
		public float testHeight
		{
			get
			{
				return this._testHeight;
			}
			set
			{
				// Float != is an exact comparison: 2.5f over 2.5f does nothing, but NaN never
				// equals itself, so assigning NaN over NaN raises both events every time.
				if ((this._testHeight != value))
				{
					this.SendPropertyChanging();
					this._testHeight = value;
					this.SendPropertyChanged("testHeight");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) NOT NULL; the setter accepts null and strings of any length, leaving both
		/// limits to the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fillingStyle", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string fillingStyle
		{
			get
			{
				return this._fillingStyle;
			}
			set
			{
				if ((this._fillingStyle != value))
				{
					this.SendPropertyChanging();
					this._fillingStyle = value;
					this.SendPropertyChanged("fillingStyle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fillingDiameter", DbType="Real NOT NULL")]
		public float fillingDiameter
		{
			get
			{
				return this._fillingDiameter;
			}
			set
			{
				if ((this._fillingDiameter != value))
				{
					this.SendPropertyChanging();
					this._fillingDiameter = value;
					this.SendPropertyChanged("fillingDiameter");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fillingThickness", DbType="Real NOT NULL")]
		public float fillingThickness
		{
			get
			{
				return this._fillingThickness;
			}
			set
			{
				if ((this._fillingThickness != value))
				{
					this.SendPropertyChanging();
					this._fillingThickness = value;
					this.SendPropertyChanged("fillingThickness");
				}
			}
		}
		
		/// <summary>
		/// particleDensity, dryDensity, waterContent, sMaxDryDensity and sMinDryDensity are stored
		/// as text, not numbers, in VarChar(10) columns that allow null; the class never parses
		/// them, so any string of up to ten non-Unicode characters fits the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_particleDensity", DbType="VarChar(10)")]
		public string particleDensity
		{
			get
			{
				return this._particleDensity;
			}
			set
			{
				if ((this._particleDensity != value))
				{
					this.SendPropertyChanging();
					this._particleDensity = value;
					this.SendPropertyChanged("particleDensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dryDensity", DbType="VarChar(10)")]
		public string dryDensity
		{
			get
			{
				return this._dryDensity;
			}
			set
			{
				if ((this._dryDensity != value))
				{
					this.SendPropertyChanging();
					this._dryDensity = value;
					this.SendPropertyChanged("dryDensity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_waterContent", DbType="VarChar(10)")]
		public string waterContent
		{
			get
			{
				return this._waterContent;
			}
			set
			{
				if ((this._waterContent != value))
				{
					this.SendPropertyChanging();
					this._waterContent = value;
					this.SendPropertyChanged("waterContent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sMaxDryDensity", DbType="VarChar(10)")]
		public string sMaxDryDensity
		{
			get
			{
				return this._sMaxDryDensity;
			}
			set
			{
				if ((this._sMaxDryDensity != value))
				{
					this.SendPropertyChanging();
					this._sMaxDryDensity = value;
					this.SendPropertyChanged("sMaxDryDensity");
				}
			}
		}
		
		/// <summary>
		/// No check relates sMinDryDensity to sMaxDryDensity; each is written independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sMinDryDensity", DbType="VarChar(10)")]
		public string sMinDryDensity
		{
			get
			{
				return this._sMinDryDensity;
			}
			set
			{
				if ((this._sMinDryDensity != value))
				{
					this.SendPropertyChanging();
					this._sMinDryDensity = value;
					this.SendPropertyChanged("sMinDryDensity");
				}
			}
		}
		
		/// <summary>
		/// compactionMode, compactionNum and compactionDescription are the only nullable columns
		/// outside the VarChar text group above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_compactionMode", DbType="NVarChar(10)")]
		public string compactionMode
		{
			get
			{
				return this._compactionMode;
			}
			set
			{
				if ((this._compactionMode != value))
				{
					this.SendPropertyChanging();
					this._compactionMode = value;
					this.SendPropertyChanged("compactionMode");
				}
			}
		}
		
		/// <summary>
		/// TinyInt without NOT NULL maps to Nullable&lt;byte&gt;, so a row may hold no count at
		/// all, which is distinct from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_compactionNum", DbType="TinyInt")]
		public System.Nullable<byte> compactionNum
		{
			get
			{
				return this._compactionNum;
			}
			set
			{
				// The lifted != treats two nulls as equal and null against 0 as different: null
				// over null raises nothing, while 0 over null raises both events.
				if ((this._compactionNum != value))
				{
					this.SendPropertyChanging();
					this._compactionNum = value;
					this.SendPropertyChanged("compactionNum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_compactionDescription", DbType="NVarChar(50)")]
		public string compactionDescription
		{
			get
			{
				return this._compactionDescription;
			}
			set
			{
				if ((this._compactionDescription != value))
				{
					this.SendPropertyChanging();
					this._compactionDescription = value;
					this.SendPropertyChanged("compactionDescription");
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL; a new instance holds DateTime.MinValue until this property is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_constructionDate", DbType="DateTime NOT NULL")]
		public System.DateTime constructionDate
		{
			get
			{
				return this._constructionDate;
			}
			set
			{
				// DateTime equality compares only ticks and ignores Kind, so changing only the
				// Kind of the same instant raises no events and leaves the field unchanged.
				if ((this._constructionDate != value))
				{
					this.SendPropertyChanging();
					this._constructionDate = value;
					this.SendPropertyChanged("constructionDate");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before the field is overwritten, while the old value can still be
		/// read.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after the write, with the property's name as a literal string
		/// that must match the property if it is renamed.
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

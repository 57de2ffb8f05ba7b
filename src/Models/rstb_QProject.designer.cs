namespace TaldaFen.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_QProject")]
	public partial class rstb_QProject : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private System.Guid _projectId;
		
		private int _total;
		
		private int _dy;
		
		private int _sc;
		
		private int _gy;
		
		private int _jz;
		
		private int _zx;

		private int _zxExt;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnprojectIdChanging(System.Guid value);
		partial void OnprojectIdChanged();
		partial void OntotalChanging(int value);
		partial void OntotalChanged();
		partial void OndyChanging(int value);
		partial void OndyChanged();
		partial void OnscChanging(int value);
		partial void OnscChanged();
		partial void OngyChanging(int value);
		partial void OngyChanged();
		partial void OnjzChanging(int value);
		partial void OnjzChanged();
		partial void OnzxChanging(int value);
		partial void OnzxChanged();
		partial void OnzxExtChanging(int value);
		partial void OnzxExtChanged();
		#endregion
		
		public rstb_QProject()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.OnprojectIdChanging(value);
					this.SendPropertyChanging();
					this._projectId = value;
					this.SendPropertyChanged("projectId");
					this.OnprojectIdChanged();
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
					this.OntotalChanging(value);
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("total");
					this.OntotalChanged();
				}
			}
		}
		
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
					this.OndyChanging(value);
					this.SendPropertyChanging();
					this._dy = value;
					this.SendPropertyChanged("dy");
					this.OndyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sc", DbType="Int NOT NULL")]
		public int sc
		{
			get
			{
				return this._sc;
			}
			set
			{
				if ((this._sc != value))
				{
					this.OnscChanging(value);
					this.SendPropertyChanging();
					this._sc = value;
					this.SendPropertyChanged("sc");
					this.OnscChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gy", DbType="Int NOT NULL")]
		public int gy
		{
			get
			{
				return this._gy;
			}
			set
			{
				if ((this._gy != value))
				{
					this.OngyChanging(value);
					this.SendPropertyChanging();
					this._gy = value;
					this.SendPropertyChanged("gy");
					this.OngyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jz", DbType="Int NOT NULL")]
		public int jz
		{
			get
			{
				return this._jz;
			}
			set
			{
				if ((this._jz != value))
				{
					this.OnjzChanging(value);
					this.SendPropertyChanging();
					this._jz = value;
					this.SendPropertyChanged("jz");
					this.OnjzChanged();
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
					this.OnzxChanging(value);
					this.SendPropertyChanging();
					this._zx = value;
					this.SendPropertyChanged("zx");
					this.OnzxChanged();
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
					this.OnzxExtChanging(value);
					this.SendPropertyChanging();
					this._zxExt = value;
					this.SendPropertyChanged("zxExt");
					this.OnzxExtChanged();
				}
			}
		}
		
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
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}

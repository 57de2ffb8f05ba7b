namespace TaldaFen.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_TestPlanTestQuota")]
	public partial class rstb_TestPlanTestQuota : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private System.Guid _planTestId;
		
		private System.Guid _planId;
		
		private string _testQuotaCode;
		
		private string _testQuotaName;
		
		private string _design;
		
		private int _testNumber;
		
		private string _TestModeCode;
		
		private string _TestModeName;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnplanTestIdChanging(System.Guid value);
		partial void OnplanTestIdChanged();
		partial void OnplanIdChanging(System.Guid value);
		partial void OnplanIdChanged();
		partial void OntestQuotaCodeChanging(string value);
		partial void OntestQuotaCodeChanged();
		partial void OntestQuotaNameChanging(string value);
		partial void OntestQuotaNameChanged();
		partial void OndesignChanging(string value);
		partial void OndesignChanged();
		partial void OntestNumberChanging(int value);
		partial void OntestNumberChanged();
		partial void OnTestModeCodeChanging(string value);
		partial void OnTestModeCodeChanged();
		partial void OnTestModeNameChanging(string value);
		partial void OnTestModeNameChanged();
		#endregion
		
		public rstb_TestPlanTestQuota()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planTestId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid planTestId
		{
			get
			{
				return this._planTestId;
			}
			set
			{
				if ((this._planTestId != value))
				{
					this.OnplanTestIdChanging(value);
					this.SendPropertyChanging();
					this._planTestId = value;
					this.SendPropertyChanged("planTestId");
					this.OnplanTestIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planId", DbType="UniqueIdentifier NOT NULL")]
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
					this.OnplanIdChanging(value);
					this.SendPropertyChanging();
					this._planId = value;
					this.SendPropertyChanged("planId");
					this.OnplanIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testQuotaCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string testQuotaCode
		{
			get
			{
				return this._testQuotaCode;
			}
			set
			{
				if ((this._testQuotaCode != value))
				{
					this.OntestQuotaCodeChanging(value);
					this.SendPropertyChanging();
					this._testQuotaCode = value;
					this.SendPropertyChanged("testQuotaCode");
					this.OntestQuotaCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testQuotaName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string testQuotaName
		{
			get
			{
				return this._testQuotaName;
			}
			set
			{
				if ((this._testQuotaName != value))
				{
					this.OntestQuotaNameChanging(value);
					this.SendPropertyChanging();
					this._testQuotaName = value;
					this.SendPropertyChanged("testQuotaName");
					this.OntestQuotaNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_design", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string design
		{
			get
			{
				return this._design;
			}
			set
			{
				if ((this._design != value))
				{
					this.OndesignChanging(value);
					this.SendPropertyChanging();
					this._design = value;
					this.SendPropertyChanged("design");
					this.OndesignChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testNumber", DbType="Int NOT NULL")]
		public int testNumber
		{
			get
			{
				return this._testNumber;
			}
			set
			{
				if ((this._testNumber != value))
				{
					this.OntestNumberChanging(value);
					this.SendPropertyChanging();
					this._testNumber = value;
					this.SendPropertyChanged("testNumber");
					this.OntestNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestModeCode", DbType="VarChar(10)")]
		public string TestModeCode
		{
			get
			{
				return this._TestModeCode;
			}
			set
			{
				if ((this._TestModeCode != value))
				{
					this.OnTestModeCodeChanging(value);
					this.SendPropertyChanging();
					this._TestModeCode = value;
					this.SendPropertyChanged("TestModeCode");
					this.OnTestModeCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestModeName", DbType="NVarChar(20)")]
		public string TestModeName
		{
			get
			{
				return this._TestModeName;
			}
			set
			{
				if ((this._TestModeName != value))
				{
					this.OnTestModeNameChanging(value);
					this.SendPropertyChanging();
					this._TestModeName = value;
					this.SendPropertyChanged("TestModeName");
					this.OnTestModeNameChanged();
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

namespace TaldaFen.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_ResultStamp")]
	public partial class rstb_ResultStamp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private System.Guid _resultId;
		
		private System.Data.Linq.Binary _testStamp;

		private System.Data.Linq.Binary _createStamp;

		private System.Data.Linq.Binary _reviewStamp;

		private System.Data.Linq.Binary _verifyStamp;

		private System.Data.Linq.Binary _testStamp2;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnresultIdChanging(System.Guid value);
		partial void OnresultIdChanged();
		partial void OntestStampChanging(System.Data.Linq.Binary value);
		partial void OntestStampChanged();
		partial void OncreateStampChanging(System.Data.Linq.Binary value);
		partial void OncreateStampChanged();
		partial void OnreviewStampChanging(System.Data.Linq.Binary value);
		partial void OnreviewStampChanged();
		partial void OnverifyStampChanging(System.Data.Linq.Binary value);
		partial void OnverifyStampChanged();
		partial void OntestStamp2Changing(System.Data.Linq.Binary value);
		partial void OntestStamp2Changed();
		#endregion
		
		public rstb_ResultStamp()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resultId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid resultId
		{
			get
			{
				return this._resultId;
			}
			set
			{
				if ((this._resultId != value))
				{
					this.OnresultIdChanging(value);
					this.SendPropertyChanging();
					this._resultId = value;
					this.SendPropertyChanged("resultId");
					this.OnresultIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testStamp", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary testStamp
		{
			get
			{
				return this._testStamp;
			}
			set
			{
				if ((this._testStamp != value))
				{
					this.OntestStampChanging(value);
					this.SendPropertyChanging();
					this._testStamp = value;
					this.SendPropertyChanged("testStamp");
					this.OntestStampChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createStamp", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary createStamp
		{
			get
			{
				return this._createStamp;
			}
			set
			{
				if ((this._createStamp != value))
				{
					this.OncreateStampChanging(value);
					this.SendPropertyChanging();
					this._createStamp = value;
					this.SendPropertyChanged("createStamp");
					this.OncreateStampChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reviewStamp", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary reviewStamp
		{
			get
			{
				return this._reviewStamp;
			}
			set
			{
				if ((this._reviewStamp != value))
				{
					this.OnreviewStampChanging(value);
					this.SendPropertyChanging();
					this._reviewStamp = value;
					this.SendPropertyChanged("reviewStamp");
					this.OnreviewStampChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_verifyStamp", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary verifyStamp
		{
			get
			{
				return this._verifyStamp;
			}
			set
			{
				if ((this._verifyStamp != value))
				{
					this.OnverifyStampChanging(value);
					this.SendPropertyChanging();
					this._verifyStamp = value;
					this.SendPropertyChanged("verifyStamp");
					this.OnverifyStampChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_testStamp2", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary testStamp2
		{
			get
			{
				return this._testStamp2;
			}
			set
			{
				if ((this._testStamp2 != value))
				{
					this.OntestStamp2Changing(value);
					this.SendPropertyChanging();
					this._testStamp2 = value;
					this.SendPropertyChanged("testStamp2");
					this.OntestStamp2Changed();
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

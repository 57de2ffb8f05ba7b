#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;




	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.m_PileStatus")]
	public class m_PileStatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _RecordCount;
		
		private byte _IsValid;
		
		private System.Nullable<float> _MaxS;
		
		private System.Nullable<float> _RealMaxLoad;
		
		private System.Nullable<byte> _IsUnLoad;
		
		private System.Nullable<byte> _IsUnLoadZero;
		
		private System.Nullable<byte> _IsNegativeS;
		
		private System.Nullable<byte> _IsFiveS;
		
		private System.Nullable<byte> _IsForceData;
		
		private System.Nullable<byte> _IsForceGrade;
		
		private System.Nullable<byte> _IsModifyData;
		
		private System.Nullable<byte> _IsModifyParam;
		
		private System.Nullable<System.DateTime> _LastLoadTime;
		
		private System.Nullable<System.DateTime> _UnLoadTime;
		
		private System.Nullable<System.DateTime> _LastTime;
		
		private System.Nullable<byte> _IsOutTime;
		
		private System.Nullable<byte> _IsSync;
		
		private int _ImageCount;
		
		private byte _GpsIsValid;
		
		private System.Nullable<System.DateTime> _UpdateTime;
		
		private byte _SyncFlag;

		public m_PileStatus()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordCount", DbType="Int NOT NULL")]
		public int RecordCount
		{
			get
			{
				return this._RecordCount;
			}
			set
			{
				if ((this._RecordCount != value))
				{
					this.SendPropertyChanging();
					this._RecordCount = value;
					this.SendPropertyChanged("RecordCount");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxS", DbType="Real")]
		public System.Nullable<float> MaxS
		{
			get
			{
				return this._MaxS;
			}
			set
			{
				if ((this._MaxS != value))
				{
					this.SendPropertyChanging();
					this._MaxS = value;
					this.SendPropertyChanged("MaxS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealMaxLoad", DbType="Real")]
		public System.Nullable<float> RealMaxLoad
		{
			get
			{
				return this._RealMaxLoad;
			}
			set
			{
				if ((this._RealMaxLoad != value))
				{
					this.SendPropertyChanging();
					this._RealMaxLoad = value;
					this.SendPropertyChanged("RealMaxLoad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnLoad", DbType="TinyInt")]
		public System.Nullable<byte> IsUnLoad
		{
			get
			{
				return this._IsUnLoad;
			}
			set
			{
				if ((this._IsUnLoad != value))
				{
					this.SendPropertyChanging();
					this._IsUnLoad = value;
					this.SendPropertyChanged("IsUnLoad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnLoadZero", DbType="TinyInt")]
		public System.Nullable<byte> IsUnLoadZero
		{
			get
			{
				return this._IsUnLoadZero;
			}
			set
			{
				if ((this._IsUnLoadZero != value))
				{
					this.SendPropertyChanging();
					this._IsUnLoadZero = value;
					this.SendPropertyChanged("IsUnLoadZero");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsNegativeS", DbType="TinyInt")]
		public System.Nullable<byte> IsNegativeS
		{
			get
			{
				return this._IsNegativeS;
			}
			set
			{
				if ((this._IsNegativeS != value))
				{
					this.SendPropertyChanging();
					this._IsNegativeS = value;
					this.SendPropertyChanged("IsNegativeS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFiveS", DbType="TinyInt")]
		public System.Nullable<byte> IsFiveS
		{
			get
			{
				return this._IsFiveS;
			}
			set
			{
				if ((this._IsFiveS != value))
				{
					this.SendPropertyChanging();
					this._IsFiveS = value;
					this.SendPropertyChanged("IsFiveS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsForceData", DbType="TinyInt")]
		public System.Nullable<byte> IsForceData
		{
			get
			{
				return this._IsForceData;
			}
			set
			{
				if ((this._IsForceData != value))
				{
					this.SendPropertyChanging();
					this._IsForceData = value;
					this.SendPropertyChanged("IsForceData");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsForceGrade", DbType="TinyInt")]
		public System.Nullable<byte> IsForceGrade
		{
			get
			{
				return this._IsForceGrade;
			}
			set
			{
				if ((this._IsForceGrade != value))
				{
					this.SendPropertyChanging();
					this._IsForceGrade = value;
					this.SendPropertyChanged("IsForceGrade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsModifyData", DbType="TinyInt")]
		public System.Nullable<byte> IsModifyData
		{
			get
			{
				return this._IsModifyData;
			}
			set
			{
				if ((this._IsModifyData != value))
				{
					this.SendPropertyChanging();
					this._IsModifyData = value;
					this.SendPropertyChanged("IsModifyData");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsModifyParam", DbType="TinyInt")]
		public System.Nullable<byte> IsModifyParam
		{
			get
			{
				return this._IsModifyParam;
			}
			set
			{
				if ((this._IsModifyParam != value))
				{
					this.SendPropertyChanging();
					this._IsModifyParam = value;
					this.SendPropertyChanged("IsModifyParam");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastLoadTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastLoadTime
		{
			get
			{
				return this._LastLoadTime;
			}
			set
			{
				if ((this._LastLoadTime != value))
				{
					this.SendPropertyChanging();
					this._LastLoadTime = value;
					this.SendPropertyChanged("LastLoadTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnLoadTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> UnLoadTime
		{
			get
			{
				return this._UnLoadTime;
			}
			set
			{
				if ((this._UnLoadTime != value))
				{
					this.SendPropertyChanging();
					this._UnLoadTime = value;
					this.SendPropertyChanged("UnLoadTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastTime
		{
			get
			{
				return this._LastTime;
			}
			set
			{
				if ((this._LastTime != value))
				{
					this.SendPropertyChanging();
					this._LastTime = value;
					this.SendPropertyChanged("LastTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOutTime", DbType="TinyInt")]
		public System.Nullable<byte> IsOutTime
		{
			get
			{
				return this._IsOutTime;
			}
			set
			{
				if ((this._IsOutTime != value))
				{
					this.SendPropertyChanging();
					this._IsOutTime = value;
					this.SendPropertyChanged("IsOutTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSync", DbType="TinyInt")]
		public System.Nullable<byte> IsSync
		{
			get
			{
				return this._IsSync;
			}
			set
			{
				if ((this._IsSync != value))
				{
					this.SendPropertyChanging();
					this._IsSync = value;
					this.SendPropertyChanged("IsSync");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageCount", DbType="Int NOT NULL")]
		public int ImageCount
		{
			get
			{
				return this._ImageCount;
			}
			set
			{
				if ((this._ImageCount != value))
				{
					this.SendPropertyChanging();
					this._ImageCount = value;
					this.SendPropertyChanged("ImageCount");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> UpdateTime
		{
			get
			{
				return this._UpdateTime;
			}
			set
			{
				if ((this._UpdateTime != value))
				{
					this.SendPropertyChanging();
					this._UpdateTime = value;
					this.SendPropertyChanged("UpdateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncFlag", DbType="TinyInt NOT NULL")]
		public byte SyncFlag
		{
			get
			{
				return this._SyncFlag;
			}
			set
			{
				if ((this._SyncFlag != value))
				{
					this.SendPropertyChanging();
					this._SyncFlag = value;
					this.SendPropertyChanged("SyncFlag");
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.K3_DetailsData")]
	public class K3_DetailsData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _Id;
		
		private System.Guid _BasicInfoId;
		
		private int _RecordId;
		
		private System.DateTime _SampleTime;
		
		private byte _Grade;
		
		private short _SampleCount;
		
		private float _Press;
		
		private float _RealPres;
		
		private float _OilPress;
		
		private float _S1;
		
		private float _S2;
		
		private float _SAverage;
		
		private System.DateTime _CreatTime;
		
		private string _CreaterName;

		public K3_DetailsData()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid BasicInfoId
		{
			get
			{
				return this._BasicInfoId;
			}
			set
			{
				if ((this._BasicInfoId != value))
				{
					this.SendPropertyChanging();
					this._BasicInfoId = value;
					this.SendPropertyChanged("BasicInfoId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordId", DbType="Int NOT NULL")]
		public int RecordId
		{
			get
			{
				return this._RecordId;
			}
			set
			{
				if ((this._RecordId != value))
				{
					this.SendPropertyChanging();
					this._RecordId = value;
					this.SendPropertyChanged("RecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleTime", DbType="DateTime NOT NULL")]
		public System.DateTime SampleTime
		{
			get
			{
				return this._SampleTime;
			}
			set
			{
				if ((this._SampleTime != value))
				{
					this.SendPropertyChanging();
					this._SampleTime = value;
					this.SendPropertyChanged("SampleTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Grade", DbType="TinyInt NOT NULL")]
		public byte Grade
		{
			get
			{
				return this._Grade;
			}
			set
			{
				if ((this._Grade != value))
				{
					this.SendPropertyChanging();
					this._Grade = value;
					this.SendPropertyChanged("Grade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleCount", DbType="SmallInt NOT NULL")]
		public short SampleCount
		{
			get
			{
				return this._SampleCount;
			}
			set
			{
				if ((this._SampleCount != value))
				{
					this.SendPropertyChanging();
					this._SampleCount = value;
					this.SendPropertyChanged("SampleCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Press", DbType="Real NOT NULL")]
		public float Press
		{
			get
			{
				return this._Press;
			}
			set
			{
				if ((this._Press != value))
				{
					this.SendPropertyChanging();
					this._Press = value;
					this.SendPropertyChanged("Press");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealPres", DbType="Real NOT NULL")]
		public float RealPres
		{
			get
			{
				return this._RealPres;
			}
			set
			{
				if ((this._RealPres != value))
				{
					this.SendPropertyChanging();
					this._RealPres = value;
					this.SendPropertyChanged("RealPres");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OilPress", DbType="Real NOT NULL")]
		public float OilPress
		{
			get
			{
				return this._OilPress;
			}
			set
			{
				if ((this._OilPress != value))
				{
					this.SendPropertyChanging();
					this._OilPress = value;
					this.SendPropertyChanged("OilPress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S1", DbType="Real NOT NULL")]
		public float S1
		{
			get
			{
				return this._S1;
			}
			set
			{
				if ((this._S1 != value))
				{
					this.SendPropertyChanging();
					this._S1 = value;
					this.SendPropertyChanged("S1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S2", DbType="Real NOT NULL")]
		public float S2
		{
			get
			{
				return this._S2;
			}
			set
			{
				if ((this._S2 != value))
				{
					this.SendPropertyChanging();
					this._S2 = value;
					this.SendPropertyChanged("S2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SAverage", DbType="Real NOT NULL")]
		public float SAverage
		{
			get
			{
				return this._SAverage;
			}
			set
			{
				if ((this._SAverage != value))
				{
					this.SendPropertyChanging();
					this._SAverage = value;
					this.SendPropertyChanged("SAverage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreatTime
		{
			get
			{
				return this._CreatTime;
			}
			set
			{
				if ((this._CreatTime != value))
				{
					this.SendPropertyChanging();
					this._CreatTime = value;
					this.SendPropertyChanged("CreatTime");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Sb_Section")]
	public class Sb_Section : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _BasicInfoId;
		
		private string _SectionName;
		
		private byte _TestMode;
		
		private short _TubeDistance;
		
		private short _Step;
		
		private int _XcHeight;
		
		private float _ZeroTime;
		
		private float _SampleInterval;
		
		private short _SampleLength;
		
		private short _NodesCount;
		
		private byte _DataVersion;
		
		private System.Data.Linq.Binary _SectionData;
		
		private System.DateTime _CreateTime;
		
		private string _CreaterName;

		public Sb_Section()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="Int NOT NULL")]
		public int BasicInfoId
		{
			get
			{
				return this._BasicInfoId;
			}
			set
			{
				if ((this._BasicInfoId != value))
				{
					this.SendPropertyChanging();
					this._BasicInfoId = value;
					this.SendPropertyChanged("BasicInfoId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string SectionName
		{
			get
			{
				return this._SectionName;
			}
			set
			{
				if ((this._SectionName != value))
				{
					this.SendPropertyChanging();
					this._SectionName = value;
					this.SendPropertyChanged("SectionName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestMode", DbType="TinyInt NOT NULL")]
		public byte TestMode
		{
			get
			{
				return this._TestMode;
			}
			set
			{
				if ((this._TestMode != value))
				{
					this.SendPropertyChanging();
					this._TestMode = value;
					this.SendPropertyChanged("TestMode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TubeDistance", DbType="SmallInt NOT NULL")]
		public short TubeDistance
		{
			get
			{
				return this._TubeDistance;
			}
			set
			{
				if ((this._TubeDistance != value))
				{
					this.SendPropertyChanging();
					this._TubeDistance = value;
					this.SendPropertyChanged("TubeDistance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Step", DbType="SmallInt NOT NULL")]
		public short Step
		{
			get
			{
				return this._Step;
			}
			set
			{
				if ((this._Step != value))
				{
					this.SendPropertyChanging();
					this._Step = value;
					this.SendPropertyChanged("Step");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XcHeight", DbType="Int NOT NULL")]
		public int XcHeight
		{
			get
			{
				return this._XcHeight;
			}
			set
			{
				if ((this._XcHeight != value))
				{
					this.SendPropertyChanging();
					this._XcHeight = value;
					this.SendPropertyChanged("XcHeight");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZeroTime", DbType="Real NOT NULL")]
		public float ZeroTime
		{
			get
			{
				return this._ZeroTime;
			}
			set
			{
				if ((this._ZeroTime != value))
				{
					this.SendPropertyChanging();
					this._ZeroTime = value;
					this.SendPropertyChanged("ZeroTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleInterval", DbType="Real NOT NULL")]
		public float SampleInterval
		{
			get
			{
				return this._SampleInterval;
			}
			set
			{
				if ((this._SampleInterval != value))
				{
					this.SendPropertyChanging();
					this._SampleInterval = value;
					this.SendPropertyChanged("SampleInterval");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleLength", DbType="SmallInt NOT NULL")]
		public short SampleLength
		{
			get
			{
				return this._SampleLength;
			}
			set
			{
				if ((this._SampleLength != value))
				{
					this.SendPropertyChanging();
					this._SampleLength = value;
					this.SendPropertyChanged("SampleLength");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NodesCount", DbType="SmallInt NOT NULL")]
		public short NodesCount
		{
			get
			{
				return this._NodesCount;
			}
			set
			{
				if ((this._NodesCount != value))
				{
					this.SendPropertyChanging();
					this._NodesCount = value;
					this.SendPropertyChanged("NodesCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataVersion", DbType="TinyInt NOT NULL")]
		public byte DataVersion
		{
			get
			{
				return this._DataVersion;
			}
			set
			{
				if ((this._DataVersion != value))
				{
					this.SendPropertyChanging();
					this._DataVersion = value;
					this.SendPropertyChanged("DataVersion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionData", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SectionData
		{
			get
			{
				return this._SectionData;
			}
			set
			{
				if ((this._SectionData != value))
				{
					this.SendPropertyChanging();
					this._SectionData = value;
					this.SendPropertyChanged("SectionData");
				}
			}
		}
		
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
#pragma warning restore 1591

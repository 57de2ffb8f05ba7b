#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Jy_ResultDetailsData")]
	public class Jy_ResultDetailsData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _BasicInfoId;
		
		private System.DateTime _SampleTime;
		
		private byte _LoadDirect;
		
		private byte _Grade;
		
		private short _SampleCount;
		
		private short _TimeCount;
		
		private float _Loading;
		
		private float _RealLoading;
		
		private System.Nullable<float> _RealPress;
		
		private System.Nullable<float> _S1;
		
		private System.Nullable<float> _S2;
		
		private System.Nullable<float> _S3;
		
		private System.Nullable<float> _S4;
		
		private System.Nullable<float> _S5;
		
		private System.Nullable<float> _S6;
		
		private System.Nullable<float> _S7;
		
		private System.Nullable<float> _S8;
		
		private System.Nullable<float> _S9;
		
		private System.Nullable<float> _S10;
		
		private System.Nullable<float> _S11;
		
		private System.Nullable<float> _S12;
		
		private float _SAverage;
		
		private System.DateTime _CreateTime;
		
		private string _CreaterName;
		
		private System.Nullable<float> _U1;
		
		private System.Nullable<float> _U2;
		
		private System.Nullable<float> _U3;
		
		private System.Nullable<float> _U4;
		
		private System.Nullable<float> _U5;
		
		private System.Nullable<float> _U6;
		
		private System.Nullable<float> _U7;
		
		private System.Nullable<float> _U8;
		
		private System.Nullable<float> _U9;
		
		private System.Nullable<float> _U10;
		
		private System.Nullable<float> _U11;
		
		private System.Nullable<float> _U12;
		
		public Jy_ResultDetailsData()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoadDirect", DbType="TinyInt NOT NULL")]
		public byte LoadDirect
		{
			get
			{
				return this._LoadDirect;
			}
			set
			{
				if ((this._LoadDirect != value))
				{
					this.SendPropertyChanging();
					this._LoadDirect = value;
					this.SendPropertyChanged("LoadDirect");
				}
			}
		}
		
		/// <summary>
		/// 级数  
		/// </summary>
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
		
		/// <summary>
		/// 每级荷载下采样次数
		/// </summary>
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
		
		/// <summary>
		/// 稳定后过多长时间采样（单位：分钟）
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeCount", DbType="SmallInt NOT NULL")]
		public short TimeCount
		{
			get
			{
				return this._TimeCount;
			}
			set
			{
				if ((this._TimeCount != value))
				{
					this.SendPropertyChanging();
					this._TimeCount = value;
					this.SendPropertyChanged("TimeCount");
				}
			}
		}
		
		/// <summary>
		/// 加载前的或卸载前的 荷载值  
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Loading", DbType="Real NOT NULL")]
		public float Loading
		{
			get
			{
				return this._Loading;
			}
			set
			{
				if ((this._Loading != value))
				{
					this.SendPropertyChanging();
					this._Loading = value;
					this.SendPropertyChanged("Loading");
				}
			}
		}
		
		/// <summary>
		/// 实际荷载值  
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealLoading", DbType="Real NOT NULL")]
		public float RealLoading
		{
			get
			{
				return this._RealLoading;
			}
			set
			{
				if ((this._RealLoading != value))
				{
					this.SendPropertyChanging();
					this._RealLoading = value;
					this.SendPropertyChanged("RealLoading");
				}
			}
		}
		
		/// <summary>
		/// 实际压力值  
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealPress", DbType="Real")]
		public System.Nullable<float> RealPress
		{
			get
			{
				return this._RealPress;
			}
			set
			{
				if ((this._RealPress != value))
				{
					this.SendPropertyChanging();
					this._RealPress = value;
					this.SendPropertyChanged("RealPress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S1", DbType="Real")]
		public System.Nullable<float> S1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S2", DbType="Real")]
		public System.Nullable<float> S2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S3", DbType="Real")]
		public System.Nullable<float> S3
		{
			get
			{
				return this._S3;
			}
			set
			{
				if ((this._S3 != value))
				{
					this.SendPropertyChanging();
					this._S3 = value;
					this.SendPropertyChanged("S3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S4", DbType="Real")]
		public System.Nullable<float> S4
		{
			get
			{
				return this._S4;
			}
			set
			{
				if ((this._S4 != value))
				{
					this.SendPropertyChanging();
					this._S4 = value;
					this.SendPropertyChanged("S4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S5", DbType="Real")]
		public System.Nullable<float> S5
		{
			get
			{
				return this._S5;
			}
			set
			{
				if ((this._S5 != value))
				{
					this.SendPropertyChanging();
					this._S5 = value;
					this.SendPropertyChanged("S5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S6", DbType="Real")]
		public System.Nullable<float> S6
		{
			get
			{
				return this._S6;
			}
			set
			{
				if ((this._S6 != value))
				{
					this.SendPropertyChanging();
					this._S6 = value;
					this.SendPropertyChanged("S6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S7", DbType="Real")]
		public System.Nullable<float> S7
		{
			get
			{
				return this._S7;
			}
			set
			{
				if ((this._S7 != value))
				{
					this.SendPropertyChanging();
					this._S7 = value;
					this.SendPropertyChanged("S7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S8", DbType="Real")]
		public System.Nullable<float> S8
		{
			get
			{
				return this._S8;
			}
			set
			{
				if ((this._S8 != value))
				{
					this.SendPropertyChanging();
					this._S8 = value;
					this.SendPropertyChanged("S8");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S9", DbType="Real")]
		public System.Nullable<float> S9
		{
			get
			{
				return this._S9;
			}
			set
			{
				if ((this._S9 != value))
				{
					this.SendPropertyChanging();
					this._S9 = value;
					this.SendPropertyChanged("S9");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S10", DbType="Real")]
		public System.Nullable<float> S10
		{
			get
			{
				return this._S10;
			}
			set
			{
				if ((this._S10 != value))
				{
					this.SendPropertyChanging();
					this._S10 = value;
					this.SendPropertyChanged("S10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S11", DbType="Real")]
		public System.Nullable<float> S11
		{
			get
			{
				return this._S11;
			}
			set
			{
				if ((this._S11 != value))
				{
					this.SendPropertyChanging();
					this._S11 = value;
					this.SendPropertyChanged("S11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S12", DbType="Real")]
		public System.Nullable<float> S12
		{
			get
			{
				return this._S12;
			}
			set
			{
				if ((this._S12 != value))
				{
					this.SendPropertyChanging();
					this._S12 = value;
					this.SendPropertyChanged("S12");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U1", DbType="Real")]
		public System.Nullable<float> U1
		{
			get
			{
				return this._U1;
			}
			set
			{
				if ((this._U1 != value))
				{
					this.SendPropertyChanging();
					this._U1 = value;
					this.SendPropertyChanged("U1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U2", DbType="Real")]
		public System.Nullable<float> U2
		{
			get
			{
				return this._U2;
			}
			set
			{
				if ((this._U2 != value))
				{
					this.SendPropertyChanging();
					this._U2 = value;
					this.SendPropertyChanged("U2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U3", DbType="Real")]
		public System.Nullable<float> U3
		{
			get
			{
				return this._U3;
			}
			set
			{
				if ((this._U3 != value))
				{
					this.SendPropertyChanging();
					this._U3 = value;
					this.SendPropertyChanged("U3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U4", DbType="Real")]
		public System.Nullable<float> U4
		{
			get
			{
				return this._U4;
			}
			set
			{
				if ((this._U4 != value))
				{
					this.SendPropertyChanging();
					this._U4 = value;
					this.SendPropertyChanged("U4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U5", DbType="Real")]
		public System.Nullable<float> U5
		{
			get
			{
				return this._U5;
			}
			set
			{
				if ((this._U5 != value))
				{
					this.SendPropertyChanging();
					this._U5 = value;
					this.SendPropertyChanged("U5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U6", DbType="Real")]
		public System.Nullable<float> U6
		{
			get
			{
				return this._U6;
			}
			set
			{
				if ((this._U6 != value))
				{
					this.SendPropertyChanging();
					this._U6 = value;
					this.SendPropertyChanged("U6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U7", DbType="Real")]
		public System.Nullable<float> U7
		{
			get
			{
				return this._U7;
			}
			set
			{
				if ((this._U7 != value))
				{
					this.SendPropertyChanging();
					this._U7 = value;
					this.SendPropertyChanged("U7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U8", DbType="Real")]
		public System.Nullable<float> U8
		{
			get
			{
				return this._U8;
			}
			set
			{
				if ((this._U8 != value))
				{
					this.SendPropertyChanging();
					this._U8 = value;
					this.SendPropertyChanged("U8");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U9", DbType="Real")]
		public System.Nullable<float> U9
		{
			get
			{
				return this._U9;
			}
			set
			{
				if ((this._U9 != value))
				{
					this.SendPropertyChanging();
					this._U9 = value;
					this.SendPropertyChanged("U9");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U10", DbType="Real")]
		public System.Nullable<float> U10
		{
			get
			{
				return this._U10;
			}
			set
			{
				if ((this._U10 != value))
				{
					this.SendPropertyChanging();
					this._U10 = value;
					this.SendPropertyChanged("U10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U11", DbType="Real")]
		public System.Nullable<float> U11
		{
			get
			{
				return this._U11;
			}
			set
			{
				if ((this._U11 != value))
				{
					this.SendPropertyChanging();
					this._U11 = value;
					this.SendPropertyChanged("U11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U12", DbType="Real")]
		public System.Nullable<float> U12
		{
			get
			{
				return this._U12;
			}
			set
			{
				if ((this._U12 != value))
				{
					this.SendPropertyChanging();
					this._U12 = value;
					this.SendPropertyChanged("U12");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dy_Result")]
	public class Dy_Result : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _BasicInfoId;
		
		private byte _PileGrade;
		
		private string _Integrity;
		
		private float _ResultPileLength;
		
		private short _ResultVelocity;
		
		private float _PileDefect1;
		
		private float _PileDefect2;
		
		private float _PileDefect3;
		
		private int _ChannelId;
		
		private string _CreateId;
		
		private string _CreateName;
		
		private System.DateTime _CreateTime;
		
		public Dy_Result()
		{
		}
		
		/// <summary>
		/// Dy_ResultDetailsData 的Id
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileGrade", DbType="TinyInt NOT NULL")]
		public byte PileGrade
		{
			get
			{
				return this._PileGrade;
			}
			set
			{
				if ((this._PileGrade != value))
				{
					this.SendPropertyChanging();
					this._PileGrade = value;
					this.SendPropertyChanged("PileGrade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Integrity", DbType="NVarChar(255)")]
		public string Integrity
		{
			get
			{
				return this._Integrity;
			}
			set
			{
				if ((this._Integrity != value))
				{
					this.SendPropertyChanging();
					this._Integrity = value;
					this.SendPropertyChanged("Integrity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResultPileLength", DbType="Real NOT NULL")]
		public float ResultPileLength
		{
			get
			{
				return this._ResultPileLength;
			}
			set
			{
				if ((this._ResultPileLength != value))
				{
					this.SendPropertyChanging();
					this._ResultPileLength = value;
					this.SendPropertyChanged("ResultPileLength");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResultVelocity", DbType="SmallInt NOT NULL")]
		public short ResultVelocity
		{
			get
			{
				return this._ResultVelocity;
			}
			set
			{
				if ((this._ResultVelocity != value))
				{
					this.SendPropertyChanging();
					this._ResultVelocity = value;
					this.SendPropertyChanged("ResultVelocity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileDefect1", DbType="Real NOT NULL")]
		public float PileDefect1
		{
			get
			{
				return this._PileDefect1;
			}
			set
			{
				if ((this._PileDefect1 != value))
				{
					this.SendPropertyChanging();
					this._PileDefect1 = value;
					this.SendPropertyChanged("PileDefect1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileDefect2", DbType="Real NOT NULL")]
		public float PileDefect2
		{
			get
			{
				return this._PileDefect2;
			}
			set
			{
				if ((this._PileDefect2 != value))
				{
					this.SendPropertyChanging();
					this._PileDefect2 = value;
					this.SendPropertyChanged("PileDefect2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileDefect3", DbType="Real NOT NULL")]
		public float PileDefect3
		{
			get
			{
				return this._PileDefect3;
			}
			set
			{
				if ((this._PileDefect3 != value))
				{
					this.SendPropertyChanging();
					this._PileDefect3 = value;
					this.SendPropertyChanged("PileDefect3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChannelId", DbType="Int NOT NULL")]
		public int ChannelId
		{
			get
			{
				return this._ChannelId;
			}
			set
			{
				if ((this._ChannelId != value))
				{
					this.SendPropertyChanging();
					this._ChannelId = value;
					this.SendPropertyChanged("ChannelId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateId", DbType="VarChar(36)")]
		public string CreateId
		{
			get
			{
				return this._CreateId;
			}
			set
			{
				if ((this._CreateId != value))
				{
					this.SendPropertyChanging();
					this._CreateId = value;
					this.SendPropertyChanged("CreateId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string CreateName
		{
			get
			{
				return this._CreateName;
			}
			set
			{
				if ((this._CreateName != value))
				{
					this.SendPropertyChanging();
					this._CreateName = value;
					this.SendPropertyChanged("CreateName");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Gy_Result")]
	public class Gy_Result : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _BasicInfoId;
		
		private byte _PileGrade;
		
		private float _RealValue;
		
		private string _Result;
		
		private string _CreateId;
		
		private string _CreateName;
		
		private System.DateTime _CreateTime;
		
		public Gy_Result()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BasicInfoId", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PileGrade", DbType="TinyInt NOT NULL")]
		public byte PileGrade
		{
			get
			{
				return this._PileGrade;
			}
			set
			{
				if ((this._PileGrade != value))
				{
					this.SendPropertyChanging();
					this._PileGrade = value;
					this.SendPropertyChanged("PileGrade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealValue", DbType="Real NOT NULL")]
		public float RealValue
		{
			get
			{
				return this._RealValue;
			}
			set
			{
				if ((this._RealValue != value))
				{
					this.SendPropertyChanging();
					this._RealValue = value;
					this.SendPropertyChanged("RealValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Result", DbType="NVarChar(255)")]
		public string Result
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateId", DbType="VarChar(36)")]
		public string CreateId
		{
			get
			{
				return this._CreateId;
			}
			set
			{
				if ((this._CreateId != value))
				{
					this.SendPropertyChanging();
					this._CreateId = value;
					this.SendPropertyChanged("CreateId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateName", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string CreateName
		{
			get
			{
				return this._CreateName;
			}
			set
			{
				if ((this._CreateName != value))
				{
					this.SendPropertyChanging();
					this._CreateName = value;
					this.SendPropertyChanged("CreateName");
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

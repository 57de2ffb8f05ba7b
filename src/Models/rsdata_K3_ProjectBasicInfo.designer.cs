namespace TaldaFen.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsdata_K3_ProjectBasicInfo")]
	public partial class rsdata_K3_ProjectBasicInfo
	{
		
		private System.Guid _projectId;
		
		private string _projectName;
		
		private System.Guid _BasicInfoId;
		
		private string _MachineId;
		
		private string _SerialNo;
		
		private byte _TestType;
		
		private byte _TestWay;
		
		private int _PointMileage;
		
		private string _Direction;
		
		private byte _Layers;
		
		private string _Position;
		
		private float _TestHeight;
		
		private float _FillingThickness;
		
		private int _KdjDesign;
		
		private int _KdjReal;
		
		private short _RecordCount;
		
		private System.DateTime _StartTime;
		
		private byte _IsTesting;
		
		private byte _GpsIsValid;
		
		private double _GpsLongitude;
		
		private double _GpsLatitude;
		
		private byte _Result;
		
		private System.DateTime _CreatTime;
		
		private string _ComCode;
		
		private string _CreaterName;
		
		private string _ShangGangZheng;
		
		private byte _TotalLayers;
		
		private string _FillingStyle;
		
		private float _FillingDiameter;
		
		private System.DateTime _UpdateTime;
		
		private string _PointMileageFlag;
		
		private int _Temperature;
		
		private int _Humidity;
		
		private byte _IsValid;
		
		private string _comXMName;
		
		private System.Guid _xmId;
		
		private string _comXMShortName;
		
		private System.Guid _comId;
		
		private string _PlanCode;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnprojectIdChanged();
		partial void OnprojectNameChanged();
		partial void OnBasicInfoIdChanged();
		partial void OnMachineIdChanged();
		partial void OnSerialNoChanged();
		partial void OnTestTypeChanged();
		partial void OnTestWayChanged();
		partial void OnPointMileageChanged();
		partial void OnDirectionChanged();
		partial void OnLayersChanged();
		partial void OnPositionChanged();
		partial void OnTestHeightChanged();
		partial void OnFillingThicknessChanged();
		partial void OnKdjDesignChanged();
		partial void OnKdjRealChanged();
		partial void OnRecordCountChanged();
		partial void OnStartTimeChanged();
		partial void OnIsTestingChanged();
		partial void OnGpsIsValidChanged();
		partial void OnGpsLongitudeChanged();
		partial void OnGpsLatitudeChanged();
		partial void OnResultChanged();
		partial void OnCreatTimeChanged();
		partial void OnComCodeChanged();
		partial void OnCreaterNameChanged();
		partial void OnShangGangZhengChanged();
		partial void OnTotalLayersChanged();
		partial void OnFillingStyleChanged();
		partial void OnFillingDiameterChanged();
		partial void OnUpdateTimeChanged();
		partial void OnPointMileageFlagChanged();
		partial void OnTemperatureChanged();
		partial void OnHumidityChanged();
		partial void OnIsValidChanged();
		partial void OncomXMNameChanged();
		partial void OnxmIdChanged();
		partial void OncomXMShortNameChanged();
		partial void OncomIdChanged();
		partial void OnPlanCodeChanged();
		#endregion
		
		public rsdata_K3_ProjectBasicInfo()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectId", DbType="UniqueIdentifier NOT NULL")]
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
					this._projectId = value;
					OnprojectIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string projectName
		{
			get
			{
				return this._projectName;
			}
			set
			{
				if ((this._projectName != value))
				{
					this._projectName = value;
					OnprojectNameChanged();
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
					this._BasicInfoId = value;
					OnBasicInfoIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineId", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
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
					this._MachineId = value;
					OnMachineIdChanged();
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
					this._SerialNo = value;
					OnSerialNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestType", DbType="TinyInt NOT NULL")]
		public byte TestType
		{
			get
			{
				return this._TestType;
			}
			set
			{
				if ((this._TestType != value))
				{
					this._TestType = value;
					OnTestTypeChanged();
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
					this._TestWay = value;
					OnTestWayChanged();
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
					this._PointMileage = value;
					OnPointMileageChanged();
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
					this._Direction = value;
					OnDirectionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Layers", DbType="TinyInt NOT NULL")]
		public byte Layers
		{
			get
			{
				return this._Layers;
			}
			set
			{
				if ((this._Layers != value))
				{
					this._Layers = value;
					OnLayersChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Position", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Position
		{
			get
			{
				return this._Position;
			}
			set
			{
				if ((this._Position != value))
				{
					this._Position = value;
					OnPositionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TestHeight", DbType="Real NOT NULL")]
		public float TestHeight
		{
			get
			{
				return this._TestHeight;
			}
			set
			{
				if ((this._TestHeight != value))
				{
					this._TestHeight = value;
					OnTestHeightChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FillingThickness", DbType="Real NOT NULL")]
		public float FillingThickness
		{
			get
			{
				return this._FillingThickness;
			}
			set
			{
				if ((this._FillingThickness != value))
				{
					this._FillingThickness = value;
					OnFillingThicknessChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KdjDesign", DbType="Int NOT NULL")]
		public int KdjDesign
		{
			get
			{
				return this._KdjDesign;
			}
			set
			{
				if ((this._KdjDesign != value))
				{
					this._KdjDesign = value;
					OnKdjDesignChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KdjReal", DbType="Int NOT NULL")]
		public int KdjReal
		{
			get
			{
				return this._KdjReal;
			}
			set
			{
				if ((this._KdjReal != value))
				{
					this._KdjReal = value;
					OnKdjRealChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordCount", DbType="SmallInt NOT NULL")]
		public short RecordCount
		{
			get
			{
				return this._RecordCount;
			}
			set
			{
				if ((this._RecordCount != value))
				{
					this._RecordCount = value;
					OnRecordCountChanged();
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
					this._StartTime = value;
					OnStartTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTesting", DbType="TinyInt NOT NULL")]
		public byte IsTesting
		{
			get
			{
				return this._IsTesting;
			}
			set
			{
				if ((this._IsTesting != value))
				{
					this._IsTesting = value;
					OnIsTestingChanged();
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
					this._GpsIsValid = value;
					OnGpsIsValidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLongitude", DbType="Float NOT NULL")]
		public double GpsLongitude
		{
			get
			{
				return this._GpsLongitude;
			}
			set
			{
				if ((this._GpsLongitude != value))
				{
					this._GpsLongitude = value;
					OnGpsLongitudeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GpsLatitude", DbType="Float NOT NULL")]
		public double GpsLatitude
		{
			get
			{
				return this._GpsLatitude;
			}
			set
			{
				if ((this._GpsLatitude != value))
				{
					this._GpsLatitude = value;
					OnGpsLatitudeChanged();
				}
			}
		}
		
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
					this._Result = value;
					OnResultChanged();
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
					this._CreatTime = value;
					OnCreatTimeChanged();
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
					this._ComCode = value;
					OnComCodeChanged();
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
					this._CreaterName = value;
					OnCreaterNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShangGangZheng", DbType="NVarChar(16)")]
		public string ShangGangZheng
		{
			get
			{
				return this._ShangGangZheng;
			}
			set
			{
				if ((this._ShangGangZheng != value))
				{
					this._ShangGangZheng = value;
					OnShangGangZhengChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalLayers", DbType="TinyInt NOT NULL")]
		public byte TotalLayers
		{
			get
			{
				return this._TotalLayers;
			}
			set
			{
				if ((this._TotalLayers != value))
				{
					this._TotalLayers = value;
					OnTotalLayersChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FillingStyle", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FillingStyle
		{
			get
			{
				return this._FillingStyle;
			}
			set
			{
				if ((this._FillingStyle != value))
				{
					this._FillingStyle = value;
					OnFillingStyleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FillingDiameter", DbType="Real NOT NULL")]
		public float FillingDiameter
		{
			get
			{
				return this._FillingDiameter;
			}
			set
			{
				if ((this._FillingDiameter != value))
				{
					this._FillingDiameter = value;
					OnFillingDiameterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateTime", DbType="DateTime NOT NULL")]
		public System.DateTime UpdateTime
		{
			get
			{
				return this._UpdateTime;
			}
			set
			{
				if ((this._UpdateTime != value))
				{
					this._UpdateTime = value;
					OnUpdateTimeChanged();
				}
			}
		}
		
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
					this._PointMileageFlag = value;
					OnPointMileageFlagChanged();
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
					this._Temperature = value;
					OnTemperatureChanged();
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
					this._Humidity = value;
					OnHumidityChanged();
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
					this._IsValid = value;
					OnIsValidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comXMName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string comXMName
		{
			get
			{
				return this._comXMName;
			}
			set
			{
				if ((this._comXMName != value))
				{
					this._comXMName = value;
					OncomXMNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid xmId
		{
			get
			{
				return this._xmId;
			}
			set
			{
				if ((this._xmId != value))
				{
					this._xmId = value;
					OnxmIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comXMShortName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string comXMShortName
		{
			get
			{
				return this._comXMShortName;
			}
			set
			{
				if ((this._comXMShortName != value))
				{
					this._comXMShortName = value;
					OncomXMShortNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid comId
		{
			get
			{
				return this._comId;
			}
			set
			{
				if ((this._comId != value))
				{
					this._comId = value;
					OncomIdChanged();
				}
			}
		}
		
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
					this._PlanCode = value;
					OnPlanCodeChanged();
				}
			}
		}
	}
}

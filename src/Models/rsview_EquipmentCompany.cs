/*
 * Maps rows of dbo.rsview_EquipmentCompany to plain objects that LINQ to SQL can read but not
 * write. Storage points each column at its private field, so loaded rows fill the fields without
 * running the setters, and the setters assign only when the value differs. No member is marked
 * IsPrimaryKey and there are no change notifications, so a DataContext queries this type but
 * rejects inserts, updates and deletes through it. Equipment, verification, upload and creation
 * columns come back together with comName in one object per row.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_EquipmentCompany")]
	public class rsview_EquipmentCompany
	{
		
		private System.Guid _equipId;
		
		private System.Guid _comId;
		
		private int _equipTypeId;
		
		private string _equipTypeName;
		
		private string _equipNo;
		
		private string _equipSpec;
		
		private string _equipParam;
		
		private string _equipRemark;
		
		private byte _equipFlag;
		
		private byte _equipVerifyFlag;
		
		private System.Nullable<System.DateTime> _equipVerifyStartDate;
		
		private System.Nullable<System.DateTime> _equipVerifyEndDate;
		
		private string _equipVerifyNo;
		
		private string _equipVerifyFactName;
		
		private byte _isVerifyOut;
		
		private byte _isUploaded;
		
		private byte _isAccepted;
		
		private string _acceptedMessage;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		private string _comName;
		
		private string _equipRange;
		
		private string _equipResolution;
		
		private string _equipFactName;
		
		private string _equipArchiveNo;
		
		/// <summary>
		/// LINQ to SQL builds instances through this parameterless constructor and then fills the
		/// fields. An instance built in code instead starts with null strings, zero bytes and
		/// Guids, and DateTime.MinValue in createTime.
		/// </summary>
		public rsview_EquipmentCompany()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid equipId
		{
			get
			{
				return this._equipId;
			}
			set
			{
				if ((this._equipId != value))
				{
					this._equipId = value;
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
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so a loaded row always carries a number here;
		/// equipTypeName below is a separate NOT NULL column, and this class does not tie the two
		/// together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipTypeId", DbType="Int NOT NULL")]
		public int equipTypeId
		{
			get
			{
				return this._equipTypeId;
			}
			set
			{
				if ((this._equipTypeId != value))
				{
					this._equipTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipTypeName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string equipTypeName
		{
			get
			{
				return this._equipTypeName;
			}
			set
			{
				// String != compares contents, so assigning an equal string that is a different
				// instance leaves the field as it is.
				if ((this._equipTypeName != value))
				{
					this._equipTypeName = value;
				}
			}
		}
		
		/// <summary>
		/// Declared NOT NULL with CanBeNull=false, so rows are expected to carry a non-null value
		/// of at most 50 characters. Most of the other equip* text columns allow NULL and can read
		/// back as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string equipNo
		{
			get
			{
				return this._equipNo;
			}
			set
			{
				if ((this._equipNo != value))
				{
					this._equipNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipSpec", DbType="NVarChar(50)")]
		public string equipSpec
		{
			get
			{
				return this._equipSpec;
			}
			set
			{
				if ((this._equipSpec != value))
				{
					this._equipSpec = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipParam", DbType="NVarChar(50)")]
		public string equipParam
		{
			get
			{
				return this._equipParam;
			}
			set
			{
				if ((this._equipParam != value))
				{
					this._equipParam = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no fixed character limit, unlike the 50-character NVarChar columns
		/// around it, so this field can hold long text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipRemark", DbType="NVarChar(MAX)")]
		public string equipRemark
		{
			get
			{
				return this._equipRemark;
			}
			set
			{
				if ((this._equipRemark != value))
				{
					this._equipRemark = value;
				}
			}
		}
		
		/// <summary>
		/// This and the other flag columns (equipVerifyFlag, isVerifyOut, isUploaded, isAccepted)
		/// are TinyInt NOT NULL mapped to byte rather than bool. They hold 0 through 255 and are
		/// never null, and this class gives no meaning to particular values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipFlag", DbType="TinyInt NOT NULL")]
		public byte equipFlag
		{
			get
			{
				return this._equipFlag;
			}
			set
			{
				if ((this._equipFlag != value))
				{
					this._equipFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyFlag", DbType="TinyInt NOT NULL")]
		public byte equipVerifyFlag
		{
			get
			{
				return this._equipVerifyFlag;
			}
			set
			{
				if ((this._equipVerifyFlag != value))
				{
					this._equipVerifyFlag = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime: a NULL column reads back as null. The lifted != in the setter treats
		/// null and any date as different, so setting null over a date clears it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyStartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> equipVerifyStartDate
		{
			get
			{
				return this._equipVerifyStartDate;
			}
			set
			{
				if ((this._equipVerifyStartDate != value))
				{
					this._equipVerifyStartDate = value;
				}
			}
		}
		
		/// <summary>
		/// Kept independently of equipVerifyStartDate; this class relates the two dates in no way,
		/// and either can be null while the other holds a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyEndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> equipVerifyEndDate
		{
			get
			{
				return this._equipVerifyEndDate;
			}
			set
			{
				if ((this._equipVerifyEndDate != value))
				{
					this._equipVerifyEndDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyNo", DbType="NVarChar(50)")]
		public string equipVerifyNo
		{
			get
			{
				return this._equipVerifyNo;
			}
			set
			{
				if ((this._equipVerifyNo != value))
				{
					this._equipVerifyNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipVerifyFactName", DbType="NVarChar(50)")]
		public string equipVerifyFactName
		{
			get
			{
				return this._equipVerifyFactName;
			}
			set
			{
				if ((this._equipVerifyFactName != value))
				{
					this._equipVerifyFactName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isVerifyOut", DbType="TinyInt NOT NULL")]
		public byte isVerifyOut
		{
			get
			{
				return this._isVerifyOut;
			}
			set
			{
				if ((this._isVerifyOut != value))
				{
					this._isVerifyOut = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUploaded", DbType="TinyInt NOT NULL")]
		public byte isUploaded
		{
			get
			{
				return this._isUploaded;
			}
			set
			{
				if ((this._isUploaded != value))
				{
					this._isUploaded = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAccepted", DbType="TinyInt NOT NULL")]
		public byte isAccepted
		{
			get
			{
				return this._isAccepted;
			}
			set
			{
				if ((this._isAccepted != value))
				{
					this._isAccepted = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(100), so code that reads it must allow for null; isAccepted is a
		/// separate column and does not decide whether this one is filled.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptedMessage", DbType="NVarChar(100)")]
		public string acceptedMessage
		{
			get
			{
				return this._acceptedMessage;
			}
			set
			{
				if ((this._acceptedMessage != value))
				{
					this._acceptedMessage = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(20) here, wider than the NVarChar(10) createName in rstb_XMPerson and
		/// rsview_XMPerson, so a value read from this type may be too long to store in that one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string createName
		{
			get
			{
				return this._createName;
			}
			set
			{
				if ((this._createName != value))
				{
					this._createName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createTime", DbType="DateTime NOT NULL")]
		public System.DateTime createTime
		{
			get
			{
				return this._createTime;
			}
			set
			{
				if ((this._createTime != value))
				{
					this._createTime = value;
				}
			}
		}
		
		/// <summary>
		/// Same NVarChar(100) NOT NULL type as comName in rsdata_Api_TestCom, so a value read from
		/// one type fits the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string comName
		{
			get
			{
				return this._comName;
			}
			set
			{
				if ((this._comName != value))
				{
					this._comName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipRange", DbType="NVarChar(50)")]
		public string equipRange
		{
			get
			{
				return this._equipRange;
			}
			set
			{
				if ((this._equipRange != value))
				{
					this._equipRange = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipResolution", DbType="NVarChar(50)")]
		public string equipResolution
		{
			get
			{
				return this._equipResolution;
			}
			set
			{
				if ((this._equipResolution != value))
				{
					this._equipResolution = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipFactName", DbType="NVarChar(50)")]
		public string equipFactName
		{
			get
			{
				return this._equipFactName;
			}
			set
			{
				if ((this._equipFactName != value))
				{
					this._equipFactName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipArchiveNo", DbType="NVarChar(50)")]
		public string equipArchiveNo
		{
			get
			{
				return this._equipArchiveNo;
			}
			set
			{
				if ((this._equipArchiveNo != value))
				{
					this._equipArchiveNo = value;
				}
			}
		}
	}
}

/*
 * Maps rows of dbo.rsview_sysAccountPerson to plain objects for LINQ to SQL queries. No member is
 * a primary key, so a DataContext rejects writes through this type. The account columns are all
 * NOT NULL, while realName and the com* columns are nullable, so code reading them must allow for
 * null: a row can have comId.HasValue false, and comName can be null in the same or another row.
 * Loaded rows fill the fields through Storage, and the setters write only on a changed value.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_sysAccountPerson")]
	public class rsview_sysAccountPerson
	{
		
		/// <summary>
		/// A Guid here, whereas AccountId in rsdata_Api_TestCom is a VarChar(16) string, so the two
		/// cannot be compared without conversion.
		/// </summary>
		private System.Guid _accountId;
		
		private byte _accountFlag;
		
		private byte _isLimit;
		
		private string _createName;
		
		private System.DateTime _createTime;
		
		private string _accountName;
		
		private string _accountPwd;
		
		private string _accountSalt;
		
		private string _realName;
		
		private System.Nullable<System.Guid> _comId;
		
		private string _comTypeCode;
		
		private string _comName;
		
		private string _comTypeName;
		
		private string _comCode;
		
		public rsview_sysAccountPerson()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid accountId
		{
			get
			{
				return this._accountId;
			}
			set
			{
				if ((this._accountId != value))
				{
					this._accountId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountFlag", DbType="TinyInt NOT NULL")]
		public byte accountFlag
		{
			get
			{
				return this._accountFlag;
			}
			set
			{
				if ((this._accountFlag != value))
				{
					this._accountFlag = value;
				}
			}
		}
		
		/// <summary>
		/// TinyInt NOT NULL read as byte, like accountFlag; values run from 0 to 255, and this
		/// class gives no meaning to them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isLimit", DbType="TinyInt NOT NULL")]
		public byte isLimit
		{
			get
			{
				return this._isLimit;
			}
			set
			{
				if ((this._isLimit != value))
				{
					this._isLimit = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string accountName
		{
			get
			{
				return this._accountName;
			}
			set
			{
				if ((this._accountName != value))
				{
					this._accountName = value;
				}
			}
		}
		
		/// <summary>
		/// Non-Unicode and at most 100 characters; the property returns the stored value unchanged,
		/// and this class does not produce or check it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountPwd", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string accountPwd
		{
			get
			{
				return this._accountPwd;
			}
			set
			{
				if ((this._accountPwd != value))
				{
					this._accountPwd = value;
				}
			}
		}
		
		/// <summary>
		/// Char(8) is fixed width, so SQL Server pads shorter values with spaces: a six-character
		/// value reads back with two trailing spaces, and any code using it must account for that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountSalt", DbType="Char(8) NOT NULL", CanBeNull=false)]
		public string accountSalt
		{
			get
			{
				return this._accountSalt;
			}
			set
			{
				if ((this._accountSalt != value))
				{
					this._accountSalt = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_realName", DbType="NVarChar(10)")]
		public string realName
		{
			get
			{
				return this._realName;
			}
			set
			{
				if ((this._realName != value))
				{
					this._realName = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable here although comId is a non-null Guid in the other mapped types, so a row can
		/// lack it. The lifted != treats null and any Guid as different, so assigning null over a
		/// value clears it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> comId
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
		/// Char(2) like comTypeCode in rsview_XMPerson but nullable here, so it can be null or a
		/// space-padded two-character string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comTypeCode", DbType="Char(2)")]
		public string comTypeCode
		{
			get
			{
				return this._comTypeCode;
			}
			set
			{
				if ((this._comTypeCode != value))
				{
					this._comTypeCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comName", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comTypeName", DbType="NVarChar(10)")]
		public string comTypeName
		{
			get
			{
				return this._comTypeName;
			}
			set
			{
				if ((this._comTypeName != value))
				{
					this._comTypeName = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(16), the same type as AccountId in rsdata_Api_TestCom; it is non-Unicode and can
		/// be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comCode", DbType="VarChar(16)")]
		public string comCode
		{
			get
			{
				return this._comCode;
			}
			set
			{
				if ((this._comCode != value))
				{
					this._comCode = value;
				}
			}
		}
	}
}

/*
 * Maps rows of dbo.rsview_XMPerson to plain objects that LINQ to SQL can query but not write,
 * since no member is a primary key and no change notifications are raised. Each row carries the
 * same six Guid columns and the createName and createTime columns as rstb_XMPerson, plus text
 * columns such as realName, roleName, comXMName and projectXMName. Loaded rows fill the private
 * fields through Storage, and the setters write only when the value differs.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMPerson")]
	public class rsview_XMPerson
	{
		
		private System.Guid _xmPersonId;
		
		private System.DateTime _createTime;
		
		private string _createName;
		
		private System.Guid _personId;
		
		private string _realName;
		
		private System.Nullable<byte> _sex;
		
		private string _photo;
		
		private string _mobile;
		
		private System.Guid _xmId;
		
		private System.Guid _comId;
		
		private string _comTypeCode;
		
		private string _comTypeName;
		
		private string _comXMName;
		
		private string _comXMShortName;
		
		private System.Guid _xmComId;
		
		private string _phone;
		
		private string _personType;
		
		private string _email;
		
		private string _projectXMCode;
		
		private string _projectXMName;
		
		private string _projectXMShortName;
		
		private string _roleName;
		
		private System.Guid _roleId;
		
		/// <summary>
		/// Used by LINQ to SQL to create each object before it writes the fields. An instance built
		/// in code starts with every string null and every Guid zeroed.
		/// </summary>
		public rsview_XMPerson()
		{
		}
		
		/// <summary>
		/// Unlike xmPersonId in rstb_XMPerson, this one is not marked IsPrimaryKey, so LINQ to SQL
		/// does not track these objects by key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmPersonId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid xmPersonId
		{
			get
			{
				return this._xmPersonId;
			}
			set
			{
				if ((this._xmPersonId != value))
				{
					this._xmPersonId = value;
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
		/// NVarChar(10) NOT NULL, the same type as createName in rstb_XMPerson, so values copy
		/// across without exceeding the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid personId
		{
			get
			{
				return this._personId;
			}
			set
			{
				if ((this._personId != value))
				{
					this._personId = value;
				}
			}
		}
		
		/// <summary>
		/// Required here (NOT NULL, at most 10 characters), whereas realName in
		/// rsview_sysAccountPerson allows NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_realName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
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
		/// TinyInt read as a nullable byte: a NULL column gives null, any stored value gives 0
		/// through 255, and this class attaches no meaning to the numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sex", DbType="TinyInt")]
		public System.Nullable<byte> sex
		{
			get
			{
				return this._sex;
			}
			set
			{
				if ((this._sex != value))
				{
					this._sex = value;
				}
			}
		}
		
		/// <summary>
		/// Char(32) is fixed width: SQL Server pads shorter values with trailing spaces, so a
		/// 30-character value reads back as 32 characters. Trim before comparing it with other
		/// strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_photo", DbType="Char(32)")]
		public string photo
		{
			get
			{
				return this._photo;
			}
			set
			{
				if ((this._photo != value))
				{
					this._photo = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(50), like phone and email below, so any of them may be null on a
		/// loaded row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobile", DbType="NVarChar(50)")]
		public string mobile
		{
			get
			{
				return this._mobile;
			}
			set
			{
				if ((this._mobile != value))
				{
					this._mobile = value;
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
		/// Fixed two-character column, so padding applies: a one-character value such as "A" reads
		/// back as "A ". It is NOT NULL here but nullable in rsview_sysAccountPerson.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comTypeCode", DbType="Char(2) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comTypeName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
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
				}
			}
		}
		
		/// <summary>
		/// Has its own 50-character limit next to comXMName's 100; nothing in this class requires
		/// the short form to be shorter.
		/// </summary>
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
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmComId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid xmComId
		{
			get
			{
				return this._xmComId;
			}
			set
			{
				if ((this._xmComId != value))
				{
					this._xmComId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone", DbType="NVarChar(50)")]
		public string phone
		{
			get
			{
				return this._phone;
			}
			set
			{
				if ((this._phone != value))
				{
					this._phone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personType", DbType="NVarChar(20)")]
		public string personType
		{
			get
			{
				return this._personType;
			}
			set
			{
				if ((this._personType != value))
				{
					this._personType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="NVarChar(50)")]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this._email = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(10) is non-Unicode, unlike the NVarChar name columns beside it, and holds at
		/// most 10 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string projectXMCode
		{
			get
			{
				return this._projectXMCode;
			}
			set
			{
				if ((this._projectXMCode != value))
				{
					this._projectXMCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectXMName
		{
			get
			{
				return this._projectXMName;
			}
			set
			{
				if ((this._projectXMName != value))
				{
					this._projectXMName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMShortName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string projectXMShortName
		{
			get
			{
				return this._projectXMShortName;
			}
			set
			{
				if ((this._projectXMShortName != value))
				{
					this._projectXMShortName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleName", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string roleName
		{
			get
			{
				return this._roleName;
			}
			set
			{
				if ((this._roleName != value))
				{
					this._roleName = value;
				}
			}
		}
		
		/// <summary>
		/// Comes with roleName in the same row; setting either here changes only this object,
		/// because the type cannot be written back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid roleId
		{
			get
			{
				return this._roleId;
			}
			set
			{
				if ((this._roleId != value))
				{
					this._roleId = value;
				}
			}
		}
	}
}

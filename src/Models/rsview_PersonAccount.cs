/*
 * Maps rows of dbo.rsview_PersonAccount for LINQ to SQL queries: account fields, person details,
 * education and work fields, review fields, creation data and com fields. No column is marked as
 * primary key, so LINQ to SQL only reads these objects and cannot insert, update or delete them
 * through SubmitChanges. Each Storage argument names the private field that LINQ to SQL fills
 * directly while reading a row, so the setters run only when application code assigns a property.
 * Their equality test just skips a redundant write.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace TaldaFen.Models
{
	/// <summary>
	/// The short [Table] form is the same TableAttribute that the other model classes spell out in
	/// full; it resolves through the System.Data.Linq.Mapping import.
	/// </summary>
	[Table(Name="dbo.rsview_PersonAccount")]
	public class rsview_PersonAccount
	{
		private System.Nullable<byte> _accountFlag;

		private string _accountName;

		private System.Guid _personId;

		private string _realName;

		private System.Nullable<byte> _sex;

		private string _photo;

		private string _mobile;

		private string _phone;

		private string _qq;

		private string _email;

		private string _cardNo;

		private System.Nullable<System.DateTime> _birthDay;

		private string _personType;

		private string _eduLevel;

		private string _eduSchool;

		private string _eduProfessional;

		private string _eduEndYear;

		private string _profTitle;

		private string _position;

		private System.Nullable<System.DateTime> _workDate;

		private string _workNo;

		private string _workScope;

		private string _remark;

		private byte _personFlag;

		private byte _acceptedFlag;

		private string _acceptedMessage;

		private string _createName;

		private System.DateTime _createTime;

		private string _comTypeCode;

		private string _comTypeName;

		private System.Guid _comId;

		private string _comName;

		public rsview_PersonAccount()
		{
		}

		/// <summary>
		/// accountFlag and accountName can both be null while personId is NOT NULL, so a row may
		/// carry a person with no account values at all, and callers must check HasValue before
		/// using accountFlag.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountFlag", DbType="TinyInt")]
		public System.Nullable<byte> accountFlag
		{
			get
			{
				return this._accountFlag;
			}
			set
			{
				// For Nullable<byte> the != operator is lifted: null against null counts as equal
				// and skips the write, while null against 3 differs and assigns.
				if ((this._accountFlag != value))
				{
					this._accountFlag = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountName", DbType="NVarChar(50)")]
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
		/// realName is NVarChar(10) NOT NULL with CanBeNull=false, so a value read from a row is
		/// never null and has at most ten characters.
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
		/// sex is a nullable TinyInt, so it is either null or a byte from 0 to 255; this class
		/// gives the numbers no meaning.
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
		/// Char(32) is fixed-length, so a stored value shorter than 32 characters comes back padded
		/// with spaces to exactly 32; trim it before comparing.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qq", DbType="NVarChar(50)")]
		public string qq
		{
			get
			{
				return this._qq;
			}
			set
			{
				if ((this._qq != value))
				{
					this._qq = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cardNo", DbType="NVarChar(50)")]
		public string cardNo
		{
			get
			{
				return this._cardNo;
			}
			set
			{
				if ((this._cardNo != value))
				{
					this._cardNo = value;
				}
			}
		}

		/// <summary>
		/// SmallDateTime covers only 1900-01-01 to 2079-06-06 and keeps minutes but not seconds, so
		/// a value read here always has zero seconds and falls in that range; null means nothing is
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_birthDay", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> birthDay
		{
			get
			{
				return this._birthDay;
			}
			set
			{
				if ((this._birthDay != value))
				{
					this._birthDay = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduLevel", DbType="NVarChar(20)")]
		public string eduLevel
		{
			get
			{
				return this._eduLevel;
			}
			set
			{
				if ((this._eduLevel != value))
				{
					this._eduLevel = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduSchool", DbType="NVarChar(50)")]
		public string eduSchool
		{
			get
			{
				return this._eduSchool;
			}
			set
			{
				if ((this._eduSchool != value))
				{
					this._eduSchool = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduProfessional", DbType="NVarChar(20)")]
		public string eduProfessional
		{
			get
			{
				return this._eduProfessional;
			}
			set
			{
				if ((this._eduProfessional != value))
				{
					this._eduProfessional = value;
				}
			}
		}

		/// <summary>
		/// eduEndYear is a VarChar(10) string rather than a number, so it must be parsed before any
		/// numeric comparison or arithmetic.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eduEndYear", DbType="VarChar(10)")]
		public string eduEndYear
		{
			get
			{
				return this._eduEndYear;
			}
			set
			{
				if ((this._eduEndYear != value))
				{
					this._eduEndYear = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profTitle", DbType="NVarChar(20)")]
		public string profTitle
		{
			get
			{
				return this._profTitle;
			}
			set
			{
				if ((this._profTitle != value))
				{
					this._profTitle = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_position", DbType="NVarChar(20)")]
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
					this._position = value;
				}
			}
		}

		/// <summary>
		/// workDate is DateTime, not SmallDateTime like birthDay, so it keeps seconds and fractions
		/// down to SQL DateTime's steps of roughly 1/300 second.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> workDate
		{
			get
			{
				return this._workDate;
			}
			set
			{
				if ((this._workDate != value))
				{
					this._workDate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workNo", DbType="NVarChar(50)")]
		public string workNo
		{
			get
			{
				return this._workNo;
			}
			set
			{
				if ((this._workNo != value))
				{
					this._workNo = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_workScope", DbType="NVarChar(20)")]
		public string workScope
		{
			get
			{
				return this._workScope;
			}
			set
			{
				if ((this._workScope != value))
				{
					this._workScope = value;
				}
			}
		}

		/// <summary>
		/// remark and acceptedMessage are NVarChar(MAX), the only strings in this class without a
		/// length cap.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", DbType="NVarChar(MAX)")]
		public string remark
		{
			get
			{
				return this._remark;
			}
			set
			{
				if ((this._remark != value))
				{
					this._remark = value;
				}
			}
		}

		/// <summary>
		/// personFlag and acceptedFlag are non-nullable bytes, so every row supplies a value from 0
		/// to 255 for each, unlike the nullable accountFlag.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personFlag", DbType="TinyInt NOT NULL")]
		public byte personFlag
		{
			get
			{
				return this._personFlag;
			}
			set
			{
				if ((this._personFlag != value))
				{
					this._personFlag = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptedFlag", DbType="TinyInt NOT NULL")]
		public byte acceptedFlag
		{
			get
			{
				return this._acceptedFlag;
			}
			set
			{
				if ((this._acceptedFlag != value))
				{
					this._acceptedFlag = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acceptedMessage", DbType="NVarChar(MAX)")]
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
		/// comTypeCode is Char(2), so a stored code shorter than two characters comes back padded
		/// with a space.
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

		/// <summary>
		/// comId, comTypeCode, comTypeName and comName are all NOT NULL, so every row returned
		/// carries complete com fields even when the account fields are null.
		/// </summary>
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
	}
}

/*
 * Maps rows of dbo.rsview_XMCompany for LINQ to SQL queries. Each row holds com fields, xmComId
 * and xmId, an address with an optional position, contact data and creation data. With no column
 * marked as primary key, LINQ to SQL reads these objects but cannot insert, update or delete them
 * through SubmitChanges. Every Storage argument names the private field that LINQ to SQL fills
 * directly, so the setters run only when application code assigns a property, and they only skip
 * writing an equal value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMCompany")]
	public class rsview_XMCompany
	{
		/// <summary>
		/// comId and xmComId are both NOT NULL Guids, but nothing marks either as unique to LINQ to
		/// SQL, so equal ids in two rows give two separate objects.
		/// </summary>
		private System.Guid _comId;

		private string _comName;

		private string _comShortName;

		private System.Guid _xmComId;

		private System.Guid _xmId;

		private string _comTypeCode;

		private string _comTypeName;

		private string _comXMName;

		private string _comXMShortName;

		private string _createName;

		private System.DateTime _createTime;

		private byte _comFlag;

		private string _comCode;

		private string _xmComAddress;

		private System.Nullable<double> _longitude;

		private System.Nullable<double> _latitude;

		private byte _xmComFlag;

		private string _contactName;

		private string _contactMobile;

		private string _remark;

		public rsview_XMCompany()
		{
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
		
		/// <summary>
		/// comShortName has no NOT NULL and may be null, while comXMShortName below is NOT NULL, so
		/// code reading comShortName must handle null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comShortName", DbType="NVarChar(20)")]
		public string comShortName
		{
			get
			{
				return this._comShortName;
			}
			set
			{
				if ((this._comShortName != value))
				{
					this._comShortName = value;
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
		
		/// <summary>
		/// createName here is NVarChar(10), so a creator name read through this class has at most
		/// ten characters.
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
		/// comFlag and xmComFlag are separate NOT NULL TinyInt columns, each a byte from 0 to 255
		/// in every row; nothing here ties one to the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comFlag", DbType="TinyInt NOT NULL")]
		public byte comFlag
		{
			get
			{
				return this._comFlag;
			}
			set
			{
				if ((this._comFlag != value))
				{
					this._comFlag = value;
				}
			}
		}
		
		/// <summary>
		/// comCode is VarChar(16), non-Unicode and nullable, so it can be null and holds at most 16
		/// characters of the database code page.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmComAddress", DbType="NVarChar(100)")]
		public string xmComAddress
		{
			get
			{
				return this._xmComAddress;
			}
			set
			{
				if ((this._xmComAddress != value))
				{
					this._xmComAddress = value;
				}
			}
		}
		
		/// <summary>
		/// Float without NOT NULL maps to Nullable&lt;double&gt;, so a row may lack a position, and
		/// longitude and latitude must each be checked with HasValue, unlike the non-nullable pair
		/// on rsview_BDProject.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_longitude", DbType="Float")]
		public System.Nullable<double> longitude
		{
			get
			{
				return this._longitude;
			}
			set
			{
				// The lifted != treats two nulls as equal and null against 120.5 as different, so
				// setting null over null skips the write, while any number replaces a null.
				if ((this._longitude != value))
				{
					this._longitude = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_latitude", DbType="Float")]
		public System.Nullable<double> latitude
		{
			get
			{
				return this._latitude;
			}
			set
			{
				if ((this._latitude != value))
				{
					this._latitude = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmComFlag", DbType="TinyInt NOT NULL")]
		public byte xmComFlag
		{
			get
			{
				return this._xmComFlag;
			}
			set
			{
				if ((this._xmComFlag != value))
				{
					this._xmComFlag = value;
				}
			}
		}
		
		/// <summary>
		/// contactName allows up to ten characters and contactMobile up to fifty, and both may be
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contactName", DbType="NVarChar(10)")]
		public string contactName
		{
			get
			{
				return this._contactName;
			}
			set
			{
				if ((this._contactName != value))
				{
					this._contactName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contactMobile", DbType="NVarChar(50)")]
		public string contactMobile
		{
			get
			{
				return this._contactMobile;
			}
			set
			{
				if ((this._contactMobile != value))
				{
					this._contactMobile = value;
				}
			}
		}
		
		/// <summary>
		/// remark is NVarChar(MAX), the only string in this class without a length cap.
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
	}
}

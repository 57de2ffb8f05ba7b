/*
 * Maps rows of dbo.rsview_BDProject for LINQ to SQL queries, combining bd fields, projectXM fields
 * and comXM fields with a position and creation data. No column is marked as primary key, so LINQ
 * to SQL treats the class as read-only: objects come back from queries but cannot be inserted,
 * updated or deleted through SubmitChanges. Each Storage argument names the private field that
 * LINQ to SQL fills directly while reading a row, so the setters run only when application code
 * assigns a property. The setters raise no change notification, and their equality test only skips
 * a redundant write.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_BDProject")]
	public class rsview_BDProject
	{
		private System.Guid _bdId;

		private string _bdTypeCode;

		private string _bdTypeName;

		private string _bdCode;

		private System.Guid _projectXMId;

		private string _projectXMCode;

		private string _projectXMName;

		private string _createName;

		private System.DateTime _createTime;

		private byte _gpsIsValid;

		private string _comXMName;

		private string _comXMShortName;

		private string _bdName;

		private double _longitude;

		private double _latitude;

		private string _projectXMShortName;

		public rsview_BDProject()
		{
		}
		
		/// <summary>
		/// bdId carries no IsPrimaryKey, so LINQ to SQL keeps no identity for these objects, and
		/// two rows with the same bdId come back as two separate objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid bdId
		{
			get
			{
				return this._bdId;
			}
			set
			{
				if ((this._bdId != value))
				{
					this._bdId = value;
				}
			}
		}
		
		/// <summary>
		/// Char(2) is fixed-length, so SQL Server pads shorter values with spaces: a one-letter
		/// code "A" is read back as "A " and does not equal "A" under the setter's or any caller's
		/// string comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdTypeCode", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string bdTypeCode
		{
			get
			{
				return this._bdTypeCode;
			}
			set
			{
				if ((this._bdTypeCode != value))
				{
					this._bdTypeCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdTypeName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string bdTypeName
		{
			get
			{
				return this._bdTypeName;
			}
			set
			{
				if ((this._bdTypeName != value))
				{
					this._bdTypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdCode", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string bdCode
		{
			get
			{
				return this._bdCode;
			}
			set
			{
				if ((this._bdCode != value))
				{
					this._bdCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectXMId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid projectXMId
		{
			get
			{
				return this._projectXMId;
			}
			set
			{
				if ((this._projectXMId != value))
				{
					this._projectXMId = value;
				}
			}
		}
		
		/// <summary>
		/// projectXMCode is VarChar rather than NVarChar, so the column holds only characters of
		/// the database code page, up to ten of them.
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
		/// TinyInt maps to byte, so values lie in 0 to 255, and because the column is NOT NULL a
		/// query always supplies one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gpsIsValid", DbType="TinyInt NOT NULL")]
		public byte gpsIsValid
		{
			get
			{
				return this._gpsIsValid;
			}
			set
			{
				if ((this._gpsIsValid != value))
				{
					this._gpsIsValid = value;
				}
			}
		}
		
		/// <summary>
		/// comXMName, comXMShortName and bdName have no NOT NULL in their DbType, unlike the
		/// projectXM fields, so these three strings can be null after a query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comXMName", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comXMShortName", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdName", DbType="NVarChar(100)")]
		public string bdName
		{
			get
			{
				return this._bdName;
			}
			set
			{
				if ((this._bdName != value))
				{
					this._bdName = value;
				}
			}
		}
		
		/// <summary>
		/// Float NOT NULL maps to a non-nullable double, so every row supplies a longitude and a
		/// latitude, unlike the nullable pair on rsview_XMCompany.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_longitude", DbType="Float NOT NULL")]
		public double longitude
		{
			get
			{
				return this._longitude;
			}
			set
			{
				if ((this._longitude != value))
				{
					this._longitude = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_latitude", DbType="Float NOT NULL")]
		public double latitude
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
	}
}

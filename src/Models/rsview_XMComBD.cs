/*
 * Maps rows of dbo.rsview_XMComBD for LINQ to SQL queries, pairing the five Guid columns also
 * found on rstb_XMComBD with bd type and code fields. No column is marked as primary key, so these
 * objects can be queried but not inserted, updated or deleted through SubmitChanges. The setters
 * raise no change events; they only skip writing a value equal to the stored one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace TaldaFen.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMComBD")]
	public class rsview_XMComBD
	{
		private System.Guid _xmComBdId;

		private System.Guid _comId;

		private System.Guid _xmComId;

		private System.Guid _bdId;

		private System.Guid _xmId;

		private string _bdTypeCode;

		private string _bdTypeName;

		private string _bdCode;

		public rsview_XMComBD()
		{
		}
		
		/// <summary>
		/// xmComBdId is the primary key on rstb_XMComBD but carries no IsPrimaryKey here, so LINQ
		/// to SQL does not merge rows with equal ids into one object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmComBdId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid xmComBdId
		{
			get
			{
				return this._xmComBdId;
			}
			set
			{
				if ((this._xmComBdId != value))
				{
					this._xmComBdId = value;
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
		
		/// <summary>
		/// Char(2) pads a shorter code with a trailing space, so trim bdTypeCode before comparing
		/// it.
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
		
		/// <summary>
		/// bdTypeCode, bdTypeName and bdCode are all NOT NULL with CanBeNull=false, so each row
		/// supplies a string for each of them.
		/// </summary>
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
	}
}

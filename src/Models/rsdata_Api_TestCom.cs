/*
 * Maps each row of dbo.rsdata_Api_TestCom to a plain object for LINQ to SQL. Each Column attribute
 * names a private field through Storage, so rows loaded from the database fill the fields
 * directly, and code that sets a property goes through a setter that writes only when the value
 * differs. No member is marked IsPrimaryKey, so a DataContext can query this type but refuses
 * inserts, updates and deletes through it.
 */
namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	
	
	/// <summary>
	/// This name is the database object that every LINQ to SQL query on this type reads from;
	/// renaming the class does not change it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsdata_Api_TestCom")]
	public class rsdata_Api_TestCom
	{
		
		private System.Guid _comId;
		
		private string _comName;
		
		private string _comShortName;
		
		private string _AccountId;
		
		private string _AccountName;
		
		private string _AccountSecret;
		
		private System.Nullable<byte> _AccountStatus;
		
		private byte _comFlag;
		
		public rsdata_Api_TestCom()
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
		
		/// <summary>
		/// VarChar(16) is a non-Unicode column of at most 16 characters, unlike the NVarChar name
		/// columns, so characters outside the database code page do not round-trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="VarChar(16)")]
		public string AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					this._AccountId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountName", DbType="NVarChar(50)")]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if ((this._AccountName != value))
				{
					this._AccountName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountSecret", DbType="VarChar(50)")]
		public string AccountSecret
		{
			get
			{
				return this._AccountSecret;
			}
			set
			{
				if ((this._AccountSecret != value))
				{
					this._AccountSecret = value;
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte (0 through 255), and Nullable lets a NULL column arrive as null;
		/// the lifted != in the setter treats null and 0 as different, so setting 0 over null does
		/// assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatus", DbType="TinyInt")]
		public System.Nullable<byte> AccountStatus
		{
			get
			{
				return this._AccountStatus;
			}
			set
			{
				if ((this._AccountStatus != value))
				{
					this._AccountStatus = value;
				}
			}
		}
		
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
	}
}

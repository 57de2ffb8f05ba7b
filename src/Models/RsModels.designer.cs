#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMPersonJcbProject")]
	public class rsview_XMPersonJcbProject
	{
		
		private System.Guid _projectId;
		
		private string _projectCode;
		
		private string _projectName;
		
		private System.Guid _xmId;
		
		private System.Nullable<System.Guid> _bdId;
		
		private string _bdCode;
		
		private System.Guid _roleId;
		
		private System.Guid _personId;
		
		private System.Guid _comId;
		
		private string _realName;
		
		public rsview_XMPersonJcbProject()
		{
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
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this._projectCode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> bdId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdCode", DbType="NVarChar(20)")]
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMPersonJdbProject")]
	public class rsview_XMPersonJdbProject
	{
		
		private System.Guid _projectId;
		
		private string _projectCode;
		
		private string _projectName;
		
		private System.Guid _xmId;
		
		private System.Nullable<System.Guid> _bdId;
		
		private string _bdCode;
		
		private System.Guid _roleId;
		
		private System.Guid _personId;
		
		private System.Guid _comId;
		
		private string _realName;
		
		public rsview_XMPersonJdbProject()
		{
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
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this._projectCode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> bdId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdCode", DbType="NVarChar(20)")]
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMPersonJlbProject")]
	public class rsview_XMPersonJlbProject
	{
		
		private System.Guid _projectId;
		
		private string _projectCode;
		
		private string _projectName;
		
		private System.Guid _xmId;
		
		private System.Nullable<System.Guid> _bdId;
		
		private string _bdCode;
		
		private System.Guid _roleId;
		
		private System.Guid _personId;
		
		private System.Guid _comId;
		
		private string _realName;
		
		public rsview_XMPersonJlbProject()
		{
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
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this._projectCode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> bdId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdCode", DbType="NVarChar(20)")]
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMPersonJsbProject")]
	public class rsview_XMPersonJsbProject
	{
		
		private System.Guid _projectId;
		
		private string _projectCode;
		
		private string _projectName;
		
		private System.Guid _xmId;
		
		private System.Nullable<System.Guid> _bdId;
		
		private string _bdCode;
		
		private System.Guid _roleId;
		
		private System.Guid _personId;
		
		private System.Guid _comId;
		
		private string _realName;
		
		public rsview_XMPersonJsbProject()
		{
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
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this._projectCode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> bdId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdCode", DbType="NVarChar(20)")]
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMPersonSgbProject")]
	public class rsview_XMPersonSgbProject
	{
		
		private System.Guid _projectId;
		
		private string _projectCode;
		
		private string _projectName;
		
		private System.Guid _xmId;
		
		private System.Nullable<System.Guid> _bdId;
		
		private string _bdCode;
		
		private System.Guid _roleId;
		
		private System.Guid _personId;
		
		private System.Guid _comId;
		
		private string _realName;
		
		public rsview_XMPersonSgbProject()
		{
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
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this._projectCode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> bdId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdCode", DbType="NVarChar(20)")]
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMPersonSjbProject")]
	public class rsview_XMPersonSjbProject
	{
		
		private System.Guid _projectId;
		
		private string _projectCode;
		
		private string _projectName;
		
		private System.Guid _xmId;
		
		private System.Nullable<System.Guid> _bdId;
		
		private string _bdCode;
		
		private System.Guid _roleId;
		
		private System.Guid _personId;
		
		private System.Guid _comId;
		
		private string _realName;
		
		public rsview_XMPersonSjbProject()
		{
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
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this._projectCode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> bdId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdCode", DbType="NVarChar(20)")]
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMPersonZxbProject")]
	public class rsview_XMPersonZxbProject
	{
		
		private System.Guid _projectId;
		
		private string _projectCode;
		
		private string _projectName;
		
		private System.Guid _xmId;
		
		private System.Nullable<System.Guid> _bdId;
		
		private string _bdCode;
		
		private System.Guid _roleId;
		
		private System.Guid _personId;
		
		private System.Guid _comId;
		
		private string _realName;
		
		public rsview_XMPersonZxbProject()
		{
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
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this._projectCode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> bdId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bdCode", DbType="NVarChar(20)")]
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rsview_XMProjectCom")]
	public class rsview_XMProjectCom
	{
		
		private System.Guid _projectId;
		
		private string _projectName;
		
		private System.Guid _xmId;
		
		private string _projectXMName;
		
		private string _comXMName;
		
		private System.Guid _xmComId;
		
		private System.Guid _comId;
		
		private string _projectCode;
		
		private string _buildTypeCode;
		
		private string _comTypeCode;
		
		public rsview_XMProjectCom()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_projectCode", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string projectCode
		{
			get
			{
				return this._projectCode;
			}
			set
			{
				if ((this._projectCode != value))
				{
					this._projectCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buildTypeCode", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string buildTypeCode
		{
			get
			{
				return this._buildTypeCode;
			}
			set
			{
				if ((this._buildTypeCode != value))
				{
					this._buildTypeCode = value;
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
	}
}
#pragma warning restore 1591

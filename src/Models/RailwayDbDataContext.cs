/*
 * Exposes the TaldaFen database to LINQ to SQL through a class derived from DataContext, with one
 * Table<T> property per mapped entity type, each resolved by GetTable<T>. Table and column
 * mappings come from attributes on the entity classes. A single static AttributeMappingSource
 * reads them and is passed to the base by the default, string and IDbConnection constructors.
 * Callers build a context, compose queries over the table properties, stage inserts or deletes on
 * them, then call SubmitChanges. Entities such as rstb_sysUpFiles raise PropertyChanging before
 * each write so the context can keep original values for change tracking; warning 1591 for missing
 * XML comments is silenced until the closing restore.
 */
#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	/// <summary>
	/// The Name given here is the database name LINQ to SQL falls back on when the connection does
	/// not name one, and the name CreateDatabase would use; a connection string that names its own
	/// database sends every query there instead.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TaldaFen")]
	public class RailwayDbDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Static so the attribute model is built once per process: AttributeMappingSource caches
		/// the MetaModel it reflects for a context type, and reusing one instance lets each new
		/// RailwayDbDataContext skip that reflection work.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

    /// <summary>
    /// The default constructor reads the connection string named
    /// TaldaFenConnectionString from the application configuration. If that entry is
    /// absent, the indexer returns null and reading ConnectionString throws at construction, before
    /// any query runs. Renaming the entry in the config file therefore requires changing this name
    /// too.
    /// </summary>
    public RailwayDbDataContext() : 
            base(global::System.Configuration.ConfigurationManager.ConnectionStrings["TaldaFenConnectionString"].ConnectionString, mappingSource)
    {
    }

    /// <summary>
    /// The base DataContext accepts a full connection string, a server name or the path of a
    /// database file here; the shared static mapping source is still used, so the entity attributes
    /// decide which tables and columns are read.
    /// </summary>
    public RailwayDbDataContext(string connection) : 
            base(connection, mappingSource)
    {
    }

    /// <summary>
    /// Runs the context over a connection the caller has already created, so plain ADO.NET commands
    /// and LINQ queries can use the same connection; the entity attributes still supply the
    /// mapping.
    /// </summary>
    public RailwayDbDataContext(System.Data.IDbConnection connection) : 
            base(connection, mappingSource)
    {
    }

    /// <summary>
    /// The parameter named mappingSource hides the static field, so the base receives the caller's
    /// source, for instance an XmlMappingSource, and the entity attributes apply only if that
    /// source reads them.
    /// </summary>
    public RailwayDbDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
            base(connection, mappingSource)
    {
    }

    /// <summary>
    /// Same shadowing as the string overload: the supplied mapping source replaces the shared
    /// static one for this instance only, while other contexts keep the attribute mapping.
    /// </summary>
    public RailwayDbDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
            base(connection, mappingSource)
    {
    }

		/// <summary>
		/// Each table property wraps GetTable&lt;T&gt;, which looks the type up in the mapping and
		/// returns the Table&lt;T&gt; the context keeps for it, so repeated reads give the same
		/// object. Here the type maps to dbo.rstb_sysUpFiles keyed by the Char(32) hash column, and
		/// fileData is marked UpdateCheck.Never, so concurrency checks on update skip the
		/// VarBinary(MAX) contents.
		/// </summary>
		public System.Data.Linq.Table<rstb_sysUpFiles> rstb_sysUpFiles
		{
			get
			{
				// No SQL runs when the property is read; the table is an IQueryable whose
				// expression is translated and sent only when a query over it is enumerated, and
				// every enumeration sends it again.
				return this.GetTable<rstb_sysUpFiles>();
			}
		}

		/// <summary>
		/// Rows read through one context are identity-tracked by primary key: loading the same row
		/// twice through any query returns the same object, still carrying unsaved edits rather
		/// than fresh database values.
		/// </summary>
		public System.Data.Linq.Table<rstb_ComDocument> rstb_ComDocument
		{
			get
			{
				return this.GetTable<rstb_ComDocument>();
			}
		}

		/// <summary>
		/// A query that joins tables must take all of them from one context instance; mixing a
		/// table from this context with one from another context raises NotSupportedException when
		/// the query runs.
		/// </summary>
		public System.Data.Linq.Table<rstb_Company> rstb_Company
		{
			get
			{
				return this.GetTable<rstb_Company>();
			}
		}

		public System.Data.Linq.Table<rstb_EquipDocument> rstb_EquipDocument
		{
			get
			{
				return this.GetTable<rstb_EquipDocument>();
			}
		}

		public System.Data.Linq.Table<rstb_PersonDocument> rstb_PersonDocument
		{
			get
			{
				return this.GetTable<rstb_PersonDocument>();
			}
		}

		public System.Data.Linq.Table<rstb_PersonJobResume> rstb_PersonJobResume
		{
			get
			{
				return this.GetTable<rstb_PersonJobResume>();
			}
		}

		public System.Data.Linq.Table<rstb_PersonQualify> rstb_PersonQualify
		{
			get
			{
				return this.GetTable<rstb_PersonQualify>();
			}
		}

		public System.Data.Linq.Table<rstb_ProjectDocument> rstb_ProjectDocument
		{
			get
			{
				return this.GetTable<rstb_ProjectDocument>();
			}
		}

		/// <summary>
		/// New rows are staged with InsertOnSubmit on a table property and removed with
		/// DeleteOnSubmit; nothing reaches the database until SubmitChanges, which wraps all staged
		/// changes in one transaction when none is already set on the context.
		/// </summary>
		public System.Data.Linq.Table<rstb_sysAccountLocal> rstb_sysAccountLocal
		{
			get
			{
				return this.GetTable<rstb_sysAccountLocal>();
			}
		}

		/// <summary>
		/// GetTable&lt;T&gt; throws InvalidOperationException when T carries no table mapping, so
		/// an entity type added to this list needs its TableAttribute before its property is first
		/// read.
		/// </summary>
		public System.Data.Linq.Table<rstb_sysAccountLog> rstb_sysAccountLog
		{
			get
			{
				return this.GetTable<rstb_sysAccountLog>();
			}
		}

		public System.Data.Linq.Table<rstb_sysAccountRole> rstb_sysAccountRole
		{
			get
			{
				return this.GetTable<rstb_sysAccountRole>();
			}
		}

		public System.Data.Linq.Table<rstb_sysAnnouncement> rstb_sysAnnouncement
		{
			get
			{
				return this.GetTable<rstb_sysAnnouncement>();
			}
		}

		public System.Data.Linq.Table<rstb_sysAppLog> rstb_sysAppLog
		{
			get
			{
				return this.GetTable<rstb_sysAppLog>();
			}
		}

		public System.Data.Linq.Table<rstb_sysAppSetting> rstb_sysAppSetting
		{
			get
			{
				return this.GetTable<rstb_sysAppSetting>();
			}
		}

		/// <summary>
		/// Count or Any over a table property is translated to a SQL aggregate, so the row count
		/// comes back without the rows themselves being loaded into memory.
		/// </summary>
		public System.Data.Linq.Table<rstb_sysAuthority> rstb_sysAuthority
		{
			get
			{
				return this.GetTable<rstb_sysAuthority>();
			}
		}

		public System.Data.Linq.Table<rstb_sysDict> rstb_sysDict
		{
			get
			{
				return this.GetTable<rstb_sysDict>();
			}
		}

		public System.Data.Linq.Table<rstb_sysDictType> rstb_sysDictType
		{
			get
			{
				return this.GetTable<rstb_sysDictType>();
			}
		}

		public System.Data.Linq.Table<rstb_sysOperationLog> rstb_sysOperationLog
		{
			get
			{
				return this.GetTable<rstb_sysOperationLog>();
			}
		}

		public System.Data.Linq.Table<rstb_sysOperationLogDetails> rstb_sysOperationLogDetails
		{
			get
			{
				return this.GetTable<rstb_sysOperationLogDetails>();
			}
		}

		public System.Data.Linq.Table<rstb_sysRegionCode> rstb_sysRegionCode
		{
			get
			{
				return this.GetTable<rstb_sysRegionCode>();
			}
		}

		/// <summary>
		/// Types named rsview_ go through the same GetTable&lt;T&gt; path as the rstb_ types; the
		/// context draws no distinction between them, so whatever the mapping of such a type allows
		/// is allowed here too.
		/// </summary>
		public System.Data.Linq.Table<rsview_XMDoc> rsview_XMDoc
		{
			get
			{
				return this.GetTable<rsview_XMDoc>();
			}
		}

		public System.Data.Linq.Table<rsview_ComDoc> rsview_ComDoc
		{
			get
			{
				return this.GetTable<rsview_ComDoc>();
			}
		}

		public System.Data.Linq.Table<rstb_sysRoleGroup> rstb_sysRoleGroup
		{
			get
			{
				return this.GetTable<rstb_sysRoleGroup>();
			}
		}

		public System.Data.Linq.Table<rstb_sysRole> rstb_sysRole
		{
			get
			{
				return this.GetTable<rstb_sysRole>();
			}
		}

		public System.Data.Linq.Table<rsview_sysRole> rsview_sysRole
		{
			get
			{
				return this.GetTable<rsview_sysRole>();
			}
		}

		public System.Data.Linq.Table<rsview_sysRoleModuleAuthority> rsview_sysRoleModuleAuthority
		{
			get
			{
				return this.GetTable<rsview_sysRoleModuleAuthority>();
			}
		}

		public System.Data.Linq.Table<rstb_sysModuleType> rstb_sysModuleType
		{
			get
			{
				return this.GetTable<rstb_sysModuleType>();
			}
		}

		public System.Data.Linq.Table<rstb_sysModule> rstb_sysModule
		{
			get
			{
				return this.GetTable<rstb_sysModule>();
			}
		}

		public System.Data.Linq.Table<rstb_sysModuleAuthority> rstb_sysModuleAuthority
		{
			get
			{
				return this.GetTable<rstb_sysModuleAuthority>();
			}
		}

		/// <summary>
		/// Contains on a local list becomes an IN clause with one parameter per element, and SQL
		/// Server accepts about 2100 parameters, so filtering on a list of 3000 keys fails at
		/// execution and has to be split.
		/// </summary>
		public System.Data.Linq.Table<rstb_sysRoleAuthority> rstb_sysRoleAuthority
		{
			get
			{
				return this.GetTable<rstb_sysRoleAuthority>();
			}
		}

		public System.Data.Linq.Table<rsview_sysRoleMenu> rsview_sysRoleMenu
		{
			get
			{
				return this.GetTable<rsview_sysRoleMenu>();
			}
		}

		public System.Data.Linq.Table<rsview_sysModuleAuthority> rsview_sysModuleAuthority
		{
			get
			{
				return this.GetTable<rsview_sysModuleAuthority>();
			}
		}

		public System.Data.Linq.Table<rstb_XMProjectDocument> rstb_XMProjectDocument
		{
			get
			{
				return this.GetTable<rstb_XMProjectDocument>();
			}
		}

		public System.Data.Linq.Table<rstb_sysBuildTestQuotaMode> rstb_sysBuildTestQuotaMode
		{
			get
			{
				return this.GetTable<rstb_sysBuildTestQuotaMode>();
			}
		}

		public System.Data.Linq.Table<rstb_sysEquipTypeTestMode> rstb_sysEquipTypeTestMode
		{
			get
			{
				return this.GetTable<rstb_sysEquipTypeTestMode>();
			}
		}

		public System.Data.Linq.Table<rsview_sysAccountRole> rsview_sysAccountRole
		{
			get
			{
				return this.GetTable<rsview_sysAccountRole>();
			}
		}

		public System.Data.Linq.Table<rstb_ComDepartment> rstb_ComDepartment
		{
			get
			{
				return this.GetTable<rstb_ComDepartment>();
			}
		}

		public System.Data.Linq.Table<rstb_sysAccount> rstb_sysAccount
		{
			get
			{
				return this.GetTable<rstb_sysAccount>();
			}
		}

		public System.Data.Linq.Table<rsview_sysAccount> rsview_sysAccount
		{
			get
			{
				return this.GetTable<rsview_sysAccount>();
			}
		}

		public System.Data.Linq.Table<rsview_PersonCompany> rsview_PersonCompany
		{
			get
			{
				return this.GetTable<rsview_PersonCompany>();
			}
		}

		public System.Data.Linq.Table<rsdata_Api_Accounts> rsdata_Api_Accounts
		{
			get
			{
				return this.GetTable<rsdata_Api_Accounts>();
			}
		}

		public System.Data.Linq.Table<rsdata_Api_Apps> rsdata_Api_Apps
		{
			get
			{
				return this.GetTable<rsdata_Api_Apps>();
			}
		}

		public System.Data.Linq.Table<rstb_Person> rstb_Person
		{
			get
			{
				return this.GetTable<rstb_Person>();
			}
		}

		public System.Data.Linq.Table<rstb_XMBuildTestQuotaMode> rstb_XMBuildTestQuotaMode
		{
			get
			{
				return this.GetTable<rstb_XMBuildTestQuotaMode>();
			}
		}

		/// <summary>
		/// Skip and Take over these tables are translated into paged SQL, so paging happens in the
		/// database; without an OrderBy first, the rows that land on each page are not fixed.
		/// </summary>
		public System.Data.Linq.Table<rstb_BDProject> rstb_BDProject
		{
			get
			{
				return this.GetTable<rstb_BDProject>();
			}
		}

		public System.Data.Linq.Table<rstb_XMProject> rstb_XMProject
		{
			get
			{
				return this.GetTable<rstb_XMProject>();
			}
		}

		public System.Data.Linq.Table<rsview_PersonAccount> rsview_PersonAccount
		{
			get
			{
				return this.GetTable<rsview_PersonAccount>();
			}
		}

		public System.Data.Linq.Table<rstb_XMComBD> rstb_XMComBD
		{
			get
			{
				return this.GetTable<rstb_XMComBD>();
			}
		}

		public System.Data.Linq.Table<rsview_BDProject> rsview_BDProject
		{
			get
			{
				return this.GetTable<rsview_BDProject>();
			}
		}

		public System.Data.Linq.Table<rsview_XMComBD> rsview_XMComBD
		{
			get
			{
				return this.GetTable<rsview_XMComBD>();
			}
		}

		public System.Data.Linq.Table<rsview_XMCompany> rsview_XMCompany
		{
			get
			{
				return this.GetTable<rsview_XMCompany>();
			}
		}

		public System.Data.Linq.Table<rstb_XMCompany> rstb_XMCompany
		{
			get
			{
				return this.GetTable<rstb_XMCompany>();
			}
		}

		public System.Data.Linq.Table<rstb_XMPersonBD> rstb_XMPersonBD
		{
			get
			{
				return this.GetTable<rstb_XMPersonBD>();
			}
		}

		public System.Data.Linq.Table<rsview_XMPersonBD> rsview_XMPersonBD
		{
			get
			{
				return this.GetTable<rsview_XMPersonBD>();
			}
		}

		public System.Data.Linq.Table<rstb_TProject> rstb_TProject
		{
			get
			{
				return this.GetTable<rstb_TProject>();
			}
		}

		/// <summary>
		/// A query that ends in a method LINQ to SQL cannot translate throws NotSupportedException
		/// on enumeration; calling AsEnumerable before that method moves the rest of the work into
		/// memory, after the rows have been fetched.
		/// </summary>
		public System.Data.Linq.Table<rsdata_K3_DetailsData> rsdata_K3_DetailsData
		{
			get
			{
				return this.GetTable<rsdata_K3_DetailsData>();
			}
		}

		public System.Data.Linq.Table<rsview_XMPerson> rsview_XMPerson
		{
			get
			{
				return this.GetTable<rsview_XMPerson>();
			}
		}

		public System.Data.Linq.Table<rstb_XMPerson> rstb_XMPerson
		{
			get
			{
				return this.GetTable<rstb_XMPerson>();
			}
		}

		public System.Data.Linq.Table<rsview_sysAccountPerson> rsview_sysAccountPerson
		{
			get
			{
				return this.GetTable<rsview_sysAccountPerson>();
			}
		}

		public System.Data.Linq.Table<rsdata_Api_TestCom> rsdata_Api_TestCom
		{
			get
			{
				return this.GetTable<rsdata_Api_TestCom>();
			}
		}

		public System.Data.Linq.Table<rsview_EquipmentCompany> rsview_EquipmentCompany
		{
			get
			{
				return this.GetTable<rsview_EquipmentCompany>();
			}
		}

		/// <summary>
		/// Setting ObjectTrackingEnabled to false on a fresh context, before its first query, skips
		/// identity tracking for read-only listing of these tables, and SubmitChanges on that
		/// context then throws.
		/// </summary>
		public System.Data.Linq.Table<rstb_Equipment> rstb_Equipment
		{
			get
			{
				return this.GetTable<rstb_Equipment>();
			}
		}

		public System.Data.Linq.Table<rstb_ResultTemplate> rstb_ResultTemplate
		{
			get
			{
				return this.GetTable<rstb_ResultTemplate>();
			}
		}

		public System.Data.Linq.Table<rstb_ResultTemplateText> rstb_ResultTemplateText
		{
			get
			{
				return this.GetTable<rstb_ResultTemplateText>();
			}
		}

		public System.Data.Linq.Table<rsview_PersonStamp> rsview_PersonStamp
		{
			get
			{
				return this.GetTable<rsview_PersonStamp>();
			}
		}

		public System.Data.Linq.Table<rstb_PersonStamp> rstb_PersonStamp
		{
			get
			{
				return this.GetTable<rstb_PersonStamp>();
			}
		}

		public System.Data.Linq.Table<rsview_KSPhotos> rsview_KSPhotos
		{
			get
			{
				return this.GetTable<rsview_KSPhotos>();
			}
		}

		public System.Data.Linq.Table<rsview_ScenePhotos> rsview_ScenePhotos
		{
			get
			{
				return this.GetTable<rsview_ScenePhotos>();
			}
		}

		public System.Data.Linq.Table<rstb_ResultText> rstb_ResultText
		{
			get
			{
				return this.GetTable<rstb_ResultText>();
			}
		}

		/// <summary>
		/// LoadOptions and DeferredLoadingEnabled must be set before the context runs its first
		/// query; changing them afterwards throws, so a context meant for eager loading is
		/// configured right after construction.
		/// </summary>
		public System.Data.Linq.Table<rstb_EvdResultData> rstb_EvdResultData
		{
			get
			{
				return this.GetTable<rstb_EvdResultData>();
			}
		}

		public System.Data.Linq.Table<rstb_KSResultData> rstb_KSResultData
		{
			get
			{
				return this.GetTable<rstb_KSResultData>();
			}
		}

		public System.Data.Linq.Table<rstb_TResult> rstb_TResult
		{
			get
			{
				return this.GetTable<rstb_TResult>();
			}
		}

		public System.Data.Linq.Table<rstb_YSResultData> rstb_YSResultData
		{
			get
			{
				return this.GetTable<rstb_YSResultData>();
			}
		}

		public System.Data.Linq.Table<rstb_YSData> rstb_YSData
		{
			get
			{
				return this.GetTable<rstb_YSData>();
			}
		}

		/// <summary>
		/// Refresh with a RefreshMode reloads a tracked entity from the database; without it, the
		/// identity cache keeps returning the values first read, even when another process has
		/// changed the row since.
		/// </summary>
		public System.Data.Linq.Table<rsdata_K3_BasicInfo> rsdata_K3_BasicInfo
		{
			get
			{
				return this.GetTable<rsdata_K3_BasicInfo>();
			}
		}

		public System.Data.Linq.Table<rsdata_K3_ProjectBasicInfo> rsdata_K3_ProjectBasicInfo
		{
			get
			{
				return this.GetTable<rsdata_K3_ProjectBasicInfo>();
			}
		}

		public System.Data.Linq.Table<rstb_ResultStamp> rstb_ResultStamp
		{
			get
			{
				return this.GetTable<rstb_ResultStamp>();
			}
		}

		public System.Data.Linq.Table<rstb_QProject> rstb_QProject
		{
			get
			{
				return this.GetTable<rstb_QProject>();
			}
		}

		public System.Data.Linq.Table<rstb_TestPlanTestQuota> rstb_TestPlanTestQuota
		{
			get
			{
				return this.GetTable<rstb_TestPlanTestQuota>();
			}
		}

		/// <summary>
		/// Assigning a TextWriter to the context's Log property prints the SQL produced for queries
		/// over any of these tables, which shows how a LINQ expression was translated.
		/// </summary>
		public System.Data.Linq.Table<rstb_Result> rstb_Result
		{
			get
			{
				return this.GetTable<rstb_Result>();
			}
		}

		public System.Data.Linq.Table<rstb_EvdData> rstb_EvdData
		{
			get
			{
				return this.GetTable<rstb_EvdData>();
			}
		}

		public System.Data.Linq.Table<rstb_EquipPackagePart> rstb_EquipPackagePart
		{
			get
			{
				return this.GetTable<rstb_EquipPackagePart>();
			}
		}

		public System.Data.Linq.Table<rstb_EquipPackage> rstb_EquipPackage
		{
			get
			{
				return this.GetTable<rstb_EquipPackage>();
			}
		}

		public System.Data.Linq.Table<rsview_EquipPackage> rsview_EquipPackage
		{
			get
			{
				return this.GetTable<rsview_EquipPackage>();
			}
		}

		/// <summary>
		/// Entities created or loaded outside this context enter it with Attach on the matching
		/// table property; an entity still tracked by another context cannot be attached here.
		/// </summary>
		public System.Data.Linq.Table<rstb_sysWorkflowConfigure> rstb_sysWorkflowConfigure
		{
			get
			{
				return this.GetTable<rstb_sysWorkflowConfigure>();
			}
		}

		public System.Data.Linq.Table<rstb_sysActionEvent> rstb_sysActionEvent
		{
			get
			{
				return this.GetTable<rstb_sysActionEvent>();
			}
		}

		public System.Data.Linq.Table<rsview_sysWorkflowActionEvent> rsview_sysWorkflowActionEvent
		{
			get
			{
				return this.GetTable<rsview_sysWorkflowActionEvent>();
			}
		}

		public System.Data.Linq.Table<rstb_sysWorkflowProcess> rstb_sysWorkflowProcess
		{
			get
			{
				return this.GetTable<rstb_sysWorkflowProcess>();
			}
		}

		public System.Data.Linq.Table<rsview_sysWorkflowProcessActionEvent> rsview_sysWorkflowProcessActionEvent
		{
			get
			{
				return this.GetTable<rsview_sysWorkflowProcessActionEvent>();
			}
		}

		public System.Data.Linq.Table<rstb_sysEquipTypePackageType> rstb_sysEquipTypePackageType
		{
			get
			{
				return this.GetTable<rstb_sysEquipTypePackageType>();
			}
		}

		/// <summary>
		/// During SubmitChanges each updated row is matched on its key plus every column whose
		/// UpdateCheck is not Never; if no row matches, ChangeConflictException is raised and,
		/// under the default conflict mode, the transaction the context opened is rolled back.
		/// </summary>
		public System.Data.Linq.Table<rstb_Project> rstb_Project
		{
			get
			{
				return this.GetTable<rstb_Project>();
			}
		}

		public System.Data.Linq.Table<rsview_TProject> rsview_TProject
		{
			get
			{
				return this.GetTable<rsview_TProject>();
			}
		}

		public System.Data.Linq.Table<rsview_QProject> rsview_QProject
		{
			get
			{
				return this.GetTable<rsview_QProject>();
			}
		}

		public System.Data.Linq.Table<rsview_XMPersonJcbProject> rsview_XMPersonJcbProject
		{
			get
			{
				return this.GetTable<rsview_XMPersonJcbProject>();
			}
		}

		public System.Data.Linq.Table<rsview_XMPersonJdbProject> rsview_XMPersonJdbProject
		{
			get
			{
				return this.GetTable<rsview_XMPersonJdbProject>();
			}
		}

		public System.Data.Linq.Table<rsview_XMPersonJlbProject> rsview_XMPersonJlbProject
		{
			get
			{
				return this.GetTable<rsview_XMPersonJlbProject>();
			}
		}

		public System.Data.Linq.Table<rsview_XMPersonJsbProject> rsview_XMPersonJsbProject
		{
			get
			{
				return this.GetTable<rsview_XMPersonJsbProject>();
			}
		}

		public System.Data.Linq.Table<rsview_XMPersonSgbProject> rsview_XMPersonSgbProject
		{
			get
			{
				return this.GetTable<rsview_XMPersonSgbProject>();
			}
		}

		public System.Data.Linq.Table<rsview_XMPersonSjbProject> rsview_XMPersonSjbProject
		{
			get
			{
				return this.GetTable<rsview_XMPersonSjbProject>();
			}
		}

		public System.Data.Linq.Table<rsview_XMPersonZxbProject> rsview_XMPersonZxbProject
		{
			get
			{
				return this.GetTable<rsview_XMPersonZxbProject>();
			}
		}

		public System.Data.Linq.Table<rsview_XMProjectCom> rsview_XMProjectCom
		{
			get
			{
				return this.GetTable<rsview_XMProjectCom>();
			}
		}

		public System.Data.Linq.Table<rstb_DProject> rstb_DProject
		{
			get
			{
				return this.GetTable<rstb_DProject>();
			}
		}

		public System.Data.Linq.Table<rsview_DProject> rsview_DProject
		{
			get
			{
				return this.GetTable<rsview_DProject>();
			}
		}

		public System.Data.Linq.Table<rstb_TTestPlan> rstb_TTestPlan
		{
			get
			{
				return this.GetTable<rstb_TTestPlan>();
			}
		}

		public System.Data.Linq.Table<rstb_TestPlanPile> rstb_TestPlanPile
		{
			get
			{
				return this.GetTable<rstb_TestPlanPile>();
			}
		}

		public System.Data.Linq.Table<rsview_TestPlanToDoList> rsview_TestPlanToDoList
		{
			get
			{
				return this.GetTable<rsview_TestPlanToDoList>();
			}
		}

		public System.Data.Linq.Table<rstb_DTestPlan> rstb_DTestPlan
		{
			get
			{
				return this.GetTable<rstb_DTestPlan>();
			}
		}

		public System.Data.Linq.Table<rstb_sysSMS> rstb_sysSMS
		{
			get
			{
				return this.GetTable<rstb_sysSMS>();
			}
		}

		/// <summary>
		/// ExecuteQuery and ExecuteCommand on the context run raw SQL beside these tables; rows
		/// returned by ExecuteQuery for a mapped type still pass through the identity cache, while
		/// ExecuteCommand leaves already-loaded entities unchanged.
		/// </summary>
		public System.Data.Linq.Table<rstb_KSFlowData> rstb_KSFlowData
		{
			get
			{
				return this.GetTable<rstb_KSFlowData>();
			}
		}

		public System.Data.Linq.Table<rstb_EvdFlowData> rstb_EvdFlowData
		{
			get
			{
				return this.GetTable<rstb_EvdFlowData>();
			}
		}

		public System.Data.Linq.Table<rstb_DcFlowData> rstb_DcFlowData
		{
			get
			{
				return this.GetTable<rstb_DcFlowData>();
			}
		}

		public System.Data.Linq.Table<rstb_JyFlowData> rstb_JyFlowData
		{
			get
			{
				return this.GetTable<rstb_JyFlowData>();
			}
		}

		public System.Data.Linq.Table<rstb_SbFlowData> rstb_SbFlowData
		{
			get
			{
				return this.GetTable<rstb_SbFlowData>();
			}
		}

		public System.Data.Linq.Table<rstb_YSFlowData> rstb_YSFlowData
		{
			get
			{
				return this.GetTable<rstb_YSFlowData>();
			}
		}

		public System.Data.Linq.Table<rsview_YSData> rsview_YSData
		{
			get
			{
				return this.GetTable<rsview_YSData>();
			}
		}

		public System.Data.Linq.Table<rsview_KSData> rsview_KSData
		{
			get
			{
				return this.GetTable<rsview_KSData>();
			}
		}

		public System.Data.Linq.Table<rsview_EvdData> rsview_EvdData
		{
			get
			{
				return this.GetTable<rsview_EvdData>();
			}
		}

		/// <summary>
		/// One context instance holds a single identity cache and change set for every table here,
		/// so it is not shared between threads; separate units of work each build their own
		/// context.
		/// </summary>
		public System.Data.Linq.Table<rstb_TestPlan> rstb_TestPlan
		{
			get
			{
				return this.GetTable<rstb_TestPlan>();
			}
		}

		public System.Data.Linq.Table<rstb_QTestPlan> rstb_QTestPlan
		{
			get
			{
				return this.GetTable<rstb_QTestPlan>();
			}
		}

		public System.Data.Linq.Table<rsview_TTestPlan> rsview_TTestPlan
		{
			get
			{
				return this.GetTable<rsview_TTestPlan>();
			}
		}

		public System.Data.Linq.Table<rsview_DyData> rsview_DyData
		{
			get
			{
				return this.GetTable<rsview_DyData>();
			}
		}

		public System.Data.Linq.Table<rsview_GyData> rsview_GyData
		{
			get
			{
				return this.GetTable<rsview_GyData>();
			}
		}

		public System.Data.Linq.Table<rsview_JyData> rsview_JyData
		{
			get
			{
				return this.GetTable<rsview_JyData>();
			}
		}

		public System.Data.Linq.Table<rsview_SbData> rsview_SbData
		{
			get
			{
				return this.GetTable<rsview_SbData>();
			}
		}

		/// <summary>
		/// A query over any of these tables is built only from the expression tree, so a local
		/// variable captured in a where clause is read when the query runs, not when it is written.
		/// </summary>
		public System.Data.Linq.Table<rsview_DYLedger> rsview_DYLedger
		{
			get
			{
				return this.GetTable<rsview_DYLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_DZLedger> rsview_DZLedger
		{
			get
			{
				return this.GetTable<rsview_DZLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_EvdLedger> rsview_EvdLedger
		{
			get
			{
				return this.GetTable<rsview_EvdLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_FHLedger> rsview_FHLedger
		{
			get
			{
				return this.GetTable<rsview_FHLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_GYLedger> rsview_GYLedger
		{
			get
			{
				return this.GetTable<rsview_GYLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_JZLedger> rsview_JZLedger
		{
			get
			{
				return this.GetTable<rsview_JZLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_KSLedger> rsview_KSLedger
		{
			get
			{
				return this.GetTable<rsview_KSLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_SBLedger> rsview_SBLedger
		{
			get
			{
				return this.GetTable<rsview_SBLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_TPlanLedger> rsview_TPlanLedger
		{
			get
			{
				return this.GetTable<rsview_TPlanLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_TProjectLedger> rsview_TProjectLedger
		{
			get
			{
				return this.GetTable<rsview_TProjectLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_YSLedger> rsview_YSLedger
		{
			get
			{
				return this.GetTable<rsview_YSLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_DPlanLedger> rsview_DPlanLedger
		{
			get
			{
				return this.GetTable<rsview_DPlanLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_QPlanLedger> rsview_QPlanLedger
		{
			get
			{
				return this.GetTable<rsview_QPlanLedger>();
			}
		}

		public System.Data.Linq.Table<rsview_QProjectLedger> rsview_QProjectLedger
		{
			get
			{
				return this.GetTable<rsview_QProjectLedger>();
			}
		}

		/// <summary>
		/// Further mapped types would follow this same shape: a property named after the type whose
		/// getter returns GetTable&lt;T&gt; for it.
		/// </summary>
		public System.Data.Linq.Table<rsview_DProjectLedger> rsview_DProjectLedger
		{
			get
			{
				// The context owns the identity cache for all these tables and any connection it
				// opened itself, so callers dispose it when their unit of work ends.
				return this.GetTable<rsview_DProjectLedger>();
			}
		}
	}
}
#pragma warning restore 1591

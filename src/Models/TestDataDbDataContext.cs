#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// 检测仪器上传的原始试验数据（低应变/高应变、静载、声波透射）的数据上下文。
	/// 试验数据表与业务表在同一数据库（rsview_DyData 等视图联接两者），故使用同一连接字符串。
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TaldaFen")]
	public class TestDataDbDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// The mapping source is static, so every context instance shares one attribute mapping
		/// model instead of rebuilding it.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		/// <summary>
		/// The connection string is read on every construction; a missing entry makes the indexer
		/// return null, and the constructor throws.
		/// </summary>
		public TestDataDbDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["TaldaFenConnectionString"].ConnectionString, mappingSource)
		{
		}

		/// <summary>
		/// GetTable returns the same Table instance for a given type within one context, so
		/// repeated property access shares that context's change tracking.
		/// </summary>
		public System.Data.Linq.Table<Dc_BasicInfo> Dc_BasicInfo
		{
			get
			{
				return this.GetTable<Dc_BasicInfo>();
			}
		}

		public System.Data.Linq.Table<Dc_Channel> Dc_Channel
		{
			get
			{
				return this.GetTable<Dc_Channel>();
			}
		}

		public System.Data.Linq.Table<Dy_Result> Dy_Result
		{
			get
			{
				return this.GetTable<Dy_Result>();
			}
		}

		public System.Data.Linq.Table<Gy_Result> Gy_Result
		{
			get
			{
				return this.GetTable<Gy_Result>();
			}
		}

		public System.Data.Linq.Table<Jy_BasicInfo> Jy_BasicInfo
		{
			get
			{
				return this.GetTable<Jy_BasicInfo>();
			}
		}

		public System.Data.Linq.Table<Jy_DetailsData> Jy_DetailsData
		{
			get
			{
				return this.GetTable<Jy_DetailsData>();
			}
		}

		public System.Data.Linq.Table<Jy_Result> Jy_Result
		{
			get
			{
				return this.GetTable<Jy_Result>();
			}
		}

		public System.Data.Linq.Table<Jy_ResultDetailsData> Jy_ResultDetailsData
		{
			get
			{
				return this.GetTable<Jy_ResultDetailsData>();
			}
		}

		public System.Data.Linq.Table<Jy_TestingLogInfo> Jy_TestingLogInfo
		{
			get
			{
				return this.GetTable<Jy_TestingLogInfo>();
			}
		}

		public System.Data.Linq.Table<Sb_BasicInfo> Sb_BasicInfo
		{
			get
			{
				return this.GetTable<Sb_BasicInfo>();
			}
		}

		public System.Data.Linq.Table<Sb_Result> Sb_Result
		{
			get
			{
				return this.GetTable<Sb_Result>();
			}
		}

		public System.Data.Linq.Table<Sb_Section> Sb_Section
		{
			get
			{
				return this.GetTable<Sb_Section>();
			}
		}
	}
}
#pragma warning restore 1591

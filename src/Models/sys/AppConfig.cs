namespace TaldaFen.Models.sys
{
    using System.Web;

    /// <summary>
    /// Describes one application module; type uses 0 for config or base data, 1 for business data
    /// and 2 for flow data.
    /// </summary>
    public class appModule
    {
        /// <summary>
        /// 模块类型（0-配置/基础数据；1-普通业务数据；2-流程创建数据）
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// 模块唯一标识码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 模块名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 模块地址（记录只读）
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public string tag { get; set; }
    }

    /// <summary>
    /// Site-wide settings; each AutoVerify or AutoAccept flag skips that manual step when it is
    /// true.
    /// </summary>
    public class appSetting
    {
        /// <summary>
        /// 网站名称
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// 检测设备自动审核
        /// </summary>
        public bool EquipAutoVerify { get; set; }

        /// <summary>
        /// 检测人员自动审核
        /// </summary>
        public bool TestPersonAutoVerify { get; set; }

        /// <summary>
        /// 检测计划自动审核
        /// </summary>
        public bool PlanAutoVerify { get; set; }

        /// <summary>
        /// 检测计划自动接受
        /// </summary>
        public bool PlanAutoAccept { get; set; }

        /// <summary>
        /// Credentials for the push service; keep them out of any view or log.
        /// </summary>
        public string PushAppKey { get; set; }

        public string PushSecret { get; set; }

        /// <summary>
        /// PushAPNs selects delivery through Apple's push service.
        /// </summary>
        public bool PushAPNs { get; set; }
    }
}

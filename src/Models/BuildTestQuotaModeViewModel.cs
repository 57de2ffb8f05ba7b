/*
 * Plain row pairing a building type, test quota and test mode, each as a code plus a name, with a
 * design value and an operationMode byte; it has no validation attributes.
 */
namespace TaldaFen.Models
{
    using System;
    using System.Web;

    // 工程基础数据—建筑物设计试验检测模式配置查询视图模型
    public class BuildTestQuotaModeViewModel
    {
        public Guid itemId { get; set; }

        public string buildTypeCode { get; set; }

        public string buildTypeName { get; set; }

        public string testQuotaCode { get; set; }

        public string testQuotaName { get; set; }

        public string testModeCode { get; set; }

        public string testModeName { get; set; }

        public string design { get; set; }

        public byte operationMode { get; set; }
    }
}

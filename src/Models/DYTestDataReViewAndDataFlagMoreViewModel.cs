using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 动测更详细数据结论
    /// </summary>
    public class DYTestDataReViewAndDataFlagMoreViewModel : TestDataReViewAndDataFlagViewModel
    {
        /// <summary>
        /// 动测评级
        /// </summary>
        public byte pileGrade { get; set; }

        /// <summary>
        /// 完整性说明
        /// </summary>
        public string integrity { get; set; }

        /// <summary>
        /// 测道ID
        /// </summary>
        public int channelId { get; set; }

        /// <summary>
        /// 桩身长度
        /// </summary>
        public float pileLength { get; set; }

        /// <summary>
        /// 波速
        /// </summary>
        public short velocity { get; set; }

        /// <summary>
        /// 桩身缺陷1
        /// </summary>
        public float pileDefect1 { get; set; }
        /// <summary>
        /// 桩身缺陷2
        /// </summary>
        public float pileDefect2 { get; set; }
        /// <summary>
        /// 桩身缺陷3
        /// </summary>
        public float pileDefect3 { get; set; }

        /// <summary>
        /// 审查定名
        /// </summary>
        public string AnalysisName { get; set; }

        /// <summary>
        /// 数据审查时间
        /// </summary>
        public DateTime? AnalysisTime { get; set; }
    }
}

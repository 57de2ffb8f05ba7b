using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 试验方法试验记录详情视图模型
    /// </summary>
    public class TestDataReViewAndDataFlagViewModel
    {
        /// <summary>
        /// 记录表是否有效
        /// 1：有效
        /// 2：锁定
        /// </summary>
        public byte isValid { get; set; }
        /// <summary>
        /// 记录表流程标志
        /// </summary>
        public byte flowFlag { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string reviewName { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime? reviewTime { get; set; }
    }
    /// <summary>
    /// 试验方法试验记录详情视图模型
    /// </summary>
    public class TestDataReViewAndDataFlagMoreViewModel : TestDataReViewAndDataFlagViewModel
    {
        /// <summary>
        /// 试桩等级
        /// 1：良好
        /// 2：合格
        /// 3：不合格
        /// </summary>
        public byte pileGrade { get; set; }
        /// <summary>
        /// 试验结论
        /// </summary>
        public string result { get; set; }
        /// <summary>
        /// 试验分析人
        /// </summary>
        public string AnalysisName { get; set; }
        /// <summary>
        /// 试验分析时间
        /// </summary>
        public DateTime? AnalysisTime { get; set; }
    }
}

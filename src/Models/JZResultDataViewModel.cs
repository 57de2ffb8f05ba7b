using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 静载结果数据视图模型
    /// </summary>
    public class JZResultDataViewModel
    {
        /// <summary>
        /// 静载桩的承载等级（5，6）
        /// </summary>
        public byte pileGrade { get; set; }

        /// <summary>
        /// 静载试验结论
        /// </summary>
        public string result { get; set; }

        /// <summary>
        /// 静载实测荷载
        /// </summary>
        public float realValue { get; set; }
        /// <summary>
        /// 分析者姓名
        /// </summary>
        public string AnalysisName { get; set; }
        /// <summary>
        /// 分析时间
        /// </summary>
        public DateTime? AnalysisTime { get; set; }
        /// <summary>
        /// 流程标志
        /// </summary>
        public byte flowFlag { get; set; }
        /// <summary>
        /// 审核者姓名
        /// </summary>
        public string reviewName { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime? reviewTime { get; set; }
        /// <summary>
        /// 审核意见
        /// </summary>
        public string reviewMessage { get; set; }
    }
}

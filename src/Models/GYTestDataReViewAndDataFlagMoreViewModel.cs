using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 高应变更详细数据结论
    /// </summary>
    public class GYTestDataReViewAndDataFlagMoreViewModel : TestDataReViewAndDataFlagViewModel
    {
        /// <summary>
        /// 地基静载分级
        /// </summary>
        public byte pileGrade { get; set; }

        /// <summary>
        /// 地基静载值
        /// </summary>
        public float realValue { get; set; }

        /// <summary>
        /// 地基静载单位
        /// </summary>
        public string result
        {
            // Despite its name, result holds the static-load unit as text. This differs from the
            // byte result code in the list models, so it must not be mapped onto them.
            get;
            set;
        }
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

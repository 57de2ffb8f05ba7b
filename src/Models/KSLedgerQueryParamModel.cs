using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// K检测台账查询请求参数
    /// </summary>
    public class KSLedgerQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 单项工程ID
        /// </summary>
        [Display(Name = "单项工程ID")]
        [Required(ErrorMessage = "请输入{0}")]
        public Guid projectId { get; set; }

        /// <summary>
        /// 开始里程
        /// </summary>
        [Display(Name = "开始里程")]
        public int startMileage { get; set; }

        /// <summary>
        /// 截止里程
        /// </summary>
        [Display(Name = "截止里程")]
        public int endMileage { get; set; }

        /// <summary>
        /// 检测编号
        /// </summary>
        [Display(Name = "检测编号")]
        public string serialNo { get; set; }

        /// <summary>
        /// 检测日期
        /// </summary>
        [Display(Name = "检测日期")]
        public DateTime? testDate { get; set; }
    }
}

using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 桩基检测台账查询请求参数
    /// </summary>
    public class TLedgerQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 单项工程ID
        /// </summary>
        [Display(Name = "单项工程ID")]
        [Required(ErrorMessage = "请输入{0}")]
        public Guid projectId { get; set; }

        /// <summary>
        /// 检测编号
        /// </summary>
        [Display(Name = "检测编号")]
        public string serialNo { get; set; }

        /// <summary>
        /// 委托编号
        /// </summary>
        [Display(Name = "委托编号")]
        public string planCode { get; set; }
    }
}

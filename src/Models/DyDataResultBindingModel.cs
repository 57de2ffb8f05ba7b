using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Policy;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 动测结论
    /// </summary>
    public class DyDataResultBindingModel:DyChannelDataResultBindingModel
    {
        /// <summary>
        /// 分析结论
        /// </summary>
        [Display(Name = "分析结论")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(1, 4, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public byte pileGrade { get; set; }

        /// <summary>
        /// 完整性说明
        /// </summary>
        [Display(Name = "完整性说明")]
        [Required(ErrorMessage = "缺少{0}")]
        [StringLength(255, ErrorMessage = "{0}的最大长度为[{1}]")]
        public string integrity { get; set; }
    }
}

using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace TaldaFen.Models
{
    /// <summary>
    /// 复合地基数据查询参数
    /// </summary>
    public class DcDataQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        [Display(Name = "工程ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少参数{0}")]
        public Guid projectId { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        [Display(Name = "检测设备编号")]
        public string machineId { get; set; }

        /// <summary>
        /// 数据有效性
        /// </summary>
        [Display(Name = "数据是否有效")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? isValid { get; set; }

        /// <summary>
        /// 实验结论
        /// </summary>
        [Display(Name = "实验结论")]
        [Range(0, 6, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? result { get; set; }

        /// <summary>
        /// 复合地基数据的校验状态
        /// </summary>
        [Display(Name = "数据复核状态")]
        [Range(1, 9, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte? flowFlag { get; set; }
    }
}

using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 孔探数据查询参数
    /// </summary>
    public class KSDataQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        [Display(Name = "工程ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少参数{0}")]
        public Guid projId { get; set; }

        /// <summary>
        /// 数据复核状态
        /// </summary>
        [Display(Name = "数据复核状态")]
        [Range(1, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte? flowFlag { get; set; }

        /// <summary>
        /// 检测仪器编号
        /// </summary>
        [Display(Name = "检测仪器编号")]
        public string machineId { get; set; }

        /// <summary>
        /// 查询开始里程数
        /// </summary>
        [Display(Name = "查询开始里程数")]
        [Range(0, 999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? startMileage { get; set; }

        /// <summary>
        /// 查询截至里程数
        /// </summary>
        [Display(Name = "查询截至里程数")]
        [Range(0, 999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? endMileage { get; set; }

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
        [Range(0, 4, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? result { get; set; }
    }

}

/*
 * Filters a paged listing of plate load test records by project, mileage window, validity, result
 * and review state, with PageParamModel supplying the paging fields. Every filter except projId is
 * nullable, and RangeAttribute accepts null, so an omitted filter passes validation and means no
 * restriction on that field.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// startMileage and endMileage are each checked against 0..999999 on their own. Nothing here
    /// relates the two, so either may be given without the other.
    /// </summary>
    public class EDDataQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        [Display(Name = "工程ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少参数{0}")]
        public Guid projId { get; set; }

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

        /// <summary>
        /// 地基静载数据的校验状态
        /// </summary>
        [Display(Name = "数据复核状态")]
        [Range(1, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte? flowFlag { get; set; }

    }
}

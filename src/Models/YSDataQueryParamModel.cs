/*
 * Filter for paging through the test records of one project; paging fields come from
 * PageParamModel. Every filter except projId is nullable, and Range accepts null, so an omitted
 * filter passes validation.
 */
namespace TaldaFen.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Web;

    public class YSDataQueryParamModel : PageParamModel
    {
        [Display(Name = "工程ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少参数{0}")]
        public Guid projId { get; set; }

        [Display(Name = "查询开始里程数")]
        [Range(0, 999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? startMileage { get; set; }

        /// <summary>
        /// No attribute relates the two bounds, so startMileage 500 with endMileage 200 passes.
        /// </summary>
        [Display(Name = "查询截至里程数")]
        [Range(0, 999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? endMileage { get; set; }

        [Display(Name = "数据是否有效")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? isValid { get; set; }

        [Display(Name = "实验结论")]
        [Range(0, 2, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? result { get; set; }

        /// <summary>
        /// Byte between 1 and 3 inclusive.
        /// </summary>
        [Display(Name = "数据复核状态")]
        [Range(1, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte? flowFlag { get; set; }
    }
}

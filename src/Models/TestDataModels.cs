/*
 * Defines the paged filter over one project's test data and two bindings for reviewing a record.
 * One binding sets the review state with an optional message. The lighter one also sets validity
 * and requires the message.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

using RsLib;

namespace TaldaFen.Models
{
    public class TestDataQueryParamModel : PageParamModel
    {
        [Display(Name = "工程ID")]
        [Required(ErrorMessage = "缺少参数{0}")]
        public Guid projectId { get; set; }

        [Display(Name = "检测设备编号")]
        public string machineId { get; set; }

        [Display(Name = "数据是否有效")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? isValid { get; set; }

        /// <summary>
        /// Null skips this filter; 0 through 6 are accepted, so 7 fails.
        /// </summary>
        [Display(Name = "实验结论")]
        [Range(0, 6, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? result { get; set; }

        /// <summary>
        /// The filter accepts states 1 to 3, but both review bindings accept only 2 or 3, so a
        /// review cannot set state 1.
        /// </summary>
        [Display(Name = "数据复核状态")]
        [Range(1, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte? flowFlag { get; set; }
    }

    public class TestDataReViewBindingModel
    {
        [Display(Name = "数据状态")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空")]
        [Range(2, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte flowFlag { get; set; }

        /// <summary>
        /// Optional; null passes, and more than 100 characters fails.
        /// </summary>
        [Display(Name = "复核意见")]
        [StringLength(100, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string message { get; set; }
    }

    /// <summary>
    /// Review input that also sets isValid to 0 or 1 in the same request.
    /// </summary>
    public class TestDataReViewLiteBindingModel
    {
        [Display(Name = "数据是否有效")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte isValid { get; set; }

        [Display(Name = "数据状态")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空")]
        [Range(2, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte flowFlag { get; set; }

        /// <summary>
        /// Required here, unlike in TestDataReViewBindingModel, so null, empty and whitespace-only
        /// messages fail; over 100 characters also fails.
        /// </summary>
        [Display(Name = "复核意见")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空")]
        [StringLength(100, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string message { get; set; }
    }
}

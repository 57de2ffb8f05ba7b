/*
 * Defines the request shapes for one kind of test data. These are a paged filter over a project's
 * records, a binding that carries one section's measuring-point data as raw bytes, and a binding
 * for the analysis conclusion.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

using RsLib;

namespace TaldaFen.Models
{
    public class ScDataQueryParamModel : PageParamModel
    {
        [Display(Name = "工程ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少参数{0}")]
        public Guid projectId { get; set; }

        [Display(Name = "检测设备编号")]
        public string machineId { get; set; }

        /// <summary>
        /// Null passes Range, so each nullable filter may be left out; an isValid of 2 fails.
        /// </summary>
        [Display(Name = "数据是否有效")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? isValid { get; set; }

        [Display(Name = "实验结论")]
        [Range(0, 4, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? result { get; set; }

        /// <summary>
        /// Accepts 1 through 9, a wider range than the 1 to 3 in TestDataQueryParamModel.
        /// </summary>
        [Display(Name = "数据复核状态")]
        [Range(1, 9, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte? flowFlag { get; set; }
    }

    public class ScSectionBindingModel
    {
        /// <summary>
        /// Range starts at 1, so a sectionId of 0 fails validation even though Required never fails
        /// for an int.
        /// </summary>
        [Display(Name = "剖面记录ID")]
        [Required(ErrorMessage = "缺少参数{0}")]
        [Range(1, int.MaxValue, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int sectionId { get; set; }

        [Display(Name = "剖面测点记录数据")]
        [Required(ErrorMessage = "缺少参数{0}")]
        public byte[] sectionData { get; set; }
    }

    public class ScDataResultBindingModel
    {
        /// <summary>
        /// Accepts grades 1 to 4, while the list filter's result also allows 0.
        /// </summary>
        [Display(Name = "分析结论")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(1, 4, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public byte pileGrade { get; set; }

        [Display(Name = "完整性说明")]
        [Required(ErrorMessage = "缺少{0}")]
        [StringLength(255, ErrorMessage = "{0}的最大长度为[{1}]")]
        public string result { get; set; }
    }
}

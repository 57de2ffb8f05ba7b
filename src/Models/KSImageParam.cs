/*
 * Identifies the project and test record whose curve chart is requested, plus an optional width
 * and height.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// width and height are nullable and carry no Range attribute, so any integer passes
    /// validation.
    /// </summary>
    public class KSImageParam
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        [Display(Name = "工程ID")]
        [Required(ErrorMessage = "缺少参数{0}")]
        public Guid projectId { get; set; }

        /// <summary>
        /// 实验编号ID
        /// </summary>
        [Display(Name = "实验记录ID")]
        [Required(ErrorMessage = "缺少参数{0}")]
        public Guid basicInfoId { get; set; }

        /// <summary>
        /// 图片宽度
        /// </summary>
        [Display(Name = "曲线图宽度")]
        public int? width { get; set; }

        /// <summary>
        /// 图片高度
        /// </summary>
        [Display(Name = "曲线图高度")]
        public int? height { get; set; }
    }
}

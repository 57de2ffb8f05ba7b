/*
 * Binds a request for one data record's image: two Guid identifiers marked Required, plus an
 * optional width and height, each limited to 0 through 5000.
 */
using System;
using System.Web;
using RsLib.RsDataDb;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// The sizes are nullable, and Range skips null values, so an omitted size passes. A value of
    /// 800 passes, and 6000 fails validation.
    /// </summary>
    public class JZDataImageParamModel
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        [Display(Name = "工程ID")]
        [Required(ErrorMessage = "请输入{0}")]
        public Guid projectId { get; set; }

        /// <summary>
        /// 数据ID
        /// </summary>
        [Display(Name = "数据ID")]
        [Required(ErrorMessage = "请输入{0}")]
        public Guid baseInfoId { get; set; }

        /// <summary>
        /// 图片宽度
        /// </summary>
        [Display(Name = "图片宽度")]
        [Range(0, 5000, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? imageWidth { get; set; }

        /// <summary>
        /// 图片高度
        /// </summary>
        [Display(Name = "图片高度")]
        [Range(0, 5000, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int? imageHeight { get; set; }
    }
}

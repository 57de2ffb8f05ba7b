using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace TaldaFen.Models
{
    /// <summary>
    /// 动测图发图像参数
    /// </summary>
    public class DYDataImageParamModel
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
        /// 曲线类型
        /// </summary>
        [Display(Name = "曲线类型")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte? curveType { get; set; }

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

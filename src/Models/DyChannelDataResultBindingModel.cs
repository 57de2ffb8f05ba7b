/*
 * Carries an analyst's conclusion for one test channel as posted by a client, and every bound on
 * it is enforced by data annotations during model validation, not by code. The index, frequency
 * and velocity fields are shorts limited to 0..32767, channelId must be at least 1, amp must fall
 * in 0..100, and pileLength accepts any non-negative float. DyDataResultBindingModel extends this
 * class with pileGrade and integrity, so every rule here also applies to that model.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Policy;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 单次实验结论信息
    /// </summary>
    public class DyChannelDataResultBindingModel
    {
        /// <summary>
        /// 测道ID
        /// </summary>
        [Display(Name = "通道ID")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(1, Int32.MaxValue, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public int channelId { get; set; }

        /// <summary>
        /// 桩顶位置
        /// </summary>
        [Display(Name = "桩顶位置索引")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(0, Int16.MaxValue, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public short headIndex { get; set; }

        /// <summary>
        /// 低通滤波频率
        /// </summary>
        [Display(Name = "低通滤波频率")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(0, Int16.MaxValue, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public short lowFilter { get; set; }


        /// <summary>
        /// 放大倍数
        /// </summary>
        [Display(Name = "指数放大倍数")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(0, 100, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public float amp { get; set; }


        /// <summary>
        /// 放大起始位置
        /// </summary>
        [Display(Name = "指数放大起始位置索引")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(0, Int16.MaxValue, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public short ampIndex { get; set; }

       

        /// <summary>
        /// 最终结论桩长
        /// </summary>
        [Display(Name = "结论桩长")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(0d, Single.MaxValue, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public float pileLength { get; set; }

        /// <summary>
        /// 最终结论波速
        /// </summary>
        [Display(Name = "结论波速")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(0, Int16.MaxValue, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public short velocity { get; set; }

        

        /// <summary>
        /// 缺陷
        /// </summary>
        [Display(Name = "缺陷1")]
        [Range(0, Int16.MaxValue, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public float pileDefect1 { get; set; }
        /// <summary>
        /// Optional like pileDefect1: with no Required attribute, an absent value stays at the
        /// float default 0, which lies inside the range.
        /// </summary>
        [Display(Name = "缺陷2")]
        [Range(0, Int16.MaxValue, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public float pileDefect2 { get; set; }

        /// <summary>
        /// The bounds are the integers 0 and Int16.MaxValue applied to a float, so a fractional
        /// value such as 12.5 passes while 40000 fails.
        /// </summary>
        [Display(Name = "缺陷3")]
        [Range(0, Int16.MaxValue, ErrorMessage = "{0}的取值范围[{1}-{2}]")]
        public float pileDefect3 { get; set; }

    }
}

using System;
using System.Web;
using RsLib.RsDataDb;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 承载力结论绑定参数
    /// </summary>
    public class CZLResultDataBindingModel
    {
        /// <summary>
        /// 桩的承载等级（5，6）
        /// </summary>
        [Display(Name = "试验结论")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(5,6,ErrorMessage="{0}的取值范围[{1}-{2}]")]
        public byte pileGrade { get; set; }

        /// <summary>
        /// 实测荷载
        /// </summary>
        [Display(Name = "实测荷载")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(0,float.MaxValue,ErrorMessage="{0}的取值范围[{1}-{2}]")]
        public float realValue { get; set; }

        /// <summary>
        /// 自定义试验结论
        /// </summary>
        [Display(Name = "结论说明")]
        [Required(ErrorMessage = "缺少{0}")]
        [StringLength(255,ErrorMessage="{0}的最大字符长度[{1}]")]
        public string result { get; set; }
    }
}

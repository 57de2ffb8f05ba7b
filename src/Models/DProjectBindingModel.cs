using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    ///     工程绑定模型
    /// </summary>
    public class DProjectBindingModel : ProjectBindingModel
    {
        /// <summary>
        ///     工点里程
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}"), Display(Name = "起始里程"), Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int lc { get; set; }
        /// <summary>
        /// 截止里程
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}"), Display(Name = "截止里程"), Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int endlc { get; set; }

        /// <summary>
        /// 桩型
        /// </summary>
         [Required(ErrorMessage = "请输入{0}"), Display(Name = "桩型"), StringLength(20, ErrorMessage = "{0}的最大字符数为{1}")]
        public string pileType { get; set; }
        /// <summary>
        /// 桩布置形式
        /// </summary>
         [Required(ErrorMessage = "请输入{0}"), Display(Name = "布桩形式"), StringLength(20, ErrorMessage = "{0}的最大字符数为{1}")]
        public string bzxs { get; set; }
        /// <summary>
        /// 桩长
        /// </summary>
        [Required(ErrorMessage = "请输入{0}"),Display(Name = "桩长"), StringLength(20, ErrorMessage = "{0}的最大字符数为{1}")]
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        [Required(ErrorMessage = "请输入{0}"),Display(Name = "桩径"), StringLength(20, ErrorMessage = "{0}的最大字符数为{1}")]
        public string pileDiameter { get; set; }
        /// <summary>
        /// 桩间距
        /// </summary>
        [Required(ErrorMessage = "请输入{0}"), Display(Name = "桩间距"), StringLength(20, ErrorMessage = "{0}的最大字符数为{1}")]
        public string pileSpacing { get; set; }
        /// <summary>
        /// 总桩数量
        /// </summary>
        [Display(Name = "总桩数量")]
        public int total { get; set; }
        /// <summary>
        /// 静载桩数量
        /// </summary>
        [Display(Name = "静载数量")]
        public int dz { get; set; }
        /// <summary>
        /// 低应变数量
        /// </summary>
        [Display(Name = "低应变数量")]
        public int dy { get; set; }
        /// <summary>
        /// 复合地基桩数量
        /// </summary>
        [Display(Name = "复合地基数量")]
        public int fh { get; set; }
        /// <summary>
        /// 钻芯
        /// </summary>
        [Display(Name = "钻芯数量")]
        public int zx { get; set; }
        /// <summary>
        /// 钻芯延米数
        /// </summary>
        [Display(Name = "钻芯延米")]
        public float zxExt { get; set; }
    }
}

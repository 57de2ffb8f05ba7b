using RsLib;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 桩基检测委托单
    /// </summary>
    public class QTestPlanBindingModel
    {
        /// <summary>
        /// 委托单编号
        /// </summary>
        [Display(Name = "委托编号")]
        [StringLength(48, ErrorMessage = "{0}的最大字符长度为[{1}]")]
        [RegularExpression(@"[a-zA-Z0-9-]+", ErrorMessage = "{0}只能输入数字字母及短横线")]
        public string planCode { get; set; }

        /// <summary>
        /// 报检单类型
        /// </summary>
        [Display(Name = "报检单类型")]
        [Required(ErrorMessage = "请输入{0}")]
        [Range(1, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte testWay { get; set; }

        /// <summary>
        /// 里程
        /// </summary>
        [Display(Name = "里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int mileage { get; set; }

        /// <summary>
        /// 墩台号
        /// </summary>
        [Display(Name = "墩台号")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}的最大字符数为[{1}]")]
        public string pierNo { get; set; }

        /// <summary>
        /// 报检日期
        /// </summary>
        [Display(Name = "报检日期")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [DataType(DataType.Date, ErrorMessage = "{0}日期格式错误")]
        public string createDate { get; set; }

        /// <summary>
        /// 报检单说明
        /// </summary>
        [Display(Name = "报检单说明")]
        [StringLength(255, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string planRemark { get; set; }

        /// <summary>
        /// 试验方法代码
        /// </summary>
        [Display(Name = "检测方法编码")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(4, MinimumLength = 2, ErrorMessage = "{0}的字符数为[{1}]")]
        [RegularExpression(@"[A-Z]+", ErrorMessage = "{0}只能输入字母")]
        public string testMode { get; set; }

        /// <summary>
        /// 桩型
        /// </summary>
        [Display(Name = "桩型")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符数为[{1}]")]
        public string pileType { get; set; }

        /// <summary>
        /// 地质概况
        /// </summary>
        [Display(Name = "地质概况")]
        [StringLength(32, MinimumLength = 32, ErrorMessage = "{0}的字符数为[{1}]")]
        [RegularExpression(@"[a-zA-Z0-9]+", ErrorMessage = "{0}只能输入数字字母")]
        public string geologyDoc { get; set; }

        /// <summary>
        /// 工程概况
        /// </summary>
        [Display(Name = "工程概况")]
        [StringLength(32, MinimumLength = 32, ErrorMessage = "{0}的字符数为[{1}]")]
        [RegularExpression(@"[a-zA-Z0-9]+", ErrorMessage = "{0}只能输入数字字母")]
        public string projectDoc { get; set; }

        /// <summary>
        /// 桩位图
        /// </summary>
        [Display(Name = "桩位图")]
        [StringLength(32, MinimumLength = 32, ErrorMessage = "{0}的字符数为[{1}]")]
        [RegularExpression(@"[a-zA-Z0-9]+", ErrorMessage = "{0}只能输入数字字母")]
        public string pileDoc { get; set; }

        /// <summary>
        /// 报检单详情：桩号
        /// </summary>
        [Display(Name = "报检单桩详情")]
        [Required(ErrorMessage = "请输入{0}")]
        public List<TestPlanPileBindingModel> testPile { get; set; }
    }

    /// <summary>
    /// 报检单-桩信息
    /// </summary>
    public class TestPlanPileBindingModel
    {
        /// <summary>
        /// 桩号
        /// </summary>
        [Display(Name = "桩号")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(16, ErrorMessage = "{0}最大字符数为[{1}]")]
        public string pileNo { get; set; }

        /// <summary>
        /// 桩顶标高
        /// </summary>
        [Display(Name = "桩顶标高")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}最大字符数为[{1}]")]
        public string pileTopHeight { get; set; }

        /// <summary>
        /// 桩底标高
        /// </summary>
        [Display(Name = "桩底标高")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}最大字符数为[{1}]")]
        public string pileBottomHeight { get; set; }

        /// <summary>
        /// 桩长
        /// </summary>
        [Display(Name = "桩长")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}最大字符数为[{1}]")]
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        [Display(Name = "桩径")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符数为[{1}]")]
        public string pileDiameter { get; set; }

        /// <summary>
        /// 砼强度
        /// </summary>
        [Display(Name = "砼强度")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符数为[{1}]")]
        public string pileTong { get; set; }

        /// <summary>
        /// 承载力
        /// </summary>
        [Display(Name = "承载力设计值")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符数为[{1}]")]
        public string pileLoad { get; set; }

        /// <summary>
        /// 灌注日期
        /// </summary>
        [Display(Name = "灌注日期")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符数为[{1}]")]
        [DataType(DataType.Date, ErrorMessage = "{0}为日期格式")]
        public string constructDate { get; set; }

        /// <summary>
        /// 桩身的类型
        /// </summary>
        [Display(Name = "桩型")]
        [Required(ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符数为[{1}]")]
        public string pileType { get; set; }
    }
}

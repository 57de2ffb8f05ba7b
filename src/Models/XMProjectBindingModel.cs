using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 项目创建绑定模型
    /// </summary>
    public class XMProjectBindingModel
    {
        /// <summary>
        /// 项目编码
        /// </summary>
        [Display(Name = "项目编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(3, MinimumLength = 3, ErrorMessage = "{0}字符位数为3")]
        [RegularExpression(@"[a-zA-Z]{2,3}[-]?", ErrorMessage = "{0}只能由字母或末尾短横线组成")]
        public string xmCode { get; set; }
        /// <summary>
        /// 项目简称
        /// </summary>
        [Display(Name = "项目简称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}字符数不超过{1}")]
        public string xmShortName { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [Display(Name = "项目名称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(50, ErrorMessage = "{0}字符数不超过{1}")]
        public string xmName { get; set; }
        /// <summary>
        /// 项目概况
        /// </summary>
        [Display(Name = "项目概况")]
        public string xmSurvey { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Display(Name = "项目备注")]
        public string xmRemark { get; set; }
        /// <summary>
        /// 检测标
        /// 多个标使用 , 进行分隔
        ///    标段编码详见CommonCode.BiaoDuanCode
        /// </summary>
        [Display(Name = "检测标")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}，多个标段请使用英文,分隔")]
        [StringLength(255, ErrorMessage = "{0}字符数不超过{1}")]
        public string jcb { get; set; }
        /// <summary>
        /// 施工标
        /// 多个标使用 , 进行分隔
        ///    标段编码详见CommonCode.BiaoDuanCode
        /// </summary>
        [Display(Name = "施工标")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}，多个标段请使用英文,分隔")]
        [StringLength(255, ErrorMessage = "{0}字符数不超过{1}")]
        public string sgb { get; set; }
        /// <summary>
        /// 监理标
        /// 多个标使用 , 进行分隔
        ///    标段编码详见CommonCode.BiaoDuanCode
        /// </summary>                
        [Display(Name = "监理标")]
        [StringLength(255, ErrorMessage = "{0}字符数不超过{1}")]
        public string jlb { get; set; }
        /// <summary>
        /// 建设标
        /// 多个标使用 , 进行分隔
        ///    标段编码详见CommonCode.BiaoDuanCode
        /// </summary>
        [Display(Name = "建设标")]
        [StringLength(255, ErrorMessage = "{0}字符数不超过{1}")]
        public string jsb { get; set; }
        /// <summary>
        /// 设计标
        /// 多个标使用 , 进行分隔
        ///    标段编码详见CommonCode.BiaoDuanCode
        /// </summary>
        [Display(Name = "设计标")]
        [StringLength(255, ErrorMessage = "{0}字符数不超过{1}")]
        public string sjb { get; set; }
        /// <summary>
        /// 监督标
        /// 多个标使用 , 进行分隔
        ///    标段编码详见CommonCode.BiaoDuanCode
        /// </summary>
        [Display(Name = "监督标")]
        [StringLength(255, ErrorMessage = "{0}字符数不超过{1}")]
        public string jdb { get; set; }
        /// <summary>
        /// 咨询标
        /// 多个标使用 , 进行分隔
        ///    标段编码详见CommonCode.BiaoDuanCode
        /// </summary>
        [Display(Name = "咨询标")]
        [StringLength(255, ErrorMessage = "{0}字符数不超过{1}")]
        public string zxb { get; set; }
        /// <summary>
        /// 建筑分类检测指标集合
        /// </summary>
        [Display(Name = "建筑分类检测指标")]
        public List<BuildTestQuotaModeBindingModel> testList { get; set; }
    }

    /// <summary>
    /// 项目基本信息修改绑定模型
    /// </summary>
    public class XMProjectBaseBindingModel
    {
        /// <summary>
        /// 项目编码
        /// </summary>
        [Display(Name = "项目编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(3, MinimumLength = 3, ErrorMessage = "{0}字符位数为3")]
        [RegularExpression(@"[a-zA-Z]{2,3}[-]?", ErrorMessage = "{0}只能由字母或末尾短横线组成")]
        public string xmCode { get; set; }
        /// <summary>
        /// 项目简称
        /// </summary>
        [Display(Name = "项目简称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}字符数不超过{1}")]
        public string xmShortName { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [Display(Name = "项目名称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(50, ErrorMessage = "{0}字符数不超过{1}")]
        public string xmName { get; set; }
        /// <summary>
        /// 项目概况
        /// </summary>
        [Display(Name = "项目概况")]
        public string xmSurvey { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Display(Name = "项目备注")]
        public string xmRemark { get; set; }
    }

    /// <summary>
    /// 项目建筑分类检测指标绑定模型
    /// </summary>
    public class BuildTestQuotaModeBindingModel
    {
        /// <summary>
        /// 建筑类型编码
        /// </summary>
        [Display(Name = "建筑类型编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}字符数不超过{1}")]
        public string buildTypeCode { get; set; }
        /// <summary>
        /// 检测指标编码
        /// </summary>
        [Display(Name = "检测指标编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}字符数不超过{1}")]
        public string testQuotaCode { get; set; }
        /// <summary>
        /// 实验方法编码
        /// </summary>
        [Display(Name = "实验方法编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}字符数不超过{1}")]
        public string testModeCode { get; set; }
        /// <summary>
        /// 指标设计值
        /// </summary>
        [Display(Name = "指标设计值")]
        [StringLength(25, ErrorMessage = "{0}字符数不超过{1}")]
        public string design { get; set; }
        /// <summary>
        /// 实验工作方式
        /// 1联网、2手工
        /// </summary>
        [Display(Name = "实验工作方式")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(1, 2, ErrorMessage = "{0}错误，1联网、2手工")]
        public byte operationMode { get; set; }
    }
}

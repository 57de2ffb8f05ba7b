using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    ///     报检单绑定模型
    /// </summary>
    public class DTestPlanBindingModel
    {
        /// <summary>
        ///     委托编号
        /// </summary>
        [
            Display(Name = "委托编号"),
            StringLength(48, ErrorMessage = "{0}的最大字符长度为[{1}]"),
            RegularExpression("[a-zA-Z0-9-]+", ErrorMessage = "{0}只能输入数字字母及短横线")
        ]
        public string planCode { get; set; }

        /// <summary>
        ///     报检单类型
        /// </summary>
        [
            Display(Name = "报检单类型"),
            Required(ErrorMessage = "请输入{0}"),
            Range(1, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")
        ]
        public byte testWay { get; set; }

        /// <summary>
        ///     里程
        /// </summary>
        [
            Display(Name = "里程"),
            Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}"),
            Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")
        ]
        public int mileage { get; set; }

        /// <summary>
        ///     布置形式
        /// </summary>
        [
            Display(Name = "布置形式"),
            Required(ErrorMessage = "请输入{0}"),
            StringLength(20, ErrorMessage = "{0}的最大字符数为[{1}]")
        ]
        public string pileLayout { get; set; }

        /// <summary>
        /// 桩间距
        /// </summary>
        [
            Display(Name = "桩间距"), 
            Required(ErrorMessage = "请输入{0}"), 
            StringLength(20, ErrorMessage = "{0}的最大字符数为[{1}]")
        ]
        public string pileSpacing { get; set; }
        /// <summary>
        ///     报检日期
        /// </summary>
        [
            Display(Name = "报检日期"),
            Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}"),
            DataType(DataType.Date, ErrorMessage = "{0}日期格式错误")
        ]
        public string createDate { get; set; }

        /// <summary>
        ///     报检单说明
        /// </summary>
        [
            Display(Name = "报检单说明"),
            StringLength(255, ErrorMessage = "{0}的最大字符长度为{1}")
        ]
        public string planRemark { get; set; }

        /// <summary>
        ///     检测方法编码
        /// </summary>
        [
            Display(Name = "检测方法编码"),
            Required(ErrorMessage = "请输入{0}"),
            StringLength(4, MinimumLength = 2, ErrorMessage = "{0}的字符数为[{1}]"),
            RegularExpression("[A-Z]+", ErrorMessage = "{0}只能输入字母")
        ]
        public string testMode { get; set; }

        /// <summary>
        ///     桩型
        /// </summary>
        [
            Display(Name = "桩型"),
            Required(ErrorMessage = "请输入{0}"),
            StringLength(10, ErrorMessage = "{0}的最大字符数为[{1}]")
        ]
        public string pileType { get; set; }

        /// <summary>
        ///     地质概况
        /// </summary>
        [
            Display(Name = "地质概况"),
            StringLength(32, MinimumLength = 32, ErrorMessage = "{0}的字符数为[{1}]"),
            RegularExpression("[a-zA-Z0-9]+", ErrorMessage = "{0}只能输入数字字母")
        ]
        public string geologyDoc { get; set; }

        /// <summary>
        ///     工程概况
        /// </summary>
        [
            Display(Name = "工程概况"),
            StringLength(32, MinimumLength = 32, ErrorMessage = "{0}的字符数为[{1}]"),
            RegularExpression("[a-zA-Z0-9]+", ErrorMessage = "{0}只能输入数字字母")
        ]
        public string projectDoc { get; set; }

        /// <summary>
        ///     桩位图
        /// </summary>
        [
            Display(Name = "桩位图"),
            StringLength(32, MinimumLength = 32, ErrorMessage = "{0}的字符数为[{1}]"),
            RegularExpression("[a-zA-Z0-9]+", ErrorMessage = "{0}只能输入数字字母")
        ]
        public string pileDoc { get; set; }
        /// <summary>
        ///     报检单桩详情
        /// </summary>
        [Display(Name = "报检单桩详情"), Required(ErrorMessage = "请输入{0}")]
        public List<TestPlanPileBindingModel> testPile { get; set; }
    }

    /// <summary>
    ///     报检单查询视图模型
    /// </summary>
    public class DTestPlanQueryViewModel
    {
        /// <summary>
        ///     报检单ID
        /// </summary>
        public Guid planId { get; set; }

        /// <summary>
        ///     施工图委托方式
        /// </summary>
        public byte testWay { get; set; }

        /// <summary>
        ///     委托编号
        /// </summary>
        public string planCode { get; set; }

        /// <summary>
        ///     检测编号
        /// </summary>
        public string serialNo { get; set; }

        /// <summary>
        ///     里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        ///     布置形式
        /// </summary>
        public string pileLayout { get; set; }

        /// <summary>
        ///     检测方法编码
        /// </summary>
        public string testModeCode { get; set; }

        /// <summary>
        ///     检测方法名称
        /// </summary>
        public string testModeName { get; set; }

        /// <summary>
        /// 桩型
        /// </summary>
        public string pileType { get; set; }

        /// <summary>
        ///     状态
        /// </summary>
        public EnumPlanFlag planFlag { get; set; }

        /// <summary>
        /// 报检人
        /// </summary>
        public string createName { get; set; }

        /// <summary>
        /// 报检时间
        /// </summary>
        public DateTime createTime { get; set; }
    }

    /// <summary>
    ///     报检单详情视图模型
    /// </summary>
    public class DTestPlanViewModel
    {
        /// <summary>
        ///     报检单所属施工图委托方式（1：已委托；2：未委托）
        /// </summary>
        public byte testWay { get; set; }

        /// <summary>
        /// Project name, the same as xmName in ProjectViewModel. It sits beside projectName so a
        /// request view can show both names.
        /// </summary>
        public string xmName { get; set; }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string projectName { get; set; }

        /// <summary>
        ///     报检单委托编号
        /// </summary>
        public string planCode { get; set; }

        /// <summary>
        ///     报检单检测编号
        /// </summary>
        public string serialNo { get; set; }

        /// <summary>
        ///     里程
        /// </summary>
        public string mileage { get; set; }
        /// <summary>
        /// 数字显示里程
        /// </summary>
        public float mileageNum { get; set; }

        /// <summary>
        /// 里程标方（加，减，空）
        /// </summary>
        public string mileageFlag { get; set; }
        /// <summary>
        ///     布置形式
        /// </summary>
        public string pileLayout { get; set; }

        /// <summary>
        /// 桩间距
        /// </summary>
        public string pileSpacing { get; set; }

        /// <summary>
        ///     检测方法编码
        /// </summary>
        public string testModeCode { get; set; }

        /// <summary>
        ///     检测方法名称
        /// </summary>
        public string testModeName { get; set; }
        /// <summary>
        /// 桩型
        /// </summary>
        public string pileType { get; set; }
        /// <summary>
        ///     地质概况
        /// </summary>
        public string geologyDoc { get; set; }

        /// <summary>
        ///     工程概况
        /// </summary>
        public string projectDoc { get; set; }

        /// <summary>
        ///     桩位图
        /// </summary>
        public string pileDoc { get; set; }

        /// <summary>
        ///     报检单状态（已退回、已收样、已验证）
        /// </summary>
        public EnumPlanFlag planFlag { get; set; }

        /// <summary>
        ///     报检单说明
        /// </summary>
        public string planRemark { get; set; }

        /// <summary>
        ///     报检单桩详情
        /// </summary>
        public List<TestPlanPileViewModel> testPile { get; set; }

        /// <summary>
        ///     报检人
        /// </summary>
        public string createName { get; set; }

        /// <summary>
        ///     报检时间
        /// </summary>
        public string createDate { get; set; }

        #region Part A工程部签字

        #region 施工单位相关

        /// <summary>
        ///     施工单位ID
        /// </summary>
        public Guid sgComId { get; set; }

        /// <summary>
        ///     施工单位名称
        /// </summary>
        public string sgComName { get; set; }

        #endregion

        #region 监理单位相关

        /// <summary>
        ///     监理单位ID
        /// </summary>
        public Guid jlComId { get; set; }

        /// <summary>
        ///     监理单位名称
        /// </summary>
        public string jlComName { get; set; }

        /// <summary>
        /// 验证人姓名
        /// </summary>
        public string verifyName { get; set; }

        /// <summary>
        /// 验证时间
        /// </summary>
        public DateTime? verifyTime { get; set; }

        #endregion

        #region 检测单位相关

        /// <summary>
        ///     检测单位ID
        /// </summary>
        public Guid jcComId { get; set; }

        /// <summary>
        ///     检测单位名称
        /// </summary>
        public string jcComName { get; set; }

        /// <summary>
        /// 验证人姓名
        /// </summary>
        public string acceptName { get; set; }

        /// <summary>
        /// 验证时间
        /// </summary>
        public DateTime? acceptTime { get; set; }

        #endregion

        #endregion
    }

    /// <summary>
    /// 报检单待办视图模型
    /// </summary>
    public class TestPlanToDoViewModel
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public Guid xmId { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string xmName { get; set; }
        /// <summary>
        /// 项目简称
        /// </summary>
        public string xmShortName { get; set; }
        /// <summary>
        /// 工程ID
        /// </summary>
        public Guid projectId { get; set; }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string projectName { get; set; }
        /// <summary>
        /// 施工图类别
        /// </summary>
        public string buildTypeCode { get; set; }
        /// <summary>
        /// 检测单位简称
        /// </summary>
        public string jcb { get; set; }
        /// <summary>
        /// 监理单位简称
        /// </summary>
        public string jlb { get; set; }
        /// <summary>
        /// 施工单位简称
        /// </summary>
        public string sgb { get; set; }
        /// <summary>
        /// 未完成的报检单数
        /// </summary>
        public int total { get; set; }
    }
    /// <summary>
    ///     报检单查询参数模型
    /// </summary>
    public class TestPlanQueryParamModel : PageParamModel
    {
        /// <summary>
        ///     项目ID
        /// </summary>
        [
            Display(Name = "项目ID")
        ]
        public Guid xmId { get; set; }

        /// <summary>
        /// 工程ID
        /// </summary>
        [
            Display(Name = "工程ID")
        ]
        public Guid projectId { get; set; }
        /// <summary>
        ///     检测编号
        /// </summary>
        [
            Display(Name = "检测编号")
        ]
        public string planCode { get; set; }

        /// <summary>
        ///     报检单状态
        /// </summary>
        [
            Display(Name = "报检单状态")
        ]
        public byte? planFlag { get; set; }
    }

    /// <summary>
    ///     作业指导书绑定模型
    /// </summary>
    public class TestPlanWorkDocBindingModel
    {
        /// <summary>
        ///     检测依据标准
        /// </summary>
        [
            Display(Name = "检测依据标准"),
            Required(ErrorMessage = "请输入{0}"), 
            StringLength(50, ErrorMessage = "{0}的最大字符长度为{1}")
        ]
        public string TestStandard { get; set; }

        /// <summary>
        /// 检测员ID1
        /// </summary>
        [
            Display(Name = "检测员ID1"),
            Required(ErrorMessage = "请输入{0}")
        ]
        public Guid TestId { get; set; }

        /// <summary>
        /// 检测员ID2
        /// </summary>
        [
            Display(Name = "检测员ID2")
        ]
        public Guid? TestId2 { get; set; }
    }
}

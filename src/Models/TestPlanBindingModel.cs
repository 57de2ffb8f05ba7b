/*
 * Input models for a test plan, validated through DataAnnotations attributes on each field. A plan
 * carries construction, filling and compaction details plus a list of
 * TestPlanTestQuotaBindingModel entries. Each entry names a quota code, a mode code, a design
 * value and a count. Every rule here checks one field at a time; rules across fields, such as
 * start before end or layer within total, are not expressed.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class TTestPlanBindingModel
    {
        /// <summary>
        /// Optional: StringLength and RegularExpression skip null or empty values. The pattern must
        /// match the whole string, so AB-12 passes while AB_12 fails.
        /// </summary>
        [Display(Name = "委托编号")]
        [StringLength(48, ErrorMessage = "{0}的最大字符长度为[{1}]")]
        [RegularExpression("[a-zA-Z0-9-]+", ErrorMessage = "{0}只能输入数字字母及短横线")]
        public string planCode { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable byte, but Range 1 to 3 makes an unset value of 0
        /// fail.
        /// </summary>
        [Display(Name = "报检单类型")]
        [Required(ErrorMessage = "请输入{0}")]
        [Range(1, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte testWay { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable int, so Range 0 to 999999999 is the real check.
        /// An omitted value stays 0 and passes.
        /// </summary>
        [Display(Name = "施工起始里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int startMileage { get; set; }


        /// <summary>
        /// No attribute compares this with startMileage, so an end below the start passes.
        /// </summary>
        [Display(Name = "施工截止里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int endMileage { get; set; }

        [Display(Name = "施工部位")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string position { get; set; }

        /// <summary>
        /// Range 0 to 255 spans the whole byte type, so it never fails here. No attribute checks
        /// that layer does not exceed totalLayer.
        /// </summary>
        [Display(Name = "当前填土层数")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 255, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte layer { get; set; }

        [Display(Name = "填土总层数")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 255, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte totalLayer { get; set; }

        /// <summary>
        /// No Range, so any float, including a negative one, passes.
        /// </summary>
        [Display(Name = "填层标高")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float testHeight { get; set; }

        [Display(Name = "填料名称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string fillingStyle { get; set; }

        /// <summary>
        /// Range takes int bounds of 0 and 1000 although the field is a float.
        /// </summary>
        [Display(Name = "填料最大粒径")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 1000, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public float fillingDiameter { get; set; }

        [Display(Name = "填层厚度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 100000, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public float fillingThickness { get; set; }

        /// <summary>
        /// These density and moisture fields are optional strings with only a length cap, so any
        /// text up to 10 characters passes, even if it is not a number.
        /// </summary>
        [Display(Name = "颗粒密度")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string particleDensity { get; set; }

        [Display(Name = "最大干密度")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string dryDensity { get; set; }

        [Display(Name = "最优含水率")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string waterContent { get; set; }

        [Display(Name = "砂的最大干密度")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string sMaxDryDensity { get; set; }

        [Display(Name = "砂的最小干密度")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string sMinDryDensity { get; set; }

        [Display(Name = "压实方式")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string compactionMode { get; set; }

        /// <summary>
        /// Nullable, so unlike the non-nullable numbers above, Required does reject null here.
        /// </summary>
        [Display(Name = "压实遍数")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 255, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte? compactionNum { get; set; }

        [Display(Name = "压实状态描述")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string compactionDescription { get; set; }

        /// <summary>
        /// DataType only marks the field and does not validate it, so a date in any text form
        /// passes; only Required rejects null or empty.
        /// </summary>
        [Display(Name = "施工日期")]
        [Required(ErrorMessage = "请输入{0}")]
        [DataType(DataType.Date, ErrorMessage = "{0}日期格式错误")]
        public string constructionDate { get; set; }

        [Display(Name = "报检日期")]
        [Required(ErrorMessage = "请输入{0}")]
        [DataType(DataType.Date, ErrorMessage = "{0}日期格式错误")]
        public string createDate { get; set; }

        [Display(Name = "报检单说明")]
        [StringLength(255, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string planRemark { get; set; }

        /// <summary>
        /// Required rejects a null list, but an empty list passes because it is neither null nor a
        /// string.
        /// </summary>
        [Display(Name = "报检参数及数量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public List<TestPlanTestQuotaBindingModel> testQuota { get; set; }
    }

    public class TestPlanTestQuotaBindingModel
    {
        [Display(Name = "参数指标编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string testQuotaCode { get; set; }

        [Display(Name = "检测方法编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string testModeCode { get; set; }

        [Display(Name = "设计标准")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string design { get; set; }

        /// <summary>
        /// Must be at least 1; with int.MaxValue as the upper bound, any positive int passes.
        /// </summary>
        [Display(Name = "报检数量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(1, int.MaxValue, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int testNumber { get; set; }
    }
}

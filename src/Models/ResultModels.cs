/*
 * Defines the request and response shapes for test reports. These are a paged filter for listing
 * one project's reports, a validated binding for creating a report against a test request, a list
 * row, and a full report view with the signer, stamp image and date for each signing stage.
 * TResultViewModel extends the full view with filling-test parameters and a list of TResultData
 * rows. Each row pairs data identifiers with measured values at one mileage point. Most measured
 * and design values are held as strings rather than numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;

namespace TaldaFen.Models
{
    /// <summary>
    /// Paging fields come from PageParamModel; this adds a required project and two optional
    /// narrowing filters.
    /// </summary>
    public class ResultQueryPageParam : PageParamModel
    {
        [Display(Name = "工程ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少{0}参数")]
        public Guid projectId { get; set; }

        /// <summary>
        /// RegularExpressionAttribute must match the whole value, so "AB-12" passes and "AB 12"
        /// fails; null or empty text is not checked and passes.
        /// </summary>
        [Display(Name = "报告编号")]
        [RegularExpression("[a-zA-Z0-9-]+", ErrorMessage = "{0}只能为字母数字及短横线")]
        public string resultCode { get; set; }

        /// <summary>
        /// Nullable and without a range, so null passes and any byte value is accepted.
        /// </summary>
        [Display(Name = "报告状态")]
        public byte? resultFlag { get; set; }

    }

    /// <summary>
    /// Input for creating a report; each text field has a length cap, and Required rejects null.
    /// </summary>
    public class TResultBindingModel
    {
        [Display(Name = "工程ID")]
        [Required(ErrorMessage = "缺少{0}参数")]
        public Guid projectId { get; set; }

        [Display(Name = "报检单ID")]
        [Required(ErrorMessage = "缺少{0}参数")]
        public Guid planId { get; set; }

        /// <summary>
        /// Unlike the filter's resultCode there is no character pattern here, only a 24-character
        /// cap; it is not required, so null passes.
        /// </summary>
        [Display(Name = "报告编号")]
        [StringLength(24, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string resultCode { get; set; }

        /// <summary>
        /// Required with the default AllowEmptyStrings false rejects null, empty and
        /// whitespace-only text; a 21-character value fails StringLength.
        /// </summary>
        [Display(Name = "报检单检测编号")]
        [Required(ErrorMessage = "缺少{0}参数")]
        [StringLength(20, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string serialNo { get; set; }

        [Display(Name = "依据标准")]
        [Required(ErrorMessage = "缺少{0}参数")]
        [StringLength(500, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string testStandard { get; set; }

        /// <summary>
        /// Up to 1000 characters; 1001 fails validation.
        /// </summary>
        [Display(Name = "检测结论")]
        [Required(ErrorMessage = "缺少{0}参数")]
        [StringLength(1000, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string testResult { get; set; }

        [Display(Name = "检测员ID")]
        [Required(ErrorMessage = "缺少{0}参数")]
        public Guid testId { get; set; }

        /// <summary>
        /// Unlike testId this is nullable and not required, so it may be omitted.
        /// </summary>
        [Display(Name = "检测员2ID")]
        public Guid? testId2 { get; set; }
    }

    /// <summary>
    /// Row returned by the paged report list; the mileages are strings here but ints in
    /// ResultViewModel.
    /// </summary>
    public class ResultQueryViewModel
    {
        public Guid resultId { get; set; }

        public string resultCode { get; set; }

        // [桩号]
        public string planCode { get; set; }

        public string startMileage { get; set; }

        public string endMileage { get; set; }

        /// <summary>
        /// Typed as EnumResultFlag here, while the list filter takes the status as a raw byte.
        /// </summary>
        public EnumResultFlag resultFlag { get; set; }

        public string createName { get; set; }

        public DateTime createTime { get; set; }

    }

    /// <summary>
    /// Full report detail, including ids and names of the project, the test request and the
    /// companies. Each signing stage has a name, a stamp image as bytes and a date; the review and
    /// verify stages use nullable id and date fields.
    /// </summary>
    public class ResultViewModel
    {
        public string resultCode { get; set; }

        // [工点编号]
        public Guid xmId { get; set; }

        // [工点]
        public string xmName { get; set; }

        // [工程编号]
        public Guid projectId { get; set; }

        // [工程名称]
        public string projectName { get; set; }

        // [报检单编号]
        public Guid planId { get; set; }

        // [桩号]
        public string planCode { get; set; }

        // [报检编号（机器编号）]
        public string serialNo { get; set; }

        // [里程表示]
        public string planMileage { get; set; }

        // [里程标识]
        public string mileageFlag { get; set; }

        /// <summary>
        /// Integer mileages, whereas the list row holds them as strings.
        /// </summary>
        public int startMileage { get; set; }

        public int endMileage { get; set; }

        public string testStandard { get; set; }

        public string testResult { get; set; }

        public EnumResultFlag resultFlag { get; set; }

        public Guid sgXmComId { get; set; }

        public string sgXmComName { get; set; }

        public Guid jcXmComId { get; set; }

        public string jcXmComName { get; set; }

        // [检测员]
        public Guid testId { get; set; }

        // [检测员]
        public string testName { get; set; }

        // [检测员签章]
        public byte[] testStamp { get; set; }

        // [检测员2]
        public Guid testId2 { get; set; }

        // [检测员2]
        public string testName2 { get; set; }

        // [检测员2签章]
        public byte[] testStamp2 { get; set; }

        // [编制人]
        public Guid createId { get; set; }

        // [编制人]
        public string createName { get; set; }

        // [编制人签章]
        public byte[] createStamp { get; set; }

        // [编制日期]
        public DateTime createTime { get; set; }

        // [复核人]
        public Guid? reviewId { get; set; }

        // [复核人]
        public string reviewName { get; set; }

        // [复核人签章]
        public byte[] reviewStamp { get; set; }

        // [复核日期]
        public DateTime? reviewTime { get; set; }

        // [审定人]
        public Guid? verifyId { get; set; }

        // [审定人]
        public string verifyName { get; set; }

        // [审定人签章]
        public byte[] verifyStamp { get; set; }

        // [审定日期]
        public DateTime? verifyTime { get; set; }
    }

    /// <summary>
    /// Adds the filling-test parameters to the full report view. Each measured item has a test code
    /// and a design value here, and per-point measurements go in resultData.
    /// </summary>
    public class TResultViewModel:ResultViewModel
    {        
        // [出料方式]
        public string compactionMode { get; set; }

        // [填料类型]
        public string fillingStyle { get; set; }

        // [填料直径]
        public float fillingDiameter { get; set; }

        // [填料厚度]
        public float fillingThickness { get; set; }

        // [层]
        public byte layer { get; set; }

        // [检测深度]
        public float testHeight { get; set; }

        // [土粒密度G（绝干密度）]
        public string particleDensity { get; set; }

        // [干密度标准值]
        public string dryDensity { get; set; }

        // [最大含水率]
        public string maxWaterContent { get; set; }

        // [试验集料重量上限]
        public string sMaxDryDensity { get; set; }

        // [试验集料重量下限]
        public string sMinDryDensity { get; set; }

        // [压实系数检测报告编号]
        public string ysTestCode { get; set; }

        // [压实系数设计值]
        public string ysDesign { get; set; }

        // [灌砂检测编号]
        public string kxTestCode { get; set; }

        // [灌砂设计值]
        public string kxDesign { get; set; }

        // [灌砂含水率检测编号]
        public string xmTestCode { get; set; }

        // [灌砂含水率设计值]
        public string xmDesign { get; set; }

        // [动态回弹检测编号]
        public string edTestCode { get; set; }

        // [动态回弹设计值]
        public string edDesign { get; set; }

        // [动态模量检测编号]
        public string ksTestCode { get; set; }

        // [动态模量设计值]
        public string ksDesign { get; set; }

        // [Ev2检测编号]
        public string evTestCode { get; set; }

        // [Ev2设计值]
        public string evDesign { get; set; }

        /// <summary>
        /// Null unless filled; each entry is one mileage point's measurements.
        /// </summary>
        public List<TResultData> resultData { get; set; }
    }

    /// <summary>
    /// One measurement row. Each item has a data id and a measured value, both as strings, matching
    /// the test code and design value pairs in TResultViewModel.
    /// </summary>
    public class TResultData
    {
        // [里程]
        public string mileage { get; set; }

        // [含水率]
        public string waterContent { get; set; }

        // [压实系数数据编号]
        public string ysDataId { get; set; }

        // [压实系数实测值]
        public string ysReal { get; set; }

        // [灌砂数据编号]
        public string kxDataId { get; set; }

        // [灌砂实测值]
        public string kxReal { get; set; }

        // [灌砂含水率数据编号]
        public string xmDataId { get; set; }

        // [灌砂含水率实测值]
        public string xmReal { get; set; }

        // [动态回弹数据编号]
        public string edDataId { get; set; }

        // [动态回弹实测值]
        public string edReal { get; set; }

        // [动态模量数据编号]
        public string ksDataId { get; set; }

        // [动态模量实测值]
        public string ksReal { get; set; }

        // [Ev2数据编号]
        public string evDataId { get; set; }

        // [Ev2实测值]
        public string evReal { get; set; }
    }
}

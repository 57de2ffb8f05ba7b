/*
 * Describes one plate load test record uploaded from the field, checked by data annotations before
 * use. Identifiers are length-capped strings. SerialNo and TestCode must consist entirely of
 * letters, digits and hyphens, because RegularExpressionAttribute requires the pattern to match
 * the whole value: "A1-02" passes and "A1_02" fails. PointMileageFlag allows only letters and
 * digits, up to 10 characters, while PointMileageNum is a float in 0..999999. Coded fields are
 * bounded bytes: TestWay 1..3, Result 1..2 and GpsIsValid 0..1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// Settlement readings allow one to three impacts: S1 is required, while S2 and S3 are nullable
    /// and may be omitted. SAverage is supplied by the caller and is not computed from them here.
    /// GPS coordinates and moisture W are nullable and optional. Temperature, Humidity, EvdDesign
    /// and EvdReal carry Required but no range, so any value of their type is accepted. equipList
    /// has no attributes, so a null list passes this model's validation, and Bearing is an optional
    /// short.
    /// </summary>
    public class EDDataBindingModel 
    {
        /// <summary>
        /// 检测设备编号
        /// </summary>
        [Display(Name = "检测设备编号")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(16, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string MachineId { get; set; }

        /// <summary>
        /// 实验编号（现场唯一标志）
        /// </summary>
        [Display(Name = "检测编号")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(24, ErrorMessage = "{0}的最大字符长度为{1}")]
        [RegularExpression(@"[a-zA-Z0-9-]+", ErrorMessage = "{0}只能包含字母数字及短横线")]
        public string SerialNo { get; set; }

        /// <summary>
        /// 检测记录编号
        /// </summary>
        [Display(Name = "记录编号")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(24, ErrorMessage = "{0}的最大字符长度为{1}")]
        [RegularExpression(@"[a-zA-Z0-9-]+", ErrorMessage = "{0}只能包含字母数字及短横线")]
        public string TestCode { get; set; }

        /// <summary>
        /// 检测方式
        /// </summary>
        [Display(Name = "检测方式")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(1, 3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte TestWay { get; set; }
        
        /// <summary>
        /// 测点里程标识
        /// </summary>
        [Display(Name = "测点里程标识")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        [RegularExpression(@"[a-zA-Z0-9]+", ErrorMessage = "{0}只能包含字母数字")]
        public string PointMileageFlag { get; set; }

        /// <summary>
        /// 数值部分里程
        /// </summary>
        [Display(Name = "测点里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public float PointMileageNum { get; set; }

        /// <summary>
        /// 方位
        /// </summary>
        [Display(Name = "方位")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string Direction { get; set; }

        /// <summary>
        /// 地基承载力设计值
        /// </summary>
        [Display(Name = "设计值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float EvdDesign { get; set; }

        /// <summary>
        /// 平均静载值
        /// </summary>
        [Display(Name = "实测值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float EvdReal { get; set; }

        /// <summary>
        /// 实验结论
        /// </summary>
        [Display(Name = "检测结论")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(1, 2, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte Result { get; set; }

        /// <summary>
        /// GPS定位是否有效
        /// </summary>
        [Display(Name = "GPS定位是否有效")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte GpsIsValid { get; set; }

        /// <summary>
        /// GPS纬度
        /// </summary>
        [Display(Name = "GPS纬度")]
        public double? GpsLatitude { get; set; }

        /// <summary>
        /// GPS经度
        /// </summary>
        [Display(Name = "GPS经度")]
        public double? GpsLongitude { get; set; }

        /// <summary>
        /// 实验开始时间
        /// </summary>
        [Display(Name = "实验开始时间")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [DataType(DataType.DateTime, ErrorMessage = "{0}的格式错误")]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 设备列表
        /// </summary>
        public List<TestEquipBaseViewModel> equipList { get; set; }

        /// <summary>
        /// 现场环境温度
        /// </summary>
        [Display(Name = "温度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public int Temperature { get; set; }

        /// <summary>
        /// 现场环境湿度
        /// </summary>
        [Display(Name = "湿度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public int Humidity { get; set; }

        /// <summary>
        /// 第1次冲击沉降量
        /// </summary>
        [Display(Name = "第1次冲击沉降量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float S1 { get; set; }

        /// <summary>
        /// 第2次冲击沉降量
        /// </summary>
        [Display(Name = "第2次冲击沉降量")]
        public float? S2 { get; set; }

        /// <summary>
        /// 第3次冲击沉降量
        /// </summary>
        [Display(Name = "第3次冲击沉降量")]
        public float? S3 { get; set; }

        /// <summary>
        /// 平均冲击沉降量
        /// </summary>
        [Display(Name = "平均沉降量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float SAverage { get; set; }

        /// <summary>
        /// 含水率
        /// </summary>
        [Display(Name = "含水率")]
        public float? W { get; set; }

        /// <summary>
        /// 荷载板半径
        /// </summary>
        [Display(Name = "荷载板半径")]
        public short Bearing { get; set; }
    }
}

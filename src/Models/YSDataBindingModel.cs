/*
 * Carries one submitted field test record: device and record identifiers, measuring point,
 * direction, design and measured values, conclusion, GPS fix, start time, equipment list, ambient
 * readings and the sand-filling masses, volume and densities named in the Display labels. Data
 * annotations are checked during model binding, and each ErrorMessage fills {0} with the Display
 * name and {1}, {2} with the attribute's limits. Every field except GpsLatitude, GpsLongitude and
 * equipList carries Required.
 */
namespace TaldaFen.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web;

    public class YSDataBindingModel
    {
        //设备信息
        [Display(Name = "检测设备编号")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(16, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string MachineId { get; set; }

        //检测信息
        [Display(Name = "检测编号")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(24, ErrorMessage = "{0}的最大字符长度为{1}")]
        [RegularExpression(@"[a-zA-Z0-9-]+", ErrorMessage = "{0}只能包含字母数字及短横线")]
        public string SerialNo { get; set; }

        /// <summary>
        /// As with SerialNo, the pattern must match the whole value, so "A12-3" passes but "A12_3"
        /// or "A12 3" fails; an empty or null value is left to Required.
        /// </summary>
        [Display(Name = "记录编号")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(24, ErrorMessage = "{0}的最大字符长度为{1}")]
        [RegularExpression(@"[a-zA-Z0-9-]+", ErrorMessage = "{0}只能包含字母数字及短横线")]
        public string TestCode { get; set; }

        /// <summary>
        /// Accepts 1, 2 or 3 inclusive; a 4 produces the text "检测方式的取值范围为[1-3]".
        /// </summary>
        [Display(Name = "检测方式")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range((byte)1, (byte)3, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte TestWay { get; set; }

        /// <summary>
        /// Unlike SerialNo, no hyphen is allowed, and at most 10 characters; both rules apply, so
        /// "K12" passes while "K-12" fails.
        /// </summary>
        [Display(Name = "测点里程标识")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [RegularExpression(@"[a-zA-Z0-9]+",ErrorMessage = "{0}只能包含字母数字")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string PointMileageFlag { get; set; }

        /// <summary>
        /// The bounds are integers, so the float is converted to an integer before comparing;
        /// 1234.5 passes and any negative value fails.
        /// </summary>
        [Display(Name = "测点里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public float PointMileageNum { get; set; }

        [Display(Name = "方位")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string Direction { get; set; }

        /// <summary>
        /// Only Required applies here and on KysReal, so any float passes, and no attribute
        /// compares the measured value with the design value or with Result.
        /// </summary>
        [Display(Name = "设计值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float KysDesign { get; set; }

        [Display(Name = "实测值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float KysReal { get; set; }

        /// <summary>
        /// Only 1 or 2 is accepted, while the result filter in YSDataQueryParamModel also allows 0.
        /// </summary>
        [Display(Name = "检测结论")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(1, 2, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte Result { get; set; }

        /// <summary>
        /// Either 0 or 1; the two coordinates below carry no attributes, so they may be null
        /// whatever this flag says.
        /// </summary>
        [Display(Name = "GPS定位是否有效")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte GpsIsValid { get; set; }

        [Display(Name = "GPS纬度")]
        public double? GpsLatitude { get; set; }

        [Display(Name = "GPS经度")]
        public double? GpsLongitude { get; set; }

        [Display(Name = "实验开始时间")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [DataType(DataType.DateTime, ErrorMessage = "{0}的格式错误")]
        public DateTime StartTime { get; set; }

        //检测记录数据
        public List<TestEquipBaseViewModel> equipList { get; set; }

        /// <summary>
        /// Temperature and Humidity are whole numbers with no range check.
        /// </summary>
        [Display(Name = "温度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public int Temperature { get; set; }

        [Display(Name = "湿度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public int Humidity { get; set; }

        /// <summary>
        /// From here on, each value is a float with only Required and is kept as submitted; nothing
        /// in this model computes one from another, so the pit volume, soil mass, wet density,
        /// moisture content and dry density are stored as the client sends them.
        /// </summary>
        [Display(Name = "标准砂密度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Psr { get; set; }

        [Display(Name = "最大干密度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Pdmax { get; set; }

        [Display(Name = "密度测定器灌满标准砂总质量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Mr3 { get; set; }

        [Display(Name = "灌满灌砂漏斗所需标准砂质量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Mr4 { get; set; }

        [Display(Name = "密度测定器和剩余砂标准总质量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Mr5 { get; set; }

        [Display(Name = "灌满试坑所用标准砂质量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Msr { get; set; }

        [Display(Name = "试坑体积")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Vp { get; set; }

        [Display(Name = "土和容器总质量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Mpr { get; set; }

        [Display(Name = "容器质量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Mr { get; set; }

        [Display(Name = "试坑土的质量")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Mp { get; set; }

        [Display(Name = "土的湿密度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float P0 { get; set; }

        [Display(Name = "土的含水率")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float W { get; set; }

        [Display(Name = "土的干密度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Pd { get; set; }
    }
}

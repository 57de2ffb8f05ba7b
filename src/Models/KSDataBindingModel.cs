using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 静载试验检测数据（服务端添加）
    /// </summary>
    public class KSDataBindingModel
    {
        /// <summary>
        /// 机器Id
        /// </summary>
        [Display(Name = "检测设备编号")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(16, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string MachineId { get; set; }

        /// <summary>
        /// 检测编号
        /// </summary>
        [Display(Name = "检测编号")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(24, ErrorMessage = "{0}的最大字符长度为{1}")]
        [RegularExpression(@"[a-zA-Z0-9-]+", ErrorMessage = "{0}只能包含字母数字及短横线")]
        public string SerialNo { get; set; }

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
        public string PointMileageFlag { get; set; }

        /// <summary>
        /// 测点里程
        /// </summary>
        [Display(Name = "测点里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public float PointMileage { get; set; }

        /// <summary>
        /// 测点方位
        /// </summary>
        [Display(Name = "测点方位")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string Direction { get; set; }

        /// <summary>
        /// 当前层数
        /// </summary>
        [Display(Name = "当前层数")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public byte Layers { get; set; }

        /// <summary>
        /// 总层数
        /// </summary>
        [Display(Name = "总层数")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public byte TotalLayers { get; set; }

        /// <summary>
        /// 检测部位
        /// </summary>
        [Display(Name = "检测部位")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string Position { get; set; }

        /// <summary>
        /// 检测标高
        /// </summary>
        [Display(Name = "检测标高")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float TestHeight { get; set; }

        /// <summary>
        /// 填层厚度
        /// </summary>
        [Display(Name = "填层厚度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float FillingThickness { get; set; }

        /// <summary>
        /// 填料类型
        /// </summary>
        [Display(Name = "填料类型")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string FillingStyle { get; set; }

        /// <summary>
        /// 填料最大粒径
        /// </summary>
        [Display(Name = "填料最大粒径")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float FillingDiameter { get; set; }

        /// <summary>
        /// 测试方法
        /// </summary>
        [Display(Name = "测试方法")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public byte TestType { get; set; }

        /// <summary>
        /// 检测时间
        /// </summary>
        [Display(Name = "检测时间")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 设计K值
        /// </summary>
        [Display(Name = "设计K值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float KdjDesign { get; set; }

        /// <summary>
        /// 实测K值
        /// </summary>
        [Display(Name = "实测K值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float KdjReal { get; set; }

        /// <summary>
        /// 结论是否合格
        /// </summary>
        [Display(Name = "结论是否合格")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(1, 2, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]

        public byte Result { get; set; }

        /// <summary>
        /// 湿度
        /// </summary>
        [Display(Name = "湿度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public int Humidity { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        [Display(Name = "温度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public int Temperature { get; set; }

        /// <summary>
        /// k3每级汇总数据
        /// </summary>
        [Display(Name = "每级汇总数据")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public List<KSDetailsDataBindingModel> K3SummaryData { get; set; }
    }

    /// <summary>
    /// 静载试验检测详细数据（服务端添加）
    /// </summary>
    public class KSDetailsDataBindingModel
    {
        /// <summary>
        /// 当前分级
        /// </summary>
        [Display(Name = "当前分级")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public byte Grade { get; set; }

        /// <summary>
        /// 分级油压
        /// </summary>
        [Display(Name = "分级油压")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float Press { get; set; }

        /// <summary>
        /// 修正油压
        /// </summary>
        public float OilPress { get; set; }

        /// <summary>
        /// 位移通道S1
        /// </summary>
        [Display(Name = "位移通道S1")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float S1 { get; set; }

        /// <summary>
        /// 位移通道S2
        /// </summary>
        [Display(Name = "位移通道S2")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float S2 { get; set; }

        /// <summary>
        /// 位移通道平均值
        /// </summary>
        [Display(Name = "位移通道平均值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public float SAverage { get; set; }
    }
}

using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    ///     业务查询参数
    /// </summary>
    public class BusinessQueryParamModel : PageParamModel
    {
        /// <summary>
        ///     项目ID
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少参数{0}"), Display(Name = "项目ID")]
        public Guid xmId { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少参数{0}"), Display(Name = "标段ID")]
        public Guid bdId { get; set; }
        /// <summary>
        /// 工程名称
        /// </summary>
        [Display(Name="工程名称")]
        public string projectName { get; set; }
        /// <summary>
        /// 流水号
        /// </summary>
        [Display(Name="流水号")]
        public string projectCode { get; set; }
    }

    /// <summary>
    ///     项目视图模型
    /// </summary>
    public class BusinessQueryViewModel
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public Guid projectId { get; set; }

        /// <summary>
        /// 工程项目编号
        /// </summary>
        public string projectCode { get; set; }

        /// <summary>
        /// 工程项目名称
        /// </summary>
        public string projectName { get; set; }

        /// <summary>
        /// 设计院单位名称
        /// </summary>
        public string sgb { get; set; }

        /// <summary>
        /// 图纸号
        /// </summary>
        public string drawNo { get; set; }

        /// <summary>
        /// 监理单位简称
        /// </summary>
        public string jlb { get; set; }

        /// <summary>
        /// 检测单位简称
        /// </summary>
        public string jcb { get; set; }
    }

    /// <summary>
    /// 桩静载业务台帐
    /// </summary>
    public class TBusinessQueryViewModel : BusinessQueryViewModel
    {
        /// <summary>
        /// 起始里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 压实设计数量
        /// </summary>
        public int ys { get; set; }

        /// <summary>
        /// 钻孔取芯设计数量
        /// </summary>
        public int kx { get; set; }

        /// <summary>
        /// 现场取芯设计数量
        /// </summary>
        public int xm { get; set; }

        /// <summary>
        /// 单桩二线检测设计数量
        /// </summary>
        public int ed { get; set; }

        /// <summary>
        /// 单桩瞬时冲击检测设计数量
        /// </summary>
        public int ks { get; set; }

        /// <summary>
        /// 单桩高应变检测设计数量
        /// </summary>
        public int ev { get; set; }

        /// <summary>
        /// 压实已检
        /// </summary>
        public int ysed { get; set; }

        /// <summary>
        /// 钻孔取芯已检
        /// </summary>
        public int kxed { get; set; }

        /// <summary>
        /// 现场取芯已检
        /// </summary>
        public int xmed { get; set; }

        /// <summary>
        /// 单桩二线已检桩数量
        /// </summary>
        public int eded { get; set; }

        /// <summary>
        /// 单桩瞬时冲击已检桩数量
        /// </summary>
        public int ksed { get; set; }

        /// <summary>
        /// 单桩高应变已检桩数量
        /// </summary>
        public int eved { get; set; }

        /// <summary>
        /// 压实未检
        /// </summary>
        public int ysuq { get; set; }

        /// <summary>
        /// 钻孔取芯未检
        /// </summary>
        public int kxuq { get; set; }

        /// <summary>
        /// 现场取芯未检
        /// </summary>
        public int xmuq { get; set; }

        /// <summary>
        /// 单桩二线未检桩数量
        /// </summary>
        public int eduq { get; set; }

        /// <summary>
        /// 单桩瞬时冲击未检
        /// </summary>
        public int ksuq { get; set; }

        /// <summary>
        /// 单桩高应变未检
        /// </summary>
        public int evuq { get; set; }
    }

    /// <summary>
    /// 现场取芯业务台帐
    /// </summary>
    public class QBusinessQueryViewModel : BusinessQueryViewModel
    {
        /// <summary>
        /// 工程里程
        /// </summary>
        public string projectLC { get; set; }

        /// <summary>
        /// 桩长
        /// </summary>
        public float length { get; set; }

        /// <summary>
        /// 静载桩设计数量
        /// </summary>
        public int jz { get; set; }

        /// <summary>
        /// 低应变数设计数量
        /// </summary>
        public int dy { get; set; }

        /// <summary>
        /// 高应变数设计数量
        /// </summary>
        public int gy { get; set; }

        /// <summary>
        /// 声透数设计数量
        /// </summary>
        public int sc { get; set; }

        /// <summary>
        /// 钻芯数设计数量
        /// </summary>
        public int zx { get; set; }

        /// <summary>
        /// 钻芯设计延米
        /// </summary>
        public float zxExt { get; set; }

        /// <summary>
        /// I类取芯设计数量
        /// </summary>
        public int I { get; set; }

        /// <summary>
        /// II类取芯设计数量
        /// </summary>
        public int II { get; set; }

        /// <summary>
        /// III类取芯设计数量
        /// </summary>
        public int III { get; set; }

        /// <summary>
        /// IV类取芯设计数量
        /// </summary>
        public int IV { get; set; }

        /// <summary>
        /// 非完整型类取芯设计数量
        /// </summary>
        public int oth { get; set; }

        /// <summary>
        /// 低应变数已检数量
        /// </summary>
        public int dyed { get; set; }

        /// <summary>
        /// 声透数已检数量
        /// </summary>
        public int sced { get; set; }

        /// <summary>
        /// 钻芯数已检数量
        /// </summary>
        public int zxed { get; set; }

        /// <summary>
        /// 钻芯数已检延米
        /// </summary>
        public float zxExted { get; set; }

        /// <summary>
        /// 已检静载桩数量
        /// </summary>
        public int jzed { get; set; }

        /// <summary>
        /// 未检静载桩数量
        /// </summary>
        public int jzuq { get; set; }

        /// <summary>
        /// 已检高应变桩（扩底桩）数量
        /// </summary>
        public int gyed { get; set; }

        /// <summary>
        /// 未检高应变桩数量（扩底桩）
        /// </summary>
        public int gyuq { get; set; }
    }
}

using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models.Ledger
{
    /// <summary>
    /// 计划台账查询参数
    /// </summary>
    public class PlanLedgerQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        public Guid projectId { get; set; }

        //试验代码
        public string planCode { get; set; }
    }


    /// <summary>
    /// 计划台账视图
    /// </summary>
    public class PlanLedger
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public Guid planId { get; set; }

        /// <summary>
        /// 试验日期
        /// </summary>
        public string testDate { get; set; }

        /// <summary>
        /// 抽样编号
        /// </summary>
        public string serialNo { get; set; }

        /// <summary>
        /// 计划编号
        /// </summary>
        public string planCode { get; set; }

        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 报告编号
        /// </summary>
        public string reportCode { get; set; }

        /// <summary>
        /// 报告日期
        /// </summary>
        public string reportDate { get; set; }
    }


    /// <summary>
    /// 桥梁计划实验台账查询视图模型
    /// </summary>
    public class QPlanLedger : PlanLedger
    {
        /// <summary>
        /// 墩号
        /// </summary>
        public string pierNo { get; set; }

        /// <summary>
        /// 静载实验次数
        /// </summary>
        public int jz { get; set; }

        /// <summary>
        /// 低应变实验次数
        /// </summary>
        public int dy { get; set; }

        /// <summary>
        /// 高应变实验次数
        /// </summary>
        public int gy { get; set; }

        /// <summary>
        /// 声测实验次数
        /// </summary>
        public int sc { get; set; }

        /// <summary>
        /// 钻芯实验根数
        /// </summary>
        public int zx { get; set; }

        /// <summary>
        /// 钻芯实验钻芯长度（米）
        /// </summary>
        public float zxExt { get; set; }

        /// <summary>
        /// Ⅰ级桩数
        /// </summary>
        public int I { get; set; }

        /// <summary>
        /// Ⅱ级桩数
        /// </summary>
        public int II { get; set; }

        /// <summary>
        /// Ⅲ级桩数
        /// </summary>
        public int III { get; set; }

        /// <summary>
        /// Ⅳ级桩数
        /// </summary>
        public int IV { get; set; }

        /// <summary>
        /// 其它桩数
        /// </summary>
        public int oth { get; set; }


        /// <summary>
        /// The -ed counts record tests completed against the planned counts above; the -uq counts
        /// record unqualified results. zxExted matches zxExt in meters.
        /// </summary>
        public int dyed { get; set; }
        public int sced { get; set; }
        public int zxed { get; set; }
        public float zxExted { get; set; }

        /// <summary>
        /// Static load and high strain counts keep both a completed and an unqualified total, which
        /// the other pile tests here do not.
        /// </summary>
        public int jzed { get; set; }
        public int jzuq { get; set; }
        public int gyed { get; set; }
        public int gyuq { get; set; }
    }


    /// <summary>
    /// 隧道计划实验台账查询视图模型
    /// </summary>
    public class TPlanLedger : PlanLedger
    {
        /// <summary>
        /// 里程（米）
        /// </summary>
        public float mileageExt { get; set; }

        /// <summary>
        /// Planned test counts for each tunnel test kind, one per two-letter code.
        /// </summary>
        public int ys { get; set; }

        public int kx { get; set; }

        public int xm { get; set; }

        public int ed { get; set; }

        public int ks { get; set; }

        public int ev { get; set; }


        /// <summary>
        /// Completed count for each code above, in the same order.
        /// </summary>
        public int ysed { get; set; }

        public int kxed { get; set; }

        public int xmed { get; set; }

        public int eded { get; set; }

        public int ksed { get; set; }

        public int eved { get; set; }


        /// <summary>
        /// Unqualified count for each code, again in the same order.
        /// </summary>
        public int ysuq { get; set; }

        public int kxuq { get; set; }

        public int xmuq { get; set; }

        public int eduq { get; set; }

        public int ksuq { get; set; }

        public int evuq { get; set; }
    }


    /// <summary>
    /// 地基计划实验台账查询视图模型
    /// </summary>
    public class DPlanLedger : PlanLedger
    {
        /// <summary>
        /// 单位工程
        /// </summary>
        public string pileType { get; set; }

        /// <summary>
        /// 操作模式
        /// </summary>
        public string bzxs { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public float mileageExt { get; set; }

        /// <summary>
        /// 单桩静载实验次数
        /// </summary>
        public int dz { get; set; }

        /// <summary>
        /// 复合地基静载实验次数
        /// </summary>
        public int fh { get; set; }

        /// <summary>
        /// 低应变实验次数
        /// </summary>
        public int dy { get; set; }

        /// <summary>
        /// 钻芯实验根数
        /// </summary>
        public int zx { get; set; }

        /// <summary>
        /// 钻芯实验钻芯长度（米）
        /// </summary>
        public float zxExt { get; set; }

        /// <summary>
        /// Ⅰ级桩数
        /// </summary>
        public int I { get; set; }

        /// <summary>
        /// Ⅱ级桩数
        /// </summary>
        public int II { get; set; }

        /// <summary>
        /// Ⅲ级桩数
        /// </summary>
        public int III { get; set; }

        /// <summary>
        /// Ⅳ级桩数
        /// </summary>
        public int IV { get; set; }

        /// <summary>
        /// 其它桩数
        /// </summary>
        public int oth { get; set; }


        /// <summary>
        /// Completed and unqualified counts for the foundation tests; fh and dz track both, while
        /// dy and zx track only completion.
        /// </summary>
        public int dyed { get; set; }
        public int fhed { get; set; }
        public int fhuq { get; set; }
        public int dzed { get; set; }
        public int dzuq { get; set; }
        public int zxed { get; set; }
        public float zxExted { get; set; }
    }
}

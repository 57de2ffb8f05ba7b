using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models.Ledger
{
    /// <summary>
    /// 实验台账基类
    /// </summary>
    public class TestLedger
    {
        /// <summary>
        /// 实验日期
        /// </summary>
        public string testDate { get; set; }

        /// <summary>
        /// 抽样编号
        /// </summary>
        public string serialNo { get; set; }

        /// <summary>
        /// 上传模式
        /// </summary>
        public string uploadMode { get; set; }

        /// <summary>
        /// 实验名称
        /// </summary>
        public string testName { get; set; }
    }

    /// <summary>
    /// 桩基钻芯试验台账表
    /// </summary>
    public class ZXLedger : TestLedger
    {
        /// <summary>
        /// 桩长
        /// </summary>
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        public string pileDiameter { get; set; }

        /// <summary>
        /// 桩筒
        /// </summary>
        public string pileTong { get; set; }

        /// <summary>
        /// 实验根数
        /// </summary>
        public string testNumber { get; set; }

        /// <summary>
        /// 钻芯长度（米）
        /// </summary>
        public float zxExt { get; set; }
    }

    /// <summary>
    /// 无损检测试验台账表
    /// </summary>
    public class WZXLedger : TestLedger
    {
        /// <summary>
        /// 桩长
        /// </summary>
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        public string pileDiameter { get; set; }

        /// <summary>
        /// 桩筒
        /// </summary>
        public string pileTong { get; set; }

        /// <summary>
        /// 实验根数
        /// </summary>
        public int testNumber { get; set; }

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
    }

    /// <summary>
    /// 桥梁桩基无损检测试验台账表
    /// </summary>
    public class QWZXLedger : WZXLedger
    {
        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 墩号
        /// </summary>
        public string pireNo { get; set; }
    }

    /// <summary>
    /// 桥梁桩基静载试验台账表
    /// </summary>
    public class QJZLedger : TestLedger
    {
        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 墩号
        /// </summary>
        public string pireNo { get; set; }

        /// <summary>
        /// 桩号
        /// </summary>
        public string pileNo { get; set; }

        /// <summary>
        /// 桩长
        /// </summary>
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        public string pileDiameter { get; set; }

        /// <summary>
        /// 桩筒
        /// </summary>
        public string pileTong { get; set; }

        /// <summary>
        /// 试验类型
        /// </summary>
        public string testType { get; set; }


        /// <summary>
        /// 设计荷载
        /// </summary>
        public float designLoad { get; set; }

        /// <summary>
        /// 最大荷载
        /// </summary>
        public float maxLoad { get; set; }

        /// <summary>
        /// 特征荷载
        /// </summary>
        public float eigenLoad { get; set; }

        /// <summary>
        /// 试验结论（0-参照执行；1-合格；2-不合格）
        /// </summary>
        public string result { get; set; }
    }

    /// <summary>
    /// 桥梁桩基高应变试验台账表
    /// </summary>
    public class QGYLedger : TestLedger
    {
        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 墩号
        /// </summary>
        public string pireNo { get; set; }

        /// <summary>
        /// 桩号
        /// </summary>
        public string pileNo { get; set; }

        /// <summary>
        /// 桩长
        /// </summary>
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        public string pileDiameter { get; set; }

        /// <summary>
        /// 桩筒
        /// </summary>
        public string pileTong { get; set; }

        /// <summary>
        /// 桩体质量
        /// </summary>
        public string pileQuality { get; set; }

        /// <summary>
        /// 设计荷载
        /// </summary>
        public float designLoad { get; set; }

        /// <summary>
        /// 特征荷载
        /// </summary>
        public float eigenLoad { get; set; }

        /// <summary>
        /// 试验结论（0-参照执行；1-合格；2-不合格）
        /// </summary>
        public string result { get; set; }
    }

    /// <summary>
    /// 桥梁桩基钻芯试验台账表
    /// </summary>
    public class QZXLedger : ZXLedger
    {
        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 墩号
        /// </summary>
        public string pireNo { get; set; }
    }

    /// <summary>
    /// 地基低应变试验台账表
    /// </summary>
    public class DDYLedger : WZXLedger
    {
        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 单位工程
        /// </summary>
        public string pileType { get; set; }

        /// <summary>
        /// 操作模式
        /// </summary>
        public string bzxs { get; set; }
    }

    /// <summary>
    /// 地基静载试验台账表
    /// </summary>
    public class DDZLedger : TestLedger
    {
        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 单位工程
        /// </summary>
        public string pileType { get; set; }

        /// <summary>
        /// 操作模式
        /// </summary>
        public string bzxs { get; set; }

        /// <summary>
        /// 设计荷载
        /// </summary>
        public string designLoad { get; set; }

        /// <summary>
        /// 桩间距
        /// </summary>
        public string pileSpacing { get; set; }

        /// <summary>
        /// 实验根数
        /// </summary>
        public int testNumber { get; set; }

        /// <summary>
        /// 合格桩数
        /// </summary>
        public int qualified { get; set; }

        /// <summary>
        /// 不合格桩数
        /// </summary>
        public int unqualified { get; set; }

        /// <summary>
        /// 其它桩数
        /// </summary>
        public int oth { get; set; }
    }

    /// <summary>
    /// 地基钻芯试验台账表
    /// </summary>
    public class DZXLedger : ZXLedger
    {
        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 单位工程
        /// </summary>
        public string pileType { get; set; }

        /// <summary>
        /// 操作模式
        /// </summary>
        public string bzxs { get; set; }
    }

    /// <summary>
    /// 路基/隧道台账
    /// </summary>
    public class TTestLedger : TestLedger
    {
        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 设计值
        /// </summary>
        public string design { get; set; }

        /// <summary>
        /// 实验根数
        /// </summary>
        public int testNumber { get; set; }

        /// <summary>
        /// 合格根数
        /// </summary>
        public int qualified { get; set; }

        /// <summary>
        /// 不合格根数
        /// </summary>
        public int unqualified { get; set; }

        /// <summary>
        /// 其它根数
        /// </summary>
        public int oth { get; set; }
    }
}

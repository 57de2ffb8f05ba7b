using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 地基基础业务台帐
    /// </summary>
    public class DProjectLedger:ProjectLedger
    {
        #region 基本数据

        /// <summary>
        /// 总桩数量
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 桩型
        /// </summary>
        public string pileType { get; set; }
        /// <summary>
        /// 桩布置型式
        /// </summary>
        public string bzxs { get; set; }
        /// <summary>
        /// 桩径
        /// </summary>
        public string pileDiameter { get; set; }
        /// <summary>
        /// 桩间距
        /// </summary>
        public string pileSpacing { get; set; }
        /// <summary>
        /// 桩长
        /// </summary>
        public string pileLength { get; set; }

        #endregion

        #region 各方法设计

        /// <summary>
        /// 静载桩数量
        /// </summary>
        public int dz { get; set; }
        /// <summary>
        /// 复合地基桩数量
        /// </summary>
        public int fh { get; set; }
        /// <summary>
        /// 低应变数量
        /// </summary>
        public int dy { get; set; }
        /// <summary>
        /// 设计数量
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

        #endregion
        #region 各方法已检

        /// <summary>
        /// 低应变已检数量
        /// </summary>
        public int dyed { get; set; }
        /// <summary>
        /// 复合地基已检桩数量
        /// </summary>
        public int fhed { get; set; }
        /// <summary>
        /// 复合地基未检数量
        /// </summary>
        public int fhuq { get; set; }
        /// <summary>
        /// 静载桩已检数量
        /// </summary>
        public int dzed { get; set; }
        /// <summary>
        /// 静载未检桩数量
        /// </summary>
        public int dzuq { get; set; }
        /// <summary>
        /// 钻芯数量已检
        /// </summary>
        public int zxed { get; set; }
        /// <summary>
        /// 钻芯已检延米
        /// </summary>
        public float zxExted { get; set; }

        #endregion
    }
}

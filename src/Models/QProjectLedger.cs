using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 现场取芯业务台帐
    /// </summary>
    public class QProjectLedger:ProjectLedger
    {
         #region 静载

        /// <summary>
        /// 静载桩设计数量
        /// </summary>
        public int jz { get; set; }

        #endregion

        #region 低应变数

        /// <summary>
        /// 低应变数设计数量
        /// </summary>
        public int dy { get; set; }

        #endregion

        #region 高应变数

        /// <summary>
        /// 设计数量
        /// </summary>
        public int gy { get; set; }

        #endregion

        #region 声透数

        /// <summary>
        /// 设计数量
        /// </summary>
        public int sc { get; set; }

        #endregion

        #region 钻芯数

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
        #region 低应变数已检
        /// <summary>
        /// 低应变数已检数量
        /// </summary>
        public int dyed { get; set; }
        #endregion
        #region 声透数已检
        /// <summary>
        /// 已检数量
        /// </summary>
        public int sced { get; set; }
        #endregion
        #region 钻芯数已检
        /// <summary>
        /// 已检数量
        /// </summary>
        public int zxed { get; set; }
        /// <summary>
        /// 钻芯数已检延米
        /// </summary>
        public float zxExted { get; set; }
        #endregion

        #region 取芯桩已检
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
        #endregion
    }
}

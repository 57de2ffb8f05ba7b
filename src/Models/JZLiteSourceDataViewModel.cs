using System.Web;
using RsLib.RsDataDb;

namespace TaldaFen.Models
{
    /// <summary>
    /// 静载试验桩身数据视图层
    /// </summary>
    public class JZLiteSourceDataViewModel
    {
        /// <summary>
        /// 数据ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 第几级荷载0-主桩
        /// </summary>
        public byte Grade { get; set; }
        /// <summary>
        /// 当前荷载
        /// </summary>
        public float Loading { get; set; }
        /// <summary>
        /// 采样次数(每级，1秒5次)
        /// </summary>
        public short SampleCount { get; set; }
        /// <summary>
        /// 当前时间，秒数
        /// </summary>
        public short TimeCount { get; set; }
         /// <summary>
        /// S1数值
        /// </summary>
        public float? S1 { get; set; }
        /// <summary>
        /// S2数值
        /// </summary>
        public float? S2 { get; set; }
        /// <summary>
        /// S3数值
        /// </summary>
        public float? S3 { get; set; }
        /// <summary>
        /// S4数值
        /// </summary>
        public float? S4 { get; set; }
        /// <summary>
        /// S5数值
        /// </summary>
        public float? S5 { get; set; }
        /// <summary>
        /// S6数值
        /// </summary>
        public float? S6 { get; set; }
        /// <summary>
        /// S7数值
        /// </summary>
        public float? S7 { get; set; }
        /// <summary>
        /// S8数值
        /// </summary>
        public float? S8 { get; set; }
        /// <summary>
        /// S9数值
        /// </summary>
        public float? S9 { get; set; }
        /// <summary>
        /// S10数值
        /// </summary>
        public float? S10 { get; set; }
        /// <summary>
        /// S11数值
        /// </summary>
        public float? S11 { get; set; }
        /// <summary>
        /// S12数值
        /// </summary>
        public float? S12 { get; set; }
        /// <summary>
        /// 平均数值
        /// </summary>
        public float SAverage { get; set; }

    }
}

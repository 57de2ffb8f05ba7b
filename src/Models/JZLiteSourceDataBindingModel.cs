using System.Web;
using RsLib.RsDataDb;

namespace TaldaFen.Models
{
    /// <summary>
    /// S1 to S12 are nullable, so an absent value stays null rather than becoming zero. SAverage is
    /// not nullable and is 0 when a request omits it. No attributes are present, so binding runs no
    /// range or presence checks.
    /// </summary>
    public class JZLiteSourceDataBindingModel
    {
        /// <summary>
        /// 数据ID
        /// </summary>
        public int Id { get; set; }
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

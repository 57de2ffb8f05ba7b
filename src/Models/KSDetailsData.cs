/*
 * Holds one sample row of a test record: grade, three pressure values, the readings S1, S2 and
 * SAverage, and the sample and creation times. KSBaseInfoViewModel collects these rows in
 * K3SummaryData.
 */
using System;
using System.Web;

namespace TaldaFen.Models
{
    public class KSDetailsData
    {
        public Int64 Id { get; set; }

        public Int32 RecordId { get; set; }

        public byte Grade { get; set; }

        public DateTime SampleTime { get; set; }

        /// <summary>
        /// 数据容量
        /// </summary>
        public Int16 SampleCount { get; set; }

        public float Press { get; set; }

        public float RealPress { get; set; }

        public float OilPress { get; set; }
        public float SAverage { get; set; }

        public float S1 { get; set; }

        public float S2 { get; set; }

        public DateTime CreateTime { get; set; }
    }
}

using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// Adds per-point tallies to the base query result, and the fields from oth on hold the
    /// indoor-data conclusions. The counts are non-nullable ints, so a category that was never
    /// tallied reads as 0, not as missing.
    /// </summary>
    public class DBusinessQueryViewModel : BusinessQueryViewModel
    {
        public string mileage { get; set; } //里程
        public int dz { get; set; }//第i个测点设计值
        public int fh { get; set; }//第i个测点复合
        public int dy { get; set; }//第i个测点单一
        public int zx { get; set; }//第i个测点桩断
        public float zxExt { get; set; }//桩断压实度
        public int I { get; set; }//第i个测点1
        public int II { get; set; }//第i个测点2
        public int III { get; set; }//第i个测点3
        public int IV { get; set; }//第i个测点4

        //------------统计室内数据结论------------//
        public int oth { get; set; }
        public int dyed { get; set; }//第i个测点单一
        public int fhed { get; set; }//第i个测点复合
        public int fhuq { get; set; }//第i个测点复合压实不足
        public int dzed { get; set; }//第i个测点桩断
        public int dzuq { get; set; }//第i个测点桩断
        public int zxed { get; set; }//第i个测点桩断
        public float zxExted { get; set; }//桩断压实度
    }
}

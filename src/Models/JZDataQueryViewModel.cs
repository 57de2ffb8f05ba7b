using System.Web;
using RsLib.RsDataDb;

namespace TaldaFen.Models
{
    /// <summary>
    /// 静载数据查询结果视图模型
    /// </summary>
    public class JZDataQueryViewModel:JYDataQueryViewModel
    {
        /// <summary>
        /// 墩号
        /// </summary>
        public string PierNo { get; set; }

        /// <summary>
        /// 最大试验荷载
        /// </summary>
        public float MaxLoad { get; set; }
    }

    /// <summary>
    /// 低应变数据查询结果视图模型
    /// </summary>
    public class DZDataQueryViewModel : JYDataQueryViewModel
    {
        /// <summary>
        /// 最大试验荷载
        /// </summary>
        public float MaxLoad { get; set; }
    }

    /// <summary>
    /// 抚荷数据查询结果视图模型
    /// </summary>
    public class FHDataQueryViewModel : JYDataQueryViewModel
    {
        /// <summary>
        /// 最大试验荷载
        /// </summary>
        public float MaxLoad { get; set; }
    }
}

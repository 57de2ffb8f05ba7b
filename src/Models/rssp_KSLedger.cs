using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 静载试验台账导出Excel
    /// </summary>
    public class rssp_KSLedger
    {
        /// <summary>
        /// 检测日期
        /// </summary>
        public string TestDate { get; set; }

        /// <summary>
        /// 检测编号
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// 检测方式
        /// </summary>
        public string UploadMode { get; set; }

        /// <summary>
        /// 试验方法
        /// </summary>
        public string TestName { get; set; }

        /// <summary>
        /// 里程标识
        /// </summary>
        public string mileageFlag{ get; set; }

        /// <summary>
        /// 桩号起始
        /// </summary>
        public int startMileage { get; set; }

        /// <summary>
        /// 桩号结束
        /// </summary>
        public int endMileage { get; set; }

        /// <summary>
        /// 加载等级
        /// </summary>
        public string design { get; set; }

        /// <summary>
        /// 检测数量
        /// </summary>
        public int TestNumber { get; set; }

        /// <summary>
        /// 合格数量
        /// </summary>
        public int Qualified { get; set; }

        /// <summary>
        /// 不合格数量
        /// </summary>
        public int Unqualified { get; set; }

        /// <summary>
        /// 其他结论
        /// </summary>
        public int Oth { get; set; }


    }
}

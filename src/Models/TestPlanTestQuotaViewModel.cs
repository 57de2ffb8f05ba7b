namespace TaldaFen.Models
{
    /// <summary>
    /// 报检单的检测配额（rstb_TestPlanTestQuota 一行）；serialNo 为报检单内部编号加检测方法编码
    /// </summary>
    public class TestPlanTestQuotaViewModel
    {
        public System.Guid planTestId { get; set; }//配额ID
        public string testQuotaCode { get; set; }//参数指标编码
        public string testQuotaName { get; set; }//参数指标名称
        public string testModeCode { get; set; }//检测方法编码
        public string testModeName { get; set; }//检测方法名称
        /// <summary>
        /// The plan serial number is followed directly by the mode code, with no separator.
        /// </summary>
        public string serialNo { get; set; }//试验数据内部编号
        public string design { get; set; }//设计标准
        public int testNumber { get; set; }//报检数量
    }
}

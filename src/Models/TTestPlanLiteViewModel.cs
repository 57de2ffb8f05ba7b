/*
 * Data-only view model carrying a subgrade inspection request's construction and fill parameters,
 * together with its list of test quotas; it has no behaviour of its own.
 */
namespace TaldaFen.Models
{
    /// <summary>
    /// 按内部编号取得的路基报检单（精简）：不含单位、签章和状态，里程为公里
    /// </summary>
    public class TTestPlanLiteViewModel
    {
        public System.Guid projectId { get; set; }//工程ID
        public byte testWay { get; set; }//报检单类型
        public string planCode { get; set; }//报检单编号
        public string mileage { get; set; }//里程
        public string mileageFlag { get; set; }//里程标识
        public float startMileage { get; set; }//起始里程
        public float endMileage { get; set; }//截止里程
        public string position { get; set; }//施工部位
        public byte layer { get; set; }//当前填土层数
        public byte totalLayer { get; set; }//总填土层数
        public float testHeight { get; set; }//填层标高
        public string fillingStyle { get; set; }//填料名称
        public float fillingDiameter { get; set; }//填料最大粒径
        public float fillingThickness { get; set; }//填层厚度
        /// <summary>
        /// The density and moisture values are strings rather than numbers, so they pass through as
        /// text.
        /// </summary>
        public string particleDensity { get; set; }//颗粒密度
        public string waterContent { get; set; }//最优含水率
        public string dryDensity { get; set; }//最大干密度
        public string sMaxDryDensity { get; set; }//砂的最大干密度
        public string sMinDryDensity { get; set; }//砂的最小干密度
        public string compactionMode { get; set; }//压实方式
        /// <summary>
        /// This field is nullable, so it can carry null where the other numeric fields default to
        /// 0.
        /// </summary>
        public byte? compactionNum { get; set; }//压实遍数
        public string compactionDescription { get; set; }//压实状态描述
        public string constructionDate { get; set; }//施工日期
        /// <summary>
        /// Holds TestPlanTestQuotaViewModel rows and stays null unless the code that fills this
        /// model sets it.
        /// </summary>
        public System.Collections.Generic.List<TestPlanTestQuotaViewModel> testQuota { get; set; }//试验检测配额
    }
}

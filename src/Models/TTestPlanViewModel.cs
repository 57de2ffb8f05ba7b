/*
 * Full detail of one test plan for display. It holds the plan's construction and filling fields,
 * its list of test quota entries, and the companies and people linked to the plan.
 */
namespace TaldaFen.Models
{
    public class TTestPlanViewModel
    {
        public string xmName { get; set; }
        public string projectName { get; set; }
        public string planCode { get; set; }
        public string serialNo { get; set; }
        public string mileage { get; set; }
        public string mileageFlag { get; set; }
        /// <summary>
        /// startMileage and endMileage are floats here, while TTestPlanBindingModel takes them as
        /// ints, so this type can also hold fractional values.
        /// </summary>
        public float startMileage { get; set; }
        public float endMileage { get; set; }
        public string position { get; set; }
        public byte layer { get; set; }
        public byte totalLayer { get; set; }
        public float testHeight { get; set; }
        public string fillingStyle { get; set; }
        public float fillingDiameter { get; set; }
        public float fillingThickness { get; set; }
        public string particleDensity { get; set; }
        public string dryDensity { get; set; }
        public string waterContent { get; set; }
        public string sMaxDryDensity { get; set; }
        public string sMinDryDensity { get; set; }
        public string compactionMode { get; set; }
        /// <summary>
        /// Nullable, so a plan with no compaction count carries null rather than 0.
        /// </summary>
        public byte? compactionNum { get; set; }
        public string compactionDescription { get; set; }
        public string constructionDate { get; set; }
        public EnumPlanFlag planFlag { get; set; }
        public string planRemark { get; set; }
        public System.Collections.Generic.List<TestPlanTestQuotaViewModel> testQuota { get; set; }
        public string createName { get; set; }
        /// <summary>
        /// createDate is a string, whereas verifyTime and acceptTime are nullable DateTime values
        /// that can be absent.
        /// </summary>
        public string createDate { get; set; }

        public System.Guid sgComId { get; set; }
        public string sgComName { get; set; }
        public System.Guid jlComId { get; set; }
        public string jlComName { get; set; }
        public string verifyName { get; set; }
        public System.DateTime? verifyTime { get; set; }
        public System.Guid jcComId { get; set; }
        public string jcComName { get; set; }
        public string acceptName { get; set; }
        public System.DateTime? acceptTime { get; set; }
        /// <summary>
        /// Same byte as the input model's testWay, which validation limits to 1 through 3.
        /// </summary>
        public byte testWay { get; set; }
    }
}

/*
 * One row of a test plan list: ids and codes, test way, mileage and position as text, layer,
 * construction date as a string, plan state as EnumPlanFlag, and the creator.
 */
namespace TaldaFen.Models
{
    public class TTestPlanQueryViewModel
    {
        public System.Guid planId { get; set; }
        public byte testWay { get; set; }

        public string planCode { get; set; }

        public string serialNo { get; set; }

        public string mileage { get; set; }

        public string position { get; set; }

        public byte layer { get; set; }

        public string constructionDate { get; set; }

        public EnumPlanFlag planFlag { get; set; }

        public string createName { get; set; }
        public System.DateTime createTime { get; set; }
    }
}

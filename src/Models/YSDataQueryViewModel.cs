/*
 * Row of a test-record query: TestWay, Result, GpsIsValid, IsValid, KysDesign and KysReal are
 * strings here, whereas YSDataViewModel holds them as byte or float, so they must be turned into
 * text when rows are built.
 */
namespace TaldaFen.Models
{
    using System;
    using System.Web;

    public class YSDataQueryViewModel
    {
        public Guid BasicInfoId { get; set; }

        public string SerialNo { get; set; }

        public string PlanCode { get; set; }

        public string TestWay { get; set; }

        public string PointMileage { get; set; }

        public string Direction { get; set; }

        public string KysDesign { get; set; }

        public string KysReal { get; set; }

        public string Result { get; set; }

        public string GpsIsValid { get; set; }

        public string TestName { get; set; }

        public string IsValid { get; set; }

        public DateTime StartTime { get; set; }

        public int flowFlag { get; set; }
    }
}

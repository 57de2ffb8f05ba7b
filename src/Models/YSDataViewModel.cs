/*
 * Full detail of one test record. Every field of YSDataBindingModel appears here with the same
 * name and type, and this adds project and company labels, layer and compaction details, test
 * standard, creator, two sets of tester fields and review fields. Stamps are kept as raw byte
 * arrays.
 */
namespace TaldaFen.Models
{
    using System;
    using System.Collections.Generic;
    using System.Web;

    public class YSDataViewModel
    {
        public string xmName { get; set; }

        public Guid BasicInfoId { get; set; }

        public string MachineId { get; set; }

        public string SerialNo { get; set; }

        public string PlanCode { get; set; }

        public string sgMileage { get; set; }

        public byte TestWay { get; set; }

        public string PointMileageFlag { get; set; }

        public float PointMileageNum { get; set; }

        /// <summary>
        /// Mileage held as one string beside its PointMileageFlag and PointMileageNum parts;
        /// nothing here keeps the three consistent.
        /// </summary>
        public string PointMileage { get; set; }

        public string Direction { get; set; }

        public string Position { get; set; }

        public byte Layer { get; set; }

        public byte TotalLayers { get; set; }

        public string FillingStyle { get; set; }

        public float KysDesign { get; set; }

        public float KysReal { get; set; }

        public byte Result { get; set; }

        public byte GpsIsValid { get; set; }

        public Nullable<double> GpsLatitude { get; set; }

        public Nullable<double> GpsLongitude { get; set; }

        public string TestName { get; set; }

        /// <summary>
        /// Held as a byte here but as a string in YSDataQueryViewModel; the query filter isValid
        /// accepts 0 or 1.
        /// </summary>
        public byte IsValid { get; set; }

        public DateTime StartTime { get; set; }

        /// <summary>
        /// Byte here, while YSDataQueryViewModel uses int; the query filter accepts 1 to 3.
        /// </summary>
        public byte flowFlag { get; set; }

        public string TestCode { get; set; }

        public Guid sgXmComId { get; set; }

        public string sgXmComName { get; set; }

        public string ProjectName { get; set; }

        public List<TestEquipBaseViewModel> equipList { get; set; }

        public int Temperature { get; set; }

        public int Humidity { get; set; }

        public string ConstructDate { get; set; }

        public string compactionMode { get; set; }

        public byte compactionNum { get; set; }

        public string compactionDescription { get; set; }

        public float TestHeight { get; set; }

        public float FillingThickness { get; set; }

        public string TestStandard { get; set; }

        public string Wopt { get; set; }

        public string Psm { get; set; }

        public float Psr { get; set; }

        public float Pdmax { get; set; }

        public float Mr3 { get; set; }

        public float Mr4 { get; set; }

        public float Mr5 { get; set; }

        public float Msr { get; set; }

        public float Vp { get; set; }

        public float Mpr { get; set; }

        public float Mr { get; set; }

        public float Mp { get; set; }

        public float P0 { get; set; }

        public float W { get; set; }

        public float Pd { get; set; }

        public string CreaterName { get; set; }

        public DateTime CreateTime { get; set; }

        public Guid TestId { get; set; }

        /// <summary>
        /// Raw bytes with no format recorded in this model; may be null like any array.
        /// </summary>
        public byte[] TestStamp { get; set; }

        public string TestName2 { get; set; }

        public Guid TestId2 { get; set; }

        public byte[] TestStamp2 { get; set; }

        /// <summary>
        /// Review id and time are nullable, unlike the creator and tester ids, so a record can be
        /// shown without review values.
        /// </summary>
        public Nullable<Guid> ReviewId { get; set; }

        public string ReviewName { get; set; }

        public Nullable<DateTime> ReviewTime { get; set; }

        public byte[] ReviewStamp { get; set; }

        public string ReviewMessage { get; set; }
    }
}

/*
 * Builds a per-day ledger of YS-mode test results for one project. It resolves the project code,
 * loads the rsview_YSData rows whose SerialNo starts with that code, and flattens each row into a
 * TestDataLedger with a day string and a combined test name. Rows are then counted per (day,
 * serial, test name, upload mode) key: total, OF, Q and everything else. The counts are matched to
 * the project's YS test plans by serial number, and each match becomes a TTestLedger carrying a
 * formatted mileage range.
 */
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.DAL
{
    public partial class TestLedger : BaseDAL, IDAL.ITestLedger
    {
        /// <summary>
        /// Rows come only from plan/data pairs that match. A data group with no plan is dropped,
        /// and a plan with several YS quota rows yields one row per quota.
        /// </summary>
        public List<TTestLedger> YSLedger(Guid projectId)
        {
            // FirstOrDefault yields null when no project matches. Returning early on null or empty
            // also keeps the StartsWith filter below from running with an empty prefix.
            var projectCode = _ctx.rstb_Project.Where(t => t.projectId == projectId).Select(t => t.projectCode).FirstOrDefault();
            if (string.IsNullOrEmpty(projectCode))
                return new List<TTestLedger>();

            //一天一个试验项目，只要出结果了，该测试项目就汇总结果
            var testData = _ctx.rsview_YSData.Where(p => p.SerialNo.StartsWith(projectCode)).Select(p =>
                new
                {
                    BasicInfoId = p.BasicInfoId,
                    SerialNo = p.SerialNo,
                    TestDate = p.CreateTime,
                    Result = p.Result,
                    UploadMode = p.CreaterName != FactCode.Unknown ? "实时" : "人工",
                    testName = p.testName,
                    testName2 = p.testName2
                }).ToList();

            // Formatting TestDate to yyyy-MM-dd drops the time, so readings taken at 09:00 and
            // 15:00 on the same day fall into the same group later.
            var testDataLedger = new List<TestDataLedger>();
            foreach (var t in testData)
            {
                // The two names are joined with "、" only when testName2 is non-empty, so "A" and
                // "B" give "A、B", while "A" and null give "A".
                testDataLedger.Add(new TestDataLedger()
                {
                    BasicInfoId = t.BasicInfoId,
                    Result = t.Result,
                    SerialNo = t.SerialNo,
                    TestDate = t.TestDate.ToString("yyyy-MM-dd"),
                    //合同一个试验项目
                    TestName = string.Format("{0}{1}{2}", t.testName, string.IsNullOrEmpty(t.testName2) ? "" : "、",t.testName2 ?? ""),
                    UploadMode = t.UploadMode
                });
            }
            // All four groupings use the same anonymous key, so their keys compare equal by value
            // and can be joined below.
            var num = from t in testDataLedger
                      group t by new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode } into g
                      select new { g.Key, TestNumber = g.Count() };

            var unq = from t in testDataLedger.Where(t => t.Result == (byte)TestResultTag.OF)
                      group t by new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode } into g2
                      select new { g2.Key, Unqualified = g2.Count() };

            var q = from t in testDataLedger.Where(t => t.Result == (byte)TestResultTag.Q)
                    group t by new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode } into g1
                    select new { g1.Key, Qualified = g1.Count() };

            // Oth counts every result that is neither Q nor OF, so for each key TestNumber equals
            // Qualified + Unqualified + Oth.
            var oth = from t in testDataLedger.Where(t => t.Result != (byte)TestResultTag.Q && t.Result != (byte)TestResultTag.OF)
                      group t by new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode } into g0
                      select new { g0.Key, Oth = g0.Count() };

            // These are left joins from the totals, and a missing group becomes 0. A key with
            // three rows, two Q and one OF, gives TestNumber 3, Qualified 2, Unqualified 1 and Oth
            // 0.
            var data = (from d in num
                        join tq in unq on d.Key equals tq.Key into tg2
                        from t2 in tg2.DefaultIfEmpty()
                        join tg in q on d.Key equals tg.Key into tg3
                        from t0 in tg3.DefaultIfEmpty()
                        join tg1 in oth on d.Key equals tg1.Key into tg4
                        from t1 in tg4.DefaultIfEmpty()
                        select new { d.Key, d.TestNumber, Oth = t1 == null ? 0 : t1.Oth, Qualified = t0 == null ? 0 : t0.Qualified, Unqualified = t2 == null ? 0 : t2.Unqualified }).ToList();

            // This query is built here but only runs at the ToList below.
            var testPlan = from p in _ctx.rstb_TestPlan
                           join pq in _ctx.rstb_TestPlanTestQuota on p.planId equals pq.planId
                           where pq.TestModeCode == TestModeCodeTag.YS && p.projectId == projectId
                           select new { p.planId, p.projectId, p.serialNo, p.mileageFlag, p.startMileage, p.endMileage, pq.design };

            // The plan serialNo with TestModeCodeTag.YS appended must equal the data SerialNo
            // exactly. Sorting the yyyy-MM-dd strings in descending order puts the newest day
            // first.
            var ledgerRows = (from p in testPlan.ToList()
                             join d in data on p.serialNo + TestModeCodeTag.YS equals d.Key.SerialNo
                             select new { p, d }).OrderByDescending(a => a.d.Key.TestDate).Select(a => new
                             {
                                 a.p.mileageFlag,
                                 a.p.startMileage,
                                 a.p.endMileage,
                                 a.p.design,
                                 a.d.Key.TestDate,
                                 a.d.Key.SerialNo,
                                 a.d.Key.TestName,
                                 a.d.Key.UploadMode,
                                 a.d.TestNumber,
                                 a.d.Qualified,
                                 a.d.Unqualified,
                                 a.d.Oth
                             }).ToList();

            var testLedger = new List<TTestLedger>();

            foreach (var t in ledgerRows)
            {
                // The mileage is built as mileageFlag plus start, then "-", then mileageFlag plus
                // end. Each mileage is divided by 1000 and formatted with "000+000.###".
                testLedger.Add(new TTestLedger()
                {
                    design = t.design,
                    mileage = string.Format("{0}{1}-{0}{2}", t.mileageFlag, (t.startMileage / 1000f).ToString("000+000.###"), (t.endMileage / 1000f).ToString("000+000.###")),
                    oth = t.Oth,
                    qualified = t.Qualified,
                    serialNo = t.SerialNo,
                    testDate = t.TestDate,
                    testName = t.TestName,
                    testNumber = t.TestNumber,
                    unqualified = t.Unqualified,
                    uploadMode = t.UploadMode
                });
            }
            // The list keeps the newest-first order set above.
            return testLedger;
        }
    }
}

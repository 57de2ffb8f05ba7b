/*
 * Builds a per-day ledger of one project's ED tests from its test records and test plans. The
 * project code selects test records whose serial number starts with it. These records are
 * flattened to day-level rows, grouped by date, serial number, test name and upload mode, and
 * counted by result. Each count group is matched to the project's test plans that carry an ED
 * quota, and each match becomes a ledger row with the plan's mileage range and design value,
 * newest day first. The grouping and the final join run in memory on lists already loaded.
 */
using TaldaFen.IDAL;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.DAL
{
    public partial class TestLedger : BaseDAL, ITestLedger
    {
        /// <summary>
        /// 生成明细表
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <returns></returns>
        public List<TTestLedger> EDLedger(Guid projectId)
        {
            // Only the first matching code is used, and a missing project gives null here.
            string projectCode = _ctx.rstb_Project
                .Where(t => t.projectId == projectId)
                .Select(t => t.projectCode)
                .FirstOrDefault();

            // A null or empty code ends the call with an empty list before any test data is read.
            if (string.IsNullOrEmpty(projectCode))
            {
                return new List<TTestLedger>();
            }

            //获取试验明细数据列表
            var data = _ctx.rsview_EvdData.Where(p => p.SerialNo.StartsWith(projectCode))
                .Select(p => new
                {
                    BasicInfoId = p.BasicInfoId,
                    SerialNo = p.SerialNo,
                    TestDate = p.CreateTime,
                    Result = p.Result,
                    UploadMode = p.CreaterName != FactCode.Unknown ? "实时" : "人工",
                    testName = p.testName,
                    testName2 = p.testName2,
                })
                .ToList();

            // The projection above is materialised first, so the date formatting and name joining
            // here run in memory rather than in the query.
            var dataList = new List<TestDataLedger>();
            foreach (var item in data)
            {
                // TestDate keeps only the day, so every record of one day falls into the same
                // group below. UploadMode is "实时" when the creator name differs from
                // FactCode.Unknown and "人工" otherwise. TestName adds "、" and the second name only
                // when that name is non-empty, so "A" and "B" give "A、B", while "A" and null give
                // "A".
                dataList.Add(new TestDataLedger()
                {
                    BasicInfoId = item.BasicInfoId,
                    Result = item.Result,
                    SerialNo = item.SerialNo,
                    TestDate = item.TestDate.ToString("yyyy-MM-dd"),
                    TestName = $"{item.testName}{(string.IsNullOrEmpty(item.testName2) ? "" : "、")}{item.testName2 ?? ""}",
                    UploadMode = item.UploadMode
                });
            }

            //分组后的数据列表
            var dayCounts = dataList.GroupBy(t => new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode })
                .Select(g => new { g.Key, TestNumber = g.Count() })
                .GroupJoin(dataList.Where(t => (t.Result != (byte)TestResultTag.Q) && (t.Result != (byte)TestResultTag.OF)).GroupBy(t => new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode }).Select(g => new { g.Key, Oth = g.Count() }),
                t => t.Key,
                g => g.Key,
                (t, tg) => new { t, tg })
                .SelectMany(a => a.tg.DefaultIfEmpty(), (a, t0) => new { a.t, t0 })
                .GroupJoin(dataList.Where(t => t.Result == (byte)TestResultTag.Q).GroupBy(t => new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode }).Select(g => new { g.Key, Qualified = g.Count() }),
                a => a.t.Key,
                g => g.Key,
                (a, tg0) => new { a, tg0 })
                .SelectMany(a => a.tg0.DefaultIfEmpty(), (a, t1) => new { a.a, t1 })
                .GroupJoin(dataList.Where(t => t.Result == (byte)TestResultTag.OF).GroupBy(t => new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode }).Select(g => new { g.Key, Unqualified = g.Count() }),
                a => a.a.t.Key,
                g => g.Key,
                (a, tg1) => new { a, tg1 })
                .SelectMany(a => a.tg1.DefaultIfEmpty(), (a, t2) => new
                {
                    a.a.a.t.Key,
                    a.a.a.t.TestNumber,
                    Oth = a.a.a.t0 == null ? 0 : a.a.a.t0.Oth,
                    Qualified = a.a.t1 == null ? 0 : a.a.t1.Qualified,
                    Unqualified = t2 == null ? 0 : t2.Unqualified
                })
                .ToList();

            //试验计划数据
            var edPlans = _ctx.rstb_TestPlan
                .Join(_ctx.rstb_TestPlanTestQuota,
                p => p.planId,
                q => q.planId,
                (p, q) => new { p, q })
                .Where(h => h.q.TestModeCode == TestModeCodeTag.ED && h.p.projectId == projectId)
                .Select(h => new
                {
                    h.p.planId,
                    projectId = h.p.projectId,
                    serialNo = h.p.serialNo,
                    mileageFlag = h.p.mileageFlag,
                    startMileage = h.p.startMileage,
                    endMileage = h.p.endMileage,
                    design = h.q.design
                })
                .ToList();

            // The plan key is the plan serial number with the ED code appended, and it must equal
            // a grouped serial number exactly. In dayCounts, TestNumber counts every record in a
            // group, Qualified those tagged Q, Unqualified those tagged OF and Oth the rest. A
            // group lacking one of these result kinds gets 0 from the left join, so 3 Q, 1 OF and
            // 1 other give 5, 3, 1 and 1. A plan with several ED quota rows yields one ledger row
            // per quota.
            var ledgerRows = edPlans.Join(dayCounts,
                p => p.serialNo + TestModeCodeTag.ED,
                d => d.Key.SerialNo,
                (p, d) => new { p, d }).OrderByDescending(a => a.d.Key.TestDate)
                .Select(a => new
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
                })
                .ToList();

            List<TTestLedger> result = new List<TTestLedger>();
            foreach (var item in ledgerRows)
            {
                // mileage puts the flag before both ends. Each end is divided by 1000 and shown
                // with six integer digits split by a plus sign and up to three decimals, so flag X
                // with 1500 and 2000 gives "X000+001.5-X000+002".
                result.Add(new TTestLedger()
                {
                    design = item.design,
                    mileage = string.Format("{0}{1}-{0}{2}", item.mileageFlag, (item.startMileage / 1000F).ToString("000+000.###"), (item.endMileage / 1000F).ToString("000+000.###")),
                    oth = item.Oth,
                    qualified = item.Qualified,
                    serialNo = item.SerialNo,
                    testDate = item.TestDate,
                    testName = item.TestName,
                    testNumber = item.TestNumber,
                    unqualified = item.Unqualified,
                    uploadMode = item.UploadMode
                });
            }

            // Rows are sorted by the day string descending, and the yyyy-MM-dd form makes that the
            // same as newest date first.
            return result;
        }
    }
}

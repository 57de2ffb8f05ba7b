/*
 * Builds a paged ledger of KS test results for one project. Matching records are read from the KS
 * data view and filtered by serial number prefix, test date and mileage range. They are grouped
 * per day, serial number, tester and upload mode, with counts of qualified, unqualified and
 * timed-out results. The groups are then joined to the project's test plans that carry a KS
 * quality quota, which adds each plan's mileage range and design value. The total row count is
 * returned through the out parameter, and the sorted, optionally paged rows are returned as the
 * list.
 */
using RsLib;
using TaldaFen.IDAL;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace TaldaFen.DAL
{
    /// <summary>
    /// 试验台账数据层操作类
    /// </summary>
    public partial class TestLedger : BaseDAL, ITestLedger
    {
        #region 获取扣树台账数据
        /// <summary>
        /// 获取扣树台账数据
        /// </summary>
        /// <param name="model">扣树台账数据参数</param>
        /// <param name="totalRows">总记录数</param>
        /// <returns>扣树台账数据集合</returns>
        public List<TTestLedger> KSLedger(KSLedgerQueryParamModel model, out int totalRows)
        {
            // totalRows is set before any early return, so callers get 0 whenever the project
            // code, the records or the plans are missing.
            totalRows = 0;
            string projectCode = _ctx.rstb_Project.Where(t => t.projectId == model.projectId).Select(t => t.projectCode).FirstOrDefault();
            if (string.IsNullOrEmpty(projectCode))
                return new List<TTestLedger>();

            // A record belongs to the project when its serial number starts with the project code.
            var ksData = _ctx.rsview_KSData.Where(t => t.SerialNo.StartsWith(projectCode));
            if (!string.IsNullOrWhiteSpace(model.serialNo))
            {
                ksData = ksData.Where(t => t.SerialNo.StartsWith(model.serialNo.Trim()));
            }
            if (model.testDate != null)
            {
                // Only the calendar date is compared; the null check above means the ?? fallback
                // is never taken.
                ksData = ksData.Where(t => t.StartTime.Date == (model.testDate ?? DateTime.Parse("1970-1-1")).Date);
            }
            if (model.startMileage > 0)
            {
                // An end mileage below the start becomes start + 1, and this is written back into
                // the caller's model; for example, start 1200 and end 0 filter 1200 to 1201.
                if(model.endMileage < model.startMileage)
                {
                    model.endMileage = model.startMileage + 1;
                }
                ksData = ksData.Where(t => t.PointMileage >= model.startMileage && t.PointMileage <= model.endMileage);
            }

            // Materialises the records. Upload mode is "实时" when the creator name differs from
            // FactCode.Unknown and "人工" otherwise; TestDate comes from CreatTime, while the date
            // filter above used StartTime.
            var testDatas = ksData.Select(t => new
            {
                t.BasicInfoId,
                t.SerialNo,
                TestDate = t.CreatTime,
                t.Result,
                UploadMode = (t.CreaterName != FactCode.Unknown ? "实时" : "人工"),
                TestName = t.ShangGangZheng
            }).ToList();
            if (testDatas.Count == 0)
                return new List<TTestLedger>();

            // Plans are matched on exact serial number equality, whereas records above use a
            // prefix match.
            var testPlansQuery = _ctx.rstb_TestPlan.Where(t => t.projectId == model.projectId);
            if (!string.IsNullOrWhiteSpace(model.serialNo))
            {
                testPlansQuery = testPlansQuery.Where(t => t.serialNo == model.serialNo.Trim());
            }
            //扣树试验质量指标
            var ksQuotas = _ctx.rstb_TestPlanTestQuota.Where(t => t.TestModeCode.Equals(TestModeCodeTag.KS));
            //试验计划-扣树试验质量指标
            var plansWithKSQuota = testPlansQuery.Join(ksQuotas, rstb_TestPlan => rstb_TestPlan.planId, rstb_TestPlanTestQuota => rstb_TestPlanTestQuota.planId, (p, q) => new
            {
                planId = p.planId,
                projectId = p.projectId,
                serialNo = p.serialNo,
                mileageFlag = p.mileageFlag,
                startMileage = p.startMileage,
                endMileage = p.endMileage,
                design = q.design
            }).ToList();

            // A plan with several KS quotas appears once per quota here, so its ledger rows repeat
            // with each design value.
            if (plansWithKSQuota.Count() == 0)
                return new List<TTestLedger>();

            var viewDatas = new List<TestDataLedger>();
            foreach (var t in testDatas)
            {
                // Formatting the date as yyyy-MM-dd makes the grouping below per day rather than
                // per timestamp.
                viewDatas.Add(new TestDataLedger()
                {
                    BasicInfoId = t.BasicInfoId,
                    Result = t.Result,
                    SerialNo = t.SerialNo,
                    TestDate = t.TestDate.ToString("yyyy-MM-dd"),
                    TestName = t.TestName,
                    UploadMode = t.UploadMode
                });
            }
            // The three left joins keep every group and default missing counts to 0. Any result
            // that is neither Unqualified nor Timeout counts as qualified; for example, 5 records
            // with one unqualified and one timeout give TestNumber 5, Qualified 3, Unqualified 1
            // and Oth 1.
            var dayGroups =
             from g in viewDatas.GroupBy(t => new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode }).Select(
                 g => new { g.Key, TestNumber = g.Count() })
             join g0 in viewDatas.Where(t => t.Result != Convert.ToByte(PointResult.Unqualified) && t.Result != Convert.ToByte(PointResult.Timeout)).GroupBy(
             t => new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode }).Select(
             g0 => new { g0.Key, Qualified = g0.Count() })
             on new { g.Key.TestDate, g.Key.SerialNo, g.Key.TestName, g.Key.UploadMode } equals new { g0.Key.TestDate, g0.Key.SerialNo, g0.Key.TestName, g0.Key.UploadMode } into t0
             from t0_ in t0.DefaultIfEmpty()
             join g1 in viewDatas.Where(t => t.Result == Convert.ToByte(PointResult.Unqualified)).GroupBy(
             t => new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode })
             .Select(g1 => new { g1.Key, Unqualified = g1.Count() })
             on new { g.Key.TestDate, g.Key.SerialNo, g.Key.TestName, g.Key.UploadMode } equals new { g1.Key.TestDate, g1.Key.SerialNo, g1.Key.TestName, g1.Key.UploadMode } into t1
             from t1_ in t1.DefaultIfEmpty()
             join g2 in viewDatas.Where(t => t.Result == Convert.ToByte(PointResult.Timeout)).GroupBy(
             t => new { t.TestDate, t.SerialNo, t.TestName, t.UploadMode })
             .Select(g2 => new { g2.Key, Oth = g2.Count() })
             on new { g.Key.TestDate, g.Key.SerialNo, g.Key.TestName, g.Key.UploadMode } equals new { g2.Key.TestDate, g2.Key.SerialNo, g2.Key.TestName, g2.Key.UploadMode } into t2
             from t2_ in t2.DefaultIfEmpty()
             select new
             {
                 TestDate = g.Key.TestDate,
                 SerialNo = g.Key.SerialNo,
                 TestName = g.Key.TestName,
                 UploadMode = g.Key.UploadMode,
                 TestNumber = g.TestNumber,
                 Qualified = t0_ == null ? 0 : t0_.Qualified,
                 Unqualified = t1_ == null ? 0 : t1_.Unqualified,
                 Oth = t2_ == null ? 0 : t2_.Oth,
             };

            // A group matches when its serial number equals the plan's serial number followed by
            // the KS tag; groups with no such plan are dropped by this inner join.
            var ledgerRows = from h in plansWithKSQuota join g in dayGroups on h.serialNo + TestModeCodeTag.KS equals g.SerialNo
                      select new
                      {
                          mileageFlag = h.mileageFlag,
                          startMileage = h.startMileage,
                          endMileage = h.endMileage,
                          design = h.design,
                          TestDate = g.TestDate,
                          SerialNo = g.SerialNo,
                          TestName = g.TestName,
                          UploadMode = g.UploadMode,
                          TestNumber = g.TestNumber,
                          Qualified = g.Qualified,
                          Unqualified = g.Unqualified,
                          Oth = g.Oth
                      };

            // The count is taken before paging, so it covers all matching rows. Because the query
            // is deferred, it is evaluated again when the rows are listed.
            totalRows = ledgerRows.Count();
            // TestDate is a yyyy-MM-dd string, so descending string order is also
            // newest-date-first.
            ledgerRows = ledgerRows.OrderByDescending(d => d.TestDate);
            if (model.pageSize > 0 && model.pageIndex > 0)
            {
                // pageIndex is 1-based; pageSize 20 with pageIndex 3 skips 40 rows. If either
                // value is zero or less, every row is returned.
                ledgerRows = ledgerRows.Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize);
            }
            var data = ledgerRows.ToList();

            var list = new List<TTestLedger>();
            foreach (var item in data)
            {
                list.Add(new TTestLedger()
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
            // The list is empty when the page lies beyond the last row.
            return list;
        }
        #endregion
    }
}

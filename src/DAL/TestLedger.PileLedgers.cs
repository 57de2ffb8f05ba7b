/*
 * Builds each project's test ledger rows for pile and foundation tests by loading records from the
 * data views into memory and shaping them for display. The static load and high strain ledgers
 * give one row per record, newest first, and find the matching plan pile by plan id and pile
 * number. The integrity and foundation ledgers group the records and count the grades in each
 * group. PlanPiles and DPlans load the project's plan rows once per call, so all later matching
 * runs in memory rather than as further queries. Shared helpers format the upload mode, tester
 * names and mileage the same way for every ledger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaFen.IDAL;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;

namespace TaldaFen.DAL
{
    public partial class TestLedger : BaseDAL, ITestLedger
    {
        /// <summary>
        /// Each ledger method reads the instrument records of the project (through rsview_JyData,
        /// rsview_DyData, rsview_GyData and rsview_SbData, which join each record to the plan whose
        /// serial number it carries), newest test day first. JZ and GY give one row per pile; DY, SC,
        /// DZ and FH give one row per day, serial number, tester, upload mode and pile data, with
        /// the counts of that group. The core drilling ledgers (QZXLedger, DZXLedger) return an empty
        /// list: no table holds core drilling records.
        /// </summary>
        public List<QJZLedger> QJZLedger(Guid projectId)
        {
            // Loaded once, before the loop, so each record's pile lookup below searches this
            // in-memory list instead of querying the database again.
            var piles = PlanPiles(projectId);
            // Only the columns the ledger needs are projected, and ToList runs the query once; the
            // sorting and pile matching afterwards happen in memory.
            var data = _ctx.rsview_JyData.Where(t => t.projectId == projectId && t.SerialNo.EndsWith(TestModeCodeTag.JZ))
                .Select(t => new { t.planId, t.StartTime, t.SerialNo, t.CreaterName, t.testName, t.testName2, t.mileageFlag, t.startMileage, t.testTarget, t.PileNo, t.TestType, t.MaxLoad, t.RealValue, t.PileGrade })
                .ToList();

            var list = new List<QJZLedger>();
            // Rows come out in descending StartTime order, so two records on the same day are
            // still ordered by their time of day.
            foreach (var t in data.OrderByDescending(t => t.StartTime))
            {
                //桩的参数取自报检单中同桩号的桩
                var pile = piles.FirstOrDefault(p => p.planId == t.planId && p.pileNo == t.PileNo) ?? new rstb_TestPlanPile();
                // If no plan pile matches, the fallback pile has no load text, TryParse returns
                // false and designLoad stays 0; the same happens when pileLoad is not a number.
                float designLoad;
                float.TryParse(pile.pileLoad, out designLoad);
                list.Add(new QJZLedger()
                {
                    testDate = t.StartTime.ToString("yyyy-MM-dd"),
                    serialNo = t.SerialNo,
                    uploadMode = UploadMode(t.CreaterName),
                    testName = TestName(t.testName, t.testName2),
                    mileage = Mileage(t.mileageFlag, t.startMileage),
                    pireNo = t.testTarget,
                    pileNo = t.PileNo,
                    pileLength = pile.pileLength,
                    pileDiameter = pile.pileDiameter,
                    pileTong = pile.pileTong,
                    testType = t.TestType,
                    designLoad = designLoad,
                    maxLoad = t.MaxLoad,
                    eigenLoad = t.RealValue ?? 0,
                    result = t.PileGrade.ToString()
                });
            }
            return list;
        }

        /// <summary>
        /// PileLength is nullable in this view and becomes 0 when missing, so the shared PileRecord
        /// can hold a plain float.
        /// </summary>
        public List<QWZXLedger> QDYLedger(Guid projectId)
        {
            //桥梁工程（buildTypeCode Q）的低应变记录，Ⅰ～Ⅳ类桩为 PileGrade 1～4，其它（未判定）计入 oth
            return QWzxLedger(_ctx.rsview_DyData.Where(t => t.projectId == projectId && t.buildTypeCode == "Q")
                .Select(t => new PileRecord { TestTime = t.TestTime, SerialNo = t.SerialNo, CreaterName = t.CreaterName, testName = t.testName, testName2 = t.testName2, mileageFlag = t.mileageFlag, startMileage = t.startMileage, testTarget = t.testTarget, PileLength = t.PileLength ?? 0, PileDiameter = t.PileDiameter, ConcreteStrength = t.ConcreteStrength, PileGrade = t.PileGrade })
                .ToList());
        }

        /// <summary>
        /// Both views are projected into the same PileRecord class so that one grouping method,
        /// QWzxLedger, serves the low strain and sonic records alike.
        /// </summary>
        public List<QWZXLedger> QSCLedger(Guid projectId)
        {
            //桥梁工程的声测记录，分组和计数同 QDYLedger
            return QWzxLedger(_ctx.rsview_SbData.Where(t => t.projectId == projectId && t.buildTypeCode == "Q")
                .Select(t => new PileRecord { TestTime = t.TestTime, SerialNo = t.SerialNo, CreaterName = t.CreaterName, testName = t.testName, testName2 = t.testName2, mileageFlag = t.mileageFlag, startMileage = t.startMileage, testTarget = t.testTarget, PileLength = t.PileLength, PileDiameter = t.PileDiameter, ConcreteStrength = t.ConcreteStrength, PileGrade = t.PileGrade })
                .ToList());
        }

        /// <summary>
        /// 桥梁完整性台账（低应变、声测）：按实验日期、序列号、检测人、上传模式、里程、墩台和桩参数分组，统计Ⅰ～Ⅳ类桩及其它
        /// </summary>
        private static List<QWZXLedger> QWzxLedger(List<PileRecord> data)
        {
            // Records that share every key member, including the formatted names, mileage and the
            // pile length as text, collapse into one row. For example, a group with grades 1, 1,
            // 3, 0 and 7 gives testNumber 5, I 2, III 1 and oth 2.
            return data.GroupBy(t => new
            {
                TestDate = t.TestTime.ToString("yyyy-MM-dd"),
                t.SerialNo,
                TestName = TestName(t.testName, t.testName2),
                UploadMode = UploadMode(t.CreaterName),
                Mileage = Mileage(t.mileageFlag, t.startMileage),
                t.testTarget,
                PileLength = t.PileLength.ToString(),
                t.PileDiameter,
                t.ConcreteStrength
            }).OrderByDescending(g => g.Key.TestDate).Select(g => new QWZXLedger()
            {
                testDate = g.Key.TestDate,
                serialNo = g.Key.SerialNo,
                uploadMode = g.Key.UploadMode,
                testName = g.Key.TestName,
                mileage = g.Key.Mileage,
                pireNo = g.Key.testTarget,
                pileLength = g.Key.PileLength,
                pileDiameter = g.Key.PileDiameter,
                pileTong = g.Key.ConcreteStrength,
                testNumber = g.Count(),
                I = g.Count(t => t.PileGrade == 1),
                II = g.Count(t => t.PileGrade == 2),
                III = g.Count(t => t.PileGrade == 3),
                IV = g.Count(t => t.PileGrade == 4),
                oth = g.Count(t => t.PileGrade < 1 || t.PileGrade > 4)
            }).ToList();
        }

        /// <summary>
        /// 低应变、声测记录中台账所需的列
        /// </summary>
        private class PileRecord
        {
            /// <summary>
            /// Only TestTime's date part is used, in the grouping key, so records from different
            /// times on one day can share a row.
            /// </summary>
            public DateTime TestTime { get; set; }
            public string SerialNo { get; set; }
            public string CreaterName { get; set; }
            public string testName { get; set; }
            public string testName2 { get; set; }
            public string mileageFlag { get; set; }
            public int startMileage { get; set; }
            public string testTarget { get; set; }
            /// <summary>
            /// Converted to text in the grouping key, so lengths are grouped by their string form.
            /// </summary>
            public float PileLength { get; set; }
            public string PileDiameter { get; set; }
            public string ConcreteStrength { get; set; }
            /// <summary>
            /// A byte cannot be negative, so the "below 1" part of the oth count only ever matches
            /// grade 0.
            /// </summary>
            public byte PileGrade { get; set; }
        }

        public List<QGYLedger> QGYLedger(Guid projectId)
        {
            //一根桩一行：桩体质量为结论说明，设计荷载取自报检单中同桩号的桩，实验结论为 PileGrade
            var piles = PlanPiles(projectId);
            // PileLength is nullable here and is written as "0" when missing.
            var data = _ctx.rsview_GyData.Where(t => t.projectId == projectId && t.buildTypeCode == "Q")
                .Select(t => new { t.planId, t.TestTime, t.SerialNo, t.CreaterName, t.testName, t.testName2, t.mileageFlag, t.startMileage, t.testTarget, t.PileNo, t.PileLength, t.PileDiameter, t.ConcreteStrength, t.Result, t.RealValue, t.PileGrade })
                .ToList();

            var list = new List<QGYLedger>();
            foreach (var t in data.OrderByDescending(t => t.TestTime))
            {
                float designLoad;
                // When no plan pile matches, FirstOrDefault yields null, TryParse fails and
                // designLoad is 0.
                float.TryParse(piles.Where(p => p.planId == t.planId && p.pileNo == t.PileNo).Select(p => p.pileLoad).FirstOrDefault(), out designLoad);
                list.Add(new QGYLedger()
                {
                    testDate = t.TestTime.ToString("yyyy-MM-dd"),
                    serialNo = t.SerialNo,
                    uploadMode = UploadMode(t.CreaterName),
                    testName = TestName(t.testName, t.testName2),
                    mileage = Mileage(t.mileageFlag, t.startMileage),
                    pireNo = t.testTarget,
                    pileNo = t.PileNo,
                    pileLength = (t.PileLength ?? 0).ToString(),
                    pileDiameter = t.PileDiameter,
                    pileTong = t.ConcreteStrength,
                    pileQuality = t.Result,
                    designLoad = designLoad,
                    eigenLoad = t.RealValue ?? 0,
                    result = t.PileGrade.ToString()
                });
            }
            return list;
        }

        public List<QZXLedger> QZXLedger(Guid projectId)
        {
            return new List<QZXLedger>();
        }

        public List<DDZLedger> DDZLedger(Guid projectId)
        {
            // The project filter is not applied here; DJyLedger adds it to whichever query it
            // receives.
            return DJyLedger(projectId, _ctx.rsview_JyData.Where(t => t.SerialNo.EndsWith(TestModeCodeTag.DZ)));
        }

        public List<DDZLedger> DFHLedger(Guid projectId)
        {
            //复合地基记录与 FHListByPage 相同：地基试验且序列号以FH结尾
            return DJyLedger(projectId, _ctx.rsview_JyData.Where(t => t.IsGroundTest == 1 && t.SerialNo.EndsWith(TestModeCodeTag.FH)));
        }

        public List<DDYLedger> DDYLedger(Guid projectId)
        {
            //地基工程（buildTypeCode D）的低应变记录，单位工程和布桩形式取自地基报检单
            var plans = DPlans(projectId);
            // One shared placeholder plan is used for every record without a foundation plan, so
            // those records compare equal on the Plan key member and fall into the same groups.
            // Its pileType and pileLayout are the defaults of a new instance.
            var none = new rstb_DTestPlan();
            var data = _ctx.rsview_DyData.Where(t => t.projectId == projectId && t.buildTypeCode == "D")
                .Select(t => new { t.planId, t.TestTime, t.SerialNo, t.CreaterName, t.testName, t.testName2, t.mileageFlag, t.startMileage, t.PileLength, t.PileDiameter, t.ConcreteStrength, t.PileGrade })
                .ToList();

            // Grouping works like QWzxLedger, except that the pier column is replaced by the
            // plan's pile type and layout.
            return data.GroupBy(t => new
            {
                TestDate = t.TestTime.ToString("yyyy-MM-dd"),
                t.SerialNo,
                TestName = TestName(t.testName, t.testName2),
                UploadMode = UploadMode(t.CreaterName),
                Mileage = Mileage(t.mileageFlag, t.startMileage),
                Plan = plans.FirstOrDefault(p => p.planId == t.planId) ?? none,
                PileLength = (t.PileLength ?? 0).ToString(),
                t.PileDiameter,
                t.ConcreteStrength
            }).OrderByDescending(g => g.Key.TestDate).Select(g => new DDYLedger()
            {
                testDate = g.Key.TestDate,
                serialNo = g.Key.SerialNo,
                uploadMode = g.Key.UploadMode,
                testName = g.Key.TestName,
                mileage = g.Key.Mileage,
                pileType = g.Key.Plan.pileType,
                bzxs = g.Key.Plan.pileLayout,
                pileLength = g.Key.PileLength,
                pileDiameter = g.Key.PileDiameter,
                pileTong = g.Key.ConcreteStrength,
                testNumber = g.Count(),
                I = g.Count(t => t.PileGrade == 1),
                II = g.Count(t => t.PileGrade == 2),
                III = g.Count(t => t.PileGrade == 3),
                IV = g.Count(t => t.PileGrade == 4),
                oth = g.Count(t => t.PileGrade < 1 || t.PileGrade > 4)
            }).ToList();
        }

        public List<DZXLedger> DZXLedger(Guid projectId)
        {
            return new List<DZXLedger>();
        }

        /// <summary>
        /// 地基静载台账（单桩、复合地基）：按实验日期、序列号、检测人、上传模式和报检单的桩型、布桩形式、桩间距及同桩号桩的
        /// 设计荷载分组；承载等级 PileGrade 5 为合格，6 为不合格，其余计入 oth
        /// </summary>
        private List<DDZLedger> DJyLedger(Guid projectId, IQueryable<rsview_JyData> records)
        {
            // Plans and piles are loaded in full first so that the per-record lookups inside the
            // grouping key run in memory.
            var plans = DPlans(projectId);
            // Shared for the same reason as in DDYLedger: records without a plan all meet the same
            // instance and can group together.
            var none = new rstb_DTestPlan();
            var piles = PlanPiles(projectId);
            // The caller's query arrives without a project filter; it is added here before the
            // query runs.
            var data = records.Where(t => t.projectId == projectId)
                .Select(t => new { t.planId, t.StartTime, t.SerialNo, t.CreaterName, t.testName, t.testName2, t.mileageFlag, t.startMileage, t.PileNo, t.PileGrade })
                .ToList();

            // DesignLoad is kept as the raw load text, not parsed, and records whose piles carry
            // different load text land in different rows. For example, grades 5, 5, 6 and 2 give
            // testNumber 4, qualified 2, unqualified 1 and oth 1.
            return data.GroupBy(t => new
            {
                TestDate = t.StartTime.ToString("yyyy-MM-dd"),
                t.SerialNo,
                TestName = TestName(t.testName, t.testName2),
                UploadMode = UploadMode(t.CreaterName),
                Mileage = Mileage(t.mileageFlag, t.startMileage),
                Plan = plans.FirstOrDefault(p => p.planId == t.planId) ?? none,
                DesignLoad = piles.Where(p => p.planId == t.planId && p.pileNo == t.PileNo).Select(p => p.pileLoad).FirstOrDefault()
            }).OrderByDescending(g => g.Key.TestDate).Select(g => new DDZLedger()
            {
                testDate = g.Key.TestDate,
                serialNo = g.Key.SerialNo,
                uploadMode = g.Key.UploadMode,
                testName = g.Key.TestName,
                mileage = g.Key.Mileage,
                pileType = g.Key.Plan.pileType,
                bzxs = g.Key.Plan.pileLayout,
                designLoad = g.Key.DesignLoad,
                pileSpacing = g.Key.Plan.pileSpacing,
                testNumber = g.Count(),
                qualified = g.Count(t => t.PileGrade == 5),
                unqualified = g.Count(t => t.PileGrade == 6),
                oth = g.Count(t => t.PileGrade != 5 && t.PileGrade != 6)
            }).ToList();
        }

        /// <summary>
        /// 工程全部报检单的桩
        /// </summary>
        private List<rstb_TestPlanPile> PlanPiles(Guid projectId)
        {
            // The join to rstb_TestPlan limits the piles to plans of this project, since the pile
            // table is filtered through its plan's projectId.
            return (from p in _ctx.rstb_TestPlanPile
                    join t in _ctx.rstb_TestPlan on p.planId equals t.planId
                    where t.projectId == projectId
                    select p).ToList();
        }

        /// <summary>
        /// 工程的地基报检单
        /// </summary>
        private List<rstb_DTestPlan> DPlans(Guid projectId)
        {
            // This filters by project through the parent rstb_TestPlan row, the same way PlanPiles
            // does.
            return (from d in _ctx.rstb_DTestPlan
                    join t in _ctx.rstb_TestPlan on d.planId equals t.planId
                    where t.projectId == projectId
                    select d).ToList();
        }

        private static string UploadMode(string createrName)
        {
            // Any creator name other than FactCode.Unknown, including null, gets the first label;
            // only an exact match gets the second.
            return createrName != FactCode.Unknown ? "实时" : "人工";
        }

        private static string TestName(string testName, string testName2)
        {
            // The separator is added only when testName2 has text. For example, "A" and "B" give
            // "A、B", while "A" with a null or empty second name gives "A".
            return string.Format("{0}{1}{2}", testName, string.IsNullOrEmpty(testName2) ? "" : "、", testName2 ?? "");
        }

        private static string Mileage(string mileageFlag, int startMileage)
        {
            // The mileage is divided by 1000 and written with a literal plus sign between two
            // three-digit groups, dropping trailing zeros in the fraction. For example, 1500
            // becomes 1.5, which is written as "000+001.5" after the flag.
            return string.Format("{0}{1}", mileageFlag, (startMileage / 1000F).ToString("000+000.###"));
        }
    }
}

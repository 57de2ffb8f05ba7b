/**
* 功能描述：检测计划台账业务的DA，使用视图
* 检测台账视图：rsview_DPlanLedger DPlanLedger     
* 探伤台账视图：rsview_TPlanLedger TPlanLedger
* 静载台账视图：rsview_QPlanLedger QPlanLedger
*/
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaFen.IDAL;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;

namespace TaldaFen.DAL
{
    /// <summary>
    /// Each ledger follows the same path through its view. It filters by project, optionally
    /// filters by code, counts, orders by serialNo and optionally pages. It then turns each row
    /// into a ledger model with a combined test date text and formatted mileage.
    /// </summary>
    public class PlanLedger : BaseDAL, IPlanLedger
    {
        /// <summary>从时间字符串列表中找到时间最小的那一个字符串返回，空值和非法时间忽略，都无效时返回空字符串</summary>
        private string GetMinDateStr(List<string> list)
        {
            // Returns the original text of the earliest parseable entry, not a reformatted value,
            // and an empty string when no entry parses.
            string result = string.Empty;
            // Starting at MaxValue lets the first parsed date always win the first comparison.
            DateTime min = DateTime.MaxValue; //最小时间初始为最大值
            // The initial value is never read, because TryParse overwrites it before each
            // comparison.
            DateTime value = DateTime.Now; //时间格式列表转换后对应时间字符串的时间格式化值
            foreach (string dt in list)
            {
                //空值不处理
                if (!string.IsNullOrWhiteSpace(dt))
                {
                    //时间能成功转换 且 小于最小时间
                    if (DateTime.TryParse(dt, out value) && value < min)
                    {
                        // The strict less-than keeps the first entry when two entries parse to the
                        // same moment.
                        min = value;
                        result = dt;
                    }
                }
            }
            return result;
        }

        /// <summary>从时间字符串列表中找到时间最大的那一个字符串返回，空值和非法时间忽略，都无效时返回空字符串</summary>
        private string GetMaxDateStr(List<string> list)
        {
            string result = string.Empty;
            // Starting at MinValue lets the first parsed date always win the first comparison.
            DateTime max =  DateTime.MinValue; //最大时间初始为最小值
            DateTime value = DateTime.Now; //时间格式列表转换后对应时间字符串的时间格式化值
            foreach (string dt in list)
            {
                //空值不处理
                if (!string.IsNullOrWhiteSpace(dt))
                {
                    //时间能成功转换 且 大于最大时间
                    if (DateTime.TryParse(dt, out value) && value > max)
                    {
                        // The strict greater-than keeps the first entry when two entries parse to
                        // the same moment.
                        max = value;
                        result = dt;
                    }
                }
            }
            return result;
        }

        /// <summary>静载台账</summary>
        /// <param name="model">静载台账查询参数模型： 工程ID和计划编码模糊查询条件</param>
        /// <param name="totalRows">静载台账总行数(模型中要求初始化了分页参数)</param>
        public List<QPlanLedger> QList(PlanLedgerQueryParamModel model, out int totalRows)
        {
            var q = _ctx.rsview_QPlanLedger.Where(t => t.projectId == model.projectId);
            if (!string.IsNullOrWhiteSpace(model.planCode))
            {
                // The search text is matched as a substring of either planCode or serialNo, so one
                // input finds rows by either field.
                q = q.Where(t => t.planCode.Contains(model.planCode) || t.serialNo.Contains(model.planCode));
            }
            // Counting before Skip and Take gives the full filtered total that the pager needs.
            totalRows = q.Count(); //排序前获取总行数
            q = q.OrderBy(t => t.serialNo); //默认排序
            //存在分页条件
            if (model.pageIndex > 0 && model.pageSize > 0)
            {
                // With pageSize 10 and pageIndex 2 this skips 10 rows and takes rows 11 to 20 in
                // serialNo order. When either value is zero or negative, all filtered rows are
                // returned.
                q = q.Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize);
            }
            // The query runs against the database here, and everything after this line works in
            // memory.
            var list = q.ToList();
            List<QPlanLedger> result = new List<QPlanLedger>();
            foreach (var item in list)
            {
                // Takes the earliest of the four start strings and the latest of the four end
                // strings, ignoring blank and unparseable ones.
                string min = GetMinDateStr(new List<string>() { item.dyMinDate, item.gyMinDate, item.jzMinDate, item.sbMinDate });
                string max = GetMaxDateStr(new List<string>() { item.dyMaxDate, item.gyMaxDate, item.jzMaxDate, item.sbMaxDate });
                // Different ends give "min~max", and equal ends give the single value. If only min
                // parses, e.g. min "x" and max "", the result is "x~"; if neither parses, it is
                // empty.
                string testDate = min != max ? $"{min}~{max}" : min;
                int dy = 0, gy = 0, jz = 0, sc = 0;
                // Only the first two characters of testMode choose which counter receives total. A
                // null total counts as 0, and an unmatched prefix leaves all four counters at
                // zero.
                switch (item.testMode.Substring(0, 2))
                {
                    case "JZ":
                        jz = item.total ?? 0; break;
                    case "DY":
                        dy = item.total ?? 0; break;
                    case "GY":
                        gy = item.total ?? 0; break;
                    case "SC":
                        sc = item.total ?? 0; break;
                    default:
                        break;
                }
                // The zx fields are always zero, and nullable grade counts default to 0. Mileage
                // is mileageFlag followed by startMileage divided by 1000 and formatted with six
                // integer digit placeholders, a literal '+' and up to three decimals. A missing
                // reportCode or reportDate becomes an empty string.
                result.Add(new QPlanLedger()
                {
                    dy = dy, gy = gy, jz = jz, sc = sc, zx = 0, zxExt = 0f,
                    zxed = 0, zxExted = 0f, dyed = item.dyed, gyed = item.gyed, gyuq = item.gyun,
                    I = item.i ?? 0, II = item.ii ?? 0, III = item.iii ?? 0, IV = item.iv ?? 0,
                    jzed = item.jzed, jzuq = item.jzun, pierNo = item.testTarget,
                    sced = item.sbed, planCode = item.planCode,
                    mileage = $"{item.mileageFlag}{(item.startMileage / 1000f).ToString("000+000.###")}",
                    planId = item.planId, reportCode = item.reportCode ?? "",
                    reportDate = item.reportDate?.ToString("yyyy-MM-dd") ?? "", serialNo = item.serialNo, testDate = testDate
                });
            }
            return result;
        }

        /// <summary>静载台账(全部数据)</summary>
        /// <param name="projectId">工程ID</param>
        public List<QPlanLedger> QList(Guid projectId)
        {
            int rows = 0;  //接收总行数
            // Only projectId is set, so planCode and the paging values keep the model defaults;
            // blank text and non-positive page values return every row of the project.
            var p = new PlanLedgerQueryParamModel() { projectId = projectId };
            // The total row count comes back through rows and is not used.
            return this.QList(p, out rows);
        }


        /// <summary>探伤台账</summary>
        /// <param name="model">探伤台账查询参数模型： 工程ID和计划编码模糊查询条件</param>
        /// <param name="totalRows">探伤台账总行数(模型中要求初始化了分页参数)</param>
        public List<TPlanLedger> TList(PlanLedgerQueryParamModel model, out int totalRows)
        {
            var q = _ctx.rsview_TPlanLedger.Where(t => t.projectId == model.projectId);
            if (!string.IsNullOrWhiteSpace(model.planCode))
            {
                // The substring filter works the same way as in the static load ledger.
                q = q.Where(t => t.planCode.Contains(model.planCode) || t.serialNo.Contains(model.planCode));
            }
            // The count is taken before paging so it reflects all filtered rows.
            totalRows = q.Count(); //排序前获取总行数
            q = q.OrderBy(t => t.serialNo); //默认排序
            //存在分页条件
            if (model.pageIndex > 0 && model.pageSize > 0)
            {
                q = q.Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize);
            }
            var list = q.ToList();
            List<TPlanLedger> result = new List<TPlanLedger>();
            foreach (var item in list)
            {
                // The start and end candidates come from three date pairs in the view row.
                string min = GetMinDateStr(new List<string>() { item.minKsDate, item.minYsDate, item.minEdDate });
                string max = GetMaxDateStr(new List<string>() { item.maxKsDate, item.maxYsDate, item.maxEdDate });
                // The date text is built the same way as in QList: "min~max", a single value, or
                // empty.
                string testDate = min != max ? $"{min}~{max}" : min;
                // mileageExt is the span divided by 1000, e.g. start 1200 and end 3700 give 2.5.
                // mileage shows both ends in the shared format joined by '-', and each end carries
                // its own mileageFlag.
                result.Add(new TPlanLedger()
                {
                    ed = item.ed, eded = item.eded, eduq = item.eduq, ev = item.ev, eved = item.eved, evuq = item.evuq,
                    ks = item.ks, ksed = item.ksed, ksuq = item.ksuq, kx = item.kx, kxed = item.kxed, kxuq = item.kxuq,
                    planCode = item.planCode, mileageExt = (item.endMileage - item.startMileage) / 1000f,
                    mileage = $"{item.mileageFlag}{(item.startMileage / 1000f).ToString("000+000.###")}-{item.mileageFlag}{(item.endMileage / 1000f).ToString("000+000.###")}",
                    planId = item.planId,
                    reportCode = item.reportCode ?? "", reportDate = item.reportDate?.ToString("yyyy-MM-dd") ?? "",
                    serialNo = item.serialNo, testDate = testDate, xm = item.xm, xmed = item.xmed, xmuq = item.xmuq,
                    ys = item.ys, ysed = item.ysed, ysuq = item.ysuq
                });
            }
            return result;
        }

        /// <summary>探伤台账(全部数据)</summary>
        /// <param name="projectId">工程ID</param>
        public List<TPlanLedger> TList(Guid projectId)
        {
            int rows = 0;  //接收总行数
            // Leaves paging and planCode at the model defaults so the call returns every row for
            // the project.
            var p = new PlanLedgerQueryParamModel() { projectId = projectId };
            return this.TList(p, out rows);
        }


        /// <summary>检测台账</summary>
        /// <param name="model">检测台账查询参数模型： 工程ID和计划编码模糊查询条件</param>
        /// <param name="totalRows">检测台账总行数(模型中要求初始化了分页参数)</param>
        public List<DPlanLedger> DList(PlanLedgerQueryParamModel model, out int totalRows)
        {
            var q = _ctx.rsview_DPlanLedger.Where(t => t.projectId == model.projectId);
            if (!string.IsNullOrWhiteSpace(model.planCode))
            {
                // The substring filter on planCode or serialNo matches the other two ledgers.
                q = q.Where(t => t.planCode.Contains(model.planCode) || t.serialNo.Contains(model.planCode));
            }
            // The count is taken before paging so the pager gets the full filtered total.
            totalRows = q.Count(); //排序前获取总行数
            q = q.OrderBy(t => t.serialNo); //默认排序
            //存在分页条件
            if (model.pageIndex > 0 && model.pageSize > 0)
            {
                q = q.Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize);
            }
            var list = q.ToList();
            List<DPlanLedger> result = new List<DPlanLedger>();
            foreach (var item in list)
            {
                // The candidates come from three start and end pairs, the same ones combined into
                // testDate below.
                string min = GetMinDateStr(new List<string>() { item.dyMinDate, item.fhMinDate, item.dzMinDate });
                string max = GetMaxDateStr(new List<string>() { item.dyMaxDate, item.fhMaxDate, item.dzMaxDate });
                string testDate = min != max ? $"{min}~{max}" : min;
                int dy = 0, fh = 0, dz = 0;
                // Unlike QList, the whole testMode value is compared, so only exact matches fill a
                // counter.
                switch (item.testMode)
                {
                    case "DZ":
                        dz = item.total ?? 0; break;
                    case "DY":
                        dy = item.total ?? 0; break;
                    case "FH":
                        fh = item.total ?? 0; break;
                    default:
                        break;
                }
                result.Add(new DPlanLedger()
                {
                    pileType = item.pileType, bzxs = item.pileLayout,
                    dy = dy, fh = fh, dz = dz, zx = 0, zxExt = 0f, zxed = 0, zxExted = 0f, dyed = item.dyed, fhed = item.fhed, fhuq = item.fhun,
                    I = item.i, II = item.ii, III = item.iii, IV = item.iv, dzed = item.dzed, dzuq = item.dzun,
                    planCode = item.planCode,
                    mileage = item.testTarget ?? $"{item.mileageFlag}{(item.startMileage/1000f).ToString("000+000.###")}-{item.mileageFlag}{(item.endMileage / 1000f).ToString("000+000.###")}",
                    planId = item.planId, reportCode = item.reportCode ?? "",
                    reportDate = item.reportDate?.ToString("yyyy-MM-dd") ?? "", serialNo = item.serialNo,
                    testDate = testDate
                });
            }
            return result;
        }

        /// <summary>检测台账(全部数据)</summary>
        /// <param name="projectId">工程ID</param>
        public List<DPlanLedger> DList(Guid projectId)
        {
            int rows = 0;  //接收总行数
            // Only projectId is set, so the paging branch and the planCode filter are skipped
            // unless the model defaults enable them.
            var p = new PlanLedgerQueryParamModel() { projectId = projectId };
            return this.DList(p, out rows);
        }
    }
}

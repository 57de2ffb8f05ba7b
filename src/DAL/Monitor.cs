/*
 * Builds a monitoring snapshot of recent field test records for one project (xmId), limited to the
 * work sites the session account is allowed to see. TestingAndHours resolves the project, derives
 * the visible site ids from the session's limit flag, master flag and company type, and then fills
 * each requested test category by calling one private query per category. The YS, KS and ED
 * queries keep build type "T" plans and match records to them by a 15-character serial-number
 * prefix. The JZ, DY, GY and SC queries read views that already carry projectId and keep build
 * type "Q" sites. Each query applies validity, an optional company filter and a time window before
 * joining and mapping into lite DTOs.
 */
using TaldaFen.Common;
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
namespace TaldaFen.DAL
{
    /// <summary>
    /// All queries run against _ctx, which is not declared here and so comes from BaseDAL; this
    /// class keeps no fields of its own, so every call starts from the current session and the
    /// passed model only.
    /// </summary>
    public class Monitor : BaseDAL, IMonitor
    {
        /// <summary>
        /// Returns a MonitorViewModel for model.xmId and throws CustomDataNullException when no
        /// project row has that id. If the account can see no sites, the model comes back with only
        /// xmId and xmName set. Otherwise each test-data list that was asked for is filled, and
        /// lists that were not asked for keep whatever MonitorViewModel gives them by default.
        /// </summary>
        public MonitorViewModel TestingAndHours(MonitorQueryParamModel model)
        {
            //查项目监控参数
            ValueNameViewModel xmName;
            // Starts empty on purpose: a company type that no switch case lists leaves it empty,
            // and the Count check further down then returns early instead of querying.
            List<Guid> projectIds = new List<Guid>();
            // The session supplies every access rule used below: isLimit, isMaster, comType,
            // comId, accountId and comCode. comType is upper-cased inside both limited branches,
            // so a null comType throws NullReferenceException there, but not for unlimited
            // accounts.
            AccountSession user = SessionHelper.GetAccountSession();

            // Created before the lookup so the early returns can hand back a partly filled object.
            MonitorViewModel result = new MonitorViewModel();
            // value holds the project code, which the YS, KS and ED queries use as the SerialNo
            // prefix, and name holds the display name. FirstOrDefault yields null when xmId
            // matches no row, which the next check turns into an exception.
            xmName = _ctx.rstb_XMProject
                .Where(t => t.projectXMId == model.xmId)
                .Select(t => new ValueNameViewModel() { value = t.projectXMCode, name = t.projectXMName })
                .FirstOrDefault();

            if (xmName == null)
            {
                // The argument names the offending input field, so callers can tell which
                // parameter had no matching data.
                throw new CustomDataNullException("xmId");
            }

            // Set only after the project is confirmed to exist, so a thrown lookup never leaves a
            // half-filled result behind.
            result.xmId = model.xmId;
            result.xmName = xmName.name;

            // There are three visibility tiers. Unlimited accounts see every site of the project.
            // Limited master accounts see the sites linked to their company. Other limited
            // accounts see only the sites linked to themselves personally.
            if (!user.isLimit)
            {
                // No company or person filter applies here, so every rstb_Project row under this
                // xmId is visible, whatever the account's comType.
                projectIds = _ctx.rstb_Project
                    .Where(t => t.xmId == model.xmId)
                    .Select(t => t.projectId)
                    .ToList();

            }
            else if (user.isMaster)
            {
                // All seven cases run the same query on rsview_XMProjectCom with the same xmId and
                // comId filter. The switch therefore only decides which company types get any
                // sites at all; any other type keeps the empty list.
                switch (user.comType.ToUpper())
                {
                    case "SG":
                        // The company view links projects to companies, so one site can appear
                        // here once per linked company row that matches.
                        projectIds = _ctx.rsview_XMProjectCom
                            .Where(t => t.xmId == model.xmId && t.comId == user.comId)
                            .Select(t => t.projectId)
                            .ToList();
                        break;
                    case "SJ":
                        projectIds = _ctx.rsview_XMProjectCom
                          .Where(t => t.xmId == model.xmId && t.comId == user.comId)
                          .Select(t => t.projectId)
                          .ToList();
                        break;
                    case "JL":
                        projectIds = _ctx.rsview_XMProjectCom
                         .Where(t => t.xmId == model.xmId && t.comId == user.comId)
                         .Select(t => t.projectId)
                         .ToList();
                        break;
                    case "JC":
                        projectIds = _ctx.rsview_XMProjectCom
                        .Where(t => t.xmId == model.xmId && t.comId == user.comId)
                        .Select(t => t.projectId)
                        .ToList();
                        break;
                    case "JS":
                        projectIds = _ctx.rsview_XMProjectCom
                        .Where(t => t.xmId == model.xmId && t.comId == user.comId)
                        .Select(t => t.projectId)
                        .ToList();
                        break;
                    case "JD":
                        projectIds = _ctx.rsview_XMProjectCom
                        .Where(t => t.xmId == model.xmId && t.comId == user.comId)
                        .Select(t => t.projectId)
                        .ToList();
                        break;
                    case "ZX":
                        projectIds = _ctx.rsview_XMProjectCom
                         .Where(t => t.xmId == model.xmId && t.comId == user.comId)
                         .Select(t => t.projectId)
                         .ToList();
                        break;
                }
            }
            else
            {
                // Each company type reads its own per-person view. On top of the project and
                // company, these views also require personId to equal the session accountId, so a
                // non-master user sees only the sites assigned to them.
                switch (user.comType.ToUpper())
                {
                    case "SG":
                        // As in every case below, an unlisted or misspelled comType falls through
                        // with no case taken, and the list stays empty.
                        projectIds = _ctx.rsview_XMPersonSgbProject
                            .Where(t => t.xmId == model.xmId && t.comId == user.comId && t.personId == user.accountId)
                            .Select(t => t.projectId)
                            .ToList();
                        break;
                    case "SJ":
                        projectIds = _ctx.rsview_XMPersonSjbProject
                          .Where(t => t.xmId == model.xmId && t.comId == user.comId && t.personId == user.accountId)
                            .Select(t => t.projectId)
                          .ToList();
                        break;
                    case "JL":
                        projectIds = _ctx.rsview_XMPersonJlbProject
                         .Where(t => t.xmId == model.xmId && t.comId == user.comId && t.personId == user.accountId)
                            .Select(t => t.projectId)
                         .ToList();
                        break;
                    case "JC":
                        projectIds = _ctx.rsview_XMPersonJcbProject
                        .Where(t => t.xmId == model.xmId && t.comId == user.comId && t.personId == user.accountId)
                            .Select(t => t.projectId)
                        .ToList();
                        break;
                    case "JS":
                        projectIds = _ctx.rsview_XMPersonJsbProject
                        .Where(t => t.xmId == model.xmId && t.comId == user.comId && t.personId == user.accountId)
                            .Select(t => t.projectId)
                        .ToList();
                        break;
                    case "JD":
                        projectIds = _ctx.rsview_XMPersonJdbProject
                        .Where(t => t.xmId == model.xmId && t.comId == user.comId && t.personId == user.accountId)
                            .Select(t => t.projectId)
                        .ToList();
                        break;
                    case "ZX":
                        projectIds = _ctx.rsview_XMPersonZxbProject
                         .Where(t => t.xmId == model.xmId && t.comId == user.comId && t.personId == user.accountId)
                            .Select(t => t.projectId)
                         .ToList();
                        break;
                }
            }

            // With no visible sites, no test query is worth running. The caller gets the project
            // id and name with no test lists filled.
            if (projectIds.Count == 0)
            {
                // Returns before any test list is assigned, so callers must treat unassigned lists
                // the same as no data.
                return result;
            }

            // Only when comType equals ComTypeTag.检测 exactly is the company code passed down, so
            // only then are records narrowed to that company. The comparison is case-sensitive,
            // unlike the upper-cased switches above. For every other type the empty string
            // switches that filter off in each query.
            string comCode = user.comType == ComTypeTag.检测 ? user.comCode : "";

            // Folds the nullable hour into a non-negative count. For example, hour 6 gives 6, hour
            // -3 gives 0, and null gives 0 because null > 0 is false. Zero later means either
            // "flagged rows only" or the 24-hour default, depending on the query.
            int hours = model.hour > 0 ? model.hour ?? 0 : 0;

            // A null, empty or all-whitespace testMode fills all seven categories. A non-empty
            // testMode fills only the codes it lists.
            if (string.IsNullOrWhiteSpace(model.testMode))
            {
                //无方式
                result.YSTestData = YSTestData(projectIds, xmName.value, false, hours, comCode);

                // Only KS and JZ are called with isTesting true. In those two, hours 0 returns
                // only records flagged IsTesting == 1, with no time limit. The five queries called
                // with false fall back to the last 24 hours instead.
                result.KSTestData = KSTestData(projectIds, xmName.value, true, hours, comCode);

                result.EDTestData = EDTestData(projectIds, xmName.value, false, hours, comCode);

                // The JZ, DY, GY and SC queries take the project id rather than the code, because
                // their views carry projectId and xmId directly instead of a serial-number prefix.
                result.JZTestData = JZTestData(projectIds, model.xmId, true, hours, comCode);

                result.DYTestData = DYTestData(projectIds, model.xmId, false, hours, comCode);

                result.GYTestData = GYTestData(projectIds, model.xmId, false, hours, comCode);

                // SC is the last of the seven. Each call runs its own database round trips, so
                // filling all categories costs several queries in a row.
                result.SCTestData = SCTestData(projectIds, model.xmId, false, hours, comCode);
            }
            else
            {
                // Codes are upper-cased but not trimmed. For example, "ys,ks" yields "YS" and
                // "KS", while "ys, ks" yields "YS" and " KS", and the second one matches no case.
                string[] testModes = model.testMode.ToUpper().Split(',');
                // Codes are handled in the order given. Each one triggers its query again, so a
                // repeated code such as "YS,YS" runs the YS query twice, and the second result
                // replaces the first.
                foreach (var item in testModes)
                {
                    // Unknown codes match no case and are skipped silently, so a testMode made
                    // only of unknown codes returns the project name with no test lists filled.
                    switch (item)
                    {
                        case "YS":
                            result.YSTestData = YSTestData(projectIds, xmName.value, false, hours, comCode);
                            break;
                        case "KS":
                            result.KSTestData = KSTestData(projectIds, xmName.value, true, hours, comCode);
                            break;
                        case "ED":
                            result.EDTestData = EDTestData(projectIds, xmName.value, false, hours, comCode);
                            break;
                        case "JZ":
                            result.JZTestData = JZTestData(projectIds, model.xmId, true, hours, comCode);
                            break;
                        case "DY":
                            result.DYTestData = DYTestData(projectIds, model.xmId, false, hours, comCode);
                            break;
                        case "GY":
                            result.GYTestData = GYTestData(projectIds, model.xmId, false, hours, comCode);
                            break;
                        case "SC":
                            result.SCTestData = SCTestData(projectIds, model.xmId, false, hours, comCode);
                            break;
                    }
                }
            }

            // The view model holds only the lists that were filled. No totals or counts are worked
            // out here.
            return result;
        }
        #region 监控
        #region 压实数据

        /// <summary>
        /// 压实数据
        /// </summary>
        /// <param name="projectIds">工点标识</param>
        /// <param name="xmCode">项目编码</param>
        /// <param name="isTesting">正在检测</param>
        /// <param name="hours">小时范围</param>
        /// <param name="comCode">企业标识</param>
        private List<YSTestLiteInfo> YSTestData(List<Guid> projectIds, string xmCode, bool isTesting, int hours, string comCode)
        {
            // Any failure inside surfaces to the caller as a plain Exception that carries only the
            // original message text.
            try
            {
                // This guard returns empty when hours is 0 and isTesting is true. TestingAndHours
                // always passes false for YS, so it never triggers from there.
                if (isTesting && hours.Equals(0))
                {
                    return new List<YSTestLiteInfo>();
                }

                // Keeps valid rows whose SerialNo begins with the project code. This prefix is
                // what ties a record to the project, since rstb_YSData is not filtered by
                // projectId.
                var sql = _ctx.rstb_YSData
                    .Where(t => t.IsValid == 1 && t.SerialNo.StartsWith(xmCode));

                // The filter is added only when comCode is non-empty, so an empty comCode returns
                // records from every company.
                if (!string.IsNullOrEmpty(comCode))
                {
                    //企业数量巨大，会影响效率，优先级设置成最后一个筛选条件
                    sql = sql.Where(t => t.ComCode == comCode);
                }

                // hours 6 keeps rows whose StartTime falls within the last 6 hours of
                // DateTime.Now. With hours 0 the window is 24 hours, so the same call never
                // returns records older than that.
                if (hours > 0)
                {
                    sql = sql.Where(t => t.StartTime >= DateTime.Now.AddHours(-hours));
                }
                else
                {
                    sql = sql.Where(t => t.StartTime >= DateTime.Now.AddHours(-24));
                }

                // Still an IQueryable, so the projection, both joins and the filters above combine
                // into a single query, run by the ToList after the record join.
                var rstb_YSData = sql.Select(t => new
                {
                    t.BasicInfoId,
                    t.TestCode,
                    t.TestWay,
                    t.PointMileage,
                    t.PointMileageFlag,
                    t.Direction,
                    t.GpsIsValid,
                    t.GpsLatitude,
                    t.GpsLongitude,
                    t.KysDesign,
                    t.KysReal,
                    t.Result,
                    t.SerialNo,
                    t.MachineId,
                });

                // Both sides are limited to build type "T" and to the visible site ids. Sites of
                // any other build type therefore drop out, even when they are visible.
                var rstb_Project = _ctx.rstb_Project.Where(t => t.buildTypeCode == "T" && projectIds.Contains(t.projectId));
                var rstb_TestPlan = _ctx.rstb_TestPlan.Where(t => t.buildTypeCode == "T" && projectIds.Contains(t.projectId));

                // Inner join on projectId, giving one row per plan of each visible "T" site, along
                // with the site's name.
                var rstb_YSTestPlan = rstb_Project.Join(rstb_TestPlan, rstb_Project => rstb_Project.projectId
                    , rstb_TestPlan => rstb_TestPlan.projectId
                    , (a, b) => new
                    {
                        a.projectId,
                        a.projectName,
                        b.planId,
                        b.planCode,
                        b.mileageFlag,
                        b.startMileage,
                        b.endMileage,
                        b.serialNo
                    });

                // A record matches a plan when the first 15 characters of its SerialNo equal the
                // plan's serialNo. Records with no such plan are dropped, and a record matching
                // several plans appears once per plan.
                var data = rstb_YSData.Join(rstb_YSTestPlan, d => d.SerialNo.Substring(0, 15)
                    , t => t.serialNo
                    , (d, p) => new
                    {
                        d.BasicInfoId,
                        d.GpsIsValid,
                        d.GpsLatitude,
                        d.GpsLongitude,
                        p.planCode,
                        p.serialNo,
                        p.projectId,
                        p.planId,
                        p.projectName,
                        d.Result,
                        d.TestWay,
                        d.PointMileageFlag,
                        d.PointMileage,
                        d.Direction,
                        d.MachineId
                    })
                    .ToList();

                // The list is built from the joined rows in the order the query returned them. No
                // sorting is applied.
                List<YSTestLiteInfo> result = new List<YSTestLiteInfo>();

                foreach (var item in data)
                {
                    // GPS coordinates default to 0 when null, and isTesting is always 0 for this
                    // category. For mileage, PointMileage 12345678 becomes 12345.678, which the
                    // format "#000+000.###" renders as 012+345.678. The flag goes in front and the
                    // direction behind, with the decimal separator taken from the current culture.
                    result.Add(new YSTestLiteInfo
                    {
                        basicInfoId = item.BasicInfoId,
                        GpsIsValide = item.GpsIsValid,
                        GpsLatitude = item.GpsLatitude ?? 0,
                        GpsLongitude = item.GpsLongitude ?? 0,
                        isTesting = 0,
                        machineId = item.MachineId,
                        planCode = item.planCode,
                        projectId = item.projectId,
                        planId = item.planId,
                        serialNo = item.serialNo,
                        projectName = item.projectName,
                        buildTypeCode = "T",
                        result = item.Result,
                        testWay = item.TestWay,
                        mileage = string.Format("{0}{1}{2}", item.PointMileageFlag, (item.PointMileage / 1000d).ToString("#000+000.###"), item.Direction),
                    });
                }

                // An empty list means no matching records were found; failures throw instead.
                return result;
            }
            catch (Exception ex)
            {
                // Wrapping keeps the message but replaces the exception type and stack trace.
                throw new Exception(ex.Message);
            }
        }

        #endregion
        #region 快速压实
        /// <summary>
        /// 快速压实
        /// </summary>
        /// <param name="projectIds">工点标识</param>
        /// <param name="xmCode">项目编码</param>
        /// <param name="isTesting">正在检测</param>
        /// <param name="hours">小时范围</param>
        /// <param name="comCode">企业标识</param>
        private List<KSTestLiteInfo> KSTestData(List<Guid> projectIds, string xmCode, bool isTesting, int hours, string comCode)
        {
            // Any failure, including the in-memory join below, reaches the caller as a plain
            // Exception carrying only the message.
            try
            {
                // Quick-compaction records are tied to the project only through the SerialNo
                // prefix, in the same way as YS.
                var sql = _ctx.rsdata_K3_BasicInfo
                        .Where(t => t.IsValid == 1 && t.SerialNo.StartsWith(xmCode));

                if (!string.IsNullOrEmpty(comCode))
                {
                    //企业数量巨大，会影响效率，优先级设置成最后一个筛选条件
                    sql = sql.Where(t => t.ComCode == comCode);
                }

                // Four cases. With testing and hours, flagged rows are kept alongside rows updated
                // within the window: hours 6 keeps IsTesting == 1 rows of any age plus rows
                // updated in the last 6 hours. Without testing, only the window applies. With
                // testing and hours 0, only flagged rows are kept. In the remaining case the
                // window is 24 hours.
                if (isTesting && hours > 0)
                {
                    sql = sql.Where(t => t.IsTesting == 1 || t.UpdateTime >= DateTime.Now.AddHours(-hours));
                }
                else if (!isTesting && hours > 0)
                {
                    sql = sql.Where(t => t.UpdateTime >= DateTime.Now.AddHours(-hours));
                }
                else if (isTesting && hours == 0)
                {
                    // TestingAndHours calls KS with isTesting true, so hours 0 lands here. Only
                    // rows flagged as testing are kept, however old they are.
                    sql = sql.Where(t => t.IsTesting == 1);
                }
                else
                {
                    sql = sql.Where(t => t.UpdateTime >= DateTime.Now.AddHours(-24));
                }

                // ToList runs the record query now, so the join below happens in memory rather
                // than in the database.
                var rsdata_K3_BasicInfo = sql.Select(t => new
                {
                    t.BasicInfoId,
                    t.PlanCode,
                    t.SerialNo,
                    t.TestWay,
                    t.PointMileage,
                    t.PointMileageFlag,
                    t.Direction,
                    t.GpsIsValid,
                    t.GpsLatitude,
                    t.GpsLongitude,
                    t.KdjDesign,
                    t.KdjReal,
                    t.Result,
                    t.IsTesting,
                    t.MachineId,
                }).ToList();

                // As in YS, both sides are limited to build type "T" and to the visible site ids
                // before pairing.
                var rstb_Project = _ctx.rstb_Project.Where(t => t.buildTypeCode == "T" && projectIds.Contains(t.projectId));
                var rstb_TestPlan = _ctx.rstb_TestPlan.Where(t => t.buildTypeCode == "T" && projectIds.Contains(t.projectId));
                // Also loaded into memory. It holds one row per plan of each visible "T" site.
                var rstb_K3TestPlan = rstb_Project.Join(rstb_TestPlan, rstb_Project => rstb_Project.projectId
                    , rstb_TestPlan => rstb_TestPlan.projectId
                    , (a, b) => new
                    {
                        a.projectId,
                        a.projectName,
                        b.planId,
                        b.planCode,
                        b.mileageFlag,
                        b.startMileage,
                        b.endMileage,
                        b.serialNo
                    }).ToList();

                // This join runs in memory. SerialNo.Substring(0, 15) throws
                // ArgumentOutOfRangeException for any fetched SerialNo shorter than 15 characters,
                // and the catch turns that into a plain Exception. Matching otherwise works as in
                // YS.
                var data = rsdata_K3_BasicInfo.Join(rstb_K3TestPlan, d => d.SerialNo.Substring(0, 15)
                    , t => t.serialNo
                    , (d, p) => new
                    {
                        d.BasicInfoId,
                        d.GpsIsValid,
                        d.GpsLatitude,
                        d.GpsLongitude,
                        p.planId,
                        p.planCode,
                        p.serialNo,
                        p.projectId,
                        p.projectName,
                        d.Result,
                        d.TestWay,
                        d.PointMileageFlag,
                        d.PointMileage,
                        d.Direction,
                        d.IsTesting,
                        d.MachineId
                    })
                    .ToList();

                // One entry per record-plan match, in join order.
                List<KSTestLiteInfo> result = new List<KSTestLiteInfo>();

                foreach (var item in data)
                {
                    // Unlike YS, isTesting is copied from the record, and the GPS values are
                    // passed through without a default of 0. The mileage text follows the same
                    // format as YS.
                    result.Add(new KSTestLiteInfo
                    {
                        basicInfoId = item.BasicInfoId,
                        GpsIsValide = item.GpsIsValid,
                        GpsLatitude = item.GpsLatitude,
                        GpsLongitude = item.GpsLongitude,
                        isTesting = item.IsTesting,
                        machineId = item.MachineId,
                        planCode = item.planCode,
                        buildTypeCode = "T",
                        projectId = item.projectId,
                        planId = item.planId,
                        serialNo = item.serialNo,
                        projectName = item.projectName,
                        result = item.Result,
                        testWay = item.TestWay,
                        mileage = string.Format("{0}{1}{2}", item.PointMileageFlag, (item.PointMileage / 1000d).ToString("#000+000.###"), item.Direction),
                    });
                }

                // Can include flagged rows of any age, so the list is not bounded by the time
                // window.
                return result;
            }
            catch (Exception ex)
            {
                // The original exception type and stack trace are replaced here; only the message
                // survives.
                throw new Exception(ex.Message);
            }
        }

        #endregion
        #region 强夯
        /// <summary>
        /// 强夯
        /// </summary>
        /// <param name="projectIds">工点标识</param>
        /// <param name="xmCode">项目编码</param>
        /// <param name="isTesting">正在检测</param>
        /// <param name="hours">小时范围</param>
        /// <param name="comCode">企业标识</param>
        private List<EDTestLiteInfo> EDTestData(List<Guid> projectIds, string xmCode, bool isTesting, int hours, string comCode)
        {
            // Same flow as YS, but reading rstb_EvdData.
            try
            {
                // TestingAndHours always passes false here, so this empty return is never taken
                // from there.
                if (isTesting && hours.Equals(0))
                {
                    return new List<EDTestLiteInfo>();
                }

                // Records are tied to the project by the SerialNo prefix, because this table has
                // no project filter of its own.
                var sql = _ctx.rstb_EvdData
                    .Where(t => t.IsValid == 1 && t.SerialNo.StartsWith(xmCode));

                if (!string.IsNullOrEmpty(comCode))
                {
                    //企业数量巨大，会影响效率，优先级设置成最后一个筛选条件
                    sql = sql.Where(t => t.ComCode == comCode);
                }

                // The window is measured on StartTime: the last hours when positive, otherwise the
                // last 24 hours.
                if (hours > 0)
                {
                    sql = sql.Where(t => t.StartTime >= DateTime.Now.AddHours(-hours));
                }
                else
                {
                    sql = sql.Where(t => t.StartTime >= DateTime.Now.AddHours(-24));
                }

                // Kept as IQueryable, so the joins below run in the database, as in YS.
                var rstb_EvdData = sql.Select(t => new
                {
                    t.BasicInfoId,
                    t.TestCode,
                    t.TestWay,
                    t.PointMileage,
                    t.PointMileageFlag,
                    t.Direction,
                    t.GpsIsValid,
                    t.GpsLatitude,
                    t.GpsLongitude,
                    t.EvdDesign,
                    t.EvdReal,
                    t.Result,
                    t.SerialNo,
                    t.MachineId,
                });

                // Limited to build type "T" and to the visible site ids.
                var rstb_Project = _ctx.rstb_Project.Where(t => t.buildTypeCode == "T" && projectIds.Contains(t.projectId));
                var rstb_TestPlan = _ctx.rstb_TestPlan.Where(t => t.buildTypeCode == "T" && projectIds.Contains(t.projectId));

                // One row per (site, plan) pair.
                var rstb_EvdTestPlan = rstb_Project.Join(rstb_TestPlan, rstb_Project => rstb_Project.projectId
                    , rstb_TestPlan => rstb_TestPlan.projectId
                    , (a, b) => new
                    {
                        a.projectId,
                        a.projectName,
                        b.planId,
                        b.planCode,
                        b.mileageFlag,
                        b.startMileage,
                        b.endMileage,
                        b.serialNo
                    });

                // Matching uses the 15-character SerialNo prefix against the plan serialNo.
                // Records without a matching plan are dropped.
                var data = rstb_EvdData.Join(rstb_EvdTestPlan, d => d.SerialNo.Substring(0, 15)
                    , p => p.serialNo
                    , (d, p) => new
                    {
                        d.BasicInfoId,
                        d.GpsIsValid,
                        d.GpsLatitude,
                        d.GpsLongitude,
                        p.planCode,
                        p.projectId,
                        p.planId,
                        p.serialNo,
                        p.projectName,
                        d.Result,
                        d.TestWay,
                        d.PointMileageFlag,
                        d.PointMileage,
                        d.Direction,
                        d.MachineId
                    })
                    .ToList();

                // No sorting is applied; the order follows the query.
                List<EDTestLiteInfo> result = new List<EDTestLiteInfo>();

                foreach (var item in data)
                {
                    // Null GPS values become 0 and isTesting is fixed at 0. The mileage text uses
                    // the same flag + formatted value + direction pattern as YS.
                    result.Add(new EDTestLiteInfo
                    {
                        basicInfoId = item.BasicInfoId,
                        GpsIsValide = item.GpsIsValid,
                        GpsLatitude = item.GpsLatitude ?? 0,
                        GpsLongitude = item.GpsLongitude ?? 0,
                        isTesting = 0,
                        machineId = item.MachineId,
                        planCode = item.planCode,
                        buildTypeCode = "T",
                        projectId = item.projectId,
                        planId = item.planId,
                        serialNo = item.serialNo,
                        projectName = item.projectName,
                        result = item.Result,
                        testWay = item.TestWay,
                        mileage = string.Format("{0}{1}{2}", item.PointMileageFlag, (item.PointMileage / 1000d).ToString("#000+000.###"), item.Direction),
                    });
                }

                // An empty list means no valid records in the window for the visible sites.
                return result;
            }
            catch (Exception ex)
            {
                // Callers see a plain Exception with the original message.
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region 静载试验
        /// <summary>
        /// 静载试验
        /// </summary>
        /// <param name="projectIds">工点标识</param>
        /// <param name="xmId">项目标识</param>
        /// <param name="isTesting">正在检测</param>
        /// <param name="hours">小时范围</param>
        /// <param name="comCode">企业标识</param>
        private List<JZTestLiteInfo> JZTestData(List<Guid> projectIds, Guid xmId, bool isTesting, int hours, string comCode)
        {
            // Failures are rethrown as a plain Exception carrying the message only.
            try
            {
                // This view carries projectId itself, so records are limited to the visible sites
                // directly, with no serial-number prefix needed.
                var sql = _ctx.rsview_JyData
                    .Where(t => t.IsValid == 1 && projectIds.Contains(t.projectId));

                // The filter compares the view's ComId column with comCode, and applies only when
                // comCode is non-empty.
                if (!string.IsNullOrEmpty(comCode))
                {
                    //企业数量巨大，会影响效率，优先级设置成最后一个筛选条件
                    sql = sql.Where(t => t.ComId == comCode);
                }

                // Uses the same four-case window as KS on UpdateTime. TestingAndHours passes
                // isTesting true, so hours 0 keeps only rows with IsTesting == 1, whatever their
                // age.
                if (isTesting && hours > 0)
                {
                    sql = sql.Where(t => t.IsTesting == 1 || t.UpdateTime >= DateTime.Now.AddHours(-hours));
                }
                else if (!isTesting && hours > 0)
                {
                    sql = sql.Where(t => t.UpdateTime >= DateTime.Now.AddHours(-hours));
                }
                else if (isTesting && hours == 0)
                {
                    sql = sql.Where(t => t.IsTesting == 1);
                }
                else
                {
                    sql = sql.Where(t => t.UpdateTime >= DateTime.Now.AddHours(-24));
                }


                // Materialised here. Both the join and the mapping below run in memory.
                var data = sql.Select(t => new
                {
                    t.BasicInfoId,
                    t.SerialNo,
                    t.GpsIsValid,
                    t.GpsLatitude,
                    t.GpsLongitude,
                    t.MachineId,
                    t.TestType,
                    t.PileGrade,
                    t.IsTesting,
                    t.projectId,
                    t.planId,
                    t.planCode,
                    t.testTarget,
                    t.PileNo,
                    t.MaxLoad,
                    t.BaseInfoId,
                    t.RecordCount,
                    t.StartTime
                }).ToList();

                // Keeps visible build type "Q" sites of this xmId. This is the only place the
                // project id is checked for JZ rows.
                var project = _ctx.rstb_Project
                    .Where(t => t.buildTypeCode == "Q" && t.xmId == xmId && projectIds.Contains(t.projectId))
                    .Select(t => new
                    {
                        t.projectId,
                        t.projectName,
                        mileageFlag = t.projectLCFlag, //默认正线
                        startMileage = t.projectLC,
                        endMileage = t.projectEndLC
                    })
                    .ToList();

                // Inner join on projectId. Rows whose site is not a "Q" site of this project are
                // dropped, and each site appears at most once because projectId selects a single
                // project row.
                var result = data.Join(project, d => d.projectId
                        , p => p.projectId
                        , (d, p) => new
                        {
                            d.BaseInfoId,
                            d.GpsIsValid,
                            d.GpsLatitude,
                            d.GpsLongitude,
                            d.planId,
                            d.planCode,
                            d.SerialNo,
                            d.MaxLoad,
                            d.testTarget,
                            d.PileNo,
                            d.RecordCount,
                            d.StartTime,
                            d.TestType,
                            p.projectId,
                            p.projectName,
                            d.PileGrade,
                            d.IsTesting,
                            d.MachineId,
                            p.mileageFlag,
                            p.startMileage,
                            p.endMileage
                        })
                        .ToList();

                // The output order follows the join over the fetched rows.
                List<JZTestLiteInfo> list = new List<JZTestLiteInfo>();

                foreach (var item in result)
                {
                    // baseInfoId comes from BaseInfoId, result from PileGrade and pierNo from
                    // testTarget. isTesting is copied from the row, so live tests stay marked.
                    list.Add(new JZTestLiteInfo
                    {
                        baseInfoId = item.BaseInfoId,
                        GpsIsValide = item.GpsIsValid,
                        GpsLatitude = item.GpsLatitude,
                        GpsLongitude = item.GpsLongitude,
                        isTesting = item.IsTesting,
                        machineId = item.MachineId,
                        planCode = item.planCode,
                        buildTypeCode = "Q",
                        projectId = item.projectId,
                        planId = item.planId,
                        serialNo = item.SerialNo,
                        projectName = item.projectName,
                        result = item.PileGrade,
                        maxLoad = item.MaxLoad,
                        pierNo = item.testTarget,
                        pileNo = item.PileNo,
                        recordCount = item.RecordCount,
                        startTime = item.StartTime,
                        testType = item.TestType,
                    });
                }

                // May mix rows flagged as testing with rows updated in the window.
                return list;
            }
            catch (Exception ex)
            {
                // The original exception type is not kept; only the message is.
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region 动载试验

        /// <summary>
        /// 动载试验
        /// </summary>
        /// <param name="projectIds">工点标识</param>
        /// <param name="xmId">项目标识</param>
        /// <param name="isTesting">正在检测</param>
        /// <param name="hours">小时范围</param>
        /// <param name="comCode">企业标识</param>
        private List<DYTestLiteInfo> DYTestData(List<Guid> projectIds, Guid xmId, bool isTesting, int hours, string comCode)
        {
            // Any failure comes back as a plain Exception with the original message.
            try
            {
                // TestingAndHours calls DY with false, so this early empty return is not taken
                // from there.
                if (isTesting && hours.Equals(0))
                {
                    return new List<DYTestLiteInfo>();
                }

                // The view already carries xmId and projectId, so rows are limited to this project
                // and the visible sites in one filter.
                var sql = _ctx.rsview_DyData.Where(t => t.IsValid == 1 && t.xmId == xmId && projectIds.Contains(t.projectId));

                // As in JZ, the company filter compares ComId with the passed comCode.
                if (!string.IsNullOrEmpty(comCode))
                {
                    //企业数量巨大，会影响效率，优先级设置成最后一个筛选条件
                    sql = sql.Where(t => t.ComId == comCode);
                }

                // The window is measured on TestTime: the last hours when positive, otherwise the
                // last 24 hours.
                if (hours > 0)
                {
                    sql = sql.Where(t => t.TestTime >= DateTime.Now.AddHours(-hours));
                }
                else
                {
                    sql = sql.Where(t => t.TestTime >= DateTime.Now.AddHours(-24));
                }

                // Runs the query now. The join and mapping below happen in memory.
                var data = sql.Select(t => new
                {
                    t.BasicInfoId,
                    t.SerialNo,
                    t.GpsIsValid,
                    t.GpsLatitude,
                    t.GpsLongitude,
                    t.MachineId,
                    t.PileGrade,
                    t.projectId,
                    t.planId,
                    t.planCode,
                    t.testTarget,
                    t.PileNo,
                    t.BaseInfoId,
                    t.TestTime
                }).ToList();

                // Only build type "Q" sites of this project are kept, so DY rows on other sites
                // drop out in the join.
                var project = _ctx.rstb_Project
                    .Where(t => t.buildTypeCode == "Q" && t.xmId == xmId && projectIds.Contains(t.projectId))
                    .Select(t => new
                    {
                        t.projectId,
                        t.projectName,
                        mileageFlag = t.projectLCFlag, //默认正线
                        startMileage = t.projectLC,
                        endMileage = t.projectEndLC
                    })
                    .ToList();

                // Inner join on projectId, adding projectName to each row.
                var result = data.Join(project, d => d.projectId
                        , p => p.projectId
                        , (d, p) => new
                        {
                            d.BaseInfoId,
                            d.GpsIsValid,
                            d.GpsLatitude,
                            d.GpsLongitude,
                            d.planId,
                            d.planCode,
                            d.SerialNo,
                            d.testTarget,
                            d.PileNo,
                            d.TestTime,
                            p.projectId,
                            p.projectName,
                            d.PileGrade,
                            d.MachineId,
                            p.mileageFlag,
                            p.startMileage,
                            p.endMileage
                        })
                        .ToList();

                // Built in the order the joined rows arrive.
                List<DYTestLiteInfo> list = new List<DYTestLiteInfo>();

                foreach (var item in result)
                {
                    // isTesting is fixed at 0 for this category, result takes PileGrade, and
                    // testTime carries the view's TestTime.
                    list.Add(new DYTestLiteInfo
                    {
                        baseInfoId = item.BaseInfoId,
                        GpsIsValide = item.GpsIsValid,
                        GpsLatitude = item.GpsLatitude,
                        GpsLongitude = item.GpsLongitude,
                        isTesting = 0,
                        machineId = item.MachineId,
                        planCode = item.planCode,
                        buildTypeCode = "Q",
                        projectId = item.projectId,
                        planId = item.planId,
                        serialNo = item.SerialNo,
                        projectName = item.projectName,
                        result = item.PileGrade,
                        pierNo = item.testTarget,
                        pileNo = item.PileNo,
                        testTime = item.TestTime,
                    });
                }

                // An empty list means no DY rows on visible "Q" sites in the window.
                return list;
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is kept.
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region 钢围檩
        /// <summary>
        /// 钢围檩
        /// </summary>
        /// <param name="projectIds">工点标识</param>
        /// <param name="xmId">项目标识</param>
        /// <param name="isTesting">正在检测</param>
        /// <param name="hours">小时范围</param>
        /// <param name="comCode">企业标识</param>
        private List<DYTestLiteInfo> GYTestData(List<Guid> projectIds, Guid xmId, bool isTesting, int hours, string comCode)
        {
            // Produces DYTestLiteInfo items, so the GY results share the DY shape. Failures are
            // rethrown as a plain Exception carrying the message.
            try
            {
                // Not reached from TestingAndHours, which passes false for GY.
                if (isTesting && hours.Equals(0))
                {
                    return new List<DYTestLiteInfo>();
                }

                // Filters on validity, this xmId and the visible sites, the same way as DY but on
                // rsview_GyData.
                var sql = _ctx.rsview_GyData.Where(t => t.IsValid == 1 && t.xmId == xmId && projectIds.Contains(t.projectId));

                if (!string.IsNullOrEmpty(comCode))
                {
                    //企业数量巨大，会影响效率，优先级设置成最后一个筛选条件
                    sql = sql.Where(t => t.ComId == comCode);
                }

                // Window on TestTime: the last hours when positive, otherwise 24 hours.
                if (hours > 0)
                {
                    sql = sql.Where(t => t.TestTime >= DateTime.Now.AddHours(-hours));
                }
                else
                {
                    sql = sql.Where(t => t.TestTime >= DateTime.Now.AddHours(-24));
                }

                // Materialised before the in-memory join with the project list.
                var data = sql.Select(t => new
                {
                    t.BasicInfoId,
                    t.SerialNo,
                    t.GpsIsValid,
                    t.GpsLatitude,
                    t.GpsLongitude,
                    t.MachineId,
                    t.PileGrade,
                    t.projectId,
                    t.planId,
                    t.planCode,
                    t.testTarget,
                    t.PileNo,
                    t.BaseInfoId,
                    t.TestTime
                }).ToList();

                // Only build type "Q" sites of this project are kept.
                var project = _ctx.rstb_Project
                    .Where(t => t.buildTypeCode == "Q" && t.xmId == xmId && projectIds.Contains(t.projectId))
                    .Select(t => new
                    {
                        t.projectId,
                        t.projectName,
                        mileageFlag = t.projectLCFlag, //默认正线
                        startMileage = t.projectLC,
                        endMileage = t.projectEndLC
                    })
                    .ToList();

                // Rows on sites outside the "Q" list are dropped by this inner join.
                var result = data.Join(project, d => d.projectId
                        , p => p.projectId
                        , (d, p) => new
                        {
                            d.BaseInfoId,
                            d.GpsIsValid,
                            d.GpsLatitude,
                            d.GpsLongitude,
                            d.planId,
                            d.planCode,
                            d.SerialNo,
                            d.testTarget,
                            d.PileNo,
                            d.TestTime,
                            p.projectId,
                            p.projectName,
                            d.PileGrade,
                            d.MachineId,
                            p.mileageFlag,
                            p.startMileage,
                            p.endMileage
                        })
                        .ToList();

                // Collected in join order; no sorting is applied.
                List<DYTestLiteInfo> list = new List<DYTestLiteInfo>();

                foreach (var item in result)
                {
                    // Mapping is the same as DY: isTesting 0, result from PileGrade, pierNo from
                    // testTarget.
                    list.Add(new DYTestLiteInfo
                    {
                        baseInfoId = item.BaseInfoId,
                        GpsIsValide = item.GpsIsValid,
                        GpsLatitude = item.GpsLatitude,
                        GpsLongitude = item.GpsLongitude,
                        isTesting = 0,
                        machineId = item.MachineId,
                        planCode = item.planCode,
                        buildTypeCode = "Q",
                        projectId = item.projectId,
                        planId = item.planId,
                        serialNo = item.SerialNo,
                        projectName = item.projectName,
                        result = item.PileGrade,
                        pierNo = item.testTarget,
                        pileNo = item.PileNo,
                        testTime = item.TestTime,
                    });
                }

                // Assigned to GYTestData by the caller, even though the item type is
                // DYTestLiteInfo.
                return list;
            }
            catch (Exception ex)
            {
                // Failures reach the caller with the message only.
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region 声测
        /// <summary>
        /// 声测
        /// </summary>
        /// <param name="projectIds">工点标识</param>
        /// <param name="xmId">项目标识</param>
        /// <param name="isTesting">正在检测</param>
        /// <param name="hours">小时范围</param>
        /// <param name="comCode">企业标识</param>
        private List<SCTestLiteInfo> SCTestData(List<Guid> projectIds, Guid xmId, bool isTesting, int hours, string comCode)
        {
            // Any failure is rethrown as a plain Exception carrying the original message.
            try
            {
                // Not taken from TestingAndHours, which passes false for SC.
                if (isTesting && hours.Equals(0))
                {
                    return new List<SCTestLiteInfo>();
                }

                // Filters on validity, this xmId and the visible sites, using rsview_SbData.
                var sql = _ctx.rsview_SbData.Where(t => t.IsValid == 1 && t.xmId == xmId && projectIds.Contains(t.projectId));

                if (!string.IsNullOrEmpty(comCode))
                {
                    //企业数量巨大，会影响效率，优先级设置成最后一个筛选条件
                    sql = sql.Where(t => t.ComId == comCode);
                }

                // Window on TestTime: the last hours when positive, otherwise the last 24 hours.
                if (hours > 0)
                {
                    sql = sql.Where(t => t.TestTime >= DateTime.Now.AddHours(-hours));
                }
                else
                {
                    sql = sql.Where(t => t.TestTime >= DateTime.Now.AddHours(-24));
                }

                // Same columns as DY plus SectionCount, which only this category carries through
                // to its output.
                var data = sql.Select(t => new
                {
                    t.BasicInfoId,
                    t.SerialNo,
                    t.GpsIsValid,
                    t.GpsLatitude,
                    t.GpsLongitude,
                    t.MachineId,
                    t.PileGrade,
                    t.projectId,
                    t.planId,
                    t.planCode,
                    t.testTarget,
                    t.PileNo,
                    t.BaseInfoId,
                    t.TestTime,
                    t.SectionCount
                }).ToList();

                // Only build type "Q" sites of this project are kept for the join.
                var project = _ctx.rstb_Project
                    .Where(t => t.buildTypeCode == "Q" && t.xmId == xmId && projectIds.Contains(t.projectId))
                    .Select(t => new
                    {
                        t.projectId,
                        t.projectName,
                        mileageFlag = t.projectLCFlag, //默认正线
                        startMileage = t.projectLC,
                        endMileage = t.projectEndLC
                    })
                    .ToList();

                // Inner join on projectId, so rows whose site is missing from the "Q" list are
                // dropped.
                var result = data.Join(project, d => d.projectId
                        , p => p.projectId
                        , (d, p) => new
                        {
                            d.BaseInfoId,
                            d.GpsIsValid,
                            d.GpsLatitude,
                            d.GpsLongitude,
                            d.planId,
                            d.planCode,
                            d.SerialNo,
                            d.testTarget,
                            d.PileNo,
                            d.TestTime,
                            p.projectId,
                            p.projectName,
                            d.PileGrade,
                            d.SectionCount,
                            d.MachineId,
                            p.mileageFlag,
                            p.startMileage,
                            p.endMileage
                        })
                        .ToList();

                // Order follows the joined rows; no sorting is applied.
                List<SCTestLiteInfo> list = new List<SCTestLiteInfo>();

                foreach (var item in result)
                {
                    // isTesting is fixed at 0, result takes PileGrade, and sectionCount is copied
                    // straight from the view row.
                    list.Add(new SCTestLiteInfo
                    {
                        baseInfoId = item.BaseInfoId,
                        GpsIsValide = item.GpsIsValid,
                        GpsLatitude = item.GpsLatitude,
                        GpsLongitude = item.GpsLongitude,
                        isTesting = 0,
                        machineId = item.MachineId,
                        planCode = item.planCode,
                        buildTypeCode = "Q",
                        projectId = item.projectId,
                        planId = item.planId,
                        serialNo = item.SerialNo,
                        projectName = item.projectName,
                        result = item.PileGrade,
                        pierNo = item.testTarget,
                        pileNo = item.PileNo,
                        testTime = item.TestTime,
                        sectionCount = item.SectionCount
                    });
                }

                // An empty list means no SC rows matched the filters and sites.
                return list;
            }
            catch (Exception ex)
            {
                // The caller sees a plain Exception holding only the message text.
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #endregion
    }
}

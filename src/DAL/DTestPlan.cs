/*
 * Reads and writes inspection plans of build type "D". Each plan is one rstb_TestPlan row, one
 * rstb_DTestPlan row with the same planId, and any number of rstb_TestPlanPile rows. Initialize
 * and ListByPage feed a listing screen, and InfoByPlanId builds one plan with its project, test
 * mode name, piles and company names. Insert, Update and Delete change these tables through the
 * shared _ctx context, each committing with a single SubmitChanges call. planFlag holds the plan's
 * state, which moves by WorkflowHelper.GetFlowNextState, and Insert and Update also log each move
 * as an rstb_sysWorkflowProcess row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using TaldaFen.IDAL;
using TaldaFen.Models;
using TaldaFen.Common;

namespace TaldaFen.DAL
{
    /// <summary>
    /// Data access for "D" plans. Every query that reads plans, projects or test modes is narrowed
    /// to buildTypeCode, except the plan lookups in Update and Delete, which match on planId and
    /// projectId only.
    /// </summary>
    public class DTestPlan : BaseDAL, IDTestPlan
    {
        #region properties
        /// <summary>
        /// Build type value written to new plans and used as a filter in Initialize, ListByPage,
        /// InfoByPlanId and Insert.
        /// </summary>
        private static readonly string buildTypeCode = "D";
        #endregion

        #region public methods
        /// <summary>
        /// Returns the two lookup lists a plan form needs, keyed "testquota" and "comlist". Both
        /// lists are materialized with ToList, so the caller gets data rather than deferred
        /// queries.
        /// </summary>
        public Dictionary<string, object> Initialize(Guid xmId, Guid projectId)
        {
            // A project with no test modes or no participating companies yields empty lists under
            // these keys, not missing keys.
            var data = new Dictionary<string, object>();

            //加载检测内容；
            var testquotaListSQL = _ctx.rstb_XMBuildTestQuotaMode
                .Where(t => t.xmId == xmId && t.BuildTypeCode == buildTypeCode)
                .Select(t => new { t.TestModeCode, t.TestModeName }).OrderBy(t => t.TestModeCode);
            // Test modes come from the per-xm table, not the system table ListByPage uses, and are
            // sorted by code.
            var testquotaList = testquotaListSQL.ToList();
            data.Add("testquota", testquotaList);

            //加载参建单位列表；
            var comListSQL = _ctx.rsview_XMProjectCom
                .Where(t => t.xmId == xmId && t.projectId == projectId)
                .Select(t => new { t.xmComId, t.comTypeCode, t.comXMName });
            // Companies of every type are returned here. Insert later accepts only projects with
            // exactly one construction, supervision and testing company.
            var comlist = comListSQL.ToList();
            data.Add("comlist", comlist);
            return data;
        }
        /// <summary>
        /// Returns one page of plans. total is set to the count of all matching rows before paging,
        /// so the caller can compute the page count. The query stays deferred until Count and
        /// ToList, so every filter added below runs in the database.
        /// </summary>
        public List<DTestPlanQueryViewModel> ListByPage(TestPlanQueryParamModel model, out int total)
        {
            var data = new List<DTestPlanQueryViewModel>();
            // Plans of other build types are not filtered here, but the inner join with
            // rstb_DTestPlan below drops any plan that has no "D" row.
            var sql0 = _ctx.rstb_TestPlan.Where(t => t.xmId == model.xmId && t.projectId == model.projectId);
            if (!string.IsNullOrWhiteSpace(model.planCode))
            {
                // One search text matches by substring against either the plan code or the serial
                // number.
                sql0 = sql0.Where(t => t.planCode.Contains(model.planCode) || t.serialNo.Contains(model.planCode));
            }
            // A null planFlag means no state filter. Otherwise it must equal the stored byte
            // widened to int.
            if (model.planFlag != null)
            {
                sql0 = sql0.Where(t => (int)t.planFlag == model.planFlag);
            }
            //[权限控制]====================================
            var authSession = SessionHelper.GetAccountSession();
            // Visibility depends only on the company type of the logged-in account, and applies
            // only when isLimit is set. Unlimited accounts see every plan of the project.
            if (authSession.isLimit)
            {
                if (authSession.comType == ComTypeTag.施工)
                {
                    // The construction company sees every state. This Where is a no-op filter.
                    sql0 = sql0.Where(t => true);
                }
                else if (authSession.comType == ComTypeTag.监理)//[planFlag != 99 & != 11]
                {
                    // Supervision sees all plans except cancelled ones and drafts.
                    sql0 = sql0.Where(t => t.planFlag != (byte)EnumPlanFlag.作废 && t.planFlag != (byte)EnumPlanFlag.草稿);
                }
                else if (authSession.comType == ComTypeTag.检测)//[planFlag in(45,56,16)]
                {
                    // The testing company sees only plans that were approved, accepted or rejected
                    // at acceptance.
                    sql0 = sql0.Where(t => t.planFlag == (byte)EnumPlanFlag.审核通过 || t.planFlag == (byte)EnumPlanFlag.受理通过 || t.planFlag == (byte)EnumPlanFlag.受理驳回);
                }
                else//不允许查看任何内容；
                {
                    // Any other company type gets an always-false filter, so total becomes 0 and
                    // an empty list is returned.
                    sql0 = sql0.Where(t => false);
                }
            }
            //==============================================

            var sql1 = from p in sql0
                       join q in _ctx.rstb_DTestPlan on p.planId equals q.planId
                       select new
                       {
                           // Anonymous projection that mixes columns from the common plan row and
                           // the "D" row, so one query feeds the view model.
                           p.planId,
                           p.planCode,
                           p.testWay,
                           p.serialNo,
                           p.mileageFlag,
                           p.startMileage,
                           q.testMode,
                           q.pileType,
                           q.pileLayout,
                           q.pileSpacing,
                           p.planFlag,
                           p.createName,
                           p.createTime
                       };
            // Counted after all filters but before paging.
            total = sql1.Count();
            // With no matches, the test mode lookup and the page query are skipped, and data stays
            // empty.
            if (total > 0)
            {
                // Names come from the system-wide table for build type "D". InfoByPlanId uses the
                // per-xm table instead.
                var sqlTestMode = _ctx.rstb_sysBuildTestQuotaMode
                    .Where(t => t.BuildTypeCode == buildTypeCode)
                    .Select(t => new { t.TestModeCode, t.TestModeName });
                // Dictionary.Add throws if the table holds the same TestModeCode twice for this
                // build type.
                var dictTestMode = new Dictionary<string, string>();
                var testModeList = sqlTestMode.OrderBy(t => t.TestModeCode).ToList();
                foreach (var item in testModeList)
                {
                    dictTestMode.Add(item.TestModeCode, item.TestModeName);
                }

                // pageIndex is 1-based. For example, pageSize 20 and pageIndex 3 skip 40 rows and
                // take rows 41 to 60. Ordering is by state first, then by start mileage, so plans
                // in the same state appear in chainage order.
                var list = sql1.OrderBy(t => t.planFlag).ThenBy(t => t.startMileage).Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize).ToList();
                foreach (var item in list)
                {
                    // The mileage value is divided by 1000 and printed with a '+' after the
                    // thousands group. For example, 12345678 becomes 12345.678, which prints as
                    // "012+345.678", and 12345000 prints as "012+345". mileageFlag is prefixed
                    // unchanged.
                    string mileage = string.Format("{0}{1}", item.mileageFlag, (item.startMileage / 1000d).ToString("#000+000.###"));
                    // The indexer below throws KeyNotFoundException if a plan's testMode code is
                    // not in dictTestMode.
                    data.Add(new DTestPlanQueryViewModel
                    {
                        planId = item.planId,
                        planCode = item.planCode,
                        serialNo = item.serialNo,
                        testWay = item.testWay,
                        mileage = mileage,
                        pileLayout = item.pileLayout,
                        pileType = item.pileType,
                        testModeCode = item.testMode,
                        testModeName = dictTestMode[item.testMode],
                        planFlag = (EnumPlanFlag)item.planFlag,
                        createName = item.createName,
                        createTime = item.createTime
                    });
                }
            }
            // Returns an empty list when total is 0, including when the permission filter hides
            // everything.
            return data;
        }
        /// <summary>
        /// Builds the full view of one plan. Empty ids, a plan that is not in this project or not
        /// of build type "D", a missing "D" row, and a missing project view row each raise their
        /// own exception before anything is built.
        /// </summary>
        public DTestPlanViewModel InfoByPlanId(Guid projectId, Guid planId)
        {
            // Guid.Empty is rejected up front, so the queries below never run with an unset id.
            if (projectId == Guid.Empty) throw new CustomArgumentException("projectId");
            if (planId == Guid.Empty) throw new CustomArgumentException("planId");
            var plan = _ctx.rstb_TestPlan.Where(t => t.planId == planId && t.projectId == projectId && t.buildTypeCode == buildTypeCode).FirstOrDefault();
            if (plan == null)
            {
                throw new CustomDataNullException("projectId,planId");
            }
            // The "D" detail row shares the plan's primary key, so at most one row is expected.
            var dplan = _ctx.rstb_DTestPlan.Where(t => t.planId == planId).FirstOrDefault();
            if (dplan == null)
            {
                throw new CustomDataNullException("planId");
            }

            // Project and xm display names come from rsview_DProject, so the plan must also have a
            // row there.
            var projectSql = _ctx.rsview_DProject.Where(t => t.projectId == projectId)
                .Select(t => new { t.projectName, t.projectXMName });
            var project = projectSql.FirstOrDefault();
            if (project == null)
            {
                throw new CustomDataNullException("projectId");
            }
            // Names are merged from the per-xm table and the app dictionary. A code present in
            // both keeps its per-xm name.
            var dictTestMode = new Dictionary<string, string>();
            var sqlTestMode = _ctx.rstb_XMBuildTestQuotaMode
                .Where(t => t.xmId == plan.xmId && t.BuildTypeCode == buildTypeCode)
                .Select(t => new { t.TestModeCode, t.TestModeName });
            // Per-xm names are loaded first, so the ContainsKey check below keeps them when the
            // same code is in the app dictionary.
            var testModeList = sqlTestMode.OrderBy(t => t.TestModeCode).ToList();
            foreach (var item in testModeList)
            {
                dictTestMode.Add(item.TestModeCode, item.TestModeName);
            }
            // CacheHelper provides the application-level dictionary for this test type. It only
            // fills codes the per-xm table lacks.
            var dictTestModeBuild = CacheHelper.GetAppDict(AppDictType.JZTestType);
            foreach (var key in dictTestModeBuild.Keys)
            {
                if (!dictTestMode.ContainsKey(key)) dictTestMode.Add(key, dictTestModeBuild[key]);
            }
            // The view model is filled field by field from the plan row, the "D" row and the
            // project view.
            var data = new DTestPlanViewModel();
            data.xmName = project.projectXMName;
            data.projectName = project.projectName;
            data.serialNo = plan.serialNo;
            data.planCode = plan.planCode;
            data.mileageFlag = plan.mileageFlag;
            // mileageNum holds the same value as the mileage text below, as a float divided by
            // 1000.
            data.mileageNum = plan.startMileage / 1000f;
            data.testWay = plan.testWay;
            data.pileLayout = dplan.pileLayout;
            data.pileSpacing = dplan.pileSpacing;
            data.pileType = dplan.pileType;
            // This format has no leading '#', unlike ListByPage. For values below one million both
            // give the same text, for example 12345000 gives "012+345".
            data.mileage = string.Format("{0}{1}", plan.mileageFlag, (plan.startMileage / 1000f).ToString("000+000.###"));
            data.testModeCode = dplan.testMode;
            // Throws KeyNotFoundException if the code is in neither the per-xm table nor the app
            // dictionary.
            data.testModeName = dictTestMode[dplan.testMode];
            data.geologyDoc = dplan.geologyDoc;
            data.pileDoc = dplan.pileDoc;
            data.projectDoc = dplan.projectDoc;
            data.planFlag = (EnumPlanFlag)plan.planFlag;
            data.planRemark = plan.planRemark;
            data.createName = plan.createName;
            // Only the date part is shown. Update compares and logs the create date with this same
            // format.
            data.createDate = plan.createTime.ToString("yyyy-MM-dd");
            data.acceptName = plan.acceptName;
            data.acceptTime = plan.acceptTime;
            data.jcComId = plan.jcComId;
            // The three company names start empty and stay empty if no company row below matches
            // the stored id.
            data.jcComName = "";
            data.jlComId = plan.jlComId;
            data.jlComName = "";
            data.sgComId = plan.sgComId;
            data.sgComName = "";
            data.verifyName = plan.verifyName;
            data.verifyTime = plan.verifyTime;

            // The entity column is spelled constuctDate and is mapped to constructionDate here.
            // Piles are ordered by pileNo, and a plan with none gets an empty list.
            data.testPile = _ctx.rstb_TestPlanPile.Where(t => t.planId == planId)
                .Select(t => new TestPlanPileViewModel
                {
                    ID = t.ID,
                    constructionDate = t.constuctDate,
                    pileBottomHeight = t.pileBottomHeight,
                    pileDiameter = t.pileDiameter,
                    pileLength = t.pileLength,
                    pileLoad = t.pileLoad,
                    pileNo = t.pileNo,
                    pileTong = t.pileTong,
                    pileTopHeight = t.pileTopHeight,
                    pileType = t.pileType
                }).OrderBy(t => t.pileNo).ToList();

            //查询参建单位的类型；
            var comSql = _ctx.rstb_XMCompany.Where(t => t.xmComId == data.jcComId || t.xmComId == data.jlComId || t.xmComId == data.sgComId)
                .Select(t => new { t.xmComId, t.comTypeCode, t.comXMName });
            // Names are assigned by the company's type code, not by which id matched. If two
            // returned rows share a type, the later one in the list wins.
            var comlist = comSql.ToList();
            foreach (var item in comlist)
            {
                if (item.comTypeCode == ComTypeTag.检测) data.jcComName = item.comXMName;
                if (item.comTypeCode == ComTypeTag.监理) data.jlComName = item.comXMName;
                if (item.comTypeCode == ComTypeTag.施工) data.sgComName = item.comXMName;
            }
            return data;
        }
        /// <summary>
        /// Creates a plan with its "D" row, piles and first workflow record, and returns the new
        /// planId. All checks run before anything is staged. One SubmitChanges commits the plan,
        /// detail, pile and workflow rows together.
        /// </summary>
        public Guid Insert(string moduleCode, Guid xmId, Guid projectId, DTestPlanBindingModel model)
        {
            // The DateTime.Now value is overwritten by TryParse. An unparsable createDate throws,
            // so the plan is never created with a default date.
            var createTime = DateTime.Now;
            if (!DateTime.TryParse(model.createDate, out createTime))
            {
                throw new CustomArgumentException("createDate");
            }
            // The project must belong to this xm and be of build type "D". Its code seeds the
            // serial number and its mileage flag becomes the plan's mileageFlag.
            var projectSql = _ctx.rstb_Project.Where(t => t.xmId == xmId && t.projectId == projectId && t.buildTypeCode == buildTypeCode)
                .Select(t => new { t.projectCode, t.projectLCFlag });
            var project = projectSql.FirstOrDefault();
            if (project == null)
            {
                throw new CustomDataNullException("projectId");
            }
            var comSql = _ctx.rsview_XMProjectCom.Where(t => t.xmId == xmId && t.projectId == projectId)
                .Select(t => new { t.xmComId, t.comTypeCode });
            var comlist = comSql.ToList();
            // A project with no participating companies is rejected before the type check.
            if (comlist.Count == 0)
            {
                throw new CustomDataNullException("projectId");
            }
            int compCount = 0;
            foreach (var item in comlist)
            {
                if (item.comTypeCode == ComTypeTag.施工) compCount++;
                if (item.comTypeCode == ComTypeTag.检测) compCount++;
                if (item.comTypeCode == ComTypeTag.监理) compCount++;
            }
            // Requires exactly one company of each of the three types. For example, two
            // construction companies and one testing company give compCount 3 but only 2 distinct
            // types, and are rejected. Companies of other types are ignored by both checks.
            if (compCount != 3 || comlist.Where(t => t.comTypeCode == ComTypeTag.施工 || t.comTypeCode == ComTypeTag.检测 || t.comTypeCode == ComTypeTag.监理).Select(t => t.comTypeCode).Distinct().Count() != 3)
            {
                throw new CustomDataNullException("请完善当前工程的参建单位(施工/监理/检测)信息");
            }
            // The next number is the highest planNum in this project plus one. For a project with
            // no plans, FirstOrDefault yields the default value, so the first plan gets 1.
            var planNum = _ctx.rstb_TestPlan.Where(t => t.projectId == projectId).OrderByDescending(t => t.planNum).Select(t => t.planNum).FirstOrDefault();
            planNum += 1;
            // For example, projectCode "P01" and planNum 7 give "P010007".
            string serialNo = string.Format("{0}{1}", project.projectCode, planNum.ToString("0000"));
            string planCode = string.Empty;
            if (string.IsNullOrEmpty(model.planCode))
            {
                // Without a user code, planCode is the serial number before the test-mode suffix
                // is added below.
                planCode = serialNo;
            }
            else
            {
                // Uniqueness is checked against plans of every project, not only this one.
                var planCodeCount = _ctx.rstb_TestPlan.Where(t => t.planCode == model.planCode).Count();
                if (planCodeCount > 0)
                {
                    throw new CustomExistenceException("planCode");
                }
                planCode = model.planCode;
            }
            // Appends the first two characters of testMode. "P010007" with testMode "AB12" becomes
            // "P010007AB". A testMode shorter than two characters makes Substring throw.
            serialNo = serialNo + model.testMode.Substring(0, 2);
            //报检号：工程号+序号4位+测试方法前2位

            Guid primaryKey = Guid.NewGuid();
            var authSession = SessionHelper.GetAccountSession();
            int prevDataState = 0;
            // New plans start from state 0. The workflow decides the state after the Add action,
            // and that state is stored in planFlag and logged below.
            int nextDataState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Add, prevDataState);

            // The plan covers a single point, so start and end mileage are equal. testTarget uses
            // the same "000+000.###" text as InfoByPlanId.
            var plan = new rstb_TestPlan
            {
                planId = primaryKey,
                xmId = xmId,
                projectId = projectId,
                buildTypeCode = buildTypeCode,
                testWay = model.testWay,
                planNum = planNum,
                serialNo = serialNo,
                planCode = planCode,
                mileageFlag = project.projectLCFlag,
                startMileage = model.mileage,
                endMileage = model.mileage,
                testTarget = string.Format("{0}{1}", project.projectLCFlag, (model.mileage / 1000f).ToString("000+000.###")),
                planFlag = (byte)nextDataState,
                planRemark = model.planRemark,
                jcComId = Guid.Empty,
                jlComId = Guid.Empty,
                sgComId = Guid.Empty,
                createId = authSession.accountId,
                createName = authSession.accountName,
                createTime = createTime
            };
            // The company ids start as Guid.Empty and are replaced here. The check above ensures
            // each type appears exactly once.
            foreach (var item in comlist)
            {
                if (item.comTypeCode == ComTypeTag.施工) plan.sgComId = item.xmComId;
                if (item.comTypeCode == ComTypeTag.检测) plan.jcComId = item.xmComId;
                if (item.comTypeCode == ComTypeTag.监理) plan.jlComId = item.xmComId;
            }
            _ctx.rstb_TestPlan.InsertOnSubmit(plan);
            var dplan = new rstb_DTestPlan
            {
                planId = primaryKey,
                pileLayout = model.pileLayout,
                pileSpacing = model.pileSpacing,
                geologyDoc = model.geologyDoc,
                pileDoc = model.pileDoc,
                pileType = model.pileType,
                projectDoc = model.projectDoc,
                testMode = model.testMode
            };
            // testMode is stored as given here, while Update stores it in upper case.
            _ctx.rstb_DTestPlan.InsertOnSubmit(dplan);

            // foreach needs model.testPile to be non-null. An empty list adds no pile rows. Each
            // pileTong is upper-cased.
            var pile = new List<rstb_TestPlanPile>();
            foreach (var item in model.testPile)
            {
                pile.Add(new rstb_TestPlanPile
                {
                    planId = primaryKey,
                    constuctDate = item.constructDate,
                    pileBottomHeight = item.pileBottomHeight,
                    pileDiameter = item.pileDiameter,
                    pileLength = item.pileLength,
                    pileLoad = item.pileLoad,
                    pileNo = item.pileNo,
                    pileTong = item.pileTong.ToUpper(),
                    pileTopHeight = item.pileTopHeight,
                    pileType = item.pileType
                });
            }
            if (pile.Count > 0)
            {
                _ctx.rstb_TestPlanPile.InsertAllOnSubmit(pile);
            }

            // Records the move from state 0 to the new state under this module's workflow code, so
            // the plan's history starts with its creation.
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(new rstb_sysWorkflowProcess
            {
                ActionEventID = RsActionTag.Add,//添加
                AssignPersonId = null,
                DataPrimaryKey = primaryKey.ToString(),
                DataState = nextDataState,
                FromState = prevDataState,
                OperateTime = DateTime.Now,
                OperateRemark = null,
                OperatorId = authSession.accountId,
                OperatorName = authSession.accountName,
                WorkflowCode = moduleCode
            });

            _ctx.SubmitChanges();

            return primaryKey;
        }
        /// <summary>
        /// Applies the edited fields to an existing plan and returns a log entry for each changed
        /// field. The log entries are only returned, not saved here. The plan's state always
        /// advances through the workflow's Edit transition, even when no field changed.
        /// </summary>
        public List<rstb_sysOperationLogDetails> Update(string moduleCode, Guid projectId, Guid planId, DTestPlanBindingModel model)
        {
            var createTime = DateTime.Now;
            // As in Insert, an unparsable createDate throws before any row is loaded.
            if (!DateTime.TryParse(model.createDate, out createTime))
            {
                throw new CustomArgumentException("createDate");
            }
            // Unlike InfoByPlanId, this lookup does not check buildTypeCode, but it still requires
            // a matching "D" row below.
            var plan = _ctx.rstb_TestPlan.Where(t => t.planId == planId && t.projectId == projectId).FirstOrDefault();
            if (plan == null)
            {
                throw new CustomDataNullException("projectId,planId");
            }
            var dplan = _ctx.rstb_DTestPlan.Where(t => t.planId == planId).FirstOrDefault();
            if (dplan == null)
            {
                throw new CustomDataNullException("planId");
            }

            //插入log日志；
            var authSession = SessionHelper.GetAccountSession();
            var logDetails = new List<rstb_sysOperationLogDetails>();
            int prevDataState = plan.planFlag;
            int nextDataState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Edit, prevDataState);

            // The new state is set first, so it is part of the same SubmitChanges as the field
            // edits. A later exception leaves that call unreached.
            plan.planFlag = (byte)nextDataState;
            if (plan.planCode != model.planCode)
            {
                // Duplicate check across all plans, excluding this plan, so a plan may keep its
                // own code.
                if (_ctx.rstb_TestPlan.Any(t => t.planCode == model.planCode && t.planId != planId))
                {
                    throw new CustomExistenceException("planCode");
                }
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "planCode",
                    fieldName = "报检单编号",
                    prevValue = plan.planCode,
                    afterValue = model.planCode
                });
                plan.planCode = model.planCode;
            }
            if (plan.testWay != model.testWay)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "testWay",
                    fieldName = "报检单类型",
                    prevValue = plan.testWay.ToString(),
                    afterValue = model.testWay.ToString()
                });
                plan.testWay = model.testWay;
            }
            // Changing the mileage also resets the end mileage and rebuilds testTarget, using the
            // plan's stored mileageFlag rather than the project's.
            if (plan.startMileage != model.mileage)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "startMileage",
                    fieldName = "里程",
                    prevValue = plan.startMileage.ToString(),
                    afterValue = model.mileage.ToString()
                });
                plan.startMileage = model.mileage;
                plan.endMileage = model.mileage;
                // The text is formatted the same way as in Insert, for example 12345000 becomes
                // "012+345".
                plan.testTarget = string.Format("{0}{1}", plan.mileageFlag, (model.mileage / 1000f).ToString("000+000.###"));
            }
            if (plan.planRemark != model.planRemark)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "planRemark",
                    fieldName = "备注说明",
                    prevValue = plan.planRemark,
                    afterValue = model.planRemark
                });
                plan.planRemark = model.planRemark;
            }
            // Dates are compared as yyyy-MM-dd strings, so a change in time of day alone is
            // neither logged nor saved.
            string oldTime = plan.createTime.ToString("yyyy-MM-dd");
            string newTime = createTime.ToString("yyyy-MM-dd");
            if (oldTime != newTime)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "createDate",
                    fieldName = "报检日期",
                    prevValue = oldTime,
                    afterValue = newTime
                });
                plan.createTime = createTime;
            }
            if (dplan.geologyDoc != model.geologyDoc)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "geologyDoc",
                    fieldName = "地质概况",
                    prevValue = dplan.geologyDoc,
                    afterValue = model.geologyDoc
                });
                dplan.geologyDoc = model.geologyDoc;
            }
            if (dplan.projectDoc != model.projectDoc)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "projectDoc",
                    fieldName = "工程概况",
                    prevValue = dplan.projectDoc,
                    afterValue = model.projectDoc
                });
                dplan.projectDoc = model.projectDoc;
            }
            if (dplan.pileDoc != model.pileDoc)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "pileDoc",
                    fieldName = "桩位图",
                    prevValue = dplan.pileDoc,
                    afterValue = model.pileDoc
                });
                dplan.pileDoc = model.pileDoc;
            }
            if (dplan.pileLayout != model.pileLayout)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "pileLayout",
                    fieldName = "布置形式",
                    prevValue = dplan.pileLayout,
                    afterValue = model.pileLayout
                });
                dplan.pileLayout = model.pileLayout;
            }
            if (dplan.pileSpacing != model.pileSpacing)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "pileSpacing",
                    fieldName = "桩间距(mm)",
                    prevValue = dplan.pileSpacing,
                    afterValue = model.pileSpacing
                });
                dplan.pileSpacing = model.pileSpacing;
            }
            // The stored value is compared with the input as given, but the new value is logged
            // and stored in upper case. serialNo keeps the two-character suffix it was given in
            // Insert.
            if (dplan.testMode != model.testMode)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "testMode",
                    fieldName = "检测方法",
                    prevValue = dplan.testMode,
                    afterValue = model.testMode.ToUpper()
                });
                dplan.testMode = model.testMode.ToUpper();
            }
            if (dplan.pileType != model.pileType)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "pileType",
                    fieldName = "桩型",
                    prevValue = dplan.pileType,
                    afterValue = model.pileType
                });
                dplan.pileType = model.pileType;
            }

            // Piles are replaced, not merged: every existing pile is deleted and the submitted
            // list is inserted, so pile changes produce no log entries. An empty testPile removes
            // all piles.
            var pileOld = _ctx.rstb_TestPlanPile.Where(t => t.planId == planId).ToList();
            _ctx.rstb_TestPlanPile.DeleteAllOnSubmit(pileOld);

            var pile = new List<rstb_TestPlanPile>();
            foreach (var item in model.testPile)
            {
                pile.Add(new rstb_TestPlanPile
                {
                    planId = planId,
                    constuctDate = item.constructDate,
                    pileBottomHeight = item.pileBottomHeight,
                    pileDiameter = item.pileDiameter,
                    pileLength = item.pileLength,
                    pileLoad = item.pileLoad,
                    pileNo = item.pileNo,
                    pileTong = item.pileTong.ToUpper(),
                    pileTopHeight = item.pileTopHeight,
                    pileType = item.pileType
                });
            }
            if (pile.Count > 0)
            {
                _ctx.rstb_TestPlanPile.InsertAllOnSubmit(pile);
            }

            // Logs this edit as a move from the previous planFlag to the new state, keyed by the
            // plan id.
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(new rstb_sysWorkflowProcess
            {
                ActionEventID = RsActionTag.Edit,//修改
                AssignPersonId = null,
                DataPrimaryKey = planId.ToString(),
                DataState = nextDataState,
                FromState = prevDataState,
                OperateTime = DateTime.Now,
                OperateRemark = null,
                OperatorId = authSession.accountId,
                OperatorName = authSession.accountName,
                WorkflowCode = moduleCode
            });

            // Field changes, pile replacement and the workflow row are committed together.
            _ctx.SubmitChanges();

            return logDetails;
        }
        /// <summary>
        /// Deletes a plan with its "D" row and piles, but only when the workflow's Delete
        /// transition from the current state returns -1. Any other result throws, and nothing is
        /// staged.
        /// </summary>
        public void Delete(string moduleCode, Guid projectId, Guid planId)
        {
            // As in Update, the plan is matched by planId and projectId without a build type
            // check.
            var plan = _ctx.rstb_TestPlan.Where(t => t.planId == planId && t.projectId == projectId).FirstOrDefault();
            if (plan == null)
            {
                throw new CustomDataNullException("projectId,planId");
            }
            var dplan = _ctx.rstb_DTestPlan.Where(t => t.planId == planId).FirstOrDefault();
            if (dplan == null)
            {
                throw new CustomDataNullException("planId");
            }
            int prevDataState = plan.planFlag;
            int nextDataState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Delete, prevDataState);
            // Here -1 is the value that allows deletion, and every other next state blocks it.
            if (nextDataState != -1)
            {
                throw new CustomException("报检单当前状态无法删除");
            }

            //删除报检单明细
            var pile = _ctx.rstb_TestPlanPile.Where(t => t.planId == planId).ToList();
            // All pile rows of the plan are staged for deletion along with the detail and plan
            // rows.
            _ctx.rstb_TestPlanPile.DeleteAllOnSubmit(pile);

            _ctx.rstb_DTestPlan.DeleteOnSubmit(dplan);
            _ctx.rstb_TestPlan.DeleteOnSubmit(plan);

            // All three deletions are committed in one call. No workflow row is written for a
            // delete.
            _ctx.SubmitChanges();
        }
        #endregion
    }
}

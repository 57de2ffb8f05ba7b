/*
 * Provides data access for inspection request plans of build type "Q": a main row in
 * rstb_TestPlan, a detail row in rstb_QTestPlan keyed by the same planId, and zero or more pile
 * rows in rstb_TestPlanPile. Initialize and InfoByPlanId build the test-mode lookup from the work
 * point's quota modes, extended with the cached JZ sub-types. ListByPage uses the system-wide
 * modes instead, and restricts rows by the session's company type. Insert, Update and Delete each
 * ask WorkflowHelper for the next state of the plan. They queue every change on the shared _ctx
 * and write it with a single SubmitChanges call at the end; Insert and Update also record a
 * workflow process row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaFen.Models;
using TaldaFen.IDAL;
using TaldaFen.Common;
using System.Data.Linq;

namespace TaldaFen.DAL
{
    /// <summary>
    /// 报检单数据访问类
    /// </summary>
    public class QTestPlan : BaseDAL, IQTestPlan
    {
        /// <summary>
        /// Build type code that scopes plans, projects and quota modes to this plan kind. Queries
        /// in Initialize, ListByPage, InfoByPlanId and Insert filter on it, but the lookups in
        /// Update and Delete do not.
        /// </summary>
        private static readonly string buildTypeCode = "Q";
        /// <summary>
        /// 通过工点Id及工程Id,初始化报检单相关数据
        /// </summary>
        /// <param name="xmId"></param>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public Dictionary<string, object> Initialize(Guid xmId, Guid projectId)
        {
            // The caller receives two entries: "testquota", the ordered test modes, and "comlist",
            // every participating company of the project.
            var rs = new Dictionary<string, object>();
            //检测类别
            var qp = _ctx.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == xmId && t.BuildTypeCode == buildTypeCode);
            // The list is ordered by code before the JZ expansion, so any JZ sub-types added below
            // come after the sorted entries.
            var testQuota = qp.Select(t => new { t.TestModeCode, t.TestModeName }).OrderBy(t => t.TestModeCode).ToList();
            //添加新类型 (静载)
            var jzType = CacheHelper.GetAppDict(AppDictType.JZTestType);
            var test = new { TestModeCode = "JZ", TestModeName = "静载" };
            // Anonymous types compare by value, so this matches only when a quota row has both
            // code "JZ" and name "静载". Any other name for the code leaves the row in place and
            // adds no sub-types.
            if (testQuota.Contains(test))
            {
                // The single JZ entry is replaced by one entry per key of the cached JZTestType
                // dictionary, each with its cached display name.
                testQuota.Remove(test);
                foreach (var key in jzType.Keys)
                {
                    testQuota.Add(new { TestModeCode = key, TestModeName = jzType[key] });
                }
            }
            rs.Add("testquota", testQuota);
            //工程参与单位
            var p = _ctx.rsview_XMProjectCom.Where(t => t.xmId == xmId && t.projectId == projectId);
            // All company types are returned here, not only 施工, 监理 and 检测, so the caller sees
            // every participating unit.
            var comList = p.Select(t => new { t.xmComId, t.comTypeCode, t.comXMName }).ToList();
            rs.Add("comlist", comList);
            return rs;
        }
        /// <summary>
        /// 分页查询报检单
        /// </summary>
        /// <param name="model"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<QTestPlanQueryViewModel> ListByPage(TestPlanQueryParamModel model, out int total)
        {
            // Every query starts from the work point and project in the model; the optional
            // filters below are added on top of this with AND.
            var p = _ctx.rstb_TestPlan.Where(t => t.xmId == model.xmId && t.projectId == model.projectId);
            //过滤条件
            if (!string.IsNullOrWhiteSpace(model.planCode))
            {
                // The text is matched as a substring against either the plan code or the serial
                // number. A search for "0012" therefore finds plans whose generated serial
                // contains it, even when a custom plan code was entered.
                p = p.Where(t => t.planCode.Contains(model.planCode) || t.serialNo.Contains(model.planCode));
            }
            // The planFlag filter is applied only when the model carries a value, so a null flag
            // lists plans in every state.
            if (model.planFlag != null)
            {
                p = p.Where(t => t.planFlag == model.planFlag);
            }
            // 权限过滤
            var accountSession = SessionHelper.GetAccountSession();
            if (accountSession.isLimit)    // 如果用户不是 [施工/监理/检测] 其中一个身份的用户，则默认不看数据
            {
                // Construction users get no extra filter, so they see every plan of the project in
                // any state.
                if (accountSession.comType == ComTypeTag.施工)
                {
					p = p.Where(t => true);
                }
                else if (accountSession.comType == ComTypeTag.监理)
                {
                    // 监理在(审批、审核、验收)中，无需审核或审批(驳回)的报检单
                    p = p.Where(t => t.planFlag != Convert.ToByte(EnumPlanFlag.无效) && t.planFlag != Convert.ToByte(EnumPlanFlag.驳回));
                }
                else if (accountSession.comType == ComTypeTag.检测)
                {
                    // 检测单位只能看验收阶段的报检单
                    p = p.Where(t => t.planFlag == Convert.ToByte(EnumPlanFlag.待验收) || t.planFlag == Convert.ToByte(EnumPlanFlag.待验证) || t.planFlag == Convert.ToByte(EnumPlanFlag.验收未完成));
                }
                else
                {
                    // An unrecognised company type on a limited session yields an always-false
                    // filter, so the count and page come back empty.
                    p = p.Where(t => false);
                }
            }
            // The inner join drops any main plan row that has no matching rstb_QTestPlan detail
            // row, so such plans are neither counted nor listed.
            var q = from plan in p
                    join t in _ctx.rstb_QTestPlan
                     on plan.planId equals t.planId
                     select new
                     {
                         // Only raw values are projected here; mileage formatting and mode-name
                         // lookup happen in memory after paging.
                         planId = plan.planId,
                         planCode = plan.planCode,
                         testWay = plan.testWay,
                         serialNo = plan.serialNo,
                         mileageFlag = plan.mileageFlag,
                         startMileage = plan.startMileage,
                         testMode = t.testMode,
                         pileType = t.pileType,
                         testTarget = plan.testTarget,
                         planFlag = plan.planFlag,
                         createName = plan.createName,
                         createTime = plan.createTime
                     };
            // The total is counted on the filtered, joined query before paging, so it reports all
            // matching plans, not the size of the returned page.
            total = q.Count();
            var rsData = new List<QTestPlanQueryViewModel>();
            // When nothing matches, the lookup queries are skipped and an empty list is returned
            // with total 0.
            if (total > 0)
            {
                // Maps test mode code to display name for the rows on the page.
                var testModeDict = new Dictionary<string, string>();
                // The system-wide quota modes for build type Q are used here, unlike Initialize
                // and InfoByPlanId, which read the work point's own modes.
                var testModes = _ctx.rstb_sysBuildTestQuotaMode.Where(t => t.BuildTypeCode == buildTypeCode).Select(t => new { t.TestModeCode, t.TestModeName }).OrderBy(t => t.TestModeCode).ToList();
                foreach (var item in testModes)
                {
                    // Dictionary.Add throws on a repeated key, so duplicate mode codes in the
                    // system table would make the listing fail.
                    testModeDict.Add(item.TestModeCode, item.TestModeName);
                }
                var jzType = CacheHelper.GetAppDict(AppDictType.JZTestType);
                foreach (var key in jzType.Keys)
                {
                    // All cached JZ sub-types are added whether or not "JZ" is among the system
                    // modes. A sub-type key equal to a system code would throw here.
                    testModeDict.Add(key, jzType[key]);
                }
                // Sorting is by state, then by start mileage, and pageIndex is 1-based. With
                // pageSize 20 and pageIndex 3, the query skips 40 rows and takes rows 41–60.
                var rsd = q.OrderBy(t => t.planFlag).ThenBy(t => t.startMileage).Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize).ToList();
                foreach (var item in rsd)
                {
                    // startMileage is divided by 1000 as a double, so 12345 becomes 12.345. Its
                    // digits are then laid into the six zero-padded integer placeholders around
                    // the literal '+', and the mileage flag is written in front.
                    var mileage = string.Format("{0}{1}", item.mileageFlag, (item.startMileage / 1000.0d).ToString("#000+000.###"));
                    // The indexer on testModeDict throws KeyNotFoundException if a plan's testMode
                    // is absent from both the system modes and the JZ sub-types.
                    rsData.Add(new QTestPlanQueryViewModel()
                    {
                        planId = item.planId,
                        planCode = item.planCode,
                        serialNo = item.serialNo,
                        testWay= item.testWay,
                        mileage = mileage,
                        pierNo = item.testTarget,
                        pileType= item.pileType,
                        testModeCode = item.testMode,
                        testModeName = testModeDict[item.testMode],
                        planFlag = (EnumPlanFlag)item.planFlag,
                        createName = item.createName,
                        createTime = item.createTime
                    });
                }
            }
            // The page is returned as a new list; total reaches the caller through the out
            // parameter.
            return rsData;
        }
        /// <summary>
        /// 查看报检单详细
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        public QTestPlanViewModel InfoByPlanId(Guid projectId, Guid planId)
        {
            // Both ids are validated before any query, so an empty Guid fails fast with the
            // parameter name.
            if (projectId == Guid.Empty) throw new CustomArgumentException("projectId");
            if (planId == Guid.Empty) throw new CustomArgumentException("planId");
            // The plan must belong to the given project and have build type Q. A plan id from
            // another project or build type is reported as not found.
            var planData = _ctx.rstb_TestPlan.Where(t => t.planId == planId && t.projectId == projectId && t.buildTypeCode == buildTypeCode).FirstOrDefault();
            if (planData == null) { throw new CustomDataNullException("projectId,planId"); }
            // The detail row is required as well; a main row without it is treated as missing
            // data.
            var qData = _ctx.rstb_QTestPlan.Where(t => t.planId == planId).FirstOrDefault();
            if (qData == null) { throw new CustomDataNullException("planId"); }
            // Project and work-point names come from the rsview_QProject view. A project missing
            // from that view fails the whole lookup, even when the plan exists.
            var project = _ctx.rsview_QProject.Where(t => t.projectId == projectId).Select(t => new { t.projectName, t.projectXMName }).FirstOrDefault();
            if (project == null) { throw new CustomDataNullException("projectId"); }
            // 检测类别 ==============
            var testQuota = new Dictionary<string, string>();
            // Modes come from the plan's own work point (planData.xmId), the same source
            // Initialize uses.
            var qp = _ctx.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == planData.xmId && t.BuildTypeCode == buildTypeCode);
            var testModes = qp.Select(t => new { t.TestModeCode, t.TestModeName }).OrderBy(t => t.TestModeCode).ToList();
            foreach (var item in testModes)
            {
                testQuota.Add(item.TestModeCode, item.TestModeName);
            }
            // 添加新类型 (静载)
            var jzType = CacheHelper.GetAppDict(AppDictType.JZTestType);
            // Unlike Initialize, the JZ sub-types are always added here, so plans stored with a
            // sub-type code can still be named. A key that duplicates an existing mode code makes
            // Add throw.
            foreach (var key in jzType.Keys)
            {
                testQuota.Add(key, jzType[key]);
            }
            // ====================
            var data = new QTestPlanViewModel()
            {
                xmName = project.projectXMName,
                projectName = project.projectName,
                serialNo = planData.serialNo,
                planCode = planData.planCode,
                mileageFlag = planData.mileageFlag,
                mileageNum = planData.startMileage / 1000f,
                testWay = planData.testWay,
                pierNo = planData.testTarget,
                pileType = qData.pileType,
                mileage = string.Format("{0}{1}", planData.mileageFlag, (planData.startMileage / 1000f).ToString("000+000.###")),
                testModeCode = qData.testMode,
                testModeName = testQuota[qData.testMode],
                geologyDoc = qData.geologyDoc,
                pileDoc = qData.pileDoc,
                projectDoc = qData.projectDoc,
                planFlag = (EnumPlanFlag)(planData.planFlag),
                planRemark = planData.planRemark,
                createName = planData.createName,
                createDate = planData.createTime.ToString("yyyy-MM-dd"),
                // 检验验证信息
                acceptName = planData.acceptName,
                acceptTime = planData.acceptTime,
                // 检验单位可能为空
                jcComId = planData.jcComId,
                jcComName = "",
                jlComId = planData.jlComId,
                jlComName = "",
                sgComId = planData.sgComId,
                sgComName = "",
                verifyName = planData.verifyName,
                verifyTime = planData.verifyTime
            };
            // 报检桩数据
            data.testPile = _ctx.rstb_TestPlanPile.Where(t => t.planId == planId).Select(t => new TestPlanPileViewModel()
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
            }).OrderBy(t => t.ID).ToList();
            // 参与单位数据
            var comList = _ctx.rstb_XMCompany.Where(t => t.xmComId == data.jcComId || t.xmComId == data.jlComId || t.xmComId == data.sgComId)
                .Select(t => new { t.xmComId, t.comTypeCode, t.comXMName }).ToList();
            // Names are filled by company type, not by matching the stored id. A type that is
            // absent leaves its name as "", and if two rows share a type, the last one wins.
            foreach (var item in comList)
            {
                if (item.comTypeCode == ComTypeTag.检测) data.jcComName = item.comXMName;
                if (item.comTypeCode == ComTypeTag.监理) data.jlComName = item.comXMName;
                if (item.comTypeCode == ComTypeTag.施工) data.sgComName = item.comXMName;
            }
            return data;
        }
        /// <summary>
        /// 插入报检单信息
        /// </summary>
        /// <param name="moduleCode">模块Code</param>
        /// <param name="xmId">工点Id(所属标段Id)</param>
        /// <param name="projectId">工程Id</param>
        /// <param name="model">模型</param>
        /// <returns>返回主键</returns>
        public Guid Insert(string moduleCode, Guid xmId, Guid projectId, QTestPlanBindingModel model)
        {
            // The parsed date from model.createDate replaces this value. An unparsable string is
            // rejected with the parameter name.
            var createTime = DateTime.Now;
            if (!DateTime.TryParse(model.createDate, out createTime))
            {
                throw new CustomArgumentException("createDate");
            }
            // 获取工程编号
            var projectData = _ctx.rstb_Project.Where(t => t.xmId == xmId && t.projectId == projectId && t.buildTypeCode == buildTypeCode).Select(t => new { t.projectCode, t.projectLCFlag }).FirstOrDefault();
            // The project must sit under the given work point with build type Q. Its code seeds
            // the serial number, and its mileage flag is copied onto the plan.
            if (projectData == null) { throw new CustomDataNullException("projectId"); }
            // 参建单位码
            var comList = _ctx.rsview_XMProjectCom.Where(t => t.xmId == xmId && t.projectId == projectId).Select(t => new { t.xmComId, t.comTypeCode }).ToList();
            // A project with no participating units at all is rejected before the type count
            // below.
            if (comList.Count == 0) { throw new CustomDataNullException("projectId"); }
            // Counts units of the three required types; other types are ignored.
            var compCount = 0;
            foreach (var item in comList)
            {
                if (item.comTypeCode == ComTypeTag.施工) compCount++;
                if (item.comTypeCode == ComTypeTag.检测) compCount++;
                if (item.comTypeCode == ComTypeTag.监理) compCount++;
            }
            // Exactly one row of each of the three types is needed; any other mix rejects the insert.
            if (compCount != 3 || comList.Where(t => t.comTypeCode == ComTypeTag.施工 || t.comTypeCode == ComTypeTag.检测 || t.comTypeCode == ComTypeTag.监理).Select(t => t.comTypeCode).Distinct().Count() != 3) { throw new CustomDataNullException("请完善当前工程的参建单位(施工/监理/检测)信息"); }
            // 报检单数
            var planNum = _ctx.rstb_TestPlan.Where(t => t.projectId == projectId).OrderByDescending(t => t.planNum)
                .Select(t => t.planNum).FirstOrDefault();
            // The next number is the project's highest planNum plus one. With no plans yet,
            // FirstOrDefault yields 0, so the first plan is 1. For example, projectCode "ABC" and
            // planNum 7 give serial "ABC0007".
            planNum++;
            var serialNo = string.Format("{0}{1}", projectData.projectCode, planNum.ToString("0000"));
            // 报检单码
            var planCode = string.Empty;
            // With no plan code supplied, the plan code is the serial number as it stands at this
            // point, without the test-mode suffix added below.
            if (string.IsNullOrEmpty(model.planCode))
            {
                planCode = serialNo;
            }
            else
            {
                // Uniqueness is checked against plans of every project, not only this one.
                var countForplanCode = _ctx.rstb_TestPlan.Where(t => t.planCode == model.planCode).Count();
                if (countForplanCode > 0)
                {
                    throw new CustomExistenceException("planCode");
                }
                else
                {
                    planCode = model.planCode;
                }
            }
            // 序列码
            serialNo += model.testMode.Substring(0, 2);
            // 生成主键
            var planId = Guid.NewGuid();
            // The session supplies the creator and operator recorded on the plan and on the
            // workflow row.
            var session = SessionHelper.GetAccountSession();
            #region 流程信息
            // A new plan starts from state 0, and the workflow gives the state reached by the Add
            // action. That state is stored as the byte planFlag.
            var prevState = 0;
            var nextState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Add, prevState);
            var planData = new rstb_TestPlan();
            //assign DataValue
            planData.planId = planId;
            // Start and end mileage are both set to the single model.mileage value.
            planData.xmId = xmId;
            planData.testWay = model.testWay;
            planData.projectId = projectId;
            planData.buildTypeCode = buildTypeCode;
            planData.planNum = planNum;
            planData.serialNo = serialNo;
            planData.planCode = planCode;
            planData.mileageFlag = projectData.projectLCFlag;
            planData.startMileage = model.mileage;
            planData.endMileage = model.mileage;
            planData.testTarget = model.pierNo;
            planData.planFlag = (byte)nextState;
            planData.planRemark = model.planRemark;
            // The three unit ids are reset to empty, then filled from comList by type. The earlier
            // check guarantees exactly one unit of each type.
            planData.jcComId = Guid.Empty;
            planData.jlComId = Guid.Empty;
            planData.sgComId = Guid.Empty;
            planData.createId = session.accountId;
            planData.createName = session.accountName;
            planData.createTime = createTime;
            foreach (var item in comList)
            {
                if (item.comTypeCode == ComTypeTag.施工)
                    planData.sgComId = item.xmComId;
                if (item.comTypeCode == ComTypeTag.检测)
                    planData.jcComId = item.xmComId;
                if (item.comTypeCode == ComTypeTag.监理)
                    planData.jlComId = item.xmComId;
            }
            // Nothing is written yet: the main row, detail row, piles and workflow row are all
            // queued and sent by the single SubmitChanges at the end.
            _ctx.rstb_TestPlan.InsertOnSubmit(planData);
            #endregion 
            // 插入子表
            var qPlanData = new rstb_QTestPlan();
            // The detail row shares planId with the main row, which is the key ListByPage joins
            // on. testMode is stored as given, without the upper-casing Update applies.
            qPlanData.planId = planId;
            qPlanData.geologyDoc = model.geologyDoc;
            qPlanData.pileDoc = model.pileDoc;
            qPlanData.pileType = model.pileType;
            qPlanData.projectDoc = model.projectDoc;
            qPlanData.testMode = model.testMode;
            _ctx.rstb_QTestPlan.InsertOnSubmit(qPlanData);
            // Each submitted pile becomes a row tied to planId, with pileTong upper-cased; a null
            // pileTong would make ToUpper throw.
            var testPlanPile = new List<rstb_TestPlanPile>();
            foreach (var item in model.testPile)
            {
                testPlanPile.Add(new rstb_TestPlanPile()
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
            // Piles are queued only when there are any, so a plan can be saved with no piles.
            if (testPlanPile.Count > 0)
            {
                _ctx.rstb_TestPlanPile.InsertAllOnSubmit(testPlanPile);
            }
            #region 插入流程到
            // The workflow row records the move from state 0 to nextState for this plan's key
            // under the module code.
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(new rstb_sysWorkflowProcess()
            {
                ActionEventID = RsActionTag.Add,
                AssignPersonId = null, //指派人默认为空
                DataPrimaryKey = planId.ToString(),
                DataState = nextState,
                FromState = prevState,
                OperateTime = DateTime.Now,
                OperateRemark = null,
                OperatorId = session.accountId,
                OperatorName = session.accountName,
                WorkflowCode = moduleCode,
            });
            #endregion
            // One SubmitChanges sends every queued insert together, and the new planId is returned
            // as the primary key.
            _ctx.SubmitChanges();
            return planId;
        }
        /// <summary>
        /// 更新报检单信息
        /// </summary>
        /// <param name="moduleCode">模块Code</param>
        /// <param name="projectId">工程Id</param>
        /// <param name="planId">报检单Id</param>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<rstb_sysOperationLogDetails> Update(string moduleCode, Guid projectId, Guid planId, QTestPlanBindingModel model)
        {
            // Parsing mirrors Insert: an invalid createDate fails before any data is read.
            var createTime = DateTime.Now;
            if (!DateTime.TryParse(model.createDate, out createTime))
            {
                throw new CustomArgumentException("createDate");
            }
            // Unlike InfoByPlanId, this lookup does not filter on build type Q.
            var planData = _ctx.rstb_TestPlan.Where(t => t.planId == planId && t.projectId == projectId).FirstOrDefault();
            if (planData == null) { throw new CustomDataNullException("projectId,planId"); }
            var qPlanData = _ctx.rstb_QTestPlan.Where(t => t.planId == planId).FirstOrDefault();
            if (qPlanData == null) { throw new CustomDataNullException("planId"); }
            // logDetails collects one entry per changed field with before and after values, and is
            // returned to the caller.
            var session = SessionHelper.GetAccountSession();
            var logDetails = new List<rstb_sysOperationLogDetails>();
            #region 流程信息
            // The state is advanced by the Edit action on every update, even when no field
            // differs.
            int prevState = (int)planData.planFlag;
            int nextState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Edit, prevState);
            planData.planFlag = (byte)nextState;
            #endregion
            if (planData.planCode != model.planCode)
            {
                // The new code must not be used by any other plan in any project; the plan's own
                // row is excluded. serialNo is kept as it is.
                if (_ctx.rstb_TestPlan.Any(t => t.planCode == model.planCode && t.planId != planId))
                {
                    throw new CustomExistenceException("planCode");
                }
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "planCode", fieldName = "报检单编号", prevValue = planData.planCode, afterValue = model.planCode });
                // As on insert, the code must be unique; serialNo is not rebuilt.
                planData.planCode = model.planCode;
            }
            if (planData.testWay != model.testWay)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "testWay", fieldName = "报检单类型", prevValue = planData.testWay.ToString(), afterValue = model.testWay.ToString() });
                planData.testWay = model.testWay;
            }
            // A mileage change logs only startMileage but moves the start and end mileage
            // together.
            if (planData.startMileage != model.mileage)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "startMileage", fieldName = "里程", prevValue = planData.startMileage.ToString(), afterValue = model.mileage.ToString() });
                planData.startMileage = model.mileage;
                planData.endMileage = model.mileage;
            }
            if (planData.planRemark != model.planRemark)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "planRemark", fieldName = "备注说明", prevValue = planData.planRemark, afterValue = model.planRemark });
                planData.planRemark = model.planRemark;
            }
            // Dates are compared as yyyy-MM-dd strings. A change of time of day only is neither
            // logged nor saved, but a new day replaces the full timestamp.
            var dateOldValue = planData.createTime.ToString("yyyy-MM-dd");
            var dateValue = createTime.ToString("yyyy-MM-dd");
            if (dateOldValue != dateValue)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "createDate", fieldName = "报检日期", prevValue = dateOldValue, afterValue = dateValue });
                planData.createTime = createTime;
            }
            if (qPlanData.geologyDoc != model.geologyDoc)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "geologyDoc", fieldName = "地质概况", prevValue = qPlanData.geologyDoc, afterValue = model.geologyDoc });
                qPlanData.geologyDoc = model.geologyDoc;
            }
            if (qPlanData.projectDoc != model.projectDoc)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "projectDoc", fieldName = "工程概况", prevValue = qPlanData.projectDoc, afterValue = model.projectDoc });
                qPlanData.projectDoc = model.projectDoc;
            }
            if (qPlanData.pileDoc != model.pileDoc)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "pileDoc", fieldName = "桩位图", prevValue = qPlanData.pileDoc, afterValue = model.pileDoc });
                qPlanData.pileDoc = model.pileDoc;
            }
            if (planData.testTarget != model.pierNo)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "testTarget", fieldName = "墩台号", prevValue = planData.testTarget, afterValue = model.pierNo });
                planData.testTarget = model.pierNo;
            }
            // The comparison uses the raw model value, while the log and stored value are
            // upper-cased. A stored "AB" against a submitted "ab" therefore logs a change whose
            // after value is "AB".
            if (qPlanData.testMode != model.testMode)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "testMode", fieldName = "检测方法", prevValue = qPlanData.testMode, afterValue = model.testMode.ToUpper() });
                qPlanData.testMode = model.testMode.ToUpper();
            }
            if (qPlanData.pileType != model.pileType)
            {
                logDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "pileType", fieldName = "桩型", prevValue = qPlanData.pileType, afterValue = model.pileType });
                qPlanData.pileType = model.pileType;
            }
            // Piles are replaced wholesale rather than compared: all existing rows are deleted and
            // the submitted list is inserted. Pile changes never appear in logDetails.
            var delPile = _ctx.rstb_TestPlanPile.Where(t => t.planId == planId).ToList();
            _ctx.rstb_TestPlanPile.DeleteAllOnSubmit(delPile);
            var testPlanPile = new List<rstb_TestPlanPile>();
            foreach (var item in model.testPile)
            {
                testPlanPile.Add(new rstb_TestPlanPile()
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
            // An empty pile list leaves the plan with no piles after submit, because the deletes
            // are already queued.
            if (testPlanPile.Count > 0)
            {
                _ctx.rstb_TestPlanPile.InsertAllOnSubmit(testPlanPile);
            }
            #region 插入流程到
            // The workflow row records the Edit transition from the plan's previous flag to the
            // new one.
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(new rstb_sysWorkflowProcess()
            {
                ActionEventID = RsActionTag.Edit,
                AssignPersonId = null, //指派人默认为空
                DataPrimaryKey = planId.ToString(),
                DataState = nextState,
                FromState = prevState,
                OperateTime = DateTime.Now,
                OperateRemark = null,
                OperatorId = session.accountId,
                OperatorName = session.accountName,
                WorkflowCode = moduleCode,
            });
            #endregion
            // All field edits, pile deletes and inserts, and the workflow row are saved in this
            // one call.
            _ctx.SubmitChanges();
            // The caller receives only the field-level differences; an update with no differences
            // returns an empty list.
            return logDetails;
        }
        /// <summary>
        /// 删除报检单
        /// </summary>
        /// <param name="moduleCode">模块Code</param>
        /// <param name="projectId">工程Id</param>
        /// <param name="planId">报检单Id</param>
        public void Delete(string moduleCode, Guid projectId, Guid planId)
        {
            // As in Update, the plan is matched on id and project only.
            var planData = _ctx.rstb_TestPlan.Where(t => t.planId == planId && t.projectId == projectId).FirstOrDefault();
            if (planData == null) { throw new CustomDataNullException("projectId,planId"); }
            var qPlanData = _ctx.rstb_QTestPlan.Where(t => t.planId == planId).FirstOrDefault();
            if (qPlanData == null) { throw new CustomDataNullException("planId"); }
            #region 流程处理
            int prevState = (int)planData.planFlag;
            // Deletion is allowed only when the workflow answers -1 for the Delete action from the
            // current state; any other result throws before anything is queued.
            int nextState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Delete, prevState);
            if (nextState != -1) { throw new CustomException("报检单当前状态无法删除"); }
            #endregion
            // Child rows are queued before the main row: piles first, then the detail row, then
            // the plan. All three are sent by one SubmitChanges, and no workflow row is written on
            // delete.
            var delPile = _ctx.rstb_TestPlanPile.Where(t => t.planId == planId).ToList();
            _ctx.rstb_TestPlanPile.DeleteAllOnSubmit(delPile);
            _ctx.rstb_QTestPlan.DeleteOnSubmit(qPlanData);
            _ctx.rstb_TestPlan.DeleteOnSubmit(planData);
            _ctx.SubmitChanges();
        }
    }
}

/*
 * Reads inspection plan records from rstb_TestPlan and moves them through a workflow. Each
 * state-changing method loads one plan by planId and gets the next state from
 * WorkflowHelper.GetFlowNextState, using the module code, the action tag and the plan's current
 * planFlag. It then writes that state back to the plan, queues a rstb_sysWorkflowProcess log row
 * through WorkflowProcessUpsert, and commits both with one SubmitChanges call. The operator's
 * identity comes from the current session. SendPush reads a plan's company and creator ids and
 * sends a push notification whose text and recipients depend on the action tag.
 */
using Newtonsoft.Json;
using TaldaFen.Common;
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.DAL
{
    /// <summary>
    /// 检验计划数据层操作类
    /// </summary>
    public class TestPlan : BaseDAL, ITestPlan
    {
        /// <summary>
        /// 根据委托编号检索匹配
        /// </summary>
        /// <returns></returns>
        public List<string> GetSerialNoList(string serialNo, string buildTypeCode)
        {
            // The search text is matched as a substring against either serialNo or planCode, but
            // only serialNo is returned, sorted. No Distinct is applied, so a serial number shared
            // by several matching plans appears once per plan.
            var query = (from t in _ctx.rstb_TestPlan
                         where t.buildTypeCode == buildTypeCode
                         && (t.serialNo.Contains(serialNo) || t.planCode.Contains(serialNo))
                         orderby t.serialNo
                         select t.serialNo).ToList();
            return query;
        }

        /// <summary>
        /// 新增工作流日志
        /// </summary>
        /// <param name="model">工作流日志对象</param>
        private void WorkflowProcessUpsert(WorkflowProcessModel model)
        {
            // Always builds a new log row, so each workflow step adds a row. OperateTime is taken
            // from the server's local clock at the moment of the call.
            rstb_sysWorkflowProcess rstb_sysWorkflowProcess = new rstb_sysWorkflowProcess()
            {
                AssignPersonId = model.AssignPersonId,
                DataPrimaryKey = model.DataPrimaryKey,
                ActionEventID = model.ActionEventID,
                FromState = model.FromState,
                DataState = model.DataState,
                WorkflowCode = model.WorkflowCode,
                OperateRemark = model.OperateRemark,
                OperateTime = DateTime.Now,
                OperatorId = model.OperatorId,
                OperatorName = model.OperatorName
            };

            // InsertOnSubmit only queues the row. Nothing is written until the caller calls
            // SubmitChanges, which lets the log row commit together with the plan's state change.
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(rstb_sysWorkflowProcess);
        }

        /// <summary>
        /// 通用流操作
        /// </summary>
        /// <param name="moduleCode">模块编码</param>
        /// <param name="projectId">工程部位Id</param>
        /// <param name="planId">记录Id</param>
        /// <param name="ActionTag">动作标签(Add|Edit|VerifyPass|VerifyBack|AcceptPass|AcceptBack)</param>
        /// <param name="message">驳回说明</param>
        /// <returns>返回后续状态</returns>
        public int CommonFlow(string moduleCode, Guid projectId, Guid planId, string ActionTag, string message)
        {
            // The session supplies the operator id and name that go into the log row.
            AccountSession accountSession = SessionHelper.GetAccountSession();

            rstb_TestPlan plan = _ctx.rstb_TestPlan.Where(t => t.planId == planId).FirstOrDefault();
            // A missing plan throws before anything is queued, so no log row or state change is
            // left pending.
            if (plan == null)
            {
                throw new CustomDataNullException(string.Format("(planId={0})记录不存在", planId));
            }

            // The next state is computed from the current planFlag. This must happen before
            // planFlag is overwritten, because the same old value is also recorded as FromState.
            var dataState = WorkflowHelper.GetFlowNextState(moduleCode, ActionTag, plan.planFlag);

            var model = new WorkflowProcessModel()
            {
                AssignPersonId = null,
                DataPrimaryKey = planId.ToString(),
                ActionEventID = ActionTag,
                DataState = dataState,
                FromState = plan.planFlag,
                OperateRemark = message,
                OperatorId = accountSession.accountId,
                OperatorName = accountSession.accountName,
                WorkflowCode = moduleCode
            };

            // The int state is cast to byte, which keeps only the low byte, so workflow states
            // must fit in 0–255 to be stored unchanged.
            plan.planFlag = (byte)dataState;
            WorkflowProcessUpsert(model);
            // A single submit persists both the new planFlag and the queued log row.
            _ctx.SubmitChanges();

            return dataState;
        }

        /// <summary>
        /// 验收通过
        /// </summary>
        /// <param name="moduleCode">模块编码</param>
        /// <param name="projectId">工程部位Id</param>
        /// <param name="planId">记录Id</param>
        /// <returns>返回后续状态</returns>
        public int VerifyPass(string moduleCode, Guid projectId, Guid planId)
        {
            AccountSession accountSession = SessionHelper.GetAccountSession();

            // Same load-and-check pattern as CommonFlow. The action tag is fixed to VerifyPass and
            // no remark is logged.
            rstb_TestPlan plan = _ctx.rstb_TestPlan.Where(t => t.planId == planId).FirstOrDefault();
            if (plan == null)
            {
                throw new CustomDataNullException(string.Format("(planId={0})记录不存在", planId));
            }

            var dataState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.VerifyPass, plan.planFlag);
            var model = new WorkflowProcessModel()
            {
                AssignPersonId = null,
                DataPrimaryKey = planId.ToString(),
                ActionEventID = RsActionTag.VerifyPass,
                DataState = dataState,
                FromState = plan.planFlag,
                OperateRemark = null,
                OperatorId = accountSession.accountId,
                OperatorName = accountSession.accountName,
                WorkflowCode = moduleCode
            };

            // Along with the new state, the verifier's id, name and time are stamped on the plan.
            // The name is taken from the model, which copied it from the session.
            plan.planFlag = (byte)dataState;
            plan.verifyId = accountSession.accountId;
            plan.verifyName = model.OperatorName;
            plan.verifyTime = DateTime.Now;

            WorkflowProcessUpsert(model);
            _ctx.SubmitChanges();

            return dataState;
        }

        /// <summary>
        /// 检验通过
        /// </summary>
        /// <param name="moduleCode">模块编码</param>
        /// <param name="projectId">工程部位Id</param>
        /// <param name="planId">记录Id</param>
        /// <param name="workModel">选择的实验人员</param>
        /// <returns>返回后续状态</returns>
        public int AcceptPass(string moduleCode, Guid projectId, Guid planId, TestPlanWorkDocBindingModel workModel)
        {
            AccountSession accountSession = SessionHelper.GetAccountSession();

            rstb_TestPlan plan = _ctx.rstb_TestPlan.Where(t => t.planId == planId).FirstOrDefault();
            if (plan == null)
            {
                throw new CustomDataNullException(string.Format("(planId={0})记录不存在", planId));
            }

            // One query fetches both chosen testers. If TestId2 is null or matches no one, at most
            // one row is returned.
            IQueryable<rstb_Person> personquery = from t in _ctx.rstb_Person
                                                  where (t.personId == workModel.TestId || t.personId == workModel.TestId2)
                                                  select t;

            var personlst = (from t in personquery
                             select new
                             {
                                 personId = t.personId,
                                 realName = t.realName
                             }).ToList();

            // An empty result means neither tester exists. It is reported as tester 1 missing,
            // because tester 1 is required.
            if (personlst.Count == 0)
            {
                throw new CustomArgumentException("实验人员1不存在");
            }

            string personTestName = string.Empty;
            string personTestName2 = string.Empty;

            // If TestId and TestId2 are the same person, both names are set from the same row.
            foreach (var t in personlst)
            {
                if (t.personId == workModel.TestId) personTestName = t.realName;
                if (t.personId == workModel.TestId2) personTestName2 = t.realName;
            }

            // The list can hold only tester 2, so tester 1 is checked by name rather than by the
            // list count.
            if (string.IsNullOrWhiteSpace(personTestName))
            {
                throw new CustomArgumentException("实验人员1不存在");
            }

            // Tester 2 is optional. A null or Guid.Empty id skips the check, and personTestName2
            // then stays an empty string.
            if (workModel.TestId2 != null
                && workModel.TestId2 != Guid.Empty
                && string.IsNullOrWhiteSpace(personTestName2))
            {
                throw new CustomArgumentException("实验人员2不存在");
            }

            // Stamp hashes are looked up for both testers. A tester without a stamp row raises no
            // error and leaves that stamp as an empty string.
            IQueryable<rstb_PersonStamp> personStampquery = from t in _ctx.rstb_PersonStamp
                                                            where (t.personId == workModel.TestId || t.personId == workModel.TestId2)
                                                            select t;

            var personStamplst = personStampquery.ToList();

            string personName = string.Empty;
            string personName2 = string.Empty;

            foreach (var s in personStamplst)
            {
                if (s.personId == workModel.TestId) personName = s.hash;
                if (s.personId == workModel.TestId2) personName2 = s.hash;
            }

            // The next state is computed from the plan's flag before the flag is overwritten
            // below.
            var dataState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.AcceptPass, plan.planFlag);
            var model = new WorkflowProcessModel()
            {
                AssignPersonId = null,
                DataPrimaryKey = planId.ToString(),
                ActionEventID = RsActionTag.AcceptPass,
                DataState = dataState,
                FromState = plan.planFlag,
                OperateRemark = null,
                OperatorId = accountSession.accountId,
                OperatorName = accountSession.accountName,
                WorkflowCode = moduleCode
            };

            // Acceptance stamps the operator as acceptor, then copies the test standard, the
            // tester ids, the names resolved above and the stamp hashes onto the plan.
            plan.planFlag = (byte)dataState;
            plan.acceptId = accountSession.accountId;
            plan.acceptName = model.OperatorName;
            plan.acceptTime = DateTime.Now;
            plan.testStandard = workModel.TestStandard;
            plan.testId = workModel.TestId;
            plan.testId2 = workModel.TestId2;
            plan.testName = personTestName;
            plan.testName2 = personTestName2;
            plan.testStamp = personName;
            plan.testStamp2 = personName2;

            WorkflowProcessUpsert(model);
            _ctx.SubmitChanges();

            return dataState;
        }

        /// <summary>
        /// 平行检验推送(后台发送)
        /// </summary>
        /// <param name="moduleCode">模块编码</param>
        /// <param name="projectId">工程Id</param>
        /// <param name="planId">记录Id</param>
        /// <param name="actionTag">动作标识</param>
        /// <returns>jpush推送返回id</returns>
        public long SendPush(string moduleCode, Guid projectId, Guid planId, string actionTag)
        {
            var query = from t in _ctx.rstb_TestPlan
                        where (t.planId == planId)
                        select t;

            // Only the plan code and the party ids needed to address the push are read.
            var plan = (from t in query
                        select new
                        {
                            t.planCode,
                            t.jcComId,
                            t.sgComId,
                            t.jlComId,
                            t.createId,
                            t.verifyId,
                            t.acceptId
                        }).FirstOrDefault();

            PushMsgModel model = new PushMsgModel();

            // Maps TPlan, QPlan and DPlan to their form names. Any other module code falls back to
            // the generic name.
            var actionName = moduleCode == "TPlan" ? "填料压实质量报检单" : moduleCode == "QPlan" ? "桥梁基桩报检单" : moduleCode == "DPlan" ? "地基处理桩报检单" : "报检单";
            var actionClearContent = "有一份待处理的{0}[委托编号:{1}]";
            // Add and Edit target the company in jlComId by tag. The back and pass actions target
            // the plan's creator by alias. An unknown tag keeps the generic text and sets neither
            // tags nor alias.
            switch (actionTag)
            {
                case "Add":
                    actionClearContent = "您有一份待审核的{0},委托编号：{1}";
                    // Guid "N" format gives 32 hex digits without hyphens. It is lowercased so it
                    // matches the push tags.
                    model.tags = new string[] { plan.jlComId.ToString("N").ToLower() };
                    break;
                case "Edit":
                    actionClearContent = "您有一份待审核的{0},委托编号：{1}";
                    model.tags = new string[] { plan.jlComId.ToString("N").ToLower() };
                    break;
                case "VerifyBack":
                    actionClearContent = "您有一份被监理单位驳回的{0},委托编号：{1}";
                    // When createId is null, Guid.Empty in the same format is used as the alias.
                    model.alias = new string[] { plan.createId.HasValue ? plan.createId.Value.ToString("N").ToLower() : Guid.Empty.ToString("N").ToLower() };
                    break;
                case "VerifyPass":
                    actionClearContent = "您有一份待受理的{0},委托编号：{1}";
                    model.alias = new string[] { plan.createId.HasValue ? plan.createId.Value.ToString("N").ToLower() : Guid.Empty.ToString("N").ToLower() };
                    break;
                case "AcceptBack":
                    actionClearContent = "您有一份被检测单位驳回的{0},委托编号：{1}";
                    model.alias = new string[] { plan.createId.HasValue ? plan.createId.Value.ToString("N").ToLower() : Guid.Empty.ToString("N").ToLower() };
                    break;
                case "AcceptPass":
                    actionClearContent = "您的{0}[委托编号:{1}]已被检测单位受理";
                    model.alias = new string[] { plan.createId.HasValue ? plan.createId.Value.ToString("N").ToLower() : Guid.Empty.ToString("N").ToLower() };
                    break;
                default:
                    break;
            }

            // {0} is the form name and {1} is the plan code. For example, moduleCode "QPlan" with
            // tag "Add" yields the 待审核 text naming 桥梁基桩报检单, followed by the plan's code.
            var actionContent = string.Format(actionClearContent, actionName, plan.planCode);
            long id = 0;
            // A failed push is logged with its message only and is not rethrown. The method then
            // returns 0, so callers cannot tell a failure from a zero message id.
            try
            {
                model.alert = actionContent;
                var rs = PushHelper.PushObject_Android_Ios(model);
                // msg_id is the id returned by the push service for this message.
                id = rs.msg_id;
            }
            catch (Exception ex)
            {
                LogHelper.INFO(ex.Message);
            }

            return id;
        }
    }
}

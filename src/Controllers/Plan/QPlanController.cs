/*
 * Web API controller for inspection requests (报检单) under api/v1/QPlan. It covers setup data,
 * listing, CRUD, the verify and accept workflow steps, PDF printing and log queries. Most actions
 * first check the caller's rights on the project for the module code, then hand the work to
 * QTestPlan (the plan record) or TestPlan (serial numbers, workflow transitions, push). The write
 * actions then record an operation log against the module and table name. How a failed permission
 * check is reported varies by action: some throw CustomAuthorityException, ListByPage and
 * OperationLog return a NoAuthority body inside a 200 result, and PdfDoc returns a bare 401. Write
 * actions run in the order data change, then push (where sent), then log. If the data step throws,
 * no push is sent and no log is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using TaldaFen.Models;
using TaldaFen.DAL;
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using System.Net;
using System.Net.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Plan
{
    /// <summary>
    /// 报检单
    /// </summary>
    [RoutePrefix("api/v1/QPlan")]
    public class QPlanController : BaseApiController
    {
        /// <summary>
        /// Used in four roles: the permission module key, the workflow code for transitions and
        /// workflow logs, the module recorded in operation logs, and the business code for action
        /// events.
        /// </summary>
        private static readonly string moduleCode = "QPlan";

        /// <summary>
        /// Only written into operation log entries as the affected table; this controller never
        /// reads it for queries.
        /// </summary>
        private static readonly string tableName = "rstb_QTestPlan";

        /// <summary>
        /// Passed to TestPlan.GetSerialNoList to limit serial-number lookups to this plan type.
        /// </summary>
        private static readonly string buildTypeCode = "Q";

        /// <summary>
        /// 报检单创建 api/v1/QPlan/{xmId}/{projectId}/Initialize
        /// </summary>
        /// <param name="xmId">母体 id</param>
        /// <param name="projectId">项目 id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid xmId, [FromUri] Guid projectId)
        {
            // The full list of granted action tags is checked here for Browse and is also sent
            // back to the client under "action".
            List<string> action = AccountHandle.ModuleHandle(projectId, moduleCode);
            if(!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            // Both dictionary types are fetched in one call by joining their codes with a comma.
            // The result is then indexed separately by each type code to fill testWay and
            // testStandard.
            var dictGroup = DictController.GetDictByTypeCode(string.Format("{0},{1}",AppDictType.TestWay,AppDictType.TestStandard));
            Dictionary<string, object> data = new Dictionary<string, object>()
            {
                {
                    "action",
                    action
                },
                {
                    "testWay",
                    dictGroup[AppDictType.TestWay]
                },
                {
                    "testStandard",
                    dictGroup[AppDictType.TestStandard]
                }
            };
            // Setup values from QTestPlan.Initialize for this xmId/projectId are merged into the
            // same response dictionary.
            QTestPlan plan = new QTestPlan();
            Dictionary<string, object> res = plan.Initialize(xmId, projectId);
            // Keys are added with Dictionary.Add, so if Initialize returns "action", "testWay" or
            // "testStandard", an ArgumentException is thrown instead of overwriting.
            foreach (var item in res.Keys)
            {
                data.Add(item, res[item]);
            }
            return Ok(ResponseHelper.OkData(data));
        }

        /// <summary>
        /// 报检单创建 获取产品编号下拉列表 api/v1/QPlan/{serialNo}/ListSerialNo
        /// </summary>
        /// <param name="serialNo"></param>
        /// <returns>产品编号列表</returns>
        [HttpGet]
        [Route("{serialNo}/ListSerialNo")]
        [ResponseType(typeof(returnOkModel<List<string>>))]
        public IHttpActionResult ListSerialNo([FromUri] string serialNo)
        {
            List<string> list = new List<string>();
            // The lookup runs only when more than three characters are given. For example, "AB12"
            // (length 4) is queried, while "AB1" returns an empty list with no database call.
            if (serialNo.Length > 3)
            {
                TestPlan plan = new TestPlan();
                list = plan.GetSerialNoList(serialNo, buildTypeCode);
            }
            return Ok(ResponseHelper<List<string>>.OkData(list));
        }

        /// <summary>
        /// 按页获取送检列表 api/v1/QPlan/{xmId}/{projectId}/{pageSize}/{pageIndex}/ListByPage
        /// </summary>
        /// <param name="model">分页 model</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<QTestPlanQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri] TestPlanQueryParamModel model)
        {
            // Checked before ModelState because a query string with no usable parameters can leave
            // the bound model null.
            if (model == null)
            {
                throw new CustomArgumentException("缺少分页参数");
            }
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // A permission failure here is not thrown but returned as a NoAuthority body inside a
            // 200 result.
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.Browse))
            {
                return Ok(ResponseHelper.NoAuthority());
            }
            AccountSession user = SessionHelper.GetAccountSession();
            // Builds the filter part of the paging link, putting "?" before the first parameter
            // and "&" before later ones. For example, planCode "QA01" and planFlag 2 give
            // "?planCode=QA01&planFlag=2", and with neither set it stays empty.
            string param = string.Empty;
            if (!string.IsNullOrWhiteSpace(model.planCode))
            {
                param += param.Length == 0 ? "?" : "&";
                param += string.Format("planCode={0}", model.planCode);
            }
            if (model.planFlag != null)
            {
                param += param.Length == 0 ? "?" : "&";
                param += string.Format("planFlag={0}", model.planFlag);
            }
            // The "{0}/{1}" segments are left as literal format placeholders in the link template,
            // not filled here, and the template is handed to returnOkListModel with the page size
            // and index.
            string parameter = string.Format("/api/v1/QPlan/{0}/{1}/", model.xmId, model.projectId) + "{0}/{1}/ListByPage" + param;
            int count = 0;
            QTestPlan plan = new QTestPlan();
            // The total matching row count comes back through the out parameter and is used for
            // paging, while list holds only the requested page.
            List<QTestPlanQueryViewModel> list = plan.ListByPage(model, out count);
            var result = new returnOkListModel<List<QTestPlanQueryViewModel>>(count, model.pageSize, model.pageIndex, parameter, list);
            return Ok(ResponseHelper<List<QTestPlanQueryViewModel>>.OkListData(result));
        }

        /// <summary>
        /// 获取报检单 api/v1/QPlan/{projectId}/{planId}
        /// </summary>
        /// <param name="projectId">项目id</param>
        /// <param name="planId">报检单id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{planId}")]
        [ResponseType(typeof(returnOkModel<QTestPlanViewModel>))]
        public IHttpActionResult Info([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            // View right is required, so a caller with only Browse can list plans but not open
            // one.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            QTestPlan plan = new QTestPlan();
            QTestPlanViewModel result = plan.InfoByPlanId(projectId, planId);
            // A plan not found under this project is reported through CustomDataNullException
            // naming both route ids.
            if (result == null)
            {
                throw new CustomDataNullException("projectId,planId");
            }
            return Ok(ResponseHelper<QTestPlanViewModel>.OkData(result));
        }

        /// <summary>
        /// 创建报检单 api/v1/QPlan/{xmId}/{projectId}
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns>JSON裡的data返回插入数据的唯一主键值</returns>
        [HttpPost]
        [Route("{xmId}/{projectId}")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromUri]Guid xmId, [FromUri] Guid projectId, [FromBody] QTestPlanBindingModel model)
        {
            // The body must be present. Unlike Update, there is no planCode check here before the
            // permission check.
            if (model == null) {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId,moduleCode,RsTag.Add))
            {
                throw new CustomAuthorityException(RsTag.Add);
            }
            QTestPlan plan = new QTestPlan();
            // moduleCode is passed into the insert, and the returned id is the new key used for
            // the push, the log entry and the response.
            Guid id = plan.Insert(moduleCode,xmId,projectId,model);
            // The push is sent only after Insert returns, so a failed insert throws before any
            // "Add" notification goes out.
            new TestPlan().SendPush(moduleCode, projectId, id, "Add");//推送

            // 操作日志
            operationLog log = new operationLog();
            log.authorityTag = RsTag.Add;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.primaryKey = id.ToString();
            log.opContent = string.Format("新增报检单");
            LogHelper.Operation(log);

            // The new key is wrapped in returnDataKey so the client gets the id in the data field.
            var result = new returnDataKey(id);
            return Ok(ResponseHelper<returnDataKey>.OkData(result));
        }

        /// <summary>
        /// 更新报检单  api/v1/QPlan/{projectId}/{planId}
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">报检单Id</param>
        /// <param name="model">报检单模型</param>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}/{planId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] QTestPlanBindingModel model)
        {
            if (model == null) {
                throw new CustomArgumentException("缺少输入参数");
            }
            // An empty or null planCode is rejected before the permission check, so invalid input
            // fails even for callers without Edit right.
            if (string.IsNullOrEmpty(model.planCode))
            {
                throw new CustomArgumentException("请输入报检单委托编号");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            QTestPlan plan = new QTestPlan();
            // Update returns per-field change records, which are attached to the log entry so the
            // log keeps old and new values.
            List<rstb_sysOperationLogDetails> fieldLogs = plan.Update(moduleCode,projectId, planId, model);
            new TestPlan().SendPush(moduleCode, projectId, planId, "Edit");//推送

            // 操作日志
            operationLog log = new operationLog();
            log.authorityTag = RsTag.Edit;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.primaryKey = planId.ToString();
            log.opContent = string.Format("更新报检单");
            log.fieldLogs = fieldLogs;
            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 删除报检单 api/v1/QPlan/{projectId}/{planId}
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">报检单Id</param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{projectId}/{planId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Delete))
            {
                throw new CustomAuthorityException(RsTag.Delete);
            }
            QTestPlan plan = new QTestPlan();
            // Delete sends no push notification, unlike the insert, update and workflow actions.
            plan.Delete(moduleCode, projectId, planId);

            // 操作日志
            operationLog log = new operationLog();
            log.authorityTag = RsTag.Delete;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.primaryKey = planId.ToString();
            // The deleted id is written into the log text as well as the primary key field.
            log.opContent = string.Format("删除报检单：{0}", planId);
            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 验证不通过 api/v1/QPlan/{projectId}/{planId}/VerifyUnPass
        /// </summary>
        /// <param name="projectId">项目id</param>
        /// <param name="planId">送检单Id</param>
        /// <param name="model">驳回原因</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/VerifyUnPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyUnPass([FromUri] Guid projectId, [FromUri] Guid planId,[FromBody] WorkflowMessageBindingModel model)
        {
            // A missing body is reported as a missing rejection reason, because model.message is
            // the reason stored by the workflow step.
            if (model == null)
            {
                throw new CustomArgumentException("请输入驳回原因");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Verify))
            {
                throw new CustomAuthorityException(RsTag.Verify);
            }
            TestPlan plan = new TestPlan();
            // CommonFlow runs the VerifyBack transition on the shared TestPlan workflow and
            // carries the rejection message.
            plan.CommonFlow(moduleCode, projectId, planId, RsActionTag.VerifyBack,model.message);
            plan.SendPush(moduleCode, projectId, planId, "VerifyBack");//推送
            operationLog log = new operationLog();
            log.authorityTag = RsTag.Verify;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.primaryKey = planId.ToString();
            // The rejection reason is copied into the log text so it shows in the operation log
            // list.
            log.opContent = string.Format("审核驳回：{0}", model.message);
            LogHelper.Operation(log);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 验证通过 api/v1/QPlan/{projectId}/{planId}/VerifyPass
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/VerifyPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyPass([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Verify))
            {
                throw new CustomAuthorityException(RsTag.Verify);
            }
            TestPlan service = new TestPlan();
            // VerifyPass goes through TestPlan with this module's code; QTestPlan is not used for
            // workflow steps.
            service.VerifyPass(moduleCode,projectId,planId);
            service.SendPush(moduleCode, projectId, planId, "VerifyPass");//推送
            operationLog log = new operationLog();
            log.authorityTag = RsTag.Verify;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.primaryKey = planId.ToString();
            log.opContent = string.Format("审核通过");
            LogHelper.Operation(log);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 受理驳回 api/v1/QPlan/{projectId}/{planId}/AcceptUnPass
        /// </summary>
        /// <param name="projectId">项目id</param>
        /// <param name="planId">送检单Id</param>
        /// <param name="model">驳回原因</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/AcceptUnPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult AcceptUnPass([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody]WorkflowMessageBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("请输入驳回原因");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Accept))
            {
                throw new CustomAuthorityException(RsTag.Accept);
            }
            TestPlan plan = new TestPlan();
            // Same flow as VerifyUnPass, but with the AcceptBack transition and Accept right
            // instead of Verify.
            plan.CommonFlow(moduleCode, projectId, planId, RsActionTag.AcceptBack, model.message);
            plan.SendPush(moduleCode, projectId, planId, "AcceptBack");//推送
            operationLog log = new operationLog();
            log.authorityTag = RsTag.Accept;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.primaryKey = planId.ToString();
            log.opContent = string.Format("受理驳回：{0}", model.message);
            LogHelper.Operation(log);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 受理通过 api/v1/QPlan/{projectId}/{planId}/AcceptPass
        /// </summary>
        /// <param name="projectId">项目id</param>
        /// <param name="planId">送检单Id</param>
        /// <param name="model">WorkDoc 作业指导书</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/AcceptPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult AcceptPass([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] TestPlanWorkDocBindingModel model)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Accept))
            {
                throw new CustomAuthorityException(RsTag.Accept);
            }
            TestPlan service = new TestPlan();
            // The body (work instruction data) is passed to AcceptPass as-is, and no null check is
            // made at this point.
            service.AcceptPass(moduleCode,projectId, planId,model);
            service.SendPush(moduleCode, projectId, planId, "AcceptPass");//推送
            operationLog log = new operationLog();
            log.authorityTag = RsTag.Accept;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.primaryKey = planId.ToString();
            log.opContent = string.Format("受理通过");
            LogHelper.Operation(log);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// Pdf 打印 api/v1/QPlan/{projectId}/{planId}/PdfDoc
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{planId}/PdfDoc")]
        public HttpResponseMessage PdfDoc([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            // The response is a raw HttpResponseMessage because the success result is a file
            // download. Failures therefore come back as bare HTTP status codes instead of the
            // ResponseHelper JSON envelope.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode,RsTag.Print))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }
            QTestPlan plan = new QTestPlan();
            // The same view model used by Info is loaded and rendered, so the PDF shows the data
            // Info would return.
            QTestPlanViewModel data = plan.InfoByPlanId(projectId, planId);
            if (data == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            // The four float arguments are passed to the PdfDocHelper constructor before the
            // document is built from the plan data.
            PdfDocHelper pdf = new PdfDocHelper(72f,36f,36f,36f);
            Byte[] bytes = pdf.MakeQTestPlanDataDoc(data);
            // The file is named after the plan code, so planCode "QA01" downloads as
            // "QA01-Plan.pdf".
            string fileName = string.Format("{0}-Plan.pdf",data.planCode);
            HttpResponseMessage message = ResourceHelper.Download(fileName,bytes);
            return message;
        }

        /// <summary>
        /// 操作日志 api/v1/QPlan/{projectId}/{id}/OperationLog
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="id">送检单 id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri] Guid projectId, [FromUri] Guid id)
        {
            // Any exception is caught and turned into a SystemError body tagged
            // "QPlan.OperationLog" inside a 200 result, instead of propagating.
            try
            {
                if(!AccountHandle.ValidationModuleHandle(projectId,moduleCode,RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                // ModuleLogList already builds the full returnOkModel, so it is returned directly
                // without a further ResponseHelper wrapper.
                returnOkModel<List<operationLogViewModel>> data = OperationLogController.ModuleLogList(moduleCode, id);
                return Ok(data);
            } catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.OperationLog",moduleCode),ex.Message));
            }
        }

        /// <summary>
        /// 当前用户的动作列表 api/v1/QPlan/{projectId}/{planId}/ActionEvent
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{planId}/ActionEvent")]
        [ResponseType(typeof(returnOkModel<List<ActionEventModel>>))]
        public IHttpActionResult GetActionEvent([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            // The current account id from the session selects which action events apply to this
            // user on this plan.
            Guid accountId = SessionHelper.GetAccountSession().accountId;
            ActionEvent handle = new ActionEvent();
            // moduleCode is passed for both the first and second arguments of the lookup.
            List<ActionEventModel> data = handle.ListActionEventModelByBusiness(moduleCode, moduleCode, projectId, planId, accountId);
            // A null result is replaced with an empty list, so the client always gets an array in
            // data.
            if (data == null)
            {
                data = new List<ActionEventModel>();
            }
            return Ok(ResponseHelper<List<ActionEventModel>>.OkData(data));
        }

        /// <summary>
        /// 工作流日志 api/v1/QPlan/{projectId}/{planId}/WorkflowLog
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{planId}/WorkflowLog")]
        [ResponseType(typeof(returnOkModel<List<WorkflowProcessLiteViewModel>>))]
        public IHttpActionResult WorkflowLog([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            WorkflowProcess process = new WorkflowProcess();
            // The workflow history is looked up by the module code and the plan id in its string
            // form.
            List<WorkflowProcessLiteViewModel> data = process.ListViewModelByWorkflowCodeAndDataPrimaryKey(moduleCode, planId.ToString());
            return Ok(ResponseHelper<List<WorkflowProcessLiteViewModel>>.OkData(data));
        }
    }
}

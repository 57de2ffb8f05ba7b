/*
 * Exposes the REST surface for inspection plans: setup data, serial-number suggestions, paged and
 * single lookups, create, edit, delete, verify and accept workflow steps, PDF export, operation
 * log, available actions and workflow history. Most actions check the caller's right for the
 * project with the matching RsTag before calling the DAL. Record reads and writes go to TTestPlan,
 * while workflow transitions, pushes and serial numbers go to TestPlan. Each write runs the DAL
 * change, then a push notification (except Delete), then an operationLog entry. If the DAL call
 * throws, neither the push nor the log happens.
 */
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TaldaFen.Controllers.Plan {
    /// <summary>
    /// 报验单
    /// </summary>
    [RoutePrefix("api/v1/TPlan")]
    public class TPlanController : BaseApiController {
        /// <summary>
        /// 应用模块代码
        /// </summary>
        static readonly string moduleCode = "TPlan";
        /// <summary>
        /// 表名
        /// </summary>
        static readonly string tableName = "rstb_TTestPlan";
        /// <summary>
        /// 标段
        /// </summary>
        static readonly string buildTypeCode = "T";

        /// <summary>
        /// 报验单字典初始化数据
        /// </summary>
        /// <param name="xmId">项目ID</param>
        /// <param name="projectId">项目ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid xmId, [FromUri] Guid projectId) {
            // Uses the project-scoped ModuleHandle, so the returned tags reflect this project;
            // Browse is required and the tags are returned under "action".
            var action = AccountHandle.ModuleHandle(projectId, moduleCode);
            if(!action.Contains(RsTag.Browse)) {
                throw new CustomAuthorityException(RsTag.Browse);
            } else { }

            // Both dictionary types are fetched in one call as a comma-joined list, and the result
            // is then read back under each type code.
            string dictTypes = string.Format("{0},{1}", AppDictType.TestWay, AppDictType.TestStandard);
            var dict = Sys.DictController.GetDictByTypeCode(dictTypes);

            var returnObj = new Dictionary<string, object> {
                {"action", action},
                {"testWay", dict[AppDictType.TestWay]},
                {"testStandard", dict[AppDictType.TestStandard]}
            };

            TTestPlan dao = new TTestPlan();

            var data = dao.Initialize(xmId, projectId);
            // Merges the DAL's setup entries into the response; because returnObj is a Dictionary,
            // Add throws ArgumentException if the DAL returns a key already present, such as
            // "action" or "testWay".
            foreach(var k in data.Keys) {
                returnObj.Add(k, data[k]);
            }


            return Ok(ResponseHelper.OkData(returnObj));

        }

        /// <summary>
        /// 列出形成试块试件编号的清单
        /// </summary>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{serialNo}/ListSerialNo")]
        [ResponseType(typeof(returnOkModel<List<string>>))]
        public IHttpActionResult ListSerialNo([FromUri] string serialNo) {
            var list = new List<string>();
            // Prefixes of three characters or fewer skip the lookup and yield an empty list, e.g.
            // "ab1" returns [] while "ab12" queries the DAL.
            if(serialNo.Length > 3) {
                TestPlan dao = new TestPlan();
                list = dao.GetSerialNoList(serialNo, buildTypeCode);
            }

            return Ok(ResponseHelper<List<string>>.OkData(list));
        }

        /// <summary>
        /// 列出报验单
        /// </summary>
        /// <param name="param">查询参数(报验单编号|是否送样)</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<TTestPlanQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri] TestPlanQueryParamModel param) {
            // A missing parameter object is rejected before the rights check runs.
            if(param == null) {
                throw new CustomArgumentException("缺少输入参数");
            } else { }

            if(!AccountHandle.ValidationModuleHandle(param.projectId, moduleCode, RsTag.Browse)) {
                throw new CustomAuthorityException(RsTag.Browse);
            } else { }

            var account = SessionHelper.GetAccountSession();


            // Builds the paging link's query string. The first filter gets "?" and later ones get
            // "&", so planCode "A1" alone gives "?planCode=A1", and adding planFlag appends
            // "&planFlag=…".
            var link = string.Empty;
            if(!string.IsNullOrWhiteSpace(param.planCode)) {
                link += link.Length == 0 ? "?" : "&";
                link += string.Format("planCode={0}", param.planCode);
            } else { }
            if(param.planFlag != null) {
                link += link.Length == 0 ? "?" : "&";
                link += string.Format("planFlag={0}", param.planFlag);
            } else { }

            // xmId and projectId are formatted in first; the "{0}/{1}" part is concatenated
            // outside string.Format, so it stays as literal placeholders in the link template
            // passed to returnOkListModel.
            link = string.Format("/api/v1/TPlan/{0}/{1}/", param.xmId, param.projectId) + "{0}/{1}/ListByPage" + link;
            var returnCount = 0;
            TaldaFen.DAL.TTestPlan dao = new TaldaFen.DAL.TTestPlan();
            // returnCount receives the total matching rows, which returnOkListModel uses with
            // pageSize and pageIndex to describe paging.
            var data = dao.ListByPage(param, out returnCount);

            var returnData = new returnOkListModel<List<TTestPlanQueryViewModel>>(returnCount, param.pageSize, param.pageIndex, link, data);

            return Ok(ResponseHelper<List<TTestPlanQueryViewModel>>.OkListData(returnData));
        }

        /// <summary>
        /// 根据项目id及报验单id获取报验单详细信息
        /// </summary>
        /// <param name="projectId">项目id</param>
        /// <param name="planId">报验单id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{planId}")]
        [ResponseType(typeof(returnOkModel<TTestPlanViewModel>))]
        public IHttpActionResult Info([FromUri] Guid projectId, [FromUri] Guid planId) {
            // Reading a single plan requires the View right, not Browse.
            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View)) {
                throw new CustomAuthorityException(RsTag.View);
            } else { }

            TTestPlan dao = new TTestPlan();

            var data = dao.InfoByPlanId(projectId, planId);
            // A plan not found for this project and id pair becomes CustomDataNullException naming
            // both keys.
            if(data == null) {
                throw new CustomDataNullException("projectId,planId");
            } else { }

            return Ok(ResponseHelper<TTestPlanViewModel>.OkData(data));
        }

        /// <summary>
        /// 根据报验单编码 获取报验单详细信息
        /// </summary>
        /// <param name="serialNo">报验单编码</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{serialNo}/BySerialNo")]
        [ResponseType(typeof(returnOkModel<TTestPlanLiteViewModel>))]
        public IHttpActionResult InfoBySerialNo([FromUri] string serialNo) {
            if(string.IsNullOrWhiteSpace(serialNo)) {
                throw new CustomArgumentException("缺少输入参数");
            } else { }

            TTestPlan dao = new TTestPlan();

            // The serial number is trimmed before lookup, so " A1 " and "A1" match the same plan;
            // blank input was rejected above.
            var data = dao.InfoBySerialNo(serialNo.Trim());

            return Ok(ResponseHelper<TTestPlanLiteViewModel>.OkData(data));
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="xmId"></param>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("{xmId}/{projectId}")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromUri] Guid xmId, [FromUri] Guid projectId, [FromBody] TTestPlanBindingModel model) {
            // The body is checked before rights, so a missing body yields an argument error even
            // for callers without Add.
            if(model == null) {
                throw new CustomArgumentException("缺少输入参数");
            } else { }

            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Add)) {
                throw new CustomAuthorityException(RsTag.Add);
            } else { }

            TTestPlan dao = new TTestPlan();

            // The id returned by the DAL becomes the push target, the log's primaryKey and the
            // returned key, so it must be obtained before either follow-up.
            var id = dao.Insert(moduleCode, xmId, projectId, model);
            new TestPlan().SendPush(moduleCode, projectId, id, "Add");//推送

            operationLog logModel = new operationLog();
            logModel.authorityTag = RsTag.Add;
            logModel.moduleCode = moduleCode;
            logModel.tableName = tableName;
            logModel.primaryKey = id.ToString();
            logModel.opContent = string.Format("添加报检单");
            LogHelper.Operation(logModel);

            return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(id)));
        }



        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}/{planId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] TTestPlanBindingModel model) {
            if(model == null) {
                throw new CustomArgumentException("缺少输入参数");
            } else { }

            // Update requires planCode here; Insert leaves any such check to the DAL.
            if(string.IsNullOrEmpty(model.planCode)) {
                throw new CustomArgumentException("请输入报检单委托编号");
            } else { }

            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit)) {
                throw new CustomAuthorityException(RsTag.Edit);
            } else { }

            TTestPlan dao = new TTestPlan();
            // The DAL returns field-level changes, which are attached to the log entry as
            // fieldLogs.
            var fieldLogs = dao.Update(moduleCode, projectId, planId, model);
            new TestPlan().SendPush(moduleCode, projectId, planId, "Edit");//推送
            operationLog logModel = new operationLog();
            logModel.authorityTag = RsTag.Edit;
            logModel.moduleCode = moduleCode;
            logModel.tableName = tableName;
            logModel.primaryKey = planId.ToString();
            logModel.opContent = string.Format("更新报检单");
            logModel.fieldLogs = fieldLogs;
            LogHelper.Operation(logModel);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{projectId}/{planId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete([FromUri] Guid projectId, [FromUri] Guid planId) {
            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Delete)) {
                throw new CustomAuthorityException(RsTag.Delete);
            } else { }

            TTestPlan dao = new TTestPlan();

            // Delete sends no push; only the operation log follows.
            dao.Delete(moduleCode, projectId, planId);

            operationLog logModel = new operationLog();
            logModel.authorityTag = RsTag.Delete;
            logModel.moduleCode = moduleCode;
            logModel.tableName = tableName;
            logModel.primaryKey = planId.ToString();
            logModel.opContent = string.Format("删除报检单");
            LogHelper.Operation(logModel);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 审核驳回
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/VerifyUnPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyUnPass([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] WorkflowMessageBindingModel model) {
            // Only a missing body is rejected; the message is passed through to CommonFlow and
            // echoed into the log text.
            if(model == null) {
                throw new CustomArgumentException("请输入驳回原因");
            } else { }

            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Verify)) {
                throw new CustomAuthorityException(RsTag.Verify);
            } else { }

            TestPlan dao = new TestPlan();

            // The rejection goes through the generic CommonFlow with VerifyBack, while approval
            // below uses the dedicated VerifyPass method.
            dao.CommonFlow(moduleCode, projectId, planId, RsActionTag.VerifyBack, model.message);
            dao.SendPush(moduleCode, projectId, planId, "VerifyBack");//推送

            operationLog logModel = new operationLog();
            logModel.authorityTag = RsTag.Verify;
            logModel.moduleCode = moduleCode;
            logModel.tableName = tableName;
            logModel.primaryKey = planId.ToString();
            logModel.opContent = string.Format("审核驳回：{0}", model.message);
            LogHelper.Operation(logModel);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 审核通过
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/VerifyPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyPass([FromUri] Guid projectId, [FromUri] Guid planId) {
            // Both verify actions are guarded by the same Verify right.
            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Verify)) {
                throw new CustomAuthorityException(RsTag.Verify);
            } else { }

            TestPlan dao = new TestPlan();

            // The workflow change runs before the push so the notification reflects the new state.
            dao.VerifyPass(moduleCode, projectId, planId);
            dao.SendPush(moduleCode, projectId, planId, "VerifyPass");//推送

            operationLog logModel = new operationLog();
            logModel.authorityTag = RsTag.Verify;
            logModel.moduleCode = moduleCode;
            logModel.tableName = tableName;
            logModel.primaryKey = planId.ToString();
            logModel.opContent = string.Format("审核通过");
            LogHelper.Operation(logModel);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 报验单受理驳回 
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="planId">报验单ID</param>
        /// <param name="model">审核意见【驳回原因】</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/AcceptUnPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult AcceptUnPass([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] WorkflowMessageBindingModel model) {
            if(model == null) {
                throw new CustomArgumentException("请输入驳回原因");
            } else { }

            // Both accept actions share the Accept right, just as both verify actions share
            // Verify.
            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Accept)) {
                throw new CustomAuthorityException(RsTag.Accept);
            } else { }

            TestPlan dao = new TestPlan();

            // Mirrors VerifyUnPass but with AcceptBack, so the reason is stored and logged the
            // same way.
            dao.CommonFlow(moduleCode, projectId, planId, RsActionTag.AcceptBack, model.message);
            dao.SendPush(moduleCode, projectId, planId, "AcceptBack");//推送

            operationLog logModel = new operationLog();
            logModel.authorityTag = RsTag.Accept;
            logModel.moduleCode = moduleCode;
            logModel.tableName = tableName;
            logModel.primaryKey = planId.ToString();
            logModel.opContent = string.Format("受理驳回：{0}", model.message);
            LogHelper.Operation(logModel);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 报验单受理通过
        /// </summary>
        /// <param name="projectId">项目id</param>
        /// <param name="planId">报验单id</param>
        /// <param name="model">报验单登记文件</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/AcceptPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult AcceptPass([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] TestPlanWorkDocBindingModel model) {
            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Accept)) {
                throw new CustomAuthorityException(RsTag.Accept);
            } else { }

            TestPlan dao = new TestPlan();

            // The registration documents in the body go straight to the DAL along with the
            // transition.
            dao.AcceptPass(moduleCode, projectId, planId, model);
            dao.SendPush(moduleCode, projectId, planId, "AcceptPass");//推送

            operationLog logModel = new operationLog();
            logModel.authorityTag = RsTag.Accept;
            logModel.moduleCode = moduleCode;
            logModel.tableName = tableName;
            logModel.primaryKey = planId.ToString();
            logModel.opContent = string.Format("受理通过");
            LogHelper.Operation(logModel);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 取得报验单Pdf报告
        /// </summary>
        /// <param name="projectId">项目id</param>
        /// <param name="planId">报验单id</param>
        /// <returns>pdf</returns>
        [HttpGet]
        [Route("{projectId}/{planId}/PdfDoc")]
        public HttpResponseMessage PdfDoc([FromUri] Guid projectId, [FromUri] Guid planId) {
            // This action returns a raw HttpResponseMessage, so failures come back as bare 401 or
            // 404 status codes instead of the exception-based errors used elsewhere.
            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Print)) {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            } else { }

            var dao = new TTestPlan();
            // Reuses the same lookup as Info, so the PDF shows exactly the data that endpoint
            // returns.
            var data = dao.InfoByPlanId(projectId, planId);
            if(data == null) {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            } else { }

            var hp = new PdfDocHelper(72f, 36f, 36f, 36f);
            var pdfStream = hp.MakeTTestPlanDataDoc(data);

            // The download name comes from planCode, e.g. planCode "A1" gives "A1-Plan.pdf".
            string fileName = string.Format("{0}-Plan.pdf", data.planCode);

            var result = ResourceHelper.Download(fileName, pdfStream);
            return result;
        }


        #region -- SYSTEM LOG --

        /// <summary>
        /// 列出模块操作日志
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="id">报验单ID</param>
        /// <returns>application/json</returns>
        [HttpGet]
        [Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri] Guid projectId, [FromUri] Guid id) {
            // Errors here never escape as exceptions. A missing View right returns a NoAuthority
            // payload, and any exception returns a SystemError payload tagged
            // "TPlan.OperationLog", so both arrive with HTTP 200.
            try {
                if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View)) {
                    return Ok(ResponseHelper.NoAuthority());
                } else { }

                // ModuleLogList's result is returned as is, without the OkData wrapper the other
                // actions use.
                var data = Sys.OperationLogController.ModuleLogList(moduleCode, id);
                return Ok(data);
            } catch(Exception e) {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.OperationLog", moduleCode), e.Message));
            }
        }

        #endregion

        #region  -- WORKFLOW-ACTION-EVENT --

        /// <summary>
        /// 获取某报验单业务用户可执行的操作
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="planId">报验单ID</param>
        /// <returns>application/json</returns>
        [HttpGet]
        [Route("{projectId}/{planId}/ActionEvent")]
        [ResponseType(typeof(returnOkModel<List<ActionEventModel>>))]
        public IHttpActionResult GetActionEvent([FromUri] Guid projectId, [FromUri] Guid planId) {

            // The account id from the session selects which workflow actions this user may run on
            // the plan.
            var acctId = SessionHelper.GetAccountSession().accountId;

            ActionEvent dao = new ActionEvent();
            // moduleCode fills both of the first two arguments.
            var data = dao.ListActionEventModelByBusiness(moduleCode, moduleCode, projectId, planId, acctId);
            // A null result is replaced with an empty list so the client always receives an array.
            if(data == null) {
                data = new List<ActionEventModel>();
            } else { }
            return Ok(ResponseHelper<List<ActionEventModel>>.OkData(data));
        }


        #endregion

        #region  -- WORKFLOW-PROCESS-LOG --

        /// <summary>
        /// 列出某报验单工作流处理历史
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="planId">报验单ID</param>
        /// <returns>application/json</returns>
        [HttpGet]
        [Route("{projectId}/{planId}/WorkflowLog")]
        [ResponseType(typeof(returnOkModel<List<WorkflowProcessLiteViewModel>>))]
        public IHttpActionResult WorkflowLog([FromUri] Guid projectId, [FromUri] Guid planId) {
            // Viewing workflow history requires the View right, the same as Info.
            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View)) {
                throw new CustomAuthorityException(RsTag.View);
            } else { } //如果没有查看权限

            WorkflowProcess dao = new WorkflowProcess();
            // The history is looked up by workflow code and the plan id as a string, because the
            // DAL takes the data key as text.
            var data = dao.ListViewModelByWorkflowCodeAndDataPrimaryKey(moduleCode, planId.ToString());
            return Ok(ResponseHelper<List<WorkflowProcessLiteViewModel>>.OkData(data));
        }

        #endregion
    }

}

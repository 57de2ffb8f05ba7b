/*
 * Serves the HTTP API for D-level test plans under api/v1/DPlan: initial form data, serial-number
 * lookup, paged lists, details, create/update/delete, review and acceptance workflow steps, PDF
 * export, and log and event queries. Most actions first check the caller's permission tag for the
 * "DPlan" module on the given project through AccountHandle, then hand the data work to DTestPlan,
 * TestPlan or another helper. Create, update and the four workflow actions then push a
 * notification through TestPlan.SendPush, and every write action ends by recording an operationLog
 * entry via LogHelper. Permission failures are not reported the same way everywhere: most actions
 * throw CustomAuthorityException, ListByPage and OperationLog return a NoAuthority payload, and
 * PdfDoc answers with a bare 401.
 */
using Newtonsoft.Json.Linq;
using TaldaFen.DAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http.Description;
using TaldaFen.Common;
using System.Web.Http;

namespace TaldaFen.Controllers.Plan
{
    /// <summary>
    /// D级计划
    /// </summary>
    [RoutePrefix("api/v1/DPlan")]
    public class DPlanController : BaseApiController
    {
        /// <summary>
        /// Module key shared by every action: it selects the permission set, the push and
        /// operation-log module, and the action-event and workflow-history lookups.
        /// </summary>
        static readonly string moduleCode = "DPlan";
        /// <summary>
        /// Only written into operation-log entries as the table the primary key belongs to; no
        /// query in this controller reads it.
        /// </summary>
        static readonly string tableName = "rstb_DTestPlan";
        /// <summary>
        /// Build-type code passed to GetSerialNoList so the serial-number lookup is limited to
        /// D-level plans.
        /// </summary>
        static readonly string buildTypeCode = "D";

        /// <summary>
        /// 获取检测计划初始值
        /// </summary>
        /// <param name="xmId">项目建立Id</param>
        /// <param name="projectId">项目Id</param>
        /// <returns>action,testWay{},testStandard{}</returns>
        [HttpGet]
        [Route("{xmId}/{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid xmId, [FromUri] Guid projectId)
        {
            // Returns every permission tag the account holds for this module in the project; the
            // whole list is sent back to the client as "action", not just the Browse tag checked
            // below.
            List<string> action = AccountHandle.ModuleHandle(projectId, moduleCode);

            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // One call fetches both dictionaries by passing the two type codes joined with a
            // comma; the result is then indexed by each type code separately.
            var dictList = Controllers.Sys.DictController.GetDictByTypeCode(string.Format("{0},{1}", AppDictType.TestWay, AppDictType.TestStandard));

            Dictionary<string, object> temp = new Dictionary<string, object>
            {
                { "action", action },
                { "testWay", dictList[AppDictType.TestWay] },
                { "testStandard", dictList[AppDictType.TestStandard] }
            };

            // Plan-specific defaults from DTestPlan.Initialize are merged into the response;
            // Dictionary.Add throws on a duplicate key, so that result must not reuse "action",
            // "testWay" or "testStandard".
            DTestPlan plan = new DTestPlan();
            var other = plan.Initialize(xmId, projectId);
            foreach (var key in other.Keys)
            {
                temp.Add(key, other[key]);
            }

            return Ok(ResponseHelper.OkData(temp));
        }

        /// <summary>
        /// 用序列号获取检测单委托编号列表
        /// </summary>
        /// <param name="serialNo">委托编号序列号</param>
        /// <returns>code,message,data</returns>
        [HttpGet]
        [Route("{serialNo}/ListSerialNo")]
        [ResponseType(typeof(returnOkModel<List<string>>))]
        public IHttpActionResult ListSerialNo([FromUri] string serialNo)
        {

            // Starts as an empty list so a short input still returns an empty array rather than
            // null.
            List<string> planCodeList = new List<string>();
            // Only four or more characters trigger the lookup: "D01" returns an empty list, while
            // "D012" queries TestPlan for D-build serial numbers.
            if (serialNo.Length > 3)
            {
                TestPlan model = new TestPlan();
                planCodeList = model.GetSerialNoList(serialNo, buildTypeCode);
            }

            return Ok(ResponseHelper<List<string>>.OkData(planCodeList));
        }

        /// <summary>
        /// D级计划按分页方式获取列表
        /// </summary>
        /// <returns>code,message,data</returns>
        [HttpGet]
        [Route("{xmId}/{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<DTestPlanQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri] TestPlanQueryParamModel model)
        {
            // Guards the case where URI binding produces no model, before ModelState is checked.
            if (model == null)
            {
                throw new CustomArgumentException("缺少分页参数");
            }

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Unlike most actions here, a missing Browse permission yields a 200 response with a
            // NoAuthority payload instead of an exception.
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.Browse))
            {
                return Ok(ResponseHelper.NoAuthority());
            }

            AccountSession session = SessionHelper.GetAccountSession();
            // Builds the query string of the active filters; the first filter gets "?" and later
            // ones "&", so planCode "ABC" with planFlag 1 gives "?planCode=ABC&planFlag=1".
            string actionUrl = string.Empty;
            if (!string.IsNullOrWhiteSpace(model.planCode))
            {
                actionUrl += actionUrl.Length == 0 ? "?" : "&";
                actionUrl += string.Format("planCode={0}", model.planCode);
            }
            if (model.planFlag.HasValue)
            {
                actionUrl += actionUrl.Length == 0 ? "?" : "&";
                actionUrl += string.Format("planFlag={0}", model.planFlag);
            }
            // The literal "{0}/{1}" is left unformatted where the route expects pageSize and
            // pageIndex. With xmId A and projectId B the template becomes
            // "/api/v1/DPlan/A/B/{0}/{1}/ListByPage?planCode=ABC".
            actionUrl = string.Format("/api/v1/DPlan/{0}/{1}/", model.xmId, model.projectId) + "{0}/{1}/ListByPage" + actionUrl;

            // ListByPage fills count through its out parameter; it goes into returnOkListModel
            // with the page size, index, URL template and the page's rows.
            int count = 0;
            DTestPlan dPlan = new DTestPlan();
            List<DTestPlanQueryViewModel> workList = dPlan.ListByPage(model, out count);

            var returnModel = new returnOkListModel<List<DTestPlanQueryViewModel>>(count, model.pageSize, model.pageIndex, actionUrl, workList);
            return Ok(ResponseHelper<List<DTestPlanQueryViewModel>>.OkListData(returnModel));
        }

        /// <summary>
        /// 获取检测计划详细信息
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">委托单Id</param>
        /// <returns>code,message,data.info</returns>
        [HttpGet]
        [Route("{projectId}/{planId}")]
        [ResponseType(typeof(returnOkModel<DTestPlanViewModel>))]
        public IHttpActionResult Info([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            DTestPlan model = new DTestPlan();
            DTestPlanViewModel info = model.InfoByPlanId(projectId, planId);

            // A null result means no plan with this planId under this projectId, reported as a
            // data-null exception naming both keys.
            if (info == null)
            {
                throw new CustomDataNullException("projectId,planId");
            }

            return Ok(ResponseHelper<DTestPlanViewModel>.OkData(info));
        }

        /// <summary>
        /// 录入检测计划
        /// </summary>
        /// <param name="xmId">项目Id</param>
        /// <param name="projectId">项目详情Id</param>
        /// <param name="model">录入检测计划Model</param>
        /// <returns>code,message</returns>
        [HttpPost]
        [Route("{xmId}/{projectId}")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromUri] Guid xmId, [FromUri] Guid projectId, [FromBody] DTestPlanBindingModel model)
        {
            // A missing body is rejected before the permission check, so a bad request is reported
            // even to callers without Add rights.
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Add))
            {
                throw new CustomAuthorityException(RsTag.Add);
            }

            DTestPlan dTestPlan = new DTestPlan();
            // The new plan id returned by Insert keys the push, the log entry and the response; if
            // Insert throws, no push or log happens.
            Guid id = dTestPlan.Insert(moduleCode, xmId, projectId, model);
            new TestPlan().SendPush(moduleCode, projectId, id, "Add");//推送


            //操作日志
            var operationLog = new operationLog
            {
                authorityTag = RsTag.Add, 
                moduleCode = moduleCode, 
                tableName = tableName, 
                primaryKey = id.ToString(), 
                opContent = $"新增报检单",
            };
            // The log is written only after the insert and the push succeed, so a failing push
            // leaves the plan stored but unlogged.
            LogHelper.Operation(operationLog);

            return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(id)));
        }

        /// <summary>
        /// 修改检测计划
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">检测计划Id</param>
        /// <param name="model">修改检测计划Model</param>
        /// <returns>code,message</returns>
        [HttpPut]
        [Route("{projectId}/{planId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] DTestPlanBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            // Update rejects an empty planCode here, a check Insert does not make in this
            // controller.
            if (string.IsNullOrEmpty(model.planCode))
            {
                throw new CustomArgumentException("请输入报检单委托编号");
            }

            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }

            DTestPlan dTestPlan = new DTestPlan();
            // Update returns field-level change details, which are attached to the log entry as
            // fieldLogs.
            var logDetails = dTestPlan.Update(moduleCode, projectId, planId, model);
            new TestPlan().SendPush(moduleCode, projectId, planId, "Edit");//推送

            var operationLog = new operationLog
            {
                authorityTag = RsTag.Edit, 
                moduleCode = moduleCode, 
                tableName = tableName, 
                primaryKey = planId.ToString(), 
                opContent = $"更新报检单",
                fieldLogs = logDetails,
            };
            LogHelper.Operation(operationLog);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 删除检测计划
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">检测计划Id</param>
        /// <returns>code,message</returns>
        [HttpDelete]
        [Route("{projectId}/{planId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Delete))
            {
                throw new CustomAuthorityException(RsTag.Delete);
            }

            DTestPlan dTestPlan = new DTestPlan();
            // Delete sends no push, unlike insert, update and the workflow actions; the log text
            // carries the deleted planId.
            dTestPlan.Delete(moduleCode, projectId, planId);

            var operationLog = new operationLog
            {
                authorityTag = RsTag.Delete, 
                moduleCode = moduleCode, 
                tableName = tableName, 
                primaryKey = planId.ToString(), 
                opContent = $"删除报检单：{planId}",
            };
            LogHelper.Operation(operationLog);

            return Ok(ResponseHelper.Ok());
        }

        #region 工作流

        /// <summary>
        /// 驳回审核
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">报检Id</param>
        /// <param name="model">驳回原因</param>
        /// <returns>code,message</returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/VerifyUnPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyUnPass([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] WorkflowMessageBindingModel model)
        {
            // A null body is rejected because the rejection reason in model.message is passed to
            // the workflow and written into the log.
            if (model == null)
            {
                throw new CustomArgumentException("请输入驳回原因");
            }

            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Verify))
            {
                throw new CustomAuthorityException(RsTag.Verify);
            }

            TestPlan testPlan = new TestPlan();
            // CommonFlow applies the VerifyBack action with the reason, and the push follows only
            // after it returns.
            testPlan.CommonFlow(moduleCode, projectId, planId, RsActionTag.VerifyBack, model.message);
            testPlan.SendPush(moduleCode, projectId, planId, "VerifyBack");//推送

            var operationLog = new operationLog
            {
                authorityTag = RsTag.Verify, 
                moduleCode = moduleCode, 
                tableName = tableName, 
                primaryKey = planId.ToString(), 
                opContent = $"审核驳回：{model.message}",
            };
            LogHelper.Operation(operationLog);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 审核通过
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">报检Id</param>
        /// <returns>code,message</returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/VerifyPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyPass([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Verify))
            {
                throw new CustomAuthorityException(RsTag.Verify);
            }

            TestPlan testPlan = new TestPlan();
            // Approval goes through a dedicated TestPlan.VerifyPass rather than CommonFlow, and
            // takes no message.
            testPlan.VerifyPass(moduleCode, projectId, planId);
            testPlan.SendPush(moduleCode, projectId, planId, "VerifyPass");//推送

            var operationLog = new operationLog
            {
                authorityTag = RsTag.Verify, 
                moduleCode = moduleCode, 
                tableName = tableName, 
                primaryKey = planId.ToString(), 
                opContent = $"审核通过",
            };
            LogHelper.Operation(operationLog);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 驳回受理
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">报检Id</param>
        /// <param name="model">驳回原因</param>
        /// <returns>code,message</returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/AcceptUnPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult AcceptUnPass([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] WorkflowMessageBindingModel model)
        {
            // The same body rule as VerifyUnPass: the acceptance-rejection reason is needed for
            // CommonFlow and the log text.
            if (model == null)
            {
                throw new CustomArgumentException("请输入驳回原因");
            }

            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Accept))
            {
                throw new CustomAuthorityException(RsTag.Accept);
            }

            TestPlan testPlan = new TestPlan();
            // Same workflow entry point as VerifyUnPass, but with AcceptBack and gated by the
            // Accept tag instead of Verify.
            testPlan.CommonFlow(moduleCode, projectId, planId, RsActionTag.AcceptBack, model.message);
            testPlan.SendPush(moduleCode, projectId, planId, "AcceptBack");//推送

            var operationLog = new operationLog
            {
                authorityTag = RsTag.Accept, 
                moduleCode = moduleCode, 
                tableName = tableName, 
                primaryKey = planId.ToString(), 
                opContent = $"受理驳回：{model.message}",
            };
            LogHelper.Operation(operationLog);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 受理通过
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">报检Id</param>
        /// <param name="model">代办项</param>
        /// <returns>code, message, data[]</returns>
        [HttpPatch]
        [Route("{projectId}/{planId}/AcceptPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult AcceptPass([FromUri] Guid projectId, [FromUri] Guid planId, [FromBody] TestPlanWorkDocBindingModel model)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Accept))
            {
                throw new CustomAuthorityException(RsTag.Accept);
            }

            TestPlan testPlan = new TestPlan();
            // The body carrying the to-do items is passed as-is to TestPlan.AcceptPass, which
            // performs the acceptance.
            testPlan.AcceptPass(moduleCode, projectId, planId, model);
            testPlan.SendPush(moduleCode, projectId, planId, "AcceptPass");//推送

            var operationLog = new operationLog
            {
                authorityTag = RsTag.Accept, 
                moduleCode = moduleCode, 
                tableName = tableName, 
                primaryKey = planId.ToString(), 
                opContent = $"受理通过",
            };
            LogHelper.Operation(operationLog);

            return Ok(ResponseHelper.Ok());
        }
        #endregion

        #region PDF导出
        /// <summary>
        /// 导出检测计划单
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">检测计划id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{planId}/PdfDoc")]
        public System.Net.Http.HttpResponseMessage PdfDoc([FromUri] Guid projectId, [FromUri] Guid planId)
        {
            // This action returns a raw HttpResponseMessage because it streams a file, so failures
            // are plain status codes (401 here, 404 below) instead of exceptions or JSON payloads.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Print))
            {
                return new System.Net.Http.HttpResponseMessage(System.Net.HttpStatusCode.Unauthorized);
            }

            DTestPlan model = new DTestPlan();
            // Uses the same view model as Info, so the PDF shows the data that the detail endpoint
            // returns.
            DTestPlanViewModel data = model.InfoByPlanId(projectId, planId);

            if (data == null)
            {
                return new System.Net.Http.HttpResponseMessage(System.Net.HttpStatusCode.NotFound);
            }
            PdfDocHelper pdfHelper = new PdfDocHelper(72, 36, 36, 36);
            var buffer = pdfHelper.MakeDTestPlanDataDoc(data);
            // The download name comes from the plan code: planCode "P100" gives "P100-Plan.pdf".
            var fileName = string.Format("{0}-Plan.pdf", data.planCode);
            var response = ResourceHelper.Download(fileName, buffer);
            return response;
        }
        #endregion

        #region 业务日志

        /// <summary>
        /// D级计划操作日志
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="id">模块Id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri] Guid projectId, [FromUri] Guid id)
        {
            // Any exception is turned into a 200 response carrying a SystemError payload tagged
            // "DPlan.OperationLog", unlike the other actions, which let exceptions propagate.
            try
            {
                if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Logs are looked up by module code and record id, and the result is returned
                // without a ResponseHelper wrapper.
                var logs = Controllers.Sys.OperationLogController.ModuleLogList(moduleCode, id);

                return Ok(logs);
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(moduleCode + ".OperationLog", ex.Message));
            }
        }

        #endregion

        #region 业务事件
        /// <summary>
        /// 业务模块事件
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">报检Id</param>
        /// <returns>code, message, data[]</returns>
        [HttpGet]
        [Route("{projectId}/{planId}/ActionEvent")]
        [ResponseType(typeof(returnOkModel<List<ActionEventModel>>))]
        public IHttpActionResult GetActionEvent([FromUri]Guid projectId, [FromUri] Guid planId)
        {
            // The current account id from the session narrows the event list to what this user may
            // act on.
            var accountId = SessionHelper.GetAccountSession().accountId;
            ActionEvent specialDal = new ActionEvent();
            // moduleCode is passed for both of the first two arguments.
            var events = specialDal.ListActionEventModelByBusiness(moduleCode, moduleCode, projectId, planId, accountId);

            // A null result is replaced with an empty list so the response data is always an
            // array.
            if (events == null)
            {
                events = new List<ActionEventModel>();
            }

            return Ok(ResponseHelper<List<ActionEventModel>>.OkData(events));
        }

        /// <summary>
        /// 报检操作日志
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="planId">报检Id</param>
        /// <returns>code,message,data</returns>
        [HttpGet]
        [Route("{projectId}/{planId}/WorkflowLog")]
        [ResponseType(typeof(returnOkModel<List<WorkflowProcessLiteViewModel>>))]
        public IHttpActionResult WorkflowLog([FromUri]Guid projectId, [FromUri] Guid planId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            var data = new List<WorkflowProcessLiteViewModel>();

            WorkflowProcess process = new WorkflowProcess();
            // The workflow history is looked up with the module code as the workflow code and the
            // plan id, as a string, as the data key; the empty list created above is replaced by
            // this result.
            data = process.ListViewModelByWorkflowCodeAndDataPrimaryKey(moduleCode, planId.ToString());

            return Ok(ResponseHelper<List<WorkflowProcessLiteViewModel>>.OkData(data));
        }
        #endregion

    }
}

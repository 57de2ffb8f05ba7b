/*
 * Serves one project's imported pile dynamic-test records over Web API, and every action first
 * checks the caller's permission for the GYData module in that project. Actions that take a record
 * id then check through GYData.GetProjectIdByInfoId that the record belongs to the route's project
 * before reading or changing it. Listing, raw JSON, review details, SSS file download, review,
 * validity change and result update all go through the GYData data layer. Successful reviews and
 * validity changes write an operation-log entry keyed by the record id, and the OperationLog
 * action reads these entries back through the same module code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using RsLib;
using TaldaFen.Models;
using TaldaFen.DAL;
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;

namespace TaldaFen.Controllers.DC
{
    /// <summary>
    /// 灌注桩 - 动测数据记录导入结果 控制器
    /// </summary>
    [RoutePrefix("api/v1/GyData")]
    public class GYDataController : BaseApiController
    {
        /// <summary>
        /// Module code used for every permission check, for each operation-log entry and for the
        /// log lookup in OperationLog.
        /// </summary>
        private static readonly string moduleCode = "GYData";
        /// <summary>
        /// Table name recorded on operation-log entries.
        /// </summary>
        private static readonly string tableName = "Dc_BasicInfo";
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            // Gets the permission tags the caller holds in this project's module; the same list
            // goes back to the client as "action".
            List<string> action = AccountHandle.ModuleHandle(projectId, moduleCode);

            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // Asks for three dictionary types in one comma-joined call; each indexer below needs
            // its type code present in the result, or the Dictionary indexer throws
            // KeyNotFoundException.
            Dictionary<string, List<Dictionary<string, string>>> dictRes = DictController.GetDictByTypeCode($"{AppDictType.IsValid},{AppDictType.TestWay},{AppDictType.TestStandard}");

            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "action", action },
                { "isValid", dictRes[AppDictType.IsValid] },
                { "testWay", dictRes[AppDictType.TestWay] },
                { "testStandard", dictRes[AppDictType.TestStandard] }
            };

            return Ok(ResponseHelper.OkData(data));
        }

        [HttpGet]
        [Route("{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<GYDataQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]DcDataQueryParamModel param)
        {
            if (param == null)
            {
                throw new CustomArgumentException("缺少分页查询参数");
            }

            if (!AccountHandle.ValidationModuleHandle(param.projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // Builds a query-string suffix that repeats the active filters so the paging links
            // keep them; the first filter gets "?" and later ones "&", so machineId M1 with result
            // 2 gives "?machineId=M1&result=2".
            string condation = string.Empty;
            if (!string.IsNullOrWhiteSpace(param.machineId))
            {
                condation += $"{(condation.Length > 0 ? "&" : "?")}machineId={ param.machineId }";
            }

            if (param.result.HasValue)
            {
                condation += $"{(condation.Length > 0 ? "&" : "?")}result={ (param.result.HasValue ? param.result.Value : 0) }";
            }
            if (param.isValid.HasValue)
            {
                condation += $"{(condation.Length > 0 ? "&" : "?")}isValid={ (param.isValid.HasValue ? param.isValid.Value : 1) }";
            }
            // flowFlag is added only when it is present and positive, so null or zero leaves it
            // out of the links.
            if (param.flowFlag != null && param.flowFlag > 0)
            {
                condation += $"{(condation.Length > 0 ? "&" : "?")}flowFlag={ param.flowFlag }";
            }

            int dataCount = 0;
            var dal = new GYData();
            // dataCount receives the total number of matching rows, which the page model needs
            // alongside the current page's items.
            List<GYDataQueryViewModel> list = dal.ListByPage(param, out dataCount);
            string baseUri = $"/api/v1/GyData/{param.projectId}/";
            // The {0}/{1} placeholders sit where the route has its pageSize and pageIndex
            // segments, with the filter suffix after them.
            baseUri += "{0}/{1}/ListByPage" + condation;
            var pageList = new returnOkListModel<List<GYDataQueryViewModel>>(dataCount, param.pageSize, param.pageIndex, baseUri, list);
            return Ok(ResponseHelper<List<GYDataQueryViewModel>>.OkListData(pageList));
        }

        /// <summary>
        /// 灌注桩 - 动测数据记录导入结果 - 原始testdata记录
        /// </summary>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}")]
        public IHttpActionResult Info([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            var dal = new GYData();
            // Ownership check: a record from another project is reported as missing data, not as
            // forbidden.
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            DcDoc doc = dal.GetDataByInfoId(baseInfoId);
            // The record can pass the ownership check and still have no stored test data, and that
            // case is also reported as missing.
            if (doc == null)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }

            // The document is serialized to JSON first, so the response data is a JSON string, not
            // a nested object.
            string testDataJson = doc.ToJson();
            return Ok(ResponseHelper.OkData(testDataJson));
        }

        /// <summary>
        /// 灌注桩 - 动测数据记录导入结果 - 复核信息
        /// </summary>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ReviewInfo")]
        [ResponseType(typeof(returnOkModel<GYTestDataReViewAndDataFlagMoreViewModel>))]
        public IHttpActionResult ReviewInfo([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            var dal = new GYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            GYTestDataReViewAndDataFlagMoreViewModel model = dal.GetDataFlagAndReviewInfo(baseInfoId);
            return Ok(ResponseHelper<GYTestDataReViewAndDataFlagMoreViewModel>.OkData(model));
        }

        /// <summary>
        /// 灌注桩 - 动测数据记录导入结果 - 获取原始sss格式文件
        /// </summary>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/SSSData")]
        public HttpResponseMessage SSSData([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Download))
            {
                // This action returns a bare 403 response instead of throwing the authority
                // exception the other actions use.
                return new HttpResponseMessage(HttpStatusCode.Forbidden);
            }

            var dal = new GYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            DcDoc doc = dal.GetDataByInfoId(baseInfoId);
            if (doc == null)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Builds the SSS file bytes from the stored test data, and they are sent as a file
            // download.
            byte[] sssByte = doc.MakeSssFile();

            // The file name is serial number, hyphen, pile number: SerialNo "A01" and PileNo "12"
            // give "A01-12.sss".
            string fileName = $"{doc.SerialNo}{"-"}{doc.PileNo}.sss";
            HttpResponseMessage response = ResourceHelper.Download(fileName, sssByte);
            return response;
        }

        /// <summary>
        /// 灌注桩 - 动测数据记录导入结果 - 复核
        /// </summary>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/Review")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ReView([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataReViewBindingModel model)
        {
            // The null-body check comes before the permission check, so a missing body is reported
            // even to callers without Review rights.
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Review))
            {
                throw new CustomAuthorityException(RsTag.Review);
            }

            var dal = new GYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            bool isOk = dal.ReView(baseInfoId, model);
            // A log entry is written only when the data layer reports the review succeeded; the
            // reviewer's message is stored with a label.
            if (isOk)
            {
                operationLog log = new operationLog();
                log.primaryKey = baseInfoId.ToString();
                log.authorityTag = RsTag.Review;
                log.moduleCode = moduleCode;
                log.tableName = tableName;
                log.opContent = $"复核意见：{model.message}";
                LogHelper.Operation(log);
            }

            return Ok(ResponseHelper.Ok());
        }

        [HttpGet]
        [Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri]Guid projectId, [FromUri]Guid id)
        {
            try
            {
                // The || short-circuits, so the ownership query runs only after the permission
                // check passes; either failure returns a NoAuthority response instead of throwing.
                if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View) || new GYData().GetProjectIdByInfoId(id) != projectId)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Reads the log entries that ReView and SetIsValid recorded under this module code
                // and record id.
                var res = OperationLogController.ModuleLogList(moduleCode, id);
                return Ok(res);
            }
            catch (Exception e)
            {
                // Any exception in this action, including one from the permission check or the
                // data layer, becomes a SystemError response tagged "GYData.OperationLog".
                return Ok(ResponseHelper.SystemError($"{moduleCode}.OperationLog", e.Message));
            }
        }

        /// <summary>
        /// 灌注桩 - 动测数据记录导入结果 - 置为无效
        /// </summary>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/IsValid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult SetIsValid([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataIsValidBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

            // Changing validity needs the Edit permission, not Review.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }

            var dal = new GYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            bool isOk = dal.SetIsValid(baseInfoId, model);
            // Logged like a review but under the Edit tag, so the two kinds of change can be told
            // apart in the log.
            if (isOk)
            {
                operationLog log = new operationLog();
                log.primaryKey = baseInfoId.ToString();
                log.authorityTag = RsTag.Edit;
                log.moduleCode = moduleCode;
                log.tableName = tableName;
                log.opContent = $"变更说明：{model.message}";
                LogHelper.Operation(log);
            }

            return Ok(ResponseHelper.Ok());
        }
        [HttpPut]
        [Route("{projectId}/{baseInfoId}/Result")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateResult([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]CZLResultDataBindingModel model)
        {
            // Updating results also needs the Edit permission, and the ownership check follows as
            // in the other record actions.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            var dal = new GYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The data layer's result is not checked here: success is returned whenever this call
            // finishes without throwing.
            dal.UpdateResult(baseInfoId, model);
            return Ok(ResponseHelper.Ok());
        }
    }
}

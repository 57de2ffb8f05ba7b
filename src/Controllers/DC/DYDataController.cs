/*
 * Serves a project's test-data records over a Web API: option dictionaries, a paged list, record
 * detail, review info, a curve image, an .sss file download, and updates to validity, channel
 * results, pile result and review. Each action first checks the caller's rights for the module
 * code on the project through AccountHandle. Actions on one record then confirm, through
 * DYData.GetProjectIdByInfoId, that the record belongs to that project before a new DYData
 * instance loads or changes it. Successful validity and review changes write an operation log,
 * which the OperationLog action reads back by module code and record id.
 */
using RsLib;
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.DAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.DC
{
    /// <summary>
    /// All routes sit under this prefix, and ListByPage writes the same prefix into its next-page
    /// link, so changing one means changing the other.
    /// </summary>
    [RoutePrefix("api/v1/DyData")]
    public class DYDataController : BaseApiController
    {
        /// <summary>
        /// Used as the module key in every rights check, in each operation log written here, and to
        /// look those logs up again, so all three must agree.
        /// </summary>
        private static readonly String moduleCode = "DYData";
        /// <summary>
        /// Only recorded in operation logs as the table the logged change refers to.
        /// </summary>
        private static readonly String tableName = "Dc_BasicInfo";

        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid projectId)
        {
            // Returns the caller's action tags for this module; the whole set goes back to the
            // client along with the dictionaries.
            var action = AccountHandle.ModuleHandle(projectId, DYDataController.moduleCode);
            #region 权限验证
            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            #endregion
            // One call fetches three dictionary types, passed as a comma-separated list of type
            // codes, and the result is then indexed by each of those codes.
            var dict = DictController.GetDictByTypeCode(string.Format("{0},{1},{2}", AppDictType.IsValid, AppDictType.TestWay, AppDictType.TestStandard));
            var param = new Dictionary<string, object>() {
                { "action", action },
                { "isValid", dict[AppDictType.IsValid] },
                { "testWay", dict[AppDictType.TestWay] },
                { "testStandard", dict[AppDictType.TestStandard] }
            };
            return Ok(ResponseHelper.OkData(param));
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<DYDataQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri] DcDataQueryParamModel param)
        {
            #region 输参验证
            // A null model means no query values could be bound, so the request is rejected before
            // any rights lookup.
            if (param == null)
            {
                throw new CustomArgumentException("缺少分页查询参数");
            }
            #endregion

            #region 权限验证
            if (!AccountHandle.ValidationModuleHandle(param.projectId, DYDataController.moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            #endregion

            //构建查询参数
            String query = String.Empty;
            // Only optional filters go into the query string; project id, page size and page index
            // are path segments of the next-page template.
            if (!String.IsNullOrWhiteSpace(param.machineId))
            {
                // The first filter added starts with "?", and each later one starts with "&". For
                // example, machineId M1 with flowFlag 2 gives "?machineId=M1&flowFlag=2".
                query += String.Format("{0}machineId={1}", (query.Length > 0 ? "&" : "?"), param.machineId);
            }
            // result and isValid are added only when the client supplied them, so unset filters do
            // not appear in the link.
            if (param.result != null)
            {
                query += String.Format("{0}result={1}", (query.Length > 0 ? "&" : "?"), param.result ?? 0);
            }
            if (param.isValid != null)
            {
                query += String.Format("{0}isValid={1}", (query.Length > 0 ? "&" : "?"), param.isValid ?? 1);
            }
            // flowFlag is added only when it is positive; zero or a negative value leaves it out.
            if (param.flowFlag > 0)
            {
                query += String.Format("{0}flowFlag={1}", (query.Length > 0 ? "&" : "?"), param.flowFlag);
            }
            #region 数据查询及处理
            var total = 0;
            // The data layer pages the query and returns the unpaged match count through total,
            // which the list model needs for paging.
            var data = new DYData().ListByPage(param, out total);
            // Only the project id is formatted in here; the "{0}/{1}" part is concatenated after
            // String.Format runs, so the placeholders stay literal for page size and index. With
            // project P and machineId M1, the result is
            // "/api/v1/DyData/P/{0}/{1}/ListByPage?machineId=M1".
            var returnNextPage = String.Format("/api/v1/DyData/{0}/", param.projectId) + "{0}/{1}/ListByPage" + query;
            var returnData = new returnOkListModel<List<DYDataQueryViewModel>>(total, param.pageSize, param.pageIndex, returnNextPage, data);
            return Ok(ResponseHelper<List<DYDataQueryViewModel>>.OkListData(returnData));
            #endregion
        }

        /// <summary>
        /// 详情
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}")]
        public IHttpActionResult Info([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            #region 权限验证
            if (!AccountHandle.ValidationModuleHandle(projectId, DYDataController.moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            // A record whose owning project differs from the route's project is reported as
            // missing baseInfoId, not as a rights failure; every record-level action repeats this
            // check.
            if (new DYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            #endregion
            // Loads the full document for the record, and ToJson turns it into the response
            // payload.
            DcDoc doc = new DYData().GetDataByInfoId(baseInfoId);
            var json = doc.ToJson();
            #region 返回数据
            return Ok(ResponseHelper.OkData(json));
            #endregion
        }

        /// <summary>
        /// 数据审查
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ReviewInfo")]
        [ResponseType(typeof(returnOkModel<DYTestDataReViewAndDataFlagMoreViewModel>))]
        public IHttpActionResult ReviewInfo([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            #region 权限验证
            if (!AccountHandle.ValidationModuleHandle(projectId, DYDataController.moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            if (new DYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            #endregion
            // Returns the record's data flags together with its review information in one view
            // model.
            DYTestDataReViewAndDataFlagMoreViewModel data = new DYData().GetDataFlagAndReviewInfo(baseInfoId);
            #region 返回数据
            return Ok(ResponseHelper<DYTestDataReViewAndDataFlagMoreViewModel>.OkData(data));
            #endregion
        }

        /// <summary>
        /// 曲线图
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/CurveImage")]
        public HttpResponseMessage CurveImage([FromUri] DYDataImageParamModel model)
        {
            #region 输入参数验证
            // Both ids are checked for Guid.Empty here because this action binds them into a model
            // instead of taking them as separate Guid route parameters.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                throw new CustomArgumentException("projectId, baseInfoId");
            }
            #endregion
            #region 权限验证
            if (!AccountHandle.ValidationModuleHandle(model.projectId, DYDataController.moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            if (new DYData().GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            #endregion
            DcDoc doc = new DYData().GetDataByInfoId(model.baseInfoId);

            // The image is 640 by 320 pixels unless the client supplies either dimension; each
            // default applies on its own.
            doc.ImageHeight = model.imageHeight ?? 320;
            doc.ImageWidth = model.imageWidth ?? 640;
            // Only curveType 1 turns on m_IsShowSource; any other value, including none, turns it
            // off.
            doc.m_IsShowSource = (model.curveType == 1);

            //生成曲线图
            byte[] bytes = doc.MakeCurveImage();
            //文件名称
            var fileName = string.Format("{0}.png", model.baseInfoId);
            //构建下载响应体
            var response = ResourceHelper.Download(fileName, bytes);
            // The PNG is sent as a download named after the record id, for example
            // "<baseInfoId>.png".
            return response;
        }

        /// <summary>
        /// sss数据
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/SSSData")]
        public HttpResponseMessage SSSData([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            #region 权限验证
            // Requires the Download right. Unlike the other actions, a missing right returns a
            // bare 403 response here instead of throwing.
            if (!AccountHandle.ValidationModuleHandle(projectId, DYDataController.moduleCode, RsTag.Download))
            {
                return new HttpResponseMessage(System.Net.HttpStatusCode.Forbidden);
            }
            if (new DYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            #endregion
            DcDoc doc = new DYData().GetDataByInfoId(baseInfoId);
            // The file is named from the document's serial and pile numbers joined by a hyphen;
            // SerialNo "A1" with PileNo "12" gives "A1-12.sss".
            var bytes = doc.MakeSssFile();
            //文件名称
            var fileName = String.Format("{0}{1}{2}.sss", doc.SerialNo, "-", doc.PileNo);
            //构建下载响应体
            var response = ResourceHelper.Download(fileName, bytes);
            return response;
        }

        /// <summary>
        /// 数据有效更新
        /// </summary>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/IsValid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult SetIsValid([FromUri] Guid projectId, [FromUri] Guid baseInfoId, [FromBody] TestDataIsValidBindingModel model)
        {
            #region 输入参数验证
            // The body is required because its message goes into the operation log.
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            #endregion

            #region 权限验证
            if (!AccountHandle.ValidationModuleHandle(projectId, DYDataController.moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            if (new DYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            #endregion

            // A log entry is written only when the data layer reports success, so a failed update
            // leaves no trace in the log.
            var res = new DYData().SetIsValid(baseInfoId, model);
            if (res)
            {
                var opLog = new operationLog();
                // The record id is stored as the log's primary key; OperationLog later finds
                // entries by this id and the module code.
                opLog.primaryKey = baseInfoId.ToString();
                opLog.authorityTag = RsTag.Edit;
                opLog.moduleCode = moduleCode;
                opLog.tableName = tableName;
                // The log content is the client's explanation of the validity change.
                opLog.opContent = string.Format("变更说明：{0}", model.message);
                LogHelper.Operation(opLog);
            }
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 通道结果更新
        /// </summary>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}/{baseInfoId}/Channel")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateChannelResult([FromUri] Guid projectId, [FromUri] Guid baseInfoId, [FromBody] DyChannelDataResultBindingModel model)
        {
            #region 权限验证
            if (!AccountHandle.ValidationModuleHandle(projectId, DYDataController.moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            if (new DYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            #endregion

            // The update result is not checked, and channel-result changes write no operation log;
            // the client gets Ok once the call returns without throwing.
            new DYData().UpdateChannelResult(baseInfoId, model);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 检测桩结果更新
        /// </summary>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}/{baseInfoId}/Result")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateResult([FromUri] Guid projectId, [FromUri] Guid baseInfoId, [FromBody] DyDataResultBindingModel model)
        {
            #region 权限验证
            if (!AccountHandle.ValidationModuleHandle(projectId, DYDataController.moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            if (new DYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            #endregion

            // Pile-result updates, like channel updates, are not logged, and only an exception
            // from the data layer stops the Ok response.
            new DYData().UpdateResult(baseInfoId, model);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 检测数据复核
        /// </summary>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/Review")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ReView([FromUri] Guid projectId, [FromUri] Guid baseInfoId, [FromBody] TestDataReViewBindingModel model)
        {
            #region 输入参数验证
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            #endregion

            #region 权限验证
            // Review needs its own right, separate from the Edit right that the update actions
            // use.
            if (!AccountHandle.ValidationModuleHandle(projectId, DYDataController.moduleCode, RsTag.Review))
            {
                throw new CustomAuthorityException(RsTag.Review);
            }
            if (new DYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            #endregion

            // As with validity, only a successful review is logged, tagged with Review and
            // carrying the reviewer's opinion.
            var res = new DYData().ReView(baseInfoId, model);
            if (res)
            {
                var opLog = new operationLog();
                opLog.primaryKey = baseInfoId.ToString();
                opLog.authorityTag = RsTag.Review;
                opLog.moduleCode = moduleCode;
                opLog.tableName = tableName;
                opLog.opContent = string.Format("复核意见：{0}", model.message);
                LogHelper.Operation(opLog);
            }
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 操作日志数据
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri] Guid projectId, [FromUri] Guid id)
        {
            // Unlike the other actions, failures here never escape as exceptions; each outcome is
            // returned as a 200 response whose payload marks success, lack of rights or system
            // error.
            try
            {
                // Because of short-circuit evaluation, the ownership lookup runs only after the
                // rights check passes; either failure gives the same no-authority payload.
                if (!AccountHandle.ValidationModuleHandle(projectId, DYDataController.moduleCode, RsTag.View) || new DYData().GetProjectIdByInfoId(id) != projectId)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                // id is the record id, and it matches the primary key written with the module code
                // when the validity and review logs are created.
                var data = OperationLogController.ModuleLogList(DYDataController.moduleCode, id);
                return Ok(data);
            }
            catch (Exception ex)
            {
                // The error is labelled with the module code and action name, for example
                // "DYData.OperationLog", and carries only the exception message.
                return Ok(ResponseHelper.SystemError(string.Format("{0}.OperationLog", DYDataController.moduleCode), ex.Message));
            }
        }
    }
}

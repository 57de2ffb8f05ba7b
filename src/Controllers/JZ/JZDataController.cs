/*
 * Serves test records of a project over HTTP: lists them page by page, returns single records,
 * renders their curve images and data tables, offers a file download, and changes their validity,
 * review and result data. Each action first asks Common.AccountHandle whether the caller holds the
 * needed permission tag for this project and moduleCode. Every action that takes a record id then
 * compares the project stored for that record with the route projectId before it reads or writes
 * through a new JYData instance. Most read actions load a JyDoc and ask it for PNG bytes or
 * DataTables. The Result* actions further down load through the separate result methods of JYData.
 */
using RsLib;
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.JZ
{
    /// <summary>
    /// Every route below is relative to this prefix. ListByPage also writes "/api/v1/JzData/" into
    /// its paging URL by hand, so a change here must be made there too.
    /// </summary>
    [RoutePrefix("api/v1/JzData")]
    public class JZDataController : BaseApiController
    {
        /// <summary>
        /// Module key sent with every permission check. SetIsValid and ReView also write it into
        /// operation logs, and OperationLog uses it to filter those logs. Changing it changes which
        /// permissions apply and which logs are found.
        /// </summary>
        private static readonly String moduleCode = "JZData";
        /// <summary>
        /// Used only as the tableName of the operation log entries written by SetIsValid and
        /// ReView.
        /// </summary>
        private static readonly String tableName = "Jy_BasicInfo";

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            // ModuleHandle returns the permission tags the caller holds in this project and
            // module. The same collection goes back to the client as "action", so the client gets
            // the full tag list. Browse is required before anything else is returned.
            var action = Common.AccountHandle.ModuleHandle(projectId, moduleCode);
            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            // The three dictionary type codes are joined into one comma-separated string, so a
            // single call fetches all of them. The lookups below then index the result by each
            // type code.
            var dictList = Sys.DictController.GetDictByTypeCode(
                String.Format("{0},{1},{2}"
                    , AppDictType.IsValid, AppDictType.TestWay, AppDictType.TestStandard));
            // Gives the client its permission tags together with the option lists for the isValid,
            // testWay and testStandard filters in a single response.
            var result = new Dictionary<String, Object>
            {
                {"action", action},
                {"isValid", dictList[AppDictType.IsValid]},
                {"testWay", dictList[AppDictType.TestWay]},
                {"testStandard", dictList[AppDictType.TestStandard]}
            };
            return Ok(ResponseHelper.OkData(result));
        }

        /// <summary>
        /// projectId, pageSize and pageIndex come from the route. [FromUri] binds them, together
        /// with the optional filters from the query string, into one TestDataQueryParamModel.
        /// </summary>
        [HttpGet, Route("{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<JZDataQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri] TestDataQueryParamModel param)
        {
            // A null model is rejected with an argument error before any permission lookup runs.
            if (param == null)
            {
                throw new CustomArgumentException("缺少分页查询参数");
            }
            // Listing needs only Browse. Single records, images and tables below need View.
            if (!Common.AccountHandle.ValidationModuleHandle(param.projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            // Rebuilds the supplied filters as a query string so the paging links carry them. The
            // first filter gets '?' and each later one gets '&'. Example: machineId "A7", result
            // 1, isValid unset and flowFlag 2 give "?machineId=A7&result=1&flowFlag=2".
            var queryStr = String.Empty;
            // machineId is added only when it has non-whitespace text. Null, empty and blank
            // values are all left out.
            if (!String.IsNullOrWhiteSpace(param.machineId))
            {
                queryStr += String.Format("{0}machineId={1}"
                    , queryStr.Length > 0 ? "&" : "?"
                    , param.machineId);
            }
            // result and isValid are added only when the caller supplied a value. This lets 0 be
            // sent as a real filter value.
            if (param.result.HasValue)
            {
                queryStr += String.Format("{0}result={1}"
                    , queryStr.Length > 0 ? "&" : "?"
                    , param.result.HasValue ? param.result.Value : 0);
            }
            if (param.isValid.HasValue)
            {
                queryStr += String.Format("{0}isValid={1}"
                    , queryStr.Length > 0 ? "&" : "?"
                    , param.isValid.HasValue ? param.isValid.Value : 1);
            }
            // flowFlag is added only when it is positive. A value of zero or below counts as no
            // filter here.
            if (param.flowFlag>0)
            {
                queryStr += String.Format("{0}flowFlag={1}"
                    , queryStr.Length > 0 ? "&" : "?"
                    , param.flowFlag);
            }
            // Filled by the out parameter of JZListByPage with the total row count across all
            // pages.
            var total = (Int32)0;
            var dal = new JYData();
            // The query itself gets the whole param object. queryStr affects only the link URL
            // returned to the client, not which rows are fetched.
            var table = dal.JZListByPage(param, out total);
            // Only projectId is formatted into the URL here. The "{0}/{1}" text is concatenated
            // after String.Format runs, so its braces stay literal for returnOkListModel, which
            // also receives pageSize and pageIndex. Example: projectId P and queryStr
            // "?machineId=A7" give "/api/v1/JzData/P/{0}/{1}/ListByPage?machineId=A7".
            String url = String.Format("/api/v1/JzData/{0}/", param.projectId);
            url += "{0}/{1}/ListByPage" + queryStr;
            var model = new returnOkListModel<List<JZDataQueryViewModel>>(total, param.pageSize, param.pageIndex, url, table);
            return Ok(ResponseHelper<List<JZDataQueryViewModel>>.OkListData(model));
        }

        /// <summary>
        /// 基础数据信息
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="baseInfoId">试验基础数据ID</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/{baseInfoId}")]
        [ResponseType(typeof(returnOkListModel<List<JZDataLiteViewModel>>))]
        public IHttpActionResult Info([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            // An empty Guid is rejected with the parameter name before any permission or database
            // call.
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            // A single record needs View, which is a separate tag from the Browse used for
            // listing.
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new JYData();
            // The record must belong to the route's project. A real record id from another project
            // therefore fails with the same exception and message as a record that GetLiteInfo
            // cannot find.
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // GetLiteInfo returns the lighter record view, and null means no such record.
            var info = dal.GetLiteInfo(baseInfoId);
            if (info == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            return Ok(ResponseHelper<JZDataLiteViewModel>.OkData(info));
        }

        /// <summary>
        /// 结果相关图像和表格数据
        /// </summary>
        /// <param name="model">试验数据图片参数</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/{baseInfoId}/ImageAndTable")]
        [ResponseType(typeof(returnOkModel<JZDataImageAndTableViewModel>))]
        public IHttpActionResult ImageAndTable([FromUri]JZDataImageParamModel model)
        {
            // Same id, permission and ownership checks as Info. After them, one loaded document
            // supplies all three images and all five tables.
            if (model.projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (model.baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            if (!Common.AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            // This single GetDetailsDataByInfoId load backs every image and table built below, so
            // the record is read once for all eight outputs.
            JyDoc doc = dal.GetDetailsDataByInfoId(model.baseInfoId);
            if (doc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            // A caller's size is used only when it lies strictly between 10 and 5000. Example:
            // imageWidth 800 sets the width to 800, while 5000, 8 or no value leaves the width the
            // document already has.
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                // The sizes must be set on doc before the Make*Image calls below, or those images
                // are made without them.
                doc.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                doc.ImageHeight = model.imageHeight ?? 640;
            }
            // The images come back as byte arrays and the tables as DataTables, all inside one
            // JSON result.
            var result = new JZDataImageAndTableViewModel();
            result.QsImage = doc.MakeQsImage();
            result.SlgtImage = doc.MakeSlgtImage();
            result.SlgQImage = doc.MakeSlgQImage();
            result.SourceTable = doc.MakeSourceTable();
            result.GatherTable = doc.MakeGatherTable();
            result.LoadTable = doc.MakeLoadTable();
            result.UnloadTable = doc.MakeUnloadTable();
            result.ChangeTable = doc.MakeChangeTable();
            return Ok(ResponseHelper<JZDataImageAndTableViewModel>.OkData(result));
        }

        /// <summary>
        /// 清水冻融曲线图
        /// </summary>
        /// <param name="model">试验数据图片参数</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/{baseInfoId}/qs")]
        public HttpResponseMessage QsImage([FromUri]JZDataImageParamModel model)
        {
            // This action returns a raw HttpResponseMessage (a PNG download), so failures become
            // status codes rather than the exceptions the JSON actions throw. Empty ids are
            // checked before ModelState, so they give 404 even when other binding errors exist.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            // A missing View tag gives 401 here instead of CustomAuthorityException.
            if (!Common.AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }
            var dal = new JYData();
            // A project mismatch still throws. It does not return a status code like the other
            // failures in this action.
            if (dal.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            JyDoc doc = dal.GetDetailsDataByInfoId(model.baseInfoId);
            // A record with no loadable document gives 404.
            if (doc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            // Uses the same 10 to 5000 size window as ImageAndTable, applied before the image is
            // made.
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                doc.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                doc.ImageHeight = model.imageHeight ?? 640;
            }
            // ResourceHelper.Download wraps the PNG bytes with the fixed file name "qs.png". The
            // name is the same for every record.
            byte[] content = doc.MakeQsImage();
            var fileName = String.Format("{0}.png", "qs");
            HttpResponseMessage result = ResourceHelper.Download(fileName, content);
            return result;
        }

        /// <summary>
        /// 盐冻水、盐、冻融
        /// </summary>
        /// <param name="model">试验数据图片参数</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/{baseInfoId}/slgt")]
        public HttpResponseMessage SlgtImage([FromUri]JZDataImageParamModel model)
        {
            // Same flow as QsImage. Only the image method and the file name "slgt.png" differ.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            if (!Common.AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            JyDoc doc = dal.GetDetailsDataByInfoId(model.baseInfoId);
            if (doc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                doc.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                doc.ImageHeight = model.imageHeight ?? 640;
            }
            // The bytes come from MakeSlgtImage on the resized document.
            byte[] content = doc.MakeSlgtImage();
            var fileName = String.Format("{0}.png", "slgt");
            HttpResponseMessage result = ResourceHelper.Download(fileName, content);
            return result;
        }

        /// <summary>
        /// 盐冻+冻融
        /// </summary>
        /// <param name="model">试验数据图片参数</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/{baseInfoId}/slgq")]
        public HttpResponseMessage SlgQImage([FromUri]JZDataImageParamModel model)
        {
            // Same flow as QsImage. Only the image method and the file name "slgq.png" differ.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            if (!Common.AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            JyDoc doc = dal.GetDetailsDataByInfoId(model.baseInfoId);
            if (doc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                doc.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                doc.ImageHeight = model.imageHeight ?? 640;
            }
            // The bytes come from MakeSlgQImage on the resized document.
            byte[] content = doc.MakeSlgQImage();
            var fileName = String.Format("{0}.png", "slgq");
            HttpResponseMessage result = ResourceHelper.Download(fileName, content);
            return result;
        }

        /// <summary>
        /// Returns one DataTable from the document on its own. The checks are the same as in Info
        /// and the failures are thrown as exceptions.
        /// </summary>
        [HttpGet, Route("{projectId}/{baseInfoId}/GatherTable")]
        public IHttpActionResult GatherTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            JyDoc doc = dal.GetDetailsDataByInfoId(baseInfoId);
            if (doc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            // MakeGatherTable on the freshly loaded document is the whole response body.
            var result = doc.MakeGatherTable();
            return Ok(ResponseHelper<System.Data.DataTable>.OkData(result));
        }

        /// <summary>
        /// Same checks and flow as GatherTable, but returns MakeLoadTable.
        /// </summary>
        [HttpGet, Route("{projectId}/{baseInfoId}/LoadTable")]
        public IHttpActionResult LoadTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            JyDoc doc = dal.GetDetailsDataByInfoId(baseInfoId);
            if (doc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            var result = doc.MakeLoadTable();
            return Ok(ResponseHelper<System.Data.DataTable>.OkData(result));
        }

        /// <summary>
        /// Same checks and flow as GatherTable, but returns MakeUnloadTable.
        /// </summary>
        [HttpGet, Route("{projectId}/{baseInfoId}/UnloadTable")]
        public IHttpActionResult UnloadTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            JyDoc doc = dal.GetDetailsDataByInfoId(baseInfoId);
            if (doc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            var result = doc.MakeUnloadTable();
            return Ok(ResponseHelper<System.Data.DataTable>.OkData(result));
        }

        /// <summary>
        /// Same checks and flow as GatherTable, but returns MakeSourceTable.
        /// </summary>
        [HttpGet, Route("{projectId}/{baseInfoId}/SourceTable")]
        public IHttpActionResult SourceTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            JyDoc doc = dal.GetDetailsDataByInfoId(baseInfoId);
            if (doc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            var result = doc.MakeSourceTable();
            return Ok(ResponseHelper<System.Data.DataTable>.OkData(result));
        }

        /// <summary>
        /// Same checks and flow as GatherTable, but returns MakeChangeTable.
        /// </summary>
        [HttpGet, Route("{projectId}/{baseInfoId}/ChangeTable")]
        public IHttpActionResult ChangeTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            JyDoc doc = dal.GetDetailsDataByInfoId(baseInfoId);
            if (doc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            var result = doc.MakeChangeTable();
            return Ok(ResponseHelper<System.Data.DataTable>.OkData(result));
        }

        /// <summary>
        /// 测试日志
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="baseInfoId">试验基础数据ID</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/{baseInfoId}/TestingLogs")]
        [ResponseType(typeof(returnOkModel<List<JZTestLogViewModel>>))]
        public IHttpActionResult TestingLogs([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            // Loads no JyDoc. The logs come straight from the DAL by record id after the usual id,
            // View and ownership checks.
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The list is returned exactly as GetTestLogList builds it.
            List<JZTestLogViewModel> logs = dal.GetTestLogList(baseInfoId);
            return Ok(ResponseHelper<List<JZTestLogViewModel>>.OkData(logs));
        }

        /// <summary>
        /// 检索报告JY文件
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="baseInfoId">试验基础数据ID</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/{baseInfoId}/JYData")]
        public HttpResponseMessage JYData([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            // Returns the record as a downloadable file rather than JSON, but failed checks still
            // throw exceptions here.
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new DAL.JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Loads through GetDataByInfoId, not the GetDetailsDataByInfoId used by the image and
            // table actions. MakeJycFile then turns that document into bytes.
            JyDoc doc = dal.GetDataByInfoId(baseInfoId);
            byte[] content = doc.MakeJycFile();
            // The download is named after the record Guid with a ".jy" extension, so each record
            // gets a different file name.
            var fileName = String.Format("{0}.jy", baseInfoId);
            HttpResponseMessage result = ResourceHelper.Download(fileName, content);
            return result;
        }

        /// <summary>
        /// 数据变更
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="baseInfoId">试验基础数据ID</param>
        /// <param name="model">检索报告解析状态</param>
        /// <returns></returns>
        [HttpPatch, Route("{projectId}/{baseInfoId}/IsValid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult SetIsValid([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataIsValidBindingModel model)
        {
            // The body must be present. The route ids are not tested for Guid.Empty here and go
            // straight to the permission and ownership checks.
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            // Changing validity needs the Edit tag.
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // An operation log is written only when SetIsValid reports success, and it records the
            // caller's message as the change note. The response is Ok either way, so the client
            // cannot tell from it whether anything changed.
            var flag = dal.SetIsValid(baseInfoId, model);
            if (flag)
            {
                // primaryKey and moduleCode written here are the pair OperationLog later uses to
                // find this entry.
                LogHelper.Operation(new operationLog
                {
                    primaryKey = baseInfoId.ToString(),
                    authorityTag = RsTag.Edit,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    opContent = String.Format("变更说明：{0}", model.message)
                });
            }
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 数据复核
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="baseInfoId">试验基础数据ID</param>
        /// <returns></returns>
        [HttpPatch, Route("{projectId}/{baseInfoId}/Review")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ReView([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataReViewBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            // Review needs its own Review tag, separate from Edit.
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Review))
            {
                throw new CustomAuthorityException(RsTag.Review);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Follows the same pattern as SetIsValid. A log entry with the review comment is
            // written only when ReView returns true, and the reply is Ok regardless.
            var flag = dal.ReView(baseInfoId, model);
            if (flag)
            {
                LogHelper.Operation(new operationLog
                {
                    primaryKey = baseInfoId.ToString(),
                    authorityTag = RsTag.Review,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    opContent = String.Format("复核意见：{0}", model.message)
                });
            }
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// Unlike the other actions, every failure here becomes an Ok HTTP response carrying a
        /// NoAuthority or SystemError body, never a thrown exception or an error status.
        /// </summary>
        [HttpGet, Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri]Guid projectId, [FromUri]Guid id)
        {
            try
            {
                // The || short-circuits, so the ownership lookup runs only when the View check
                // passes. A missing permission and a record from another project give the same
                // NoAuthority reply.
                if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View) || new JYData().GetProjectIdByInfoId(id) != projectId)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                // Looks up logs by moduleCode and the record id, the same pair that SetIsValid and
                // ReView write as moduleCode and primaryKey.
                var model = Sys.OperationLogController.ModuleLogList(moduleCode, id);
                return Ok(model);
            }
            catch (Exception ex)
            {
                // Any exception, including one from the permission or ownership calls above, is
                // reported with the label "JZData.OperationLog" and the exception's message.
                return Ok(ResponseHelper.SystemError(String.Format("{0}.OperationLog", moduleCode), ex.Message));
            }
        }

        #region 成型落 不能交叉引用先测试编写功能

        /// <summary>
        /// This action and the rest of this region read and write the record's result data through
        /// the separate result methods of JYData. The earlier actions use the test-data methods
        /// instead.
        /// </summary>
        [HttpGet, Route("{projectId}/{baseInfoId}/ResultLiteSourceTable")]
        [ResponseType(typeof(returnOkModel<List<JZLiteSourceDataViewModel>>))]
        public IHttpActionResult GetResultLiteSourceTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The rows come from GetResultLiteSourceTable, not from a JyDoc.
            List<JZLiteSourceDataViewModel> testdata = dal.GetResultLiteSourceTable(baseInfoId);
            return Ok(ResponseHelper<List<JZLiteSourceDataViewModel>>.OkData(testdata));
        }

        /// <summary>
        /// 清水冻融曲线图
        /// </summary>
        /// <param name="model">试验数据图片参数</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/{baseInfoId}/ResultQsImage")]
        public HttpResponseMessage ResultQsImage([FromUri]JZDataImageParamModel model)
        {
            // Same flow as QsImage, but the document is loaded with getResultDetailsDataByInfoId.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            if (!Common.AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            // The result-side document replaces the one from GetDetailsDataByInfoId. The size and
            // image steps after it are unchanged.
            JyDoc doc = dal.getResultDetailsDataByInfoId(model.baseInfoId);
            if (doc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                doc.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                doc.ImageHeight = model.imageHeight ?? 640;
            }
            byte[] content = doc.MakeQsImage();
            var fileName = String.Format("{0}.png", "qs");
            HttpResponseMessage result = ResourceHelper.Download(fileName, content);
            return result;
        }
        /// <summary>
        /// 盐冻水、盐、冻融
        /// </summary>
        /// <param name="model">试验数据图片参数</param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/{baseInfoId}/ResultSlgtImage")]
        public HttpResponseMessage ResultSlgtImage([FromUri]JZDataImageParamModel model)
        {
            // Same flow as SlgtImage, but the document is loaded with
            // getResultDetailsDataByInfoId.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            if (!Common.AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            // The document is loaded from the result data, and null still gives 404.
            JyDoc doc = dal.getResultDetailsDataByInfoId(model.baseInfoId);
            if (doc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                doc.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                doc.ImageHeight = model.imageHeight ?? 640;
            }
            byte[] content = doc.MakeSlgtImage();
            var fileName = String.Format("{0}.png", "slgt");
            HttpResponseMessage result = ResourceHelper.Download(fileName, content);
            return result;
        }
        /// <summary>
        /// Empty ids give a NotFound result instead of an exception. Only Browse is required, not
        /// the View used by GatherTable.
        /// </summary>
        [HttpGet, Route("{projectId}/{baseInfoId}/ResultGatherTable")]
        public IHttpActionResult ResultGatherTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (projectId == Guid.Empty || baseInfoId == Guid.Empty)
            {
                return NotFound();
            }
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }

            // The loaded result document is used directly to build the gather table.
            JyDoc doc = dal.getResultDetailsDataByInfoId(baseInfoId);
            var result = doc.MakeGatherTable();
            return Ok(ResponseHelper<System.Data.DataTable>.OkData(result));
        }
        /// <summary>
        /// Shares its route with the GET ResultGatherTable above and is told apart only by the PUT
        /// verb. It needs Edit and saves the caller's source data for the record through
        /// UpdateResultSourceData.
        /// </summary>
        [HttpPut, Route("{projectId}/{baseInfoId}/ResultGatherTable")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateResultSourceData([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]JZLiteSourceDataBindingModel model)
        {
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Unlike SetIsValid and ReView, no operation log entry is written for this change, and
            // Ok is returned after the call.
            dal.UpdateResultSourceData(baseInfoId, model);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// PUT on the Result route stores the result model through UpdateResult. The GET on the
        /// same route below reads it back.
        /// </summary>
        [HttpPut, Route("{projectId}/{baseInfoId}/Result")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateResult([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]CZLResultDataBindingModel model)
        {
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Ok is returned once UpdateResult completes without throwing. No operation log is
            // written.
            dal.UpdateResult(baseInfoId, model);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// Reads the stored result after the View and ownership checks. It is the read side of
        /// UpdateResult.
        /// </summary>
        [HttpGet, Route("{projectId}/{baseInfoId}/Result")]
        [ResponseType(typeof(returnOkModel<JZResultDataViewModel>))]
        public IHttpActionResult ResultInfo([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (!Common.AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new JYData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The view model is returned as GetResultInfo builds it.
            JZResultDataViewModel testdata = dal.GetResultInfo(baseInfoId);
            return Ok(ResponseHelper<JZResultDataViewModel>.OkData(testdata));
        }

        #endregion
    }
}

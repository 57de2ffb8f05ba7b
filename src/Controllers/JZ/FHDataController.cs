/*
 * Serves HTTP endpoints under api/v1/FHData that list, show, draw, download and edit test records,
 * each addressed by a project id plus a base-info id. Nearly every action follows the same order:
 * reject empty ids, check the caller's rights on the module named by moduleCode through
 * AccountHandle, confirm with GetProjectIdByInfoId that the record belongs to the route's project,
 * then load data through a fresh JYData instance. Loaded documents become PNG curves, DataTables
 * or a .jy file, while the actions in the result-copy region read through
 * getResultDetailsDataByInfoId instead of GetDetailsDataByInfoId. Edits that succeed in SetIsValid
 * and ReView write operation logs that OperationLog reads back by module code and record id.
 * Requests share nothing beyond the two static strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using RsLib;
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;
using TaldaFen.Controllers.Sys;

namespace TaldaFen.Controllers.JZ
{
    /// <summary>
    /// 防火卷帘门
    /// </summary>
    [RoutePrefix("api/v1/FHData")]
    public class FHDataController : BaseApiController
    {
        /// <summary>
        /// Module code passed to every permission check in this controller, stamped on the
        /// operation logs written by SetIsValid and ReView, and used again by OperationLog to fetch
        /// them; changing it moves all these endpoints to another permission set and detaches them
        /// from logs already written.
        /// </summary>
        static readonly string moduleCode = "FHData";
        /// <summary>
        /// Read only when building the operation logs after a successful validity change or review;
        /// no query in this controller uses it.
        /// </summary>
        static readonly string tableName = "Jy_BasicInfo";

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            //判断是否有权限，至少得有浏览权限
            var authorityTags = AccountHandle.ModuleHandle(projectId, moduleCode);
            // ModuleHandle returns the caller's whole set of tags rather than a yes/no answer, so
            // the same list both gates this call (Browse is the minimum) and is sent back to the
            // page as "action".
            if (!authorityTags.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // The three dictionary type codes are joined into one comma-separated string so a
            // single lookup fetches all of them; the result is then indexed by each code below, so
            // a code added or removed here must be added or removed there too.
            var dict = DictController.GetDictByTypeCode(string.Format("{0},{1},{2}", AppDictType.IsValid, AppDictType.TestWay, AppDictType.TestStandard));

            // These keys are the names the page reads: "action" holds the caller's permission
            // tags, and the other three carry the option lists for validity, test way and test
            // standard.
            var resultInfo = new Dictionary<string, object>
            {
                { "action",authorityTags },
                { "isValid", dict[AppDictType.IsValid]},
                { "testWay",dict[AppDictType.TestWay]},
                { "testStandard",dict[AppDictType.TestStandard]}
            };

            return Ok(ResponseHelper.OkData(resultInfo));
        } // Initialize()

        /// <summary>
        /// 列表显示【分页】【防火卷帘门】
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<FHDataQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]TestDataQueryParamModel param)
        {
            // A query string with none of the model's values can bind to null; failing here keeps
            // the permission check below from dereferencing it.
            if (param == null)
            {
                throw new CustomArgumentException("缺少分页查询参数");
            }
            //判断是否有权限，至少得有浏览权限
            if (!AccountHandle.ValidationModuleHandle(param.projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // Rebuilds the active filters as a query string so the paging links in the response
            // carry the same filters. The first filter present gets "?" and each later one "&":
            // with machineId "A1" and flowFlag 2 the result is "?machineId=A1&flowFlag=2".
            var queryString = string.Empty;
            // A blank or whitespace-only machine id is left out of the links rather than sent as
            // an empty filter.
            if (!String.IsNullOrWhiteSpace(param.machineId))
            {
                queryString += string.Format("{0}machineId={1}", queryString.Length > 0 ? "&" : "?", param.machineId);
            }

            // result and isValid are added only when the client sent them, so an absent value
            // never appears as a filter in the next-page links.
            if (param.result != null)
            {
                queryString += string.Format("{0}result={1}", queryString.Length > 0 ? "&" : "?", param.result ?? 0);
            }

            if (param.isValid != null)
            {
                queryString += string.Format("{0}isValid={1}", queryString.Length > 0 ? "&" : "?", param.isValid ?? 1);
            }
            // Only a positive flowFlag is carried over; zero or a negative value is left out of
            // the links.
            if (param.flowFlag > 0)
            {
                queryString += string.Format("{0}flowFlag={1}", queryString.Length > 0 ? "&" : "?", param.flowFlag);
            }

            // Filled by FHListByPage through its out parameter with the total number of matches
            // across all pages, which the list envelope needs in order to work out the page count.
            var rowCount = 0; //符合条件的记录总数
            JYData bllData = new JYData();
            // The whole param object goes to the query, so the filtering of the data itself comes
            // from param; queryString only shapes the links.
            List<FHDataQueryViewModel> list = bllData.FHListByPage(param, out rowCount);
            String modelUrl = string.Format("/api/v1/FHData/{0}/", param.projectId);
            // The "{0}/{1}" placeholders for page size and page index are appended after
            // string.Format on purpose, because putting them in the format string above would make
            // Format try to fill them. For project P the template reads
            // "/api/v1/FHData/P/{0}/{1}/ListByPage?machineId=A1".
            modelUrl += "{0}/{1}/ListByPage" + queryString;

            // Combines the total count, the paging values, the link template and the current
            // page's rows into the list envelope the client receives.
            returnOkListModel<List<FHDataQueryViewModel>> result = new returnOkListModel<List<FHDataQueryViewModel>>(rowCount, param.pageSize, param.pageIndex, modelUrl, list);
            return Ok(ResponseHelper<List<FHDataQueryViewModel>>.OkListData(result));
        } // ListByPage()

        // <summary>
        // 基本信息
        // </summary>
        // <param name="projectId">工程id</param>
        // <param name="baseInfoId">基本信息id</param>
        // <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}")]
        [ResponseType(typeof(returnOkListModel<List<JZDataLiteViewModel>>))]
        public IHttpActionResult Info([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            // Empty ids are rejected before any permission or database work, so no lookup ever
            // runs with them.
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }

            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            JYData bll = new JYData();
            // The record's own project id must equal the one in the route, which keeps a
            // permission granted on one project from reaching records of another. A mismatch
            // raises the same error as a missing record, so the caller cannot tell the two cases
            // apart.
            if (bll.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // GetLiteInfo returns the summary view; a null result is reported with the same error
            // as an unknown id.
            var result = bll.GetLiteInfo(baseInfoId);
            if (result == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            return Ok(ResponseHelper<JZDataLiteViewModel>.OkData(result));
        } // Info()

        // <summary>
        // 试验数据——原始图像及检测数据
        // </summary>
        // <param name="model">工程id、基本信息id及曲线图片尺寸</param>
        // <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ImageAndTable")]
        [ResponseType(typeof(returnOkModel<JZDataImageAndTableViewModel>))]
        public IHttpActionResult ImageAndTable([FromUri]JZDataImageParamModel model)
        {
            // Checks run in the same order as in Info: empty ids, View permission, project
            // ownership, then loading.
            if (model.projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (model.baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }

            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            // The detail document is loaded once; all three images and all five tables below are
            // built from this one instance.
            var jyDoc = bllData.GetDetailsDataByInfoId(model.baseInfoId);

            if (jyDoc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }

            // A size override applies only inside 11 to 4999 pixels; a missing, too small or too
            // large value leaves the document's own size. With imageWidth 800 the width becomes
            // 800; with 5000 or no value it stays as loaded. Both sizes are set before any image
            // is made.
            if (model.imageWidth > 10 && model.imageWidth < 5000)
                jyDoc.ImageWidth = model.imageWidth ?? 480;

            if (model.imageHeight > 10 && model.imageHeight < 5000)
                jyDoc.ImageHeight = model.imageHeight ?? 640;

            // One response carries three curve images and five data tables, sparing the client
            // separate calls to the single-item endpoints below.
            var result = new JZDataImageAndTableViewModel();
            result.QsImage = jyDoc.MakeQsImage();
            result.SlgtImage = jyDoc.MakeSlgtImage();
            result.SlgQImage = jyDoc.MakeSlgQImage();

            result.SourceTable = jyDoc.MakeSourceTable();
            result.GatherTable = jyDoc.MakeGatherTable();
            result.LoadTable = jyDoc.MakeLoadTable();
            result.UnloadTable = jyDoc.MakeUnloadTable();
            result.ChangeTable = jyDoc.MakeChangeTable();

            return Ok(ResponseHelper<JZDataImageAndTableViewModel>.OkData(result));
        } // ImageAndTable()


        /// <summary>
        /// 试验数据——曲线图-合并图
        /// </summary>
        /// <param name="model">工程id、基本信息id及曲线图片宽度、高度</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/qs")]
        public HttpResponseMessage QsImage([FromUri]JZDataImageParamModel model)
        {
            // Image actions return HttpResponseMessage so they can send raw file content; their
            // failures come back as bare status codes (404 for empty ids or no data, 400, 401)
            // instead of the custom exceptions used by the JSON actions.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            // ModelState collects binding errors from the query string, such as a value that
            // cannot convert to the model's property type; any such error yields 400 before
            // permission is checked.
            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                // Here the ownership mismatch still throws rather than returning a status code,
                // unlike the checks just above.
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            var jyDoc = bllData.GetDetailsDataByInfoId(model.baseInfoId);
            if (jyDoc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            // The same 11 to 4999 pixel window as in ImageAndTable; sizes must be set before
            // MakeQsImage runs.
            if (model.imageWidth > 10 && model.imageWidth < 5000)
                jyDoc.ImageWidth = model.imageWidth ?? 480;

            if (model.imageHeight > 10 && model.imageHeight < 5000)
                jyDoc.ImageHeight = model.imageHeight ?? 640;

            // Only the combined curve is drawn; the tables are not built on this path.
            var qsImage = jyDoc.MakeQsImage();

            // Download receives the fixed name "qs.png" together with the image content.
            var name = string.Format("{0}.png", "qs");
            //返回图像内容
            var result = ResourceHelper.Download(name, qsImage);
            return result;
        } // QsImage()

        /// <summary>
        /// 试验数据——曲线图-上滑关图
        /// </summary>
        /// <param name="model">工程id、基本信息id及曲线图片宽度、高度</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/slgt")]
        public HttpResponseMessage SlgtImage([FromUri]JZDataImageParamModel model)
        {
            // Same sequence as QsImage; only the drawing call and the file name differ, so a
            // change to one of these image actions usually belongs in all of them.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            var jyDoc = bllData.GetDetailsDataByInfoId(model.baseInfoId);
            if (jyDoc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (model.imageWidth > 10 && model.imageWidth < 5000)
                jyDoc.ImageWidth = model.imageWidth ?? 480;

            if (model.imageHeight > 10 && model.imageHeight < 5000)
                jyDoc.ImageHeight = model.imageHeight ?? 640;

            // Draws only the slgt curve from the detail document.
            var image = jyDoc.MakeSlgtImage();

            // Fixed file name "slgt.png", whatever record was asked for.
            var name = string.Format("{0}.png", "slgt");
            //返回图像内容
            var result = ResourceHelper.Download(name, image);
            return result;
        } // SlgtImage()

        /// <summary>
        /// 试验数据——曲线图-上升关程
        /// </summary>
        /// <param name="model">工程id、基本信息id及曲线图片宽度、高度</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/slgq")]
        public HttpResponseMessage SlgQImage([FromUri]JZDataImageParamModel model)
        {
            // Same sequence as QsImage and SlgtImage, ending in the slgq curve.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            var jyDoc = bllData.GetDetailsDataByInfoId(model.baseInfoId);
            if (jyDoc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (model.imageWidth > 10 && model.imageWidth < 5000)
                jyDoc.ImageWidth = model.imageWidth ?? 480;

            if (model.imageHeight > 10 && model.imageHeight < 5000)
                jyDoc.ImageHeight = model.imageHeight ?? 640;

            var image = jyDoc.MakeSlgQImage();

            // Fixed file name "slgq.png".
            var name = string.Format("{0}.png", "slgq");
            //返回图像内容
            var result = ResourceHelper.Download(name, image);
            return result;
        } // SlgQImage()



        /// <summary>
        /// 试验数据——采集数据表
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">基本信息id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/GatherTable")]
        public IHttpActionResult GatherTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            // The single-table actions share Info's checking order and throw on failure; each
            // returns one DataTable built from the detail document.
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }

            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            var jyDoc = bllData.GetDetailsDataByInfoId(baseInfoId);

            if (jyDoc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            // Only the gather table is built, the same table ImageAndTable includes as
            // GatherTable.
            var table = jyDoc.MakeGatherTable();

            return Ok(ResponseHelper<DataTable>.OkData(table));
        } // GatherTable()

        /// <summary>
        /// 试验数据——带载速度表
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">基本信息id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/LoadTable")]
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

            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            var jyDoc = bllData.GetDetailsDataByInfoId(baseInfoId);

            if (jyDoc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            // Only the load table is built from the detail document.
            var table = jyDoc.MakeLoadTable();

            return Ok(ResponseHelper<DataTable>.OkData(table));
        } // LoadTable()

        /// <summary>
        /// 试验数据——卸载速度表
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">基本信息id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/UnloadTable")]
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

            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            var jyDoc = bllData.GetDetailsDataByInfoId(baseInfoId);

            if (jyDoc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            // Only the unload table is built from the detail document.
            var table = jyDoc.MakeUnloadTable();

            return Ok(ResponseHelper<DataTable>.OkData(table));
        } // UnloadTable()

        /// <summary>
        /// 试验数据——原始数据表
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">基本信息id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/SourceTable")]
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

            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            var jyDoc = bllData.GetDetailsDataByInfoId(baseInfoId);

            if (jyDoc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            // Only the source table is built from the detail document.
            var table = jyDoc.MakeSourceTable();

            return Ok(ResponseHelper<DataTable>.OkData(table));
        } // SourceTable()


        /// <summary>
        /// 试验数据——调零数据表
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">基本信息id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ChangeTable")]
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

            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            var jyDoc = bllData.GetDetailsDataByInfoId(baseInfoId);

            if (jyDoc == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            // Only the change table is built from the detail document.
            var table = jyDoc.MakeChangeTable();

            return Ok(ResponseHelper<DataTable>.OkData(table));
        } // ChangeTable()

        /// <summary>
        /// 试验数据——开机检测日志
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">基本信息id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/TestingLogs")]
        [ResponseType(typeof(returnOkModel<List<JZTestLogViewModel>>))]
        public IHttpActionResult TestingLogs([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }

            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // No detail document is loaded; the log list comes straight from JYData by record id
            // and is passed on without a null check.
            var result = bllData.GetTestLogList(baseInfoId);

            return Ok(ResponseHelper<List<JZTestLogViewModel>>.OkData(result));
        } // TestingLogs()


        /// <summary>
        /// 试验数据——下载试验数据
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">基本信息id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/JYData")]
        public HttpResponseMessage JYData([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            if (projectId == Guid.Empty)
            {
                throw new CustomDataNullException("projectId");
            }
            if (baseInfoId == Guid.Empty)
            {
                throw new CustomDataNullException("baseInfoId");
            }

            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            // new JYData() still names the data class even though this action is also called
            // JYData, because an object creation expression looks up types only.
            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Loads through GetDataByInfoId, not GetDetailsDataByInfoId as the image and table
            // actions do, and the result is written out as a .jy file.
            var jyDoc = bllData.GetDataByInfoId(baseInfoId);

            var jyFileContent = jyDoc.MakeJycFile();

            // The download is named after the record id, so each record's file has a distinct name
            // ending in ".jy".
            var name = string.Format("{0}.jy", baseInfoId);
            //返回文件内容
            var result = ResourceHelper.Download(name, jyFileContent);
            return result;
        } // JYData()


        /// <summary>
        /// 变更“是否有效”
        /// </summary>
        /// <param name="projectId">工程Id</param>
        /// <param name="baseInfoId">记录id</param>
        /// <param name="model">“是否有效”</param>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/IsValid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult SetIsValid([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataIsValidBindingModel model)
        {
            // A missing body is rejected before any permission check.
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

            //判断是否有权限
            bool hasAuthority = AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit);
            // Changing validity needs Edit rights on this module for the route's project.
            if (!hasAuthority)
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // SetIsValid reports whether the update went through; only a true result writes an
            // operation log, and the response is OK in both cases.
            bool success = bllData.SetIsValid(baseInfoId, model);
            if (success)
            {
                // The log entry ties the change to the record id, the Edit tag, this module and
                // table, with the client's explanation in opContent; OperationLog below reads
                // these entries back by module and record id.
                var log = new operationLog();
                log.primaryKey = baseInfoId.ToString();
                log.authorityTag = RsTag.Edit;
                log.moduleCode = moduleCode;
                log.tableName = tableName;
                log.opContent = string.Format("变更说明：{0}", model.message);
                LogHelper.Operation(log);
            }

            return Ok(ResponseHelper.Ok());
        }


        /// <summary>
        /// 复核
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">基本信息id</param>
        /// <param name="model">复核意见</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/Review")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ReView([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataReViewBindingModel model)
        {
            // A missing body is rejected before any permission check, as in SetIsValid.
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

            //判断是否有权限
            bool hasAuthority = AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Review);
            // Reviewing needs the Review tag, a right separate from Edit.
            if (!hasAuthority)
            {
                throw new CustomAuthorityException(RsTag.Review);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // ReView reports success the same way as SetIsValid; only a true result writes a log.
            bool success = bllData.ReView(baseInfoId, model);
            if (success)
            {
                var log = new operationLog();
                log.primaryKey = baseInfoId.ToString();
                log.authorityTag = RsTag.Review;
                log.moduleCode = moduleCode;
                log.tableName = tableName;
                // The log content is the review opinion after its label, and the entry carries the
                // Review tag so it can be told apart from validity changes.
                log.opContent = string.Format("复核意见：{0}", model.message);
                LogHelper.Operation(log);
            }

            return Ok(ResponseHelper.Ok());
        }


        /// <summary>
        /// 操作日志
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri]Guid projectId, [FromUri]Guid id)
        {
            // Unlike the other actions, errors here never propagate: missing rights and any
            // exception both come back as HTTP 200 with a status payload from ResponseHelper.
            try
            {
                //判断是否有权限
                bool hasAuthority = AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View) && new JYData().GetProjectIdByInfoId(id) == projectId;
                // hasAuthority requires both the View right and project ownership; because of &&,
                // the record lookup runs only when the permission check has passed.
                if (!hasAuthority)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                // Logs are fetched by module code and record id, the same pair that SetIsValid and
                // ReView write.
                returnOkModel<List<operationLogViewModel>> result = OperationLogController.ModuleLogList(moduleCode, id);
                return Ok(result);
            }
            catch (Exception exp)
            {
                // The exception message is wrapped with "FHData.OperationLog" as its source label.
                return Ok(ResponseHelper.SystemError(string.Format("{0}.OperationLog", moduleCode), exp.Message));
            }
        } // OperationLog()


        #region 结果拷贝

        /// <summary>
        /// 获取结果拷贝轻量级原始数据列表
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">试验基本信息</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ResultLiteSourceTable")]
        [ResponseType(typeof(returnOkModel<List<JZLiteSourceDataViewModel>>))]
        public IHttpActionResult GetResultLiteSourceTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            //判断是否有权限，至少得有浏览权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // No empty-id check runs before this point, so the ownership lookup is the first check
            // on baseInfoId.
            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Returns the lightweight source rows of the result copy for this record.
            var result = bllData.GetResultLiteSourceTable(baseInfoId);
            return Ok(ResponseHelper<List<JZLiteSourceDataViewModel>>.OkData(result));
        } // GetResultLiteSourceTable()

        /// <summary>
        /// 试验数据——曲线图-合并图【结果拷贝】
        /// </summary>
        /// <param name="model">工程id、基本信息id及曲线图片宽度、高度</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ResultQsImage")]
        public HttpResponseMessage ResultQsImage([FromUri]JZDataImageParamModel model)
        {
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            // getResultDetailsDataByInfoId loads the result-copy document instead of the original
            // details; apart from that this action follows QsImage step for step.
            var jyDoc = bllData.getResultDetailsDataByInfoId(model.baseInfoId);
            if (jyDoc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            // The same 11 to 4999 pixel window applies to result-copy images.
            if (model.imageWidth > 10 && model.imageWidth < 5000)
                jyDoc.ImageWidth = model.imageWidth ?? 480;

            if (model.imageHeight > 10 && model.imageHeight < 5000)
                jyDoc.ImageHeight = model.imageHeight ?? 640;

            var qsImage = jyDoc.MakeQsImage();

            var name = string.Format("{0}.png", "qs");
            //返回图像内容
            var result = ResourceHelper.Download(name, qsImage);
            return result;
        } // ResultQsImage()


        /// <summary>
        /// 试验数据——曲线图-上滑关图【结果拷贝】
        /// </summary>
        /// <param name="model">工程id、基本信息id及曲线图片宽度、高度</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ResultSlgtImage")]
        public HttpResponseMessage ResultSlgtImage([FromUri]JZDataImageParamModel model)
        {
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            //判断是否有权限，至少得有查看权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            // The slgt curve here is drawn from the result-copy document, not the original
            // details.
            var jyDoc = bllData.getResultDetailsDataByInfoId(model.baseInfoId);
            if (jyDoc == null)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (model.imageWidth > 10 && model.imageWidth < 5000)
                jyDoc.ImageWidth = model.imageWidth ?? 480;

            if (model.imageHeight > 10 && model.imageHeight < 5000)
                jyDoc.ImageHeight = model.imageHeight ?? 640;

            var slgtImage = jyDoc.MakeSlgtImage();

            // Same file name as SlgtImage, so the client cannot tell the two downloads apart by
            // name.
            var name = string.Format("{0}.png", "slgt");
            //返回图像内容
            var result = ResourceHelper.Download(name, slgtImage);
            return result;
        } // ResultSlgtImage()

        /// <summary>
        /// 结果拷贝——采集数据表
        /// </summary>
        /// <param name="projectId">工程id</param>
        /// <param name="baseInfoId">基本信息id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ResultGatherTable")]
        public IHttpActionResult ResultGatherTable([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            // Empty ids give a plain 404 here, not the custom exception the other table actions
            // throw.
            if (projectId == Guid.Empty || baseInfoId == Guid.Empty)
            {
                return NotFound();
            }
            //判断是否有权限，至少得有浏览权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The gather table here comes from the result-copy document; the result is used
            // without a null check.
            var jyDoc = bllData.getResultDetailsDataByInfoId(baseInfoId);
            var table = jyDoc.MakeGatherTable();
            return Ok(ResponseHelper<DataTable>.OkData(table));
        } // ResultGatherTable()

        /// <summary>
        /// 更新试验数据
        /// </summary>
        /// <param name="projectId">工程Id</param>
        /// <param name="baseInfoId">记录id</param>
        /// <param name="model">试验数据集合</param>        
        [HttpPut]
        [Route("{projectId}/{baseInfoId}/ResultGatherTable")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateResultSourceData([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]JZLiteSourceDataBindingModel model)
        {
            //判断是否有权限
            bool hasAuthority = AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit);
            // Writing result-copy source data needs Edit rights. This PUT shares its route with
            // the ResultGatherTable GET, and the HTTP verb selects the action.
            if (!hasAuthority)
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The return value is not inspected and no operation log is written; the response is
            // OK whenever no exception was thrown.
            bllData.UpdateResultSourceData(baseInfoId, model);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 结果修改信息依据
        /// </summary>
        /// <param name="projectId">工程Id</param>
        /// <param name="baseInfoId">记录id</param>
        /// <param name="model">修改依据</param>        
        [HttpPut]
        [Route("{projectId}/{baseInfoId}/Result")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateResult([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]CZLResultDataBindingModel model)
        {
            //判断是否有权限
            bool hasAuthority = AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit);
            // Writing the result basis needs Edit rights; this PUT shares its route with the
            // ResultInfo GET.
            if (!hasAuthority)
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // As with the source data, the response is OK whenever UpdateResult does not throw,
            // and no log is written.
            bllData.UpdateResult(baseInfoId, model);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 结果拷贝-获取修改依据表数据
        /// </summary>
        /// <param name="projectId">工程Id</param>
        /// <param name="baseInfoId">试验基本信息id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/Result")]
        [ResponseType(typeof(returnOkModel<JZResultDataViewModel>))]
        public IHttpActionResult ResultInfo([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            //判断是否有权限
            bool hasAuthority = AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View);
            if (!hasAuthority)
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            JYData bllData = new JYData();
            if (bllData.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Returns the stored result basis for the record; View rights and project ownership
            // are the only checks made before it.
            var result = bllData.GetResultInfo(baseInfoId);
            return Ok(ResponseHelper<JZResultDataViewModel>.OkData(result));
        }

        #endregion

    } // class FHDataController
} // namespace TaldaFen.Controllers.JZ

/*
 * Serves a Web API for single-load test records within a project: initial dictionaries, a paged
 * list, record details, charts and tables, the raw file, validity and review changes, operation
 * logs, and an editable result data set. Most record actions run the same steps in the same order.
 * They reject empty IDs, check the caller's right for moduleCode through AccountHandle, confirm
 * through GetProjectIdByInfoId that the record belongs to the project in the route, and only then
 * load and shape data through a new JYData. JSON actions wrap results with ResponseHelper and
 * signal failure by throwing custom exceptions; the image and file actions return
 * HttpResponseMessage and report most failures as bare status codes. The validity and review
 * changes write an operationLog entry only when the data layer reports success.
 */
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;
using TaldaFen.Controllers.Sys;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using System.Linq;

namespace TaldaFen.Controllers.JZ
{
    /// <summary>
    /// 单载测试数据
    /// </summary>
    [RoutePrefix("api/v1/DzData")]
    public class DZDataController : BaseApiController
    {
        #region # 成员

        /// <summary>
        /// 功能模块代码
        /// </summary>
        static readonly string moduleCode = "DZData";

        /// <summary>
        /// 对应的数据表名
        /// </summary>
        static readonly string tableName = "Jy_BasicInfo";

        #endregion


        /// <summary>
        /// 初始化   JZData
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid projectId)
        {
            //验证功能模块权限
            List<string> action = AccountHandle.ModuleHandle(projectId, moduleCode);
            // ModuleHandle returns every right the caller holds in this module for the project.
            // Browse is the gate, and the whole list is also sent back so the client can tell
            // which other actions it may offer.
            if (!action.Contains(RsTag.Browse))
            {
                // The exception carries the missing right, here Browse, so a caller without it
                // gets no dictionaries or rights list at all.
                throw new CustomAuthorityException(RsTag.Browse);
            }

            //字典
            string dictTypes = string.Format("{0},{1},{2}", AppDictType.IsValid, AppDictType.TestWay, AppDictType.TestStandard);
            // The three dictionary type codes are requested in one comma-joined call, and the
            // result is keyed by type code. The lookups below index it directly, so a type code
            // missing from the result makes the Dictionary indexer throw KeyNotFoundException
            // instead of returning an empty list.
            Dictionary<string, List<Dictionary<string, string>>> dicts = DictController.GetDictByTypeCode(dictTypes);


            // Each dictionary list is sent under its own fixed key next to the rights list, so the
            // client reads one object instead of calling three times.
            var data = new Dictionary<string, object> {
                { "action", action },
                { "isValid", dicts[AppDictType.IsValid] },
                { "testWay", dicts[AppDictType.TestWay] },
                { "testStandard", dicts[AppDictType.TestStandard] },
           };

            // The non-generic OkData wraps the mixed-value dictionary as it stands, without a
            // typed view model.
            return Ok(ResponseHelper.OkData(data));
        }


        /// <summary>
        /// 单载测试数据 分页查询
        /// </summary>
        /// <remarks>
        /// flowFlag 流程状态  0 已删除  1 未上传 2 已上传
        /// </remarks>
        /// <param name="param"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<DZDataQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri] TestDataQueryParamModel param)
        {
            // Model binding from the URI can leave param null, so this guard runs before
            // param.projectId is read for the rights check.
            if (param == null)
            {
                throw new CustomArgumentException("缺少分页查询参数");
            }

            // Unlike Initialize, this asks only whether the Browse right is held and does not
            // return the rights list.
            if (!AccountHandle.ValidationModuleHandle(param.projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            //////////////////////////////////////////////////////////////////////////////
            #region # 分页访问链接的查询参数

            string paramQs = string.Empty;

            //列表ID
            if (!string.IsNullOrWhiteSpace(param.machineId))
            {
                // The first filter that is present starts the query string with "?" and each later
                // one adds "&". For example, machineId "M1" with result 2 gives
                // "?machineId=M1&result=2".
                paramQs += string.Format("{0}machineId={1}", (paramQs.Length > 0 ? "&" : "?"), param.machineId);
            }
            //测试结果
            if (param.result != null)
            {
                // The null check above already excludes null, so the value written is the one the
                // caller supplied.
                int result = param.result ?? 0;
                // A result filter is echoed whenever the caller sent one, even 0, because the test
                // is against null and not against a value.
                paramQs += string.Format("{0}result={1}", (paramQs.Length > 0 ? "&" : "?"), result);
            }
            //有效性
            if (param.isValid != null)
            {
                // As with result, the null test above decides inclusion, so an explicit isValid of
                // 0 still reaches the link.
                int isValid = param.isValid ?? 1;
                paramQs += string.Format("{0}isValid={1}", (paramQs.Length > 0 ? "&" : "?"), isValid);
            }
            //流程状态
            if (param.flowFlag != null && param.flowFlag > 0)
            {
                // Only positive flowFlag values are echoed, so a flowFlag of 0 or below is left
                // out of the paging link even when the caller sent it.
                paramQs += string.Format("{0}flowFlag={1}", (paramQs.Length > 0 ? "&" : "?"), param.flowFlag);
            }
            #endregion


            //列表查询
            int totalCount = 0;
            // A new data-access object is made per request; no data-access state is kept on the
            // controller between calls.
            JYData dao = new JYData();
            // The whole param object, with paging and filters, goes to the data layer, which fills
            // totalCount with the full match count so the list can be limited to one page.
            List<DZDataQueryViewModel> list = dao.DZListByPage(param, out totalCount);

            //返回列表
            string apiRoute = string.Format("/api/v1/DzData/{0}/", param.projectId);
            // The {0} and {1} placeholders are left unfilled in this string for the page size and
            // page index, then the filter query string is appended. For projectId P and machineId
            // M1 it reads "/api/v1/DzData/P/{0}/{1}/ListByPage?machineId=M1".
            apiRoute += "{0}/{1}/ListByPage" + paramQs;

            // The list model gets the total count, the requested page size and index, the route
            // template and the current page, which are the pieces a paged response needs.
            var modelList = new returnOkListModel<List<DZDataQueryViewModel>>(totalCount, param.pageSize, param.pageIndex, apiRoute, list);
            // The typed ResponseHelper matches the ResponseType declared on the action, so the
            // documented shape and the actual payload agree.
            return Ok(ResponseHelper<List<DZDataQueryViewModel>>.OkListData(modelList));
        }


        /// <summary>
        /// 单载测试数据   简要信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}")]
        [ResponseType(typeof(returnOkListModel<List<JZDataLiteViewModel>>))]
        public IHttpActionResult Info([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证参数
            if (projectId == Guid.Empty) throw new CustomDataNullException("projectId");
            // Empty GUIDs are refused before any permission or database call, so a request missing
            // either ID never reaches the data layer.
            if (baseInfoId == Guid.Empty) throw new CustomDataNullException("baseInfoId");

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                // Viewing a single record needs the View right, not the Browse right that the list
                // uses.
                throw new CustomAuthorityException(RsTag.View);
            }

            //简要信息
            JYData dao = new JYData();
            // The record's owning project is looked up and compared with the route's project. A
            // record from another project is refused with the same not-found exception as a
            // missing one.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // nameof gives "baseInfoId", the same text as the literal used in the empty-ID
                // check, so both failures name the same parameter.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // GetLiteInfo loads the short form of the record for the summary view.
            JZDataLiteViewModel model = dao.GetLiteInfo(baseInfoId);

            // The ownership check can pass while the lite lookup still returns nothing, so null is
            // checked separately and reported as missing.
            if (model == null) throw new CustomDataNullException("baseInfoId");

            // The typed wrapper matches the JZDataLiteViewModel payload returned here.
            return Ok(ResponseHelper<JZDataLiteViewModel>.OkData(model));
        }


        /// <summary>
        /// 单载 图表数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ImageAndTable")]
        [ResponseType(typeof(returnOkModel<JZDataImageAndTableViewModel>))]
        public IHttpActionResult ImageAndTable([FromUri] JZDataImageParamModel model)
        {
            //验证参数
            if (model.projectId == Guid.Empty) throw new CustomDataNullException("projectId");
            // Both IDs come from the bound model, so they are checked here and not as separate
            // route parameters.
            if (model.baseInfoId == Guid.Empty) throw new CustomDataNullException("baseInfoId");

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                // View is enough for this combined read of images and tables.
                throw new CustomAuthorityException(RsTag.View);
            }

            //查询数据
            JYData dao = new JYData();
            // Same ownership rule as Info: a record outside the route's project is treated as not
            // found.
            if (dao.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            // One detail load feeds all three images and five tables below, so the record is read
            // from the database only once.
            var data = dao.GetDetailsDataByInfoId(model.baseInfoId);
            // A null detail record stops the request before any Make call is made on it.
            if (data == null) throw new CustomDataNullException("baseInfoId");


            //图片
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                // A requested width is applied only when it lies strictly between 10 and 5000. A
                // request for 10 or for 5000 leaves the width the detail object already holds.
                data.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                // Height uses the same 11 to 4999 window; 1080 is applied, and 8000 leaves the
                // current height.
                data.ImageHeight = model.imageHeight ?? 640;
            }


            // The width and height set above must be in place before these Make calls, because the
            // images are drawn from the same data object.
            var view = new JZDataImageAndTableViewModel();
            view.QsImage = data.MakeQsImage();
            view.SlgtImage = data.MakeSlgtImage();
            view.SlgQImage = data.MakeSlgQImage();
            // The five tables are built from the same loaded data as the images, so they describe
            // the same record.
            view.SourceTable = data.MakeSourceTable();
            view.GatherTable = data.MakeGatherTable();
            view.LoadTable = data.MakeLoadTable();
            view.UnloadTable = data.MakeUnloadTable();
            view.ChangeTable = data.MakeChangeTable();

            // Images and tables go back together in one JSON response, unlike the separate image
            // endpoints below, which send a single PNG each.
            return Ok(ResponseHelper<JZDataImageAndTableViewModel>.OkData(view));
        }


        /// <summary>
        /// 单载  图像数据  加载力
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/qs")]
        public HttpResponseMessage QsImage([FromUri]JZDataImageParamModel model)
        {
            // This action returns HttpResponseMessage, so bad input ends as a bare status code
            // instead of a wrapped JSON error. Empty IDs give 404 here rather than an exception.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            // ModelState is checked after the empty-ID test. A failed binding, such as a
            // non-numeric size, gives 400.
            if (!ModelState.IsValid)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                // A missing View right gives 401 as a status code, not the authority exception
                // used by the JSON actions.
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            //查询数据
            JYData dao = new JYData();
            // The ownership mismatch still throws the custom exception rather than returning a
            // status code, so this failure reaches the client through whatever exception handling
            // covers the custom exceptions.
            if (dao.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                // nameof(model.baseInfoId) yields "baseInfoId", the last name segment only.
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            var data = dao.GetDetailsDataByInfoId(model.baseInfoId);
            // A missing detail record gives 404 to match the other failures in this action.
            if (data == null) return new HttpResponseMessage(HttpStatusCode.NotFound);

            //图片
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                // Same 11 to 4999 window as ImageAndTable; sizes outside it keep the detail
                // object's own dimensions.
                data.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                // Height must be set before MakeQsImage is called, or the image is drawn at the
                // current height.
                data.ImageHeight = model.imageHeight ?? 640;
            }

            //绘制图片
            var ms = data.MakeQsImage();
            // The file name is fixed as "qs.png", so every record downloads under the same name.
            string fileName = string.Format("{0}.png", "qs");
            // Download turns the stream from MakeQsImage into the HTTP response that carries the
            // image.
            return ResourceHelper.Download(fileName, ms);
        }


        /// <summary>
        /// 单载  图像数据  加载和卸载力
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/slgt")]
        public HttpResponseMessage SlgtImage([FromUri]JZDataImageParamModel model)
        {
            // The same guard sequence as QsImage follows; only the Make call and the file name
            // differ.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                // 404 for an empty project or record ID.
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (!ModelState.IsValid)
            {
                // 400 when model binding reported errors.
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                // 401 when the caller lacks View.
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership is checked before the details are loaded so the record's data is read only
            // for its own project.
            if (dao.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                // Thrown as an exception, unlike the other failures here, which return status
                // codes.
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            var data = dao.GetDetailsDataByInfoId(model.baseInfoId);
            // 404 when no detail data exists for the record.
            if (data == null) return new HttpResponseMessage(HttpStatusCode.NotFound);

            //图片
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                // Width applied only inside the 11 to 4999 window.
                data.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                // Height applied only inside the 11 to 4999 window.
                data.ImageHeight = model.imageHeight ?? 640;
            }

            //绘制图片
            var ms = data.MakeSlgtImage();
            // Fixed name "slgt.png" regardless of record.
            string fileName = string.Format("{0}.png", "slgt");
            // The PNG stream from MakeSlgtImage is sent through the shared download helper.
            return ResourceHelper.Download(fileName, ms);
        }


        /// <summary>
        /// 单载  图像数据  加载后卸载F-s曲线
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/slgq")]
        public HttpResponseMessage SlgQImage([FromUri]JZDataImageParamModel model)
        {
            // The same guard sequence as the two image actions above; this one draws with
            // MakeSlgQImage.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                // 404 for an empty project or record ID.
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (!ModelState.IsValid)
            {
                // 400 when model binding reported errors.
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                // 401 when the caller lacks View.
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership is confirmed before the details are loaded.
            if (dao.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                // Thrown as an exception, not a status code.
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            var data = dao.GetDetailsDataByInfoId(model.baseInfoId);
            // 404 when no detail data exists.
            if (data == null) return new HttpResponseMessage(HttpStatusCode.NotFound);

            //图片
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                // Width applied only inside the 11 to 4999 window.
                data.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                // Height applied only inside the 11 to 4999 window.
                data.ImageHeight = model.imageHeight ?? 640;
            }

            //绘制图片
            var ms = data.MakeSlgQImage();
            // Fixed name "slgq.png" regardless of record.
            string fileName = string.Format("{0}.png", "slgq");
            // Sent through the same download helper as the other images.
            return ResourceHelper.Download(fileName, ms);
        }


        /// <summary>
        /// 单载 图表数据  原始数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/GatherTable")]
        public IHttpActionResult GatherTable([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证参数
            if (projectId == Guid.Empty) throw new CustomDataNullException("projectId");
            // This and the next three table actions share one body: validate, check View, check
            // ownership, load details, then build one table.
            if (baseInfoId == Guid.Empty) throw new CustomDataNullException("baseInfoId");

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                // View right required, as for the combined ImageAndTable call.
                throw new CustomAuthorityException(RsTag.View);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership mismatch reported as not found.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // nameof gives "baseInfoId", the same text as the literal used in the empty-ID
                // check.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // A full detail load is needed even though only one table is built from it.
            var data = dao.GetDetailsDataByInfoId(baseInfoId);
            // A missing record is reported as not found, as in the other table actions.
            if (data == null) throw new CustomDataNullException("baseInfoId");

            // MakeGatherTable gives the same table that ImageAndTable returns as GatherTable.
            var view = data.MakeGatherTable();
            // A DataTable is returned as the payload type, so the table's columns become the JSON
            // shape.
            return Ok(ResponseHelper<DataTable>.OkData(view));
        }


        /// <summary>
        /// 单载 图表数据  加载比例
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/LoadTable")]
        public IHttpActionResult LoadTable([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证参数
            if (projectId == Guid.Empty) throw new CustomDataNullException("projectId");
            // Same guard sequence as GatherTable.
            if (baseInfoId == Guid.Empty) throw new CustomDataNullException("baseInfoId");

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                // View right required.
                throw new CustomAuthorityException(RsTag.View);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership mismatch reported as not found.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // Same not-found exception as a missing record.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Full detail load for a single table.
            var data = dao.GetDetailsDataByInfoId(baseInfoId);
            // A missing record is reported as not found.
            if (data == null) throw new CustomDataNullException("baseInfoId");

            // Only the load table is built from the loaded details.
            var view = data.MakeLoadTable();
            // The DataTable is wrapped as the payload.
            return Ok(ResponseHelper<DataTable>.OkData(view));
        }


        /// <summary>
        /// 单载 图表数据  卸载比例
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/UnloadTable")]
        public IHttpActionResult UnloadTable([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证参数
            if (projectId == Guid.Empty) throw new CustomDataNullException("projectId");
            // Same guard sequence as GatherTable.
            if (baseInfoId == Guid.Empty) throw new CustomDataNullException("baseInfoId");

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                // View right required.
                throw new CustomAuthorityException(RsTag.View);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership mismatch reported as not found.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // Same not-found exception as a missing record.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Full detail load for a single table.
            var data = dao.GetDetailsDataByInfoId(baseInfoId);
            // A missing record is reported as not found.
            if (data == null) throw new CustomDataNullException("baseInfoId");

            // Only the unload table is built from the loaded details.
            var view = data.MakeUnloadTable();
            // The DataTable is wrapped as the payload.
            return Ok(ResponseHelper<DataTable>.OkData(view));
        }


        /// <summary>
        /// 单载 图表数据  变形数据    
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/SourceTable")]
        public IHttpActionResult SourceTable([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证参数
            if (projectId == Guid.Empty) throw new CustomDataNullException("projectId");
            // Same guard sequence as GatherTable.
            if (baseInfoId == Guid.Empty) throw new CustomDataNullException("baseInfoId");

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                // View right required.
                throw new CustomAuthorityException(RsTag.View);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership mismatch reported as not found.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // Same not-found exception as a missing record.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Full detail load for a single table.
            var data = dao.GetDetailsDataByInfoId(baseInfoId);
            // A missing record is reported as not found.
            if (data == null) throw new CustomDataNullException("baseInfoId");

            // MakeSourceTable builds the same table ImageAndTable returns as SourceTable.
            var view = data.MakeSourceTable();
            // The DataTable is wrapped as the payload.
            return Ok(ResponseHelper<DataTable>.OkData(view));
        }


        /// <summary>
        /// 单载 图表数据  负载变化量    
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ChangeTable")]
        public IHttpActionResult ChangeTable([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证参数
            if (projectId == Guid.Empty) throw new CustomDataNullException("projectId");
            // Same guard sequence as GatherTable.
            if (baseInfoId == Guid.Empty) throw new CustomDataNullException("baseInfoId");

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                // View right required.
                throw new CustomAuthorityException(RsTag.View);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership mismatch reported as not found.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // Same not-found exception as a missing record.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Full detail load for a single table.
            var data = dao.GetDetailsDataByInfoId(baseInfoId);
            // A missing record is reported as not found.
            if (data == null) throw new CustomDataNullException("baseInfoId");

            // Only the change table is built from the loaded details.
            var view = data.MakeChangeTable();
            // The DataTable is wrapped as the payload.
            return Ok(ResponseHelper<DataTable>.OkData(view));
        }


        /// <summary>
        /// 单载 测试过程日志    
        /// </summary>
        /// <remarks>
        /// [actionName]
        /// start 开始；end 结束；data 数据；null 其他；
        /// </remarks>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/TestingLogs")]
        [ResponseType(typeof(returnOkModel<List<JZTestLogViewModel>>))]
        public IHttpActionResult TestingLogs([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证参数
            if (projectId == Guid.Empty) throw new CustomDataNullException("projectId");
            // Empty IDs are refused before any lookup.
            if (baseInfoId == Guid.Empty) throw new CustomDataNullException("baseInfoId");

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                // View right required to read the test process log.
                throw new CustomAuthorityException(RsTag.View);
            }

            // No detail load is needed here; the log list comes straight from the data layer.
            JYData dao = new JYData();
            // Ownership is confirmed before any log rows are read.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // Same not-found exception as the other actions.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The list is returned as the data layer gives it, with no null check before wrapping.
            var view = dao.GetTestLogList(baseInfoId);
            // The payload type matches the declared ResponseType.
            return Ok(ResponseHelper<List<JZTestLogViewModel>>.OkData(view));
        }


        /// <summary>
        /// 单载  原始.jy 文件下载  
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/JYData")]
        public HttpResponseMessage JYData([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证参数
            if (projectId == Guid.Empty) throw new CustomDataNullException("projectId");
            // This download action signals bad IDs and missing rights by exception, unlike the
            // image downloads that return status codes.
            if (baseInfoId == Guid.Empty) throw new CustomDataNullException("baseInfoId");

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                // View right required.
                throw new CustomAuthorityException(RsTag.View);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership is confirmed before the record is read.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // Same not-found exception as the other actions.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // GetDataByInfoId is used here instead of GetDetailsDataByInfoId, because the file is
            // rebuilt from a different data form than the charts.
            var data = dao.GetDataByInfoId(baseInfoId);


            //转换成原始格式
            var file = data.MakeJycFile();
            // The download is named after the record's GUID with a .jy extension, so each record
            // gets a distinct file name.
            string fileName = string.Format("{0}.jy", baseInfoId);
            // The same download helper as the image actions sends the rebuilt file.
            return ResourceHelper.Download(fileName, file);
        }


        /// <summary>
        /// 有效性变更
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/IsValid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult SetIsValid([FromUri] Guid projectId, [FromUri] Guid baseInfoId, [FromBody] TestDataIsValidBindingModel model)
        {
            // A missing request body is refused before any permission or data call.
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

            #region # 二级验证

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                // Changing validity needs the Edit right, not View.
                throw new CustomAuthorityException(RsTag.Edit);
            }
            // A throwaway JYData is used only for the ownership check; a second instance below
            // performs the update.
            if (new JYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // A record from another project is refused as not found before anything is
                // written.
                throw new CustomDataNullException(nameof(baseInfoId));
            }

            #endregion


            JYData dao = new JYData();
            // SetIsValid reports through its return value whether the change was applied, and that
            // result decides whether an operation log entry is written.
            var success = dao.SetIsValid(baseInfoId, model);
            // A failed update writes no log entry, yet the action still returns Ok below.
            if (success)
            {
                //操作记录
                operationLog oplog = new operationLog();
                // The record GUID is stored as text so the entry can later be found by record.
                oplog.primaryKey = baseInfoId.ToString();
                // The entry is tagged with the right used, Edit, so the log tells validity changes
                // apart from reviews.
                oplog.authorityTag = RsTag.Edit;
                oplog.moduleCode = moduleCode;
                // tableName names the table the change applies to in the log entry.
                oplog.tableName = tableName;
                // The caller's explanation message is stored with a fixed label in front.
                oplog.opContent = string.Format("变更说明：{0}", model.message);
                // The entry is written only after the data change has succeeded.
                LogHelper.Operation(oplog);
            }

            // Ok is returned whether or not SetIsValid reported success.
            return Ok(ResponseHelper.Ok());
        }


        /// <summary>
        /// 复核操作
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/Review")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ReView([FromUri] Guid projectId, [FromUri] Guid baseInfoId, [FromBody] TestDataReViewBindingModel model)
        {
            if (model == null)
            {
                // A missing request body is refused before any other check.
                throw new CustomArgumentException("缺少输入参数");
            }

            #region # 二级验证

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Review))
            {
                // Review needs its own Review right, separate from Edit.
                throw new CustomAuthorityException(RsTag.Review);
            }
            // A separate JYData performs the ownership check, as in SetIsValid.
            if (new JYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // A record from another project is refused as not found.
                throw new CustomDataNullException(nameof(baseInfoId));
            }

            #endregion


            JYData dao = new JYData();
            // ReView returns whether the review was recorded; only success leads to a log entry.
            var success = dao.ReView(baseInfoId, model);
            // A failed review writes no log entry.
            if (success)
            {
                //操作记录
                operationLog oplog = new operationLog();
                // The record GUID is stored as text for lookup.
                oplog.primaryKey = baseInfoId.ToString();
                // Tagged with Review so review entries are told apart from validity changes.
                oplog.authorityTag = RsTag.Review;
                oplog.moduleCode = moduleCode;
                // The same table name as validity changes.
                oplog.tableName = tableName;
                // The review opinion text is stored with a fixed label in front.
                oplog.opContent = string.Format("复核意见：{0}", model.message);
                // Written only after a successful review.
                LogHelper.Operation(oplog);
            }

            // Ok is returned whether or not ReView reported success.
            return Ok(ResponseHelper.Ok());
        }


        /// <summary>
        /// 单载  操作日志
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri] Guid projectId, [FromUri] Guid id)
        {
            // Every failure, including one from the permission or ownership lookups, is caught and
            // turned into a system-error payload, so this action does not surface an exception.
            try
            {
                //验证功能模块权限
                if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View) || new JYData().GetProjectIdByInfoId(id) != projectId)
                {
                    // The no-authority reply is still sent through Ok, so the outcome is carried
                    // in the body and not in the HTTP status.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Log entries are fetched by module code and record id, matching the moduleCode
                // and primaryKey written by SetIsValid and ReView.
                var data = OperationLogController.ModuleLogList(moduleCode, id);
                // The result from OperationLogController is returned as it stands, without a
                // further ResponseHelper wrapper.
                return Ok(data);
            }
            catch (Exception ex)
            {
                // The error text names the module and action, for example "DZData.OperationLog",
                // together with the exception message.
                return Ok(ResponseHelper.SystemError(moduleCode + ".OperationLog", ex.Message));
            }
        }


        #region # 成果数据

        /// <summary>
        /// 获取测试点 成果数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ResultLiteSourceTable")]
        [ResponseType(typeof(returnOkModel<List<JZLiteSourceDataViewModel>>))]
        public IHttpActionResult GetResultLiteSourceTable([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            //查询数据
            JYData dao = new JYData();
            // No empty-ID check runs first, so an empty baseInfoId reaches this lookup and is
            // refused only if the project does not match.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The result-data rows come straight from the data layer without a detail load.
            var view = dao.GetResultLiteSourceTable(baseInfoId);
            // The list is wrapped as returned, with no null check.
            return Ok(ResponseHelper<List<JZLiteSourceDataViewModel>>.OkData(view));
        }


        /// <summary>
        /// 单载  图像数据  加载力
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>        
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ResultQsImage")]
        public HttpResponseMessage ResultQsImage([FromUri]JZDataImageParamModel model)
        {
            // The same guard sequence as QsImage follows, but the data comes from the result data
            // set.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                // 404 for an empty project or record ID.
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (!ModelState.IsValid)
            {
                // 400 when model binding reported errors.
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                // 401 when the caller lacks View.
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership is checked before the result details are loaded.
            if (dao.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                // Thrown as an exception, not a status code.
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            // getResultDetailsDataByInfoId loads the result data, so this image reflects data
            // edited through the update actions below and not the original test details.
            var data = dao.getResultDetailsDataByInfoId(model.baseInfoId);
            // 404 when no result data exists.
            if (data == null) return new HttpResponseMessage(HttpStatusCode.NotFound);

            //图片
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                // Width applied only inside the 11 to 4999 window.
                data.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                // Height applied only inside the 11 to 4999 window.
                data.ImageHeight = model.imageHeight ?? 640;
            }

            //绘制图片
            var ms = data.MakeQsImage();
            // Same fixed "qs.png" name as the original-data image.
            string fileName = string.Format("{0}.png", "qs");
            // Sent through the shared download helper.
            return ResourceHelper.Download(fileName, ms);
        }


        /// <summary>
        /// 单载  图像数据  加载和卸载力
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>        
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ResultSlgtImage")]
        public HttpResponseMessage ResultSlgtImage([FromUri]JZDataImageParamModel model)
        {
            // Mirrors ResultQsImage, but draws with MakeSlgtImage from the result data.
            if (model.projectId == Guid.Empty || model.baseInfoId == Guid.Empty)
            {
                // 404 for an empty project or record ID.
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            if (!ModelState.IsValid)
            {
                // 400 when model binding reported errors.
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.View))
            {
                // 401 when the caller lacks View.
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership is checked before the result details are loaded.
            if (dao.GetProjectIdByInfoId(model.baseInfoId) != model.projectId)
            {
                // Thrown as an exception, not a status code.
                throw new CustomDataNullException(nameof(model.baseInfoId));
            }
            // Result data, not original test details.
            var data = dao.getResultDetailsDataByInfoId(model.baseInfoId);
            // 404 when no result data exists.
            if (data == null) return new HttpResponseMessage(HttpStatusCode.NotFound);

            //图片
            if (model.imageWidth != null && model.imageWidth > 10 && model.imageWidth < 5000)
            {
                // Width applied only inside the 11 to 4999 window.
                data.ImageWidth = model.imageWidth ?? 480;
            }
            if (model.imageHeight != null && model.imageHeight > 10 && model.imageHeight < 5000)
            {
                // Height applied only inside the 11 to 4999 window.
                data.ImageHeight = model.imageHeight ?? 640;
            }

            //绘制图片
            var ms = data.MakeSlgtImage();
            // Same fixed "slgt.png" name as the original-data image.
            string fileName = string.Format("{0}.png", "slgt");
            // Sent through the shared download helper.
            return ResourceHelper.Download(fileName, ms);
        }


        /// <summary>
        /// 单载 图表数据  原始数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>        
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ResultGatherTable")]
        public IHttpActionResult ResultGatherTable([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证参数
            if (projectId == Guid.Empty || baseInfoId == Guid.Empty) return NotFound();

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                // This result table needs only Browse, where the original GatherTable needs View.
                throw new CustomAuthorityException(RsTag.Browse);
            }

            //查询数据
            JYData dao = new JYData();
            // Ownership is checked before loading; an empty ID has already returned NotFound
            // above.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // Same not-found exception as the other actions.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Built from the result data set, so it can differ from the original GatherTable after
            // edits.
            var data = dao.getResultDetailsDataByInfoId(baseInfoId);
            // A missing result record gives a plain NotFound, not the custom exception.
            if (data == null) return NotFound();

            // Same table builder as GatherTable, applied to the result data.
            var view = data.MakeGatherTable();
            // The DataTable is wrapped as the payload.
            return Ok(ResponseHelper<DataTable>.OkData(view));
        }

        /// <summary>
        /// 成果管理  计算数据  Update
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}/{baseInfoId}/ResultGatherTable")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateResultSourceData([FromUri] Guid projectId, [FromUri] Guid baseInfoId, [FromBody] JZLiteSourceDataBindingModel model)
        {
            #region # 二级验证

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                // Editing result data needs the Edit right.
                throw new CustomAuthorityException(RsTag.Edit);
            }
            // A throwaway JYData checks ownership before anything is written.
            if (new JYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // A record from another project is refused before the update.
                throw new CustomDataNullException(nameof(baseInfoId));
            }

            #endregion

            JYData dao = new JYData();
            // The update has no return value here, and no operation log entry is written for it,
            // unlike the validity and review changes.
            dao.UpdateResultSourceData(baseInfoId, model);

            // Ok is returned unless the update throws.
            return Ok(ResponseHelper.Ok());
        }


        /// <summary>
        /// 成果数据  实验数据Update
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}/{baseInfoId}/Result")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateResult([FromUri] Guid projectId, [FromUri] Guid baseInfoId, [FromBody] CZLResultDataBindingModel model)
        {
            #region # 二级验证

            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                // Editing result data needs the Edit right.
                throw new CustomAuthorityException(RsTag.Edit);
            }
            // Ownership is confirmed before the write.
            if (new JYData().GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // A record from another project is refused as not found.
                throw new CustomDataNullException(nameof(baseInfoId));
            }

            #endregion

            JYData dao = new JYData();
            // As with UpdateResultSourceData, nothing is returned and no operation log entry is
            // written.
            dao.UpdateResult(baseInfoId, model);

            // Ok is returned unless the update throws.
            return Ok(ResponseHelper.Ok());
        }


        /// <summary>
        /// 成果数据  获取实验数据    
        /// </summary>        
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/Result")]
        [ResponseType(typeof(returnOkModel<JZResultDataViewModel>))]
        public IHttpActionResult ResultInfo([FromUri] Guid projectId, [FromUri] Guid baseInfoId)
        {
            //验证功能模块权限
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                // View right required to read result data.
                throw new CustomAuthorityException(RsTag.View);
            }

            //获取信息
            JYData dao = new JYData();
            // Ownership is confirmed before reading.
            if (dao.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                // Same not-found exception as the other actions.
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The result view is read straight from the data layer for this record.
            var view = dao.GetResultInfo(baseInfoId);
            // The view is wrapped as returned, with no null check.
            return Ok(ResponseHelper<JZResultDataViewModel>.OkData(view));
        }

        #endregion
    }
}

/*
 * Serves the HTTP API for KS test records. Each action first checks the caller's rights on the
 * "KSData" module for the given project, then calls the DAL.KSData data layer and returns either a
 * ResponseHelper envelope or a raw file response. Reads cover paged lists, single records, detail
 * rows, photos, a rendered chart image and PDF reports. Writes cover manual insert, update,
 * delete, validity and review changes. Each write records an operation log against the same module
 * code and table name, and the OperationLog action reads those entries back.
 */
using RsLib;
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.DAL;
using TaldaFen.Models;
using TaldaFen.Models.sys;
using TaldaFen.Utility;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.KS
{
    /// <summary>
    /// Every route below hangs off this prefix. Most actions take the project id as the first route
    /// segment, and permission checks are keyed on that id.
    /// </summary>
    [RoutePrefix("api/v1/KSData")]
    public class KSDataController : BaseApiController
    {
        /// <summary>
        /// Module key passed to every permission check, every operation log entry and the log
        /// lookup in OperationLog, so changing it detaches existing rights and log history.
        /// </summary>
        private static readonly string moduleCode = "KSData";
        /// <summary>
        /// Used only as the table name written into operation logs; no query in this controller
        /// reads it.
        /// </summary>
        private static readonly string tableName = "K3_BasicInfo";

        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            // The permission tags the caller holds on this module in this project; the same set is
            // returned to the client under "action" so the UI can show or hide operations.
            var action = AccountHandle.ModuleHandle(projectId, moduleCode);
            if (!action.Contains(RsTag.Browse))
                throw new CustomAuthorityException(RsTag.Browse);
            // Fetches five dictionary types in one call by joining their type codes with commas;
            // the result is then indexed by each type code to fill the response.
            var dict = DictController.GetDictByTypeCode($"{AppDictType.KSResult},{AppDictType.IsValid},{AppDictType.KSTestType},{AppDictType.TestWay},{AppDictType.TestStandard}");
            var result = new Dictionary<string, object>
            {
                { "action", action },
                { "result", dict[AppDictType.KSResult]},
                { "isValid", dict[AppDictType.IsValid]},
                { "testType", dict[AppDictType.KSTestType]},
                { "testWay", dict[AppDictType.TestWay]},
                { "testStandard", dict[AppDictType.TestStandard]},
            };
            // The client receives one object that carries both the permission tags and the option
            // lists, keyed by the names above.
            return Ok(ResponseHelper.OkData(result));
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="param">分页查询参数实体</param>
        /// <returns>返回KS检测数据分页查询实体集</returns>
        [HttpGet]
        [Route("{projId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<KSDataQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]KSDataQueryParamModel param)
        {
            // A null model means no route or query values could be bound, so the request is
            // rejected before any permission lookup.
            if (param == null)
                throw new CustomArgumentException("缺少分页查询参数");
            if (!AccountHandle.ValidationModuleHandle(param.projId, moduleCode, RsTag.Browse))
                throw new CustomAuthorityException(RsTag.Browse);

            // Rebuilds the active filters as a query string, so the paging links in the response
            // keep the same filters. The first filter added gets "?" and later ones get "&". For
            // example, machineId "M1" with flowFlag 2 gives "?machineId=M1&flowFlag=2".
            var querystring = string.Empty;
            if (!string.IsNullOrWhiteSpace(param.machineId))
            {
                querystring += $"{(querystring.Length > 0 ? "&" : "?")}machineId={param.machineId}";
            }
            // A flowFlag of null, zero or below is left out, because the null-coalesce maps null
            // to 0 and the test needs a positive value.
            if ((param.flowFlag ?? 0) > 0)
            {
                querystring += $"{(querystring.Length > 0 ? "&" : "?")}flowFlag={param.flowFlag}";
            }
            // A mileage range is used only when a positive start is given; an end without a start
            // is never added to the link.
            if ((param.startMileage ?? 0) > 0)
            {
                // A missing end defaults to the start, and this write to param happens before
                // dal.ListByPage, so the data layer sees the filled-in end as well.
                param.endMileage = param.endMileage ?? param.startMileage;
                querystring += $"{(querystring.Length > 0 ? "&" : "?")}startMileage={param.startMileage}";
                // The end is put in the link only when it is strictly greater. With start 120 and
                // end 100, only startMileage=120 appears, while param still carries endMileage
                // 100.
                if (param.endMileage > param.startMileage)
                {
                    querystring += $"{(querystring.Length > 0 ? "&" : "?")}endMileage={param.endMileage}";
                }
            }
            // Unlike the filters above, result and isValid are added whenever they are present, so
            // a value of 0 is still sent; the ?? 0 only unwraps the nullable.
            if (param.result != null)
            {
                var resultValue = param.result ?? 0;
                querystring += $"{(querystring.Length > 0 ? "&" : "?")}result={resultValue}";
            }
            if (param.isValid != null)
            {
                var isValid = param.isValid ?? 0;
                querystring += $"{(querystring.Length > 0 ? "&" : "?")}isValid={isValid}";
            }

            var count = 0;
            var dal = new DAL.KSData();
            // The data layer returns one page of rows and sets count to the total number of
            // matching rows, which is used for the paging figures.
            var model = dal.ListByPage(param, out count);

            var url = $"/api/v1/KSData/{param.projId}/";
            // The {0} and {1} placeholders stay literal here and stand for the page size and page
            // index. For project P and the filter example above, the template is
            // "/api/v1/KSData/P/{0}/{1}/ListByPage?machineId=M1&flowFlag=2".
            url += "{0}/{1}/ListByPage" + querystring;
            returnOkListModel<List<KSDataQueryViewModel>> result
                = new returnOkListModel<List<KSDataQueryViewModel>>(count, param.pageSize, param.pageIndex, url, model);
            return Ok(ResponseHelper<List<KSDataQueryViewModel>>.OkListData(result));
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="projId"></param>
        /// <param name="basicInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projId}/{basicInfoId}/BaseData")]
        [ResponseType(typeof(returnOkModel<KSDataViewModel>))]
        public IHttpActionResult BaseData([FromUri]Guid projId, [FromUri]Guid basicInfoId)
        {
            // Needs View rather than Browse, because this returns a single record.
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.View))
                throw new CustomAuthorityException(RsTag.View);

            var dal = new DAL.KSData();
            // The two boolean flags select how much the view model is filled; here both are false,
            // while ResultData and PdfDoc pass true for more of them.
            var model = dal.GetKSDataViewModel(projId, basicInfoId, false, false);

            return Ok(ResponseHelper<KSDataViewModel>.OkData(model));
        }

        /// <summary>
        /// 查询详细数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="basicInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{basicInfoId}/ResultData")]
        [ResponseType(typeof(returnOkModel<KSDataViewModel>))]
        public IHttpActionResult ResultData([FromUri]Guid projectId, [FromUri]Guid basicInfoId)
        {
            // This detailed read is gated on the Print right, the same right the PDF exports
            // check.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Print))
                throw new CustomAuthorityException(RsTag.View);
            var dal = new DAL.KSData();
            var model = dal.GetKSDataViewModel(projectId, basicInfoId, true, false);

            return Ok(ResponseHelper<KSDataViewModel>.OkData(model));
        }

        /// <summary>
        /// 输出PDF数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="basicInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{basicInfoId}/PdfDoc")]
        public HttpResponseMessage PdfDoc([FromUri]Guid projectId, [FromUri]Guid basicInfoId)
        {
            // File actions return bare status codes instead of throwing, because they produce an
            // HttpResponseMessage instead of a JSON envelope.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Print))
                return new HttpResponseMessage(HttpStatusCode.Forbidden);
            var dal = new DAL.KSData();
            var model = dal.GetKSDataViewModel(projectId, basicInfoId, true, true);
            if (model == null)
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            // Page geometry for the report is set by these four values and is shared with the
            // batch export below.
            var pdf = new PdfDocHelper(72f, 36f, 36f, 36f);
            var data = pdf.MakeKsDataDoc(new List<KSDataViewModel>() { model });
            // The download is named after the record's plan code with a "-KS.pdf" suffix.
            var name = $"{model.PlanCode}{"-KS"}.pdf";

            var response = ResourceHelper.Download(name, data);
            return response;
        }

        /// <summary>
        /// 输出PDF数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="basicInfoIdList"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("{projectId}/PdfDoc")]
        public HttpResponseMessage PdfDoc([FromUri]Guid projectId, [FromBody]List<Guid> basicInfoIdList)
        {
            // An empty or missing id list is rejected before the permission check, so such a
            // request gets 400 whatever the caller's rights are.
            if (basicInfoIdList == null || basicInfoIdList.Count == 0)
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Print))
                return new HttpResponseMessage(HttpStatusCode.Forbidden);
            var dal = new DAL.KSData();
            var models = new List<KSDataViewModel>();
            // Empty GUIDs and ids with no matching record are skipped silently, so the PDF holds
            // only the records found, in the order they were requested.
            foreach (var basicInfoId in basicInfoIdList)
            {
                if (basicInfoId != Guid.Empty)
                {
                    var model = dal.GetKSDataViewModel(projectId, basicInfoId, true, true);
                    if (model != null)
                    {
                        models.Add(model);
                    }
                }
            }
            // If every id was skipped, there is nothing to render, and the request is treated as
            // bad input.
            if (models.Count == 0)
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            var pdf = new PdfDocHelper(72f, 36f, 36f, 36f);
            var data = pdf.MakeKsDataDoc(models);
            // The file name comes from the first record found, even when the records carry
            // different plan codes.
            var name = $"{models[0].PlanCode}{"-KS"}.pdf";

            var response = ResourceHelper.Download(name, data);
            return response;
        }

        /// <summary>
        /// 输出KS图像
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{basicInfoId}/Image")]
        public HttpResponseMessage KSImage([FromUri]KSImageParam param)
        {
            if (!AccountHandle.ValidationModuleHandle(param.projectId, moduleCode, RsTag.View))
                return new HttpResponseMessage(HttpStatusCode.Forbidden);
            var dal = new KSData();
            var ksdoc = dal.GetDataByInfoId(param.basicInfoId);
            // Missing sizes default to 480 by 320.
            var width = param.width ?? 480;
            var height = param.height ?? 320;

            // Sizes below the floor are raised to it, for example width 60 becomes 100 and height
            // 20 becomes 50; there is no upper limit.
            ksdoc.ImageWidth = width < 100 ? 100 : width;
            ksdoc.ImageHeight = height < 50 ? 50 : height;
            // The image size must be set on the document before it is rendered, because
            // MakeKsImage reads it from the document.
            var imageData = ksdoc.MakeKsImage();

            var name = $"{param.basicInfoId}.png";

            var response = ResourceHelper.Download(name, imageData);
            return response;
        }

        /// <summary>
        /// 输出详细数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="basicInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{basicInfoId}/DetailsData")]
        [ResponseType(typeof(returnOkModel<List<KSDetailsData>>))]
        public IHttpActionResult DetailsData([FromUri]Guid projectId, [FromUri]Guid basicInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
                throw new CustomAuthorityException(RsTag.View);
            var dal = new DAL.KSData();
            var model = dal.DetailsDataList(basicInfoId);

            return Ok(ResponseHelper<List<KSDetailsData>>.OkData(model));
        }

        /// <summary>
        /// 查询照片
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="basicInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{basicInfoId}/ScenePhotos")]
        [ResponseType(typeof(returnOkModel<List<ScenePhotosViewModel>>))]
        public IHttpActionResult ScenePhotos([FromUri]Guid projectId, [FromUri]Guid basicInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
                throw new CustomAuthorityException(RsTag.View);
            var dal = new DAL.KSData();
            var model = dal.ScenePhotos(basicInfoId);

            return Ok(ResponseHelper<List<ScenePhotosViewModel>>.OkData(model));
        }

        /// <summary>
        /// 查询文件
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{basicInfoId}/{hash}/ScenePhoto")]
        public HttpResponseMessage ScenePhoto([FromUri]ScenePhotoSizeModel param)
        {
            var dal = new KSData();
            var upfile = dal.ScenePhoto(param);
            // Only files whose extension is exactly "jpg" are resized, and only when both
            // requested sides exceed 10; other files, or smaller or missing sizes, are sent as
            // stored.
            if (upfile.fileExt.Equals("jpg") && param.width > 10 && param.height > 10)
            {
                using (var imageutil = new JpgUtility(upfile.fileData))
                {
                    imageutil.ResizeImage(param.width, param.height, false);
                    upfile.fileData = imageutil.ImageToByteArray();
                }
            }
            // The download name is rebuilt from the stored file name and extension.
            var name = $"{upfile.fileName}.{upfile.fileExt}";
            return ResourceHelper.Download(name, upfile.fileData);
        }

        /// <summary>
        /// 新增KS检测数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("{projectId}")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromUri]Guid projectId, [FromBody]KSDataBindingModel model)
        {

            // 非空验证
            if (model == null)
                throw new CustomArgumentException("缺少输入参数");
            // Input is checked before the permission check. The measured K value may be exactly
            // -1, a fraction between -1 and 0, or positive; -0.5 passes, while -2 and 0 are
            // rejected.
            if (model.KdjReal < -1 || model.KdjReal == 0)
                throw new CustomArgumentException("实测K值不能小于-1或等于0");
            // Only test types 3, 4 and 6 are accepted; all other codes are rejected.
            if (model.TestType != 3 && model.TestType != 4 && model.TestType != 6)
                throw new CustomArgumentException("检测方法错误");
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Add))
                throw new CustomAuthorityException(RsTag.Add);
            var dal = new DAL.KSData();
            // The data layer returns the new record's id, which becomes both the log's primary key
            // and the response body.
            var id = dal.Insert(projectId, model);

            var log = new operationLog()
            {
                primaryKey = id.ToString(),
                authorityTag = RsTag.Add,
                moduleCode = moduleCode,
                tableName = tableName,
                opContent = $"人工录入数据",
            };
            // The log is written only after the insert returns, so a failed insert leaves no log
            // entry.
            LogHelper.Operation(log);
            return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(id)));
        }

        /// <summary>
        /// 更新人工录入数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="basicInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}/{basicInfoId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update([FromUri]Guid projectId, [FromUri]Guid basicInfoId, [FromBody]KSDataBindingModel model)
        {
            // 非空验证
            if (model == null)
                throw new CustomArgumentException("缺少输入参数");
            // These checks mirror Insert, so both entry paths accept the same K values and test
            // types.
            if (model.KdjReal < -1 || model.KdjReal == 0)
                throw new CustomArgumentException("实测K值不能小于-1或等于0");
            if (model.TestType != 3 && model.TestType != 4 && model.TestType != 6)
                throw new CustomArgumentException("检测方法错误");
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
                throw new CustomAuthorityException(RsTag.Edit);
            var dal = new DAL.KSData();
            // The update returns the per-field change list, and it is attached to the log so the
            // entry records what changed.
            var list = dal.Update(projectId, basicInfoId, model);

            var log = new operationLog()
            {
                primaryKey = basicInfoId.ToString(),
                authorityTag = RsTag.Edit,
                moduleCode = moduleCode,
                tableName = tableName,
                opContent = $"编辑人工数据",
                fieldLogs = list,
            };
            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// Deletes a record after checking the Delete right and confirming the record exists for
        /// this project, then logs the removal.
        /// </summary>
        [HttpDelete]
        [Route("{projectId}/{basicInfoId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete([FromUri]Guid projectId, [FromUri]Guid basicInfoId)
        {
            // 删除权限检查
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Delete))
                throw new CustomAuthorityException(RsTag.Delete);

            var dal = new DAL.KSData();
            // The lookup uses both the project and the record id, so an id that is not found this
            // way is reported as missing and nothing is deleted.
            if (dal.GetKSDataViewModel(projectId, basicInfoId, false, false) == null)
                throw new CustomArgumentException("数据不存在");
            dal.Delete(basicInfoId);

            var log = new operationLog()
            {
                primaryKey = basicInfoId.ToString(),
                authorityTag = RsTag.Delete,
                moduleCode = moduleCode,
                tableName = tableName,
                opContent = $"删除KS检测数据",
            };
            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 设置有效状态
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/IsValid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult SetIsValid([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataIsValidBindingModel model)
        {
            if (model == null)
                throw new CustomArgumentException("缺少输入参数");
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
                throw new CustomAuthorityException(RsTag.Edit);
            var dal = new DAL.KSData();
            // The data layer reports whether the validity state was applied.
            var result = dal.SetIsValid(baseInfoId, model);

            // A log entry is written only when the change was applied, but the response is Ok in
            // either case. The caller's message is stored in the log text.
            if (result)
            {
                var log = new operationLog()
                {
                    primaryKey = baseInfoId.ToString(),
                    authorityTag = RsTag.Edit,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    opContent = $"变更说明：{model.message}",
                };
                LogHelper.Operation(log);
            }

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 复核数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="basicInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{basicInfoId}/Review")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ReView([FromUri]Guid projectId, [FromUri]Guid basicInfoId, [FromBody]TestDataReViewBindingModel model)
        {
            if (model == null)
                throw new CustomArgumentException("缺少输入参数");
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Review))
                throw new CustomAuthorityException(RsTag.Review);
            var dal = new DAL.KSData();
            // Follows the same pattern as SetIsValid: the review opinion is logged only when the
            // data layer reports success.
            var result = dal.ReView(basicInfoId, model);

            if (result)
            {
                var log = new operationLog()
                {
                    primaryKey = basicInfoId.ToString(),
                    authorityTag = RsTag.Review,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    opContent = $"复核意见：{model.message}",
                };
                LogHelper.Operation(log);
            }

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// Returns the operation log entries for one record. A record that is not found for this
        /// project is answered with an authority error, and the log list is returned as built,
        /// without a ResponseHelper wrapper.
        /// </summary>
        [HttpGet]
        [Route("{projectId}/{basicInfoId}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri]Guid projectId, [FromUri]Guid basicInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
                throw new CustomAuthorityException(RsTag.View);
            var dal = new DAL.KSData();
            // The log lookup itself is keyed only by module and record id, so this existence check
            // is what ties the request to the project.
            if (dal.GetKSDataViewModel(projectId, basicInfoId, false, false) == null)
                throw new CustomAuthorityException(RsTag.View);
            var resultdto = OperationLogController.ModuleLogList(moduleCode, basicInfoId);
            return Ok(resultdto);
        }
    }
}

/*
 * Exposes one project's YS detection records over HTTP. Every action first checks the caller's
 * permission tag for this module within the project, then works through the YSData data-access
 * class. The read actions return the allowed tags with four dictionaries, a filtered page with a
 * reusable paging URL, a single record, or a PDF report built from one or many records. Each write
 * sends its change to the data layer and then records an operation log keyed by the record id,
 * module code and table name. OperationLog reads those logs back with the same keys. Delete,
 * validity changes and review first confirm that the record can be read in the project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;

namespace TaldaFen.Controllers.YS
{
    /// <summary>
    /// 基础数据检测数据
    /// </summary>
    [RoutePrefix("api/v1/YSData")]
    public class YSDataController : BaseApiController
    {
        /// <summary>
        /// moduleCode is the key for every permission check and the module under which operation
        /// logs are both written and read back. tableName is stamped into each written log.
        /// </summary>
        private static readonly string moduleCode = "YSData";
        private static readonly string tableName = "rstb_YSData";

        /// <summary>
        /// 模块初始化
        /// </summary>
        /// <param name="projId">项目ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projId)
        {
            // ModuleHandle returns all tags the caller holds for this module in the project.
            // Browse is required, and the whole set goes back to the client as "action".
            var tags = AccountHandle.ModuleHandle(projId, moduleCode);
            if (!tags.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // 查询各种数据字典
            var dictCode = $"{AppDictType.KSResult},{AppDictType.IsValid},{AppDictType.TestWay},{AppDictType.TestStandard}";
            // The four type codes are joined with commas so a single lookup fetches them all. Each
            // result is then read back by its own code.
            var dicts = Controllers.Sys.DictController.GetDictByTypeCode(dictCode);

            var data = new Dictionary<string, object>
            {
                {"action",tags},
                {"result", dicts[AppDictType.KSResult]},
                {"isValid", dicts[AppDictType.IsValid]},
                { "testWay", dicts[AppDictType.TestWay]},
                {"testStandard", dicts[AppDictType.TestStandard]}
            };

            return Ok(ResponseHelper.OkData(data));
        }
        /// <summary>
        /// 列表查询
        /// </summary>
        /// <param name="param">参数集</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<YSDataQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]YSDataQueryParamModel param)
        {
            // A query binding with no values at all can arrive as null, so it is rejected before
            // the permission check.
            if (param == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

            if (!AccountHandle.ValidationModuleHandle(param.projId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // 翻页记录URL
            var pageAppendUrl = String.Empty;
            // 里程区间
            if (param.startMileage != null && param.startMileage > 0)
            {
                // If only a start is given, the end is set to the start on param itself, so the
                // data layer also receives a single-point range. For example, start 100 with no
                // end becomes 100 to 100.
                param.endMileage = param.endMileage == null ? param.startMileage : param.endMileage;//初始化参数
                pageAppendUrl += $"{(pageAppendUrl.Length > 0 ? "&" : "?")}startMileage={param.startMileage}";
                // endMileage joins the URL only when it is strictly greater than the start. With
                // start 100 and end 100, or end 80, only startMileage=100 is appended.
                if (param.endMileage > param.startMileage)
                {
                    pageAppendUrl += $"{(pageAppendUrl.Length > 0 ? "&" : "?")}endMileage={param.endMileage}";
                }
            }
            // 测试结果
            if (param.result != null)
            {
                var result = param.result == null ? 0 : param.result;
                pageAppendUrl += $"{(pageAppendUrl.Length > 0 ? "&" : "?")}result={result}";
            }
            // 是否有效
            if (param.isValid != null)
            {
                var isValid = param.isValid == null ? 0 : param.isValid;
                pageAppendUrl += $"{(pageAppendUrl.Length > 0 ? "&" : "?")}isValid={isValid}";
            }
            // 采集标识
            if (param.flowFlag != null && param.flowFlag > 0)
            {
                pageAppendUrl += $"{(pageAppendUrl.Length > 0 ? "&" : "?")}flowFlag={param.flowFlag}";
            }
            // 获取分页数据
            var total = 0;
            var dalY = new YSData();
            // ListByPage returns one page of rows and reports the full match count through total,
            // which the paging model needs.
            var list = dalY.ListByPage(param, out total);
            var pageUrl = $"/api/v1/YSData/{param.projId}/";
            // Doubled braces in the interpolated string keep literal {0} and {1} placeholders, in
            // the same order as the route's pageSize and pageIndex. With result 1 the URL is
            // "/api/v1/YSData/<projId>/{0}/{1}/ListByPage?result=1".
            pageUrl = $"{pageUrl}{{0}}/{{1}}/ListByPage{pageAppendUrl}";
            var returnList = new returnOkListModel<List<YSDataQueryViewModel>>(total, param.pageSize, param.pageIndex, pageUrl, list);
            return Ok(ResponseHelper<List<YSDataQueryViewModel>>.OkListData(returnList));
        }

        /// <summary>
        /// 获取YS检测数据
        /// </summary>
        /// <param name="projId">项目ID</param>
        /// <param name="basicInfoId">YS数据ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projId}/{basicInfoId}")]
        [ResponseType(typeof(returnOkModel<YSDataViewModel>))]
        public IHttpActionResult BaseData([FromUri]Guid projId, [FromUri]Guid basicInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new YSData();
            // The single-record read passes false as the third argument. Both PDF exports pass
            // true.
            var model = dal.GetYSDataViewModel(projId, basicInfoId, false);

            return Ok(ResponseHelper<YSDataViewModel>.OkData(model));
        }

        /// <summary>
        /// 导出YS数据的PDF报告
        /// </summary>
        /// <param name="projId">项目ID</param>
        /// <param name="basicInfoId">YS数据ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projId}/{basicInfoId}/PdfDoc")]
        public HttpResponseMessage PdfDoc([FromUri]Guid projId, [FromUri]Guid basicInfoId)
        {
            // This action returns HttpResponseMessage rather than a result object, so a denied
            // caller gets a bare 403 instead of the exception the other actions throw.
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.Print))
            {
                return new HttpResponseMessage(HttpStatusCode.Forbidden);
            }
            // 查询YS基础数据
            var dal = new YSData();
            var model = dal.GetYSDataViewModel(projId, basicInfoId, true);
            // 报告PDF
            var pdfHelper = new PdfDocHelper(36, 36, 72, 36);
            var list = new List<YSDataViewModel> { model };
            var docBinary = pdfHelper.MakeYsDataDoc(list);
            // The download name joins the record's point mileage flag, point mileage and
            // direction, with ".pdf" appended.
            var fileName = $"{model.PointMileageFlag}{model.PointMileage}{model.Direction}.pdf";

            return ResourceHelper.Download(fileName, docBinary);
        }

        /// <summary>
        /// 导出YS数据的PDF报告
        /// </summary>
        /// <param name="projId">项目ID</param>
        /// <param name="basicInfoIdList">YS基础数据ID集</param>
        /// <returns></returns>
        [HttpPost]
        [Route("{projId}/PdfDoc")]
        public HttpResponseMessage PdfDoc([FromUri]Guid projId, [FromBody]List<Guid> basicInfoIdList)
        {
            // An empty or missing id list is answered with 400 before permissions are checked.
            if (basicInfoIdList == null || basicInfoIdList.Count == 0)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.Print))
            {
                return new HttpResponseMessage(HttpStatusCode.Forbidden);
            }
            var dal = new YSData();
            var list = new List<YSDataViewModel>();
            foreach (var basicInfoId in basicInfoIdList)
            {
                // Empty Guids and ids that yield no record are skipped without error. The report
                // then holds only the records that were found, in request order.
                if (basicInfoId != Guid.Empty)
                {
                    var model = dal.GetYSDataViewModel(projId, basicInfoId, true);
                    if (model != null)
                    {
                        list.Add(model);
                    }
                }
            }
            // If every id was skipped, no document is built and 400 is returned.
            if (list.Count == 0)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

            // 报告PDF
            var pdfHelper = new PdfDocHelper(36, 36, 72, 36);
            var docBinary = pdfHelper.MakeYsDataDoc(list);

            // The file is named after the first collected record's PlanCode, even when the records
            // come from different plans.
            var fileName = $"{list[0].PlanCode}-YS.pdf";

            return ResourceHelper.Download(fileName, docBinary);
        }

        /// <summary>
        /// 检测数据 — 新增
        /// </summary>
        /// <param name="projectId">项目Guid</param>
        /// <param name="model">检测数据模型</param>
        /// <returns></returns>
        [HttpPost]
        [Route("{projectId}")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromUri]Guid projectId, [FromBody]YSDataBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Add))
            {
                throw new CustomAuthorityException(RsTag.Add);
            }

            var dal = new YSData();
            // Insert returns the new record's id. That id becomes the log's primary key and is
            // also returned to the caller.
            var basicInfoId = dal.Insert(projectId, model);
            // 保存操作日志
            var operationModel = new operationLog
            {
                primaryKey = basicInfoId.ToString(),
                authorityTag = RsTag.Add,
                moduleCode = moduleCode,
                tableName = tableName,
                opContent = $"人工录入数据"
            };
            LogHelper.Operation(operationModel);

            return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(basicInfoId)));
        }

        /// <summary>
        /// YS数据修改
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="basicInfoId">YS数据ID</param>
        /// <param name="model">绑定模型</param>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}/{basicInfoId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update([FromUri]Guid projectId, [FromUri]Guid basicInfoId, [FromBody]YSDataBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }

            var dal = new YSData();
            // Update returns field-level change entries, which are attached to the log so the
            // history shows what changed.
            var fieldLogs = dal.Update(projectId, basicInfoId, model);
            // 保存操作日志
            var operationModel = new operationLog
            {
                primaryKey = basicInfoId.ToString(),
                authorityTag = RsTag.Edit,
                moduleCode = moduleCode,
                tableName = tableName,
                opContent = $"编辑人工数据",
                fieldLogs = fieldLogs
            };
            LogHelper.Operation(operationModel);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 数据删除
        /// </summary>
        /// <param name="projId">项目ID</param>
        /// <param name="basicInfoId">YS数据ID</param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{projId}/{basicInfoId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete([FromUri]Guid projId, [FromUri]Guid basicInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.Delete))
            {
                throw new CustomAuthorityException(RsTag.Delete);
            }

            var dal = new YSData();
            // The existence check is made with the project id, while Delete itself receives only
            // the record id. A record the project cannot read is therefore reported as missing and
            // left untouched.
            if (dal.GetYSDataViewModel(projId, basicInfoId, false) == null)
            {
                throw new CustomArgumentException("数据不存在");
            }
            // The log is written after the delete, so its primary key names a record that no
            // longer exists.
            dal.Delete(basicInfoId);
            // 保存操作日志
            var operationModel = new operationLog
            {
                primaryKey = basicInfoId.ToString(),
                authorityTag = RsTag.Delete,
                moduleCode = moduleCode,
                tableName = tableName,
                opContent = $"删除YS检测数据"
            };
            LogHelper.Operation(operationModel);

            return Ok(ResponseHelper.Ok());
        }
        /// <summary>
        /// 设置是否有效
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="baseInfoId">YS数据ID</param>
        /// <param name="model">绑定模型</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/IsValid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult SetIsValid([FromUri]Guid projectId, [FromUri]Guid baseInfoId,
            [FromBody]TestDataIsValidBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }

            var dal = new YSData();
            if (dal.GetYSDataViewModel(projectId, baseInfoId, false) == null)
            {
                throw new CustomArgumentException("数据不存在");
            }
            // The log, carrying the caller's change message, is written only when SetIsValid
            // reports true. The response is OK either way.
            bool result = dal.SetIsValid(baseInfoId, model);
            // 保存操作日志
            if (result)
            {
                var operationModel = new operationLog
                {
                    primaryKey = baseInfoId.ToString(),
                    authorityTag = RsTag.Edit,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    opContent = $"变更说明：{model.message}"
                };
                LogHelper.Operation(operationModel);
            }

            return Ok(ResponseHelper.Ok());
        }
        /// <summary>
        /// 数据复核
        /// </summary>
        /// <param name="projId">项目ID</param>
        /// <param name="basicInfoId">YS数据ID</param>
        /// <param name="model">绑定模型</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{projId}/{basicInfoId}/Review")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ReView([FromUri]Guid projId, [FromUri]Guid basicInfoId,
            [FromBody] TestDataReViewBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.Review))
            {
                throw new CustomAuthorityException(RsTag.Review);
            }

            var dal = new YSData();
            if (dal.GetYSDataViewModel(projId, basicInfoId, false) == null)
            {
                throw new CustomArgumentException("数据不存在");
            }
            // Same pattern as SetIsValid: the review opinion is logged only when ReView returns
            // true, and the caller gets OK in both cases.
            bool result = dal.ReView(basicInfoId, model);
            // 保存操作日志
            if (result)
            {
                var operationModel = new operationLog
                {
                    primaryKey = basicInfoId.ToString(),
                    authorityTag = RsTag.Review,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    opContent = $"复核意见：{model.message}"
                };
                LogHelper.Operation(operationModel);
            }

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 历史日志查询
        /// </summary>
        /// <param name="projId">项目Guid</param>
        /// <param name="basicInfoId">检测数据ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projId}/{basicInfoId}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri]Guid projId, [FromUri]Guid basicInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new YSData();
            // A record that cannot be read in this project is reported as a View permission
            // failure, not as missing data.
            if (dal.GetYSDataViewModel(projId, basicInfoId, false) == null)
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            // Logs are looked up by this module's code and the record id, the same keys the write
            // actions use. The result is returned as given, without ResponseHelper wrapping.
            var returnData = Controllers.Sys.OperationLogController.ModuleLogList(moduleCode, basicInfoId);

            return Ok(returnData);
        }
    }
}

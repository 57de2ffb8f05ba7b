/*
 * Handles manual EVD test data for the EDData module. It loads the entry page's permissions and
 * lookup dictionaries, lists records a page at a time, exports one or several records as PDF, and
 * views, inserts, edits and deletes records. It also marks records valid or invalid, records
 * reviews and reads back a record's operation log. Every action first checks the matching RsTag
 * permission for the project, then works through a new EDData data-access object per request.
 * Calls that act on an existing record first load it with GetEvdDataView scoped to the project and
 * treat a missing result as a permission failure. Successful writes record an operationLog through
 * LogHelper under this module code and table name.
 */
using Newtonsoft.Json;
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.DAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.ED
{
    /// <summary>
    /// EDLedger 数据录入API，用于保存手工录入EVD数据。
    /// </summary>
    [RoutePrefix("api/v1/EdData")]
    public class EDDataController : BaseApiController
    {
        /// <summary>
        /// Used for permission checks, as the module of every operation log entry, and as the key
        /// for reading those logs back in OperationLog.
        /// </summary>
        private static readonly string moduleCode = "EDData";
        /// <summary>
        /// Written only into operation log entries; the data-access calls here never receive it.
        /// </summary>
        private static readonly string tableName = "rstb_EvdData";

        /// <summary>
        /// EDLedger数据录入页面的初始化，返回当前用户权限。
        /// </summary>
        /// <param name="projectId">测试项目ID</param>
        /// <returns>权限集合</returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            // Unlike the ledger controllers, the action list here is resolved for the specific
            // project.
            List<string> action = AccountHandle.ModuleHandle(projectId, moduleCode);
            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // All four dictionaries are requested in one call as a comma-joined list of type
            // codes, and the returned collection is then indexed by each code to fill the response
            // keys.
            var list = DictController.GetDictByTypeCode($"{AppDictType.KSResult},{AppDictType.IsValid},{AppDictType.TestWay},{AppDictType.TestStandard}");

            Dictionary<string, object> result = new Dictionary<string, object>
            {
                { "action", action },
                { "result", list[AppDictType.KSResult] },
                { "isValid", list[AppDictType.IsValid] },
                { "testWay", list[AppDictType.TestWay] },
                { "testStandard", list[AppDictType.TestStandard] }
            };
            return Ok(ResponseHelper.OkData(result));
        }

        /// <summary>
        /// 分页查询EDLedger EVD数据列表-是否有效。
        /// </summary>
        /// <param name="param">分页参数</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<EDDataQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]EDDataQueryParamModel param)
        {
            // Checked before the permission lookup, because that lookup reads param.projId.
            if (param == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(param.projId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // The query string built here only feeds the next-page link; the data layer receives
            // param itself, so this string does not filter anything.
            string query = string.Empty;
            // Mileage filters apply only for a positive start. A missing end is set to the start,
            // and this change to param happens before ListByPage, so the data layer sees both
            // bounds. Example: start 100 and end null gives end 100 and the query
            // ?startMileage=100. Start 100 and end 150 gives ?startMileage=100&endMileage=150,
            // since the end is added only when it is larger.
            if (param.startMileage != null && param.startMileage > 0)
            {
                param.endMileage = param.endMileage == null ? param.startMileage : param.endMileage;
                query += $"{(query.Length > 0 ? "&" : "?")}startMileage={param.startMileage}";
                if (param.endMileage > param.startMileage)
                {
                    query += $"{(query.Length > 0 ? "&" : "?")}endMileage={param.endMileage}";
                }
            }
            // Result and isValid are carried whenever they are present, including zero or false
            // values; flowFlag is carried only when it is positive.
            if (param.result != null)
            {
                query += $"{(query.Length > 0 ? "&" : "?")}result={param.result}";
            }
            if (param.isValid != null)
            {
                query += $"{(query.Length > 0 ? "&" : "?")}isValid={param.isValid}";
            }
            if (param.flowFlag != null && param.flowFlag > 0)
            {
                query += $"{(query.Length > 0 ? "&" : "?")}flowFlag={param.flowFlag}";
            }

            // count is filled by ListByPage and passed to the list model together with the page
            // size and index.
            int count = 0;
            EDData dal = new EDData();
            List<EDDataQueryViewModel> pageList = dal.ListByPage(param, out count);
            // The {0}/{1} in the link are literal placeholders, because this part is plain
            // concatenation rather than interpolation. With projId X and query ?result=1 the
            // template is /api/v1/EDData/X/{0}/{1}/ListByPage?result=1.
            string next = $"/api/v1/EDData/{param.projId}/";
            next += "{0}/{1}/ListByPage" + query;
            returnOkListModel<List<EDDataQueryViewModel>> result = new returnOkListModel<List<EDDataQueryViewModel>>(count, param.pageSize, param.pageIndex, next, pageList);
            return Ok(ResponseHelper<List<EDDataQueryViewModel>>.OkListData(result));
        }

        /// <summary>
        /// EDLedger EVD检测数据页面，pdf打印已选中的检测记录。
        /// </summary>
        /// <param name="projId">测试项目ID</param>
        /// <param name="basicInfoId">数据ID</param>
        /// <returns>pdf File Stream</returns>
        [HttpGet]
        [Route("{projId}/{basicInfoId}/PdfDoc")]
        public HttpResponseMessage PdfDoc([FromUri]Guid projId, [FromUri]Guid basicInfoId)
        {
            // Returns a bare 403 response rather than throwing CustomAuthorityException like the
            // JSON endpoints.
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.Print))
            {
                return new HttpResponseMessage(HttpStatusCode.Forbidden);
            }
            var dal = new EDData();
            EDDataViewModel viewData = dal.GetEvdDataView(projId, basicInfoId, true);
            // A missing record does not stop the export: an empty view model is printed instead,
            // and the file name is then built from its empty or default fields.
            if (viewData == null)
            {
                viewData = new EDDataViewModel();
            }
            // Same four construction values as the batch export below.
            var pdfHelper = new PdfDocHelper(72f, 36f, 36f, 36f);
            List<EDDataViewModel> dataList = new List<EDDataViewModel> { viewData };
            var pdfByte = pdfHelper.MakeEvdDataDoc(dataList);
            // The file name joins the mileage flag, mileage and direction with no separators.
            var fileName = $"{viewData.PointMileageFlag}{viewData.PointMileage}{viewData.Direction}.pdf";
            var result = ResourceHelper.Download(fileName, pdfByte);
            return result;
        }

        /// <summary>
        /// EDLedger EVD检测数据页面，pdf打印已选中的一个或多个检测记录。
        /// </summary>
        /// <param name="projId">测试项目ID</param>
        /// <param name="basicInfoIdList">数据ID集合</param>
        /// <returns>pdf File Stream</returns>
        [HttpPost]
        [Route("{projId}/PdfDoc")]
        public HttpResponseMessage PdfDoc([FromUri]Guid projId, [FromBody]List<Guid> basicInfoIdList)
        {
            // The body is validated before the permission check, so an empty or missing list gets
            // 400 even from a caller without Print permission.
            if (basicInfoIdList == null || basicInfoIdList.Count == 0)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.Print))
            {
                return new HttpResponseMessage(HttpStatusCode.Forbidden);
            }
            var dal = new EDData();
            var viewList = new List<EDDataViewModel>();
            // Guid.Empty entries and ids with no record in this project are skipped silently.
            // Example: for [Empty, A, B] where B is not found, only A is printed.
            foreach (var basicInfoId in basicInfoIdList)
            {
                if (basicInfoId != Guid.Empty)
                {
                    var viewData = dal.GetEvdDataView(projId, basicInfoId, true);
                    if (viewData != null)
                    {
                        viewList.Add(viewData);
                    }
                }
            }
            // 400 when nothing printable remains, for example a list holding only Guid.Empty.
            if (viewList.Count == 0)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            var pdfHelper = new PdfDocHelper(72f, 36f, 36f, 36f);
            var pdfByte = pdfHelper.MakeEvdDataDoc(viewList);
            // The file is named after the first printed record's PlanCode plus -ED, however many
            // records follow.
            var fileName = $"{viewList[0].PlanCode}{"-ED"}.pdf";
            var result = ResourceHelper.Download(fileName, pdfByte);
            return result;
        }

        /// <summary>
        /// EDLedger EVD检测数据页面，显示检测记录详情。
        /// </summary>
        /// <param name="projId">测试项目ID</param>
        /// <param name="basicInfoId">数据ID</param>
        /// <returns>记录详情</returns>
        [HttpGet]
        [Route("{projId}/{basicInfoId}")]
        [ResponseType(typeof(returnOkModel<EDDataViewModel>))]
        public IHttpActionResult BaseData([FromUri]Guid projId, [FromUri]Guid basicInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            var dal = new EDData();
            // No existence check here: whatever GetEvdDataView returns, possibly null, is sent in
            // the ok envelope. The PDF exports pass true as the third argument, while this view
            // passes false.
            EDDataViewModel result = dal.GetEvdDataView(projId, basicInfoId, false);
            return Ok(ResponseHelper<EDDataViewModel>.OkData(result));
        }

        /// <summary>
        /// EDLedger 手工录入EVD数据，新增一条记录。
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns>新增记录ID</returns>
        [HttpPost]
        [Route("{projectId}")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromUri]Guid projectId, [FromBody]EDDataBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Add))
            {
                throw new CustomAuthorityException(RsTag.Add);
            }
            var dal = new EDData();
            // The log is written only after Insert returns the new id, which becomes the log's
            // primary key; if Insert throws, nothing is logged.
            Guid newId = dal.Insert(projectId, model);

            operationLog log = new operationLog()
            {
                primaryKey = newId.ToString(),
                authorityTag = RsTag.Add,
                moduleCode = moduleCode,
                tableName = tableName,
                opContent = string.Format("人工录入数据")
            };
            LogHelper.Operation(log);

            return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(newId)));
        }

        /// <summary>
        /// EDLedger 手工录入EVD数据，编辑记录信息。
        /// </summary>
        /// <param name="projectId">当前工区测试项目ID</param>
        /// <param name="basicInfoId">数据ID</param>
        /// <param name="model">数据绑定模型</param>
        /// <returns>常规返回类型</returns>
        [HttpPut]
        [Route("{projectId}/{basicInfoId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update([FromUri]Guid projectId, [FromUri]Guid basicInfoId, [FromBody]EDDataBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            var dal = new EDData();
            // Update returns field-level change entries that are attached to the log as fieldLogs;
            // the other writes log only a text summary.
            var fieldLogs = dal.Update(projectId, basicInfoId, model);
            operationLog log = new operationLog()
            {
                primaryKey = basicInfoId.ToString(),
                authorityTag = RsTag.Edit,
                moduleCode = moduleCode,
                tableName = tableName,
                opContent = string.Format("编辑人工数据"),
                fieldLogs = fieldLogs
            };
            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// EDLedger EVD检测数据页面，删除检测记录。
        /// </summary>
        /// <param name="projId">测试项目ID</param>
        /// <param name="basicInfoId">数据ID</param>
        /// <returns>常规返回类型</returns>
        [HttpDelete]
        [Route("{projId}/{basicInfoId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete([FromUri]Guid projId, [FromUri]Guid basicInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.Delete))
            {
                throw new CustomAuthorityException(RsTag.Delete);
            }
            var dal = new EDData();
            // The project-scoped lookup stops a record from another project, or an unknown id,
            // from being deleted. Both cases are reported as a missing Delete permission rather
            // than as not found.
            if (dal.GetEvdDataView(projId, basicInfoId, false) == null)
            {
                throw new CustomAuthorityException(RsTag.Delete);
            }
            // Delete takes only the id, so the project check above must stay before it.
            dal.Delete(basicInfoId);

            operationLog log = new operationLog()
            {
                primaryKey = basicInfoId.ToString(),
                authorityTag = RsTag.Delete,
                moduleCode = moduleCode,
                tableName = tableName,
                opContent = string.Format("删除EVD检测数据")
            };
            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// EDLedger EVD检测有效性管理，将记录设置为有效或无效。
        /// </summary>
        /// <param name="projectId">当前工区测试项目ID</param>
        /// <param name="baseInfoId">数据ID</param>
        /// <param name="model">数据标识绑定模型</param>
        /// <returns>常规返回类型</returns>
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/IsValid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult SetIsValid([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataIsValidBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            var dal = new EDData();
            // Same project-scoped existence check as Delete, reported as a missing Edit
            // permission.
            if (dal.GetEvdDataView(projectId, baseInfoId, false) == null)
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            // The log entry, carrying the caller's message, is written only when SetIsValid
            // reports success, but the response is Ok in both cases.
            bool isOk = dal.SetIsValid(baseInfoId, model);
            if (isOk)
            {
                operationLog log = new operationLog()
                {
                    primaryKey = baseInfoId.ToString(),
                    authorityTag = RsTag.Edit,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    opContent = $"变更说明：{model.message}"
                };
                LogHelper.Operation(log);
            }
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// EDLedger EVD数据复核，将记录设置为复核。
        /// </summary>
        /// <param name="projId">测试项目ID</param>
        /// <param name="basicInfoId">数据ID</param>
        /// <param name="model">数据复核绑定模型</param>
        /// <returns>常规返回类型</returns>
        [HttpPatch]
        [Route("{projId}/{basicInfoId}/Review")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ReView([FromUri]Guid projId, [FromUri]Guid basicInfoId, [FromBody]TestDataReViewBindingModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.Review))
            {
                throw new CustomAuthorityException(RsTag.Review);
            }
            var dal = new EDData();
            // The record must exist in this project before a review is recorded; otherwise the
            // call fails as a missing Review permission.
            if (dal.GetEvdDataView(projId, basicInfoId, false) == null)
            {
                throw new CustomAuthorityException(RsTag.Review);
            }
            // Same pattern as SetIsValid: logged only on success, with the review message in the
            // log text, and Ok returned in both cases.
            bool isOk = dal.ReView(basicInfoId, model);
            if (isOk)
            {
                operationLog log = new operationLog()
                {
                    primaryKey = basicInfoId.ToString(),
                    authorityTag = RsTag.Review,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    opContent = $"复核意见：{model.message}"
                };
                LogHelper.Operation(log);
            }
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// EDLedger EVD检测数据页面，显示检测记录的操作日志。
        /// </summary>
        /// <param name="projId">测试项目ID</param>
        /// <param name="basicInfoId">数据ID</param>
        /// <returns>操作日志</returns>
        [HttpGet]
        [Route("{projId}/{basicInfoId}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri]Guid projId, [FromUri]Guid basicInfoId)
        {
            if (!AccountHandle.ValidationModuleHandle(projId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new EDData();
            if (dal.GetEvdDataView(projId, basicInfoId, false) == null)
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            // Logs are looked up by module code and record id only; projId serves the
            // permission check and the project-scoped record lookup above.
            var result = OperationLogController.ModuleLogList(moduleCode, basicInfoId);
            // The result is passed to Ok as returned, without the ResponseHelper wrapping that the
            // other endpoints add.
            return Ok(result);
        }
    }
}

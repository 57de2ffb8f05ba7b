/*
 * Serves HTTP endpoints under api/v1/DProject for listing, reading, adding, changing and deleting
 * project records, and for reading their operation log. Every endpoint except Initialize checks
 * one permission tag for the module code and throws an authority exception when it is missing.
 * Initialize fetches the caller's full tag list and throws unless it contains Browse. Each request
 * creates its own DAL.DProject for data access. Insert, Update and Delete then write an operation
 * log entry keyed by module code, table name and record id, which OperationLog later reads back.
 */
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Project
{
    /// <summary>
    /// 地质雷达工程 院地/市政 工程模块
    /// </summary>
    [RoutePrefix("api/v1/DProject")]
    public class DProjectController : BaseApiController
    {
        /// <summary>
        /// Keys both the permission checks and the log entries, so OperationLog only finds entries
        /// written under this same value.
        /// </summary>
        private static readonly string moduleCode = "DProject";
        /// <summary>
        /// Stored with each log entry to name the table the logged record belongs to.
        /// </summary>
        private static readonly string tableName = "rstb_DProject";
        private static readonly string buildTypeCode = "D";

        /// <summary>
        /// 模块初始化信息
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            // The whole tag list is needed here, not just a yes/no check, because it is returned
            // to the client under "action".
            var action = AccountHandle.ModuleHandle(moduleCode);
            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // One call fetches several dictionary types by joining their codes with commas. The
            // indexer lookups below rely on each joined code being present in the result.
            var dictDic = DictController.GetDictByTypeCode($"{AppDictType.BuildType},{AppDictType.TestQuota},{AppDictType.TestMode}");

            var dic = new Dictionary<string, object>
            {
                { "action", action },
                { "buildtype", dictDic[AppDictType.BuildType] },
                { "testquota", dictDic[AppDictType.TestQuota] },
                { "testmode", dictDic[AppDictType.TestMode] }
            };
            var dataList = XMProjectController.LiteListByXMIdAndName(2);
            dic.Add("xmlist", dataList);

            return Ok(ResponseHelper.OkData(dic));
        }

        /// <summary>
        /// 获取工程（按分页）
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("{xmId}/ByXMId/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<DProjectQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]ProjectQueryParamModel param)
        {
            if (param == null)
            {
                return BadRequest("缺少输入参数");
            }
            //权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            var session = SessionHelper.GetAccountSession();
            // Builds an optional query string from the filters. Code "A1" with name "Road" gives
            // "?projectCode=A1&projectName=Road", name alone gives "?projectName=Road", and
            // neither gives an empty string.
            var param2 = string.Empty;
            if (!string.IsNullOrWhiteSpace(param.projectCode))
            {
                param2 = $"?projectCode={param.projectCode}";
            }
            if (!string.IsNullOrWhiteSpace(param.projectName))
            {
                // Uses '?' when no parameter has been added yet and '&' otherwise.
                param2 += param2.Length == 0 ? "?" : "&";
                param2 += $"projectName={param.projectName}";
            }
            // "{0}/{1}/ListByPage" is a plain literal concatenated after the interpolated part, so
            // its braces stay as text for the list model. With xmId 5 and code A1 this gives
            // "/api/v1/DProject/5/ByXMId/{0}/{1}/ListByPage?projectCode=A1".
            var callback_url = $"/api/v1/DProject/{param.xmId}/ByXMId/" + "{0}/{1}/ListByPage" + param2;
            int totalCount;
            DAL.DProject dalEngineering = new DAL.DProject();
            // The total count comes back through the out parameter. It is passed to the list model
            // together with pageSize, pageIndex and the returned rows.
            var res = dalEngineering.ListByPage(param, out totalCount);

            returnOkListModel<List<DProjectQueryViewModel>> data = new returnOkListModel<List<DProjectQueryViewModel>>(totalCount, param.pageSize, param.pageIndex, callback_url, res);
            return Ok(ResponseHelper<List<DProjectQueryViewModel>>.OkListData(data));
        }

        /// <summary>
        /// 获取项目详细信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        [HttpGet, Route("{projectId}")]
        [ResponseType(typeof(returnOkModel<DProjectViewModel>))]
        public IHttpActionResult Info([FromUri]Guid projectId)
        {
            //权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            DAL.DProject dalEngineering = new DAL.DProject();
            var res = dalEngineering.Info(projectId);
            return Ok(ResponseHelper<DProjectViewModel>.OkData(res));
        }

        /// <summary>
        /// 添加新的项目
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromBody] DProjectBindingModel model)
        {
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            // The end mileage must be strictly greater than the start. With lc 10 and endlc 10,
            // num is 0 and the request is rejected. This check runs before the permission check,
            // so an invalid range reports an argument error even to a caller without Add rights.
            var num = model.endlc - model.lc;
            if (num <= 0)
            {
                throw new CustomArgumentException("截止里程不能比起始里程数小");
            }
            //权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
            {
                throw new CustomAuthorityException(RsTag.Add);
            }

            var dalEngineering = new DAL.DProject();
            // The new id returned here is used as the log's primary key and is also the key sent
            // back in the response.
            Guid guid = dalEngineering.Insert(model);

            //保存操作日志
            var log = new operationLog();
            log.authorityTag = RsTag.Add;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.primaryKey = guid.ToString();
            log.opContent = $"添加工程：{model.projectName}";
            LogHelper.Operation(log);

            return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(guid)));
        }

        /// <summary>
        /// 修改项目信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut, Route("{projectId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update([FromUri]Guid projectId, [FromBody]DProjectBindingModel model)
        {
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            // Uses the same strict range rule as Insert, also checked before permissions.
            var num = model.endlc - model.lc;
            if (num <= 0)
            {
                throw new CustomArgumentException("截止里程不能比起始里程数小");
            }
            //权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            DAL.DProject dalEngineering = new DAL.DProject();
            // Update returns field-level change records, which are attached to the log entry as
            // fieldLogs.
            List<rstb_sysOperationLogDetails> logDetails = dalEngineering.Update(projectId, model);

            //保存操作日志
            operationLog log = new operationLog();
            log.authorityTag = RsTag.Edit;
            log.moduleCode = moduleCode;
            log.primaryKey = projectId.ToString();
            log.tableName = tableName;
            log.opContent = $"更新工程";
            log.fieldLogs = logDetails;
            LogHelper.Operation(log);
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 删除指定项目
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        [HttpDelete, Route("{projectId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete([FromUri]Guid projectId)
        {
            //校验权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
            {
                throw new CustomAuthorityException(RsTag.Delete);
            }
            DAL.DProject dalEngineering = new DAL.DProject();
            // The log entry is written only after Delete returns, so an exception here leaves no
            // log entry.
            dalEngineering.Delete(projectId);

            operationLog log = new operationLog();
            log.authorityTag = RsTag.Delete;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.primaryKey = projectId.ToString();
            // The content records the id, since the deleted record's name is never loaded in this
            // method.
            log.opContent = $"删除工程：{projectId}";
            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 查询工程的操作日志
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet, Route("{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri]Guid id)
        {
            //权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            // Reads entries by moduleCode and id, the same pair the write endpoints store as
            // moduleCode and primaryKey.
            var data = LogHelper.ModuleLogList(moduleCode, id);
            return Ok(ResponseHelper<List<operationLogViewModel>>.OkData(data));
        }
    }
}

/*
 * Exposes create, read, update and delete endpoints for Q project records and hands the data work
 * to the QProject business class. Each action first checks the caller's rights on the "QProject"
 * module through AccountHandle and throws CustomAuthorityException when the needed tag is missing.
 * Insert, Update and Delete then write an operation log keyed by module code, table name and
 * record id, and OperationLog reads those entries back by module code and id. Initialize supplies
 * the caller's permitted tags and lookup data for the query screen, while ListByPage returns one
 * page plus a URL template for the other pages.
 */
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.DAL;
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
    /// 其他材料接口
    /// </summary>
    [RoutePrefix("api/v1/QProject")]
    public class QProjectController : BaseApiController
    {
        /// <summary>
        /// Every permission check and every log entry in this controller uses this code, and
        /// OperationLog looks history up by it, so a change would split new entries from the old
        /// ones.
        /// </summary>
        private static readonly string moduleCode = "QProject";
        /// <summary>
        /// Recorded in each operation log entry beside the primary key; it is not used for any
        /// query here.
        /// </summary>
        private static readonly string tableName = "rstb_QProject";
        private static readonly string buildTypeCode = "Q";

        #region 初始化
        /// <summary>
        /// 查询界面初始化
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            #region 操作权限

            // Gets all permission tags the caller holds for this module; the whole set is returned
            // under "action", not just the Browse result.
            var action = AccountHandle.ModuleHandle(moduleCode);

            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            #endregion

            #region 系统数据字典，查询所有与系统相关的数据字典
            // One call loads the three dictionary types, joined with commas, and the result is
            // then indexed by each type code.
            var dicts = DictController.GetDictByTypeCode(AppDictType.BuildType + "," + AppDictType.TestQuota + "," + AppDictType.TestMode);

            #endregion

            #region 创建结果集合
            Dictionary<string, object> rData = new Dictionary<string, object>
                {
                    {"action",action},
                    {"buildtype",dicts[AppDictType.BuildType]},
                    {"testquota",dicts[AppDictType.TestQuota]},
                    {"testmode",dicts[AppDictType.TestMode]}
                };
            #endregion
            // The project list under "xmlist" comes from XMProjectController with the fixed
            // argument 2 and does not depend on the request.
            var xmList = XMProjectController.LiteListByXMIdAndName(2);
            rData.Add("xmlist", xmList);
            return Ok(ResponseHelper.OkData(rData));
        }
        #endregion

        #region 查询方法
        /// <summary>
        /// 分页查询工程
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/ByXMId/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<QProjectQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]ProjectQueryParamModel param)
        {
            // A missing parameter object gives a 400 before any permission check runs.
            if (param == null)
            {
                return BadRequest("缺少输入参数");
            }

            #region 检查操作权限：查询权限
            // Listing needs Browse, while Info and OperationLog need View.
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            #endregion

            #region 构造分页的baseUrl

            var sessionLogIn = SessionHelper.GetAccountSession();

            // Builds the query string from whichever filters are present: code "A1" alone gives
            // "?projectCode=A1", name "B" alone gives "?projectName=B", and both give
            // "?projectCode=A1&projectName=B".
            string urlWhere = string.Empty;
            if (!string.IsNullOrWhiteSpace(param.projectCode))
            {
                urlWhere += string.Format("?projectCode={0}", param.projectCode);
            }
            if (!string.IsNullOrWhiteSpace(param.projectName))
            {
                // The separator depends on whether a code filter already opened the query string.
                urlWhere += urlWhere.Length == 0 ? "?" : "&";
                urlWhere += string.Format("projectName={0}", param.projectName);
            }
            // The {0}/{1} placeholders sit in a plain string outside the interpolation, so they
            // stay literal where the route has pageSize and pageIndex; xmId 7 with code "A1" gives
            // "/api/v1/QProject/7/ByXMId/{0}/{1}/ListByPage?projectCode=A1".
            var baseUrl = $"/api/v1/QProject/{param.xmId}/ByXMId/" + "{0}/{1}/ListByPage" + urlWhere;
            #endregion

            int allCount = 0;

            QProject bll = new QProject();

            // Returns only the requested page and sets allCount to the total number of matching
            // rows.
            var result = bll.ListByPage(param, out allCount);

            // Wraps the page with the total, page size, page index and URL template into the list
            // response.
            var getPageData = new returnOkListModel<List<QProjectQueryViewModel>>(allCount, param.pageSize, param.pageIndex, baseUrl, result);

            return Ok(ResponseHelper<List<QProjectQueryViewModel>>.OkListData(getPageData));
        }
        #endregion

        #region 查询单项信息
        /// <summary>
        /// 查询单项信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}")]
        [ResponseType(typeof(returnOkModel<QProjectViewModel>))]
        public IHttpActionResult Info(Guid projectId)
        {
            #region 检查操作权限：查询权限
            // Reading a single record needs View rather than Browse.
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            #endregion

            QProject bll = new QProject();

            var model = bll.Info(projectId);

            return Ok(ResponseHelper.OkData(model));
        }
        #endregion

        #region 添加工程
        /// <summary>
        /// 添加其他材料检测工程
        /// </summary>
        /// <param name="model">添加工程参数</param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert(QProjectBindingModel model)
        {
            // A missing body gives a 400 before the Add permission is checked.
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }

            #region 检查操作权限：添加权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
            {
                throw new CustomAuthorityException(RsTag.Add);
            }
            #endregion

            QProject bll = new QProject();

            // The key returned here is used both as the log's primary key and in the response.
            var returnKey = bll.Insert(model);

            #region 写入操作日志
            // Add entries carry only the project name in their text and no field changes.
            operationLog opLog = new operationLog()
            {
                authorityTag = RsTag.Add,
                moduleCode = moduleCode,
                tableName = tableName,
                primaryKey = returnKey.ToString(),
                opContent = string.Format("添加工程：{0}", model.projectName)
                //fieldLogs 这里没有，因为没有发生更改前后
            };
            // The log is written only after Insert returns, so an insert that throws leaves no
            // entry.
            LogHelper.Operation(opLog);
            #endregion

            return Ok(ResponseHelper.OkData(new returnDataKey(returnKey)));
        }
        #endregion

        #region 修改工程信息
        /// <summary>
        /// 编辑工程信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(Guid projectId, QProjectBindingModel model)
        {
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }

            #region 检查操作权限：编辑权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            #endregion

            QProject bll = new QProject();

            // Update returns the per-field change details, which become the entry's fieldLogs.
            var logDetailsList = bll.Update(projectId, model);

            #region 写入操作日志
            // Unlike Add and Delete, the text is a fixed phrase, and the changes live in
            // fieldLogs.
            operationLog opLog = new operationLog()
            {
                authorityTag = RsTag.Edit,
                moduleCode = moduleCode,
                primaryKey = projectId.ToString(),
                tableName = tableName,
                opContent = string.Format("更新工程"),
                fieldLogs = logDetailsList
            };
            LogHelper.Operation(opLog);
            #endregion

            return Ok(ResponseHelper.Ok());
        }
        #endregion

        #region 删除工程
        /// <summary>
        /// 删除工程
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{projectId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid projectId)
        {
            #region 检查操作权限：删除权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
            {
                throw new CustomAuthorityException(RsTag.Delete);
            }
            #endregion

            QProject bll = new QProject();

            // The log entry is written only if Delete returns without throwing.
            bll.Delete(projectId);

            #region 写入操作日志
            // The log text names the id, not the project name, because only the id is passed in.
            operationLog opLog = new operationLog()
            {
                authorityTag = RsTag.Delete,
                moduleCode = moduleCode,
                tableName = tableName,
                primaryKey = projectId.ToString(),
                opContent = string.Format("删除工程：{0}", projectId)
            };
            LogHelper.Operation(opLog);
            #endregion

            return Ok(ResponseHelper.Ok());
        }
        #endregion

        #region 查询操作记录
        /// <summary>
        /// 操作历史
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog(Guid id)
        {
            #region 检查操作权限：查询权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            #endregion

            // Returns the entries that Insert, Update and Delete wrote under this module code for
            // this id.
            var result = LogHelper.ModuleLogList(moduleCode, id);

            return Ok(ResponseHelper.OkData(result));
        }

        #endregion
    }
}

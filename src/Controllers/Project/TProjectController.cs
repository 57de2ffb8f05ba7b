/*
 * Exposes create, read, update and delete endpoints for T project records and hands the data work
 * to the TProject business class. Each action first checks the caller's rights on the "TProject"
 * module through AccountHandle and throws CustomAuthorityException when the needed tag is missing.
 * Insert and Update also require the end mileage to be greater than the start mileage before the
 * permission check. Insert, Update and Delete then write an operation log that OperationLog later
 * reads back by module code and id, while Initialize and ListByPage feed the query screen with
 * lookup data and pages of records.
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
    /// 铁件接口
    /// </summary>
    [RoutePrefix("api/v1/TProject")]
    public class TProjectController : BaseApiController
    {
        /// <summary>
        /// Every permission check and every log entry in this controller uses this code, and
        /// OperationLog looks history up by it.
        /// </summary>
        private static readonly string moduleCode = "TProject";
        /// <summary>
        /// Stored in each operation log entry beside the primary key.
        /// </summary>
        private static readonly string tableName = "rstb_TProject";
        private static readonly string buildTypeCode = "T";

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

            // Gets every tag the caller holds for this module; Browse is required here, and the
            // full set is returned under "action".
            var action = AccountHandle.ModuleHandle(moduleCode);

            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            #endregion

            #region 系统数据字典，查询所有与系统相关的数据字典
            // The three dictionary types are requested in one comma-joined call, and the result is
            // indexed by each type code.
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
            // Uses the fixed argument 2, so "xmlist" does not depend on the request.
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
        [ResponseType(typeof(returnOkListModel<List<TProjectQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]ProjectQueryParamModel param)
        {
            // A missing parameter object gives a 400 before the permission check.
            if (param == null)
            {
                return BadRequest("缺少输入参数");
            }

            #region 检查操作权限：查询权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            #endregion

            #region 构造分页的baseUrl

            var sessionLogIn = SessionHelper.GetAccountSession();

            // Filters are appended in order: code "A1" and name "B" give
            // "?projectCode=A1&projectName=B", and the name alone gives "?projectName=B".
            string urlWhere = string.Empty;
            if (!string.IsNullOrWhiteSpace(param.projectCode))
            {
                urlWhere += string.Format("?projectCode={0}", param.projectCode);
            }
            if (!string.IsNullOrWhiteSpace(param.projectName))
            {
                urlWhere += urlWhere.Length == 0 ? "?" : "&";
                urlWhere += string.Format("projectName={0}", param.projectName);
            }
            // {0} and {1} stay literal because they are outside the interpolated part, and they
            // mark where the route takes pageSize and pageIndex: xmId 3 with no filters gives
            // "/api/v1/TProject/3/ByXMId/{0}/{1}/ListByPage".
            var baseUrl = $"/api/v1/TProject/{param.xmId}/ByXMId/" + "{0}/{1}/ListByPage" + urlWhere;
            #endregion

            int allCount = 0;

            TProject bll = new TProject();

            // allCount receives the total number of matching rows, while result holds only the
            // requested page.
            var result = bll.ListByPage(param, out allCount);

            // The total, page size, index and URL template let the response describe the other
            // pages.
            var getPageData = new returnOkListModel<List<TProjectQueryViewModel>>(allCount, param.pageSize, param.pageIndex, baseUrl, result);

            return Ok(ResponseHelper<List<TProjectQueryViewModel>>.OkListData(getPageData));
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
        [ResponseType(typeof(returnOkModel<TProjectViewModel>))]
        public IHttpActionResult Info([FromUri]Guid projectId)
        {
            #region 检查操作权限：查询权限
            // Reading a single record needs View, not Browse.
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            #endregion

            TProject bll = new TProject();

            var model = bll.Info(projectId);

            return Ok(ResponseHelper.OkData(model));
        }
        #endregion

        #region 添加工程
        /// <summary>
        /// 添加铁件检测工程
        /// </summary>
        /// <param name="model">添加工程参数</param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromBody]TProjectBindingModel model)
        {
            // A missing body gives a 400 before mileage or permission checks.
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            // The range must be strictly positive: lc 100 with endlc 150 gives 50 and passes,
            // while equal values give 0 and are rejected too.
            int mileageLength = (model.endlc - model.lc);
            // This runs before the permission check, so a bad range throws CustomArgumentException
            // even for a caller without Add.
            if (mileageLength <= 0)
            {
                throw new CustomArgumentException("截止里程不能比起始里程数小");
            }

            #region 检查操作权限：添加权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
            {
                throw new CustomAuthorityException(RsTag.Add);
            }
            #endregion

            TProject bll = new TProject();

            // The returned key becomes both the log's primary key and the response body.
            var returnKey = bll.Insert(model);

            #region 写入操作日志
            // Add entries hold only the project name and no field changes.
            operationLog opLog = new operationLog()
            {
                authorityTag = RsTag.Add,
                moduleCode = moduleCode,
                tableName = tableName,
                primaryKey = returnKey.ToString(),
                opContent = string.Format("添加工程：{0}", model.projectName)
                //fieldLogs 这里没有，因为没有发生更改前后
            };
            // Logging follows Insert, so a failed insert writes no entry.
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
        public IHttpActionResult Update([FromUri]Guid projectId, [FromBody]TProjectBindingModel model)
        {
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            // Updates apply the same strict range rule as Insert: endlc must exceed lc.
            int mileageLength = (model.endlc - model.lc);
            if (mileageLength <= 0)
            {
                throw new CustomArgumentException("截止里程不能比起始里程数小");
            }

            #region 检查操作权限：编辑权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            #endregion

            TProject bll = new TProject();

            // The change details returned here are stored as the entry's fieldLogs.
            var logDetailsList = bll.Update(projectId, model);

            #region 写入操作日志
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
        public IHttpActionResult Delete([FromUri]Guid projectId)
        {
            #region 检查操作权限：删除权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
            {
                throw new CustomAuthorityException(RsTag.Delete);
            }
            #endregion

            TProject bll = new TProject();

            // If Delete throws, no log entry is written.
            bll.Delete(projectId);

            #region 写入操作日志
            // The entry names the id, since the project name is not available in this action.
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
        public IHttpActionResult OperationLog([FromUri]Guid id)
        {
            #region 检查操作权限：查询权限
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            #endregion

            // Returns the entries that Insert, Update and Delete logged for this id under this
            // module code.
            var result = LogHelper.ModuleLogList(moduleCode, id);

            return Ok(ResponseHelper.OkData(result));
        }


        #endregion
    }
}

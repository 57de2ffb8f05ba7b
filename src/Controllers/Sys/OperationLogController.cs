/*
 * Serves operation-log reads: a paged list of log entries, the field-level details of one entry,
 * and static helpers that return a module's or a table's history wrapped as an OK response model.
 * Every read goes through a new OperationLog instance. Missing arguments and lacking permissions
 * are raised as exceptions from the actions rather than returned as error payloads.
 */
using RsLib;
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace TaldaFen.Controllers.Sys {
    /// <summary>
    /// 操作日志
    /// </summary>
    [RoutePrefix("api/v1/OperationLog")]
    public class OperationLogController : BaseApiController {
        /// <summary>
        /// Module code checked against the account's Browse permission before logs are listed.
        /// </summary>
        private static readonly string ModuleCode = "OperationLog";

        /// <summary>
        /// 获取操作日志
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{pageSize}/{pageIndex}/ListByPage")]
        public IHttpActionResult ListByPage([FromUri]PageParamModel model) {
            // pageSize and pageIndex come from the route and are bound into the model through
            // FromUri.
            if (model == null) {
                throw new CustomArgumentException("缺少输入参数");
            }

            // An account without Browse rights on this module gets an exception, and no query is
            // run.
            if (!AccountHandle.ValidationModuleHandle(ModuleCode, RsTag.Browse)) {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            OperationLog logBll = new OperationLog();

            AccountSession user = SessionHelper.GetAccountSession();
            List<rstb_sysOperationLog> sysLogs = new List<rstb_sysOperationLog>();

            // Restricted accounts see only log entries filtered by their own accountId.
            // Unrestricted accounts see all entries.
            if (!user.isLimit) {
                sysLogs = logBll.ListByPage(model);
            } else {
                sysLogs = logBll.ListByPage(model, user.accountId);
            }

            return Ok(ResponseHelper<List<rstb_sysOperationLog>>.OkData(sysLogs));
        }

        /// <summary>
        /// 根据日志ID，获取日志详细
        /// </summary>
        /// <param name="logId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{logId}/ListByLogId")]
        public IHttpActionResult ListByLogId(Guid logId) {
            // new Guid() equals Guid.Empty, so an empty id is rejected before any lookup.
            if (logId == new Guid()) {
                throw new CustomArgumentException("logId");
            }

            OperationLog logBll = new OperationLog();

            List<rstb_sysOperationLogDetails> detailList = logBll.ListByLogId(logId);

            var jsonModel = (from t in detailList
                            select new {
                                fieldName = t.fieldName,
                                pValue = t.prevValue,
                                aValue = t.afterValue
                            }).ToList();
            return Ok(ResponseHelper.OkData(detailList));
        }
        /// <summary>
        /// 获取项目的操作记录。by modulecode
        /// </summary>
        /// <param name="moduleCode"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        [NonAction]
        public static returnOkModel<List<operationLogViewModel>> ModuleLogList(string moduleCode, Guid id) {
            // ToString() gives the 36-character hyphenated lowercase form, so this overload
            // matches only keys stored in that form.
            return ModuleLogList(moduleCode, id.ToString());
        }
        /// <summary>
        /// 获取项目的操作记录。by modulecode
        /// </summary>
        /// <param name="moduleCode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [NonAction]
        public static returnOkModel<List<operationLogViewModel>> ModuleLogList(string moduleCode, string key) {
            // NonAction keeps Web API from routing this method. It returns the response model
            // itself, not an IHttpActionResult, so it can be called as a plain static method.
            OperationLog logBll = new OperationLog();

            List<operationLogViewModel> opeList = logBll.ModuleLogList(moduleCode, key);           

            return ResponseHelper<List<operationLogViewModel>>.OkData(opeList);
        }
        /// <summary>
        /// 获取项目的操作记录。by tableName
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        [NonAction]
        public static returnOkModel<List<operationLogViewModel>> TableLogList(string tableName, Guid id) {
            // Same Guid-to-string conversion as ModuleLogList, here keyed by table name instead of
            // module code.
            return TableLogList(tableName, id.ToString());
        }
        /// <summary>
        /// 获取项目的操作记录
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [NonAction]
        public static returnOkModel<List<operationLogViewModel>> TableLogList(string tableName, string key) {
            // Like ModuleLogList, this wraps the history list in an OK response with no permission
            // check of its own.
            OperationLog logBll = new OperationLog();

            List<operationLogViewModel> opeList = logBll.TableLogList(tableName, key);

            return ResponseHelper<List<operationLogViewModel>>.OkData(opeList);
        }
    }
}

/*
 * Declares operation-log storage: inserting a log, paging logs globally or per account, reading
 * the detail rows of one log, and listing logs per module or per table.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IOperationLog
    {
        /// <summary>
        /// Returns the same rstb_sysOperationLogDetails type that the Update methods of other
        /// interfaces return.
        /// </summary>
        List<rstb_sysOperationLogDetails> ListByLogId(Guid logId);

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        List<rstb_sysOperationLog> ListByPage(PageParamModel model);

        List<rstb_sysOperationLog> ListByPage(PageParamModel model,Guid accountId);

        /// <summary>
        /// 新增操作日志
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        Guid Insert(operationLog entity);

        /// <summary>
        /// Each of ModuleLogList and TableLogList has two overloads, one keyed by Guid and one by a
        /// string key.
        /// </summary>
        List<operationLogViewModel> ModuleLogList(string moduleCode, Guid id);

        List<operationLogViewModel> ModuleLogList(string moduleCode, string key);

        List<operationLogViewModel> TableLogList(string tableName, Guid id);

        List<operationLogViewModel> TableLogList(string tableName, string key);
    }
}

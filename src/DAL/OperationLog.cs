/*
 * Stores and reads operation log records and their per-field change details through the _ctx data
 * context inherited from BaseDAL. Insert builds one header row and fills its display names from
 * the tag and module-code lookups. It takes the owner from the session account, stamps every
 * supplied field detail with the new header id, and submits header and details in a single call.
 * The read methods page headers newest first, optionally for one account only. They also list the
 * details of one header, or list the headers of one record picked by module code or table name
 * plus primary key, projected to operationLogViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaFen.IDAL;
using TaldaFen.Models;
using TaldaFen.Common;

namespace TaldaFen.DAL
{
    public class OperationLog : BaseDAL, IOperationLog
    {
        /// <summary>
        /// 分页查询，按创建时间倒序排序
        /// </summary>
        public List<rstb_sysOperationLog> ListByPage(PageParamModel model)
        {
            // Pages are 1-based: with pageSize 20 and pageIndex 3 the query skips 40 rows and
            // returns rows 41 to 60 of the newest-first order.
            return _ctx.rstb_sysOperationLog.OrderByDescending(t => t.createTime)
                      .Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize).ToList();
        }

        /// <summary>
        /// 根据操作日志ID获取它所有的字段修改日志列表
        /// </summary>
        public List<rstb_sysOperationLogDetails> ListByLogId(Guid logId)
        {
            // Details are matched only by logId, and ordering by fieldKey keeps the field order
            // the same on every read of one log.
            return _ctx.rstb_sysOperationLogDetails.Where(t => t.logId == logId)
                     .OrderBy(t => t.fieldKey).ToList();
        }

        /// <summary>
        /// 分页查询，按创建时间倒序排序，只查询指定账户操作的日志
        /// </summary>
        public List<rstb_sysOperationLog> ListByPage(PageParamModel model, Guid accountId)
        {
            // The account filter runs before ordering and paging, so page numbers count only that
            // account's rows.
            return _ctx.rstb_sysOperationLog.Where(t => t.accountId == accountId)
                     .OrderByDescending(t => t.createTime).Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize).ToList();
        }

        /// <summary>
        /// 插入单条日志
        /// </summary>
        public Guid Insert(operationLog entity)
        {
            // The id is made here rather than by the database so the same value can be written
            // into every detail row and returned to the caller.
            Guid logId = Guid.NewGuid();
            //获取操作账户
            var account = SessionHelper.GetAccountSession();
            var module = RsTag.GetTagName(entity.authorityTag); //功能名称
            var sys = CacheHelper.GetModuleNameByCode(entity.moduleCode); //系统名称
            rstb_sysOperationLog log = new rstb_sysOperationLog()
            {
                logId = logId,
                authorityTag = entity.authorityTag,
                authorityName = module,
                moduleCode = entity.moduleCode,
                moduleName = sys,
                oprationContent = entity.opContent,
                primaryKey = entity.primaryKey,
                tableName = entity.tableName,
                accountId = account.accountId,
                createName = account.accountName,
                createTime = DateTime.Now
            };
            // This only queues the header; nothing is written until SubmitChanges below.
            _ctx.rstb_sysOperationLog.InsertOnSubmit(log);
            if (entity.fieldLogs != null && entity.fieldLogs.Count > 0)
            {
                foreach (rstb_sysOperationLogDetails fl in entity.fieldLogs)
                {
                    // Setting logId links each detail to the new header, and it changes the
                    // caller's own detail objects.
                    fl.logId = logId;
                }
                _ctx.rstb_sysOperationLogDetails.InsertAllOnSubmit(entity.fieldLogs);
            }
            // One SubmitChanges sends the queued header and details together.
            _ctx.SubmitChanges();
            // Callers can pass this id to ListByLogId to read back the field details.
            return logId;
        }


        public List<operationLogViewModel> ModuleLogList(string moduleCode, System.Guid id)
        {
            // Guid.ToString() gives the lowercase hyphenated form, so this overload matches only
            // primaryKey values stored in that form.
            return ModuleLogList(moduleCode, id.ToString());
        }

        public List<operationLogViewModel> ModuleLogList(string moduleCode, string key)
        {
            // A record is identified by module code plus primary key, and its history comes newest
            // first.
            var model = _ctx.rstb_sysOperationLog.Where(t => t.moduleCode == moduleCode && t.primaryKey == key)
                         .OrderByDescending(t => t.createTime).Select(operationLogViewModel.AsOperationLog).ToList();
            return model;
        }

        public List<operationLogViewModel> TableLogList(string tableName, System.Guid id)
        {
            return TableLogList(tableName, id.ToString());
        }

        public List<operationLogViewModel> TableLogList(string tableName, string key)
        {
            // The same as ModuleLogList, but the record is identified by table name instead of
            // module code.
            var model = _ctx.rstb_sysOperationLog.Where(t => t.tableName == tableName && t.primaryKey == key)
                         .OrderByDescending(t => t.createTime).Select(operationLogViewModel.AsOperationLog).ToList();
            return model;
        }

    }
}

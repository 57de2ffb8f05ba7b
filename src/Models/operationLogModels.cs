/*
 * Holds the data for writing an operation log entry, with the module, menu key, table, primary
 * key, content and per-field detail rows. It also projects stored log rows into a lighter view for
 * listing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using RsLib;

namespace TaldaFen.Models
{
    /// <summary>
    /// 操作日志对象
    /// </summary>
    public class operationLog
    {
        /// <summary>
        /// 日志键值
        /// </summary>
        public string moduleCode { get; set; } //模块键值

        public string authorityTag { get; set; } //菜单键值

        /// <summary>
        /// tableName and primaryKey are plain strings, so keys of any type are stored as text.
        /// </summary>
        public string tableName { get; set; }

        public string primaryKey { get; set; }

        public string opContent { get; set; }

        /// <summary>
        /// Null unless the caller fills it; each entry is one field-level detail row.
        /// </summary>
        public List<rstb_sysOperationLogDetails> fieldLogs { get; set; } //日志明细
    }

    public class operationLogViewModel
    {
        /// <summary>
        /// An expression tree rather than a delegate, so passing it to Select on an IQueryable of
        /// rstb_sysOperationLog lets the query provider translate it into the query's select and
        /// read only these five fields.
        /// </summary>
        public static readonly Expression<Func<rstb_sysOperationLog, operationLogViewModel>> AsOperationLog = t => new operationLogViewModel
        {
            logId = t.logId,
            authorityName = t.authorityName,
            oprationContent = t.oprationContent,
            createName = t.createName,
            createTime = t.createTime
        };

        public Guid logId { get; set; }

        public string authorityName { get; set; }

        public string oprationContent { get; set; }

        public string createName { get; set; }

        public DateTime createTime { get; set; }
    }
}

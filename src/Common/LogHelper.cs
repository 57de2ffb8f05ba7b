/*
 * Routes the application's logging into four sinks: operation logs go through the OperationLog
 * data layer, login records and system log rows are written directly with a new
 * RailwayDbDataContext per call, and text logs go through one static log4net logger. System errors
 * are written to the database first and fall back to log4net when that write throws. Configuration
 * changes are formatted into a single multi-line entry before being stored.
 */
using log4net;
using TaldaFen.DAL;
using TaldaFen.Models;
using TaldaFen.Models.sys;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TaldaFen.Common
{
    /// <summary>
    /// 日志操作类
    /// 1)操作日志：rstb_sysOperationLog + 字段修改明细rstb_sysOperationLogDetails(经DAL OperationLog)
    /// 2)登录日志：rstb_sysAccountLog
    /// 3)系统日志：rstb_sysAppLog(系统错误、系统配置修改)，由AppLog模块查看
    /// 4)文本日志：log4net(配置在Web.config的log4net节)
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// log4net日志对象
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(LogHelper));

        /// <summary>
        /// 系统日志类型：系统错误
        /// </summary>
        private const byte APPLOG_ERROR = 1;

        /// <summary>
        /// 系统日志类型：系统配置修改
        /// </summary>
        private const byte APPLOG_SETTING = 2;

        /// <summary>
        /// 记录操作日志及其字段修改明细(fieldLogs)，操作人取当前登录账户
        /// </summary>
        /// <param name="entity">操作日志对象</param>
        /// <returns>日志ID</returns>
        public static Guid Operation(operationLog entity)
        {
            // The data layer object is disposed after each call, so every operation log uses its
            // own context; the returned Guid comes straight from Insert.
            using (OperationLog dal = new OperationLog())
            {
                return dal.Insert(entity);
            }
        }

        /// <summary>
        /// 获取某模块下某条记录的操作日志，按时间倒序
        /// </summary>
        /// <param name="moduleCode">模块编码</param>
        /// <param name="id">记录主键</param>
        /// <returns></returns>
        public static List<operationLogViewModel> ModuleLogList(string moduleCode, Guid id)
        {
            using (OperationLog dal = new OperationLog())
            {
                return dal.ModuleLogList(moduleCode, id);
            }
        }

        /// <summary>
        /// 记录登录/退出日志，时间取当前时间；未给出账户名称时取当前登录账户的名称
        /// </summary>
        /// <param name="model">登录日志</param>
        public static void Logon(rstb_sysAccountLog model)
        {
            // Only a null or empty name is filled in; when there is no session account, the name
            // is stored as an empty string.
            if (string.IsNullOrEmpty(model.accountName))
            {
                var account = SessionHelper.GetAccountSession();
                model.accountName = account != null ? account.accountName : string.Empty;
            }
            // Any time already set on the model is overwritten with the server's local time.
            model.operationTime = DateTime.Now;
            using (RailwayDbDataContext db = new RailwayDbDataContext())
            {
                db.rstb_sysAccountLog.InsertOnSubmit(model);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// 记录系统配置修改：每项修改一行"[键]：[修改前]a => [修改后]b"，写入系统日志；没有修改则不记录
        /// </summary>
        /// <param name="logs">修改项列表</param>
        public static void AppSetting(List<opEditLog> logs)
        {
            if (logs == null || logs.Count == 0)
            {
                return;
            }
            var account = SessionHelper.GetAccountSession();
            // Example: two changes by account A produce three lines, "A修改系统配置：" followed by each
            // change's ToString on its own line. Errors from the database write are not caught
            // here.
            string info = string.Format("{0}修改系统配置：{1}{2}", account != null ? account.accountName : string.Empty,
                Environment.NewLine, string.Join(Environment.NewLine, logs.Select(t => t.ToString())));
            AppLogInsert(APPLOG_SETTING, "系统配置", info);
        }

        /// <summary>
        /// 记录系统错误到系统日志；数据库不可用时写入log4net
        /// </summary>
        /// <param name="message">错误信息</param>
        public static void ErrorInsert(string message)
        {
            try
            {
                AppLogInsert(APPLOG_ERROR, "系统错误", message);
            }
            catch (Exception ex)
            {
                // The original message is logged together with the database exception, so the
                // error text is kept even when the table can't be written.
                ERROR(message, ex);
            }
        }

        /// <summary>
        /// log4net错误日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public static void ERROR(string message, Exception ex)
        {
            log.Error(message, ex);
        }

        /// <summary>
        /// log4net信息日志
        /// </summary>
        /// <param name="message"></param>
        public static void INFO(string message)
        {
            log.Info(message);
        }

        /// <summary>
        /// 写入一条系统日志(rstb_sysAppLog)
        /// </summary>
        private static void AppLogInsert(byte logType, string logTypeName, string logInfo)
        {
            // Each entry opens, submits and disposes its own context, so one row is written per
            // call, stamped with the server's local time.
            using (RailwayDbDataContext db = new RailwayDbDataContext())
            {
                db.rstb_sysAppLog.InsertOnSubmit(new rstb_sysAppLog
                {
                    logType = logType,
                    logTypeName = logTypeName,
                    logInfo = logInfo,
                    logTime = DateTime.Now
                });
                db.SubmitChanges();
            }
        }
    }
}

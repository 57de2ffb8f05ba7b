/*
 * Serves announcement records over Web API: Initialize reports the caller's permitted actions,
 * ListByPage and Info are anonymous reads, and Insert, Edit and Delete check a module permission
 * before writing. Each action opens its own RailwayDbDataContext, and each write saves with
 * SubmitChanges before recording an operation log through LogHelper. Every action catches
 * exceptions and returns HTTP 200 with a SystemError payload tagged with the module code.
 * Validation and permission failures also come back as 200 with an error payload; only a missing
 * record yields an HTTP 404 through NotFound.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 系统公告表
    /// </summary>
    [RoutePrefix("api/v1/Announcement")]
    public class AnnouncementController : BaseApiController
    {
        /// <summary>
        /// 模块代码
        /// </summary>
        static readonly string moduleCode = "Announcement";
        /// <summary>
        /// 数据表名称
        /// </summary>
        static readonly string tableName = "rstb_sysAnnouncement";
        /// <summary>
        /// 接口初始化
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // The caller's action tags for this module come from AccountHandle; without the
                // Browse tag the list is withheld and a no-authority payload is returned instead.
                List<string> action = AccountHandle.ModuleHandle(moduleCode);
                if (!action.Contains(RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());
                // The whole list is returned under the single key "action", so the caller sees
                // every granted tag, not only Browse.
                var record = new Dictionary<string, List<string>>()
                {
                    { "action", action}
                };
                return Ok(ResponseHelper.OkData(record));
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Initialize", ex.Message));
            }
        }
        /// <summary>
        /// 根据查询条件获取公告分页列表
        /// </summary>
        /// <param name="param">查询条件</param>
        /// <returns></returns>
        [HttpGet, Route("{pageSize}/{pageIndex}/ListByPage")]
        [AllowAnonymous]
        public IHttpActionResult ListByPage([FromUri] AnnouncementPageParam param)
        {
            try
            {
                // pageSize and pageIndex come from the route segments and announceTitle from the
                // query string, all bound into param by FromUri.
                if (param == null || !ModelState.IsValid)
                    return Ok(ResponseHelper.Error(ModelState));

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    string path = string.Empty;
                    // Where(t => true) yields an IQueryable that later filters can be chained
                    // onto, so the SQL is built only once rows or a count are requested.
                    var query = context.rstb_sysAnnouncement.Where(t => true);
                    if (!string.IsNullOrWhiteSpace(param.announceTitle))
                    {
                        // The title filter is a substring match, and the same value is appended to
                        // the link path so that generated page links keep the filter.
                        query = query.Where(t => t.announceTitle.Contains(param.announceTitle));
                        path = $"?announceTitle={param.announceTitle}";
                    }
                    // The count is taken on the filtered query before paging, so it is the total
                    // number of matches, not the size of one page.
                    var count = query.Select(t => t.announceId).Count();
                    // Newest createTime first; for example pageSize 10 and pageIndex 3 give
                    // Skip(20).Take(10), i.e. matches 21 to 30, while pageIndex 1 skips nothing.
                    var rows = query.OrderByDescending(t => t.createTime).Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).ToList();
                    // The doubled braces escape to literal {0} and {1}, producing a template whose
                    // slots follow the route order of pageSize then pageIndex, with any title
                    // query appended.
                    var templet = $"/api/v1/Announcement/{{0}}/{{1}}/ListByPage" + path;
                    var record = new returnOkListModel<List<rstb_sysAnnouncement>>(count, param.pageSize, param.pageIndex, templet, rows);
                    return Ok(ResponseHelper<List<rstb_sysAnnouncement>>.OkListData(record));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.ListByPage", ex.Message));
            }
        }

        /// <summary>
        /// 根据ID获取公告信息
        /// </summary>
        /// <param name="id">公告ID</param>
        /// <returns></returns>
        [HttpGet, Route("{id}")]
        [AllowAnonymous]
        public IHttpActionResult Info(string id)
        {
            try
            {
                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    // The id is matched as text against announceId.ToString(), so a value that is
                    // not a GUID binds without error and simply finds no record, giving NotFound.
                    rstb_sysAnnouncement record = context.rstb_sysAnnouncement.Where(t => t.announceId.ToString() == id).FirstOrDefault();
                    if (record == null)
                        return NotFound();
                    return Ok(ResponseHelper.OkData(record));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Info", ex.Message));
            }
        }

        /// <summary>
        /// 新增公告
        /// </summary>
        /// <param name="entity">公告信息</param>
        /// <returns></returns>
        [HttpPost, Route("")]
        public IHttpActionResult Insert([FromBody] AnnouncementEntity entity)
        {
            try
            {
                #region 前置检查
                // Model validation runs before the permission check, so invalid input is reported
                // even to callers who lack the Add tag.
                if (entity == null || !ModelState.IsValid)
                    return Ok(ResponseHelper.Error(ModelState));
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                    return Ok(ResponseHelper.NoAuthority());
                // A missing expiry or one before 1970-01-01 is replaced by 1970-01-01; for example
                // 1900-05-01 becomes 1970-01-01 while any later date is kept unchanged.
                if (entity.announceExpireTime == null || entity.announceExpireTime < new DateTime(1970, 1, 1))
                {
                    entity.announceExpireTime = new DateTime(1970, 1, 1);
                }
                #endregion

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    // The key is generated here rather than taken from the request, and createName
                    // comes from the current session's account.
                    var record = new rstb_sysAnnouncement
                    {
                        announceTitle = entity.announceTitle,
                        announceContent = entity.announceContent,
                        announceExpireTime = entity.announceExpireTime,

                        announceId = Guid.NewGuid(),
                        createName = SessionHelper.GetAccountSession().accountName,
                        createTime = DateTime.Now
                    };
                    context.rstb_sysAnnouncement.InsertOnSubmit(record);
                    // The log is written only after a successful save, so a failed insert throws
                    // into the catch and leaves no log entry.
                    context.SubmitChanges();
                    //写操作日志
                    var log = new operationLog()
                    {
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        primaryKey = record.announceId.ToString(),
                        tableName = tableName,
                        opContent = $"发布新公告：{record.announceTitle}"
                    };
                    LogHelper.Operation(log);
                    // The new GUID is returned so the caller can address the record through the
                    // {id} routes.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(record.announceId)));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Insert", ex.Message));
            }
        }

        /// <summary>
        /// 修改公告
        /// </summary>
        /// <param name="id">公告ID</param>
        /// <param name="entity">公告信息</param>
        /// <returns></returns>
        [HttpPut, Route("{id}")]
        public IHttpActionResult Edit(Guid id, [FromBody] AnnouncementEntity entity)
        {
            try
            {
                #region 前置检查
                if (entity == null || !ModelState.IsValid)
                    return Ok(ResponseHelper.Error(ModelState));
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                    return Ok(ResponseHelper.NoAuthority());
                // The same 1970-01-01 clamp as Insert keeps the stored value and the comparison
                // below on the same footing.
                if (entity.announceExpireTime == null || entity.announceExpireTime < new DateTime(1970, 1, 1))
                {
                    entity.announceExpireTime = new DateTime(1970, 1, 1);
                }
                #endregion

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    // The loaded record is tracked by the context, so the property assignments
                    // below are saved by the single SubmitChanges call.
                    rstb_sysAnnouncement record = context.rstb_sysAnnouncement.Where(t => t.announceId == id).FirstOrDefault();
                    if (record == null)
                        return NotFound();

                    // Only fields whose values differ produce a before/after entry; if just the
                    // title changes, the list holds one entry.
                    List<rstb_sysOperationLogDetails> detail = new List<rstb_sysOperationLogDetails>();
                    if (record.announceTitle != entity.announceTitle)
                    {
                        detail.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "announceTitle",
                            fieldName = "公告标题",
                            prevValue = record.announceTitle,
                            afterValue = entity.announceTitle
                        });
                        record.announceTitle = entity.announceTitle;
                    }
                    // Both dates are rendered with ToString for the log, so their text follows the
                    // server's current culture.
                    if (record.announceExpireTime != entity.announceExpireTime)
                    {
                        detail.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "announceExpireTime",
                            fieldName = "过期时间",
                            prevValue = record.announceExpireTime.ToString(),
                            afterValue = entity.announceExpireTime.ToString()
                        });
                        record.announceExpireTime = entity.announceExpireTime;
                    }
                    if (record.announceContent != entity.announceContent)
                    {
                        detail.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "announceContent",
                            fieldName = "公告内容",
                            prevValue = record.announceContent,
                            afterValue = entity.announceContent
                        });
                        record.announceContent = entity.announceContent;
                    }

                    // createName and createTime are overwritten on every edit, even when no field
                    // differs, so they hold the last editor and edit time rather than the original
                    // author.
                    record.createName = SessionHelper.GetAccountSession().accountName;
                    record.createTime = DateTime.Now;

                    context.SubmitChanges();
                    //写操作日志
                    var log = new operationLog()
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = record.announceId.ToString(),
                        tableName = tableName,
                        opContent = $"更新公告：[{record.announceTitle}]",
                        fieldLogs = detail
                    };
                    LogHelper.Operation(log);
                    // Unlike Insert, no key is returned, because the caller already supplied the
                    // id.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // The error tag here is "Announcement.Update", not the method name.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Update", ex.Message));
            }
        }

        /// <summary>
        /// 删除公告
        /// </summary>
        /// <param name="id">公告ID</param>
        /// <returns></returns>
        [HttpDelete, Route("{id}")]
        public IHttpActionResult Delete(Guid id)
        {
            try
            {
                #region 前置检查
                // Delete takes no body, so the Delete permission is its only precondition before
                // lookup.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                    return Ok(ResponseHelper.NoAuthority());
                #endregion

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    var record = context.rstb_sysAnnouncement.Where(t => t.announceId == id).FirstOrDefault();
                    if (record == null)
                        return NotFound();

                    // The entity object stays in memory after deletion, which is why its title can
                    // still be used in the log text below.
                    context.rstb_sysAnnouncement.DeleteOnSubmit(record);
                    context.SubmitChanges();
                    //写操作日志
                    var log = new operationLog
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = id.ToString(),
                        tableName = tableName,
                        opContent = $"删除公告：{record.announceTitle}[{id}]"
                    };
                    LogHelper.Operation(log);
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Delete", ex.Message));
            }
        }
    }
}

/*
 * Serves the HTTP endpoints under api/v1/BDProject that list, read, create, edit, reposition and
 * delete rstb_BDProject rows, each tied to a parent rstb_XMProject row through xmId. Most
 * endpoints check the caller's rights on the module first, then open their own
 * RailwayDbDataContext for that one request. Writes follow a fixed order: validate, normalise,
 * call SubmitChanges, then record an operation log entry carrying moduleCode and tableName. Every
 * endpoint catches all exceptions and returns an HTTP 200 error body tagged "BDProject.<method>";
 * a missing record returns NotFound instead.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Project
{
    /// <summary>
    /// GET, PUT, PATCH and DELETE all share the "{id}" route and are told apart only by HTTP verb.
    /// The listing routes end in a literal segment, so they do not clash with "{id}". moduleCode
    /// drives the permission checks, the log module and the error tags; tableName is only written
    /// into log entries.
    /// </summary>
    [RoutePrefix("api/v1/BDProject")]
    public class BDProjectController : BaseApiController
    {
        /// <summary>
        /// 模块编码
        /// </summary>
        private static readonly string moduleCode = "BDProject";
        /// <summary>
        /// 表名
        /// </summary>
        private static readonly string tableName = "rstb_BDProject";
        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            // Builds the page's setup data: the caller's action tags for this module, the ComType
            // dictionary entries and a short list of XM projects.
            try
            {
                // The full action list is returned so the client can decide which operations to
                // offer, but only the Browse tag is needed to enter.
                List<string> actionList = AccountHandle.ModuleHandle(moduleCode);

                if (!actionList.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The indexer below throws KeyNotFoundException if the result has no ComType
                // entry; the catch turns that into a SystemError response.
                Dictionary<string, List<Dictionary<string, string>>> dictDict = Sys.DictController.GetDictByTypeCode(AppDictType.ComType);


                Dictionary<string, object> returnDict = new Dictionary<string, object>
                {
                    { "action", actionList },
                    { "comtype", dictDict[AppDictType.ComType] }
                };

                // The "xmlist" entry holds whatever ValueNameViewModel items this helper returns
                // for the argument given.
                List<ValueNameViewModel> xmList = XMProjectController.LiteListByXMIdAndName(2);

                returnDict.Add("xmlist", xmList);

                return Ok(ResponseHelper.OkData(returnDict));
            }
            catch (Exception ex)
            {
                // Failures from the permission lookup, the dictionary lookup or the project list
                // all end here, still as an HTTP 200 response with an error body.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Initialize", ex.Message));
            }
        }

        /// <summary>
        /// 根据项目ID获取轻量级标段列表
        /// </summary>
        /// <param name="xmId"></param>
        /// <returns></returns>
        [HttpGet, Route("{xmId}/LiteListByXMId")]
        public IHttpActionResult LiteListByXMId([FromUri]Guid xmId, [FromUri]string bdTypeCode)
        {
            // Returns (bdId, bdCode, bdTypeCode) triples for one project, optionally narrowed to
            // one type code; no matches gives an empty list, not NotFound.
            try
            {
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The query stays deferred, so the optional filter below is added to the same
                    // SQL statement rather than applied in memory.
                    var query = db.rstb_BDProject.Where(t => t.xmId == xmId);
                    // A blank or missing bdTypeCode returns every type; a non-blank value must
                    // match exactly, with no trimming or case change.
                    if (!string.IsNullOrWhiteSpace(bdTypeCode))
                    {
                        query = query.Where(t => t.bdTypeCode == bdTypeCode);
                    }

                    // ToList runs the query while the context is still open; enumerating later,
                    // after the using block, would fail.
                    List<cs<Guid, string, string>> returnValue =
                        query.Select(t => new cs<Guid, string, string>(t.bdId, t.bdCode, t.bdTypeCode))
                            .ToList();

                    return Ok(ResponseHelper.OkData(returnValue));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.LiteListByXMId", ex.Message));
            }
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<BDProjectQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]BDProjectQueryParamModel param)
        {
            // pageSize and pageIndex are bound from the route segments, and the filter fields are
            // bound from the query string into one param object.
            try
            {
                // Validation runs before the permission check, so invalid input gets a validation
                // error body even when the caller lacks Browse.
                if (param == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(this.ModelState));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The always-true Where gives an IQueryable starting point that each optional
                    // filter below can narrow.
                    var query = db.rsview_BDProject.Where(t => true);

                    // urlArgs rebuilds the applied filters as a query string for the paging links.
                    // The first filter gets "?" and later ones get "&"; for example, an xmId and
                    // bdCode "A1" give "?xmId=<guid>&bdCode=A1".
                    string urlArgs = string.Empty;

                    // Guid.Empty means no project filter.
                    if (param.xmId != Guid.Empty)
                    {
                        query = query.Where(t => t.projectXMId == param.xmId);
                        urlArgs += $"{(urlArgs.Length > 0 ? "&" : "?")}xmId={param.xmId}";
                    }
                    if (!string.IsNullOrWhiteSpace(param.bdTypeCode))
                    {
                        query = query.Where(t => t.bdTypeCode == param.bdTypeCode);
                        urlArgs += $"{(urlArgs.Length > 0 ? "&" : "?")}bdTypeCode={param.bdTypeCode}";
                    }
                    if (!string.IsNullOrWhiteSpace(param.bdCode))
                    {
                        // Contains becomes a SQL LIKE substring match. The search text is not
                        // upper-cased, unlike codes stored by Insert and Update.
                        query = query.Where(t => t.bdCode.Contains(param.bdCode));
                        urlArgs += $"{(urlArgs.Length > 0 ? "&" : "?")}bdCode={param.bdCode}";
                    }

                    // Ordering by project and then code gives a fixed row order, so consecutive
                    // pages neither skip nor repeat rows. A null company name becomes an empty
                    // string.
                    var order = query.OrderBy(t => t.projectXMId).ThenBy(t => t.bdCode)
                        .Select(t => new BDProjectQueryViewModel
                        {
                            bdId = t.bdId,
                            xmId = t.projectXMId,
                            xmName = t.projectXMName,
                            bdTypeCode = t.bdTypeCode,
                            bdTypeName = t.bdTypeName,
                            bdCode = t.bdCode,
                            gpsIsValid = t.gpsIsValid,
                            comName = t.comXMName ?? "",
                            createTime = t.createTime
                        });

                    // pageIndex counts from 1: pageSize 20 with pageIndex 3 skips 40 rows and
                    // returns rows 41–60.
                    List<BDProjectQueryViewModel> queryValue = order.Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).ToList();

                    // The {0} and {1} placeholders sit in the pageSize and pageIndex positions of
                    // this route, with the filter string appended after them.
                    string baseResourceLink = "/api/v1/BDProject/{0}/{1}/ListByPage" + urlArgs;

                    // order.Count() runs a second query that counts every filtered row, not just
                    // the current page, to give the total.
                    var retValue = new returnOkListModel<List<BDProjectQueryViewModel>>(order.Count(), param.pageSize, param.pageIndex, baseResourceLink, queryValue);

                    return Ok(ResponseHelper<List<BDProjectQueryViewModel>>.OkListData(retValue));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.ListByPage", ex.Message));
            }
        }

        /// <summary>
        /// 根据ID获取信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet, Route("{id}")]
        [ResponseType(typeof(returnOkModel<BDProjectViewModel>))]
        public IHttpActionResult Info(Guid id)
        {
            // Needs the View right. Reads from rsview_BDProject, which supplies the project,
            // company and type names together with the section fields.
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // FirstOrDefault returns null when no row has this id; that case is handled
                    // just below.
                    BDProjectViewModel retValue = db.rsview_BDProject.Where(t => t.bdId == id).Select(t => new BDProjectViewModel
                    {
                        bdId = t.bdId,
                        bdCode = t.bdCode,
                        bdName = t.bdName,
                        bdTypeCode = t.bdTypeCode,
                        bdTypeName = t.bdTypeName,
                        comName = t.comXMName,
                        createName = t.createName,
                        createTime = t.createTime,
                        gpsIsValid = t.gpsIsValid,
                        latitude = t.latitude,
                        longitude = t.longitude,
                        xmId = t.projectXMId,
                        xmCode = t.projectXMCode,
                        xmName = t.projectXMName
                    }).FirstOrDefault();

                    if (retValue == null)
                    {
                        // Apart from the error bodies, this is the only non-200 outcome of this
                        // endpoint.
                        return NotFound();
                    }

                    return Ok(ResponseHelper<BDProjectViewModel>.OkData(retValue));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Info", ex.Message));
            }
        }

        /// <summary>
        /// 添加新标段
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost, Route("")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromBody] BDProjectBindingModel model)
        {
            // The checks run in a fixed order (project exists, code is unused, type code is
            // known), and the first one that fails decides the error returned.
            try
            {
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(this.ModelState));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The parent project must exist in rstb_XMProject before a section can refer
                    // to it.
                    int count = db.rstb_XMProject.Count(t => t.projectXMId == model.xmId);
                    if (count == 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "对应的工程项目不存在"));
                    }

                    // Codes are stored trimmed and upper-cased, and the duplicate check uses that
                    // form. For example, " a1 " becomes "A1" and collides with an existing "A1".
                    string bdCode = model.bdCode.Trim().ToUpper();

                    // Codes only need to be unique within one project; the same code may appear
                    // under a different xmId.
                    count = db.rstb_BDProject.Count(t => t.xmId == model.xmId && t.bdCode == bdCode);
                    if (count > 0)
                    {
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "标段编码[bdCode]"));
                    }

                    // The type code must be a key of the cached ComType dictionary. Its value is
                    // copied into bdTypeName, so the stored name is a snapshot taken at insert
                    // time.
                    Dictionary<string, string> dict = CacheHelper.GetAppDict(AppDictType.ComType);
                    if (!dict.Keys.Contains(model.bdTypeCode))
                    {
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "标段分类编码[bdTypeCode]"));
                    }

                    // The creator name comes from the current session account rather than from the
                    // request body.
                    string accountName = SessionHelper.GetAccountSession().accountName;

                    // The key is generated here, not by the database, so the same value can go
                    // into the row, the log and the response.
                    Guid primaryKeyValue = Guid.NewGuid();

                    // Any gpsIsValid other than 1 is stored as 0 and zeroes both coordinates. For
                    // example, gpsIsValid 2 with latitude 30 is saved as 0, 0, 0.
                    rstb_BDProject addData = new rstb_BDProject
                    {
                        bdId = primaryKeyValue,
                        bdTypeCode = model.bdTypeCode,
                        bdTypeName = dict[model.bdTypeCode],
                        bdCode = bdCode,
                        bdName = model.bdName.Trim(),
                        xmId = model.xmId,
                        gpsIsValid = model.gpsIsValid != 1 ? (byte)0 : (byte)1,
                        latitude = model.gpsIsValid != 1 ? 0 : model.latitude,
                        longitude = model.gpsIsValid != 1 ? 0 : model.longitude,
                        createName = accountName,
                        createTime = DateTime.Now
                    };

                    db.rstb_BDProject.InsertOnSubmit(addData);
                    // The row is committed before the log entry is written, so a failed insert
                    // leaves no log entry behind.
                    db.SubmitChanges();

                    //添加操作日志
                    operationLog log = new operationLog();
                    log.primaryKey = primaryKeyValue.ToString();
                    log.authorityTag = RsTag.Add;
                    log.moduleCode = moduleCode;
                    log.tableName = tableName;
                    log.opContent = $"添加项目新标段：{bdCode}[{primaryKeyValue}]";
                    LogHelper.Operation(log);

                    // The client receives the new bdId wrapped in returnDataKey.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(primaryKeyValue)));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Insert", ex.Message));
            }
        }

        /// <summary>
        /// 更新标段
        /// </summary>
        /// <param name="id"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut, Route("{id}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(Guid id, [FromBody] BDProjectBaseBindingModel model)
        {
            // Needs the Edit right. Code, name, GPS flag and coordinates can change, but the
            // parent project cannot.
            try
            {
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(this.ModelState));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The loaded entity is tracked by the context, so the property assignments
                    // below are what SubmitChanges later writes.
                    var phData = db.rstb_BDProject.Where(t => t.bdId == id).FirstOrDefault();
                    if (phData == null)
                    {
                        return NotFound();
                    }

                    // The duplicate check leaves out this row and uses the stored xmId, because
                    // the model has no way to move the section to another project.
                    string bdCode = model.bdCode.Trim().ToUpper();
                    int count = db.rstb_BDProject.Count(t => t.bdId != id && t.xmId == phData.xmId && t.bdCode == bdCode);
                    if (count > 0)
                    {
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "标段编码[bdCode]"));
                    }

                    // Each field is compared before it is assigned, so every detail entry records
                    // the old and new value. For example, bdName "Old" changed to "New" gives
                    // exactly one entry.
                    List<rstb_sysOperationLogDetails> fieldLogs = new List<rstb_sysOperationLogDetails>();
                    if (phData.bdCode != bdCode) fieldLogs.Add(new rstb_sysOperationLogDetails { fieldKey = "bdCode", fieldName = "标段编码", prevValue = phData.bdCode, afterValue = bdCode });
                    phData.bdCode = bdCode;
                    if (phData.bdName != model.bdName.Trim()) fieldLogs.Add(new rstb_sysOperationLogDetails { fieldKey = "bdName", fieldName = "标段说明", prevValue = phData.bdName, afterValue = model.bdName.Trim() });
                    phData.bdName = model.bdName.Trim();
                    // gpsIsValid and the coordinates are stored as sent; Insert's forcing to 0 or
                    // 1 and zeroing of coordinates are not applied here.
                    if (phData.gpsIsValid != model.gpsIsValid) fieldLogs.Add(new rstb_sysOperationLogDetails { fieldKey = "gpsIsValid", fieldName = "是否设置定位", prevValue = phData.gpsIsValid.ToString(), afterValue = model.gpsIsValid.ToString() });
                    phData.gpsIsValid = model.gpsIsValid;
                    if (phData.latitude != model.latitude) fieldLogs.Add(new rstb_sysOperationLogDetails { fieldKey = "latitude", fieldName = "纬度", prevValue = phData.latitude.ToString(), afterValue = model.latitude.ToString() });
                    phData.latitude = model.latitude;
                    if (phData.longitude != model.longitude) fieldLogs.Add(new rstb_sysOperationLogDetails { fieldKey = "longitude", fieldName = "经度", prevValue = phData.longitude.ToString(), afterValue = model.longitude.ToString() });
                    phData.longitude = model.longitude;

                    // When nothing differs, nothing is written or logged, yet the caller still
                    // gets Ok, so repeating the same PUT has no further effect.
                    if (fieldLogs.Count > 0)
                    {
                        db.SubmitChanges();

                        //添加操作日志
                        operationLog log = new operationLog();
                        log.primaryKey = id.ToString();
                        log.authorityTag = RsTag.Edit;
                        log.moduleCode = moduleCode;
                        log.tableName = tableName;
                        log.opContent = $"修改标段：{bdCode}[{id}]";
                        log.fieldLogs = fieldLogs;
                        LogHelper.Operation(log);
                    }

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Update", ex.Message));
            }
        }

        /// <summary>
        /// PATCH on the same route only replaces the coordinates and always marks the location as
        /// set, using the Edit right.
        /// </summary>
        [HttpPatch, Route("{id}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateGPS(Guid id, [FromBody] GPS model)
        {
            try
            {
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(this.ModelState));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    var phData = db.rstb_BDProject.Where(t => t.bdId == id).FirstOrDefault();
                    if (phData == null)
                    {
                        return NotFound();
                    }

                    List<rstb_sysOperationLogDetails> fieldLogs = new List<rstb_sysOperationLogDetails>();
                    if (phData.latitude != model.latitude) fieldLogs.Add(new rstb_sysOperationLogDetails { fieldKey = "latitude", fieldName = "纬度", prevValue = phData.latitude.ToString(), afterValue = model.latitude.ToString() });
                    phData.latitude = model.latitude;
                    if (phData.longitude != model.longitude) fieldLogs.Add(new rstb_sysOperationLogDetails { fieldKey = "longitude", fieldName = "经度", prevValue = phData.longitude.ToString(), afterValue = model.longitude.ToString() });
                    phData.longitude = model.longitude;
                    // gpsIsValid is forced to 1 without a field log entry, even when it was 0
                    // before.
                    phData.gpsIsValid = 1;

                    // Unlike Update, this always submits and logs, even when both coordinates are
                    // unchanged and fieldLogs is empty.
                    db.SubmitChanges();

                    //添加操作日志
                    operationLog log = new operationLog();
                    log.primaryKey = id.ToString();
                    log.authorityTag = RsTag.Edit;
                    log.moduleCode = moduleCode;
                    log.tableName = tableName;
                    log.opContent = $"更新标段GPS：{phData.bdCode}[{id}]";
                    log.fieldLogs = fieldLogs;
                    LogHelper.Operation(log);

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.UpdateGPS", ex.Message));
            }
        }

        /// <summary>
        /// 根据主键删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpDelete, Route("{id}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid id)
        {
            // Needs the Delete right. Refuses while any project still refers to this section, and
            // otherwise removes the section together with its person and company links.
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    var delData = db.rstb_BDProject.Where(t => t.bdId == id).FirstOrDefault();
                    if (delData == null)
                    {
                        return NotFound();
                    }

                    // The section counts as in use if it appears in any of the seven role columns
                    // of rstb_Project.
                    int count = db.rstb_Project.Where(t => t.JcbId == id || t.JdbId == id || t.JlbId == id || t.JsbId == id || t.SgbId == id || t.SjbId == id || t.ZxbId == id).Select(t => t.projectId).Count();
                    if (count > 0)
                    {
                        // The general catch below also catches this exception, so the caller
                        // receives a SystemError body carrying this message.
                        throw new CustomExistenceException("该标段下已有单项工程");
                    }

                    // Person and company link rows are matched on both the section's xmId and its
                    // bdId, and are only queued here.
                    var delPersonBDList = db.rstb_XMPersonBD.Where(t => t.xmId == delData.xmId && t.bdId == id).ToList();
                    if (delPersonBDList.Count > 0)
                    {
                        db.rstb_XMPersonBD.DeleteAllOnSubmit(delPersonBDList);
                    }

                    var delComBDList = db.rstb_XMComBD.Where(t => t.xmId == delData.xmId && t.bdId == id).ToList();
                    if (delComBDList.Count > 0)
                    {
                        db.rstb_XMComBD.DeleteAllOnSubmit(delComBDList);
                    }

                    db.rstb_BDProject.DeleteOnSubmit(delData);

                    // One SubmitChanges sends the link deletions and the section deletion
                    // together, and LINQ to SQL runs them in a single transaction.
                    db.SubmitChanges();

                    //添加操作日志
                    operationLog log = new operationLog();
                    log.primaryKey = id.ToString();
                    log.authorityTag = RsTag.Delete;
                    log.moduleCode = moduleCode;
                    log.tableName = tableName;
                    // delData is still held in memory after the delete, so its code can still be
                    // used in the log text.
                    log.opContent = $"删除标段：{delData.bdCode}[{id}]";
                    LogHelper.Operation(log);

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Delete", ex.Message));
            }
        }

        /// <summary>
        /// 操作日志
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("{id}/OperationLog")]
        public IHttpActionResult OperationLog(Guid id)
        {
            // Needs the View right. Returns the log list produced by OperationLogController
            // directly, without wrapping it in a ResponseHelper envelope.
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                var retValue = Sys.OperationLogController.ModuleLogList(moduleCode, id);

                return Ok(retValue);
            }
            catch (Exception ex)
            {
                // Only failures from the permission check or the log lookup reach this handler.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.OperationLog", ex.Message));
            }
        }
    }
}

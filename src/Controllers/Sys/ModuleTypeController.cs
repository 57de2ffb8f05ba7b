/*
 * Manages the tree of module categories in rstb_sysModuleType through REST endpoints for
 * initializing, listing, reading, inserting, updating and deleting categories and for reading
 * their operation log. Each endpoint checks the caller's right on the "ModuleType" module and
 * opens its own data context per request. Each row keeps a materialized path: the comma-joined,
 * upper-cased ids from the top ancestor down to itself. Insert builds that path from the parent's
 * path, and Update rebuilds it, along with its descendants' paths, when the parent changes. Writes
 * go through SubmitChanges and are then recorded with LogHelper.Operation, which the OperationLog
 * endpoint reads back by module code and id.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 模块分类。
    /// </summary>
    [RoutePrefix("api/v1/ModuleType")]
    public class ModuleTypeController : BaseApiController
    {
        static readonly string moduleCode = "ModuleType";
        /// <summary>
        /// Table name stored on each operation-log entry so the entry can be traced to this table.
        /// </summary>
        static readonly string tableName = "rstb_sysModuleType";

        /// <summary>
        /// 模块权限初始化。
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // Fetches every authority tag the caller holds on this module. Without Browse the
                // whole module is refused; otherwise the tag list is returned under "action" so
                // the client can decide which operations to offer.
                var tagList = AccountHandle.ModuleHandle(moduleCode);
                if (!tagList.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                var resActionDict = new Dictionary<string, object>(){
                    {"action",tagList }
                };

                return Ok(ResponseHelper.OkData(resActionDict));
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Initialize", ex.Message));
            }
        }

        /// <summary>
        /// ModuleType的GET列表接口。
        /// </summary>
        /// <returns>响应HTTP Action结果</returns>
        [HttpGet]
        [Route("")]
        [ResponseType(typeof(returnOkModel<List<ModuleTypeLiteViewModel>>))]
        public IHttpActionResult List()
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext rwdb = new RailwayDbDataContext())
                {
                    // Sorted by moduleTypeOrder and projected to the lite model, which omits order
                    // and path; the client rebuilds the hierarchy from moduleTypeParentId.
                    var dataList = rwdb.rstb_sysModuleType.OrderBy(t => t.moduleTypeOrder).Select(t => new ModuleTypeLiteViewModel
                    {
                        moduleTypeId = t.moduleTypeId,
                        moduleTypeParentId = t.moduleTypeParentId,
                        moduleTypeName = t.moduleTypeName
                    }).ToList();

                    return Ok(ResponseHelper<List<ModuleTypeLiteViewModel>>.OkData(dataList));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"ModuleType.List", ex.Message));
            }
        }

        /// <summary>
        /// ModuleType的GET单个实体接口。
        /// </summary>
        /// <param name="id">实体编号</param>
        /// <returns>响应HTTP Action结果</returns>
        [HttpGet]
        [Route("{id}")]
        [ResponseType(typeof(returnOkModel<ModuleTypeViewModel>))]
        public IHttpActionResult Info(Guid id)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext rwdb = new RailwayDbDataContext())
                {
                    // The id in the result comes from the route parameter, which equals the row's
                    // key because of the filter.
                    var dataModel = rwdb.rstb_sysModuleType.Where(t => t.moduleTypeId == id)
                        .Select(t => new ModuleTypeViewModel
                        {
                            moduleTypeId = id,
                            moduleTypeParentId = t.moduleTypeParentId,
                            moduleTypeName = t.moduleTypeName,
                            moduleTypeOrder = t.moduleTypeOrder
                        }).FirstOrDefault();
                    if (dataModel == null)
                    {
                        // A missing row yields a real 404 rather than an error payload inside a
                        // 200 response.
                        return NotFound();
                    }
                    return Ok(ResponseHelper<ModuleTypeViewModel>.OkData(dataModel));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"ModuleType.List", ex.Message));
            }
        }

        /// <summary>
        /// ModuleType的POST新增数据接口。
        /// </summary>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Insert([FromBody]ModuleTypeBindingModel entity)
        {
            try
            {
                // Here validation runs before the permission check, so an invalid body reports
                // validation errors even to a caller who lacks Add.
                if (entity == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext rwdb = new RailwayDbDataContext())
                {
                    var modulePath = string.Empty;
                    // A Guid.Empty parent marks a top-level category, whose path is only its own
                    // id.
                    if (entity.moduleTypeParentId != Guid.Empty)
                    {
                        // Example: a parent path "AAA" gives modulePath "AAA," and a new path
                        // "AAA,<new id>". A parent whose stored path is empty gets no comma, so
                        // the new path is just the id.
                        modulePath = rwdb.rstb_sysModuleType.Where(t => t.moduleTypeId == entity.moduleTypeParentId).Select(t => t.moduleTypePath).FirstOrDefault();
                        if (modulePath.Length > 0) modulePath += ",";
                    }
                    // The key is generated here rather than by the database so it can be placed in
                    // the path before the row is saved.
                    var id = Guid.NewGuid();
                    var dataModel = new rstb_sysModuleType()
                    {
                        moduleTypeId = id,
                        moduleTypeName = entity.moduleTypeName,
                        moduleTypeOrder = entity.moduleTypeOrder,
                        moduleTypeParentId = entity.moduleTypeParentId,
                        moduleTypePath = $"{modulePath}{id}".ToUpper()
                    };
                    rwdb.rstb_sysModuleType.InsertOnSubmit(dataModel);
                    rwdb.SubmitChanges();
                    // The log is written only after SubmitChanges succeeds; a failing insert jumps
                    // to the catch and leaves no log entry.
                    LogHelper.Operation(new operationLog()
                    {
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        primaryKey = dataModel.moduleTypeId.ToString(),
                        tableName = tableName,
                        opContent = $"新增模块分类：[{dataModel.moduleTypeId}]{entity.moduleTypeName}"
                    });
                    // The response carries only the new key, wrapped in returnDataKey.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(dataModel.moduleTypeId)));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"ModuleType.Insert", ex.Message));
            }
        }

        /// <summary>
        /// ModuleType的PUT更新数据接口。
        /// </summary>
        /// <param name="id">实体编号</param>
        /// <param name="entity">实体模型绑定</param>
        /// <returns>响应HTTP Action结果</returns>
        [HttpPut]
        [Route("{id}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(Guid id, [FromBody]ModuleTypeBindingModel entity)
        {
            // In this endpoint validation sits outside the try block, so it happens before the
            // permission check as in Insert.
            if (entity == null || !ModelState.IsValid)
            {
                return Ok(ResponseHelper.Error(ModelState));
            }
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext rwdb = new RailwayDbDataContext())
                {
                    var dataModel = rwdb.rstb_sysModuleType.Where(t => t.moduleTypeId == id).FirstOrDefault();
                    if (dataModel == null)
                    {
                        return NotFound();
                    }
                    // Each changed field is recorded with its old and new value, and unchanged
                    // fields add nothing. The list's length later decides whether anything is
                    // saved or logged.
                    var fieldLogList = new List<rstb_sysOperationLogDetails>();
                    if (dataModel.moduleTypeOrder != entity.moduleTypeOrder)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails() { fieldKey = "moduleTypeOrder", fieldName = "分类排序", prevValue = dataModel.moduleTypeOrder.ToString(), afterValue = entity.moduleTypeOrder.ToString() });
                        dataModel.moduleTypeOrder = entity.moduleTypeOrder;
                    }
                    if (dataModel.moduleTypeName != entity.moduleTypeName)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails() { fieldKey = "moduleTypeName", fieldName = "分类名称", prevValue = dataModel.moduleTypeName, afterValue = entity.moduleTypeName });
                        dataModel.moduleTypeName = entity.moduleTypeName;
                    }
                    // When the parent changes, this row's path is rebuilt and the paths stored
                    // on its descendants are rebased onto it.
                    if (dataModel.moduleTypeParentId != entity.moduleTypeParentId)
                    {
                        string modulePath = string.Empty;
                        if (entity.moduleTypeParentId != Guid.Empty)
                        {
                            modulePath = rwdb.rstb_sysModuleType.Where(t => t.moduleTypeId == entity.moduleTypeParentId).Select(t => t.moduleTypePath).FirstOrDefault();
                            if (modulePath.Length > 0) modulePath += ",";
                        }
                        // The old path is kept before being overwritten because it is the prefix
                        // used to find and rewrite the descendants.
                        var oldPath = dataModel.moduleTypePath;
                        dataModel.moduleTypePath = $"{modulePath}{id}".ToUpper();
                        if (!string.IsNullOrEmpty(oldPath))
                        {
                            // The trailing comma makes the prefix match only whole path
                            // components, so a row whose id merely begins with the same characters
                            // is not treated as a descendant.
                            var oldPrefix = oldPath + ",";
                            var descendantList = rwdb.rstb_sysModuleType.Where(t => t.moduleTypePath.StartsWith(oldPrefix)).ToList();
                            foreach (var child in descendantList)
                            {
                                // Substring keeps everything after the old path, including its
                                // leading comma. Example: old path "R,X" moved under parent path
                                // "P" becomes "P,X", and descendant "R,X,Y" becomes "P,X" + ",Y" =
                                // "P,X,Y".
                                child.moduleTypePath = dataModel.moduleTypePath + child.moduleTypePath.Substring(oldPath.Length);
                            }
                        }
                        // This log entry is built before moduleTypeParentId is assigned, so
                        // prevValue still holds the old parent.
                        fieldLogList.Add(new rstb_sysOperationLogDetails() { fieldKey = "moduleTypeParentId", fieldName = "上级分类ID", prevValue = dataModel.moduleTypeParentId.ToString(), afterValue = entity.moduleTypeParentId.ToString() });
                        dataModel.moduleTypeParentId = entity.moduleTypeParentId;
                    }
                    // When nothing differs, nothing is submitted or logged, but the caller still
                    // receives a success response.
                    if (fieldLogList.Count > 0)
                    {
                        // A single SubmitChanges writes the edited row together with every rebased
                        // descendant path.
                        rwdb.SubmitChanges();
                        LogHelper.Operation(new operationLog()
                        {
                            authorityTag = RsTag.Edit,
                            moduleCode = moduleCode,
                            primaryKey = dataModel.moduleTypeId.ToString(),
                            tableName = tableName,
                            opContent = $"更新模块分类：[{dataModel.moduleTypeId}]{entity.moduleTypeName}",
                            fieldLogs = fieldLogList,
                        });
                    }
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"ModuleType.Edit", ex.Message));
            }
        }

        /// <summary>
        /// ModuleType的DELETE删除数据接口。
        /// </summary>
        /// <param name="id">实体编号</param>
        /// <returns>响应HTTP Action结果</returns>
        [HttpDelete]
        [Route("{id}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid id)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext rwdb = new RailwayDbDataContext())
                {
                    // Only direct children are checked: rows naming this id as parent block the
                    // delete, as do modules assigned to this category, each case with its own
                    // message.
                    var moduleTypeList = rwdb.rstb_sysModuleType.Where(t => t.moduleTypeParentId == id).ToList();
                    if (moduleTypeList.Count != 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, "存在子分类，请删除所有子分类后删除"));
                    }
                    var moduleList = rwdb.rstb_sysModule.Where(t => t.moduleTypeId == id).ToList();
                    if (moduleList.Count != 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, "包含子模块，请删除所有子模块后删除"));
                    }
                    // The row is looked up only after the child checks, so an unknown id with no
                    // children reaches this point and returns 404.
                    var dataModel = rwdb.rstb_sysModuleType.Where(t => t.moduleTypeId == id).FirstOrDefault();
                    if (dataModel == null)
                    {
                        return NotFound();
                    }
                    rwdb.rstb_sysModuleType.DeleteOnSubmit(dataModel);
                    rwdb.SubmitChanges();
                    LogHelper.Operation(new operationLog()
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = id.ToString(),
                        tableName = tableName,
                        opContent = $"删除模块分类：[{id}]{dataModel.moduleTypeName}"
                    });
                    // The deleted entity is sent back in the response body; its values are still
                    // held in memory after the delete.
                    return Ok(ResponseHelper<rstb_sysModuleType>.OkData(dataModel));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"ModuleType.Delete", ex.Message));
            }
        }

        /// <summary>
        /// ModuleType的获取操作日志数据接口。
        /// </summary>
        /// <param name="id">实体编号</param>
        /// <returns>响应HTTP Action结果</returns>
        // 注意，此处使用RouteAttribute特性修改了api路由，必须使用/api/vx/ModuleType/{id}/OperationLog发起请求。
        [HttpGet]
        [Route("{id}/OperationLog")]
        public IHttpActionResult OperationLog(Guid id)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                // Reading the log needs only View on this module, and entries are fetched by this
                // module's code and the category id.
                var res = OperationLogController.ModuleLogList(moduleCode, id);
                return Ok(res);
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"ModuleType.OperationLog", ex.Message));
            }
        }
    }
}

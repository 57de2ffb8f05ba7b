/*
 * Web API endpoints for system modules: listing them, building a type/module tree, reading one
 * module, creating, updating and deleting modules, and keeping each module's authority tags in
 * step with role grants. Each action first checks the caller's rights on the "Module" code through
 * AccountHandle, then opens its own RailwayDbDataContext for that request. Writes are queued on
 * the context and committed by one SubmitChanges; only after that commit is an operationLog entry
 * written through LogHelper.Operation. Tags live in rstb_sysModuleAuthority, and role grants in
 * rstb_sysRoleAuthority are deleted whenever the tag they point to is removed. Exceptions come
 * back as HTTP 200 carrying a SystemError payload, while BadRequest and NotFound use real status
 * codes.
 */
using TaldaFen.Common;
using TaldaFen.Controllers;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// All routes hang off this prefix, e.g. GET api/v1/Module, GET/PUT/DELETE api/v1/Module/{id}
    /// and GET api/v1/Module/{id}/OperationLog.
    /// </summary>
    [RoutePrefix("api/v1/Module")]
    public class ModuleController : BaseApiController
    {
        /// <summary>
        /// Key for every authority check below, the prefix of error sources such as
        /// "Module.Insert", and the module code written to operation logs.
        /// </summary>
        private static readonly string moduleCode = "Module";
        /// <summary>
        /// Table name recorded in operation log entries; it is not used for queries.
        /// </summary>
        private static readonly string tableName = "rstb_sysModule";

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            // Gives the client page the caller's action tags for this module plus the full
            // authority list, so it can decide which controls to show.
            try
            {
                // 权限校验
                List<string> authorityTags = AccountHandle.ModuleHandle(moduleCode);

                // ModuleHandle returns the tags the current account holds for this module; without
                // Browse the caller gets a NoAuthority payload instead of data.
                if (!authorityTags.Contains(RsTag.Browse)) return Ok(ResponseHelper.NoAuthority());

                // Loaded only after the Browse check passes, so callers without Browse never see
                // the full authority list.
                List<Dictionary<string, string>> authorityList = AuthorityController.ListByDict();
                // "action" is what this caller may do here; "authority" is every defined
                // authority, used by the client when editing a module's tags.
                Dictionary<string, object> data = new Dictionary<string, object>
                {
                    {"action",authorityTags},
                    {"authority",authorityList}
                };
                // Wrapped in the same OkData envelope the other read actions use.
                return Ok(ResponseHelper.OkData(data));
            }
            catch (Exception e)
            {
                // The exception message is returned to the client with "Module.Initialize" as its
                // source.
                return Ok(ResponseHelper.SystemError(String.Format("{0}.Initialize", moduleCode), e.Message));
            }
        }


        /// <summary>
        /// 模块列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("")]
        [ResponseType(typeof(returnOkModel<List<ModuleLiteViewModel>>))]
        public IHttpActionResult ListModule()
        {
            // Flat module list for pickers; needs Browse rather than View.
            try
            {
                // 权限校验
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse)) return Ok(ResponseHelper.NoAuthority());

                // The context is disposed when the using block ends, including on the early return
                // below.
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Sorting by type and then by moduleOrder groups modules under their type in
                    // display order; only id, type and name are projected, so the query reads just
                    // those columns.
                    var list = db.rstb_sysModule.OrderBy(t => t.moduleTypeId).ThenBy(t => t.moduleOrder).Select(t => new ModuleLiteViewModel
                    {
                        moduleId = t.moduleId,
                        moduleTypeId = t.moduleTypeId,
                        moduleName = t.moduleName,
                    }).ToList();
                    // An empty table yields an empty list inside OkData, not NotFound.
                    return Ok(ResponseHelper<List<ModuleLiteViewModel>>.OkData(list));
                }
            }
            catch (Exception e)
            {
                // The error source names the action so the log shows which endpoint failed.
                return Ok(ResponseHelper.SystemError(String.Format("{0}.ListModule", moduleCode), e.Message));
            }
        }

        /// <summary>
        /// 模块列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("ListByzTree")]
        [ResponseType(typeof(returnOkModel<List<zTreeViewModel>>))]
        public IHttpActionResult ListByzTree()
        {
            // Builds a flat node list for a zTree widget, which links children to parents by
            // matching pId to id.
            try
            {
                // 权限校验
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse)) return Ok(ResponseHelper.NoAuthority());

                // Both queries below share this one context.
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Type nodes come first; a type's pId is its parent type id. isParent is set
                    // to true for every type, even one without modules, so the tree can still show
                    // it as a folder.
                    List<zTreeViewModel> nodes = db.rstb_sysModuleType.OrderBy(t => t.moduleTypeParentId).ThenBy(t => t.moduleTypeOrder).Select(t => new zTreeViewModel
                    {
                        id = t.moduleTypeId.ToString(),
                        pId = t.moduleTypeParentId.ToString(),
                        name = t.moduleTypeName,
                        isParent = true
                    }).ToList();
                    // Module nodes are leaves whose pId is their moduleTypeId, which hangs each
                    // module under its type node from the query above.
                    List<zTreeViewModel> moduleNodes = db.rstb_sysModule.OrderBy(t => t.moduleTypeId).ThenBy(t => t.moduleOrder).Select(t => new zTreeViewModel
                    {
                        id = t.moduleId.ToString(),
                        pId = t.moduleTypeId.ToString(),
                        name = t.moduleName,
                        isParent = false
                    }).ToList();
                    // Types and modules end up in one list; their ids come from different columns,
                    // so a clash between a type id and a module id would confuse the tree.
                    nodes.AddRange(moduleNodes);
                    // Returned flat; nesting is left to the client.
                    return Ok(ResponseHelper<List<zTreeViewModel>>.OkData(nodes));
                }
            }
            catch (Exception e)
            {
                // Same error envelope as the other actions, tagged "Module.ListByzTree".
                return Ok(ResponseHelper.SystemError(String.Format("{0}.ListByzTree", moduleCode), e.Message));
            }
        }


        /// <summary>
        /// 查询单个对象
        /// </summary>
        /// <param name="id">模块ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{id}")]
        [ResponseType(typeof(returnOkModel<ModuleViewModel>))]
        public IHttpActionResult Info(Guid id)
        {
            // Reading a single module needs View, a stricter tag than Browse.
            try
            {
                // 权限校验
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View)) return Ok(ResponseHelper.NoAuthority());

                // The module row and its tags are read in two queries on this context.
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The projection leaves out moduleId because the caller already supplied it.
                    var model = db.rstb_sysModule.Where(t => t.moduleId == id).Select(t => new ModuleViewModel
                    {
                        moduleTypeId = t.moduleTypeId,
                        moduleName = t.moduleName,
                        moduleCode = t.moduleCode,
                        moduleDescription = t.moduleDescription,
                        moduleOrder = t.moduleOrder,
                        moduleUrl = t.moduleUrl,
                        isMenu = t.isMenu,
                        isEnable = t.isEnable
                    }).FirstOrDefault();
                    // A missing id returns a real 404 rather than an error payload.
                    if (model == null) return NotFound();
                    
                    // Tags are stored one row per tag; a module with none yields an empty list.
                    var authorityTag = db.rstb_sysModuleAuthority.Where(t => t.moduleId == id).Select(t => t.authorityTag).ToList();
                    // Filled in after the projection because the tags come from a separate table.
                    model.authorityTag = authorityTag;

                    // The view model now holds both the module fields and its tag list.
                    return Ok(ResponseHelper<ModuleViewModel>.OkData(model));
                }
            }
            catch (Exception e)
            {
                // Failures in either query land here.
                return Ok(ResponseHelper.SystemError(String.Format("{0}.Info", moduleCode), e.Message));
            }
        }


        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Insert([FromBody]ModuleBindingModel model)
        {
            //验证参数
            if (!(model != null && ModelState.IsValid)) return BadRequest(ModelState);
            // Model validation runs before this try, so a missing or invalid body gets a 400 even
            // when the caller lacks Add permission.
            try
            {
                // 权限校验
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add)) return Ok(ResponseHelper.NoAuthority());

                // The Add permission check just above runs before any database work.
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The key is made here rather than by the database, so the tag rows below can
                    // reference it before anything is submitted.
                    Guid moduleId = Guid.NewGuid();
                    //赋值
                    rstb_sysModule item = new rstb_sysModule
                    {
                        moduleId = moduleId,
                        moduleCode = model.moduleCode,
                        moduleDescription = model.moduleDescription,
                        moduleName = model.moduleName,
                        moduleOrder = model.moduleOrder,
                        moduleTypeId = model.moduleTypeId,
                        moduleUrl = model.moduleUrl,
                        isEnable = model.isEnable,
                        isMenu = model.isMenu,
                    };
                    //插入

                    db.rstb_sysModule.InsertOnSubmit(item);

                    // Tags are optional on insert; a null, empty or whitespace string adds none.
                    if (!string.IsNullOrWhiteSpace(model.authorityTag))
                    {
                        // Only the whole string is trimmed. " add, edit " splits into "add" and "
                        // edit", and the second keeps its leading space.
                        var authorityTag = model.authorityTag.Trim().Split(',');
                        // Collects the tag rows so they can be queued together.
                        var authorityList =new List<rstb_sysModuleAuthority>() ;
                        // Duplicate tags in the input each produce their own row.
                        foreach (var tag in authorityTag)
                        {
                            // Tags are upper-cased on the way in, so "browse" is stored as
                            // "BROWSE"; Update and AuthorityTag compare against upper-case values.
                            authorityList.Add(new rstb_sysModuleAuthority
                                {
                                    authorityTag = tag.ToUpper(),
                                    moduleId = moduleId
                                });
                        }
                        // Rows are queued only when the list has entries.
                        if (authorityList.Count > 0)
                        {
                            // The tag rows are only queued here; nothing is written yet.
                            db.rstb_sysModuleAuthority.InsertAllOnSubmit(authorityList);
                        }
                    }


                    // The module row and its tag rows are committed together; if this throws, the
                    // log below is not written.
                    db.SubmitChanges();

                    // The log text puts the id in brackets before the name, e.g.
                    // "新增模块：[<guid>]Users".
                    operationLog log = new operationLog
                    {
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        primaryKey = moduleId.ToString(),
                        tableName = tableName,
                        opContent = String.Format("新增模块：[{1}]{0}", model.moduleName, moduleId)
                    };
                    // Logging happens only after a successful commit.
                    LogHelper.Operation(log);

                    // The new id is returned so the client can open the new record.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(moduleId)));
                }
            }
            catch (Exception e)
            {
                // Errors from the insert or commit come back under "Module.Insert".
                return Ok(ResponseHelper.SystemError(String.Format("{0}.Insert", moduleCode), e.Message));
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="id"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{id}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(Guid id, [FromBody]ModuleBindingModel model)
        {
            //验证参数
            if (!(model != null && ModelState.IsValid)) return BadRequest(ModelState);
            // As in Insert, body validation has already run before this try.
            try
            {
                // 权限校验
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit)) return Ok(ResponseHelper.NoAuthority());

                // The module update and all tag changes share this context and are committed
                // together.
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The row is tracked by the context, so the assignments below become an UPDATE
                    // on submit.
                    var item = db.rstb_sysModule.Where(t => t.moduleId == id).FirstOrDefault();
                    //验证是否存在
                    if (item == null) return NotFound();
                    //赋值
                    item.moduleCode = model.moduleCode;
                    // Every field is overwritten from the body; fields missing from the body are
                    // written as their default values.
                    item.moduleDescription = model.moduleDescription;
                    item.moduleName = model.moduleName;
                    item.moduleOrder = model.moduleOrder;
                    item.moduleTypeId = model.moduleTypeId;
                    item.moduleUrl = model.moduleUrl;
                    item.isEnable = model.isEnable;
                    item.isMenu = model.isMenu;

                    // There is no null check here: a null authorityTag throws, and the catch
                    // returns it as a system error. An empty string splits to one empty tag. The
                    // tags are upper-cased but not trimmed.
                    var newAuth = model.authorityTag.ToUpper().Split(',');
                    // These are the module's current tag rows, kept as entities so they can be
                    // deleted directly.
                    var oldAuth = db.rstb_sysModuleAuthority.Where(t => t.moduleId == id).ToList();
                    // Only the tag strings, used for membership tests.
                    var oldData = oldAuth.Select(t => t.authorityTag).ToList();
                    // New tags that are not stored yet.
                    var inserAuth = new List<rstb_sysModuleAuthority>();
                    // Example: stored {BROWSE, ADD} and input "browse,edit" give newAuth {BROWSE,
                    // EDIT}; EDIT is queued for insert and ADD for delete.
                    foreach (var tag in newAuth)
                    {
                        // oldData is not updated inside the loop, so a tag repeated in the input
                        // is queued once for each time it appears.
                        if (!oldData.Contains(tag.ToUpper()))
                        {
                            // The row uses the route id, not a new key.
                            inserAuth.Add(new rstb_sysModuleAuthority
                            {
                                authorityTag = tag.ToUpper(),
                                moduleId = id
                            });
                        }
                    }

                    // Tag rows that are no longer wanted.
                    var deltags = new List<rstb_sysModuleAuthority>();
                    // The same tags as strings, for the role grant query below.
                    var deltag = new List<string>();
                    // Stored tags are compared against the upper-cased input, which matches tags
                    // saved upper-case by Insert and this method.
                    foreach (var tag in oldAuth)
                    {
                        // A stored tag missing from the new list is queued for removal.
                        if (!newAuth.Contains(tag.authorityTag.ToString()))
                        {
                            // Kept as the entity so it can be deleted directly.
                            deltags.Add(tag);
                            // Collected as a string for the role grant lookup.
                            deltag.Add(tag.authorityTag);
                        }
                    }
                    // Role grants are handled only when something is being removed.
                    if (deltags.Count > 0)
                    {
                        // Finds every role grant for this module that uses a removed tag, so no
                        // role keeps a right the module no longer defines.
                        var roleAuth = db.rstb_sysRoleAuthority.Where(t => t.moduleId == id && deltag.Contains(t.authorityTag)).ToList();
                        // The role grants are queued for deletion first.
                        db.rstb_sysRoleAuthority.DeleteAllOnSubmit(roleAuth);
                        // The tag rows themselves are then queued for deletion.
                        db.rstb_sysModuleAuthority.DeleteAllOnSubmit(deltags);
                    }
                    // Inserts are queued only when there are new tags.
                    if (inserAuth.Count > 0)
                    {
                        // New tags are queued on the same context.
                        db.rstb_sysModuleAuthority.InsertAllOnSubmit(inserAuth);
                    }


                    // Field changes, removed grants, removed tags and new tags are all committed
                    // in this single call.
                    db.SubmitChanges();

                    // Logged as an Edit on the module, whether or not the tags changed.
                    operationLog log = new operationLog
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = id.ToString(),
                        tableName = tableName,
                        opContent = String.Format("更新模块：[{1}]{0}", model.moduleName, id)
                    };
                    // Written only after a successful commit.
                    LogHelper.Operation(log);

                    // A plain Ok is returned; the client already knows the id.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception e)
            {
                // Errors from parsing, queries or the commit are reported here.
                return Ok(ResponseHelper.SystemError(String.Format("{0}.Update", moduleCode), e.Message));
            }
        }

        /// <summary>
        /// 更新模块权限
        /// </summary>
        /// <param name="id">模块ID</param>
        /// <param name="authorityTag">权限标签，逗号分隔</param>
        /// <returns></returns>
        [NonAction]
        [HttpPut]
        [Route("{id}/AuthorityTag")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult AuthorityTag(Guid id, [FromBody]string authorityTag)
        {
            //验证参数
            if (string.IsNullOrWhiteSpace(authorityTag)) return BadRequest("模块权限参数错误");
            // NonAction stops Web API from routing requests to this method despite its Route
            // attribute, so it runs only when called directly. A blank tag string returns a 400
            // before any permission check.
            try
            {
                // 权限校验
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit)) return Ok(ResponseHelper.NoAuthority());

                // All reads and changes in this method share one context.
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The module row is read only to confirm it exists and is not changed.
                    rstb_sysModule module = db.rstb_sysModule.Where(t => t.moduleId == id).FirstOrDefault();
                    //验证是否存在
                    if (module == null) return NotFound();
                    //赋值
                    string[] newAuth = authorityTag.ToUpper().Split(',');
                    // The current tag rows, kept as entities so they can be deleted.
                    List<rstb_sysModuleAuthority> oldModuleAuth = db.rstb_sysModuleAuthority.Where(t => t.moduleId == id).ToList();
                    // Tag strings for comparison; the split input is already upper-case, so no
                    // further case folding is applied.
                    var oldData = oldModuleAuth.Select(t => t.authorityTag).ToList();
                    // Rows to add.
                    var inserAuth = new List<rstb_sysModuleAuthority>();
                    // Names of added tags, used in the log text.
                    var ins_tags = new List<string>();
                    // Stored tags are kept, missing ones are added, and stored tags not in the
                    // input are removed.
                    foreach (var tag in newAuth)
                    {
                        // As in Update, a tag repeated in the input is queued once per repetition.
                        if (!oldData.Contains(tag))
                        {
                            // New row for this module id.
                            inserAuth.Add(new rstb_sysModuleAuthority
                            {
                                authorityTag = tag,
                                moduleId = id
                            });
                            // Recorded for the log message.
                            ins_tags.Add(tag);
                        }
                    }

                    // Rows to remove.
                    var deltags = new List<rstb_sysModuleAuthority>();
                    // Names of removed tags, used for the role grant lookup and the log.
                    var del_tags = new List<string>();
                    // Checks each stored tag against the new list.
                    foreach (var tag in oldModuleAuth)
                    {
                        // The comparison is case-sensitive against the upper-cased input.
                        if (!newAuth.Contains(tag.authorityTag))
                        {
                            // Kept as the entity so it can be deleted.
                            deltags.Add(tag);
                            // Also recorded by name.
                            del_tags.Add(tag.authorityTag);
                        }
                    }
                    // Role grants are handled only when tags are removed.
                    if (deltags.Count > 0)
                    {
                        // Role grants tied to the removed tags go in the same commit.
                        var roleAuth = db.rstb_sysRoleAuthority.Where(t => t.moduleId == id && del_tags.Contains(t.authorityTag)).ToList();
                        // Queues the grant rows for deletion.
                        db.rstb_sysRoleAuthority.DeleteAllOnSubmit(roleAuth);
                        // Queues the tag rows for deletion.
                        db.rstb_sysModuleAuthority.DeleteAllOnSubmit(deltags);
                    }
                    // Queues new tags, if any.
                    if (inserAuth.Count > 0)
                    {
                        // Added to the same context.
                        db.rstb_sysModuleAuthority.InsertAllOnSubmit(inserAuth);
                    }
                    // When nothing changed, nothing is submitted and no log is written, but the
                    // caller still gets Ok.
                    if (deltags.Count > 0 || inserAuth.Count > 0)
                    {
                        // Grant removals, tag removals and tag inserts commit together.
                        db.SubmitChanges();

                        // The log entry is tagged RsTag.Add even for removals. With EDIT added and
                        // ADD removed, the text is "更新模块权限,新增[EDIT],删除[ADD]"; a side with no
                        // changes leaves its part out.
                        operationLog log = new operationLog
                        {
                            authorityTag = RsTag.Add,
                            moduleCode = moduleCode,
                            primaryKey = id.ToString(),
                            tableName = tableName,
                            opContent = String.Format("更新模块权限{0}{1}", ins_tags.Count > 0 ? ",新增" + "[" + string.Join(",", ins_tags) + "]" : "", del_tags.Count > 0 ? ",删除" + "[" + string.Join(",", del_tags) + "]" : "")
                        };
                        // Written only when something actually changed.
                        LogHelper.Operation(log);
                    }
                }
                // Returned whether or not anything changed.
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                // Any failure lands here with the "Module.AuthorityTag" source.
                return Ok(ResponseHelper.SystemError(String.Format("{0}.AuthorityTag", moduleCode), e.Message));
            }
        }



        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">模块ID</param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{id}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid id)
        {
            // Deleting needs the Delete tag.
            try
            {
                // 权限校验
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete)) return Ok(ResponseHelper.NoAuthority());

                // The dependent rows and the module are removed in one commit.
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The module is loaded first so its name is available for the log.
                    var item = db.rstb_sysModule.Where(t => t.moduleId == id).FirstOrDefault();


                    //验证是否存在
                    if (item == null) return NotFound();

                    // Role grants for this module are removed so none point at a module that no
                    // longer exists.
                    var roleAuth = db.rstb_sysRoleAuthority.Where(t => t.moduleId == id).ToList();
                    // Queued, not yet executed.
                    db.rstb_sysRoleAuthority.DeleteAllOnSubmit(roleAuth);

                    // The module's tag rows go as well.
                    var moduleAuth = db.rstb_sysModuleAuthority.Where(t => t.moduleId == id).ToList();
                    // Also queued.
                    db.rstb_sysModuleAuthority.DeleteAllOnSubmit(moduleAuth);

                    // The module row itself is queued last.
                    db.rstb_sysModule.DeleteOnSubmit(item);
                    // All three deletions commit together; if this throws, none of them is
                    // applied.
                    db.SubmitChanges();

                    // item is still in memory after the delete, so its moduleName can still go
                    // into the log text.
                    operationLog log = new operationLog
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = id.ToString(),
                        tableName = tableName,
                        opContent = String.Format("删除模块：[{1}]{0}", item.moduleName, id)
                    };
                    // Written only after the commit succeeds.
                    LogHelper.Operation(log);

                    // Plain Ok, with no data.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception e)
            {
                // Errors from the delete or commit are reported here.
                return Ok(ResponseHelper.SystemError(String.Format("{0}.Delete", moduleCode), e.Message));
            }
        }


        /// <summary>
        /// 操作日志
        /// </summary>
        /// <param name="id">模块ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{id}/OperationLog")]
        public IHttpActionResult OperationLog(Guid id)
        {
            // Reading a module's history needs View, the same tag as Info.
            try
            {
                // 权限校验
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View)) return Ok(ResponseHelper.NoAuthority());

                // The lookup is done elsewhere, filtered by this module code and the record id.
                var result = OperationLogController.ModuleLogList(moduleCode, id);

                // The result is passed on as-is, without the OkData wrapper the other reads use.
                return Ok(result);
            }
            catch (Exception e)
            {
                // Errors from the log lookup are reported with the "Module.OperationLog" source.
                return Ok(ResponseHelper.SystemError(String.Format("{0}.OperationLog", moduleCode), e.Message));
            }
        }
    }
}

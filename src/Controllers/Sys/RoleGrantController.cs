/*
 * Serves the role grant screen of a Web API, where each role is given authority tags per module.
 * Initialize returns the caller's own tags for this module together with lookup data: role groups,
 * roles, a flat module tree and the tags each module offers. ModuleAuthority replaces one role's
 * tags for a single module, while MultiModuleAuthority replaces every tag the role holds. Both
 * queue deletes and inserts on one data context, commit them with a single SubmitChanges and then
 * write an operation log keyed by the role id. ModuleAuthorityList and OperationLog read back a
 * role's current grants and its logged grant operations.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 角色授权
    /// </summary>
    [RoutePrefix("api/v1/RoleGrant")]
    public class RoleGrantController : BaseApiController
    {
        /// <summary>
        /// moduleCode is used for permission checks, as the log's module code and in error labels;
        /// tableName is only recorded in operation logs.
        /// </summary>
        static readonly string moduleCode = "RoleGrant";
        static readonly string tableName = "rstb_sysRoleAuthority";

        /// <summary>
        /// 初始权限和数据
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // Holds the tags the current account has on this module; only Browse is required
                // here, but the whole set is also returned to the client under "action".
                var action = AccountHandle.ModuleHandle(moduleCode);
                if (!action.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                List<Dictionary<string, string>> authority = AuthorityController.ListByDict();

                using (var db = new RailwayDbDataContext())
                {
                    // 角色分组
                    var rolegroup = (from t in db.rstb_sysRoleGroup
                                     where t.RoleGroupCode.ToUpper() != "SA"
                                     orderby t.RoleGroupOrder
                                     select new ValueNameViewModel
                                     {
                                         // Group ids are lowercased strings so they equal the pId
                                         // of roles below. Groups whose code is "SA" in any letter
                                         // case are dropped, but the role query has no such
                                         // filter, so roles of that group are still listed.
                                         value = t.RoleGroupId.ToString().ToLower(),
                                         name = t.RoleGroupName
                                     }).ToList();

                    // 角色列表
                    var roles = (from t in db.rstb_sysRole
                                 orderby t.roleGroupId, t.roleOrder
                                 select new ValueNameParentViewModel
                                 {
                                     // Roles are ordered by group and then by their own order, so
                                     // each group's roles come out together.
                                     id = t.roleId.ToString().ToLower(),
                                     pId = t.roleGroupId.ToString().ToLower(),
                                     name = t.roleName,
                                 }).ToList();

                    // 模块和模块分类
                    var modules = new List<zTreeViewModel>();
                    // Module types come first with isParent true, and modules are appended after
                    // them with isParent false. A module's pId is its type id in the same
                    // lowercase form, so the client can rebuild the tree from the flat list by
                    // matching pId to id.
                    modules = (from t in db.rstb_sysModuleType
                               orderby t.moduleTypeParentId, t.moduleTypeOrder
                               select new zTreeViewModel
                               {
                                   id = t.moduleTypeId.ToString().ToLower(),
                                   pId = t.moduleTypeParentId.ToString().ToLower(),
                                   name = t.moduleTypeName,
                                   isParent = true
                               }).ToList();
                    var modules2 = (from t in db.rstb_sysModule
                                    orderby t.moduleTypeId, t.moduleOrder
                                    select new zTreeViewModel
                                    {
                                        id = t.moduleId.ToString().ToLower(),
                                        pId = t.moduleTypeId.ToString().ToLower(),
                                        name = t.moduleName,
                                        isParent = false
                                    }).ToList();
                    modules.AddRange(modules2);

                    // 模块权限标签
                    var moduletags = (from t in db.rstb_sysModuleAuthority
                                      select new df<Guid, string>(t.moduleId, t.authorityTag)                                    
                                      ).ToList();

                    // These keys are the contract the client reads; renaming one breaks the screen
                    // that consumes it.
                    var ret = new Dictionary<string, object>();
                    ret.Add("action", action);
                    ret.Add("rolegroup", rolegroup);
                    ret.Add("roles", roles);
                    ret.Add("authority", authority);
                    ret.Add("modules", modules);
                    ret.Add("moduletags", moduletags);

                    return Ok(ResponseHelper.OkData(ret));
                }

            }
            catch (Exception e)
            {
                // Failures still produce an HTTP 200 result, with the error carried inside the
                // SystemError body and labelled with the module code and method name.
                return Ok(ResponseHelper.SystemError(moduleCode + ".Initialize", e.Message));
            }

        }

        /// <summary>
        /// 角色权限设置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("{roleId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ModuleAuthority([FromUri] Guid roleId, [FromBody] sysRoleModuleAuthorityTagsBindingModel model)
        {
            try
            {
                // A missing body counts as a validation error, so no further work is done.
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // Changing grants requires the Grant tag on this module.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Grant))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The role name is needed later for the log text, and a missing or empty name
                    // answers 404 before anything is deleted.
                    var rolename = db.rstb_sysRole.Where(t => t.roleId == roleId)
                        .Select(t => t.roleName).FirstOrDefault();
                    if (string.IsNullOrEmpty(rolename))
                    {
                        return NotFound();
                    }
                    // The module is checked the same way so no rows are written for an unknown
                    // module id.
                    var modulename = db.rstb_sysModule.Where(t => t.moduleId == model.moduleId)
                        .Select(t => t.moduleName).FirstOrDefault();
                    if (string.IsNullOrEmpty(modulename))
                    {
                        return NotFound();
                    }

                    // Only rows for this role and this module are removed, and grants on other
                    // modules stay as they are. Nothing reaches the database until SubmitChanges.
                    List<rstb_sysRoleAuthority> entityForDelete = db.rstb_sysRoleAuthority.Where(t => t.roleId == roleId && t.moduleId==model.moduleId).ToList();
                    db.rstb_sysRoleAuthority.DeleteAllOnSubmit(entityForDelete);

                    // An empty or whitespace tag string leaves only the delete, which clears the
                    // role's tags for this module.
                    if (!string.IsNullOrWhiteSpace(model.authorityTag))
                    {
                        List<rstb_sysRoleAuthority> entityForInsert = new List<rstb_sysRoleAuthority>();
                        // Example: "browse,,Edit" splits into "browse", "" and "Edit". The blank
                        // entry is skipped, and the rows stored are "BROWSE" and "EDIT".
                        string[] tags = model.authorityTag.Split(new char[] { ',' });
                        foreach (var tag in tags)
                        {
                            if (string.IsNullOrWhiteSpace(tag))
                            {
                                continue;
                            }
                            entityForInsert.Add(new rstb_sysRoleAuthority{
                                authorityTag=tag.ToUpper() ,
                                moduleId = model.moduleId,
                                roleId = roleId
                            }
                            );
                        }

                        db.rstb_sysRoleAuthority.InsertAllOnSubmit(entityForInsert);
                    }

                    // One SubmitChanges applies the queued deletes and inserts together.
                    db.SubmitChanges();
                    // The log is written only after the commit succeeds. It records role name,
                    // module name and the tag string exactly as it was submitted, not in upper
                    // case.
                    LogHelper.Operation(new operationLog
                    {
                        authorityTag = RsTag.Grant,
                        moduleCode = moduleCode,
                        primaryKey = roleId.ToString(),
                        tableName = tableName,
                        opContent = string.Format("角色授权：[{1}][{2}]{0}", model.authorityTag,rolename,modulename)
                    });

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError(moduleCode + ".ModuleAuthority", e.Message));
            }
        }

        /// <summary>
        /// 角色权限设置
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("{roleId}/MultiModuleAuthority")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult MultiModuleAuthority([FromUri]  Guid roleId,[FromBody] List<sysRoleModuleAuthorityTagBindingModel> list)
        {
            // No try/catch wraps this method, so this exception and any database error propagate
            // to the caller's pipeline instead of becoming a SystemError result.
            if (list==null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

             // Uses the same Grant requirement as ModuleAuthority.
             if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Grant))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // A missing role answers 404 before its existing grants are deleted.
                    var rolename = db.rstb_sysRole.Where(t => t.roleId == roleId)
                        .Select(t => t.roleName).FirstOrDefault();
                    if (string.IsNullOrEmpty(rolename))
                    {
                        return NotFound();
                    }

                    // Every row of the role is removed across all modules, so the list must be the
                    // complete new set. An empty list clears all of the role's authority.
                    List<rstb_sysRoleAuthority> entityForDelete = db.rstb_sysRoleAuthority.Where(t => t.roleId == roleId).ToList();
                    db.rstb_sysRoleAuthority.DeleteAllOnSubmit(entityForDelete);

                    if (list.Count>0)
	                    {
                        List<rstb_sysRoleAuthority> entityForInsert = new List<rstb_sysRoleAuthority>();
                        foreach (var item in list)
	                        {
                            // Items with a blank tag or an empty module id are skipped. Tags are
                            // stored as given, without splitting or upper-casing, and module ids
                            // are not checked against the module table.
                            if (string.IsNullOrWhiteSpace(item.authorityTag) ||item.moduleId== Guid.Empty )
	                                {
		                        continue;
		                            }
                            entityForInsert.Add(new rstb_sysRoleAuthority{
                                authorityTag=item.authorityTag  ,
                                moduleId = item.moduleId,
                                roleId = roleId
                                });
	                        }
                        db.rstb_sysRoleAuthority.InsertAllOnSubmit(entityForInsert);
	                    }

                    // Deletes and inserts commit together here, so a failure in either leaves the
                    // old grants in place.
                    db.SubmitChanges();
                    // Only the role name is logged, because the grant may span many modules.
                    LogHelper.Operation(new operationLog
                    {
                        authorityTag = RsTag.Grant,
                        moduleCode = moduleCode,
                        primaryKey = roleId.ToString(),
                        tableName = tableName,
                        opContent = string.Format("角色授权：{0}", rolename)
                    });

                    return Ok(ResponseHelper.Ok());
                }
           
        }

        /// <summary>
        /// 指定角色授权情况获取
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{roleId}")]
        public IHttpActionResult ModuleAuthorityList([FromUri] Guid roleId)
        {
            // Reading a role's grants needs the Grant tag, not Browse or View.
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Grant))
            {
                return Ok(ResponseHelper.NoAuthority());
            }

            using (RailwayDbDataContext db = new RailwayDbDataContext())
            {
                //指定角色授权情况
                var tags = (from t in db.rstb_sysRoleAuthority
                         where t.roleId == roleId
                         select new df<Guid, string>(t.moduleId, t.authorityTag)
                         ).ToList();

                return Ok(ResponseHelper.OkData(tags));
            }
        }

        /// <summary>
        /// 指定角色操作日志
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{roleId}/OperationLog")]
        public IHttpActionResult OperationLog(Guid roleId)
        {
            try
            {
                // Viewing the log needs only the View tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Logs are looked up by module code and role id, which matches the primaryKey
                // written by both grant actions. The result is returned as it is, without an
                // OkData wrapper.
                var ret = OperationLogController.ModuleLogList(moduleCode, roleId);
                return Ok(ret);
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError(moduleCode + ".OperationLog", e.Message));
            }
        }
    }
}

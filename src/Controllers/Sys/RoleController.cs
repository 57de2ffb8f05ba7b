/*
 * Exposes the role-management REST endpoints under api/v1/Role: initialization data, list, detail,
 * insert, update, delete and the operation log of one role. Each action first checks the caller's
 * permission on the "Role" module and returns a no-authority payload if it is missing. Data is
 * read and written through a RailwayDbDataContext opened per request. Successful writes are
 * followed by an operationLog entry for tableName. Exceptions are caught and returned as an Ok
 * result wrapping a system-error payload, so only NotFound produces a non-200 status.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Sys
{
  /// <summary>
  /// 角色
  /// </summary>
  [RoutePrefix("api/v1/Role")]
  public class RoleController : BaseApiController
  {
    /// <summary>
    /// Module code used both for permission checks and for tagging operation logs and error
    /// sources.
    /// </summary>
    private static readonly string moduleCode = "Role";

    /// <summary>
    /// Table name recorded in every operation log written here.
    /// </summary>
    private static readonly string tableName = "rstb_sysRole";

    /// <summary>
    /// 获取角色初始化信息
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("Initialize")]
    public IHttpActionResult Initialize()
    {
      try
      {
        // Returns the permission tags the current account holds on this module; the same
        // collection is sent back to the client as "action".
        var action = AccountHandle.ModuleHandle(moduleCode);

        if (!action.Contains(RsTag.Browse))
          return Ok(ResponseHelper.NoAuthority());

        var authority = AuthorityController.ListByDict();

        using (var db = new RailwayDbDataContext())
        {
          // Role groups whose code is "SA" in any letter case are left out of the selectable
          // groups; ids are lowercased strings.
          var groups = db.rstb_sysRoleGroup.Where(t => t.RoleGroupCode.ToUpper() != "SA").OrderBy(t => t.RoleGroupOrder).Select(t => new ValueNameViewModel() { value = t.RoleGroupId.ToString().ToLower(), name = t.RoleGroupName }).ToList();
          var modules = new List<zTreeViewModel>();

          // Module types become parent nodes linked by pId to their parent type; modules are
          // appended below as leaf nodes whose pId is their type, giving one flat list the client
          // can build a tree from.
          modules = db.rstb_sysModuleType.OrderBy(t => t.moduleTypeParentId).ThenBy(t => t.moduleTypeOrder).Select(t => new zTreeViewModel() { id = t.moduleTypeId.ToString().ToLower(), pId = t.moduleTypeParentId.ToString().ToLower(), name = t.moduleTypeName, isParent = true }).ToList();

          var ms = db.rstb_sysModule.OrderBy(t => t.moduleTypeId).ThenBy(t => t.moduleOrder).Select(t => new zTreeViewModel() { id = t.moduleId.ToString().ToLower(), pId = t.moduleTypeId.ToString().ToLower(), name = t.moduleName, isParent = false }).ToList();
          modules.AddRange(ms);

          // Every module-to-permission-tag pair, so the client knows which tags each module
          // offers.
          var moduletags = db.rstb_sysModuleAuthority.Select(t => new { moduleId = t.moduleId, authorityTag = t.authorityTag }).ToList();

          // Bundles all lookup data into one keyed object; the keys are what the client reads.
          var other = new Dictionary<string, object>();
          other.Add("action", action);
          other.Add("groups", groups);
          other.Add("authority", authority);
          other.Add("modules", modules);
          other.Add("moduletags", moduletags);

          return Ok(ResponseHelper.OkData(other));
        }
      }
      catch (Exception ex)
      {
        // Error source becomes "Role.Initialize".
        return Ok(ResponseHelper.SystemError(string.Format("{0}.Initialize", moduleCode), ex.Message));
      }
    }

    /// <summary>
    /// 获取角色列表
    /// </summary>
    /// <returns></returns>
    [HttpGet]
    [Route("")]
    [ResponseType(typeof(returnOkModel<List<rsview_sysRole>>))]
    public IHttpActionResult List()
    {
      try
      {
        if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
          return Ok(ResponseHelper.NoAuthority());

        using (var db = new RailwayDbDataContext())
        {
          // Sorted by group order first, then role order within each group.
          var items = db.rsview_sysRole.OrderBy(t => t.RoleGroupOrder).ThenBy(t => t.roleOrder).ToList();
          return Ok(ResponseHelper<List<rsview_sysRole>>.OkData(items));
        }
      }
      catch (Exception ex)
      {
        return Ok(ResponseHelper.SystemError("Role.List", ex.Message));
      }
    }

    /// <summary>
    /// 获取角色明细
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpGet]
    [Route("{id}")]
    [ResponseType(typeof(returnOkModel<sysRoleViewModel>))]
    public IHttpActionResult Info(Guid id)
    {
      try
      {
        // Detail needs View permission, not Browse.
        if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
          return Ok(ResponseHelper.NoAuthority());

        using (var db = new RailwayDbDataContext())
        {
          // Projects the role view into the detail model; roleId is taken from the route value
          // rather than the row.
          var model = db.rsview_sysRole.Where(t => t.roleId == id).Select(t => new sysRoleViewModel() { roleGroupId = t.roleGroupId, roleGroupName = t.RoleGroupName, roleId = id, roleDescription = t.roleDescription, roleName = t.roleName, roleOrder = t.roleOrder }).FirstOrDefault();
          if (model == null)
            return NotFound();

          // Ordering by moduleId keeps each module's tags next to each other, which the grouping
          // loop below depends on.
          var tags = db.rstb_sysRoleAuthority.Where(t => t.roleId == id).OrderBy(t => t.moduleId).Select(t => new { moduleId = t.moduleId, authorityTag = t.authorityTag }).ToList();

          // Folds the flat rows into one entry per module, e.g. rows (A,Browse),(A,Edit),(B,View)
          // become [{A,[Browse,Edit]},{B,[View]}].
          var moduleAuthorityTag = new List<sysRoleModuleAuthorityTag>();
          var mid = Guid.Empty;
          sysRoleModuleAuthorityTag moduleTags = null;
          foreach (var tag in tags)
          {
            // A new module id closes the current group and starts another.
            if (tag.moduleId != mid)
            {
              if (moduleTags != null)
                moduleAuthorityTag.Add(moduleTags);

              moduleTags = new sysRoleModuleAuthorityTag() { moduleId = tag.moduleId, authorityTag = new List<string>() };
              mid = tag.moduleId;
            }
            moduleTags.authorityTag.Add(tag.authorityTag);
          }
          // The loop only adds a group when the next module begins, so the last group is added
          // here; with no rows nothing is added and the list stays empty.
          if (moduleTags != null)
            moduleAuthorityTag.Add(moduleTags);

          model.moduleAuthorityTag = moduleAuthorityTag;

          return Ok(ResponseHelper<sysRoleViewModel>.OkData(model));
        }
      }
      catch (Exception ex)
      {
        return Ok(ResponseHelper.SystemError("Role.Info", ex.Message));
      }
    }

    /// <summary>
    /// 新增角色
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    [HttpPost]
    [Route("")]
    [ResponseType(typeof(returnModel))]
    public IHttpActionResult Insert(sysRoleBindingModel model)
    {
      try
      {
        // A null body or failed validation returns the ModelState errors before any permission
        // check.
        if (model == null || !ModelState.IsValid)
          return Ok(ResponseHelper.Error(ModelState));

        if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
          return Ok(ResponseHelper.NoAuthority());

        // Current account from the session; its name is stored as the creator.
        var account = SessionHelper.GetAccountSession();
        using (var db = new RailwayDbDataContext())
        {
          // Role names must be unique across all roles; a match returns an already-exists error
          // tied to the roleName field.
          var item = db.rstb_sysRole.Where(t => t.roleName == model.roleName).FirstOrDefault();
          if (item != null)
            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "roleName"));

          item = new rstb_sysRole();
          // The key is generated here, not supplied by the client.
          item.roleId = Guid.NewGuid();
          item.roleDescription = model.roleDescription;
          item.roleGroupId = model.roleGroupId;
          item.roleName = model.roleName;
          item.roleOrder = model.roleOrder;
          item.createName = account.accountName;
          item.createTime = DateTime.Now;

          db.rstb_sysRole.InsertOnSubmit(item);
          // Submitted before logging so the log only records a role that was saved.
          db.SubmitChanges();

          var log = new operationLog();
          log.authorityTag = RsTag.Add;
          log.moduleCode = moduleCode;
          log.primaryKey = item.roleId.ToString();
          log.tableName = tableName;
          // Placeholders are swapped in the text, giving "[id]name", e.g. "[3f2a…]Auditor".
          log.opContent = string.Format("新增角色：[{1}]{0}", model.roleName, item.roleId);
          LogHelper.Operation(log);
        }

        return Ok(ResponseHelper.Ok());
      }
      catch (Exception ex)
      {
        return Ok(ResponseHelper.SystemError("Role.Insert", ex.Message));
      }
    }

    /// <summary>
    /// 更新角色
    /// </summary>
    /// <param name="id"></param>
    /// <param name="model"></param>
    /// <returns></returns>
    [HttpPut]
    [Route("{id}")]
    [ResponseType(typeof(returnModel))]
    public IHttpActionResult Update(Guid id, sysRoleBindingModel model)
    {
      try
      {
        if (model == null || !ModelState.IsValid)
          return Ok(ResponseHelper.Error(ModelState));

        if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
          return Ok(ResponseHelper.NoAuthority());

        var account = SessionHelper.GetAccountSession();
        using (var db = new RailwayDbDataContext())
        {
          // Uniqueness check that skips the role being edited, so keeping the same name passes.
          var name = db.rstb_sysRole.Where(t => t.roleId != id && t.roleName == model.roleName).Any();
          if (name)
            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "roleName"));

          var item = db.rstb_sysRole.Where(t => t.roleId == id).FirstOrDefault();
          if (item == null)
            return NotFound();

          // A role whose id equals its group id is that group's default role and cannot be edited
          // here.
          if (item.roleId == item.roleGroupId)
            return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, "分组默认角色不能被直接修改"));

          // Collects one before/after record per changed field for the operation log.
          var logs = new List<rstb_sysOperationLogDetails>();
          if (item.roleName != model.roleName)
          {
            logs.Add(new rstb_sysOperationLogDetails() { fieldKey = "roleName", fieldName = "角色名称", prevValue = item.roleName, afterValue = model.roleName });
            item.roleName = model.roleName;
          }
          if (item.roleGroupId != model.roleGroupId)
          {
            logs.Add(new rstb_sysOperationLogDetails() { fieldKey = "roleGroupId", fieldName = "角色分组", prevValue = item.roleGroupId.ToString(), afterValue = model.roleGroupId.ToString() });
            item.roleGroupId = model.roleGroupId;
          }
          // The creator name and time are refreshed only when name or group changed; a change to
          // only description or order leaves them as they were.
          if (logs.Count > 0)
          {
            item.createName = account.accountName;
            item.createTime = DateTime.Now;
          }
          if (item.roleDescription != model.roleDescription)
          {
            logs.Add(new rstb_sysOperationLogDetails() { fieldKey = "roleDescription", fieldName = "角色描述", prevValue = item.roleDescription, afterValue = model.roleDescription });
            item.roleDescription = model.roleDescription;
          }
          if (item.roleOrder != model.roleOrder)
          {
            logs.Add(new rstb_sysOperationLogDetails() { fieldKey = "roleOrder", fieldName = "角色排序", prevValue = item.roleOrder.ToString(), afterValue = model.roleOrder.ToString() });
            item.roleOrder = model.roleOrder;
          }

          // Saves whatever fields changed; with no changes there is nothing to update, but a log
          // entry is still written with an empty field list.
          db.SubmitChanges();

          var log = new operationLog();
          log.authorityTag = RsTag.Edit;
          log.moduleCode = moduleCode;
          log.primaryKey = id.ToString();
          log.tableName = tableName;
          log.opContent = string.Format("编辑角色：[{1}]{0}", model.roleName, id);
          // Field-level changes are attached so the log shows each old and new value.
          log.fieldLogs = logs;
          LogHelper.Operation(log);
        }

        return Ok(ResponseHelper.Ok());
      }
      catch (Exception ex)
      {
        return Ok(ResponseHelper.SystemError("Role.Update", ex.Message));
      }
    }

    /// <summary>
    /// 删除角色
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpDelete]
    [Route("{id}")]
    [ResponseType(typeof(returnModel))]
    public IHttpActionResult Delete(Guid id)
    {
      try
      {
        if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
          return Ok(ResponseHelper.NoAuthority());

        using (var db = new RailwayDbDataContext())
        {
          var item = db.rstb_sysRole.Where(t => t.roleId == id).FirstOrDefault();
          if (item == null)
            return NotFound();

          // Group default roles are refused here; the message directs the user to delete the group
          // instead.
          if (item.roleId == item.roleGroupId)
            return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, "该角色为分组默认角色，无法直接删除，确定要删除时请删除对应分组"));

          // Account links and permission rows of the role are queued for deletion together with
          // the role itself.
          var acctounRoles = db.rstb_sysAccountRole.Where(t => t.roleId == id).ToList();
          db.rstb_sysAccountRole.DeleteAllOnSubmit(acctounRoles);

          var roleAuths = db.rstb_sysRoleAuthority.Where(t => t.roleId == id).ToList();
          db.rstb_sysRoleAuthority.DeleteAllOnSubmit(roleAuths);

          db.rstb_sysRole.DeleteOnSubmit(item);

          // All queued deletes are sent in this single call.
          db.SubmitChanges();

          var log = new operationLog();
          log.authorityTag = RsTag.Delete;
          log.moduleCode = moduleCode;
          log.primaryKey = id.ToString();
          log.tableName = tableName;
          // Uses the name of the deleted entity still held in memory.
          log.opContent = string.Format("删除角色：[{1}]{0}", item.roleName, id);
          LogHelper.Operation(log);
        }

        return Ok(ResponseHelper.Ok());
      }
      catch (Exception ex)
      {
        return Ok(ResponseHelper.SystemError(string.Format("{0}.Delete", moduleCode), ex.Message));
      }
    }

    /// <summary>
    /// 获取角色日志列表
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpGet]
    [Route("{id}/OperationLog")]
    public IHttpActionResult OperationLog(Guid id)
    {
      try
      {
        // Reading a role's log requires View permission.
        if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
          return Ok(ResponseHelper.NoAuthority());

        // Log lookup is delegated to OperationLogController, filtered by this module and the role
        // id; its result is returned as is.
        var result = OperationLogController.ModuleLogList(moduleCode, id);

        return Ok(result);
      }
      catch (Exception ex)
      {
        return Ok(ResponseHelper.SystemError(string.Format("{0}.OperationLog", moduleCode), ex.Message));
      }
    }
  }
}

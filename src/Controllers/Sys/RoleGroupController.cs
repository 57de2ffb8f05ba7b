/*
 * Manages role groups under api/v1/RoleGroup: the module's permission tags, an ordered list, a
 * single-group lookup, insert, update, delete, and the group's operation log. Each action checks a
 * permission tag for the RoleGroup module through AccountHandle, works inside its own LINQ to SQL
 * data context, and wraps its result through ResponseHelper; exceptions become SystemError bodies.
 * Insert also creates a default manager role whose roleId equals the new group id. Update and
 * Delete depend on that pairing: Update renames the role along with the group, and Delete removes
 * it together with its account links. Each successful write is followed by an operationLog entry
 * passed to LogHelper.Operation.
 */
using Newtonsoft.Json.Linq;
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Security.Principal;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 角色分组的API
    /// </summary>
    [RoutePrefix("api/v1/RoleGroup")]
    public class RoleGroupController : BaseApiController
    {
        /// <summary>
        /// 该模块的代码
        /// </summary>
        private static readonly string moduleCode = "RoleGroup";

        /// <summary>
        /// 该模块的表名代码
        /// </summary>
        private static readonly string tableName = "rstb_sysRoleGroup";

        #region 模块入口 - 返回是否有新增、编辑、删除等权限等

        /// <summary>
        /// 本模块的入口，返回相关权限等信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [NonAction]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                //判断权限
                List<string> tags = AccountHandle.ModuleHandle(moduleCode);
                // Browse is required to enter the module at all. The full tag list (for example
                // Add, Edit, Delete) is returned so the client can enable the matching actions.
                if (!tags.Contains(RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());
                Dictionary<string, object> authDic = new Dictionary<string, object>
                {
                    { "action", tags }
                };

                return Ok(ResponseHelper.OkData(authDic));
            }
            catch (Exception e)
            {
                // Like every action here, a failure is returned as HTTP 200 carrying an error
                // body.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Initialize", e.Message));
            }
        }
        #endregion

        #region 获取数据列表等
        /// <summary>
        /// 角色分组列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [NonAction]
        [Route("")]
        [ResponseType(typeof(returnOkModel<List<rstb_sysRoleGroup>>))]
        public IHttpActionResult List()
        {
            try
            {
                //判断权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Groups are sorted by RoleGroupOrder.
                    var query = db.rstb_sysRoleGroup.OrderBy(t => t.RoleGroupOrder);
                    var groups = query.ToList();
                    return Ok(ResponseHelper<List<rstb_sysRoleGroup>>.OkData(groups));
                }
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"RoleGroup.List", e.Message));
            }
        }
        #endregion


        #region 详情数据

        /// <summary>
        /// 详情数据
        /// </summary>
        /// <param name="id">角色分组ID</param>
        /// <returns>详情数据</returns>
        [HttpGet]
        [NonAction]
        [Route("{id}")]
        [ResponseType(typeof(returnOkModel<rstb_sysRoleGroup>))]
        public IHttpActionResult Info(Guid id)
        {
            try
            {
                //判断权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Lookup needs the View tag rather than Browse; an unknown id gives HTTP 404.
                    rstb_sysRoleGroup model = db.rstb_sysRoleGroup.Where(t => t.RoleGroupId == id).FirstOrDefault();
                    if (model == null)
                        return NotFound();

                    return Ok(ResponseHelper<rstb_sysRoleGroup>.OkData(model));
                }
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"RoleGroup.Info", e.Message));
            }
        }
        #endregion


        #region 新增
        /// <summary>
        /// 新增角色分组
        /// </summary>
        /// <param name="model">角色分组绑定数据</param>
        /// <returns></returns>
        [HttpPost]
        [NonAction]
        [Route("")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Insert(sysRoleGroupBindingModel model)
        {
            try
            {
                // Binding validation runs before the permission check. An invalid or missing body
                // therefore gets a model-state error even when the caller lacks Add permission.
                if (model == null || !ModelState.IsValid)
                    return Ok(ResponseHelper.Error(ModelState));
                //判断权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // A single query looks for any group that shares either the code or the name,
                    // and only the first match is examined. A code clash is reported ahead of a
                    // name clash. Example: with a stored group of code A and name X, a request
                    // with code A and name Y gets the roleGroupCode error.
                    rstb_sysRoleGroup isExist = db.rstb_sysRoleGroup.Where(t => t.RoleGroupCode == model.roleGroupCode || t.RoleGroupName == model.roleGroupName).FirstOrDefault();
                    if (isExist != null)
                    {
                        if (isExist.RoleGroupCode == model.roleGroupCode)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "roleGroupCode"));
                        if (isExist.RoleGroupName == model.roleGroupName)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "roleGroupName"));
                    }
                    
                    // The id generated here is reused as the default role's id and group link, and
                    // as the key returned to the caller.
                    rstb_sysRoleGroup entity = new rstb_sysRoleGroup()
                    {
                        RoleGroupCode = model.roleGroupCode,
                        RoleGroupName = model.roleGroupName,
                        RoleGroupOrder=model.roleGroupOrder,
                        RoleGroupId = Guid.NewGuid(),
                    };
                    db.rstb_sysRoleGroup.InsertOnSubmit(entity);


                    // 这里添加一个角色 -- 该分组的管理者
                    var curAccountSession = SessionHelper.GetAccountSession(); //操作员信息
                    // The role's id equals the group id; Update finds the default role by
                    // requiring both roleId and roleGroupId to equal the group id. The role is
                    // queued on the same context as the group.
                    rstb_sysRole role = new rstb_sysRole()
                    {
                        roleId = entity.RoleGroupId, //固定id，不可修改和删除
                        roleDescription = $"{entity.RoleGroupName}的默认角色，分组管理员",
                        roleGroupId = entity.RoleGroupId,
                        roleName = $"{entity.RoleGroupName}主管",
                        roleOrder = 1,
                        createName = curAccountSession.accountName,
                        createTime = System.DateTime.Now,
                    };
                    db.rstb_sysRole.InsertOnSubmit(role);

                    // The group and its default role are written by this single SubmitChanges, and
                    // the operation log is written only after it succeeds.
                    db.SubmitChanges();

                    //记录日志
                    operationLog log = new operationLog()
                    {
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        primaryKey = entity.RoleGroupId.ToString(),
                        tableName = tableName,
                        opContent = $"新增角色分组：[{entity.RoleGroupId}]{entity.RoleGroupName}"
                    };

                    LogHelper.Operation(log);

                    // The response carries the new group id wrapped in returnDataKey.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(entity.RoleGroupId)));
                }
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"RoleGroup.Insert", e.Message));
            }
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 编辑规则
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="model">角色分组绑定数据</param>
        /// <returns></returns>
        [HttpPost]
        [NonAction]
        [Route("{id}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(Guid id, sysRoleGroupBindingModel model)
        {
            try
            {
                // As in Insert, validation comes before the Edit permission check.
                if (model == null || !ModelState.IsValid)
                    return Ok(ResponseHelper.Error(ModelState));
                //判断权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The duplicate check skips the group being edited, so resubmitting its own
                    // code or name is accepted. Because this check runs before the existence
                    // check, an unknown id with a clashing code or name gets the duplicate error
                    // rather than NotFound.
                    rstb_sysRoleGroup isExist = db.rstb_sysRoleGroup.Where(t => t.RoleGroupId != id && (t.RoleGroupCode == model.roleGroupCode || t.RoleGroupName == model.roleGroupName)).FirstOrDefault();
                    if (isExist != null)
                    {
                        if (isExist.RoleGroupCode == model.roleGroupCode)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "roleGroupCode"));
                        if (isExist.RoleGroupName == model.roleGroupName)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "roleGroupName"));
                    }

                    rstb_sysRoleGroup entity = db.rstb_sysRoleGroup.Where(t => t.RoleGroupId == id).FirstOrDefault();

                    if (entity == null)
                        return NotFound();

                    // These entries record each changed field's old and new values; their count
                    // also decides whether anything is saved.
                    List<rstb_sysOperationLogDetails> logd = new List<rstb_sysOperationLogDetails>();

                    if (entity.RoleGroupCode != model.roleGroupCode)
                    {
                        logd.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "RoleGroupCode",
                            fieldName = "角色分组编码",
                            prevValue = entity.RoleGroupCode,
                            afterValue = model.roleGroupCode
                        });
                        entity.RoleGroupCode = model.roleGroupCode;
                    }

                    // A name change also rewrites the default role's name as the new group name
                    // followed by 主管, whatever that role is currently called. The rename is saved
                    // together with the group but is not added to the field log list.
                    if (entity.RoleGroupName != model.roleGroupName)
                    {
                        logd.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "RoleGroupName",
                            fieldName = "角色分组名称",
                            prevValue = entity.RoleGroupName,
                            afterValue = model.roleGroupName
                        });
                        entity.RoleGroupName = model.roleGroupName;
                        //角色分组名称发生了改变，[角色分组名称]主管如果是对应一致，保持一致
                        var q = db.rstb_sysRole.Where(t => t.roleId == id && t.roleGroupId == id).FirstOrDefault(); ;
                        if (q != null)
                            q.roleName = $"{model.roleGroupName}主管";
                    }

                    // The order is compared as a value but logged as strings.
                    if (entity.RoleGroupOrder != model.roleGroupOrder)
                    {
                        logd.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "RoleGroupOrder",
                            fieldName = "角色分组排序",
                            prevValue = entity.RoleGroupOrder.ToString(),
                            afterValue = model.roleGroupOrder.ToString()
                        });
                        entity.RoleGroupOrder = model.roleGroupOrder;
                    }
                    
                    // When no field differs, nothing is saved or logged, yet the call still
                    // returns Ok.
                    if (logd.Count > 0)
                    {
                        db.SubmitChanges();

                        //记录日志
                        operationLog log = new operationLog()
                        {
                            authorityTag = RsTag.Edit,
                            moduleCode = moduleCode,
                            primaryKey = entity.RoleGroupId.ToString(),
                            tableName = tableName,
                            opContent = $"编辑角色分组：[{entity.RoleGroupId}]{model.roleGroupName}",
                            fieldLogs = logd
                        };

                        LogHelper.Operation(log);
                    }
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"RoleGroup.Update", e.Message));
            }
        }
        #endregion


        #region 删除
        /// <summary>
        /// 删除角色分组
        /// </summary>
        /// <param name="id">角色分组Id</param>
        /// <returns></returns>
        [HttpDelete]
        [NonAction]
        [Route("{id}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid id)
        {
            try
            {
                //判断权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Delete needs the Delete tag; an unknown id gives HTTP 404.
                    rstb_sysRoleGroup entity = db.rstb_sysRoleGroup.Where(t => t.RoleGroupId == id).FirstOrDefault();
                    if (entity == null)
                        return NotFound();

                    // Exactly one role must remain in the group: zero roles, or two or more,
                    // return the error. That single role is then deleted as the default role; for
                    // groups created by Insert, it is the role whose id equals the group id.
                    List<rstb_sysRole> roles = db.rstb_sysRole.Where(t => t.roleGroupId == id).ToList();
                    if (roles.Count != 1)
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, $"请确认该分组下（除默认角色外）的角色已经全部删除"));


                    // Account-role links for that role are queued for removal first, then the
                    // role, then the group, and all three are written by one SubmitChanges.
                    List<rstb_sysAccountRole> userrols = db.rstb_sysAccountRole.Where(t => t.roleId == roles[0].roleId).ToList();

                    db.rstb_sysAccountRole.DeleteAllOnSubmit(userrols);
                    db.rstb_sysRole.DeleteOnSubmit(roles[0]);

                    db.rstb_sysRoleGroup.DeleteOnSubmit(entity);
                    db.SubmitChanges();

                    //记录日志
                    operationLog log = new operationLog()
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = id.ToString(),
                        tableName = tableName,
                        opContent = $"删除角色：[{id}]{entity.RoleGroupName}"
                    };

                    // The log is written only after the delete has been saved. It keeps the group
                    // name read before deletion.
                    LogHelper.Operation(log);
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError("RoleGroup.Delete", e.Message));
            }
        }
        #endregion

        #region 操作日志
        /// <summary>
        /// 角色分组操作日志
        /// </summary>
        /// <param name="id">主键Id</param>
        /// <returns></returns>
        [HttpGet]
        [NonAction]
        [Route("{id}/OperationLog")]
        public IHttpActionResult OperationLog(Guid id)
        {
            try
            {
                //判断权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                    return Ok(ResponseHelper.NoAuthority());

                // The log list comes from OperationLogController.ModuleLogList, filtered by this
                // module code and the group id, and is returned unchanged.
                returnOkModel<List<operationLogViewModel>> viewModel = OperationLogController.ModuleLogList(moduleCode, id);

                return Ok(viewModel);
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError("RoleGroup.OperationLog", e.Message));
            }
        }
        #endregion
    }
}

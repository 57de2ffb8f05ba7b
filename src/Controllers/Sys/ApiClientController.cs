/*
 * Exposes HTTP endpoints under api/v1/ApiClient for managing the app records in the
 * rsdata_Api_Apps table: listing, creating, editing, locking, unlocking and deleting them, and
 * reading their operation log. Each action first checks the caller's permission for the ApiClient
 * module through AccountHandle, then opens its own RailwayDbDataContext, loads the row by AppId,
 * changes it and calls SubmitChanges. Each successful write is followed by a LogHelper.Operation
 * entry keyed by the app code, which the OperationLog endpoint later reads back. Every outcome,
 * including permission denial, validation failure and exceptions, is returned as HTTP 200 with a
 * ResponseHelper body that carries the real result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.Description;
using TaldaFen.Common;
using TaldaFen.Models;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    ///  接收接口管理
    /// </summary>
    [RoutePrefix("api/v1/ApiClient")]
    public class ApiClientController : BaseApiController
    {
        //模块编号与名称
        private static readonly string moduleCode = "ApiClient";
        /// <summary>
        /// Table name recorded in every operation log entry written here; the queries themselves go
        /// through the data context's rsdata_Api_Apps table, not this string.
        /// </summary>
        private static readonly string tableName = "rsdata_Api_Apps";

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // ModuleHandle returns the action tags the caller holds for this module; without
                // Browse the caller gets a no-authority response instead of the tags.
                var action = AccountHandle.ModuleHandle(moduleCode);
                if (!action.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The whole tag list is returned under the key action, so the caller learns which
                // operations of this module it holds.
                var dataS = new Dictionary<string, object>();
                dataS.Add("action", action);
                return Ok(ResponseHelper.OkData(dataS));
            }
            catch (Exception e)
            {
                // Exceptions are not rethrown; the message is wrapped in a system error tagged
                // with module and method, here ApiClient.Initialize.
                return Ok(ResponseHelper.SystemError($"{moduleCode }.Initialize", e.Message));
            }
        }

        /// <summary>
        /// APP接口
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("")]
        [ResponseType(typeof(returnOkModel<List<ApiClientViewModel>>))]
        public IHttpActionResult List()
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (var dc = new RailwayDbDataContext())
                {
                    // Projects each row to code, name and status only, so the stored secret is not
                    // returned by this endpoint; there is no filter or paging, so the whole table
                    // is sent.
                    var dataS = dc.rsdata_Api_Apps.Select(t => new ApiClientViewModel
                    {
                        appCode = t.AppId,
                        appName = t.AppName,
                        appStatus = t.AppStatus
                    }).ToList();
                   return Ok(ResponseHelper<List<ApiClientViewModel>>.OkData(dataS));
                }
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.List",e.Message));
            }
        }

        /// <summary>
        /// 接口新增 请求类型
        /// </summary>
        /// <param name="model">模型</param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Insert(ApiClientBindingModel model)
        {
            try
            {
                // A missing or unreadable body leaves model null, so both null and failed
                // validation return the ModelState errors before any permission check or database
                // work.
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }
                // Because validation runs first, an invalid request from a caller without Add gets
                // validation errors rather than a no-authority response.
                if (!AccountHandle.ValidationModuleHandle(moduleCode,RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (var dc = new RailwayDbDataContext())
                {
                    // AppId is the lookup key; an existing row with the same code rejects the
                    // insert with a data-already-exists error naming the appCode field.
                    var data = dc.rsdata_Api_Apps.Where(t => t.AppId == model.appCode).FirstOrDefault();
                    if (data != null)
                    {
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "appCode"));
                    }
                    if (string.IsNullOrWhiteSpace(model.appSecret))
                    {
                        model.appSecret = "142536";
                    }
                    // Code and name are trimmed before storing, the secret is stored only in
                    // AES-encrypted form, and AppStatus starts at 1, the unlocked value that
                    // UnLock sets and Lock switches to 0.
                    data = new rsdata_Api_Apps
                    {
                        AppId = model.appCode.Trim(),
                        AppName = model.appName.Trim(),
                        AppSecret = Utility.SecurityEncryption.AESEncrypt(model.appSecret),
                        AppStatus = 1
                    };
                    // InsertOnSubmit only queues the row; SubmitChanges writes it, and the log
                    // call comes after, so a save that throws reaches the catch block without
                    // writing a log entry.
                    dc.rsdata_Api_Apps.InsertOnSubmit(data);
                    dc.SubmitChanges();
                    LogHelper.Operation(new operationLog
                    {
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        primaryKey = model.appCode,
                        tableName = tableName,
                        opContent = $"新增数据接收接口App：[{model.appCode}]{model.appName}"
                    });
                }
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.Insert",e.Message));
            }
        }

        /// <summary>
        /// 接口修改 请求类型
        /// </summary>
        /// <param name="model">模型</param>
        /// <returns></returns>
        [HttpPut]
        [Route("")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(ApiClientBindingModel model)
        {
            try
            {
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (var dc = new RailwayDbDataContext())
                {
                    // The app code only locates the row and is never changed; only the name and
                    // the secret can be updated.
                    var data = dc.rsdata_Api_Apps.Where(t => t.AppId == model.appCode).FirstOrDefault();
                    if (data == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "appCode不存在"));
                    }
                    // Collects one detail entry per changed field and attaches them to the log as
                    // fieldLogs; when nothing changed the list is empty, yet SubmitChanges still
                    // runs and a log entry is still written.
                    var logs = new List<rstb_sysOperationLogDetails>();
                    if (data.AppName != model.appName)
                    {
                        logs.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "appName",
                            fieldName = "APP名称",
                            prevValue = data.AppName,
                            afterValue = model.appName
                        });
                        data.AppName = model.appName;
                    }
                    // A blank secret keeps the current one. Otherwise the new value is encrypted
                    // first, because the stored AppSecret is ciphertext and the comparison has to
                    // be made on that same form.
                    if (!string.IsNullOrWhiteSpace(model.appSecret))
                    {
                        model.appSecret = Utility.SecurityEncryption.AESEncrypt(model.appSecret);
                        if (data.AppSecret != model.appSecret)
                        {
                            // Previous and new values are both masked as *** so the secret does
                            // not appear in the field log.
                            logs.Add(new rstb_sysOperationLogDetails
                            {
                                fieldKey = "AppSecret",
                                fieldName = "APP密钥",
                                prevValue = "***",
                                afterValue = "***"
                            });
                            data.AppSecret = model.appSecret;
                        }
                    }
                    // The data context tracks the entity it loaded, so the property assignments
                    // above are what SubmitChanges persists; no explicit update call is needed.
                    dc.SubmitChanges();
                    LogHelper.Operation(new operationLog
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = model.appCode,
                        tableName = tableName,
                        opContent = $"更新数据接收接口App：[{model.appCode}]{model.appName}",
                        fieldLogs = logs
                    });
                }
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.Update",e.Message));
            }
        }

        /// <summary>
        /// 接口解锁 请求类型
        /// </summary>
        /// <param name="appCode">模型</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{appCode}/UnLock")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UnLock(string appCode)
        {
            try
            {
                // Locking and unlocking both check the Lock tag; there is no separate unlock
                // permission.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (var dc = new RailwayDbDataContext())
                {
                    var data = dc.rsdata_Api_Apps.Where(t => t.AppId == appCode).FirstOrDefault();
                    if (data == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "appCode不存在"));
                    }
                    // An app already at status 1 counts as success: nothing is saved and no log is
                    // written, so repeating the call changes nothing.
                    if (data.AppStatus == 1)
                    {
                        return Ok(ResponseHelper.Ok());
                    }
                    data.AppStatus = 1;
                    dc.SubmitChanges();
                    // The log text uses the loaded row's AppId and AppName rather than the route
                    // value.
                    LogHelper.Operation(new operationLog
                    {
                        authorityTag = RsTag.Lock,
                        moduleCode = moduleCode,
                        primaryKey = appCode,
                        tableName = tableName,
                        opContent = $"解锁数据接收接口App：[{data.AppId}]{data.AppName}"
                    });
                }
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.UnLock",e.Message));
            }
        }


        /// <summary>
        /// 接口停用 请求类型
        /// </summary>
        /// <param name="appCode">模型</param>
        /// <returns></returns>
        [HttpPatch]
        [Route("{appCode}/Lock")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Lock(string appCode)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (var dc = new RailwayDbDataContext())
                {
                    var data = dc.rsdata_Api_Apps.Where(t => t.AppId == appCode).FirstOrDefault();
                    if (data == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "appCode不存在"));
                    }
                    // Any status other than 1 is treated as already locked; for example status 0
                    // returns success with no save or log, while status 1 is set to 0 and logged.
                    if (data.AppStatus != 1)
                    {
                        return Ok(ResponseHelper.Ok());
                    }
                    data.AppStatus = 0;
                    dc.SubmitChanges();
                    LogHelper.Operation(new operationLog
                    {
                        authorityTag = RsTag.Lock,
                        moduleCode = moduleCode,
                        primaryKey = appCode,
                        tableName = tableName,
                        opContent = $"锁定数据接收接口App：[{data.AppId}]{data.AppName}"
                    });
                }
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.Lock",e.Message));
            }
        }

        /// <summary>
        /// 接口删除 请求类型
        /// </summary>
        /// <param name="appCode">模型</param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{appCode}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(string appCode)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (var dc = new RailwayDbDataContext())
                {
                    var data = dc.rsdata_Api_Apps.Where(t => t.AppId == appCode).FirstOrDefault();
                    if (data == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "appCode不存在"));
                    }
                    // DeleteOnSubmit removes the row outright rather than changing its status; the
                    // entity stays in memory after SubmitChanges, so its AppId and AppName can
                    // still go into the log text.
                    dc.rsdata_Api_Apps.DeleteOnSubmit(data);
                    dc.SubmitChanges();
                    LogHelper.Operation(new operationLog
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = appCode,
                        tableName = tableName,
                        opContent = $"删除数据接收接口App：[{data.AppId}]{data.AppName}"
                    });
                }
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.Delete",e.Message));
            }
        }

        /// <summary>
        /// 日志
        /// </summary>
        /// <param name="appCode"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{appCode}/OperationLog")]
        public IHttpActionResult OperationLog(string appCode)
        {
            try
            {
                // Reading the history requires View, not Browse.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
              // ModuleLogList gets this module code and the app code from the route, and its
              // result is returned as is, without a ResponseHelper wrapper.
              var dataS = OperationLogController.ModuleLogList(moduleCode, appCode);
                return Ok(dataS);
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.OperationLog",e.Message));
            }
        }
    }
}

/*
 * Serves a Web API for managing the upload accounts of testing companies. Each row in
 * rsdata_Api_Accounts is tied to a testing-type company through that company's comCode, and the
 * list and duplicate checks read rsdata_Api_TestCom, which carries comId and AccountId together.
 * Every action checks a module permission through AccountHandle before reading or changing data.
 * Each action that touches data opens its own data context and saves tracked changes with a single
 * SubmitChanges call. Each changing action writes an operation log only after that save. All
 * actions answer with HTTP 200 and put success, refusal, validation errors and caught exceptions
 * into the body built by ResponseHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using TaldaFen.Common;
using TaldaFen.Models;
using TaldaFen.Utility;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 检测数据上传账户管理
    /// </summary>
    [RoutePrefix("api/v1/ApiTestCom")]
    public class ApiTestComController : BaseApiController
    {
        #region ---常量---

        /// <summary>
        /// 权限项目代码
        /// </summary>
        private static readonly string moduleCode = "ApiTestCom";

        /// <summary>
        /// 对应数据表名称
        /// </summary>
        private static readonly string tableName = "rsdata_Api_Accounts";

        #endregion ---

        #region ---初始化---

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // Gets the current user's action tags for this module; Browse must be among them
                // before any tag is disclosed.
                List<string> actions = AccountHandle.ModuleHandle(moduleCode);
                if (!actions.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                // The whole tag list goes back under the "action" key, e.g. a user holding Browse
                // and Edit receives both tags.
                Dictionary<string, object> dict = new Dictionary<string, object> { { "action", actions } };
                return Ok(ResponseHelper.OkData(dict));
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown: the message is returned in the body with a
                // "module.method" label such as "ApiTestCom.Initialize", and the HTTP status stays
                // 200.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.{nameof(Initialize)}", ex.Message));
            }
        }

        #endregion ---

        #region ---列表及实体---

        /// <summary>
        /// 检测数据上传账户列表
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("")]
        [ResponseType(typeof(returnOkModel<List<ApiTestComViewModel>>))]
        public IHttpActionResult List()
        {
            try
            {
                // List uses Browse, the same tag Initialize requires.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Projects every row with no filter or paging; a null AccountStatus is
                    // reported as 0, the same value Lock stores.
                    var q = db.rsdata_Api_TestCom.Select(t => new ApiTestComViewModel
                    {
                        comId = t.comId,
                        comName = t.comName,
                        comFlag = t.comFlag,
                        accountCode = t.AccountId,
                        accountStatus = t.AccountStatus ?? 0
                    }).ToList();
                    return Ok(ResponseHelper<List<ApiTestComViewModel>>.OkData(q));
                }
            }
            catch (Exception ex)
            {
                // Same error shape as the other actions, labelled ApiTestCom.List.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.{nameof(List)}", ex.Message));
            }
        }

        #endregion ---

        #region ---列表数据增删改等---

        /// <summary>
        /// 添加检测数据上传账户
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost, Route("")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Insert(ApiTestComBindingModel model)
        {
            try
            {
                // Binding and validation errors are returned before the permission check, so an
                // invalid body gets the validation response even from a user without Add rights.
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The duplicate check runs against rsdata_Api_TestCom, so a code counts as
                    // taken when any row there already carries it.
                    var testCom = db.rsdata_Api_TestCom.FirstOrDefault(t => t.AccountId == model.accountCode);
                    if (testCom != null)
                    {
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, $"{nameof(model.accountCode)}"));
                    }
                    // The company must exist and be of the testing type; a company of another type
                    // gets the same comId parameter error as a missing one.
                    var comModel = db.rstb_Company.FirstOrDefault(t => t.comId == model.comId && t.comTypeCode == ComTypeTag.检测);
                    if (comModel == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "comId不存在"));
                    }
                    // The company entity is tracked by the context, so this new comCode is saved
                    // by the SubmitChanges below together with the new account; Update later finds
                    // the account through this comCode.
                    comModel.comCode = model.accountCode.Trim();
                    // A blank secret falls back to a fixed default before encryption, so every
                    // inserted account has a stored secret.
                    if (string.IsNullOrWhiteSpace(model.accountSecret)) model.accountSecret = "142536";
                    // The new account starts at status 1, the state UnLock sets, and takes the
                    // company's short name as its name.
                    var rsAccount = new rsdata_Api_Accounts
                    {
                        AccountId = model.accountCode.Trim(),
                        AccountName = comModel.comShortName,
                        AccountSecret = SecurityEncryption.AESEncrypt(model.accountSecret),
                        AccountStatus = 1
                    };
                    db.rsdata_Api_Accounts.InsertOnSubmit(rsAccount);
                    // The account insert and the company code change go out in this one call; the
                    // log below is written only if it returns.
                    db.SubmitChanges();

                    // The log is built after the save, so a failed save leaves no entry; an
                    // exception in logging still reaches the catch although the account is already
                    // stored.
                    var operationLog = new operationLog();
                    operationLog.authorityTag = RsTag.Add;
                    operationLog.moduleCode = moduleCode;
                    operationLog.primaryKey = model.accountCode;
                    operationLog.tableName = tableName;
                    operationLog.opContent = $"新增检测数据上传账户：[{rsAccount.AccountId}]{rsAccount.AccountName}";
                    LogHelper.Operation(operationLog);
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.{nameof(Insert)}", ex.Message));
            }
        }

        /// <summary>
        /// 修改检测数据上传账户
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut, Route("")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(ApiTestComBindingModel model)
        {
            try
            {
                // As in Insert, validation comes before the Edit permission check.
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Trimmed once here so the duplicate check, the code comparison and the stored
                // value all use the same code.
                model.accountCode = model.accountCode.Trim();
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // A code counts as a duplicate only if it belongs to a different company, so
                    // sending the company's current code again passes.
                    var testCom = db.rsdata_Api_TestCom.FirstOrDefault(t => t.AccountId == model.accountCode && t.comId != model.comId);
                    if (testCom != null)
                    {
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, $"{nameof(model.accountCode)}"));
                    }
                    var comModel = db.rstb_Company.FirstOrDefault(t => t.comId == model.comId && t.comTypeCode == ComTypeTag.检测);
                    if (comModel == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "comId不存在"));
                    }
                    var comShortName = comModel.comShortName;
                    var oldAccountCode = comModel.comCode;
                    // The existing account is found through the company's stored comCode, not the
                    // code in the body, which may be the new one.
                    var rsAccount = db.rsdata_Api_Accounts.FirstOrDefault(t => t.AccountId == oldAccountCode);
                    if (rsAccount == null)
                    {
                        // A company without a matching account row is reported with the same comId
                        // error.
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "comId不存在"));
                    }
                    // The account code is the account's key, so a new code replaces the account row
                    // (keeping its secret and status) and becomes the company's code.
                    if (!string.Equals(rsAccount.AccountId, model.accountCode, StringComparison.OrdinalIgnoreCase))
                    {
                        // Reached only when the codes differ ignoring case; e.g. changing "ABC" to
                        // "abc" skips this block, so the row and comCode keep "ABC".
                        db.rsdata_Api_Accounts.DeleteOnSubmit(rsAccount);
                        // The new row copies secret and status from the removed one before
                        // anything is saved; its name is filled in below.
                        rsAccount = new rsdata_Api_Accounts { AccountId = model.accountCode, AccountSecret = rsAccount.AccountSecret, AccountStatus = rsAccount.AccountStatus };
                        db.rsdata_Api_Accounts.InsertOnSubmit(rsAccount);
                        comModel.comCode = model.accountCode;
                    }
                    // Field-level log entries; only a secret change is recorded, with both values
                    // masked.
                    List<rstb_sysOperationLogDetails> details = new List<rstb_sysOperationLogDetails>();
                    if (!string.IsNullOrWhiteSpace(model.accountSecret))
                    {
                        // The sent secret is encrypted first so it can be compared with the stored
                        // ciphertext; a blank secret leaves the current one untouched.
                        model.accountSecret = SecurityEncryption.AESEncrypt(model.accountSecret);
                        if (rsAccount.AccountSecret != model.accountSecret)
                        {
                            details.Add(new rstb_sysOperationLogDetails { fieldKey = nameof(rsAccount.AccountSecret), fieldName = "上传账户密钥", prevValue = "***", afterValue = "***" });
                            rsAccount.AccountSecret = model.accountSecret;
                        }
                    }
                    // The name is refreshed from the company's short name on every update, whether
                    // or not the code changed.
                    rsAccount.AccountName = comShortName;
                    // The old row's delete, the new row's insert, the secret and the company's
                    // comCode are all saved in this one call.
                    db.SubmitChanges();

                    var operationLog = new operationLog();
                    operationLog.authorityTag = RsTag.Edit;
                    operationLog.moduleCode = moduleCode;
                    operationLog.primaryKey = model.accountCode;
                    operationLog.tableName = tableName;
                    operationLog.opContent = $"更新检测数据上传账户：[{rsAccount.AccountId}]{rsAccount.AccountName}";
                    operationLog.fieldLogs = details;
                    LogHelper.Operation(operationLog);
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.{nameof(Update)}", ex.Message));
            }
        }

        /// <summary>
        /// 账户解锁
        /// </summary>
        /// <param name="accountCode"></param>
        /// <returns></returns>
        [HttpPatch, Route("{accountCode}/UnLock")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UnLock(string accountCode)
        {
            try
            {
                // Unlocking and locking share the Lock permission tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The route value is used as given, with no trimming or blank check.
                    var rsAccount = db.rsdata_Api_Accounts.FirstOrDefault(t => t.AccountId == accountCode);
                    if (rsAccount == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, $"{nameof(accountCode)}不存在"));
                    }
                    // Status 1 means active; an account already at 1 gets success with no save and
                    // no log entry, while any other value, null included, is set to 1.
                    if (rsAccount.AccountStatus == 1)
                    {
                        return Ok(ResponseHelper.Ok());
                    }
                    rsAccount.AccountStatus = 1;
                    db.SubmitChanges();

                    var operationLog = new operationLog();
                    operationLog.authorityTag = RsTag.Lock;
                    operationLog.moduleCode = moduleCode;
                    operationLog.primaryKey = accountCode;
                    operationLog.tableName = tableName;
                    // Logged under the Lock tag as well, with the text telling unlock apart from
                    // lock.
                    operationLog.opContent = $"解锁检测数据上传账户：[{rsAccount.AccountId}]{rsAccount.AccountName}";
                    LogHelper.Operation(operationLog);
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.{nameof(UnLock)}", ex.Message));
            }
        }

        /// <summary>
        /// 账户锁定
        /// </summary>
        /// <param name="accountCode"></param>
        /// <returns></returns>
        [HttpPatch, Route("{accountCode}/Lock")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Lock(string accountCode)
        {
            try
            {
                // Same Lock tag as UnLock.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    var rsAccount = db.rsdata_Api_Accounts.FirstOrDefault(t => t.AccountId == accountCode);
                    if (rsAccount == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, $"{nameof(accountCode)}不存在"));
                    }
                    // Only status 1 gets locked; any other value, e.g. 0 or null, is treated as
                    // already locked and returns success without a save or log.
                    if (rsAccount.AccountStatus != 1)
                    {
                        return Ok(ResponseHelper.Ok());
                    }
                    // 0 is the locked state, the same value List shows for a null status.
                    rsAccount.AccountStatus = 0;
                    db.SubmitChanges();

                    var operationLog = new operationLog();
                    operationLog.authorityTag = RsTag.Lock;
                    operationLog.moduleCode = moduleCode;
                    operationLog.primaryKey = accountCode;
                    operationLog.tableName = tableName;
                    operationLog.opContent = $"锁定检测数据上传账户：[{rsAccount.AccountId}]{rsAccount.AccountName}";
                    LogHelper.Operation(operationLog);
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.{nameof(Lock)}", ex.Message));
            }
        }

        /// <summary>
        /// 删除检测数据上传账户
        /// </summary>
        /// <param name="accountCode"></param>
        /// <returns></returns>
        [HttpDelete, Route("{accountCode}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(string accountCode)
        {
            try
            {
                // A blank code is rejected before the permission check.
                if (string.IsNullOrWhiteSpace(accountCode))
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, $"{nameof(accountCode)}"));
                }
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    var rsAccount = db.rsdata_Api_Accounts.FirstOrDefault(t => t.AccountId == accountCode);
                    if (rsAccount == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, $"{nameof(accountCode)}不存在"));
                    }
                    // Only the account row is removed; the company's comCode still holds the
                    // deleted code, so a later Update for that company finds no account and
                    // returns the comId error.
                    db.rsdata_Api_Accounts.DeleteOnSubmit(rsAccount);
                    db.SubmitChanges();

                    var operationLog = new operationLog();
                    operationLog.authorityTag = RsTag.Delete;
                    operationLog.moduleCode = moduleCode;
                    operationLog.primaryKey = accountCode;
                    operationLog.tableName = tableName;
                    // The text uses the entity loaded before deletion, so its code and name are
                    // still available.
                    operationLog.opContent = $"删除检测数据上传账户：[{rsAccount.AccountId}]{rsAccount.AccountName}";
                    LogHelper.Operation(operationLog);
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.{nameof(Delete)}", ex.Message));
            }
        }

        #endregion ---

        #region ---日志---

        /// <summary>
        /// 检测数据上传账户日志
        /// </summary>
        /// <param name="accountCode"></param>
        /// <returns></returns>
        [HttpGet, Route("{accountCode}/OperationLog")]
        public IHttpActionResult OperationLog(string accountCode)
        {
            try
            {
                // Reading logs requires View rather than Browse.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                // The module code and account code select the entries; ModuleLogList's result is
                // returned as the response body without further wrapping.
                var ret = OperationLogController.ModuleLogList(moduleCode, accountCode);
                return Ok(ret);
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.{nameof(OperationLog)}", ex.Message));
            }
        }

        #endregion ---
    }
}

/*
 * Exposes HTTP endpoints under api/v1/Company for listing, viewing, creating, editing, locking,
 * unlocking and deleting company records, plus an operation-log view and lookups of companies by
 * type code. Each action first checks the caller's permission for the Company module, opens its
 * own RailwayDbDataContext, and returns HTTP 200 with a ResponseHelper payload for both success
 * and error, except for NotFound. Insert creates the company together with a contact login
 * account, its local credentials, a role assignment and a person record in one SubmitChanges.
 * Actions that write data record an operation log through LogHelper only after SubmitChanges
 * succeeds, so a failed save leaves no log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using System.Data.Linq.SqlClient;
using TaldaFen.Models;
using TaldaFen.Utility;
using TaldaFen.Common;
using RsLib;
using TaldaFen.Controllers.Sys;

namespace TaldaFen.Controllers
{
    /// <summary>
    /// 建设单位管理
    /// </summary>
    [RoutePrefix("api/v1/Company")]
    public class CompanyController : BaseApiController
    {
        /// <summary>
        /// Module code passed to every permission check, error label and operation log in this
        /// controller.
        /// </summary>
        private readonly static string moduleCode = "Company";
        /// <summary>
        /// Table name stored in each operation log so log entries can be traced back to company
        /// rows.
        /// </summary>
        private readonly static string tableName = "rstb_Company";
        /// <summary>
        /// Read once when the type initializes; every contact account created by Insert gets this
        /// same plain password before it is encrypted with a per-account salt.
        /// </summary>
        private readonly static string defaultPwd = System.Configuration.ConfigurationManager.AppSettings["DefaultPassword"];

        /// <summary>
        /// 管理界面初始化
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // Returns the set of actions the current user may perform on this module; the
                // whole set is sent back so the client can decide which buttons to show.
                var moduleActions = AccountHandle.ModuleHandle(moduleCode);
                // Without Browse, no other data is loaded and the client only gets a no-authority
                // response.
                if (!moduleActions.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Indexing the result with "ComType" below throws KeyNotFoundException if the
                // dictionary has no such entry, and that exception is turned into a system-error
                // response by the catch.
                var dicts = DictController.GetDictByTypeCode("ComType");

                // Payload shape the client expects: "action" holds the permitted actions and
                // "comtype" holds the company type options.
                Dictionary<string, object> data = new Dictionary<string, object> {
                    { "action",moduleActions},                    
                    { "comtype",dicts["ComType"] }
                };
                return Ok(ResponseHelper.OkData(data));
            }
            catch (Exception ex)
            {
                // Any failure, including permission lookup or dictionary errors, becomes a
                // system-error payload tagged with the method name rather than an HTTP error
                // status.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Initialize", ex.Message));
            }
        }

        /// <summary>
        /// 按关键字分页获取单位列表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<CompanyQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]CompanyQueryParamModel param)
        {
            try
            {
                // A null param means no query values could be bound; validation errors are
                // reported from ModelState in both cases.
                if (param == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // Checked after validation, so malformed requests get validation errors even from
                // callers without Browse rights.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                AccountSession user = SessionHelper.GetAccountSession();

                using (var db = new RailwayDbDataContext())
                {
                    // A user whose session comId is Guid.Empty sees every company; any other user
                    // sees only the row with their own comId. The query is deferred, so the
                    // filters added below are composed into the same SQL statement.
                    var queryUserinfo = from t in db.rstb_Company.Where(t => (user.comId == Guid.Empty || t.comId == user.comId))
                                        select t;
                    // Collects the active filters as a query string so the paging links built
                    // later repeat the same filters.
                    string queryHttpParam = string.Empty;
                    // Blank or whitespace-only filters are ignored and add nothing to the query or
                    // the query string.
                    if (!string.IsNullOrWhiteSpace(param.comTypeCode))
                    {
                        queryUserinfo = from t in queryUserinfo
                                        where t.comTypeCode == param.comTypeCode
                                        select t;
                        // The company type filter is always the first query-string item, so it
                        // starts with "?".
                        queryHttpParam = $"?comTypeCode={param.comTypeCode}";
                    }
                    if (!string.IsNullOrWhiteSpace(param.comName))
                    {
                        queryUserinfo = from t in queryUserinfo
                                        where t.comName.Contains(param.comName)
                                        select t;
                        // Joins with "&" when a type filter already exists, otherwise starts with
                        // "?"; for example type A and name B give "?comTypeCode=A&comName=B".
                        queryHttpParam = $"{queryHttpParam}{(queryHttpParam.Length > 0 ? "&" : "?")}comName={param.comName}";
                    }
                    // Newest companies first by createTime, which keeps page boundaries stable
                    // between requests when no rows are added.
                    var querys = from t in queryUserinfo.OrderByDescending(t => t.createTime)
                                 select new CompanyQueryViewModel
                                 {
                                     comId = t.comId,
                                     comTypeCode = t.comTypeCode,
                                     comTypeName = t.comTypeName,
                                     comName = t.comName,
                                     comAddress = t.comAddress ?? "",
                                     contactName = t.contactName ?? "",
                                     mobile = t.contactMobile ?? "",
                                     comFlag = t.comFlag
                                 };


                    // Page numbers start at 1: pageSize 10 and pageIndex 3 skip 20 rows and take
                    // rows 21 to 30.
                    List<CompanyQueryViewModel> data = querys.Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).ToList();
                    // The doubled braces stay in the text as literal {0} and {1} placeholders for
                    // page size and page index, giving for example
                    // "/api/v1/Company/{0}/{1}/ListByPage?comName=B".
                    queryHttpParam = $"/api/v1/Company/{{0}}/{{1}}/ListByPage{queryHttpParam}";
                    // Count() runs a second query over the filtered but unpaged set, so the total
                    // reflects all matching companies rather than the current page.
                    var pageData = new returnOkListModel<List<CompanyQueryViewModel>>(querys.Count(), param.pageSize, param.pageIndex, queryHttpParam, data);
                    return Ok(ResponseHelper<List<CompanyQueryViewModel>>.OkListData(pageData));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.ListByPage", ex.Message));
            }
        }

        /// <summary>
        /// 获取单位详情
        /// </summary>
        /// <param name="comId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{comId}")]
        public IHttpActionResult Info(Guid comId)
        {
            try
            {
                // Requires View rather than Browse, so a user may list companies without being
                // allowed to open one.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // Projects to an anonymous type, replacing null optional text columns with
                    // empty strings; comCode, comFlag, createName and createTime are passed
                    // through as stored.
                    var query = from t in db.rstb_Company.Where(t => t.comId == comId)
                                select new
                                {
                                    t.comId,
                                    t.comName,
                                    comShortName = t.comShortName ?? "",
                                    t.comTypeCode,
                                    t.comTypeName,
                                    comAddress = t.comAddress ?? "",
                                    comRemark = t.comRemark ?? "",
                                    contactName = t.contactName ?? "",
                                    comZipCode = t.comZipCode ?? "",
                                    contactCard = t.contactCard ?? "",
                                    contactEmail = t.contactEmail ?? "",
                                    contactPhone = t.contactPhone ?? "",
                                    contactMobile = t.contactMobile ?? "",
                                    t.comCode,
                                    t.comFlag,
                                    t.createName,
                                    t.createTime
                                };
                    // Matching on the primary key yields at most one row; no row gives a real HTTP
                    // 404 instead of an error payload.
                    var comdata = query.FirstOrDefault();
                    if (comdata == null)
                    {
                        return NotFound();
                    }
                    return Ok(ResponseHelper.OkData(comdata));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Info", ex.Message));
            }
        }

        /// <summary>
        /// 添加新单位
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        public IHttpActionResult Insert([FromBody]CompanyAccountBindingModel entity)
        {
            // Checked outside the try so a missing body gets a parameter error before any
            // permission or database work.
            if (entity == null)
            {
                return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "缺少参数实体"));
            }
            try
            {
                // Validation runs before the permission check, so invalid input is reported even
                // when the caller lacks Add rights.
                if (!ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Resolves the type code to its display name from the cached dictionary; a null
                // result means the code is unknown and the request is rejected before touching the
                // database.
                string comTypeName = CacheHelper.GetAppDictValue(AppDictType.ComType, entity.comTypeCode);
                if (comTypeName == null)
                {
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数错误, "单位类型编码"));
                }

                using (var db = new RailwayDbDataContext())
                {
                    // One query fetches every company whose full name or short name collides with
                    // the new one, so both uniqueness rules are checked in a single round trip.
                    var existsQuery = from t in db.rstb_Company
                                      where t.comName == entity.comName || t.comShortName == entity.comShortName
                                      select new { t.comCode, t.comName, t.comShortName };
                    var existsData = existsQuery.ToList();
                    // Full name is tested before short name on each row, so when one row matches
                    // both the error reports the full name.
                    foreach (var item in existsData)
                    {
                        if (item.comName == entity.comName)
                        {
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "单位名称"));
                        }
                        if (item.comShortName == entity.comShortName)
                        {
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "单位简称"));
                        }
                    }
                    // The contact's login name must be unique across all local accounts, not just
                    // within this company.
                    int acccountCounts = db.rstb_sysAccountLocal.Count(t => t.accountName == entity.contactAccount);
                    if (!acccountCounts.Equals(0))
                    {
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "联系人登录账户"));
                    }

                    //角色类型
                    var roleQuery = from t in db.rstb_sysRoleGroup
                                    where t.RoleGroupCode == entity.comTypeCode
                                    select t.RoleGroupId;
                    // The role group whose code equals the company type code supplies the role
                    // given to the new contact account.
                    var groupType = roleQuery.FirstOrDefault();
                    // Rejects the request when no role group id was found for the type code,
                    // before anything is queued for insert.
                    if (groupType.Equals(null) || Guid.Empty.Equals(groupType))
                    {
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "单位类型编码"));
                    }

                    // The current session supplies createName for every row inserted below.
                    AccountSession user = SessionHelper.GetAccountSession();

                    //添加单位
                    Guid compID = Guid.NewGuid();                   
                    // New companies start with comFlag 1; Lock sets it to 0 and UnLock back to 1.
                    var comModel = new rstb_Company
                    {
                        comId = compID,
                        comName = entity.comName,
                        comShortName = entity.comShortName,
                        comZipCode = entity.zipCode,
                        comAddress = entity.comAddress,
                        comFlag = 1,
                        comRemark = entity.remark,
                        contactName = entity.contactName,
                        contactCard = entity.contactCard,
                        contactMobile = entity.contactMobile,
                        contactPhone = entity.contactPhone,
                        contactEmail = entity.contactEmail,
                        comTypeCode = entity.comTypeCode,
                        comTypeName = comTypeName,
                        createName = user.accountName,
                        createTime = DateTime.Now
                    };
                    // InsertOnSubmit only queues the row; nothing reaches the database until
                    // SubmitChanges, so an early return above leaves no partial data.
                    db.rstb_Company.InsertOnSubmit(comModel);

                    //添加联系人账户
                    Guid accId = Guid.NewGuid();
                    // The same accId ties together the account, its local credentials, its role
                    // assignment and the contact person row queued below.
                    var accmodel = new rstb_sysAccount
                    {
                        accountId = accId,
                        accountFlag = 1,
                        isLimit = 0,
                        createName = user.accountName,
                        createTime = DateTime.Now
                    };
                    db.rstb_sysAccount.InsertOnSubmit(accmodel);

                    //登录账户密码加密
                    string accsalt = StringHandle.GetRandomStr(8);
                    // An 8-character random salt is generated per account and used with the
                    // configured default password, so two accounts with the same password store
                    // different encrypted values.
                    string pwd = SecurityEncryption.DESEncrypt(defaultPwd, accsalt);
                    // Holds the login name from the request together with the salt and the
                    // encrypted password; the salt is stored so the password can be processed the
                    // same way at login.
                    var accLocal = new rstb_sysAccountLocal
                    {
                        accountId = accId,
                        accountName = entity.contactAccount,
                        accountSalt = accsalt,
                        accountPwd = pwd,
                        createName = user.accountName,
                        createTime = DateTime.Now
                    };
                    db.rstb_sysAccountLocal.InsertOnSubmit(accLocal);

                    ////赋登录账户角色，按单位类型编码找对应角色，分配权限
                    var accR = new rstb_sysAccountRole
                    {
                        accountId = accId,
                        roleId = groupType
                    };
                    // Gives the contact account the role group found from the company type, which
                    // decides its permissions.
                    db.rstb_sysAccountRole.InsertOnSubmit(accR);

                    ////联系人用户信息
                    rstb_Person personmodel = new rstb_Person
                    {
                        personId = accId,
                        personType = ("法人"),
                        remark = (""),
                        workNo = (""),
                        comId = compID,
                        realName = entity.contactName,
                        email = entity.contactEmail,
                        mobile = entity.contactMobile,
                        phone = entity.contactPhone,
                        sex = StringHandle.setSex("男"),
                        workScope = (""),
                        personFlag = 1,
                        acceptedFlag = 1,
                        acceptedMessage = "",
                        createName = user.accountName,
                        createTime = DateTime.Now
                    };
                    // The contact person uses personId equal to accId and comId equal to the new
                    // company, so the company always has at least one person after Insert.
                    db.rstb_Person.InsertOnSubmit(personmodel);

                    // LINQ to SQL sends all five queued inserts in one transaction, so either the
                    // company and its contact account are all saved or none are.
                    db.SubmitChanges();

                    //记录日志
                    operationLog opLog = new operationLog
                    {
                        primaryKey = comModel.comId.ToString(),
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        tableName = tableName
                    };
                    #region 操作日志
                    // The log text uses the short name, while the primary key field carries the
                    // company id.
                    opLog.opContent = $"添加新单位：{comModel.comShortName}";
                    #endregion
                    // Logged only after SubmitChanges returned, so failed inserts leave no log
                    // entry.
                    LogHelper.Operation(opLog);
                    // Returns the new company id so the client can open or edit the created
                    // record.
                    returnDataKey model = new returnDataKey(comModel.comId);

                    return Ok(ResponseHelper<returnDataKey>.OkData(model));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Insert", ex.Message));
            }
        }

        /// <summary>
        /// 编辑单位
        /// </summary>
        /// <returns></returns>
        [HttpPut]
        [Route("{comId}")]
        public IHttpActionResult Update(Guid comId, [FromBody]CompanyBindingModel entity)
        {
            // Unlike Insert, a null body here is reported through ModelState inside the same check
            // as validation errors.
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

                // The type code is resolved to a name before opening the database; an unknown code
                // stops the update.
                string comTypeName = CacheHelper.GetAppDictValue(AppDictType.ComType, entity.comTypeCode);
                if (comTypeName == null)
                {
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数错误, "单位类型编码"));
                }

                using (var db = new RailwayDbDataContext())
                {
                    // Excludes the company being edited, so keeping its own name or short name
                    // unchanged is not reported as a duplicate.
                    var existsQuery = from t in db.rstb_Company
                                      where t.comId != comId && (t.comName == entity.comName || t.comShortName == entity.comShortName)
                                      select new { t.comCode, t.comName, t.comShortName };
                    var data = existsQuery.ToList();
                    foreach (var item in data)
                    {
                        if (item.comName == entity.comName)
                        {
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "单位名称"));
                        }
                        if (item.comShortName == entity.comShortName)
                        {
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "单位简称"));
                        }
                    }
                    // Loaded through the same context so property changes below are tracked and
                    // written by SubmitChanges.
                    var query = from t in db.rstb_Company.Where(t => t.comId == comId)
                                select t;
                    var model = query.FirstOrDefault();
                    if (model == null)
                    {
                        return NotFound();
                    }

                    // Collects one entry per logged field that changed, with old and new values,
                    // for the operation log.
                    List<rstb_sysOperationLogDetails> descDetails = new List<rstb_sysOperationLogDetails>();

                    #region 操作明细
                    // Each tracked field is compared first and only overwritten when it differs,
                    // so unchanged fields produce no log detail.
                    if (model.comName != entity.comName) { descDetails.Add(new rstb_sysOperationLogDetails { fieldKey = "comName", fieldName = "单位名称", prevValue = model.comName, afterValue = entity.comName }); model.comName = entity.comName; }
                    if (model.comShortName != entity.comShortName) { descDetails.Add(new rstb_sysOperationLogDetails { fieldKey = "comShortName", fieldName = "单位简称", prevValue = model.comShortName, afterValue = entity.comShortName }); model.comShortName = entity.comShortName; }

                    // The change is detected by comparing type names, so the type code is only
                    // rewritten when the resolved name differs from the stored one.
                    if (model.comTypeName != comTypeName) { descDetails.Add(new rstb_sysOperationLogDetails { fieldKey = "comTypeName", fieldName = "单位类型", prevValue = model.comTypeName, afterValue = comTypeName }); model.comTypeCode = entity.comTypeCode; model.comTypeName = comTypeName; }
                    // Zip code, address, remark and contact card are always overwritten without
                    // any log detail.
                    model.comZipCode = entity.zipCode;
                    model.comAddress = entity.comAddress;
                    model.comRemark = entity.remark;

                    if (model.contactName != entity.contactName) { descDetails.Add(new rstb_sysOperationLogDetails { fieldKey = "contactName", fieldName = "联系人", prevValue = model.contactName, afterValue = entity.contactName }); model.contactName = entity.contactName; }
                    if (model.contactMobile != entity.contactMobile) { descDetails.Add(new rstb_sysOperationLogDetails { fieldKey = "contactMobile", fieldName = "联系人手机", prevValue = model.contactMobile, afterValue = entity.contactMobile }); model.contactMobile = entity.contactMobile; }
                    if (model.contactPhone != entity.contactPhone) { descDetails.Add(new rstb_sysOperationLogDetails { fieldKey = "contactPhone", fieldName = "单位电话", prevValue = model.contactPhone, afterValue = entity.contactPhone }); model.contactPhone = entity.contactPhone; }
                    if (model.contactEmail != entity.contactEmail) { descDetails.Add(new rstb_sysOperationLogDetails { fieldKey = "contactEmail", fieldName = "电子邮件", prevValue = model.contactEmail, afterValue = entity.contactEmail }); model.contactEmail = entity.contactEmail; }
                    model.contactCard = entity.contactCard;
                    #endregion

                    // Only columns whose values actually changed are updated; when nothing differs
                    // no UPDATE is sent, yet the log below is still written with an empty detail
                    // list.
                    db.SubmitChanges();

                    // opContent includes both short name and id, and fieldLogs carries the
                    // per-field old and new values gathered above.
                    operationLog opLog = new operationLog
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = model.comId.ToString(),
                        tableName = tableName,
                        opContent = $"更新单位信息：{model.comShortName}[{model.comId}]",
                        fieldLogs = descDetails
                    };
                    LogHelper.Operation(opLog);

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Update", ex.Message));
            }
        }

        /// <summary>
        /// 锁定
        /// </summary>
        /// <param name="comId">单位ID</param>
        /// <param name="message">说明</param>
        /// <returns></returns>
        [HttpPut]
        [Route("{comId}/Lock")]
        public IHttpActionResult Lock(Guid comId, [FromBody]string message)
        {
            try
            {
                // A null message is rejected, but an empty string passes and is stored as the lock
                // reason.
                if (message == null)
                {
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "锁定说明信息"));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Declared outside the using block because the log below is written after the data
                // context is disposed.
                rstb_Company model;
                using (var db = new RailwayDbDataContext())
                {
                    var query = from t in db.rstb_Company.Where(t => t.comId == comId)
                                select t;
                    model = query.FirstOrDefault();
                    if (model == null)
                    {
                        return NotFound();
                    }
                    // Locking an already locked company returns success without saving or writing
                    // a log entry, so repeated calls are harmless.
                    if (model.comFlag == 0)
                    {
                        return Ok(ResponseHelper.Ok());
                    }

                    // comFlag 0 marks the company locked; the row is saved before the log entry is
                    // created.
                    model.comFlag = 0;
                    db.SubmitChanges();
                }

                // The request message becomes the logged reason for locking.
                operationLog opLog = new operationLog
                {
                    authorityTag = RsTag.Lock,
                    moduleCode = moduleCode,
                    primaryKey = comId.ToString(),
                    tableName = tableName,
                    opContent = $"锁定单位：{message}"
                };
                LogHelper.Operation(opLog);

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Lock", ex.Message));
            }
        }
        /// <summary>
        /// 解锁
        /// </summary>
        /// <returns></returns>
        [HttpPut]
        [Route("{comId}/Unlock")]
        public IHttpActionResult UnLock(Guid comId, [FromBody]string message)
        {
            try
            {
                if (message == null)
                {
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));
                }

                // Unlocking is allowed with the same Lock permission used by the Lock action.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                rstb_Company model;
                using (var db = new RailwayDbDataContext())
                {
                    var query = from t in db.rstb_Company.Where(t => t.comId == comId)
                                select t;
                    model = query.FirstOrDefault();
                    if (model == null)
                    {
                        return NotFound();
                    }

                    // Unlocking an already active company returns success without saving or
                    // logging.
                    if (model.comFlag == 1)
                    {
                        return Ok(ResponseHelper.Ok());
                    }

                    model.comFlag = 1;
                    db.SubmitChanges();
                }
                // Logged with the Lock tag as well, so lock and unlock entries share one
                // permission tag and differ only in their text.
                operationLog opLog = new operationLog
                {
                    authorityTag = RsTag.Lock,
                    moduleCode = moduleCode,
                    primaryKey = comId.ToString(),
                    tableName = tableName,
                    opContent = $"解锁单位：{message}"
                };
                LogHelper.Operation(opLog);
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.UnLock", ex.Message));
            }
        }

        #region 仅限演示使用 
        /// <summary>
        /// 删除单位（演示）
        /// </summary>
        /// <param name="comId"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{comId}/Delete")]
        public IHttpActionResult Delete(Guid comId)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // A missing company yields HTTP 404 before any dependency checks run.
                    var query = from t in db.rstb_Company.Where(t => comId == t.comId)
                                select t;
                    var model = query.FirstOrDefault();
                    if (model == null)
                    {
                        return NotFound();
                    }

                    // A company still linked to any project cannot be deleted; the caller must
                    // remove those links first.
                    int counts = db.rstb_XMCompany.Count(t => t.comId == comId);
                    if (counts > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, "请先将单位从参建项目中删除"));
                    }

                    // Any person row also blocks deletion; since Insert always creates a contact
                    // person, a company added through Insert cannot be deleted until its people
                    // are removed.
                    counts = db.rstb_Person.Count(t => t.comId == comId);
                    if (counts > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, "请先将单位中人员信息全部删除"));
                    }

                    // Documents and departments are removed together with the company instead of
                    // blocking deletion.
                    var accQuery = from t in db.rstb_ComDocument.Where(t => t.comId == comId)
                                   select t;
                    var accList = accQuery.ToList();
                    if (accList.Count > 0)
                    {
                        db.rstb_ComDocument.DeleteAllOnSubmit(accList);
                    }

                    var depQuery = from t in db.rstb_ComDepartment.Where(t => t.comId == comId)
                                   select t;
                    var depList = depQuery.ToList();
                    if (depList.Count > 0)
                    {
                        db.rstb_ComDepartment.DeleteAllOnSubmit(depList);
                    }

                    // Queued after the dependent rows so all deletions go out in the same
                    // SubmitChanges call.
                    db.rstb_Company.DeleteOnSubmit(model);

                    // One transaction removes documents, departments and the company together, or
                    // nothing if any delete fails.
                    db.SubmitChanges();

                    // The log keeps the company name read before deletion, since the row no longer
                    // exists afterwards.
                    operationLog opLog = new operationLog
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = comId.ToString(),
                        tableName = tableName,
                        opContent = $"删除单位：{model.comName}[{comId}]"
                    };
                    LogHelper.Operation(opLog);
                }
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Delete", ex.Message));
            }
        }
        #endregion

        /// <summary>
        /// 记录明细   (demo)   
        /// </summary>
        /// <param name="comId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{comId}/OperationLog")]
        public IHttpActionResult OperationLog(Guid comId)
        {
            try
            {
                // Viewing the log needs View permission, the same as viewing the company details.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Lists this module's log entries for the given company id; the result is returned
                // as built, without another ResponseHelper wrapper.
                returnOkModel<List<operationLogViewModel>> data = OperationLogController.ModuleLogList(moduleCode, comId);
                return Ok(data);
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.OperationLog", ex.Message));
            }
        }

        /// <summary>
        /// 演示使用 (demo)   
        /// </summary>
        /// <param name="comTypeCode"></param>
        /// <returns></returns>
        [NonAction]
        public static List<ValueNameViewModel> DictListByTypeCode(string comTypeCode)
        {
            try
            {
                // NonAction keeps this static helper from being routed as an endpoint; it lists
                // companies of one type with the id as a string value and the full name as the
                // display name, in no set order.
                using (var db = new RailwayDbDataContext())
                {
                    var query = from t in db.rstb_Company
                                where t.comTypeCode == comTypeCode
                                select new ValueNameViewModel
                                {
                                    value = t.comId.ToString(),
                                    name = t.comName
                                };
                    var data = query.ToList();
                    return data;
                }
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception that carries only the original message, which the
                // calling action turns into a system-error response.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 演示使用 (demo)   
        /// </summary>
        /// <param name="comTypeCode"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{comTypeCode}/ListByTypeCode")]
        [ResponseType(typeof(returnOkModel<List<ValueNameViewModel>>))]
        public IHttpActionResult ListByTypeCode(string comTypeCode)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // A type code with no companies gives an empty list rather than an error.
                List<ValueNameViewModel> data = DictListByTypeCode(comTypeCode);
                return Ok(ResponseHelper<List<ValueNameViewModel>>.OkData(data));
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.ListByTypeCode", ex.Message));
            }
        }

    }
}

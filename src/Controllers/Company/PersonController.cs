/*
 * Serves the HTTP endpoints under api/v1/Person that create, list, read, edit, lock, review and
 * delete person records of testing units, together with the login account that shares each
 * person's Guid. A person's personId is reused as accountId in rstb_sysAccount,
 * rstb_sysAccountLocal and rstb_sysAccountRole, and Info, ClearAccountPwd and Delete rely on that
 * shared key to find the account rows. Most actions run in the same order: check the module
 * permission through AccountHandle, read the caller's session from SessionHelper, open a
 * RailwayDbDataContext for the request, stage changes, commit them with a single SubmitChanges,
 * and then write an operation log through LogHelper. A session comId of Guid.Empty means the
 * caller is not tied to a unit; any other value limits several queries to that unit's rows. Most
 * failures are caught and returned as HTTP 200 with a SystemError payload, while NotFound and
 * BadRequest produce real error status codes.
 */
namespace TaldaFen.Controllers.Company
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Cors;
    using System.Web.Http.Description;
    using TaldaFen.Models;
    using TaldaFen.Common;
    using TaldaFen.Utility;
    using TaldaFen.Models.sys;
    using TaldaFen.Controllers.Sys;

    /// <summary>
    /// 人员档案基础数据
    /// </summary>
    [RoutePrefix("api/v1/Person")]
    public class PersonController : BaseApiController
    {
        /// <summary>
        /// Key passed to every permission check and to the operation logs, and used as the prefix
        /// of error sources such as "Person.Initialize".
        /// </summary>
        private static readonly string moduleCode = "Person";
        /// <summary>
        /// Table name stored on the operation logs this controller writes, including logs for
        /// stamp, photo and account changes.
        /// </summary>
        private static readonly string tableName = "rstb_Person";
        /// <summary>
        /// Read once, when the type is first used, from the DefaultPassword app setting. New
        /// accounts and cleared passwords are encrypted from this value with a fresh salt, so a
        /// change to the setting applies only after the application restarts. If the key is absent,
        /// the value is null.
        /// </summary>
        private static readonly string defaultPwd = System.Configuration.ConfigurationManager.AppSettings["DefaultPassword"];

        /// <summary>
        /// 账户可分配的角色：系统管理组以外，有单位类型时限于同类型的角色组
        /// </summary>
        private static IQueryable<rsview_sysRole> AssignableRoles(RailwayDbDataContext db, AccountSession user)
        {
            // The result is an IQueryable, so callers can add Select or Any and the whole filter
            // runs in the database. ToUpper makes the SA exclusion ignore case ("sa" and "Sa" are
            // excluded too), but the comType match is exact. Example: a caller with comType "X"
            // gets only roles whose group code is "X"; a caller with an empty comType gets every
            // non-SA role. Initialize lists this set, and InsertFull and EnableAccount reject any
            // roleId outside it, so the offered roles and the accepted roles come from one filter.
            return db.rsview_sysRole.Where(t => t.RoleGroupCode.ToUpper() != "SA" &&
                (string.IsNullOrEmpty(user.comType) || t.RoleGroupCode == user.comType));
        }

        /// <summary>
        /// 初始化人员档案
        /// </summary>
        /// <remarks>
        ///     2016-11-19，从人员列表页面初始化功能中分离
        /// </remarks>
        /// <returns></returns>
        [HttpGet, Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            // Every exception below, including a missing dictionary key, is turned into a
            // SystemError payload by the catch at the end.
            try
            {
                // ModuleHandle returns every action tag the caller holds for this module. The list
                // both decides access here and is sent back unchanged under the "action" key.
                List<string> actions = AccountHandle.ModuleHandle(moduleCode);
                if (!actions.Contains(RsTag.Browse))
                {
                    // The caller is refused with a NoAuthority payload inside HTTP 200, not with
                    // an error status.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The session supplies comType and comId, which decide which unit types, units and
                // roles the response contains.
                var user = SessionHelper.GetAccountSession();
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    #region 返还初始化数据

                    // This empty dictionary is replaced in both branches below; it only gives the
                    // variable its type.
                    Dictionary<string, List<Dictionary<string, string>>> dictList = new Dictionary<string, List<Dictionary<string, string>>>();
                    // A caller bound to a unit type gets that single type as the ComType option,
                    // built by hand from its cached name. A caller without one gets the full
                    // ComType dictionary from the database.
                    if (!string.IsNullOrEmpty(user.comType))
                    {
                        // GetDictByTypeCode takes comma-separated type codes, and the indexers at
                        // the data dictionary below read its result by type code, so only
                        // PersonType is requested in this branch.
                        dictList = DictController.GetDictByTypeCode(string.Format("{0}", AppDictType.PersonType));
                        var comtype = new List<Dictionary<string, string>>();
                        var comtypeName = CacheHelper.GetAppDictValue(AppDictType.ComType, user.comType);
                        comtype.Add(new Dictionary<string, string>() { { "code", user.comType }, { "name", comtypeName } });
                        // The data dictionary below reads this entry through
                        // dictList[AppDictType.ComType], so the literal key "ComType" has to equal
                        // that constant; otherwise the indexer throws and the request ends in the
                        // SystemError path.
                        dictList.Add("ComType", comtype);
                    }
                    else
                    {
                        // Both types are fetched in one call, for example "ComType,PersonType" if
                        // the constants hold those codes.
                        dictList = DictController.GetDictByTypeCode(string.Format("{0},{1}", AppDictType.ComType, AppDictType.PersonType));
                    }

                    // Each indexer throws KeyNotFoundException when its type is missing from
                    // dictList; the catch turns this into a SystemError payload.
                    var data = new Dictionary<string, object>()
                    {
                        { "action", actions },
                        { "comtype", dictList[AppDictType.ComType] },
                        { "persontype", dictList[AppDictType.PersonType] },
                    };


                    // A caller tied to a unit sees only that unit, while an unscoped caller (comId
                    // Guid.Empty) gets every company. Both branches use the keys comId, comName
                    // and comTypeCode, so the client reads one shape either way.
                    if (user.comId != Guid.Empty)
                    {
                        var comList = new List<Dictionary<string, string>>();
                        comList.Add(new Dictionary<string, string>()
                        {
                            {"comId",user.comId.ToString()},
                            {"comName",user.comName},
                            {"comTypeCode",user.comType}
                        });
                        data.Add("comlist", comList);
                    }
                    else
                    {
                        // Loads the id, name and type of every company with no filter or ordering.
                        var comList = db.rstb_Company.Select(t => new { t.comId, t.comName, t.comTypeCode }).ToList();
                        data.Add("comlist", comList);
                    }


                    // Uses the same filter that InsertFull and EnableAccount apply when they check
                    // a submitted roleId.
                    var roles = AssignableRoles(db, user)
                        .Select(t => new { t.roleId, t.roleName, t.RoleGroupCode }).ToList();
                    data.Add("roles", roles);

                    #endregion


                    // The payload carries action, comtype, persontype, comlist and roles.
                    return Ok(ResponseHelper.OkData(data));
                }

            }
            catch (Exception ex)
            {
                // The error is returned as HTTP 200 with a SystemError payload whose source reads
                // "Person.Initialize".
                return Ok(ResponseHelper.SystemError(moduleCode + ".Initialize", ex.Message));
            }
        }

        /// <summary>
        /// 按确定检测单位返还人员档案数据
        /// </summary>
        /// <remarks>
        ///     2016-03-02，按单位获取人员的列表数据
        /// </remarks>
        /// <param name="comId">检测单位ID</param>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [ResponseType(typeof(returnOkModel<List<ValueNameViewModel>>))]
        [HttpGet, Route("{comId}/ListByComId")]
        public IHttpActionResult ListByComId(Guid comId)
        {
            // Unlike the other actions, this one has its own exception path at the end.
            try
            {
                // The session is read inside the using block, before the query that depends on it.
                using (var railwayDb = new RailwayDbDataContext())
                {
                    var session = SessionHelper.GetAccountSession();
                    // A session flagged isLimit is forced to its own unit and the route value is
                    // ignored. Example: a limited user of unit A who asks for unit B still gets
                    // A's persons; an unlimited user gets unit B.
                    comId = session.isLimit ? session.comId : comId;

                    // Projects each person to a value/name pair, with personId rendered as a
                    // string and realName as the name. No order is applied, so the database
                    // decides the order.
                    var data = railwayDb.rstb_Person.Where(t => t.comId == comId)
                       .Select(t => new ValueNameViewModel() { value = t.personId.ToString(), name = t.realName })
                       .ToList();
                    // An unknown or empty comId gives an empty list, not an error.
                    return Ok(ResponseHelper<List<ValueNameViewModel>>.OkData(data));
                }
            }
            catch (Exception ex)
            {
                // Exceptions leave this action as a new Exception that carries only the original
                // message, instead of the SystemError payload the other actions return.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 返还人员档案基础数据
        /// </summary>
        /// <remarks>
        ///     2016-02-05，添加Error非空验证
        ///     2016-03-02，添加检测单位ID和人员姓名查询条件
        ///     2016-10-16，查询结果包含PersonType字段
        ///     2016-10-18，添加查询结果返回accountRealName和对应的检测单位的权限控制
        ///     2016-11-19，按条件查询的用户有检测单位的限制
        ///     2016-12-21，性别若查询不到置为保密0值
        ///     2016-12-29，swagger加上模型声名
        /// </remarks>
        /// <param name="param">数据模型</param>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [ResponseType(typeof(returnOkListModel<List<PersonListViewModel>>))]
        [HttpGet, Route("{pageSize}/{pageIndex}/ListByPage")]
        public IHttpActionResult ListByPage([FromUri]PersonPageParam param)
        {
            // Validation, then permission, then the query: a malformed request is reported before
            // access is checked.
            try
            {
                // param can be null when nothing binds from the URI; ModelState holds the
                // validation results of PersonPageParam.
                if (param == null || !ModelState.IsValid)
                {
                    // The validation errors from ModelState are returned inside an HTTP 200
                    // payload.
                    return Ok(ResponseHelper.Error(ModelState));
                }
                // ValidationModuleHandle checks a single action tag; listing requires Browse.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    // Returned before any database context is opened.
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var railwayDb = new RailwayDbDataContext())
                {
                    // The session's comId scopes the rows returned below.
                    var user = SessionHelper.GetAccountSession();

                    // An unscoped caller sees every row of the view; a caller tied to a unit sees
                    // only rows of that unit. The query is still deferred, so the filters below
                    // add to the same SQL statement.
                    var data = railwayDb.rsview_PersonAccount
                        .Where(t => user.comId == Guid.Empty || t.comId == user.comId);
                    // suffix collects the filter part of the paging link. The first parameter
                    // opens with "?" and later ones with "&". Example: comId X and realName "Li"
                    // give "?comId=X&realName=Li".
                    string suffix = string.Empty;
                    // Guid.Empty means no unit filter. A scoped caller asking for another unit
                    // matches both this filter and the scope at the query above, which yields an
                    // empty page rather than an error.
                    if (param.comId != Guid.Empty)
                    {
                        // The filter is combined with the scope filter above, so both conditions
                        // apply.
                        data = data.Where(t => t.comId == param.comId);
                        suffix += string.Format("?comId={0}", param.comId);
                    }
                    // Blank or whitespace names add no filter.
                    if (!string.IsNullOrWhiteSpace(param.realName))
                    {
                        // LINQ to SQL turns Contains into a substring LIKE match, so "Li" matches
                        // any name that contains "Li".
                        data = data.Where(t => t.realName.Contains(param.realName));
                        // The separator depends on whether the comId part was already added.
                        suffix += string.Format("{0}realName={1}", suffix.Length == 0 ? "?" : "&", param.realName);
                    }

                    // The total is counted on the filtered query before paging, so it reports all
                    // matches and not just the current page.
                    int count = data.Count();
                    // pageIndex starts at 1. Example: pageSize 20 and pageIndex 3 skip 40 rows and
                    // take rows 41 to 60; pageIndex 1 skips none. Ordering by realName gives Skip
                    // and Take a defined order.
                    var query = data.OrderBy(t => t.realName).Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize);
                    // The first projection runs in SQL and is materialized by ToList. A null sex
                    // becomes 0 there, which is the value that StringHandle.getSex receives in the
                    // loop below.
                    var persons = query.Select(t => new
                    {
                        accountRealName = t.realName,
                        accountName = t.accountName,
                        accountSex = t.sex ?? 0,
                        personType = t.personType,

                        comId = t.comId,
                        comName = t.comName,
                        personFlag = t.personFlag,
                        accountFlag = t.accountFlag,
                        personId = t.personId
                    }).ToList();
                    // The second pass runs in memory: it maps sex codes to text, turns a null
                    // accountName into "" and a null accountFlag into 0.
                    var list = new List<PersonListViewModel>();
                    // One view model is built for each row of the current page.
                    foreach (var p in persons)
                    {
                        list.Add(new PersonListViewModel()
                        {
                            accountRealName = p.accountRealName,
                            accountName = p.accountName ?? "",
                            accountSex = StringHandle.getSex(p.accountSex),
                            personType = p.personType,
                            comId = p.comId,
                            comName = p.comName,
                            personFlag = p.personFlag,
                            accountFlag = p.accountFlag ?? 0,
                            personId = p.personId
                        });
                    }

                    // The {0} and {1} placeholders stay in the string and are handed to
                    // returnOkListModel together with pageSize, pageIndex and the filter suffix.
                    string path = "/api/v1/Person/{0}/{1}/ListByPage" + suffix;
                    // count is the filtered total from before paging, and list holds only the
                    // current page.
                    var result = new returnOkListModel<List<PersonListViewModel>>(count, param.pageSize, param.pageIndex, path, list);
                    // OkListData wraps the paged result in the standard success envelope.
                    return Ok(ResponseHelper<List<PersonListViewModel>>.OkListData(result));
                }
            }
            catch (Exception ex)
            {
                // Any failure in the query or projection becomes a SystemError tagged
                // "Person.ListByPage".
                return Ok(ResponseHelper.SystemError(moduleCode + ".ListByPage", ex.Message));
            }
        }

        /// <summary>
        /// 获取单个人员档案全部数据
        /// </summary>
        /// <remarks>
        ///     2016-02-05，添加Error非空验证
        ///     2016-10-23，添加人员签章返回
        ///     2016-10-26，人员资料表中添加签章标识照片<c>Photo</c>
        ///     2016-12-21，性别若查询不到置为保密0值
        /// </remarks>
        /// <param name="personId">人员ID</param>
        /// <response code="404">人员信息不存在</response>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [ResponseType(typeof(returnOkModel<PersonViewModel>))]
        [HttpGet, Route("{personId}")]
        public IHttpActionResult Info(Guid personId)
        {
            // Reading one record requires the View tag rather than Browse.
            try
            {
                // The View tag is checked before any database work.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // All lookups below share this one context.
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // The view joins person and account columns, so a single row provides the
                    // base, extended and account data.
                    var entity = railwayDb.rsview_PersonAccount.Where(t => t.personId == personId).FirstOrDefault();
                    if (entity == null)
                    {
                        // NotFound gives a real HTTP 404, unlike the error payloads returned in
                        // HTTP 200.
                        return NotFound();
                    }
                    // Job resumes are loaded in full, with no ordering.
                    var jobs = railwayDb.rstb_PersonJobResume.Where(t => t.personId == personId).ToList();
                    var workresumes = new List<JobResumeViewModel>();
                    foreach (var job in jobs)
                    {
                        // Dates become "yyyy-MM-dd" strings. A null end date becomes "", so the
                        // 1970 fallback inside GetValueOrDefault is never reached. The start date
                        // is formatted directly.
                        workresumes.Add(new JobResumeViewModel()
                        {
                            itemId = job.itemId,
                            workCompany = job.workCompany,
                            workEndDate = job.workEndDate == null ? "" : job.workEndDate.GetValueOrDefault(new DateTime(1970, 1, 1)).ToString("yyyy-MM-dd"),
                            workPosition = job.workPosition,
                            workProf = job.workProf,
                            workPunished = job.workPunished,
                            workReward = job.workReward,
                            workStartDate = job.workStartDate.ToString("yyyy-MM-dd")
                        });
                    }

                    // Looks up the role by accountId equal to personId, which relies on the shared
                    // Guid. Only the first role is taken. A person without an account yields null,
                    // which is reported below as Guid.Empty and "".
                    var role = railwayDb.rsview_sysAccountRole.Where(t => t.accountId == personId).Select(t => new { t.roleId, t.roleName }).FirstOrDefault();

                    // At most one stamp is read; a person without a stamp gets null in the
                    // response.
                    var stamp = railwayDb.rstb_PersonStamp.Where(t => t.personId == personId)
                        .Select(t => new PersonStampViewModel() { createName = t.createName, createTime = t.createTime, hash = t.hash })
                        .FirstOrDefault();

                    // A null sex is sent to getSex as 0, so a missing value gets the label for
                    // code 0.
                    var info = new PersonBaseViewModel()
                    {
                        realName = entity.realName,
                        photo = entity.photo,
                        email = entity.email,
                        mobile = entity.mobile,
                        phone = entity.phone,
                        sex = StringHandle.getSex(entity.sex ?? 0),
                        personType = entity.personType,
                        comTypeCode = entity.comTypeCode,
                        comTypeName = entity.comTypeName,
                        comId = entity.comId,
                        comName = entity.comName,
                        workNo = entity.workNo,
                        workScope = entity.workScope,
                        personFlag = entity.personFlag,
                        remark = entity.remark,
                        createName = entity.createName,
                        createTime = entity.createTime
                    };
                    // Null birth and work dates become ""; present ones are formatted as
                    // "yyyy-MM-dd". eduEndYear is passed through unchanged.
                    var extInfo = new PersonExtViewModel()
                    {
                        cardNo = entity.cardNo,
                        birthDay = entity.birthDay == null ? "" : (entity.birthDay ?? new DateTime(1970, 1, 1)).ToString("yyyy-MM-dd"),
                        eduEndDate = entity.eduEndYear,
                        workDate = entity.workDate == null ? "" : (entity.workDate ?? new DateTime(1970, 1, 1)).ToString("yyyy-MM-dd"),
                        eduLevel = entity.eduLevel,
                        eduProfessional = entity.eduProfessional,
                        eduSchool = entity.eduSchool,
                        position = entity.position,
                        profTitle = entity.profTitle
                    };

                    // accountName and accountFlag come from the view; accountFlag falls back to 0
                    // when no account row is joined.
                    var account = new PersonAccountViewModel()
                    {
                        accountName = entity.accountName,
                        roleId = role == null ? Guid.Empty : role.roleId,
                        roleName = role == null ? "" : role.roleName,
                        accountFlag = entity.accountFlag ?? 0,
                    };

                    // The record is returned as five parts: account, base data, extended data, job
                    // list and stamp.
                    var all = new PersonViewModel()
                    {
                        account = account,
                        personBase = info,
                        personExt = extInfo,
                        jobs = workresumes,
                        stamp = stamp
                    };
                    // The nested PersonViewModel goes back inside the standard success envelope.
                    return Ok(ResponseHelper<PersonViewModel>.OkData(all));
                }
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.Info".
                return Ok(ResponseHelper.SystemError(moduleCode + ".Info", ex.Message));
            }
        }

        /// <summary>
        /// 新增人员
        /// </summary>
        /// <remarks>
        ///     2016-02-16，调整后提交至服务器端
        ///     2016-08-29，优化数据确认规则
        ///     2016-09-13，修改为验证数据的唯一性
        ///     2016-09-28，人员账户数据表中不能含CreateTime和CreateName字段
        ///     2016-10-16，添加人员类型字段
        ///     2016-10-19，在人员账户表中添加LoginName记录登录账户信息
        ///     2016-11-24，自动验证人员功能开发，函数添加AcceptedFlag和AcceptedMessage
        ///     2016-12-21，修改所有数据表中的Creator和CreateTime
        ///     2017-02-22，添加数据规范检测，确保添加的数据符合规范
        /// </remarks>
        /// <param name="entity">人员档案数据模型</param>
        /// <returns></returns>
        [HttpPost, Route("PersonAccount")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult InsertFull(PersonBindingModel entity)
        {
            // The checks run in this order: model validation, permission, uniqueness, role, then
            // the four inserts.
            try
            {
                // 数据模型验证
                if (entity == null || !ModelState.IsValid)
                {
                    // Validation errors are returned before the permission check.
                    return Ok(ResponseHelper.Error(ModelState));
                }

                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    // Creating a person with an account requires the Add tag.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The session's accountName is recorded as createName on every new row.
                var session = SessionHelper.GetAccountSession();
                using (var railwayDb = new RailwayDbDataContext())
                {
                    //检测账户和人员数据是否符合规范
                    int count = railwayDb.rstb_sysAccountLocal.Count(t => t.accountName == entity.accountName);
                    // Login names are unique across all local accounts, whatever the unit.
                    if (count > 0)
                    {
                        // A duplicate is reported with the data-exists code and the label "登录账户".
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "登录账户"));
                    }
                    // Real names only need to be unique within one unit. Example: two people named
                    // "Wang" may exist in units A and B, but not twice in unit A.
                    count = railwayDb.rstb_Person.Count(t => t.comId == entity.comId && t.realName == entity.realName);
                    if (count > 0)
                    {
                        // A duplicate is reported with the data-exists code and the label "人员姓名".
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "人员姓名"));
                    }

                    // TestPersonAutoVerify comes from the cached application settings. When it is
                    // true the new person starts with acceptedFlag 1 and message "auto"; otherwise
                    // acceptedFlag is 0 and the message is "".
                    bool autoaccepted = CacheHelper.GetAppSetting().TestPersonAutoVerify;
                    // The submitted role must be one the caller could have been offered by
                    // Initialize. This runs after the uniqueness checks, so a duplicate name is
                    // reported before a forbidden role.
                    if (!AssignableRoles(railwayDb, session).Any(t => t.roleId == entity.roleId))
                    {
                        // A role outside the caller's assignable set is refused the same way as a
                        // missing permission.
                        return Ok(ResponseHelper.NoAuthority());
                    }
                    //数据添加区
                    Guid id = Guid.NewGuid();

                    #region 登录账户数据添加区

                    // The Guid created above becomes accountId here and personId below, which ties
                    // the person, account, login and role rows together. accountFlag 1 matches the
                    // value LogonNotDisabled sets, so the account starts able to log in.
                    var sysAccount = new rstb_sysAccount()
                    {
                        accountId = id,
                        accountFlag = 1,
                        isLimit = 0,
                        createName = session.accountName,
                        createTime = DateTime.Now
                    };
                    // InsertOnSubmit only stages the row; nothing is written until SubmitChanges.
                    railwayDb.rstb_sysAccount.InsertOnSubmit(sysAccount);

                    // A fresh 8-character salt is used for each account, so the same default
                    // password gives different stored values for different accounts.
                    string salt = StringHandle.GetRandomStr(8);
                    string pwd = SecurityEncryption.DESEncrypt(defaultPwd, salt);
                    // The login row stores the chosen accountName with the salt and the encrypted
                    // default password.
                    var sysAccountLocal = new rstb_sysAccountLocal()
                    {
                        accountId = id,
                        accountName = entity.accountName,
                        accountSalt = salt,
                        accountPwd = pwd,
                        createName = session.accountName,
                        createTime = DateTime.Now
                    };
                    // The login row is staged alongside the account row.
                    railwayDb.rstb_sysAccountLocal.InsertOnSubmit(sysAccountLocal);

                    //添加该账户的权限组
                    var accountRole = new rstb_sysAccountRole()
                    {
                        accountId = id,
                        roleId = entity.roleId
                    };
                    // Exactly one role row is created, which is the one Info reads back with
                    // FirstOrDefault.
                    railwayDb.rstb_sysAccountRole.InsertOnSubmit(accountRole);

                    #endregion

                    #region 人员基础数据添加区
                    // personFlag 1 matches the value WorkUnlocked sets, so the person starts
                    // allowed to work. setSex turns the submitted text into the stored code, which
                    // getSex maps back when reading.
                    var person = new rstb_Person()
                    {
                        personId = id,
                        personType = entity.personType,
                        remark = entity.personRemark,
                        workNo = entity.personWorkNo,

                        comId = entity.comId,
                        realName = entity.realName,
                        email = entity.email,
                        mobile = entity.mobile,
                        phone = entity.phone,
                        sex = StringHandle.setSex(entity.sex),
                        workScope = entity.personWorkScope,

                        personFlag = 1,
                        acceptedFlag = (byte)(autoaccepted ? 1 : 0),
                        acceptedMessage = autoaccepted ? "auto" : "",

                        createName = session.accountName,
                        createTime = DateTime.Now
                    };
                    // The person row is the last of the four staged inserts.
                    railwayDb.rstb_Person.InsertOnSubmit(person);
                    #endregion

                    // One SubmitChanges writes all four staged rows. LINQ to SQL wraps the call in
                    // a transaction when none is open, so either all four rows are stored or none
                    // are.
                    railwayDb.SubmitChanges();

                    // The log is written only after the commit succeeds. If logging throws, the
                    // rows stay in the database but the caller receives a SystemError.
                    var log = new operationLog()
                    {
                        primaryKey = id.ToString(),
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = string.Format("添加新人员：{0}[{1}]", entity.realName, id)
                    };
                    // The log records the real name and the new id.
                    LogHelper.Operation(log);
                    // The new Guid is returned so the client can address the person and account.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(id)));
                }
            }
            catch (Exception ex)
            {
                // InsertBase uses the same "Person.Insert" source, so the two insert paths cannot
                // be told apart in error reports.
                return Ok(ResponseHelper.SystemError(moduleCode + ".Insert", ex.Message));
            }
        }

        /// <summary>
        /// 新建人员档案仅包含基础信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [HttpPost, Route("")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult InsertBase(PersonBaseBindingModel entity)
        {
            // Creates a person row with no login account; EnableAccount can later add an account
            // under this personId.
            try
            {
                // 数据模型验证
                if (entity == null || !ModelState.IsValid)
                {
                    // Validation errors are returned inside an HTTP 200 payload.
                    return Ok(ResponseHelper.Error(ModelState));
                }

                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    // Uses the same Add tag as InsertFull.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The session supplies createName for the new row.
                var session = SessionHelper.GetAccountSession();
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // Applies the same auto-verify rule as InsertFull.
                    bool autoaccepted = CacheHelper.GetAppSetting().TestPersonAutoVerify;

                    //数据添加区
                    Guid id = Guid.NewGuid();

                    #region 人员基础数据添加区
                    // The fields match the person row built in InsertFull, so persons created
                    // either way look the same apart from the account rows.
                    var person = new rstb_Person()
                    {
                        personId = id,
                        personType = entity.personType,
                        remark = entity.personRemark,
                        workNo = entity.personWorkNo,

                        comId = entity.comId,
                        realName = entity.realName,
                        email = entity.email,
                        mobile = entity.mobile,
                        phone = entity.phone,
                        sex = StringHandle.setSex(entity.sex),
                        workScope = entity.personWorkScope,

                        personFlag = 1,
                        acceptedFlag = (byte)(autoaccepted ? 1 : 0),
                        acceptedMessage = autoaccepted ? "auto" : "",

                        createName = session.accountName,
                        createTime = DateTime.Now
                    };
                    // Only this one row is staged.
                    railwayDb.rstb_Person.InsertOnSubmit(person);
                    #endregion

                    // The single insert is committed here.
                    railwayDb.SubmitChanges();

                    // Uses the same log text as InsertFull.
                    var log = new operationLog()
                    {
                        primaryKey = id.ToString(),
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = string.Format("添加新人员：{0}[{1}]", entity.realName, id)
                    };
                    LogHelper.Operation(log);
                    // The new Guid is returned to the caller.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(id)));
                }
            }
            catch (Exception ex)
            {
                // Failures share the "Person.Insert" source with InsertFull.
                return Ok(ResponseHelper.SystemError(moduleCode + ".Insert", ex.Message));
            }
        }

        /// <summary>
        /// 更新人员档案电子印章
        /// </summary>
        /// <response code="500">参数格式不正确</response>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [HttpPost, Route("UploadStamp")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public async Task<IHttpActionResult> UploadStamp()
        {
            // The upload is read before any database work, so the stored files exist before the
            // PersonId check runs.
            try
            {
                // Uploading a stamp is checked against the Add tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The session's accountName is passed to the upload and recorded on the stamp.
                var session = SessionHelper.GetAccountSession();

                // Despite its name, this variable holds the caller's accountName.
                var realName = session.accountName;
                // ResourceHelper.Upload reads the request content and returns a dictionary that
                // holds the form fields (such as "PersonId") and, under "files", the list of
                // stored files.
                var dict = await ResourceHelper.Upload(Request.Content, realName);
                if (dict == null || dict.Count == 0)
                {
                    // A null or empty result is answered with HTTP 400.
                    return BadRequest();
                }

                Guid PersonId = Guid.Empty;
                // PersonId must be present, parse as a Guid and be non-empty. Otherwise
                // CustomArgumentException is thrown, which the catch at the end turns into a
                // SystemError carrying "缺少参数PersonId".
                if (!dict.ContainsKey("PersonId") || !Guid.TryParse(dict["PersonId"].ToString(), out PersonId) || PersonId == Guid.Empty)
                {
                    throw new CustomArgumentException("缺少参数PersonId");
                }

                // A missing "files" key or a value of another type throws here and ends in the
                // SystemError path.
                var files = (List<uploadFiles>)dict["files"];
                if (files == null || files.Count == 0)
                {
                    // An upload with no files is answered with HTTP 400.
                    return BadRequest();
                }

                // Only the first file is kept. Example: with three files, the files at indexes 1
                // and 2 go to ResourceHelper.Delete and index 0 becomes the stamp.
                if (files.Count > 1)
                {
                    //删除多余的文件
                    var delfiles = new List<uploadFiles> { };
                    for (int i = 1; i < files.Count; i++)
                    {
                        delfiles.Add(files[i]);
                    }
                    ResourceHelper.Delete(delfiles);
                }

                // The kept file is identified by its hash, which is stored on the stamp row and
                // also returned to the caller.
                string hash = files[0].hash;
                // Each person has at most one stamp row here: an existing row is overwritten and a
                // missing one is created.
                using (var ctx = new RailwayDbDataContext())
                {
                    var stamp = ctx.rstb_PersonStamp.Where(t => t.personId == PersonId).FirstOrDefault();
                    if (stamp == null)
                    {
                        // The new row gets the same hash, flag, creator and time that the update
                        // branch writes, so both paths leave identical data.
                        stamp = new rstb_PersonStamp()
                        {
                            personId = PersonId,
                            hash = hash,
                            flag = 3,
                            createName = realName,
                            createTime = DateTime.Now,
                        };
                        ctx.rstb_PersonStamp.InsertOnSubmit(stamp);
                    }
                    else
                    {
                        // Replacing the stamp overwrites createName and createTime, so they show
                        // the latest upload rather than the first.
                        stamp.hash = hash;
                        stamp.flag = 3;
                        stamp.createName = realName;
                        stamp.createTime = DateTime.Now;
                    }
                    // One commit covers either the insert or the update.
                    ctx.SubmitChanges();
                }

                // The log is written after the database context is disposed.
                var log = new operationLog();
                log.primaryKey = PersonId.ToString();
                log.authorityTag = RsTag.Add;
                log.moduleCode = moduleCode;
                log.tableName = tableName;
                log.opContent = string.Format("上传人员签章[{0}]", PersonId);
                LogHelper.Operation(log);
                // The response carries the stored file hash instead of a Guid.
                return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(hash)));
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.UploadStamp".
                return Ok(ResponseHelper.SystemError(moduleCode + ".UploadStamp", ex.Message));
            }
        }

        /// <summary>
        /// 更新人员档案头像
        /// </summary>
        /// <response code="500">参数格式不正确</response>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [HttpPost, Route("UploadPhoto")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public async Task<IHttpActionResult> UploadPhoto()
        {
            // Follows the same upload and validation steps as UploadStamp, but the hash goes to
            // the person's photo column.
            try
            {
                // Photo uploads are checked against the Add tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The session's accountName is passed to the upload.
                var session = SessionHelper.GetAccountSession();

                var realName = session.accountName;
                // The upload is stored under the caller's accountName before any check on the
                // person.
                var dict = await ResourceHelper.Upload(Request.Content, realName);
                if (dict == null || dict.Count == 0)
                {
                    // A null or empty result is answered with HTTP 400.
                    return BadRequest();
                }

                Guid PersonId = Guid.Empty;
                // A missing or empty PersonId ends in the SystemError path with the same message
                // as UploadStamp.
                if (!dict.ContainsKey("PersonId") || !Guid.TryParse(dict["PersonId"].ToString(), out PersonId) || PersonId == Guid.Empty)
                {
                    throw new CustomArgumentException("缺少参数PersonId");
                }

                // The uploaded file list is read from the "files" entry.
                var files = (List<uploadFiles>)dict["files"];
                if (files == null || files.Count == 0)
                {
                    // An upload with no files is answered with HTTP 400.
                    return BadRequest();
                }

                // Extra files beyond the first are deleted again.
                if (files.Count > 1)
                {
                    //删除多余的文件
                    var delfiles = new List<uploadFiles> { };
                    for (int i = 1; i < files.Count; i++)
                    {
                        delfiles.Add(files[i]);
                    }
                    ResourceHelper.Delete(delfiles);
                }

                // Info returns this hash as the person's photo.
                string hash = files[0].hash;
                using (var ctx = new RailwayDbDataContext())
                {
                    // The photo column holds the file hash, which replaces any earlier value.
                    var person = ctx.rstb_Person.Where(t => t.personId == PersonId).FirstOrDefault();
                    person.photo = hash;
                    ctx.SubmitChanges();
                }

                // The log records the person id as its key.
                var log = new operationLog();
                log.primaryKey = PersonId.ToString();
                log.authorityTag = RsTag.Add;
                log.moduleCode = moduleCode;
                log.tableName = tableName;
                log.opContent = string.Format("上传人员头像[{0}]", PersonId);
                LogHelper.Operation(log);
                // The stored hash is returned, as in UploadStamp.
                return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(hash)));
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.UploadPhoto".
                return Ok(ResponseHelper.SystemError(moduleCode + ".UploadPhoto", ex.Message));
            }
        }

        /// <summary>
        /// 创建账户及默认密码
        /// </summary>
        /// <param name="personId">人员ID</param>
        /// <param name="entity">登录账户默认密码数据</param>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [HttpPost, Route("{personId}/EnableAccount")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult EnableAccount(Guid personId, AccountBindingModel entity)
        {
            // Adds a login account to a person who already exists, reusing the route's personId as
            // the account key.
            try
            {
                if (entity == null || !ModelState.IsValid)
                {
                    // Validation errors are returned inside an HTTP 200 payload.
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // Enabling an account requires the Add tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The session supplies createName and the role filter.
                var session = SessionHelper.GetAccountSession();

                // The role check below reuses this context.
                using (var railwayDb = new RailwayDbDataContext())
                {
                    //检测账户和人员数据是否符合规范
                    int count = railwayDb.rstb_sysAccountLocal.Count(t => t.accountName == entity.accountName);
                    // Applies the same global login-name uniqueness as InsertFull.
                    if (count > 0)
                    {
                        // A duplicate uses the same "登录账户" label as InsertFull.
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "登录账户"));
                    }
                    // Applies the same assignable-role rule as InsertFull.
                    if (!AssignableRoles(railwayDb, session).Any(t => t.roleId == entity.roleId))
                    {
                        return Ok(ResponseHelper.NoAuthority());
                    }

                    #region 登录账户数据添加区

                    // The same three account rows as in InsertFull, keyed by the route's personId
                    // so that Info and Delete find them through the shared Guid.
                    var sysAccount = new rstb_sysAccount()
                    {
                        accountId = personId,
                        accountFlag = 1,
                        isLimit = 0,
                        createName = session.accountName,
                        createTime = DateTime.Now
                    };
                    // The account row is staged first.
                    railwayDb.rstb_sysAccount.InsertOnSubmit(sysAccount);

                    // A fresh 8-character salt is encrypted together with the configured default
                    // password.
                    string salt = StringHandle.GetRandomStr(8);
                    string pwd = SecurityEncryption.DESEncrypt(defaultPwd, salt);
                    // The login row stores the submitted accountName with the new salt and
                    // password.
                    var sysAccountLocal = new rstb_sysAccountLocal()
                    {
                        accountId = personId,
                        accountName = entity.accountName,
                        accountSalt = salt,
                        accountPwd = pwd,
                        createName = session.accountName,
                        createTime = DateTime.Now
                    };
                    // The login row is staged alongside the account row.
                    railwayDb.rstb_sysAccountLocal.InsertOnSubmit(sysAccountLocal);

                    //添加该账户的权限组
                    var accountRole = new rstb_sysAccountRole()
                    {
                        accountId = personId,
                        roleId = entity.roleId
                    };
                    // One role row is staged for the new account.
                    railwayDb.rstb_sysAccountRole.InsertOnSubmit(accountRole);
                    #endregion

                    // The three inserts are committed together; if the commit throws, the catch
                    // returns a SystemError and no log is written.
                    railwayDb.SubmitChanges();

                    // The log records the login name and the person id.
                    var log = new operationLog()
                    {
                        primaryKey = personId.ToString(),
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = string.Format("启用登录账户：{0}[{1}]", entity.accountName, personId)
                    };
                    LogHelper.Operation(log);
                }
                // A plain success payload is returned once the context has been disposed.
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.EnableAccount".
                return Ok(ResponseHelper.SystemError(moduleCode + ".EnableAccount", ex.Message));
            }
        }

        /// <summary>
        /// 更新账户密码
        /// </summary>
        /// <remarks>
        ///     2016-08-31，重置密码函数修改为清除密码函数
        /// </remarks>
        /// <param name="personId">人员ID</param>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [HttpPut, Route("{personId}/ClearPwd")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ClearAccountPwd(Guid personId)
        {
            // Resets the password to the configured default; the caller needs the Edit tag.
            try
            {
                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    // Refused before the session is read.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The session decides which persons the caller may reset.
                var user = SessionHelper.GetAccountSession();
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // Three cases can pass: an unscoped caller may reset anyone, any caller may
                    // reset their own record, and a unit master may reset persons of the same
                    // unit. Example: a non-master user of unit A can reset only their own
                    // password. Anyone outside these cases gets 404, exactly as if the person did
                    // not exist.
                    var person = railwayDb.rsview_PersonAccount.Where(t => t.personId == personId && (user.comId == Guid.Empty || t.personId == user.accountId || (user.isMaster && t.comId == user.comId))).FirstOrDefault();
                    if (person == null)
                    {
                        // HTTP 404 covers both a missing person and one the caller may not reset.
                        return NotFound();
                    }

                    // A person who has no local login row cannot have a password cleared.
                    var sysAccountLocal = railwayDb.rstb_sysAccountLocal.Where(t => t.accountId == personId).FirstOrDefault();
                    if (sysAccountLocal == null)
                    {
                        // HTTP 404 is returned for a person without a login.
                        return NotFound();
                    }
                    // Salt and password are replaced together, because the stored value is only
                    // valid with the salt it was encrypted with.
                    string salt = StringHandle.GetRandomStr(8);
                    string pwd = SecurityEncryption.DESEncrypt(defaultPwd, salt);
                    sysAccountLocal.accountPwd = pwd;
                    sysAccountLocal.accountSalt = salt;
                    // The two columns are committed in one update.
                    railwayDb.SubmitChanges();

                    // The log names both the real name and the login name from the view row.
                    var log = new operationLog()
                    {
                        primaryKey = personId.ToString(),
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = string.Format("清除登录账户密码：{0}[{1}]", person.realName, person.accountName)
                    };
                    LogHelper.Operation(log);
                    // Success is reported after the log is written.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.ClearAccountPwd".
                return Ok(ResponseHelper.SystemError(moduleCode + ".ClearAccountPwd", ex.Message));
            }
        }

        /// <summary>
        /// 更新人员档案基础信息
        /// </summary>
        /// <remarks>
        ///     2016-12-21，修改所有数据表中的Creator和CreateTime
        /// </remarks>
        /// <param name="personId">人员ID</param>
        /// <param name="entity">人员档案数据模型</param>
        /// <response code="404">人员信息不存在</response>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [HttpPut, Route("{personId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(Guid personId, [FromBody]PersonBaseBindingModel entity)
        {
            // Checks run in this order: null body, model state, permission, unit scope, lookup,
            // then field-by-field comparison.
            try
            {
                //models空命令
                if (entity == null)
                {
                    // Unlike the insert actions, this action answers invalid input with an HTTP
                    // 400 status.
                    return BadRequest("提交数据不能为空");
                }

                //自动模型验证，因为模型中有正则表达式
                if (!ModelState.IsValid)
                {
                    // The model's validation errors are returned in the HTTP 400 body.
                    return BadRequest(ModelState);
                }

                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    // Editing requires the Edit tag.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The session's comId limits both the submitted unit and the record that can be
                // found.
                var session = SessionHelper.GetAccountSession();
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // Read before any change, because the review state is reset from it when
                    // something changes.
                    bool autoaccepted = CacheHelper.GetAppSetting().TestPersonAutoVerify;
                    //检测数据身份是否存在
                    if (session.comId != Guid.Empty && entity.comId != session.comId)
                    {
                        // A caller tied to a unit cannot submit another unit's comId. Example: a
                        // user of unit A sending comId B is refused here, before the lookup.
                        return Ok(ResponseHelper.NoAuthority());
                    }
                    // The lookup is limited in the same way, so a person from another unit gives
                    // 404.
                    var info = railwayDb.rstb_Person.Where(t => t.personId == personId && (session.comId == Guid.Empty || t.comId == session.comId)).FirstOrDefault();
                    //检测信息合法性
                    if (info == null)
                    {
                        return NotFound();
                    }

                    // Each changed field adds one entry with the old and new values and is then
                    // assigned; unchanged fields add nothing.
                    var fieldLogList = new List<rstb_sysOperationLogDetails>();
                    #region 人员基础数据验证区

                    // String comparison treats null and "" as different, so changing one to the
                    // other counts as a change and is logged.
                    if (info.realName != entity.realName)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "realName",
                            fieldName = "真实姓名",
                            prevValue = info.realName,
                            afterValue = entity.realName
                        });
                        info.realName = entity.realName;
                    }
                    // The submitted text is converted first so that it is compared as a stored
                    // code. The log shows the old code as text through getSex and the new value as
                    // submitted.
                    var sex = StringHandle.setSex(entity.sex);
                    if (info.sex != sex)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "sex",
                            fieldName = "性别",
                            prevValue = StringHandle.getSex(info.sex ?? 0),
                            afterValue = entity.sex
                        });
                        info.sex = sex;
                    }
                    if (info.phone != entity.phone)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "phone",
                            fieldName = "电话号码",
                            prevValue = info.phone,
                            afterValue = entity.phone
                        });
                        info.phone = entity.phone;
                    }
                    if (info.email != entity.email)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "email",
                            fieldName = "电子邮件",
                            prevValue = info.email,
                            afterValue = entity.email
                        });
                        info.email = entity.email;
                    }
                    if (info.mobile != entity.mobile)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "mobile",
                            fieldName = "手机号码",
                            prevValue = info.mobile,
                            afterValue = entity.mobile
                        });
                        info.mobile = entity.mobile;
                    }
                    if (info.personType != entity.personType)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "personType",
                            fieldName = "人员类别",
                            prevValue = info.personType,
                            afterValue = entity.personType
                        });
                        info.personType = entity.personType;
                    }
                    // Only an unscoped caller can reach this branch: for a scoped caller, the
                    // checks at the unit-scope refusal and the lookup above force both ids to
                    // equal the session's comId.
                    if (info.comId != entity.comId)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "comId",
                            fieldName = "所属单位",
                            prevValue = info.comId.ToString(),
                            afterValue = entity.comId.ToString()
                        });
                        info.comId = entity.comId;
                    }
                    if (info.remark != entity.personRemark)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "remark",
                            fieldName = "备注",
                            prevValue = info.remark,
                            afterValue = entity.personRemark
                        });
                        info.remark = entity.personRemark;
                    }
                    if (info.workNo != entity.personWorkNo)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "workNo",
                            fieldName = "上岗证号码",
                            prevValue = info.workNo,
                            afterValue = entity.personWorkNo
                        });
                        info.workNo = entity.personWorkNo;
                    }
                    if (info.workScope != entity.personWorkScope)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "workScope",
                            fieldName = "从事工作项目",
                            prevValue = info.workScope,
                            afterValue = entity.personWorkScope
                        });
                        info.workScope = entity.personWorkScope;
                    }
                    #endregion

                    // Any change resets the review state: to 1 with "auto" when auto-verify is on,
                    // otherwise to 0 with "". This clears an earlier pass (1) or rejection (2).
                    // When nothing changed, nothing is written and no log is made, yet the
                    // response is still a success.
                    if (fieldLogList.Count > 0)
                    {
                        info.acceptedFlag = (byte)(autoaccepted ? 1 : 0);
                        info.acceptedMessage = autoaccepted ? "auto" : "";

                        // The field assignments and the review reset are committed in one update.
                        railwayDb.SubmitChanges();
                        // fieldLogs carries the per-field old and new values next to the summary
                        // text.
                        var log = new operationLog()
                        {
                            authorityTag = RsTag.Edit,
                            moduleCode = moduleCode,
                            tableName = tableName,
                            primaryKey = personId.ToString(),
                            fieldLogs = fieldLogList,
                            opContent = "修改人员基本信息",
                        };
                        LogHelper.Operation(log);
                    }
                    // The same success payload is returned whether or not anything changed.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.Update".
                return Ok(ResponseHelper.SystemError(moduleCode + ".Update", ex.Message));
            }
        }

        /// <summary>
        /// 更新人员档案扩展信息
        /// </summary>
        /// <remarks>
        ///     2016-09-28，去掉EditTime和EditName两个字段，改成CreateTime和CreateName
        ///     2016-12-21，修改所有数据表中的Creator和CreateTime
        /// </remarks>
        /// <param name="personId">人员ID</param>
        /// <param name="entity">人员档案扩展数据模型</param>
        /// <response code="404">人员信息不存在</response>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [HttpPut, Route("{personId}/PersonExt")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateExt(Guid personId, [FromBody]PersonExtBindingModel entity)
        {
            // Follows the same steps as Update, for the extended fields.
            try
            {
                //models空命令
                if (entity == null)
                {
                    // A null body is answered with HTTP 400.
                    return BadRequest("提交数据不能为空");
                }

                //自动模型验证，因为模型中有正则表达式
                if (!ModelState.IsValid)
                {
                    // Model errors are returned in the HTTP 400 body.
                    return BadRequest(ModelState);
                }

                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    // Editing extended data also requires the Edit tag.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The session's comId limits the lookup below.
                var session = SessionHelper.GetAccountSession();
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // A person from another unit gives 404 for a scoped caller.
                    var info = railwayDb.rstb_Person.Where(t => t.personId == personId && (session.comId == Guid.Empty || t.comId == session.comId)).FirstOrDefault();
                    //检测信息合法性
                    if (info == null)
                    {
                        return NotFound();
                    }

                    // Changed fields are collected with their old and new values.
                    var fieldLogList = new List<rstb_sysOperationLogDetails>();
                    #region 人员扩展数据验证区

                    // A blank value clears the date. Other values go through DateTime.Parse with
                    // the current culture, so "1985-06-01" becomes midnight of that day, and text
                    // that cannot be parsed throws FormatException, which ends in the SystemError
                    // path.
                    DateTime? birthday = string.IsNullOrWhiteSpace(entity.personBirthDay) ? null : new DateTime?(DateTime.Parse(entity.personBirthDay));
                    // Nullable comparison: null against a date counts as a change, and a stored
                    // time of day other than midnight would differ from the parsed value.
                    if (info.birthDay != birthday)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "birthDay",
                            fieldName = "生日",
                            prevValue = info.birthDay == null ? "" : (info.birthDay ?? DateTime.Parse("1970-1-1")).ToString("yyyy-MM-dd"),
                            afterValue = entity.personBirthDay
                        });
                        info.birthDay = birthday;
                    }
                    if (info.cardNo != entity.cardNo)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "cardNo",
                            fieldName = "身份证号码",
                            prevValue = info.cardNo,
                            afterValue = entity.cardNo
                        });
                        info.cardNo = entity.cardNo;
                    }
                    // The graduation year is compared and stored as the raw submitted value.
                    if (info.eduEndYear != entity.personEduEndDate)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "eduEndYear",
                            fieldName = "毕业年份",
                            prevValue = info.eduEndYear,
                            afterValue = entity.personEduEndDate
                        });
                        info.eduEndYear = entity.personEduEndDate;
                    }
                    if (info.eduLevel != entity.personEduLevel)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "eduLevel",
                            fieldName = "文化程度",
                            prevValue = info.eduLevel,
                            afterValue = entity.personEduLevel
                        });
                        info.eduLevel = entity.personEduLevel;
                    }
                    if (info.eduProfessional != entity.personEduProfessional)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "eduProfessional",
                            fieldName = "专业",
                            prevValue = info.eduProfessional,
                            afterValue = entity.personEduProfessional
                        });
                        info.eduProfessional = entity.personEduProfessional;
                    }
                    if (info.eduSchool != entity.personEduSchool)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "eduSchool",
                            fieldName = "毕业院校",
                            prevValue = info.eduSchool,
                            afterValue = entity.personEduSchool
                        });
                        info.eduSchool = entity.personEduSchool;
                    }
                    if (info.position != entity.personPosition)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "position",
                            fieldName = "职务",
                            prevValue = info.position,
                            afterValue = entity.personPosition
                        });
                        info.position = entity.personPosition;
                    }
                    if (info.profTitle != entity.personProfTitle)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "profTitle",
                            fieldName = "职称",
                            prevValue = info.profTitle,
                            afterValue = entity.personProfTitle
                        });
                        info.profTitle = entity.personProfTitle;
                    }
                    // Uses the same blank-means-null parsing as the birthday.
                    DateTime? workdate = string.IsNullOrWhiteSpace(entity.personWorkDate) ? null : new DateTime?(DateTime.Parse(entity.personWorkDate));
                    // The old date is logged as "yyyy-MM-dd" and the new one as submitted.
                    if (info.workDate != workdate)
                    {
                        fieldLogList.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "workDate",
                            fieldName = "开始工作日期",
                            prevValue = info.workDate == null ? "" : (info.workDate ?? DateTime.Parse("1970-1-1")).ToString("yyyy-MM-dd"),
                            afterValue = entity.personWorkDate
                        });
                        info.workDate = workdate;
                    }
                    #endregion

                    // Unlike Update, editing extended fields leaves acceptedFlag and
                    // acceptedMessage unchanged.
                    if (fieldLogList.Count > 0)
                    {
                        // All changed fields are committed in one update.
                        railwayDb.SubmitChanges();

                        // The log carries the per-field details.
                        var log = new operationLog()
                        {
                            authorityTag = RsTag.Edit,
                            moduleCode = moduleCode,
                            tableName = tableName,
                            primaryKey = personId.ToString(),
                            opContent = "修改人员扩展信息",
                            fieldLogs = fieldLogList,
                        };
                        // Nothing is logged when no field changed.
                        LogHelper.Operation(log);
                    }
                    // Success is returned in both cases.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Failures, including unparseable dates, become a SystemError tagged
                // "Person.UpdateExt".
                return Ok(ResponseHelper.SystemError(moduleCode + ".UpdateExt", ex.Message));
            }
        }

        /// <summary>
        /// 删除人员档案
        /// </summary>
        /// <param name="personId">人员ID</param>
        /// <response code="200">数据请求成功</response>
        /// <response code="404">人员信息不存在</response>
        /// <returns></returns>
        [HttpDelete, Route("{personId}/Delete")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid personId)
        {
            // Dependent rows are staged first, then the person, and one SubmitChanges commits them
            // all.
            try
            {
                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    // Deleting requires the Delete tag.
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var railwayDb = new RailwayDbDataContext())
                {
                    // The session decides the unit scope and lets the action detect self-deletion.
                    var session = SessionHelper.GetAccountSession();
                    // Uses the same unit scope as Update, so a person from another unit gives 404.
                    var person = railwayDb.rstb_Person.Where(t => t.personId == personId && (session.comId == Guid.Empty || t.comId == session.comId)).FirstOrDefault();
                    if (person == null)
                    {
                        return NotFound();
                    }
                    // The person id equals the account id, so this comparison catches a user
                    // deleting their own record.
                    if (session.accountId == person.personId)
                    {
                        // Self-deletion is refused with an operation-failed payload.
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.操作失败, "自己不能删除自己的信息"));
                    }

                    //参建项目中不能含有这个人
                    var xmPersonCount = railwayDb.rstb_XMPerson.Count(t => t.personId == personId);
                    // A person still listed in any project blocks the delete until that link is
                    // removed.
                    if (xmPersonCount > 0)
                    {
                        // The refusal uses the data-exists code with a hint to remove the person
                        // from the projects first.
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, "请先将该人员从参建项目中删除"));
                    }

                    #region 人员资质证书
                    // Qualification certificates are loaded and staged for deletion.
                    var personCerts = railwayDb.rstb_PersonQualify.Where(t => t.personId == personId).ToList();
                    if (personCerts.Count > 0)
                    {
                        // Staged only; the commit happens at the end.
                        railwayDb.rstb_PersonQualify.DeleteAllOnSubmit(personCerts);
                    }
                    #endregion

                    #region 人员工作简历
                    // Job resumes are staged the same way.
                    var workList = railwayDb.rstb_PersonJobResume.Where(t => t.personId == personId).ToList();
                    if (workList.Count > 0)
                    {
                        // Staged for the shared commit.
                        railwayDb.rstb_PersonJobResume.DeleteAllOnSubmit(workList);
                    }
                    #endregion

                    #region 人员签章
                    // At most one stamp row is read, which matches the upsert in UploadStamp.
                    var stamp = railwayDb.rstb_PersonStamp.Where(t => t.personId == personId).FirstOrDefault();
                    if (stamp != null)
                    {
                        // The stamp row is staged for the shared commit.
                        railwayDb.rstb_PersonStamp.DeleteOnSubmit(stamp);
                    }
                    #endregion

                    #region 登录账户数据
                    // A person created by InsertBase has no account rows; each lookup below then
                    // finds nothing and is skipped.
                    var sysAccount = railwayDb.rstb_sysAccount.Where(t => t.accountId == personId).FirstOrDefault();
                    if (sysAccount != null)
                    {
                        // The account row is staged for the shared commit.
                        railwayDb.rstb_sysAccount.DeleteOnSubmit(sysAccount);
                    }
                    var sysAccountLocal = railwayDb.rstb_sysAccountLocal.Where(t => t.accountId == personId).FirstOrDefault();
                    if (sysAccountLocal != null)
                    {
                        // The login row is staged for the shared commit.
                        railwayDb.rstb_sysAccountLocal.DeleteOnSubmit(sysAccountLocal);
                    }
                    //登录账户操作日志
                    var sysAccountLog = railwayDb.rstb_sysAccountLog.Where(t => t.accountId == personId);
                    // Count runs one query, and DeleteAllOnSubmit enumerates the same deferred
                    // query a second time to load the rows.
                    if (sysAccountLog.Count() > 0)
                    {
                        // The account's log rows are staged for the shared commit.
                        railwayDb.rstb_sysAccountLog.DeleteAllOnSubmit(sysAccountLog);
                    }
                    //登录账户权限
                    var sysAccountRole = railwayDb.rstb_sysAccountRole.Where(t => t.accountId == personId).ToList(); ;
                    // All role rows of the account are removed, not just the first.
                    if (sysAccountRole.Count > 0)
                    {
                        // The role rows are staged for the shared commit.
                        railwayDb.rstb_sysAccountRole.DeleteAllOnSubmit(sysAccountRole);
                    }
                    #endregion

                    // The person row is staged last.
                    railwayDb.rstb_Person.DeleteOnSubmit(person);

                    // One commit removes everything staged above, inside the transaction LINQ to
                    // SQL opens, so a failure leaves all rows in place.
                    railwayDb.SubmitChanges();


                    // person is still an object in memory, so its realName can be logged after the
                    // row is deleted.
                    var operation = new operationLog()
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = personId.ToString(),
                        tableName = tableName,
                        opContent = string.Format("删除检测单位人员：{0}[{1}]", person.realName, personId)
                    };
                    LogHelper.Operation(operation);
                }
                // Success is reported after the context is disposed.
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.Delete".
                return Ok(ResponseHelper.SystemError(moduleCode + ".Delete", ex.Message));
            }
        }

        /// <summary>
        /// 禁止检测单位人员工作
        /// </summary>
        /// <param name="personId">人员ID</param>
        /// <param name="message">操作说明</param>
        /// <response code="200">数据请求成功</response>
        /// <response code="404">人员信息不存在</response>
        /// <returns></returns>
        [HttpPut, Route("{personId}/WorkLock")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult WorkLocked(Guid personId, [FromBody]string message)
        {
            // Sets personFlag to 0; WorkUnlocked reverses this by setting it to 1.
            try
            {
                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    // Locking and unlocking share the Lock tag.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Only null is refused; an empty string is accepted as the reason.
                if (message == null)
                {
                    // A null reason is reported as a bad parameter labelled "说明信息".
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));
                }
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // The person is looked up by id alone.
                    var person = railwayDb.rstb_Person.FirstOrDefault(t => t.personId == personId);
                    //检测信息合法性
                    if (person == null)
                    {
                        // HTTP 404 when no person has this id.
                        return NotFound();
                    }
                    // Locking an already locked person changes nothing, writes no log and still
                    // reports success.
                    if (person.personFlag != 0)
                    {
                        person.personFlag = 0;
                        railwayDb.SubmitChanges();

                        // The reason is kept only in the log text, not on the person row.
                        var log = new operationLog()
                        {
                            authorityTag = RsTag.Lock,
                            moduleCode = moduleCode,
                            primaryKey = personId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("禁止工作状态：{0}", message)
                        };
                        LogHelper.Operation(log);
                    }

                    // Success is returned whether or not the flag changed.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.WorkLocked".
                return Ok(ResponseHelper.SystemError(moduleCode + ".WorkLocked", ex.Message));
            }
        }

        /// <summary>
        /// 解除禁止检测单位人员工作
        /// </summary>
        /// <param name="personId">人员ID</param>
        /// <param name="message">操作说明</param>
        /// <response code="200">数据请求成功</response>
        /// <response code="404">人员信息不存在</response>
        [HttpPut, Route("{personId}/WorkUnlock")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult WorkUnlocked(Guid personId, [FromBody]string message)
        {
            // Mirrors WorkLocked with the target value 1.
            try
            {
                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    // Uses the same Lock tag as WorkLocked.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Only null is refused, as in WorkLocked.
                if (message == null)
                {
                    // A null reason is reported as a bad parameter.
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));
                }
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // The person is looked up by id alone.
                    var person = railwayDb.rstb_Person.FirstOrDefault(t => t.personId == personId);
                    //检测信息合法性
                    if (person == null)
                    {
                        // HTTP 404 when no person has this id.
                        return NotFound();
                    }
                    // Unlocking a person who is already at 1 writes nothing and no log.
                    if (person.personFlag != 1)
                    {
                        person.personFlag = 1;
                        railwayDb.SubmitChanges();

                        // The reason is recorded in the log text.
                        var log = new operationLog()
                        {
                            authorityTag = RsTag.Lock,
                            moduleCode = moduleCode,
                            primaryKey = personId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("解除禁止工作状态：{0}", message)
                        };
                        LogHelper.Operation(log);
                    }
                    // Success is returned whether or not the flag changed.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.WorkUnLocked".
                return Ok(ResponseHelper.SystemError(moduleCode + ".WorkUnLocked", ex.Message));
            }
        }

        /// <summary>
        /// 禁止账户登录
        /// </summary>
        /// <remarks>
        ///     2016-02-28，从SysAccountController中分离
        /// </remarks>
        /// <param name="personId">人员ID</param>
        /// <param name="message">操作说明</param>
        /// <response code="200">数据请求成功</response>
        /// <response code="404">人员信息不存在</response>
        /// <returns></returns>
        [HttpPut, Route("{personId}/LogonDisable")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult LogonDisabled(Guid personId, [FromBody]string message)
        {
            // Sets the account's accountFlag to 0, which blocks login, unlike WorkLocked, which
            // changes the person row.
            try
            {
                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    // Login locking also uses the Lock tag.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Only a null reason is refused.
                if (message == null)
                {
                    // A null reason is reported as a bad parameter.
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));
                }
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // The account is found by personId, relying on the shared Guid.
                    var SysAccount = railwayDb.rstb_sysAccount.Where(t => t.accountId == personId)
                        .FirstOrDefault();
                    if (SysAccount == null)
                    {
                        // A person without an account gets 404.
                        return NotFound();
                    }
                    var session = SessionHelper.GetAccountSession();
                    // The lookup runs first, so a missing account gives 404 even for the caller's
                    // own id.
                    if (session.accountId == SysAccount.accountId)
                    {
                        // Callers cannot block their own login.
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.操作失败, "自己不能禁止自己的登录信息"));
                    }
                    // Already disabled accounts are left alone, with no write and no log.
                    if (SysAccount.accountFlag != 0)
                    {
                        SysAccount.accountFlag = 0;
                        railwayDb.SubmitChanges();

                        // The reason is recorded in the log text.
                        var log = new operationLog()
                        {
                            authorityTag = RsTag.Lock,
                            moduleCode = moduleCode,
                            primaryKey = personId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("禁止登录状态：{0}", message)
                        };
                        LogHelper.Operation(log);
                    }

                    // Success is returned whether or not the flag changed.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.LogonDisabled".
                return Ok(ResponseHelper.SystemError(moduleCode + ".LogonDisabled", ex.Message));
            }
        }

        /// <summary>
        /// 解除禁止账户登录
        /// </summary>
        /// <remarks>
        ///     2016-02-28，从SysAccountController中分离
        /// </remarks>
        /// <param name="personId">人员ID</param>
        /// <param name="message">操作说明</param>
        /// <response code="200">数据请求成功</response>
        /// <response code="404">人员信息不存在</response>
        [HttpPut, Route("{personId}/LogonNotDisable")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult LogonNotDisabled(Guid personId, [FromBody]string message)
        {
            // Sets accountFlag back to 1, the value new accounts start with.
            try
            {
                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                {
                    // Uses the same Lock tag as LogonDisabled.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Only a null reason is refused.
                if (message == null)
                {
                    // A null reason is reported as a bad parameter.
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));
                }
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // The account is found by personId.
                    var SysAccount = railwayDb.rstb_sysAccount.Where(t => t.accountId == personId).FirstOrDefault();
                    if (SysAccount == null)
                    {
                        // A person without an account gets 404.
                        return NotFound();
                    }

                    // Re-enabling needs no self check; an account that is already enabled is left
                    // as is.
                    if (SysAccount.accountFlag != 1)
                    {
                        SysAccount.accountFlag = 1;
                        railwayDb.SubmitChanges();

                        // The reason is recorded in the log text.
                        var log = new operationLog()
                        {
                            authorityTag = RsTag.Lock,
                            moduleCode = moduleCode,
                            primaryKey = personId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("解除禁止登录状态：{0}", message)
                        };
                        LogHelper.Operation(log);
                    }
                    // Success is returned whether or not the flag changed.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.LogonNotDisabled".
                return Ok(ResponseHelper.SystemError(moduleCode + ".LogonNotDisabled", ex.Message));
            }
        }

        /// <summary>
        /// 审核通过单位账户
        /// </summary>
        /// <remarks>
        ///     2016-08-06，添加留言记录
        ///     2016-08-18，调整为人员账户通过审核
        ///     2016-10-13，从CompanyController中剥离出来
        /// </remarks>
        /// <param name="personId">人员ID</param>
        /// <param name="message">说明信息</param>
        /// <response code="200">数据请求成功</response>
        /// <response code="404">人员信息不存在</response>
        /// <returns></returns>
        [HttpPut, Route("{personId}/VerifyPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyPass(Guid personId, [FromBody]string message)
        {
            // acceptedFlag takes the value 0 from insert or edit without auto-verify, 1 from
            // auto-verify or this action, and 2 from VerifyUnpass.
            try
            {
                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Verify))
                {
                    // Reviewing requires the Verify tag.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Only a null message is refused; it becomes the stored review message.
                if (message == null)
                {
                    // A null message is reported as a bad parameter.
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));
                }
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // The person is looked up by id alone.
                    var person = railwayDb.rstb_Person.Where(t => t.personId == personId).FirstOrDefault();
                    if (person == null)
                    {
                        // HTTP 404 when no person has this id.
                        return NotFound();
                    }
                    //检测状态信息
                    if (person.acceptedFlag != 1)
                    {
                        // An already passed person keeps the earlier message; the new one is
                        // neither stored nor logged.
                        person.acceptedFlag = 1;
                        // The reviewer's text replaces any earlier message, including the "auto"
                        // set by auto-verify.
                        person.acceptedMessage = message;

                        // The flag and the message are committed together.
                        railwayDb.SubmitChanges();

                        // The log repeats the review message.
                        var log = new operationLog()
                        {
                            authorityTag = RsTag.Verify,
                            moduleCode = moduleCode,
                            primaryKey = personId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("审核通过：{0}", message)
                        };
                        LogHelper.Operation(log);
                    }

                    // Success is returned even when nothing changed.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.VerifyPass".
                return Ok(ResponseHelper.SystemError(moduleCode + ".VerifyPass", ex.Message));
            }
        }

        /// <summary>
        /// 审核拒绝单位账户
        /// </summary>
        /// <remarks>
        ///     2016-08-06，添加留言记录
        ///     2016-08-18，调整为人员账户通过审核
        ///     2016-10-13，从CompanyController中剥离出来
        /// </remarks>
        /// <param name="personId">人员ID</param>
        /// <param name="message">说明信息</param>
        /// <response code="200">数据请求成功</response>
        /// <response code="404">人员信息不存在</response>
        /// <returns></returns>
        [HttpPut, Route("{personId}/VerifyUnpass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyUnpass(Guid personId, [FromBody]string message)
        {
            // Mirrors VerifyPass with the target state 2.
            try
            {
                //验证权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Verify))
                {
                    // Uses the same Verify tag as VerifyPass.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Only a null message is refused.
                if (message == null)
                {
                    // A null message is reported as a bad parameter.
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));
                }
                using (var railwayDb = new RailwayDbDataContext())
                {
                    // The person is looked up by id alone.
                    var person = railwayDb.rstb_Person.Where(t => t.personId == personId).FirstOrDefault();
                    if (person == null)
                    {
                        // HTTP 404 when no person has this id.
                        return NotFound();
                    }
                    //检测状态信息
                    if (person.acceptedFlag != 2)
                    {
                        // A person who was already rejected keeps the earlier message.
                        person.acceptedFlag = 2;
                        // The rejection text is stored as the review message.
                        person.acceptedMessage = message;

                        // The flag and the message are committed together.
                        railwayDb.SubmitChanges();

                        // The log repeats the rejection message.
                        var log = new operationLog()
                        {
                            authorityTag = RsTag.Verify,
                            moduleCode = moduleCode,
                            primaryKey = personId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("审核驳回：{0}", message)
                        };
                        LogHelper.Operation(log);
                    }

                    // Success is returned even when nothing changed.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.VerifyUnPass".
                return Ok(ResponseHelper.SystemError(moduleCode + ".VerifyUnPass", ex.Message));
            }
        }

        /// <summary>
        /// 模块操作记录
        /// </summary>
        /// <remarks>
        ///     2016-02-05，添加Error非空验证
        /// </remarks>
        /// <param name="personId">人员ID</param>
        /// <response code="200">数据请求成功</response>
        /// <returns></returns>
        [HttpGet, Route("{personId}/OperationLog")]
        public IHttpActionResult OperationLog(Guid personId)
        {
            // Returns the operation history recorded for one person.
            try
            {
                // Reading the history uses the View tag, like Info.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    // Refused before any log lookup.
                    return Ok(ResponseHelper.NoAuthority());
                }
                // The logs written by this controller use personId.ToString() as their primary key
                // and moduleCode as their module, and this lookup is given the same module code
                // and person id.
                var data = OperationLogController.ModuleLogList(moduleCode, personId);

                // The result of ModuleLogList is returned as it is, without a ResponseHelper
                // wrapper.
                return Ok(data);
            }
            catch (Exception ex)
            {
                // Failures become a SystemError tagged "Person.OperationLog".
                return Ok(ResponseHelper.SystemError(moduleCode + ".OperationLog", ex.Message));
            }
        }
    }
}

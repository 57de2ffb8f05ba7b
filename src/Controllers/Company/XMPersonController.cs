/*
 * Serves the api/v1/XMPerson Web API endpoints that link a person to an engineering project, a
 * company, a project department, a role and optional BD entries. Every action opens its own
 * RailwayDbDataContext. Every action catches exceptions and returns the error inside an HTTP 200
 * body, tagged with moduleCode and the action name. All actions except the two lite-list selectors
 * first check the account's permission for moduleCode. Reads use the rsview_* views, which supply
 * joined names. Insert, Update and Delete change rstb_XMPerson and its rstb_XMPersonBD child rows
 * in one SubmitChanges call and then write an operation log entry.
 */
using Newtonsoft.Json.Linq;
using TaldaFen.Common;
using TaldaFen.Controllers.Project;
using TaldaFen.Controllers.Sys;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Company
{
    /// <summary>
    /// 工程项目-参建人员
    /// </summary>
    [RoutePrefix("api/v1/XMPerson")]
    public class XMPersonController : BaseApiController
    {
        /// <summary>
        /// Keys the permission checks, the error context strings, the operation-log entries and the
        /// log lookup in OperationLog.
        /// </summary>
        static readonly string moduleCode = "XMPerson";
        /// <summary>
        /// Recorded as the table name in the operation log entries written by Insert, Update and
        /// Delete.
        /// </summary>
        static readonly string tableName = "rstb_XMPerson";

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            // Failures below are returned as Ok results carrying a SystemError payload, so the
            // client sees HTTP 200 and must read the error from the body.
            try
            {
                // Holds the permission tags the account has for this module. It is checked for
                // Browse and also returned to the client under "action".
                List<string> action = AccountHandle.ModuleHandle(moduleCode);
                if (!action.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // user.isLimit controls three scoping choices below: the company-type list, the
                // company list and the role list.
                AccountSession user = SessionHelper.GetAccountSession();
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The response payload is built from five keys: action, comtype, comlist,
                    // rolelist and xmlist.
                    var data = new Dictionary<string, object>();

                    data.Add("action", action);

                    //参建单位类型
                    if (!user.isLimit)
                    {
                        // GetDictByTypeCode returns a map keyed by type code, so the ComType entry
                        // is pulled out of it for unrestricted users.
                        var comTypes = Sys.DictController.GetDictByTypeCode(AppDictType.ComType);
                        data.Add("comtype", comTypes[AppDictType.ComType]);
                    }
                    else
                    {
                        // Restricted users see only their own company type, sent as a one-element
                        // list holding a code/name pair.
                        string comTypeName = CacheHelper.GetAppDictValue(AppDictType.ComType, user.comType);
                        data.Add("comtype",
                            new List<Dictionary<string, string>>()
                            {
                               new Dictionary<string, string>() { {"code",user.comType},{"name",comTypeName} }
                            });
                    }

                    //参建单位
                    IQueryable<rstb_Company> comQuery = db.rstb_Company.Where(t => true);
                    // The query starts as an unfiltered Where(t => true) so this optional filter
                    // can be composed onto it. Restricted users see only their own company.
                    if (user.isLimit)
                    {
                        comQuery = comQuery.Where(t => t.comId == user.comId);
                    }
                    // Only the id, name and type code are projected, so SQL selects only those
                    // columns.
                    var comData = comQuery.Select(t => new { t.comId, t.comName, t.comTypeCode }).ToList();
                    data.Add("comlist", comData);

                    //角色
                    var rolelists = db.rsview_sysRole.Where(t => t.RoleGroupCode != "SA" && t.roleGroupId != t.roleId).ToList().Select(t => new
                    {
                        t.roleId,
                        t.roleName,
                        t.RoleGroupCode
                    }).ToList();
                    // The SA group and rows whose roleGroupId equals roleId are excluded in SQL.
                    // For restricted users, the list is then narrowed in memory to rows whose
                    // RoleGroupCode equals the user's comType.
                    if (user.isLimit)
                    {
                        rolelists = rolelists.Where(t => t.RoleGroupCode == user.comType).ToList();
                    }
                    data.Add("rolelist", rolelists);

                    // The project selector list comes from
                    // XMProjectController.LiteListByXMIdAndName.
                    var xmlist = XMProjectController.LiteListByXMIdAndName(2);
                    data.Add("xmlist", xmlist);

                    return Ok(ResponseHelper.OkData(data));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Initialize", moduleCode), ex.Message));
            }
        }

        #region 选择器取精简数据
        /// <summary>
        /// 取工程项目所属参建人员精简列表
        /// </summary>
        /// <param name="xmId">工程项目ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/LiteListByXMId")]
        [ResponseType(typeof(returnOkModel<List<ValueNameViewModel>>))]
        public IHttpActionResult LiteListByXMId([FromUri]Guid xmId)
        {
            try
            {
                // An empty project id is rejected before the session or the database is touched.
                if (Guid.Empty == xmId)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "缺少项目ID或参建单位类型参数"));
                }
                AccountSession user = SessionHelper.GetAccountSession();
                // When the session has no company type, the filter falls back to ComTypeTag.检测.
                // Only people of that type in project xmId are listed.
                string comTypeCode = string.IsNullOrEmpty(user.comType) ? ComTypeTag.检测 : user.comType;
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // value carries personId as a string and name carries realName. Sorting by
                    // name runs after the projection, and the whole query executes at ToList.
                    var entitys = db.rsview_XMPerson.Where(t => t.xmId == xmId && t.comTypeCode == comTypeCode).Select(
                        t => new ValueNameViewModel()
                        {
                            value = t.personId.ToString(),
                            name = t.realName
                        }).OrderBy(v => v.name).ToList();
                    return Ok(ResponseHelper<List<ValueNameViewModel>>.OkData(entitys));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.LiteListByXMId", moduleCode), ex.Message));
            }
        }
        #endregion

        #region 选择器取精简数据
        /// <summary>
        /// 取工程项目所属参建人员精简列表
        /// </summary>
        /// <param name="projectId">工程ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/LiteListByProjId")]
        [ResponseType(typeof(returnOkModel<List<ValueNameViewModel>>))]
        public IHttpActionResult LiteListByProjId([FromUri]Guid projectId)
        {
            try
            {
                // An empty project id is rejected before the session or the database is touched.
                if (Guid.Empty == projectId)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "缺少工程ID或参建单位类型参数"));
                }
                AccountSession user = SessionHelper.GetAccountSession();
                // Uses the same fallback as LiteListByXMId: an empty session company type becomes
                // ComTypeTag.检测.
                string comTypeCode = string.IsNullOrEmpty(user.comType) ? ComTypeTag.检测 : user.comType;
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    IQueryable<ValueNameViewModel> personOptions;
                    // Each company type code selects its own per-type view filtered by projectId.
                    // ToUpper makes the match case-insensitive, so "sg" and "SG" pick the same
                    // view. The codes handled are SG, SJ, JS, JC, JD, JL and ZX.
                    switch (comTypeCode.ToUpper())
                    {
                        case "SG":
                            personOptions = db.rsview_XMPersonSgbProject.Where(t => t.projectId == projectId).Select(t => new ValueNameViewModel()
                            {
                                value = t.personId.ToString(),
                                name = t.realName
                            });
                            break;
                        case "SJ":
                            personOptions = db.rsview_XMPersonSjbProject.Where(t => t.projectId == projectId).Select(t => new ValueNameViewModel()
                            {
                                value = t.personId.ToString(),
                                name = t.realName
                            });
                            break;
                        case "JS":
                            personOptions = db.rsview_XMPersonJsbProject.Where(t => t.projectId == projectId).Select(t => new ValueNameViewModel()
                            {
                                value = t.personId.ToString(),
                                name = t.realName
                            });
                            break;
                        case "JC":
                            personOptions = db.rsview_XMPersonJcbProject.Where(t => t.projectId == projectId).Select(t => new ValueNameViewModel()
                            {
                                value = t.personId.ToString(),
                                name = t.realName
                            });
                            break;
                        case "JD":
                            personOptions = db.rsview_XMPersonJdbProject.Where(t => t.projectId == projectId).Select(t => new ValueNameViewModel()
                            {
                                value = t.personId.ToString(),
                                name = t.realName
                            });
                            break;
                        case "JL":
                            personOptions = db.rsview_XMPersonJlbProject.Where(t => t.projectId == projectId).Select(t => new ValueNameViewModel()
                            {
                                value = t.personId.ToString(),
                                name = t.realName
                            });
                            break;
                        case "ZX":
                            personOptions = db.rsview_XMPersonZxbProject.Where(t => t.projectId == projectId).Select(t => new ValueNameViewModel()
                            {
                                value = t.personId.ToString(),
                                name = t.realName
                            });
                            break;
                        default:
                            // Any other code builds a query that is always false over the SG view.
                            // personOptions keeps the same IQueryable element type, and the shared
                            // code below returns an empty list instead of failing.
                            personOptions = db.rsview_XMPersonSgbProject.Where(t => false).Select(t => new ValueNameViewModel()
                            {
                                value = t.personId.ToString(),
                                name = t.realName
                            });
                            break;
                    }
                    // Ordering and execution happen once here, whichever branch was chosen.
                    var entitys = personOptions.OrderBy(v => v.name).ToList();
                    return Ok(ResponseHelper<List<ValueNameViewModel>>.OkData(entitys));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.LiteListByProjId", moduleCode), ex.Message));
            }
        }
        #endregion


        /// <summary>
        /// 分页查询项目参建人员列表
        /// </summary>
        /// <param name="param">
        /// 查询参数类型
        /// 包括：工程ID、单位类型、参建单位ID、人员姓名
        /// </param>
        /// <returns></returns>
        /// <remarks>
        /// SHOW CODE
        /// <code>
        ///接口：api/v1/XMPerson/{xmId}/ListByPage
        ///方式：Get
        ///参数：
        ///  params 参数类型，包括：工程ID、单位类型、参建单位ID、人员姓名
        ///  pageIndex    页索引，必须大于0
        ///  pageSize     每页记录数，取值范围：10，15，20
        ///返回：查询列表对象，json数据
        ///   XMPersonQueryViewModel 
        /// </code>
        /// </remarks>
        [HttpGet]
        [Route("{xmId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<XMPersonQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]XMPersonQueryParamModel param)
        {
            try
            {
                // param is bound from the URI: xmId, pageSize and pageIndex come from the route,
                // and the filters come from the query string. Any range rules on the page values
                // are enforced only through ModelState; this method does not clamp them.
                if (param == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The base query is limited to the project. Each optional filter below narrows
                    // it and appends the same filter to filterUrl, so page links keep the active
                    // filters.
                    var entitys = db.rsview_XMPerson.Where(t => t.xmId == param.xmId);

                    var filterUrl = string.Empty;
                    //按参建单位类型过滤
                    if (!string.IsNullOrEmpty(param.comTypeCode))
                    {
                        entitys = entitys.Where(t => t.comTypeCode == param.comTypeCode);
                        // The first appended filter starts with "?" and later ones with "&". For
                        // example, comTypeCode=SG plus realName=abc gives
                        // "?comTypeCode=SG&realName=abc".
                        filterUrl = string.Format("?comTypeCode={0}", param.comTypeCode);
                    }
                    #region 按单位过滤
                    // Guid.Empty means no company filter was given.
                    if (param.comId != Guid.Empty)
                    {
                        entitys = entitys.Where(t => t.comId == param.comId);
                        filterUrl += string.Format("{0}comId={1}", filterUrl.Length == 0 ? "?" : "&", param.comId);
                    }
                    #endregion

                    #region 按人员姓名过滤
                    if (!string.IsNullOrEmpty(param.realName))
                    {
                        // A substring match on the person's name, which LINQ to SQL translates to
                        // a LIKE pattern.
                        entitys = entitys.Where(t => t.realName.Contains(param.realName));
                        filterUrl += string.Format("{0}realName={1}", filterUrl.Length == 0 ? "?" : "&", param.realName);
                    }
                    #endregion

                    //建立查询返回对象
                    IQueryable<XMPersonQueryViewModel> viewEntitys = entitys.OrderByDescending(t => t.createTime)
                        .Select(t => new XMPersonQueryViewModel()
                        {
                            personId = t.personId,
                            xmPersonId = t.xmPersonId,
                            comTypeName = t.comTypeName,
                            xmComName = t.comXMName,
                            realName = t.realName,
                            roleName = t.roleName,
                            mobile = t.mobile,
                            createTime = t.createTime,
                        });
                    // Rows are ordered newest first by createTime before paging, so page 1 holds
                    // the latest records.
                    List<XMPersonQueryViewModel> viewLists = new List<XMPersonQueryViewModel>();
                    // When the count is zero, the page list stays empty and the BD lookup below is
                    // skipped.
                    int rowCount = viewEntitys.Count();
                    // Paging is Skip(pageSize × (pageIndex − 1)) then Take(pageSize). For example,
                    // pageSize 15 and pageIndex 3 skip 30 rows and return rows 31 to 45.
                    if (rowCount > 0)
                    {
                        //按分页参数取数据
                        viewLists = viewEntitys.Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).ToList();
                        // BD codes for the whole project are loaded in one query and matched to
                        // the page rows in memory. When comTypeCode is null, BD rows of every type
                        // are included; otherwise bdTypeCode must equal comTypeCode.
                        var listBD = db.rsview_XMPersonBD.Where(t => t.xmId == param.xmId && (param.comTypeCode == null || t.bdTypeCode == param.comTypeCode)).Select(t => new { t.xmPersonId, t.bdCode }).ToList();
                        foreach (var p in viewLists)
                        {
                            var bds = listBD.Where(t => t.xmPersonId == p.xmPersonId).Select(t => t.bdCode).ToArray();
                            // Codes are comma-joined, for example "BD1,BD2". A person with no BD
                            // rows gets an empty string.
                            p.bdCode = string.Join(",", bds);
                        }
                    }
                    // Builds a path template in which {0} and {1} stay as literal placeholders
                    // where the pageSize and pageIndex route segments go, followed by filterUrl.
                    var requestPath = string.Format("/api/v1/XMPerson/{0}", param.xmId);
                    requestPath = requestPath + "/{0}/{1}/ListByPage" + filterUrl;
                    // The total passed in is the filtered row count, queried again here, together
                    // with pageSize, pageIndex, the path template and the current page.
                    var result = new returnOkListModel<List<XMPersonQueryViewModel>>(viewEntitys.Count(), param.pageSize, param.pageIndex, requestPath, viewLists);
                    return Ok(ResponseHelper<List<XMPersonQueryViewModel>>.OkListData(result));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.ListByPage", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 获取工程项目人员实体
        /// </summary>
        /// <param name="xmPersonId">工程项目参建人员ID</param>
        /// <returns></returns>
        /// <remarks>
        /// SHOW CODE
        /// <code>
        /// 
        ///返回：工程项目人员实体对象
        ///    XMPersonViewModel    
        ///    returnModel         
        /// </code>
        /// </remarks>
        [HttpGet]
        [Route("{xmPersonId}")]
        [ResponseType(typeof(returnOkModel<XMPersonViewModel>))]
        public IHttpActionResult Info(Guid xmPersonId)
        {
            try
            {
                #region 判断操作权限
                // Reading a single record requires the View permission rather than Browse.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                #endregion


                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Reads from the view because it supplies the joined names (type, project,
                    // department, role) that the view model needs.
                    var entity = db.rsview_XMPerson.Where(t => t.xmPersonId == xmPersonId).FirstOrDefault();
                    if (entity == null)
                    {
                        // A missing record returns HTTP 404, unlike the other failures, which come
                        // back as 200 with an error body.
                        return NotFound();
                    }
                    // Here BD entries are returned as id/code pairs (value = bdId, name = bdCode),
                    // whereas ListByPage returns only the joined codes.
                    var listBD = db.rsview_XMPersonBD.Where(t => t.xmPersonId == xmPersonId).Select(t => new ValueNameViewModel() { value = t.bdId.ToString(), name = t.bdCode }).ToList();
                    // Null photo and contact fields are replaced with empty strings, so the client
                    // always receives strings for them.
                    var viewEntity = new XMPersonViewModel()
                    {
                        personId = entity.personId,
                        comTypeCode = entity.comTypeCode,
                        comTypeName = entity.comTypeName,
                        xmId = entity.xmId,
                        xmName = entity.projectXMName,
                        xmComId = entity.xmComId,
                        xmComName = entity.comXMName,
                        personType = entity.personType,
                        realName = entity.realName,
                        roleId = entity.roleId,
                        roleName = entity.roleName,
                        photo = entity.photo ?? "",
                        phone = entity.phone ?? "",
                        mobile = entity.mobile ?? "",
                        email = entity.email ?? "",
                        bdCode = listBD,
                        createName = entity.createName,
                        createTime = entity.createTime
                    };
                    return Ok(ResponseHelper<XMPersonViewModel>.OkData(viewEntity));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Info", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 添加工程项目-参建人员记录
        /// </summary>
        /// <param name="entity">
        /// 参建人员实体类型
        /// </param>
        /// <returns></returns>
        /// <remarks>
        /// SHOW CODE
        /// <code>
        /// 
        ///返回：添加记录后返回的ID
        ///    returnDataKey    
        ///    returnModel      
        /// </code>
        /// </remarks>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromBody]XMPersonBindingModel entity)
        {
            try
            {
                #region 判断模型是否异常
                // Input checks run before the permission check, so a request with bad input fails
                // with a parameter error whatever the caller's rights.
                if (entity == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }
                // Each required id is rejected if it is Guid.Empty, with a message naming the
                // missing field.
                if (entity.xmId == Guid.Empty)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "工程项目"));
                }
                if (entity.comId == Guid.Empty)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "单位ID"));
                }
                if (entity.xmComId == Guid.Empty)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "项目部ID"));
                }
                if (entity.personId == Guid.Empty)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "人员ID"));
                }
                #endregion

                #region 判断操作权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                #endregion

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    #region 模型合法性验证
                    // Each referenced row is checked for existence in turn, and the first missing
                    // one ends the request with its own message.
                    if (db.rstb_XMProject.Count(t => t.projectXMId == entity.xmId) == 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "项目不存在"));
                    }

                    if (db.rstb_Company.Count(t => t.comId == entity.comId) == 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "单位不存在"));
                    }

                    if (db.rstb_XMCompany.Count(t => t.xmComId == entity.xmComId) == 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "项目部不存在"));
                    }
                    // The person row is kept because its realName is used in the log text after
                    // the insert.
                    var per = db.rstb_Person.Where(t => t.personId == entity.personId).FirstOrDefault();
                    if (per == null)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "单位人员不存在"));
                    }
                    // A person may be linked only once per project department (xmComId). The same
                    // person can still be added under another department.
                    if (db.rstb_XMPerson.Count(t => t.xmComId == entity.xmComId && t.personId == entity.personId) > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, "项目中已经存在该人员"));
                    }
                    #endregion

                    // The session account name is stamped as createName on the new row.
                    var accountName = SessionHelper.GetAccountSession().accountName;


                    // The key is generated in code so the BD child rows can reference it before
                    // anything is submitted.
                    var key = Guid.NewGuid();
                    var data = new rstb_XMPerson()
                    {
                        xmPersonId = key,
                        comId = entity.comId,
                        xmComId = entity.xmComId,
                        xmId = entity.xmId,
                        personId = entity.personId,
                        roleId = entity.roleId,
                        createName = accountName,
                        createTime = DateTime.Now,
                    };
                    db.rstb_XMPerson.InsertOnSubmit(data);

                    // bdList is optional. Each entry becomes a BD row that copies the new record's
                    // department, project, company and person ids.
                    if (entity.bdList != null && entity.bdList.Count > 0)
                    {
                        var bds = new List<rstb_XMPersonBD>();
                        foreach (var bd in entity.bdList)
                        {

                            var rd = new rstb_XMPersonBD()
                            {
                                xmPersonBdId = Guid.NewGuid(),
                                xmPersonId = key,
                                xmComId = entity.xmComId,
                                xmId = entity.xmId,
                                comId = entity.comId,
                                personId = entity.personId,
                                bdId = bd
                            };
                            bds.Add(rd);
                        }
                        db.rstb_XMPersonBD.InsertAllOnSubmit(bds);
                    }
                    // One SubmitChanges sends the person row and its BD rows together. LINQ to SQL
                    // runs the call in a transaction when none is active, so a failure leaves none
                    // of them inserted.
                    db.SubmitChanges();

                    // 添加操作日志
                    operationLog logEntity = new operationLog();
                    // The log is written only after the submit has succeeded.
                    logEntity.primaryKey = key.ToString();
                    logEntity.authorityTag = RsTag.Add;
                    logEntity.moduleCode = moduleCode;
                    logEntity.tableName = tableName;
                    logEntity.opContent = string.Format("添加参建人员记录：{0}[{1}]", per.realName, key);
                    LogHelper.Operation(logEntity);

                    // The new xmPersonId is returned so the client can address the record
                    // afterwards.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(key)));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Insert", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 修改工程项目-参建人员记录
        /// </summary>
        /// <param name="xmPersonId">人员记录ID</param>
        /// <param name="entity">
        /// 参建人员实体类型
        /// </param>
        /// <returns></returns>
        /// <remarks>
        /// SHOW CODE
        /// <code>
        /// url:api/v1/XMPerson/{xmPersonId}
        ///返回：not content
        ///
        /// </code>
        /// </remarks>
        [HttpPut]
        [Route("{xmPersonId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(Guid xmPersonId, [FromBody]XMPersonBaseBindingModel entity)
        {
            try
            {
                //判断模型是否异常
                if (entity == null || !ModelState.IsValid)
                {
                    // Only ModelState validation applies to this body, which carries xmComId,
                    // roleId and bdList.
                    return Ok(ResponseHelper.Error(ModelState));
                }

                #region 判断操作权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                #endregion

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The tracked entity is loaded so that changed properties are written back at
                    // SubmitChanges.
                    var entity_form = db.rstb_XMPerson.Where(t => t.xmPersonId == xmPersonId).FirstOrDefault();
                    if (entity_form == null)
                    {
                        return NotFound();
                    }

                    // Only fields that actually change get a detail row, and each detail row
                    // records the old and new values as strings.
                    var fieldLogs = new List<rstb_sysOperationLogDetails>();//日志明细
                    // prevValue is captured before the assignment; reversing the two lines would
                    // log the new value as both old and new.
                    if (entity_form.xmComId != entity.xmComId)//参建项目部
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails() { fieldKey = "xmComId", fieldName = "项目部", prevValue = entity_form.xmComId.ToString(), afterValue = entity.xmComId.ToString() });
                        entity_form.xmComId = entity.xmComId;
                    }

                    // The role change is logged and applied the same way as the department change
                    // above.
                    if (entity_form.roleId != entity.roleId)
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails() { fieldKey = "roleId", fieldName = "项目角色", prevValue = entity_form.roleId.ToString(), afterValue = entity.roleId.ToString() });
                        entity_form.roleId = entity.roleId;
                    }

                    // BD rows are replaced wholesale: every existing row is deleted and rebuilt
                    // from bdList. A null or empty bdList therefore clears all BD links.
                    var bdEntitys = db.rstb_XMPersonBD.Where(t => t.xmPersonId == xmPersonId).ToList();
                    db.rstb_XMPersonBD.DeleteAllOnSubmit(bdEntitys);

                    if (entity.bdList != null && entity.bdList.Count > 0)
                    {
                        var bds = new List<rstb_XMPersonBD>();
                        foreach (var bd in entity.bdList)
                        {

                            // The new rows copy entity_form.xmComId, which was already updated
                            // above, so they follow the new department.
                            var rd = new rstb_XMPersonBD()
                            {
                                xmPersonBdId = Guid.NewGuid(),
                                xmPersonId = xmPersonId,
                                xmComId = entity_form.xmComId,
                                xmId = entity_form.xmId,
                                comId = entity_form.comId,
                                personId = entity_form.personId,
                                bdId = bd
                            };
                            bds.Add(rd);
                        }
                        db.rstb_XMPersonBD.InsertAllOnSubmit(bds);
                    }

                    // The updates, deletes and inserts go out in one SubmitChanges call.
                    db.SubmitChanges();

                    // 添加操作日志
                    operationLog logEntity = new operationLog();
                    logEntity.primaryKey = xmPersonId.ToString();
                    logEntity.authorityTag = RsTag.Edit;
                    logEntity.moduleCode = moduleCode;
                    logEntity.tableName = tableName;
                    logEntity.opContent = string.Format("修改参建人员记录：{0}", xmPersonId);
                    // fieldLogs is empty when only the BD list changed, but the log entry is still
                    // written.
                    logEntity.fieldLogs = fieldLogs;
                    LogHelper.Operation(logEntity);

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Update", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 删除工程项目-参建人员记录
        /// </summary>
        /// <param name="xmPersonId">参建人员记录ID</param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{xmPersonId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid xmPersonId)
        {
            try
            {
                #region 判断操作权限
                // Deleting requires the Delete permission tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                #endregion

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // A missing record returns HTTP 404.
                    var entity = db.rstb_XMPerson.Where(t => t.xmPersonId == xmPersonId).FirstOrDefault();
                    if (entity == null)
                    {
                        return NotFound();
                    }
                    // The parent row and its BD child rows are queued together, so both go out in
                    // the same SubmitChanges.
                    db.rstb_XMPerson.DeleteOnSubmit(entity);

                    var bdEntitys = db.rstb_XMPersonBD.Where(t => t.xmPersonId == xmPersonId).ToList();
                    db.rstb_XMPersonBD.DeleteAllOnSubmit(bdEntitys);

                    db.SubmitChanges();

                    // 添加操作日志
                    operationLog logEntity = new operationLog();
                    logEntity.primaryKey = xmPersonId.ToString();
                    logEntity.authorityTag = RsTag.Delete;
                    logEntity.moduleCode = moduleCode;
                    logEntity.tableName = tableName;
                    // The log text holds only the record id, because the deleted row's names are
                    // not read.
                    logEntity.opContent = string.Format("删除参建人员记录：{0}", xmPersonId);
                    LogHelper.Operation(logEntity);

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Delete", moduleCode), ex.Message));
            }
        }

        #region 操作日志
        /// <summary>
        /// 获取操作日志数据
        /// </summary>
        /// <param name="xmPersonId">参建人员记录ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmPersonId}/OperationLog")]
        public IHttpActionResult OperationLog(Guid xmPersonId)
        {
            try
            {
                #region 判断操作权限
                // Viewing the history requires the same View permission as Info.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                #endregion

                // Passes moduleCode and the record id to the shared log list and returns its
                // result unchanged.
                var result = Sys.OperationLogController.ModuleLogList(moduleCode, xmPersonId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.OperationLog", moduleCode), ex.Message));
            }
        }
        #endregion
    }
}

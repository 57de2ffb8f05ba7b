/*
 * Exposes HTTP endpoints that create, list, read, edit, complete and delete projects in
 * rstb_XMProject, along with each project's section rows in rstb_BDProject and its
 * build-type/test-quota/test-mode rows in rstb_XMBuildTestQuotaMode. Most actions first check a
 * permission tag for moduleCode through AccountHandle, then open a fresh RailwayDbDataContext.
 * Every write action queues its changes, sends them with a single SubmitChanges and then writes an
 * operationLog whose primaryKey is the project id. The full Insert runs formatBdCode and then
 * formatBDModel over seven comma-separated section strings; one shared list of accepted codes
 * means a code may appear only once per request. Routed actions turn exceptions into an OK
 * response that carries a system error, while the three NonAction static lookup helpers rethrow
 * instead.
 */
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Project
{
    /// <summary>
    /// 项目管理-项目接口
    /// </summary>
    [RoutePrefix("api/v1/XMProject")]
    public class XMProjectController : BaseApiController
    {
        /// <summary>
        /// Also used for the permission check in nearly every action, in the "moduleCode.Action"
        /// tag passed to SystemError, in each operationLog entry, and as the module filter when
        /// OperationLog reads entries back.
        /// </summary>
        private static readonly string moduleCode = "XMProject";//本模块的构件代码对应sys_Operation表的OperationCoding,在授权验证等业务中都要用到该值
        /// <summary>
        /// Written into every operationLog this controller produces, even when the rows that
        /// changed are in rstb_XMBuildTestQuotaMode or rstb_BDProject, so log entries for this
        /// module always name the project table.
        /// </summary>
        private static readonly string tableName = "rstb_XMProject";
        #region 下拉框列表


        /// <summary>
        /// 格式化存入数据库的监测标准
        /// </summary>
        /// <param name="xmId"></param>
        /// <param name="typecode"></param>
        /// <param name="typename"></param>
        /// <param name="realname"></param>
        /// <param name="codelist"></param>
        /// <returns></returns>
        private List<rstb_BDProject> formatBDModel(Guid xmId, string typecode, string typename, string realname, List<string> codelist)
        {
            // Builds one new, unattached section row per code, all under the same project id and
            // section type. bdCode and bdName both get the code itself. GPS is marked invalid with
            // zero coordinates, and each row gets its own fresh Guid and the local creation time.
            // An empty codelist gives an empty list, so a section type the user left blank adds no
            // rows.
            List<rstb_BDProject> newBdList = new List<rstb_BDProject>();
            foreach (string item in codelist)
            {
                newBdList.Add(new rstb_BDProject
                {
                    bdId = Guid.NewGuid(),
                    xmId = xmId,
                    bdTypeCode = typecode,
                    bdTypeName = typename,
                    bdCode = item,
                    bdName = item,
                    gpsIsValid = 0,
                    longitude = 0,
                    latitude = 0,
                    createName = realname,
                    createTime = DateTime.Now
                });
            }
            // Nothing is queued here; the caller adds these rows to its batch, so they reach the
            // database only when the caller's SubmitChanges runs.
            return newBdList;
        }
        /// <summary>
        /// 格式化检测标
        /// </summary>
        /// <param name="bdstr">检测标转成的字符串</param>
        /// <returns></returns>
        private List<string> formatBdCode(string bdstr, out List<string> errlist, ref List<string> suclist)
        {
            // errlist is reset on every call, even when the input is blank. Because the caller
            // reuses the same variable across calls, each check of errcodelist sees only the
            // duplicates from the most recent call.
            errlist = new List<string>();
            List<string> stringList = new List<string>();
            // A null, empty or whitespace-only string yields no codes and leaves suclist
            // unchanged, so a section type that was not filled in is simply skipped.
            if (string.IsNullOrWhiteSpace(bdstr))
                return stringList;
            // The whole string is uppercased and only its outer whitespace is trimmed. Pieces
            // produced by Split are not trimmed one by one, so "a1, b2" gives "A1" and " B2", with
            // the leading space kept in the second code.
            string str1 = bdstr.ToUpper().Trim();
            char[] chArray = new char[1] { ',' };
            foreach (string str2 in str1.Split(chArray))
            {
                // Each code is cut to its first 20 characters. Two 25-character inputs that differ
                // only after character 20 therefore become the same code, and the second one is
                // reported as a duplicate.
                string input = str2.Length > 20 ? str2.Substring(0, 20) : str2;
                // Empty pieces from input such as "A1,,B2" or a trailing comma are skipped
                // silently and are not reported as errors.
                if (string.IsNullOrWhiteSpace(input))
                {
                    continue;
                }
                // A code is accepted only if it was not accepted by an earlier call (suclist) and
                // not already taken earlier in this call. With "A1,A1", A1 is accepted once and
                // the second copy goes to errlist.
                if (!suclist.Contains(input) && !stringList.Contains(input))
                {
                    stringList.Add(input);
                }
                else
                {
                    errlist.Add(input); 
                }
            }
            // suclist grows only after the loop ends. This carries the accepted codes into the
            // next call, which is how Insert rejects the same code used under two section types.
            // Codes are added even when errlist is non-empty.
            suclist.AddRange(stringList);
            return stringList;
        }

        [HttpGet, Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // ModuleHandle returns the action tags the current account holds for this module.
                // The whole list is sent back to the client under "action", and Browse must be
                // among them for the endpoint to answer.
                List<string> action = AccountHandle.ModuleHandle(moduleCode);
                if (!action.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                var user = SessionHelper.GetAccountSession();

                using (var db = new RailwayDbDataContext())
                {
                    // All three dictionary types are requested in one call as a comma-joined list,
                    // and the result is then indexed by each type code. If a type is missing from
                    // the result, the indexer throws and the catch below turns it into a system
                    // error.
                    var dict = DictController.GetDictByTypeCode($"{AppDictType.BuildType},{AppDictType.TestQuota},{AppDictType.TestMode}");
                    // The response groups the permission tags and the three dictionaries under
                    // fixed keys; "quotamode" is added next.
                    var rd = new Dictionary<string, object>() { { "action", action }, { "buildtype", dict[AppDictType.BuildType] }, { "testquota", dict[AppDictType.TestQuota] }, { "testmode", dict[AppDictType.TestMode] } };


                    // Reads every row of rstb_sysBuildTestQuotaMode with no filter. It passes the
                    // build type, test quota and test mode code and name of each row, in that
                    // order, so the client gets the full list of allowed combinations.
                    var quota = db.rstb_sysBuildTestQuotaMode.Select(t => new dm<string, string, string, string, string, string>(t.BuildTypeCode, t.BuildTypeName, t.TestQuotaCode, t.TestQuotaName, t.TestModeCode, t.TestModeName)).ToList();

                    rd.Add("quotamode", quota);

                    return Ok(ResponseHelper.OkData(rd));
                }
            }
            catch (Exception ex)
            {
                // The error is wrapped in a normal OK response; clients must read the payload
                // rather than the HTTP status to detect failure. The other routed actions do the
                // same.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Initialize", ex.Message));
            }
        }


        /// <summary>
        /// 获取检测标列表（条件：检测类型）
        /// </summary>
        /// <param name="buildTypeCode"></param>
        /// <returns></returns>
        [NonAction]
        public static List<ValueNameViewModel> LiteListByTestModel(string buildTypeCode)
        {
            // NonAction keeps this static helper out of routing; it can only be called from code.
            // It applies no session or company filter.
            try
            {
                using (var db = new RailwayDbDataContext())
                {
                    // An inner join between projects and their quota-mode rows for the given build
                    // type. A project with three matching rows comes back three times, which is
                    // why the loop below removes repeats.
                    var list = db.rstb_XMProject.Join(db.rstb_XMBuildTestQuotaMode.Where(t=>t.BuildTypeCode==buildTypeCode),
                        rstb_XMProject => rstb_XMProject.projectXMId,
                         rstb_XMBuildTestQuotaMode => rstb_XMBuildTestQuotaMode.xmId,
                         (rstb_XMProject, rstb_XMBuildTestQuotaMode) =>
                        new ValueNameViewModel { value = rstb_XMProject.projectXMId.ToString(), name = rstb_XMProject.projectXMName }
                        ).ToList();
                    // Removes duplicates in memory by project id string and keeps the first
                    // occurrence. Count inside the loop rescans rdata for every item, so the cost
                    // grows with the square of the joined row count.
                    var rdata = new List<ValueNameViewModel>();
                    foreach (var item in list)
                    {
                        if (rdata.Count(t => t.value == item.value) == 0)
                            rdata.Add(item);
                    }
                    return rdata;
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept: callers receive a plain Exception with this method's
                // stack, not the original exception type.
                throw new Exception(ex.Message);
            }
        }

        [NonAction]
        public static List<ValueNameViewModel> LiteListByXMIdAndName(byte xmFlag)
        {
            try
            {
                using (var db = new RailwayDbDataContext())
                {
                    // An always-true filter turns the table into an IQueryable, so the optional
                    // filters below can be chained and run as a single SQL query.
                    var db_list = db.rstb_XMProject.Where(t=>true);
                    // Flag 0 or 1 filters on projectXMFlag, where Insert writes 1 and IsCompleted
                    // writes 0. The value 2 returns projects in both states, and any other value
                    // returns an empty list.
                    switch (xmFlag)
                    {
                        case 0:                            
                        case 1:
                            db_list = db_list.Where(t => t.projectXMFlag == xmFlag);
                            break;
                        case 2:
                            break;
                        default:
                            db_list = db_list.Where(t => false);
                            break;
                    }

                    var user = SessionHelper.GetAccountSession();
                    // An empty comId on the session disables the company filter and returns every
                    // project that matches the flag.
                    if (!Guid.Empty.Equals(user.comId))
                    {
                        //有权限的单位
                        List<Guid> xmlist = new List<Guid>();
                        // Master accounts see every project linked to their company in
                        // rstb_XMCompany. Other accounts see only the projects where rstb_XMPerson
                        // links them personally within that company.
                        if (user.isMaster)
                        {
                            xmlist = db.rstb_XMCompany.Where(t => t.comId == user.comId).Select(t => t.xmId).Distinct().ToList();
                        }
                        else
                        {
                            xmlist = db.rstb_XMPerson.Where(t => t.comId == user.comId && t.personId == user.accountId).Select(t => t.xmId).Distinct().ToList();
                        }
                        // Contains over the in-memory id list becomes a SQL IN clause; an empty
                        // list makes the result empty.
                        db_list = db_list.Where(t => xmlist.Contains(t.projectXMId));
                    }
                    // value is the project Guid as a string, and the list is sorted by full
                    // project name.
                    var list = db_list.Select(t => new ValueNameViewModel { value = t.projectXMId.ToString(), name = t.projectXMName }).OrderBy(t => t.name).ToList();
                    return list;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        [NonAction]
        public static List<ValueNameViewModel> LiteListByCodeAndName()
        {
            try
            {
                using (var db = new RailwayDbDataContext())
                {
                    // value is the project code and name is the short name, unlike the id/name
                    // helper above. No ordering and no session filter are applied.
                    var list = db.rstb_XMProject.Select(t => new ValueNameViewModel { value = t.projectXMCode, name = t.projectXMShortName }).ToList();
                    return list;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        #endregion

        #region 增删查改
        //列表页、分页条件查询（其他额外加的参数可以使用[FromUri]）
        [HttpGet]
        [Route("{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<XMProjectQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]XMProjectQueryParamModel param)
        {
            try
            {
                // Guards against a request with no query parameters at all, which leaves param
                // null.
                if (param == null) return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "缺少输入参数"));
                // Validation errors are answered before the Browse permission is checked.
                if (!ModelState.IsValid) return Ok(ResponseHelper.Error(ModelState)); if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (var db = new RailwayDbDataContext())
                {
                    var cdata = db.rstb_XMProject.Where(t => true);

                    // An empty comId means the account is not tied to a company, and it sees all
                    // projects.
                    var comId = SessionHelper.GetAccountSession().comId;
                    //非超级无权限用户
                    if (!Guid.Empty.Equals(comId))
                    {
                        //用户能访问的项目
                        List<Guid> xmlist = db.rstb_XMCompany.Where(t => t.comId == comId).Select(t => t.xmId).Distinct().ToList();
                        cdata = cdata.Where(t => xmlist.Contains(t.projectXMId));
                    }

                    // Collects the active filters as a query string, which becomes part of the
                    // paging link template returned to the client.
                    string url = string.Empty;
                    //条件
                    if (!string.IsNullOrWhiteSpace(param.xmCode))
                    {
                        // Exact match on code. Both Insert overloads store codes uppercased, so
                        // whether a lowercase filter matches depends on the database collation.
                        cdata = cdata.Where(t => t.projectXMCode == param.xmCode);
                        url = $"?xmCode={param.xmCode}";
                    }
                    if (!string.IsNullOrWhiteSpace(param.xmName))
                    {
                        // Partial match against either the full name or the short name.
                        cdata = cdata.Where(t => t.projectXMName.Contains(param.xmName) || t.projectXMShortName.Contains(param.xmName));
                        // Starts the query string with "?" if it is empty and with "&" otherwise.
                        // For example, code A and name B give "?xmCode=A&xmName=B", and a name
                        // filter alone gives "?xmName=B".
                        url += $"{(url.Length > 0 ? "&" : "?")}xmName={param.xmName}";
                    }

                    //统一返回型实体
                    var full_data = cdata.OrderByDescending(t => t.createTime).Select(t => new XMProjectQueryViewModel
                    {
                        xmId = t.projectXMId,
                        xmCode = t.projectXMCode,
                        xmShortName = t.projectXMShortName,
                        xmName = t.projectXMName,
                        xmFlag = t.projectXMFlag,
                        createTime = t.createTime
                    });
                    //分页
                    var data = full_data
                        .Skip(param.pageSize * (param.pageIndex - 1))
                        .Take(param.pageSize).ToList();
                    // The doubled braces keep literal {0} and {1} placeholders for pageSize and
                    // pageIndex. For example, the result is
                    // "/api/v1/XMProject/{0}/{1}/ListByPage?xmCode=A".
                    url = $"/api/v1/XMProject/{{0}}/{{1}}/ListByPage{url}";
                    // Rows were fetched newest first with Skip(pageSize*(pageIndex-1)), so
                    // pageIndex is 1-based: pageSize 10 and pageIndex 3 skip 20 rows and take 10.
                    // full_data.Count() runs a separate COUNT query over the same filters to get
                    // the total.
                    var rdata = new returnOkListModel<List<XMProjectQueryViewModel>>(full_data.Count(), param.pageSize, param.pageIndex, url, data);
                    return Ok(ResponseHelper<List<XMProjectQueryViewModel>>.OkListData(rdata));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.ListByPage", ex.Message));
            }
        }

        //详情页
        [HttpGet]
        [Route("{xmId}")]
        [ResponseType(typeof(returnOkModel<XMProjectViewModel>))]
        public IHttpActionResult Info(Guid xmId)
        {
            try
            {
                // Needs the View tag, which is a separate permission from the Browse tag used for
                // the list.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    //项目
                    var model = db.rstb_XMProject.Where(t => t.projectXMId == xmId).Select(t => new XMProjectViewModel
                    {
                        xmCode = t.projectXMCode,
                        xmShortName = t.projectXMShortName,
                        xmName = t.projectXMName,
                        xmFlag = t.projectXMFlag,
                        xmSurvey = t.projectXMSurvey,
                        xmRemark = t.projectXMRemark,
                        createName=t.createName,
                        createTime=t.createTime
                    }).FirstOrDefault();
                    // A missing project returns a bare 404 rather than the wrapped error payload
                    // the other failures use.
                    if (model == null) return NotFound();

                    //检测标
                    var bdlist = db.rstb_BDProject.OrderBy(t => t.bdCode).Where(t => t.xmId == xmId).Select(t => new BDProjectLiteViewModel
                    {
                        bdId = t.bdId,
                        bdTypeCode = t.bdTypeCode,
                        bdTypeName = t.bdTypeName,
                        bdCode = t.bdCode
                    }).ToList();
                    // Sections are ordered by code and carry their type, so the client can group
                    // them by section type.
                    model.bdList = bdlist;

                    //检测指标
                    var testlist = db.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == xmId).Select(t => new BuildTestQuotaModeViewModel
                    {
                        itemId = t.itemId,
                        buildTypeCode = t.BuildTypeCode,
                        buildTypeName = t.BuildTypeName,
                        testQuotaCode = t.TestQuotaCode,
                        testQuotaName = t.TestQuotaName,
                        testModeCode = t.TestModeCode,
                        testModeName = t.TestModeName,
                        design = t.design,
                        operationMode = t.operationMode
                    }).ToList();
                    // Quota-mode rows come back in database order, without sorting.
                    model.testList = testlist;

                    // The view model is returned with both child lists filled in.
                    return Ok(ResponseHelper<XMProjectViewModel>.OkData(model));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Info", ex.Message));
            }
        }

        //获取项目的检测标-检测指标
        [HttpGet]
        [Route("{xmId}/ByBdAndQuote")]
        [ResponseType(typeof(returnOkModel<XMProjectLiteViewModel>))]
        public IHttpActionResult BdAndQuoteList([FromUri]Guid xmId,[FromUri]string buildTypeCode)
        {
            try
            {
                using (var db = new RailwayDbDataContext())
                {
                    //项目
                    var model = db.rstb_XMProject.Where(t => t.projectXMId == xmId).Select(t => new XMProjectLiteViewModel
                    {
                        xmCode = t.projectXMCode,
                    }).FirstOrDefault(); 
                    // Returns 404 before any child queries run if the project does not exist.
                    if (model == null) return NotFound();

                    //检测标
                    var bdlist = db.rstb_BDProject.OrderBy(t=>t.bdCode).Where(t => t.xmId == xmId).Select(t => new BDProjectLiteViewModel
                    {
                        bdId = t.bdId,
                        bdTypeCode = t.bdTypeCode,
                        bdTypeName = t.bdTypeName,
                        bdCode = t.bdCode
                    }).ToList();
                    // The section list always includes every section of the project, whatever
                    // buildTypeCode is.
                    model.bdList = bdlist;

                    var quota = db.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == xmId);
                    // A blank buildTypeCode returns every quota-mode row of the project; otherwise
                    // only rows for that build type are returned.
                    if (!string.IsNullOrWhiteSpace(buildTypeCode))
                    {
                        quota = quota.Where(t=>t.BuildTypeCode.Equals(buildTypeCode));
                    }
                    //检测指标
                    var testlist = quota.Select(t => new BuildTestQuotaModeViewModel
                    {
                        itemId = t.itemId,
                        buildTypeCode = t.BuildTypeCode,
                        buildTypeName = t.BuildTypeName,
                        testQuotaCode = t.TestQuotaCode,
                        testQuotaName = t.TestQuotaName,
                        testModeCode = t.TestModeCode,
                        testModeName = t.TestModeName,
                        design = t.design,
                        operationMode = t.operationMode
                    }).ToList();
                    // Only the project code is filled on the lite model, besides the two lists.
                    model.testList = testlist;

                    return Ok(ResponseHelper<XMProjectLiteViewModel>.OkData(model));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.BdAndQuoteList", ex.Message));
            }
        }
        //新增(集团 施工方，建设方，设计院等)
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromBody]XMProjectBindingModel entity)
        {
            try
            {
                // A null body is answered with ModelState errors, which may be empty when the body
                // was missing entirely.
                if (entity == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // Needs the Add tag; the account name read next is stored as createName on the
                // project and on every section row.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                string realName = SessionHelper.GetAccountSession().accountName;

                using (var db = new RailwayDbDataContext())
                {
                    //1:数据检查
                    var plist = db.rstb_XMProject.Where(t => t.projectXMCode == entity.xmCode || t.projectXMName == entity.xmName.Trim() || t.projectXMShortName == entity.xmShortName.Trim()).ToList();
                    // Checks code, then full name, then short name for each clashing row, and
                    // returns at the first clash. The error therefore names only one field, even
                    // if several clash.
                    foreach (var item in plist)
                    {
                        // The stored code is compared with the uppercased input, matching how the
                        // code is stored below.
                        if (item.projectXMCode == entity.xmCode.ToUpper())
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目编码"));
                        if (item.projectXMName == entity.xmName)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目名称"));
                        if (item.projectXMShortName == entity.xmShortName)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目简称"));
                    }
                    //2:项目构造
                    Guid xmId = Guid.NewGuid();
                    // Maps each section type code (ComTypeTag) to its display name. A type code
                    // missing from this cached dictionary throws and aborts the whole insert.
                    var ecomDict=CacheHelper.GetAppDict(AppDictType.ComType);

                    var bdlist = new List<rstb_BDProject>();
                    var codelist = new List<string>();
                    // This initial list is only a placeholder; each formatBdCode call replaces it
                    // through the out parameter.
                    var errcodelist = new List<string>();

                    //检测标
                    var jcblist = formatBdCode(entity.jcb, out errcodelist, ref codelist);
                    // codelist is shared by all seven formatBdCode calls, so a code is allowed
                    // once across all section types. Nothing has been submitted yet, so returning
                    // here saves no rows at all.
                    if (errcodelist.Count > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, $"重复输入检测标：{string.Join(",", errcodelist.ToArray())}"));
                    }
                    // The type code goes into each row and is also the key for its display name.
                    var ckey = ComTypeTag.检测;
                    var ctypename = ecomDict[ckey];
                    // Section rows reference xmId before the project row exists; everything is
                    // inserted together at SubmitChanges.
                    bdlist.AddRange(formatBDModel(xmId, ckey, ctypename,realName,jcblist));

                    //监督标
                    var jdblist = formatBdCode(entity.jdb, out errcodelist, ref codelist);
                    // A code already used under an earlier type is reported here, under the later
                    // type. For example, jcb "A1" and jdb "a1" fail in this block with A1 listed.
                    if (errcodelist.Count > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, $"重复输入监督标：{string.Join(",", errcodelist.ToArray())}"));
                    }
                    // The same three steps repeat for each section type: parse, reject duplicates,
                    // then build rows with that type's name.
                    ckey = ComTypeTag.监督;
                    ctypename = ecomDict[ckey];
                    bdlist.AddRange(formatBDModel(xmId, ckey, ctypename,realName, jdblist));

                    //监理标
                    var jlblist = formatBdCode(entity.jlb, out errcodelist, ref codelist);
                    // Codes from the first two types are already in codelist, so any of them
                    // repeated in jlb fails here.
                    if (errcodelist.Count > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, $"重复输入监理标：{string.Join(",", errcodelist.ToArray())}"));
                    }
                    ckey = ComTypeTag.监理;
                    ctypename = ecomDict[ckey];
                    // Rows for this type join the same batch as the earlier types.
                    bdlist.AddRange(formatBDModel(xmId, ckey, ctypename,realName, jlblist));

                    //建设标
                    var jsblist = formatBdCode(entity.jsb, out errcodelist, ref codelist);
                    // Same duplicate rule, now checked against the first three types.
                    if (errcodelist.Count > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, $"重复输入建设标：{string.Join(",", errcodelist.ToArray())}"));
                    }
                    ckey = ComTypeTag.建设;
                    ctypename = ecomDict[ckey];
                    bdlist.AddRange(formatBDModel(xmId, ckey, ctypename,realName, jsblist));

                    //施工标
                    var sgblist = formatBdCode(entity.sgb, out errcodelist, ref codelist);
                    // Same duplicate rule for sgb, checked against every earlier type.
                    if (errcodelist.Count > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, $"重复输入施工标：{string.Join(",", errcodelist.ToArray())}"));
                    }
                    ckey = ComTypeTag.施工;
                    ctypename = ecomDict[ckey];
                    bdlist.AddRange(formatBDModel(xmId, ckey, ctypename,realName, sgblist));

                    //设计标
                    var sjblist = formatBdCode(entity.sjb, out errcodelist, ref codelist);
                    // Same duplicate rule for sjb.
                    if (errcodelist.Count > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, $"重复输入设计标：{string.Join(",", errcodelist.ToArray())}"));
                    }
                    ckey = ComTypeTag.设计;
                    ctypename = ecomDict[ckey];
                    bdlist.AddRange(formatBDModel(xmId, ckey, ctypename,realName, sjblist));

                    //咨询标
                    var zxblist = formatBdCode(entity.zxb, out errcodelist, ref codelist);
                    // zxb is checked last, so a code it shares with any other type is always
                    // reported under this message.
                    if (errcodelist.Count > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, $"重复输入咨询标：{string.Join(",", errcodelist.ToArray())}"));
                    }
                    ckey = ComTypeTag.咨询;
                    ctypename = ecomDict[ckey];
                    bdlist.AddRange(formatBDModel(xmId, ckey, ctypename,realName, zxblist));

                    // The code is stored uppercased, the names are trimmed, and every new project
                    // starts with flag 1, the in-progress state that IsBuilding also sets.
                    var prj = new rstb_XMProject
                    {
                        projectXMId = xmId,
                        projectXMCode = entity.xmCode.ToUpper(),
                        projectXMName = entity.xmName.Trim(),
                        projectXMShortName = entity.xmShortName.Trim(),
                        projectXMFlag = 1,//施工项目(1进行中，0已完工)
                        projectXMSurvey=entity.xmSurvey,
                        projectXMRemark=entity.xmRemark,
                        createName = realName,
                        createTime = DateTime.Now
                    };
                    // Only queued; the insert is sent by the single SubmitChanges below.
                    db.rstb_XMProject.InsertOnSubmit(prj);
                    // Skipped when all seven section strings were blank.
                    if (bdlist.Count > 0)
                    {
                        db.rstb_BDProject.InsertAllOnSubmit(bdlist);
                    }


                    //3:检测指标-关联
                    if (entity.testList != null && entity.testList.Count > 0)
                    {
                        // The display names for the test-list items come from the cached
                        // dictionaries. An unknown code makes the indexer throw, which fails the
                        // whole request before anything is saved.
                        var dict = CacheHelper.GetAppDict(AppDictType.BuildType);
                        var dict1 = CacheHelper.GetAppDict(AppDictType.TestQuota);
                        var dict2 = CacheHelper.GetAppDict(AppDictType.TestMode);
                        // No check for repeated combinations is made inside entity.testList; each
                        // item becomes its own row.
                        var blist = new List<rstb_XMBuildTestQuotaMode>();
                        //列表的数据
                        foreach (var item in entity.testList)
                        {
                            // Each row gets a fresh itemId, and a null design is stored as an
                            // empty string, the same default the test-model endpoints use.
                            blist.Add(
                                new rstb_XMBuildTestQuotaMode
                                {
                                    itemId = Guid.NewGuid(),
                                    xmId = xmId,
                                    BuildTypeCode = item.buildTypeCode,
                                    BuildTypeName = dict[item.buildTypeCode],
                                    TestQuotaCode = item.testQuotaCode,
                                    TestQuotaName = dict1[item.testQuotaCode],
                                    TestModeCode = item.testModeCode,
                                    TestModeName = dict2[item.testModeCode],
                                    design = (item.design == null ? "" : item.design),
                                    operationMode = item.operationMode
                                });
                        }
                        // Always true here because testList was non-empty, but it keeps the insert
                        // call guarded.
                        if (blist.Count > 0)
                        {
                            db.rstb_XMBuildTestQuotaMode.InsertAllOnSubmit(blist);
                        }
                    }

                    // One SubmitChanges writes the project, its sections and its quota-mode rows.
                    // LINQ to SQL wraps this in a transaction, so a failure leaves none of them
                    // saved.
                    db.SubmitChanges();

                    //独立日志
                    operationLog log = new operationLog
                    {
                        primaryKey = xmId.ToString(),
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = $"新项目：{prj.projectXMName}[{xmId}]"
                    };
                    // The log is written after the commit. If logging throws, the data is already
                    // saved but the client still receives a system error.
                    LogHelper.Operation(log);
                    //5:请求表述
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(xmId)));
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing dictionary key, reaches the client as a
                // system error tagged with Insert.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Insert", ex.Message));
            }
        }

        /// <summary>
        /// 新建/修改-基础数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("BaseData")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromBody]XMProjectBaseBindingModel entity)
        {
            try
            {
                // This overload creates only the project row, without sections or quota-mode rows;
                // those can be added later through the TestModel endpoints.
                if (entity == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // Uses the same Add permission as the full Insert.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                string realName = SessionHelper.GetAccountSession().accountName;

                using (var db = new RailwayDbDataContext())
                {
                    //新增之前判断编码、名称在数据库里都没有改动过
                    var xmlist = db.rstb_XMProject
                        .Where(t => t.projectXMCode == entity.xmCode || t.projectXMName == entity.xmName || t.projectXMShortName == entity.xmShortName).ToList();
                    // The same first-clash check as the full Insert: code, then name, then short
                    // name.
                    foreach (var item in xmlist)
                    {
                        if (item.projectXMCode == entity.xmCode.ToUpper())
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目编码"));
                        if (item.projectXMName == entity.xmName)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目名称"));
                        if (item.projectXMShortName == entity.xmShortName)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目简称"));
                    }

                    // A new Guid is generated for the project and returned to the client as the
                    // key.
                    Guid xmId = Guid.NewGuid();
                    // Stored the same way as in the full Insert: uppercased code, trimmed names
                    // and flag 1.
                    var prj = new rstb_XMProject
                    {
                        projectXMId = xmId,
                        projectXMCode = entity.xmCode.ToUpper(),
                        projectXMName = entity.xmName.Trim(),
                        projectXMShortName = entity.xmShortName.Trim(),
                        projectXMFlag = 1,//施工项目(1进行中，0已完工)
                        projectXMSurvey=entity.xmSurvey,
                        projectXMRemark=entity.xmRemark,
                        createName = realName,
                        createTime = DateTime.Now
                    };
                    // No child rows are queued, so the submit writes a single row.
                    db.rstb_XMProject.InsertOnSubmit(prj);

                    // Sends the single insert.
                    db.SubmitChanges();

                    //独立日志
                    operationLog log = new operationLog
                    {
                        primaryKey = xmId.ToString(),
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = $"新项目基础信息：{prj.projectXMName}[{xmId}]"
                    };
                    // The log text differs from the full Insert so the two paths can be told apart
                    // in the log.
                    LogHelper.Operation(log);

                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(xmId)));
                }
            }
            catch (Exception ex)
            {
                // The tag InsertBase distinguishes this overload from the full Insert in error
                // reports.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.InsertBase", ex.Message));
            }
        }

        //修改(不包括详情和模块)
        [HttpPut]
        [Route("{xmId}")]
        public IHttpActionResult  Update(Guid xmId, [FromBody]XMProjectBaseBindingModel entity)
        {
            try
            {
                // Edits only the base fields (code, names, survey and remark); sections and
                // quota-mode rows are left unchanged.
                if (entity == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // Needs the Edit tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // The project being edited is excluded, so keeping its own code or names does
                    // not count as a clash.
                    var xmlist = db.rstb_XMProject
                       .Where(t => t.projectXMId != xmId && (t.projectXMCode == entity.xmCode || t.projectXMName == entity.xmName || t.projectXMShortName == entity.xmShortName)).ToList();
                    // Reports the first clashing field in the order code, name, short name.
                    foreach (var item in xmlist)
                    {
                        if (item.projectXMCode == entity.xmCode.ToUpper())
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目编码"));
                        if (item.projectXMName == entity.xmName)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目名称"));
                        if (item.projectXMShortName == entity.xmShortName)
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目简称"));
                    }
                    // The entity is loaded tracked, so the assignments below become an UPDATE on
                    // SubmitChanges.
                    var model = db.rstb_XMProject.Where(t => t.projectXMId == xmId).FirstOrDefault();
                    // The duplicate check runs before this existence check, so an unknown id with
                    // clashing values gets a clash error instead of 404.
                    if (model == null) return NotFound();

                    //更新内容记录
                    var uplist = new List<rstb_sysOperationLogDetails>();
                    // Each of the three key fields is compared in its normalised form (code
                    // uppercased, names trimmed). Only changed fields add a before/after detail
                    // and are assigned; if only the short name changes, exactly one detail is
                    // logged.
                    if (model.projectXMCode != entity.xmCode.ToUpper())
                    {
                        uplist.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "projectXMCode",
                            fieldName = "项目编码",
                            prevValue = model.projectXMCode,
                            afterValue = entity.xmCode.ToUpper()
                        });
                        // The code is normalised to uppercase, just as Insert stores it.
                        model.projectXMCode = entity.xmCode.ToUpper();
                    }
                    // The trimmed new name is compared, so whitespace-only edits are neither
                    // logged nor saved.
                    if (model.projectXMName != entity.xmName.Trim())
                    {
                        uplist.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "projectXMName",
                            fieldName = "项目名称",
                            prevValue = model.projectXMName,
                            afterValue = entity.xmName.Trim()
                        });
                        model.projectXMName = entity.xmName.Trim();
                    }
                    // The short name follows the same trimmed comparison.
                    if (model.projectXMShortName != entity.xmShortName.Trim())
                    {
                        uplist.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "projectXMShortName",
                            fieldName = "项目简称",
                            prevValue = model.projectXMShortName,
                            afterValue = entity.xmShortName.Trim()
                        });
                        model.projectXMShortName = entity.xmShortName.Trim();
                    }
                    // Survey and remark are always overwritten and are never recorded in the field
                    // details.
                    model.projectXMSurvey=entity.xmSurvey;
                    model.projectXMRemark=entity.xmRemark;

                    // LINQ to SQL sends only the changed columns; if nothing differs, no UPDATE is
                    // issued.
                    db.SubmitChanges();
                    //独立日志
                    operationLog log = new operationLog
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = xmId.ToString(),
                        tableName = tableName,
                        opContent = $"更新项目基础信息：[{model.projectXMCode}]{model.projectXMName}",
                        fieldLogs = uplist
                    };
                    // fieldLogs may be an empty list when only survey or remark changed, or when
                    // nothing changed.
                    LogHelper.Operation(log);
                }

                // Success carries no data; the client already holds the id.
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Update", ex.Message));
            }
        }

        //删除
        [HttpDelete]
        [Route("{xmId}/Delete")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult  Delete(Guid xmId)
        {
            try
            {
                // Needs the Delete tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    var model = db.rstb_XMProject.Where(t => t.projectXMId == xmId).FirstOrDefault();
                    // A missing project returns 404 before the child check runs.
                    if (model == null) return NotFound();
                    //如果有子项目则不能删除
                    int msgCount = 0;
                    // A project that still has rows in rstb_Project cannot be deleted; the client
                    // must remove those first.
                    msgCount = db.rstb_Project.Count(t => t.xmId == xmId);
                    if (msgCount>0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.操作失败, $"请删除该项目下所有的单项工程"));
                    }

                    //检测标
                    var blist = db.rstb_BDProject.Where(t => t.xmId == xmId).ToList();
                    // The section rows and the five link tables below are loaded and queued for
                    // deletion only when rows exist.
                    if (blist.Count > 0)
                    {
                        db.rstb_BDProject.DeleteAllOnSubmit(blist);
                    }
                    //检测指标
                    var plist = db.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == xmId).ToList();
                    // The project's quota-mode rows are removed together with the project.
                    if (plist.Count > 0)
                    {
                        db.rstb_XMBuildTestQuotaMode.DeleteAllOnSubmit(plist);
                    }
                    //检测标负责人关系
                    var clist = db.rstb_XMPersonBD.Where(t => t.xmId == xmId).ToList();
                    // Person-to-section links for this project.
                    if (clist.Count > 0)
                    {
                        db.rstb_XMPersonBD.DeleteAllOnSubmit(clist);
                    }
                    //监测负责人关系
                    var qlist = db.rstb_XMPerson.Where(t => t.xmId == xmId).ToList();
                    // Person links for this project; these are the rows LiteListByXMIdAndName
                    // reads for non-master accounts.
                    if (qlist.Count > 0)
                    {
                        db.rstb_XMPerson.DeleteAllOnSubmit(qlist);
                    }
                    //项目-标-单位 这里是有建设单位，设计单位，施工单位的
                    var qblist = db.rstb_XMComBD.Where(t => t.xmId == xmId).ToList();
                    // Company-section links for this project.
                    if (qblist.Count > 0)
                    {
                        db.rstb_XMComBD.DeleteAllOnSubmit(qblist);
                    }
                    //项目-单位 这里面存着该分院的设计，施工单位也存在这
                    var slist = db.rstb_XMCompany.Where(t => t.xmId == xmId).ToList();
                    // Company links; these are the rows the company filters in ListByPage and
                    // LiteListByXMIdAndName read.
                    if (slist.Count > 0)
                    {
                        db.rstb_XMCompany.DeleteAllOnSubmit(slist);
                    }

                    // The project row is queued last, after all of its dependent rows.
                    db.rstb_XMProject.DeleteOnSubmit(model);

                    // All of the queued deletes go out in one SubmitChanges, so they succeed or
                    // fail together.
                    db.SubmitChanges();
                    //独立日志
                    operationLog log = new operationLog
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = xmId.ToString(),
                        tableName = tableName,
                        opContent = $"删除项目：{model.projectXMName}[{xmId}]"
                    };
                    // The project name was read before deletion and is still available on the
                    // detached object for the log text.
                    LogHelper.Operation(log);
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Delete", ex.Message));
            }
        }

        /// <summary>
        /// 设为已完工状态
        /// </summary>
        /// <param name="xmId"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{xmId}/IsCompleted")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult IsCompleted(Guid xmId)
        {
            try
            {
                // Needs the Edit tag, like IsBuilding.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // Loaded tracked so that setting the flag produces an UPDATE.
                    var model = db.rstb_XMProject.Where(t => t.projectXMId == xmId).FirstOrDefault();
                    if (model == null) return NotFound();

                    // Flag 0 is the value that LiteListByXMIdAndName matches for case 0.
                    model.projectXMFlag = 0;
                    // If the project is already completed, no UPDATE is sent, but the log entry
                    // below is still written.
                    db.SubmitChanges();
                    //独立日志
                    operationLog log = new operationLog
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = xmId.ToString(),
                        tableName = tableName,
                        opContent = $"设为完工状态,{model.projectXMShortName}[{xmId}]"
                    };
                    // The log uses the short name, not the full name.
                    LogHelper.Operation(log);
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.IsCompleted", ex.Message));
            }
        }

        /// <summary>
        /// 设为在建状态
        /// </summary>
        /// <param name="xmId"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{xmId}/IsBuilding")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult IsBuilding(Guid xmId)
        {
            try
            {
                // Needs the Edit tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // A missing id returns 404 before any change.
                    var model = db.rstb_XMProject.Where(t => t.projectXMId == xmId).FirstOrDefault();
                    if (model == null) return NotFound();

                    // Flag 1 restores the state that every newly inserted project starts in.
                    model.projectXMFlag = 1;
                    // As with IsCompleted, an unchanged flag produces no UPDATE, but the action is
                    // still logged.
                    db.SubmitChanges();
                    //独立日志
                    operationLog log = new operationLog
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = xmId.ToString(),
                        tableName = tableName,
                        opContent = $"设为在建状态,{model.projectXMShortName}[{xmId}]"
                    };
                    LogHelper.Operation(log);
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.IsBuilding", ex.Message));
            }
        }


        /// <summary>
        /// 项目检测指标列表|-走编辑修改接口
        /// </summary>
        /// <param name="xmId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/TestModel")]
        [ResponseType(typeof(returnOkModel<List<BuildTestQuotaModeViewModel>>))]
        public IHttpActionResult ListByTestModel(Guid xmId)
        {
            try
            {
                using (var db = new RailwayDbDataContext())
                {
                    // Lists every quota-mode row of the project in database order. An unknown xmId
                    // gives an empty list rather than 404.
                    var ldata = db.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == xmId)
                        .Select(t => new BuildTestQuotaModeViewModel
                        {
                            itemId = t.itemId,
                            buildTypeCode = t.BuildTypeCode,
                            buildTypeName = t.BuildTypeName,
                            testQuotaCode = t.TestQuotaCode,
                            testQuotaName = t.TestQuotaName,
                            testModeCode = t.TestModeCode,
                            testModeName = t.TestModeName,
                            design = t.design,
                            operationMode = t.operationMode
                        }).ToList();

                    // The list is returned as-is, and it can be empty.
                    return Ok(ResponseHelper<List<BuildTestQuotaModeViewModel>>.OkData(ldata));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.InsertTestModel", ex.Message));
            }
        }

        /// <summary>
        /// 初始化项目的检测指标
        /// </summary>
        /// <param name="xmId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("{xmId}/TestModel")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult InsertTestModel(Guid xmId, [FromBody]BuildTestQuotaModeBindingModel model)
        {
            try
            {
                // Adds a single quota-mode row; no comparison is made with rows the project
                // already has.
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // Needs the Add tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // A count is enough to confirm that the project exists without loading it.
                    var xmIdCount = db.rstb_XMProject.Count(t => t.projectXMId==xmId);
                    if (xmIdCount == 0) return NotFound();

                    // Display names are looked up in the cached dictionaries by code; an unknown
                    // code throws and the catch reports a system error.
                    var bdict = CacheHelper.GetAppDict("BuildType");
                    var qdict = CacheHelper.GetAppDict("TestQuota");
                    var mdict = CacheHelper.GetAppDict("TestMode");

                    // A null design is stored as an empty string, matching the other insert paths.
                    var cdata = new rstb_XMBuildTestQuotaMode
                    {
                        itemId = Guid.NewGuid(),
                        xmId = xmId,
                        BuildTypeCode = model.buildTypeCode,
                        BuildTypeName = bdict[model.buildTypeCode],
                        TestQuotaCode = model.testQuotaCode,
                        TestQuotaName = qdict[model.testQuotaCode],
                        TestModeCode = model.testModeCode,
                        TestModeName = mdict[model.testModeCode],
                        design = (model.design == null ? "" : model.design),
                        operationMode = model.operationMode
                    };
                    // Queued and then submitted immediately as a single insert.
                    db.rstb_XMBuildTestQuotaMode.InsertOnSubmit(cdata);
                    db.SubmitChanges();
                    //操作日志
                    operationLog log = new operationLog
                    {
                        primaryKey = xmId.ToString(),
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = $"添加项目检测指标：{cdata.TestModeName}[{cdata.itemId}]"
                    };
                    LogHelper.Operation(log);

                    // The new itemId is returned so the client can later call UpdateTestModel or
                    // DeleteTestModel.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(cdata.itemId)));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.InsertTestModel", ex.Message));
            }
        }

        /// <summary>
        /// 批量增加项目检测指标
        /// </summary>
        /// <param name="xmId"></param>
        /// <param name="models"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{xmId}/TestModels")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult InsertTestModelList(Guid xmId, [FromBody]List<BuildTestQuotaModeBindingModel> models)
        {
            // Checked before the try block; an empty or missing list is rejected with a parameter
            // error that names the field.
            if (models==null || models.Count==0)
            {
                return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "建筑分类检测指标"));
            }

            try
            {
                // Validation runs only after the list is known to be non-empty.
                if (!ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // Needs Edit, not Add, because existing rows may be replaced or removed.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // Confirms that the project exists before any reconciliation.
                    var xmIdCount = db.rstb_XMProject.Count(t => t.projectXMId==xmId);
                    if (xmIdCount == 0) return NotFound();

                    // These dictionaries are read only for combinations the project does not have
                    // yet.
                    var bdict = CacheHelper.GetAppDict("BuildType");
                    var qdict = CacheHelper.GetAppDict("TestQuota");
                    var mdict = CacheHelper.GetAppDict("TestMode");

                    //批量修改时，对比是否有改变项 
                    var qlist = db.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == xmId).ToList();

                    // newlist collects rows to insert and dellist collects rows to delete; both
                    // are applied in one submit.
                    var newlist = new List<rstb_XMBuildTestQuotaMode>();
                    var dellist = new List<rstb_XMBuildTestQuotaMode>();

                    // Existing rows trigger a two-pass reconciliation; with none, every item is
                    // simply inserted.
                    if (qlist.Count != 0)
                    {
                        // Records the match state of each item: 0 means no existing row has the
                        // same combination, 1 means matched and unchanged, and 2 means matched but
                        // design or operationMode differs.
                        int ischeck = 0; 
                        //对比修改
                        foreach (var item in models)
                        {
                            ischeck = 0;
                            foreach (var it in qlist)
                            {
                                // A row is identified by its three codes together. Design and
                                // operationMode are values of that combination, not part of its
                                // identity.
                                if (it.BuildTypeCode.Equals(item.buildTypeCode)&& it.TestQuotaCode.Equals(item.testQuotaCode)&& it.TestModeCode.Equals(item.testModeCode))
                                {
                                    //未进行修改
                                    if (it.design.Equals(item.design == null ? "" : item.design) && it.operationMode.Equals(item.operationMode))
                                    {
                                        // An unchanged item leaves its existing row and itemId
                                        // untouched.
                                        ischeck = 1;
                                    }
                                    else
                                    {
                                        // A changed item does not update the existing row. The old
                                        // row is deleted and a new one is inserted with a new
                                        // itemId and the stored names, so any itemId the client
                                        // held for it no longer exists.
                                        ischeck = 2;//修改
                                        newlist.Add(new rstb_XMBuildTestQuotaMode
                                        {
                                            itemId = Guid.NewGuid(),
                                            xmId = xmId,
                                            BuildTypeCode = it.BuildTypeCode,
                                            BuildTypeName = it.BuildTypeName,
                                            TestQuotaCode = it.TestQuotaCode,
                                            TestQuotaName = it.TestQuotaName,
                                            TestModeCode = it.TestModeCode,
                                            TestModeName = it.TestModeName,
                                            design = (item.design == null ? "" : item.design),
                                            operationMode = item.operationMode
                                        });

                                        // The old row is scheduled for deletion in place of an
                                        // in-place update.
                                        dellist.Add(it);
                                    }
                                    // Only the first existing row with the same codes is compared.
                                    break;
                                }

                            }
                            // A combination the project does not have yet is inserted, with names
                            // taken from the cached dictionaries.
                            if (ischeck.Equals(0))//页面新添加的数据
                            {
                                newlist.Add(new rstb_XMBuildTestQuotaMode
                                {
                                    itemId = Guid.NewGuid(),
                                    xmId = xmId,
                                    BuildTypeCode = item.buildTypeCode,
                                    BuildTypeName = bdict[item.buildTypeCode],
                                    TestQuotaCode = item.testQuotaCode,
                                    TestQuotaName = qdict[item.testQuotaCode],
                                    TestModeCode = item.testModeCode,
                                    TestModeName = mdict[item.testModeCode],
                                    design = (item.design == null ? "" : item.design),
                                    operationMode = item.operationMode
                                });
                            }
                        }
                        // The second pass deletes existing rows whose combination is absent from
                        // the request. For example, existing {A,B} with request {B changed, C}
                        // deletes B and A and inserts new B and C.
                        foreach (var item in qlist)
                        { int ischeckk = 0;
                            // Matching here looks only at the three codes, so a changed row that
                            // the first pass already scheduled is not added to dellist again.
                            foreach (var it in models)
                            {
                                if (item.BuildTypeCode.Equals(it.buildTypeCode) && item.TestQuotaCode.Equals(it.testQuotaCode) && item.TestModeCode.Equals(it.testModeCode))
                                {
                                    // Any request item with the same codes keeps this row.
                                    ischeckk = 1;                                    
                                    break;
                                }
                            }
                            // No request item matched, so the row is dropped.
                            if (ischeckk == 0)
                            {
                                // Rows missing from the request are removed; the request therefore
                                // describes the complete set for the project.
                                dellist.Add(item);
                            }
                        }
                    }
                    else//添加
                    {
                        // With no existing rows, every request item becomes a new row, named from
                        // the dictionaries.
                        foreach (var item in models)
                        {
                            newlist.Add(new rstb_XMBuildTestQuotaMode
                            {
                                itemId = Guid.NewGuid(),
                                xmId = xmId,
                                BuildTypeCode = item.buildTypeCode,
                                BuildTypeName = bdict[item.buildTypeCode],
                                TestQuotaCode = item.testQuotaCode,
                                TestQuotaName = qdict[item.testQuotaCode],
                                TestModeCode = item.testModeCode,
                                TestModeName = mdict[item.testModeCode],
                                design = (item.design == null ? "" : item.design),
                                operationMode = item.operationMode
                            });
                        }
                    }
                    // Deletes and inserts are only queued here; nothing reaches the database
                    // before SubmitChanges.
                    if (dellist.Count != 0)
                    {
                        db.rstb_XMBuildTestQuotaMode.DeleteAllOnSubmit(dellist);
                    }
                    // Inserts are skipped when every request item matched an unchanged row.
                    if (newlist.Count != 0)
                    {
                        db.rstb_XMBuildTestQuotaMode.InsertAllOnSubmit(newlist);
                    }

                    // All deletions and insertions are committed together in one transaction.
                    db.SubmitChanges();
                    //独立日志
                    operationLog log = new operationLog
                    {
                        primaryKey = xmId.ToString(),
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = $"批量编辑项目检测指标"
                    };
                    // The log records only that a batch edit happened, without field details.
                    LogHelper.Operation(log);

                    // No keys are returned; the client has to reload the list to get the new
                    // itemIds.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.InsertTestModelList", ex.Message));
            }
        }

        /// <summary>
        /// 项目检测指标修改|
        /// </summary>
        /// <param name="xmId"></param>
        /// <param name="testId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{xmId}/TestModel/{testId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateTestModel(Guid xmId, Guid testId, [FromBody]BuildTestQuotaModeBindingModel model)
        {
            try
            {
                // Edits one quota-mode row in place and keeps its itemId, unlike the batch
                // endpoint.
                if (model == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // Needs the Edit tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // Both ids must match, so a testId that belongs to another project returns
                    // 404.
                    var history = db.rstb_XMBuildTestQuotaMode.Where(t => t.itemId == testId && t.xmId == xmId).FirstOrDefault();
                    if (history == null) return NotFound();

                    //记录日志
                    var uplist = new List<rstb_sysOperationLogDetails>();
                    // The dictionary is read only when the code actually changes; an unknown new
                    // code throws before anything is saved.
                    if (history.BuildTypeCode != model.buildTypeCode)
                    {
                        var bdict = CacheHelper.GetAppDict("BuildType");
                        var bName = bdict[model.buildTypeCode];

                        uplist.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "BuildTypeName",
                            fieldName = "建筑类型",
                            prevValue = history.BuildTypeName,
                            afterValue = bName
                        });
                        // The code and its display name are updated together so they stay
                        // consistent.
                        history.BuildTypeCode = model.buildTypeCode;
                        history.BuildTypeName = bName;
                    }
                    // The test quota follows the same rule: look up the new name, log it, then
                    // assign the code and name.
                    if (history.TestQuotaCode != model.testQuotaCode)
                    {
                        var qdict = CacheHelper.GetAppDict("TestQuota");
                        var qName = qdict[model.testQuotaCode];

                        uplist.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "TestQuotaName",
                            fieldName = "实验指标",
                            prevValue = history.TestQuotaName,
                            afterValue = qName
                        });
                        history.TestQuotaCode = model.testQuotaCode;
                        history.TestQuotaName = qName;
                    }
                    // The test mode follows the same rule.
                    if (history.TestModeCode != model.testModeCode)
                    {
                        var mdict = CacheHelper.GetAppDict("TestMode");
                        var mName = mdict[model.testModeCode];

                        uplist.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "TestModeName",
                            fieldName = "检测方法",
                            prevValue = history.TestModeName,
                            afterValue = mName
                        });
                        history.TestModeCode = model.testModeCode;
                        history.TestModeName = mName;
                    }
                    // The raw values are compared. A null design in the request is stored as null
                    // here, whereas the insert paths store an empty string.
                    if (history.design != model.design)
                    {
                        uplist.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "design",
                            fieldName = "指标设计值",
                            prevValue = history.design,
                            afterValue = model.design
                        });
                        history.design = model.design;
                    }
                    // operationMode is logged as strings because the detail fields hold text.
                    if (history.operationMode != model.operationMode)
                    {
                        uplist.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "operationMode",
                            fieldName = "指标设计值,1联网 2手工",
                            prevValue = history.operationMode.ToString(),
                            afterValue = model.operationMode.ToString()
                        });
                        history.operationMode = model.operationMode;
                    }

                    // A single UPDATE containing only the changed columns; none is sent if nothing
                    // differs.
                    db.SubmitChanges();
                    //操作日志
                    operationLog log = new operationLog
                    {
                        primaryKey = xmId.ToString(),
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = $"修改项目检测指标：{history.TestModeName}[{history.itemId}]"
                    };
                    // The log text uses the test mode name after any change made above.
                    LogHelper.Operation(log);
                    // Returns a plain success with no data.
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.InsertTestModel", ex.Message));
            }
        }

        /// <summary>
        /// 项目检测指标删除
        /// </summary>
        /// <param name="xmId"></param>
        /// <param name="testId"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{xmId}/TestModel/{testId}")]
        public IHttpActionResult  DeleteTestModel(Guid xmId, Guid testId)
        {
            try
            {
                // Needs the Delete tag.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // Scoped to the project, so a testId from another project returns 404.
                    var history = db.rstb_XMBuildTestQuotaMode.Where(t => t.itemId == testId && t.xmId == xmId).FirstOrDefault();
                    if (history == null) return NotFound();

                    // Only this quota-mode row is removed; the project and its sections are
                    // untouched.
                    db.rstb_XMBuildTestQuotaMode.DeleteOnSubmit(history);
                    db.SubmitChanges();

                    //操作日志
                    operationLog log = new operationLog
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = xmId.ToString(),
                        tableName = tableName,
                        opContent = $"删除项目检测指标：{history.TestQuotaName}[{history.TestModeName}]"
                    };
                    // The detached entity still carries its names for the log text after deletion.
                    LogHelper.Operation(log);
                }

                // Returns a plain success with no data.
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.DeleteTestModel", ex.Message));
            }
        }

        #endregion

        #region 操作日志

        /// <summary>
        /// 日志
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("{xmId}/OperationLog")]
        public IHttpActionResult OperationLog(Guid xmId)
        {
            try
            {
                // Reading the log needs the View tag, the same as Info.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Every write action in this controller logs with this moduleCode and the project
                // id as primaryKey, so test-model edits also appear in this project's log.
                var rdata = OperationLogController.ModuleLogList(moduleCode,xmId);
                // ModuleLogList's result is returned directly, without an extra ResponseHelper
                // wrapper.
                return Ok(rdata);
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.OperationLog", ex.Message));
            }
        }

        #endregion
    }
}

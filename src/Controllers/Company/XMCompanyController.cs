/*
 * Serves a REST API under api/v1/XMCompany that links a company to a project as a participating
 * unit and assigns bid sections (bd) to it. Most actions check the caller's rights for the
 * XMCompany module through AccountHandle and open their own RailwayDbDataContext. Each action
 * wraps its outcome, including caught exceptions, in a ResponseHelper payload sent with HTTP 200;
 * only Info, Update and Delete can answer with a bare 404. Insert and Update apply two rules
 * across rstb_XMCompany and rstb_XMComBD: a section already linked to another unit is refused, and
 * full and short names may not repeat across all units. Insert, Update and Delete queue their
 * changes and commit them with one SubmitChanges. They then write an operation log that
 * OperationLog reads back by module code and unit id.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Company
{
    /// <summary>
    /// 参建单位
    /// </summary>
    [RoutePrefix("api/v1/XMCompany")]
    public class XMCompanyController : BaseApiController
    {
        /// <summary>
        /// Module code used for the permission checks, for the action labels in system-error
        /// payloads, and as the key under which operation logs are written and read back.
        /// </summary>
        private static readonly string moduleCode = "XMCompany";
        /// <summary>
        /// Table name recorded in each operation log entry; it only labels the log, while the
        /// queries use the typed tables of the data context.
        /// </summary>
        private static readonly string tableName = "rstb_XMCompany";

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // ModuleHandle gives the set of rights the current account holds in this module;
                // the same set is returned to the client under the action key.
                var authTags = AccountHandle.ModuleHandle(moduleCode);

                //判断是否有查看权限
                if (!authTags.Contains(RsTag.Browse))
                {
                    // Without the Browse right nothing else is loaded, and the no-authority
                    // payload still goes out with HTTP 200.
                    return Ok(ResponseHelper.NoAuthority());
                }

                var accountSession = SessionHelper.GetAccountSession();

                using (var db = new RailwayDbDataContext())
                {
                    // The dictionary lookup takes the company-type code as a formatted string; its
                    // result is then indexed by AppDictType.ComType to get the type options.
                    var comTypeDict = Sys.DictController.GetDictByTypeCode(string.Format("{0}", AppDictType.ComType));


                    // Bundles the screen's data into one response: the caller's rights, the
                    // company-type options, every company in rstb_Company (id, name, type code)
                    // with no project filter, and the project list from XMProjectController.
                    var result = new Dictionary<string, object>
                    {
                        {"action",authTags },
                        {"comtype",comTypeDict[AppDictType.ComType] },
                        {"comlist",db.rstb_Company.Select(t=>new {
                            comId=t.comId,
                            comName=t.comName,
                            comTypeCode=t.comTypeCode
                        }).ToList()},
                        {"xmlist",Project.XMProjectController.LiteListByXMIdAndName(2)}
                    };
                    return Ok(ResponseHelper.OkData(result));
                }
            }
            catch (Exception ex)
            {
                // Any exception from the database or the helpers becomes a system-error payload
                // labelled XMCompany.Initialize, carrying only the exception message.
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Initialize", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 根据项目ID和单位ID,找该项目下该单位已经注册的标段及标段下的流程
        /// </summary>
        /// <param name="comId">单位ID</param>
        /// <param name="xmId">项目ID</param>
        /// <returns></returns>
        [HttpGet, Route("{comId}/{xmId}/XMComInfoByComAndXM")]
        [ResponseType(typeof(List<ValueNameViewModel<ValueNameViewModel>>))]
        public IHttpActionResult XMComBDListByComAndXM(Guid comId, Guid xmId)
        {
            // The route segment is XMComInfoByComAndXM, not the method name, so clients call
            // /api/v1/XMCompany/{comId}/{xmId}/XMComInfoByComAndXM.
            try
            {
                using (var db = new RailwayDbDataContext())
                {
                    // The query allows several unit rows for one company in one project, each with
                    // its own project-department name, and the result holds one entry for each.
                    var xcom = db.rstb_XMCompany.Where(t => t.comId == comId && t.xmId == xmId).Select(t => new { xmComId = t.xmComId, comXMName = t.comXMName }).ToList();


                    // All section links of this company and project are read in one query, so the
                    // loop below groups them in memory rather than querying once per unit.
                    var xmbdCom = db.rsview_XMComBD.Where(t => t.comId == comId && t.xmId == xmId).Select(t => new { bdId = t.bdId, xmComId = t.xmComId, bdCode = t.bdCode }).ToList();

                    var data = new List<ValueNameViewModel<ValueNameViewModel>>();

                    foreach (var com in xcom)
                    {
                        // AsQueryable over the loaded list still filters in memory. Example: for
                        // units A and B, where S1 is linked to A and S2 and S3 to B, the result is
                        // A with child S1 and B with children S2 and S3; a unit with no sections
                        // gets an empty child list.
                        var xmbdlist = xmbdCom.AsQueryable().Where(t => t.xmComId == com.xmComId)
                            .Select(t => new ValueNameViewModel
                            {
                                value = t.bdId.ToString(),
                                name = t.bdCode
                            }).ToList();


                        data.Add(new ValueNameViewModel<ValueNameViewModel>
                        {
                            value = com.xmComId.ToString(),
                            name = com.comXMName,
                            child = xmbdlist
                        });
                    }

                    // An unknown company or project yields an empty list, not an error or 404.
                    return Ok(ResponseHelper<List<ValueNameViewModel<ValueNameViewModel>>>.OkData(data));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.XMComBDListByComAndXM", moduleCode), ex.Message));
            }

        }


        /// <summary>
        /// 列表分页
        /// </summary>
        /// <param name="xmId">项目ID</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="comTypeCode">单位类型编码(非必填) </param>
        /// <param name="comName">单位名称搜索条件(非必填)</param>
        /// <returns>returnOkListModel</returns>
        [HttpGet, Route("{xmId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<XMCompanyQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]XMCompanyQueryParamModel param)
        {
            try
            {
                // param is null when nothing binds from the URI; that case and failed validation
                // both return the model-state errors.
                if (param == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                // The Browse check follows validation, so a malformed request gets its validation
                // errors even when the caller lacks the right.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (var db = new RailwayDbDataContext())
                {
                    // The view exposes unit columns together with company name, type and contact
                    // columns, so every filter and the projection below work on one query.
                    var query = db.rsview_XMCompany.Where(t => t.xmId == param.xmId);

                    // strLink builds the optional filters into a query string, so the paging link
                    // returned to the client repeats the same filters.
                    var strLink = string.Empty;
                    if (!string.IsNullOrEmpty(param.comTypeCode))
                    {
                        query = query.Where(t => t.comTypeCode == param.comTypeCode);
                        strLink = string.Format("?comTypeCode={0}", param.comTypeCode);
                    }

                    if (!string.IsNullOrEmpty(param.comName))
                    {
                        query = query.Where(t => t.comName.Contains(param.comName));

                        // Contains becomes a substring match in the database query. The separator
                        // depends on whether a type filter came first: comTypeCode=A with
                        // comName=B gives ?comTypeCode=A&comName=B, while comName=B alone gives
                        // ?comName=B.
                        strLink += string.Format("{0}comName={1}", strLink.Length == 0 ? "?" : "&", param.comName);
                    }

                    // Newest rows come first. The projection stays a deferred query, so the Count
                    // calls and Skip/Take below each run as their own database query, and null
                    // contact fields come back as empty strings.
                    var com = query.OrderByDescending(t => t.createTime)
                    .Select(t => new XMCompanyQueryViewModel
                    {
                        xmComId = t.xmComId,
                        comId = t.comId,
                        comName = t.comName,
                        comTypeName = t.comTypeName,
                        xmComName = t.comXMName,
                        createTime = t.createTime,
                        contactMobile = t.contactMobile ?? "",
                        contactName = t.contactName ?? ""
                    });

                    var list = new List<XMCompanyQueryViewModel>();
                    // Paging and the section lookup run only when the filtered set has rows;
                    // otherwise the list stays empty and the total is zero.
                    if (com.Count() > 0)
                    {
                        // pageIndex counts from 1: with pageSize 20 and pageIndex 3, Skip is 40
                        // and Take is 20, so rows 41 to 60 are returned, and a page past the end
                        // gives an empty list.
                        list = com.Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).ToList();

                        // Loads the section codes of all units in the project at once. With no
                        // type code every section is kept; with one, only sections whose
                        // bdTypeCode equals that code.
                        var bdList = db.rsview_XMComBD.Where(t => t.xmId == param.xmId && (param.comTypeCode == null || t.bdTypeCode == param.comTypeCode))
                         .Select(t => new { t.xmComId, t.bdCode }).ToList();
                        foreach (var xmCom in list)
                        {
                            // A unit's section codes are joined with commas, so sections B1 and B2
                            // give "B1,B2" and a unit without sections gets an empty string.
                            var bds = bdList.Where(t => t.xmComId == xmCom.xmComId).Select(t => t.bdCode).ToArray();
                            xmCom.bdCodeList = string.Join(",", bds);
                        }
                    }

                    // The link template keeps literal {0} and {1} in the pageSize and pageIndex
                    // positions of the route, then appends the filters, e.g.
                    // /api/v1/XMCompany/<xmId>/{0}/{1}/ListByPage?comTypeCode=A.
                    var apiLink = string.Format("/api/v1/XMCompany/{0}", param.xmId);
                    apiLink += "/{0}/{1}/ListByPage" + strLink;

                    // The total passed to the list model is the filtered row count before paging,
                    // while list holds only the requested page.
                    var result = new returnOkListModel<List<XMCompanyQueryViewModel>>(com.Count(), param.pageSize, param.pageIndex, apiLink, list);

                    return Ok(ResponseHelper<List<XMCompanyQueryViewModel>>.OkListData(result));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.ListByPage", moduleCode), ex.Message));
            }
        }


        /// <summary>
        /// 取得单位信息
        /// </summary>
        /// <param name="xmComId">项目参建单位ID</param>
        /// <returns></returns>
        [HttpGet, Route("{xmComId}")]
        [ResponseType(typeof(returnOkModel<XMCompanyViewModel>))]
        public IHttpActionResult Info(Guid xmComId)
        {
            // Reading one unit needs the View right, whereas ListByPage needs Browse.
            try
            {
                //判断是否有查看权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // The view row brings the company name, short name and type name along with
                    // the unit, and an unknown id answers with HTTP 404 rather than an error
                    // payload.
                    var xmCompany = db.rsview_XMCompany.Where(t => t.xmComId == xmComId).FirstOrDefault();
                    if (xmCompany == null)
                    {
                        return NotFound();
                    }

                    // Sections come back as value/name pairs (bdId as text, bdCode), the same
                    // shape XMComBDListByComAndXM uses, unlike the comma-joined string in
                    // ListByPage.
                    var bdlist = db.rsview_XMComBD.Where(t => t.xmComId == xmComId).Select(t => new ValueNameViewModel { value = t.bdId.ToString(), name = t.bdCode }).ToList();

                    // Contact fields are copied as stored, null included, whereas ListByPage
                    // replaces null contacts with empty strings.
                    var data = new XMCompanyViewModel
                    {
                        xmComAddress = xmCompany.xmComAddress,
                        xmComName = xmCompany.comXMName,
                        xmComShortName = xmCompany.comXMShortName,
                        comId = xmCompany.comId,
                        comName = xmCompany.comName,
                        comShortName = xmCompany.comShortName,
                        comTypeCode = xmCompany.comTypeCode,
                        comTypeName = xmCompany.comTypeName,
                        contactName = xmCompany.contactName,
                        contactMobile = xmCompany.contactMobile,
                        bdCodeList = bdlist,
                        longitude = xmCompany.longitude,
                        latitude = xmCompany.latitude,
                        createName = xmCompany.createName,
                        createTime = xmCompany.createTime,
                        remark = xmCompany.remark
                    };
                    return Ok(ResponseHelper<XMCompanyViewModel>.OkData(data));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Info", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">单位信息</param>
        /// <returns></returns>
        [HttpPost, Route("{xmId}")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert(Guid xmId, [FromBody] XMCompanyBindingModel entity)
        {
            try
            {
                // The checks run in order: body and model state, then project id, company id and
                // type code, and only then the Add right. The first failure stops the call with
                // its own parameter-error payload.
                if (entity == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }


                if (xmId == Guid.Empty)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "工程项目"));
                }
                if (entity.comId == Guid.Empty)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "单位ID"));
                }
                // The type code must map to a name in the cached ComType dictionary; the name
                // found is stored on the new row as comTypeName.
                var comTypeName = CacheHelper.GetAppDictValue(AppDictType.ComType, entity.comTypeCode);
                if (comTypeName == null)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "单位类型编码"));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    // A count of zero means no project row has this id, and the call stops before
                    // any name or section checks.
                    var hasProj = db.rstb_XMProject.Count(t => t.projectXMId == xmId);
                    if (hasProj == 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "项目不存在"));
                    }

                    // The company must exist with exactly the given type code, so a real company
                    // sent with a different type is reported as not existing.
                    var hasCom = db.rstb_Company.Count(t => t.comId == entity.comId && t.comTypeCode == entity.comTypeCode);
                    if (hasCom == 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "单位不存在"));
                    }

                    //标段不允许绑定给不同单位
                    int bdCount = db.rstb_XMComBD.Where(t => entity.bdList.Contains(t.bdId)).Count();
                    // A section already linked to any unit in rstb_XMComBD blocks the insert,
                    // whatever project or company that unit belongs to.
                    if (bdCount > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "确认选择的标段是否已分配给其它的单位"));
                    }


                    // One query finds every unit whose full or short name equals either trimmed
                    // input, across all projects. The loop reports the full-name clash first: if
                    // unit X has full name N and unit Y has short name S, sending N and S reports
                    // the full name.
                    var nameList = db.rstb_XMCompany.Where(t => t.comXMName == entity.xmComName.Trim() || t.comXMShortName == entity.xmComShortName.Trim()).Select(t => new
                    {
                        comXMName = t.comXMName,
                        comXMShortName = t.comXMShortName
                    }).ToList();
                    foreach (var name in nameList)
                    {
                        if (name.comXMName == entity.xmComName.Trim())
                        {

                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目部全称"));
                        }
                        if (name.comXMShortName == entity.xmComShortName.Trim())
                        {
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目部简称"));
                        }
                    }

                    // One generated key serves as the new unit id, as the xmComId of every section
                    // link and as the primary key in the log.
                    var accountName = SessionHelper.GetAccountSession().accountName;
                    var refKey = Guid.NewGuid();

                    #region 参建单位信息
                    // Names are stored trimmed, matching the trimmed comparison above. xmComFlag
                    // starts at 1 (新建), and Update never changes it.
                    var db_xmCompany = new rstb_XMCompany
                    {
                        xmComId = refKey,
                        comXMName = entity.xmComName.Trim(),
                        comXMShortName = entity.xmComShortName.Trim(),
                        xmComAddress = entity.xmComAddress,
                        xmComFlag = 1, //新建
                        comId = entity.comId,
                        comTypeCode = entity.comTypeCode,
                        comTypeName = comTypeName,
                        createName = accountName,
                        createTime = DateTime.Now,
                        xmId = xmId,
                        contactMobile = entity.contactMobile,
                        contactName = entity.contactName,
                        remark = entity.remark
                    };

                    // InsertOnSubmit only queues the row; the unit and its section links are
                    // written together by the single SubmitChanges below.
                    db.rstb_XMCompany.InsertOnSubmit(db_xmCompany);
                    #endregion

                    #region 标段与参建单位对应关系
                    // A null or empty section list adds no links. Each listed section gets its own
                    // link row, which also carries the project and company ids.
                    if (entity.bdList != null && entity.bdList.Count > 0)
                    {
                        var bdList = new List<rstb_XMComBD>();
                        foreach (var bdId in entity.bdList)
                        {
                            bdList.Add(new rstb_XMComBD
                            {
                                xmComBdId = Guid.NewGuid(),
                                xmComId = refKey,
                                xmId = xmId,
                                comId = entity.comId,
                                bdId = bdId,
                                createName = accountName,
                                createTime = DateTime.Now
                            });
                        }
                        db.rstb_XMComBD.InsertAllOnSubmit(bdList);
                    }
                    #endregion

                    // LINQ to SQL sends the queued rows in one transaction by default. If the
                    // commit throws, the catch returns a system error and no log entry is written.
                    db.SubmitChanges();

                    #region 记录日志
                    // The log is written only after a successful commit and is keyed by the new
                    // id, so OperationLog can later list it for this unit.
                    LogHelper.Operation(new operationLog
                    {
                        primaryKey = refKey.ToString(),
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        tableName = tableName,
                        opContent = string.Format("创建记录：{0}[{1}]", db_xmCompany.comXMName, refKey)
                    });
                    #endregion

                    // The new unit id goes back to the client inside returnDataKey.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(refKey)));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Insert", moduleCode), ex.Message));
            }
        }


        /// <summary>
        /// 更新单位
        /// </summary>
        /// <param name="xmComId">单位ID</param>
        /// <param name="entity">单位信息</param>
        /// <returns></returns>
        [HttpPut, Route("{xmComId}")]
        public IHttpActionResult Update(Guid xmComId, [FromBody] XMCompanyBaseBindingModel entity)
        {
            try
            {
                // Same order as Insert: body and model state first, then a non-empty id, then the
                // Edit right.
                if (entity == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                if (xmComId == Guid.Empty)
                {
                    return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "参建单位ID"));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    //标段不允许绑定给不同单位
                    int bdCount = db.rstb_XMComBD.Where(t => t.xmComId != xmComId && entity.bdList.Contains(t.bdId)).Count();
                    // Same section rule as Insert, except links held by this unit are ignored, so
                    // resending its current sections passes.
                    if (bdCount > 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.参数错误, "确认选择的标段是否已分配给其它的单位"));
                    }

                    // The name check leaves this unit out, so keeping its own full or short name
                    // is not counted as a clash.
                    var nameList = db.rstb_XMCompany.Where(t => t.xmComId != xmComId && (t.comXMName == entity.xmComName.Trim() || t.comXMShortName == entity.xmComShortName.Trim())).Select(t => new
                    {
                        comXMName = t.comXMName,
                        comXMShortName = t.comXMShortName
                    }).ToList();
                    foreach (var name in nameList)
                    {
                        if (name.comXMName == entity.xmComName.Trim())
                        {

                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目部全称"));
                        }
                        if (name.comXMShortName == entity.xmComShortName.Trim())
                        {
                            return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "项目部简称"));
                        }
                    }

                    // The existence check follows the section and name checks, so an unknown id
                    // whose names clash with another unit reports the clash rather than 404.
                    var xmCompany = db.rstb_XMCompany.Where(t => t.xmComId == xmComId).FirstOrDefault();

                    if (xmCompany == null)
                    {
                        return NotFound();
                    }

                    // fieldLogs collects a before/after entry for each changed field among full
                    // name, short name, address, contact name and contact mobile; the remark is
                    // not tracked.
                    var fieldLogs = new List<rstb_sysOperationLogDetails>();

                    // Compares the stored value with the trimmed input, so sending " N " when N is
                    // stored records no change and writes nothing.
                    if (xmCompany.comXMName != entity.xmComName.Trim())
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "comXMName",
                            fieldName = "项目部全称",
                            prevValue = xmCompany.comXMName,
                            afterValue = entity.xmComName.Trim()
                        });


                        xmCompany.comXMName = entity.xmComName.Trim();
                    }

                    if (xmCompany.comXMShortName != entity.xmComShortName.Trim())
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "comXMShortName",
                            fieldName = "项目部简称",
                            prevValue = xmCompany.comXMShortName,
                            afterValue = entity.xmComShortName.Trim()
                        });


                        xmCompany.comXMShortName = entity.xmComShortName.Trim();
                    }

                    // Address and contact fields are compared and stored without trimming, unlike
                    // the two names.
                    if (xmCompany.xmComAddress != entity.xmComAddress)
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "xmComAddress",
                            fieldName = "项目部地址",
                            prevValue = xmCompany.xmComAddress,
                            afterValue = entity.xmComAddress
                        });


                        xmCompany.xmComAddress = entity.xmComAddress;
                    }


                    if (xmCompany.contactName != entity.contactName)
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "contactName",
                            fieldName = "联系人姓名",
                            prevValue = xmCompany.contactName,
                            afterValue = entity.contactName
                        });


                        xmCompany.contactName = entity.contactName;
                    }

                    if (xmCompany.contactMobile != entity.contactMobile)
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "contactMobile",
                            fieldName = "联系人电话",
                            prevValue = xmCompany.contactMobile,
                            afterValue = entity.contactMobile
                        });


                        xmCompany.contactMobile = entity.contactMobile;
                    }
                    // The remark is overwritten on every update and leaves no field entry in the
                    // log.
                    xmCompany.remark = entity.remark;

                    // createName and createTime are overwritten with the current account and time,
                    // so after an update they show who changed the unit last and when.
                    var accountName = SessionHelper.GetAccountSession().accountName;
                    xmCompany.createName = accountName;
                    xmCompany.createTime = DateTime.Now;

                    //删除对应标段

                    var bdList = db.rstb_XMComBD.Where(t => t.xmComId == xmComId).ToList();
                    // The unit's section links are replaced as a whole: old rows are queued for
                    // deletion and the new list is queued for insert, both committed by one
                    // SubmitChanges. A null or empty bdList leaves the unit with no sections.
                    if (bdList.Count > 0)
                    {
                        db.rstb_XMComBD.DeleteAllOnSubmit(bdList);
                    }

                    if (entity.bdList != null && entity.bdList.Count > 0)
                    {
                        var newBdList = new List<rstb_XMComBD>();
                        foreach (var bdid in entity.bdList)
                        {
                            // New links take the project and company ids from the stored unit, so
                            // an update keeps the unit in its project and company.
                            newBdList.Add(new rstb_XMComBD
                            {
                                xmComBdId = Guid.NewGuid(),
                                xmComId = xmComId,
                                xmId = xmCompany.xmId,
                                comId = xmCompany.comId,
                                bdId = bdid,
                                createName = accountName,
                                createTime = DateTime.Now
                            });
                        }

                        db.rstb_XMComBD.InsertAllOnSubmit(newBdList);
                    }

                    // Commits the field changes, the deleted links and the new links together; a
                    // failure here skips the log and returns a system error.
                    db.SubmitChanges();

                    #region 记录日志
                    // The log carries the field entries gathered above and the unit's name after
                    // the update.
                    LogHelper.Operation(new operationLog
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = xmComId.ToString(),
                        tableName = tableName,
                        opContent = string.Format("更新记录：{0}[{1}]", xmCompany.comXMName, xmComId),
                        fieldLogs = fieldLogs
                    });
                    #endregion
                }
                // The success payload is sent only after the commit and the log call finish.
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Update", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 删除参建单位
        /// </summary>
        /// <param name="xmComId">参建单位ID</param>
        /// <returns></returns>
        [HttpDelete, Route("{xmComId}/Delete")]
        public IHttpActionResult Delete(Guid xmComId)
        {
            // Needs the Delete right; an unknown id answers with HTTP 404.
            try
            {
                //判断是否有删除权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    var xmCompany = db.rstb_XMCompany.Where(t => t.xmComId == xmComId).FirstOrDefault();
                    if (xmCompany == null)
                    {
                        return NotFound();
                    }

                    // A unit referenced by any test plan as jcComId, jlComId or sgComId cannot be
                    // deleted.
                    int count = db.rstb_TestPlan.Where(t => t.jcComId == xmComId || t.jlComId == xmComId || t.sgComId == xmComId).Count();

                    if (count > 0)
                    {
                        // The thrown exception is caught below and returned as a system-error
                        // payload with its message, so nothing is queued or deleted.
                        throw new CustomExistenceException("当前单位已有相关业务");
                    }

                    //删除与标段的关系
                    var bdList = db.rstb_XMComBD.Where(t => t.xmComId == xmComId).ToList();
                    // Dependents are queued before the unit: its section links, the persons of the
                    // unit and those persons' section links. All of them go with the unit in one
                    // SubmitChanges.
                    if (bdList.Count > 0)
                    {
                        db.rstb_XMComBD.DeleteAllOnSubmit(bdList);
                    }

                    //删除人员
                    var personList = db.rstb_XMPerson.Where(t => t.xmComId == xmComId).ToList();
                    if (personList.Count > 0)
                    {
                        db.rstb_XMPerson.DeleteAllOnSubmit(personList);
                    }

                    //删除人员与标段关系
                    var personBdList = db.rstb_XMPersonBD.Where(t => t.xmComId == xmComId).ToList();
                    if (personBdList.Count > 0)
                    {
                        db.rstb_XMPersonBD.DeleteAllOnSubmit(personBdList);
                    }


                    // The unit row is queued last, after all rows that refer to it by xmComId.
                    db.rstb_XMCompany.DeleteOnSubmit(xmCompany);

                    // One commit removes the unit and its dependents; if it throws, the catch
                    // returns a system error and nothing is logged.
                    db.SubmitChanges();

                    #region 记录日志
                    // The log text reads the name from the entity loaded before deletion, which is
                    // still in memory after the commit.
                    LogHelper.Operation(new operationLog
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = xmComId.ToString(),
                        tableName = tableName,
                        opContent = string.Format("删除参建单位：{0}[{1}]", xmCompany.comXMName, xmComId),
                    });
                    #endregion
                }
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Delete", moduleCode), ex.Message));
            }
        }


        /// <summary>
        /// 操作日志
        /// </summary>
        /// <param name="xmComId">单位ID</param>
        /// <returns>returnOkModel</returns>
        [HttpGet, Route("{xmComId}/OperationLog")]
        public IHttpActionResult OperationLog(Guid xmComId)
        {
            try
            {
                //判断是否有查看权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // ModuleLogList builds its own result for this module and unit id, and that result
                // goes back unchanged, not wrapped by ResponseHelper.
                var result = Sys.OperationLogController.ModuleLogList(moduleCode, xmComId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.OperationLog", moduleCode), ex.Message));
            }
        }
    }
}

/*
 * Serves the signed-in account's company its test equipment records over ASP.NET Web API: setup
 * data, a paged and filtered list, a value/name pick list, single-record detail, create, edit,
 * delete, verification update, lock/unlock, accept/reject and the record's operation log. Each
 * action opens its own RailwayDbDataContext and scopes record lookups by the company id from the
 * account session. Each action wraps its work in a try/catch that turns any exception into a
 * SystemError payload returned with HTTP 200. Most actions first check a permission tag against
 * the shared module code. Writes that change data call SubmitChanges before writing an operation
 * log entry keyed by the equipment id.
 */
using Newtonsoft.Json.Linq;
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Company
{
    /// <summary>
    /// All routes below are relative to api/v1/TestEquip, and ListByPage rebuilds this prefix by
    /// hand in its paging template, so the two must change together.
    /// </summary>
    [RoutePrefix("api/v1/TestEquip")]
    public class TestEquipController : BaseApiController
    {
        /// <summary>
        /// Serves as the permission key passed to AccountHandle, as the module tag on operation log
        /// entries and as the key OperationLog reads logs by. Renaming it changes which permissions
        /// apply and which log entries are found.
        /// </summary>
        static readonly string moduleCode = "TestEquip";
        /// <summary>
        /// Recorded on each operation log entry as a label only; the queries below use the typed
        /// tables on the data context.
        /// </summary>
        static readonly string tableName = "rstb_Equipment";

        /// <summary>
        /// Returns the setup data a client needs before listing: the caller's permitted actions for
        /// this module, the EquipType and PackageType dictionaries, and every
        /// equipment-type/package-type pairing row. ModuleHandle returns the whole action list
        /// rather than a yes/no, so the client receives it under "action".
        /// </summary>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // 验证浏览权限
                List<string> action = AccountHandle.ModuleHandle(moduleCode);
                // A caller without Browse gets a NoAuthority payload with HTTP 200, not an HTTP
                // error status; the permission checks in the other actions follow the same
                // pattern.
                if (!action.Contains(RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());

                // Both dictionary types are requested in one comma-separated call. If either key
                // is absent from the result, the indexers below throw KeyNotFoundException, which
                // the catch turns into a SystemError.
                Dictionary<string, List<Dictionary<string, string>>> dicts = DictController.GetDictByTypeCode("EquipType,PackageType");
                Dictionary<string, object> ext = new Dictionary<string, object>()
                {
                    {"action", action},
                    {"equiptype", dicts["EquipType"] },
                    {"packageType", dicts["PackageType"] }
                };
                // 设备包类型
                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    // Loads the whole pairing table without filtering. Ids are converted to
                    // strings so each row has the same string dictionary shape as the other lists
                    // in the payload.
                    List<rstb_sysEquipTypePackageType> typepackage = dbc.rstb_sysEquipTypePackageType.ToList();
                    List<Dictionary<string, string>> typepackageList = new List<Dictionary<string, string>>();
                    foreach(rstb_sysEquipTypePackageType tmp in typepackage)
                    {
                        Dictionary<string, string> typepack = new Dictionary<string, string>();
                        typepack.Add("packageTypeId", tmp.packageTypeId.ToString());
                        typepack.Add("packageTypeName", tmp.packageTypeName);
                        typepack.Add("equipTypeId", tmp.equipTypeId.ToString());
                        typepack.Add("equipTypeName", tmp.equipTypeName);
                        typepackageList.Add(typepack);
                    }
                    ext.Add("equipPackageType", typepackageList);
                }

                return Ok(ResponseHelper.OkData(ext));
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Initialize", ex.Message));
            }
        }

        /// <summary>
        /// Pages through the company's equipment newest first, with optional type and number
        /// filters. It returns one page together with the total count and a URL template for
        /// reaching other pages.
        /// </summary>
        [HttpGet]
        [Route("{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<TestEquipQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]TestEquipPageParam param)
        {
            // Validation runs before the try, so an invalid paging parameter returns a real 400
            // rather than the 200-wrapped error the other actions use.
            if (!this.ModelState.IsValid)
                return BadRequest(this.ModelState);

            try
            {
                // 验证浏览权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());

                Guid comId = SessionHelper.GetAccountSession().comId;
                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    // Filtering on the session comId confines the list to the caller's company;
                    // the later Where calls compose onto this same deferred query.
                    var query = dbc.rsview_EquipmentCompany.Where(t => t.comId == comId);
                    // Collects the active filters as a query string so paging links keep them: the
                    // first filter adds '?' and later ones '&'. Example: type 3 and number "A1"
                    // give ?equipTypeId=3&equipNo=A1.
                    string queryPatch = string.Empty;
                    // Zero means "no type filter", so there is no way to filter on a type id of 0.
                    if (param.equipTypeId != 0)
                    {
                        query = query.Where(t => t.equipTypeId == param.equipTypeId);
                        queryPatch += queryPatch.Length == 0 ? "?" : "&";
                        queryPatch += $"equipTypeId={param.equipTypeId}";
                    }
                    if (!string.IsNullOrWhiteSpace(param.equipNo))
                    {
                        // Matches the trimmed input as a substring of the equipment number, while
                        // the paging link keeps the text as entered.
                        query = query.Where(t => t.equipNo.Contains(param.equipNo.Trim()));
                        queryPatch += queryPatch.Length == 0 ? "?" : "&";
                        queryPatch += $"equipNo={param.equipNo}";
                    }

                    // isVerifyOut is derived inside the query: 0 when equipVerifyFlag is 0, 1
                    // while the verification end date is still later than now, and otherwise 2,
                    // which also covers a missing end date because a null comparison is not true.
                    var tmp = query.OrderByDescending(t => t.createTime)
                        .Select(t => new TestEquipQueryViewModel
                        {
                            equipNo = t.equipNo,
                            comName = t.comName,
                            equipTypeName = t.equipTypeName,
                            equipSpec = t.equipSpec,
                            isVerifyOut = t.equipVerifyFlag == 0 ? 0 : t.equipVerifyEndDate > DateTime.Now ? 1 : 2,
                            equipFlag = t.equipFlag,
                            isAccepted = t.isAccepted,
                            equipId = t.equipId
                        });

                    // pageIndex is 1-based: pageSize 20 and pageIndex 3 skip 40 rows and take rows
                    // 41 to 60.
                    List<TestEquipQueryViewModel> list = tmp.Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).ToList();
                    // Doubled braces leave literal {0} and {1} placeholders for pageSize and
                    // pageIndex, giving e.g. /api/v1/TestEquip/{0}/{1}/ListByPage?equipTypeId=3,
                    // so links for other pages can be built by substitution.
                    queryPatch = $"/api/v1/TestEquip/{{0}}/{{1}}/ListByPage{queryPatch}";
                    // tmp.Count() runs a second query over the filtered rows without paging, which
                    // supplies the total for the page model.
                    returnOkListModel<List<TestEquipQueryViewModel>> tmpList = new returnOkListModel<List<TestEquipQueryViewModel>>(tmp.Count(), param.pageSize, param.pageIndex, queryPatch, list);
                    return Ok(ResponseHelper<List<TestEquipQueryViewModel>>.OkListData(tmpList));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.ListByPage", ex.Message));
            }

        }

        /// <summary>
        /// 获取精简的设备列表 - 根据ID获取
        /// </summary>
        [HttpGet]
        [Route("{equipTypeId}/LiteListByEquipType")]
        [ResponseType(typeof(returnOkListModel<List<ValueNameViewModel>>))]
        public IHttpActionResult LiteListByEquipType([FromUri] int equipTypeId)
        {
            // Returns all equipment of the given type for the caller's company as value/name pairs
            // (id and number), ordered by number.
            try
            {
                Guid comId = SessionHelper.GetAccountSession().comId;

                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    // An unknown type, or a company with no equipment of that type, yields an
                    // empty list rather than NotFound.
                    var list = dbc.rstb_Equipment.Where(t => t.comId.Equals(comId) && t.equipTypeId.Equals(equipTypeId))
                        .OrderBy(t => t.equipNo)
                        .Select(t => new { value = t.equipId, name = t.equipNo }).ToList();
                    return Ok(ResponseHelper.OkData(list));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.LiteListByEquipType", ex.Message));
            }
        }

        /// <summary>
        /// Returns one record's full detail from the company view. Because the lookup matches both
        /// equipId and comId, another company's id gets 404 just like an unknown id.
        /// </summary>
        [HttpGet]
        [Route("{equipId}")]
        [ResponseType(typeof(returnOkModel<TestEquipViewModel>))]
        public IHttpActionResult Info(Guid equipId)
        {
            try
            {
                // 验证浏览权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());

                Guid comId = SessionHelper.GetAccountSession().comId;
                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    var item = dbc.rsview_EquipmentCompany.FirstOrDefault(t => t.equipId == equipId && t.comId == comId);
                    if (item == null)
                        return NotFound();

                    // Dates are sent as yyyy-MM-dd strings, and a null date becomes an empty
                    // string rather than null. isVerifyOut here is read from the view, whereas
                    // ListByPage computes it in its query.
                    TestEquipViewModel data = new TestEquipViewModel()
                    {
                        acceptedMessage = item.acceptedMessage,
                        comName = item.comName,
                        equipArchiveNo = item.equipArchiveNo,
                        equipFactName = item.equipFactName,
                        equipFlag = item.equipFlag,
                        equipNo = item.equipNo,
                        equipParam = item.equipParam,
                        equipRange = item.equipRange,
                        equipRemark = item.equipRemark,
                        equipResolution = item.equipResolution,
                        equipSpec = item.equipSpec,
                        equipTypeId = item.equipTypeId,
                        equipTypeName = item.equipTypeName,
                        equipVerifyEndDate = item.equipVerifyEndDate?.ToString("yyyy-MM-dd") ?? "",
                        equipVerifyFactName = item.equipVerifyFactName,
                        equipVerifyFlag = item.equipVerifyFlag,
                        equipVerifyNo = item.equipVerifyNo,
                        equipVerifyStartDate = item.equipVerifyStartDate?.ToString("yyyy-MM-dd") ?? "",
                        isAccepted = item.isAccepted,
                        isVerifyOut = item.isVerifyOut
                    };

                    return Ok(ResponseHelper<TestEquipViewModel>.OkData(data));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Info", ex.Message));
            }
        }

        /// <summary>
        /// Creates an equipment record for the caller's company. The steps run in this order: model
        /// validation, verification-field checks, permission check, duplicate check, then insert
        /// and log.
        /// </summary>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert(TestEquipExtEntity entity)
        {
            try
            {
                // A null body or ModelState errors come back as an Error payload with HTTP 200,
                // unlike ListByPage, which returns BadRequest.
                if (entity == null || !this.ModelState.IsValid)
                    return Ok(ResponseHelper.Error(this.ModelState));

                // 检定信息验证
                if (entity.equipVerifyFlag == 1)
                {
                    // When equipVerifyFlag is 1, the start date must exist and be no earlier than
                    // 1 Jan 1980, the end date must exist and not precede the start, and the
                    // certificate number and verifying body must be non-blank and at most 50
                    // characters; each failure names its field. For any other flag value none of
                    // this is checked, yet the values sent are still stored.
                    if (entity.equipVerifyStartDate == null || entity.equipVerifyStartDate < new DateTime(1980, 1, 1))
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "检定开始日期"));
                    if (entity.equipVerifyEndDate == null || entity.equipVerifyEndDate < entity.equipVerifyStartDate)
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "检定截至日期"));
                    if (string.IsNullOrWhiteSpace(entity.equipVerifyNo) || entity.equipVerifyNo.Length > 50)
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "检定证书编号"));
                    if (string.IsNullOrWhiteSpace(entity.equipVerifyFactName) || entity.equipVerifyFactName.Length > 50)
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "检定单位名称"));

                }

                // 验证增加权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                    return Ok(ResponseHelper.NoAuthority());

                Guid comId = SessionHelper.GetAccountSession().comId;
                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    // Counts rows with the same type and number, so one number may be used again
                    // under a different type.
                    int ifExist = dbc.rsview_EquipmentCompany
                        .Where(t => t.equipTypeId == entity.equipTypeId && t.equipNo == entity.equipNo).Count();
                    if (ifExist > 0)
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "设备编号"));

                    // EquipAutoVerify from the cached app settings decides whether a new record
                    // starts with isAccepted 1 and the message "auto", or with 0 and an empty
                    // message. Update and UpdateVerify apply the same rule on every save.
                    bool autoAccepted = CacheHelper.GetAppSetting().EquipAutoVerify;
                    // New records start with equipFlag 1, the value Unlock sets. Any verify flag
                    // other than 1 is stored as 0. The type name is copied from the cached
                    // EquipType dictionary at write time, with fixed placeholder text when the id
                    // has no entry, so later dictionary edits do not reach stored rows.
                    rstb_Equipment data = new rstb_Equipment()
                    {
                        equipId = Guid.NewGuid(),
                        comId = comId,
                        equipFlag = 1,
                        equipNo = entity.equipNo,
                        equipParam = entity.equipParam,
                        equipRemark = entity.equipRemark,
                        equipSpec = entity.equipSpec,
                        equipTypeId = entity.equipTypeId,
                        equipTypeName = CacheHelper.GetAppDictValue(AppDictType.EquipType, entity.equipTypeId.ToString()) ?? "未知",
                        equipVerifyNo = entity.equipVerifyNo,
                        equipVerifyFactName = entity.equipVerifyFactName,
                        equipVerifyFlag = entity.equipVerifyFlag == 1 ? (byte)1 : (byte)0,
                        equipVerifyStartDate = entity.equipVerifyStartDate,
                        equipVerifyEndDate = entity.equipVerifyEndDate,
                        equipArchiveNo = entity.equipArchiveNo,
                        equipFactName = entity.equipFactName,
                        equipRange = entity.equipRange,
                        equipResolution = entity.equipResolution,
                        isAccepted = autoAccepted ? (byte)1 : (byte)0,
                        acceptedMessage = autoAccepted ? "auto" : "",
                        createName = SessionHelper.GetAccountSession().accountName,
                        createTime = DateTime.Now
                    };

                    // The row is written before the log entry. A failed insert therefore leaves no
                    // log; if logging throws, the row is already saved and the caller still gets a
                    // SystemError.
                    dbc.rstb_Equipment.InsertOnSubmit(data);
                    dbc.SubmitChanges(); // 执行修改数据库操作
                    // The id was generated in code with Guid.NewGuid, so it is known without
                    // reading a key back from the database.
                    Guid id = data.equipId;

                    LogHelper.Operation(new operationLog()
                    {
                        authorityTag = RsTag.Add,
                        moduleCode = moduleCode,
                        primaryKey = id.ToString(),
                        tableName = tableName,
                        opContent = string.Format("添加{2}：{0}[{1}]", data.equipNo, id, data.equipTypeName),
                    });
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(id)));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("TestEquip.Insert", ex.Message));
            }
        }

        /// <summary>
        /// Edits an equipment record. Changes to type, number and verification flag are recorded as
        /// field-level log details, while the descriptive fields are overwritten without per-field
        /// logging.
        /// </summary>
        [HttpPut]
        [Route("{equipId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update(Guid equipId, [FromBody]TestEquipEntity entity)
        {
            try
            {
                if (entity == null || !this.ModelState.IsValid)
                    return Ok(ResponseHelper.Error(this.ModelState));

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    // The duplicate check excludes the record itself, so saving without changing
                    // the type or number passes.
                    int ifExist = dbc.rstb_Equipment
                        .Where(t => t.equipId != equipId && t.equipTypeId == entity.equipTypeId && t.equipNo == entity.equipNo).Count();
                    if (ifExist > 0)
                        return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.数据已存在, "设备编号"));

                    bool autoAccepted = CacheHelper.GetAppSetting().EquipAutoVerify;
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    // The lookup is limited to the caller's company, so a foreign or unknown id
                    // gets 404.
                    var item = dbc.rstb_Equipment.FirstOrDefault(t => t.equipId == equipId && t.comId == comId);
                    if (item == null)
                        return NotFound();

                    List<rstb_sysOperationLogDetails> fieldLogs = new List<rstb_sysOperationLogDetails>();
                    // Changing the type also refreshes the stored type name, using the same
                    // dictionary lookup and fallback as Insert.
                    if(item.equipTypeId != entity.equipTypeId)
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "equipTypeId",
                            fieldName = "设备类型",
                            prevValue = item.equipTypeId.ToString(),
                            afterValue = entity.equipTypeId.ToString()
                        });
                        item.equipTypeId = entity.equipTypeId;
                        item.equipTypeName = CacheHelper.GetAppDictValue(AppDictType.EquipType, entity.equipTypeId.ToString()) ?? "未知";
                    }
                    // The before and after values let the operation log show exactly how the
                    // number changed.
                    if(item.equipNo != entity.equipNo)
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "equipNo",
                            fieldName = "设备编号",
                            prevValue = item.equipNo.ToString(),
                            afterValue = entity.equipNo.ToString()
                        });
                        item.equipNo = entity.equipNo;
                    }
                    // Any incoming value other than 1 is stored as 0, while the log detail records
                    // the incoming value as it was sent.
                    if (item.equipVerifyFlag != entity.equipVerifyFlag)
                    {
                        fieldLogs.Add(new rstb_sysOperationLogDetails()
                        {
                            fieldKey = "equipVerifyFlag",
                            fieldName = "是否需要检定",
                            prevValue = item.equipVerifyFlag.ToString(),
                            afterValue = entity.equipVerifyFlag.ToString()
                        });
                        item.equipVerifyFlag = entity.equipVerifyFlag == 1 ? (byte)1 : (byte)0;
                    }
                    
                    // These fields take whatever is sent, nulls included. Verification dates,
                    // certificate number and verifying body are not touched here; UpdateVerify is
                    // the only action in this controller that changes them after creation.
                    item.equipParam = entity.equipParam;

                    item.equipArchiveNo = entity.equipArchiveNo;
                    item.equipFactName = entity.equipFactName;
                    item.equipRange = entity.equipRange;
                    item.equipResolution = entity.equipResolution;
                    item.equipRemark = entity.equipRemark;
                    item.equipSpec = entity.equipSpec;
                    // Every edit resets acceptance according to EquipAutoVerify, so with
                    // auto-accept off a record set by VerifyPass or VerifyUnpass goes back to 0.
                    // createName and createTime are overwritten with the editor and the current
                    // time, which also moves the record to the top of ListByPage.
                    item.isAccepted = autoAccepted ? (byte)1 : (byte)0;
                    item.acceptedMessage = autoAccepted ? "auto" : "";
                    item.createName = SessionHelper.GetAccountSession().accountName;
                    item.createTime = DateTime.Now;

                    // SubmitChanges writes only the properties that differ from the loaded row.
                    dbc.SubmitChanges(); // 执行修改数据库操作

                    // The entry is written even when no tracked field changed; fieldLogs is then
                    // empty.
                    LogHelper.Operation(new operationLog()
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = equipId.ToString(),
                        tableName = tableName,
                        opContent = string.Format("修改{2}：{0}[{1}]", item.equipNo, item.equipId, item.equipTypeName),
                        fieldLogs = fieldLogs
                    });
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("TestEquip.Edit", ex.Message));
            }
        }

        /// <summary>
        /// Deletes an equipment record and its document rows, and flags the upload records those
        /// documents reference as deleted. All of this goes through one SubmitChanges, which LINQ
        /// to SQL wraps in a transaction, so the changes succeed or fail together.
        /// </summary>
        [HttpDelete]
        [Route("{equipId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid equipId)
        {
            try
            {
                // 验证删除权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    var item = dbc.rstb_Equipment.FirstOrDefault(t => t.equipId == equipId && t.comId == comId);
                    if (item == null)
                        return NotFound();

                    dbc.rstb_Equipment.DeleteOnSubmit(item);
                    // The documents are loaded first so their hashes can be matched against upload
                    // records; with no documents the hash list is empty and no files are marked.
                    List<rstb_EquipDocument> docs = dbc.rstb_EquipDocument.Where(t => t.equipId == equipId).ToList();
                    dbc.rstb_EquipDocument.DeleteAllOnSubmit(docs);
                    // Only upload rows with isDel 0 are selected and then set to 1, so the rows
                    // stay in the table. The local hash list is translated into an IN list for the
                    // database query.
                    List<rstb_sysUpFiles> files = dbc.rstb_sysUpFiles.Where(t => t.isDel == 0 && docs.Select(d => d.hash).ToList().Contains(t.hash)).ToList();
                    foreach(rstb_sysUpFiles f in files)
                    {
                        f.isDel = 1;
                    }
                    dbc.SubmitChanges();

                    // item stays in memory after its row is deleted, so the log text can still use
                    // its number and type name.
                    LogHelper.Operation(new operationLog()
                    {
                        authorityTag = RsTag.Delete,
                        moduleCode = moduleCode,
                        primaryKey = equipId.ToString(),
                        tableName = tableName,
                        opContent = string.Format("删除{0}：{1}[{2}]", item.equipTypeName, item.equipNo, item.equipId),
                    });
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("TestEquip.Delete", ex.Message));
            }
        }


        /// <summary>
        /// Writes verification details onto a record and sets its verification flag to 1. Beyond
        /// ModelState, this action does not check the date order or field lengths the way Insert
        /// does.
        /// </summary>
        [HttpPut]
        [Route("{equipId}/VerifyInfo")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateVerify(Guid equipId, [FromBody]TestEquipVerifyInfoParam entity)
        {
            try
            {
                if (entity == null || !this.ModelState.IsValid)
                    return Ok(ResponseHelper.Error(this.ModelState));

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    bool autoAccepted = CacheHelper.GetAppSetting().EquipAutoVerify;
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    var item = dbc.rstb_Equipment.FirstOrDefault(t => t.equipId == equipId && t.comId == comId);
                    if (item == null)
                        return NotFound();

                    // Once details are supplied, the flag becomes 1 whatever it was, so ListByPage
                    // then derives isVerifyOut from the new end date.
                    if (item.equipVerifyFlag != 1)
                        item.equipVerifyFlag = (byte)1;
                    item.equipVerifyEndDate = entity.equipVerifyEndDate;
                    item.equipVerifyFactName = entity.equipVerifyFactName;
                    item.equipVerifyNo = entity.equipVerifyNo;
                    item.equipVerifyStartDate = entity.equipVerifyStartDate;
                    // Acceptance and the editor and time fields are reset the same way as in
                    // Update.
                    item.isAccepted = autoAccepted ? (byte)1 : (byte)0;
                    item.acceptedMessage = autoAccepted ? "auto" : "";
                    item.createName = SessionHelper.GetAccountSession().accountName;
                    item.createTime = DateTime.Now;

                    dbc.SubmitChanges(); // 执行修改数据库操作

                    // The log text holds the number, the certificate number and the date range as
                    // yyyy/MM/dd. Calling ToString with a format directly on the dates shows the
                    // parameter's dates are plain DateTime and never null.
                    LogHelper.Operation(new operationLog()
                    {
                        authorityTag = RsTag.Edit,
                        moduleCode = moduleCode,
                        primaryKey = equipId.ToString(),
                        tableName = tableName,
                        opContent = string.Format("[{0}]检定信息：{1}[{2} - {3}]", 
                        item.equipNo, entity.equipVerifyNo, entity.equipVerifyStartDate.ToString("yyyy/MM/dd"), entity.equipVerifyEndDate.ToString("yyyy/MM/dd")),
                    });
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("TestEquip.Edit", ex.Message));
            }
        }

        /// <summary>
        /// Sets equipFlag to 0, the opposite of the 1 that Insert and Unlock set. A non-blank
        /// message is required, though it only goes into the log text. Locking a record whose flag
        /// is already 0 returns Ok without saving or logging.
        /// </summary>
        [HttpPut]
        [Route("{equipId}/Lock")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Lock(Guid equipId, [FromBody]string message)
        {
            try
            {
                // 验证加锁权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                    return Ok(ResponseHelper.NoAuthority());

                if (string.IsNullOrWhiteSpace(message))
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));

                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    var item = dbc.rstb_Equipment.FirstOrDefault(t => t.equipId == equipId && t.comId == comId);
                    if (item == null)
                        return NotFound();

                    if (item.equipFlag != 0) // 如果不为已加锁则执行修改库操作
                    {
                        item.equipFlag = 0;
                        dbc.SubmitChanges(); // 执行修改数据库操作

                        LogHelper.Operation(new operationLog()
                        {
                            authorityTag = RsTag.Lock,
                            moduleCode = moduleCode,
                            primaryKey = equipId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("锁定{1}[{0}]：{2}", item.equipNo, item.equipTypeName, message),
                        });
                    }
                    return Ok(ResponseHelper.Ok());

                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("TestEquip.Lock", ex.Message));
            }
        }

        /// <summary>
        /// Mirrors Lock, setting equipFlag back to 1 under the same Lock permission tag. A repeat
        /// unlock saves nothing and still returns Ok.
        /// </summary>
        [HttpPut]
        [Route("{equipId}/Unlock")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Unlock(Guid equipId, [FromBody]string message)
        {
            try
            {
                // 验证加锁权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Lock))
                    return Ok(ResponseHelper.NoAuthority());

                if (string.IsNullOrWhiteSpace(message))
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));

                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    var item = dbc.rstb_Equipment.FirstOrDefault(t => t.equipId == equipId && t.comId == comId);
                    if (item == null)
                        return NotFound();

                    if (item.equipFlag != 1) // 如果不为已解除锁定则执行修改库操作
                    {
                        item.equipFlag = 1;
                        dbc.SubmitChanges(); // 执行修改数据库操作

                        LogHelper.Operation(new operationLog()
                        {
                            authorityTag = RsTag.Lock,
                            moduleCode = moduleCode,
                            primaryKey = equipId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("解除锁定{1}[{0}]：{2}", item.equipNo, item.equipTypeName, message),
                        });
                    }

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("TestEquip.Unlock", ex.Message));
            }
        }

        /// <summary>
        /// Sets isAccepted to 1 and replaces acceptedMessage with the reviewer's message. Across
        /// this controller, isAccepted is 0 after a save without auto-accept, 1 here or after an
        /// auto-accept save, and 2 after VerifyUnpass.
        /// </summary>
        [HttpPut]
        [Route("{equipId}/VerifyPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyPass(Guid equipId, [FromBody]string message)
        {
            try
            {
                // 验证审核权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Verify))
                    return Ok(ResponseHelper.NoAuthority());

                if (string.IsNullOrWhiteSpace(message))
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));

                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    var item = dbc.rstb_Equipment.FirstOrDefault(t => t.equipId == equipId && t.comId == comId);
                    if (item == null)
                        return NotFound();

                    // If isAccepted is already 1 nothing is saved or logged, so the message from a
                    // repeat call is dropped.
                    if (item.isAccepted != 1) // 如果不为已审核通过则执行修改库操作
                    {
                        item.isAccepted = 1;
                        item.acceptedMessage = message;
                        dbc.SubmitChanges(); // 执行修改数据库操作

                        LogHelper.Operation(new operationLog()
                        {
                            authorityTag = RsTag.Verify,
                            moduleCode = moduleCode,
                            primaryKey = equipId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("审核通过{1}[{0}]：{2}", item.equipNo, item.equipTypeName, message),
                        });
                    }
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("TestEquip.Verify", ex.Message));
            }
        }

        /// <summary>
        /// Sets isAccepted to 2 with the reviewer's message. Only the current value is checked, so
        /// a record can move from 1 to 2 and back through VerifyPass.
        /// </summary>
        [HttpPut]
        [Route("{equipId}/VerifyUnpass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyUnpass(Guid equipId, [FromBody]string message)
        {
            try
            {
                // 验证审核权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Verify))
                    return Ok(ResponseHelper.NoAuthority());

                if (string.IsNullOrWhiteSpace(message))
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "说明信息"));

                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    var item = dbc.rstb_Equipment.FirstOrDefault(t => t.equipId == equipId && t.comId == comId);
                    if (item == null)
                        return NotFound();

                    if (item.isAccepted != 2) // 如果不为已审核驳回则执行修改库操作
                    {
                        item.isAccepted = 2;
                        item.acceptedMessage = message;
                        dbc.SubmitChanges(); // 执行修改数据库操作

                        LogHelper.Operation(new operationLog()
                        {
                            authorityTag = RsTag.Verify,
                            moduleCode = moduleCode,
                            primaryKey = equipId.ToString(),
                            tableName = tableName,
                            opContent = string.Format("审核驳回{1}[{0}]：{2}", item.equipNo, item.equipTypeName, message),
                        });
                    }
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("TestEquip.Verify", ex.Message));
            }
        }

        /// <summary>
        /// Requires the View tag rather than Browse, and checks that the equipment belongs to the
        /// caller's company before returning its log entries.
        /// </summary>
        [HttpGet]
        [Route("{equipId}/OperationLog")]
        public IHttpActionResult OperationLog(Guid equipId)
        {
            try
            {
                // 验证浏览权限
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View))
                    return Ok(ResponseHelper.NoAuthority());

                Guid comId = SessionHelper.GetAccountSession().comId;
                using (RailwayDbDataContext dbc = new RailwayDbDataContext())
                {
                    // Any only tests existence. The data context is disposed before ModuleLogList
                    // is called, which needs only the module code and the equipment id.
                    if (!dbc.rstb_Equipment.Any(t => t.equipId == equipId && t.comId == comId))
                        return NotFound();
                }

                //返回操作日志
                var data = OperationLogController.ModuleLogList(moduleCode, equipId);
                // The log data is returned as it is, without the ResponseHelper wrapper the other
                // actions use.
                return Ok(data);
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("TestEquip.OperationLog", ex.Message));
            }

        }
    }
}

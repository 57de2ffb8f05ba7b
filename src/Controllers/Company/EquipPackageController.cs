/*
 * Serves an HTTP API for the equipment packages of the caller's company. Most handlers first check
 * the session account's permission on the module, open their own RailwayDbDataContext and filter
 * every rstb_EquipPackage query by the session's comId. They return data, or an error built by
 * ResponseHelper, inside a 200 response. A package is one rstb_EquipPackage row, and its member
 * equipment are rstb_EquipPackagePart rows linking packageId to equipId, read back through the
 * rsview_EquipPackage view. Insert and Update record entries through LogHelper, which OperationLog
 * reads back by module code and package id.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Routing;

namespace TaldaFen.Controllers.Company
{
    /// <summary>
    /// 成套设备管理
    /// </summary>
    [RoutePrefix("api/v1/EquipPackage")]
    public class EquipPackageController : TaldaFen.Controllers.BaseApiController
    {
        /// <summary>
        /// Module code passed to every permission check in this controller, written into operation
        /// log entries, used in most error labels, and used by OperationLog to select this module's
        /// log records.
        /// </summary>
        private static readonly string moduleCode = "TestEquip";
        /// <summary>
        /// Used only as the tableName of the operation log entries written by Insert and Update.
        /// </summary>
        private static readonly string tableName = "rstb_EquipPackage";

        public EquipPackageController()
        {
 
        }

        /// <summary>
        /// 指定成套设备包，搜索列表
        /// </summary>
        /// <param name="packageNo">模糊匹配</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{packageNo}/ByPackageNo")]
        [ResponseType(typeof(returnOkModel<EquipPackageViewModel>))]
        public IHttpActionResult GetInfoByPackageNo([FromUri] string packageNo)
        {
            // A null, empty or whitespace-only number is refused with 400 before any permission or
            // database work.
            if (string.IsNullOrWhiteSpace(packageNo))
            {
                return BadRequest("缺少输入参数");
            }
            try
            {
                //验证权限
                bool bAuthority = AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse);
                // A missing permission is reported inside a 200 response, not as an HTTP error
                // status, so callers must inspect the body; the SystemError results from the catch
                // blocks work the same way.
                if (!bAuthority)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // The company id comes from the session, never from the request, so a package that
                // belongs to another company gives 404 as if it did not exist.
                Guid comId = SessionHelper.GetAccountSession().comId;

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    // The number is compared exactly with Equals. FirstOrDefault has no ordering,
                    // so if several rows share the number it takes any one of them. Insert allows
                    // this when the existing rows have a packageFlag other than 1. remark is not
                    // loaded here, unlike GetInfoByPackageId.
                    var query = context.rstb_EquipPackage
                          .Where(t => t.packageNo.Equals(packageNo) && t.comId.Equals(comId)).
                          Select(t => new EquipPackageViewModel
                          {
                              packageId = t.packageId,
                              packageFlag = t.packageFlag,
                              packageTypeId = t.packageTypeId,
                              packageNo = t.packageNo
                          }).FirstOrDefault();

                    if (query == null)
                    {
                        return NotFound();
                    }


                    // Members come from the view, keyed by the package found above and again by
                    // comId; a package with no parts yields an empty list, not 404.
                    var equipList = context.rsview_EquipPackage.
                            Where(t => t.packageId.Equals(query.packageId) && t.comId.Equals(comId))
                            .Select(t => new TestEquipBaseViewModel
                            {
                                equipId = t.equipId,
                                equipTypeId = t.equipTypeId,
                                equipTypeName = t.equipTypeName,
                                equipNo = t.equipNo,
                                equipParam = t.equipParam,
                                equipRange = t.equipRange,
                                equipResolution = t.equipResolution,
                                equipSpec=t.equipSpec
                            }).ToList();
                    query.equipList = equipList;

                    return Ok(ResponseHelper<EquipPackageViewModel>.OkData(query));
                }
            }
            catch (Exception ex)
            {
                // The label names the failing action; only ex.Message is passed on, not the stack
                // trace.
                return Ok(ResponseHelper.SystemError(string.Format("{0}Package.GetInfoByPackageNo", moduleCode), ex.Message));
            }
        }


        /// <summary>
        /// 指定成套设备ID，编辑修改
        /// </summary>
        /// <param name="packageId">成套设备ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{packageId}")]
        public IHttpActionResult GetInfoByPackageId([FromUri]Guid packageId)
        {
            // The all-zero Guid is treated as no id supplied and gives 400.
            if (Guid.Empty.Equals(packageId))
            {
                return BadRequest("缺少输入参数");
            }
            try
            {
                //验证权限
                bool bAuthority = AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse);
                if (!bAuthority)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                var user = SessionHelper.GetAccountSession();

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    // Same shape as the lookup by number, but keyed on the package id and also
                    // loading remark.
                    var query = context.rstb_EquipPackage
                          .Where(t => t.packageId.Equals(packageId) && t.comId.Equals(user.comId)).
                          Select(t => new EquipPackageViewModel
                          {
                              packageId = t.packageId,
                              packageFlag = t.packageFlag,
                              packageTypeId = t.packageTypeId,
                              packageNo = t.packageNo,
                              remark = t.remark,
                          }).FirstOrDefault();

                    if (query == null)
                    {
                        return NotFound();
                    }

                    // Filtering by the request's packageId is equivalent to using query.packageId,
                    // because the lookup above matched on it.
                    var equipList = context.rsview_EquipPackage.
                          Where(t => t.packageId.Equals(packageId) && t.comId.Equals(user.comId))
                          .Select(t => new TestEquipBaseViewModel
                          {
                              equipId = t.equipId,
                              equipTypeId = t.equipTypeId,
                              equipTypeName = t.equipTypeName,
                              equipNo = t.equipNo,
                              equipParam = t.equipParam,
                              equipRange = t.equipRange,
                              equipResolution = t.equipResolution,
                              equipSpec=t.equipSpec
                          }).ToList();
                    query.equipList = equipList;

                    return Ok(ResponseHelper<EquipPackageViewModel>.OkData(query));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}Package.GetInfoByPackageId", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 获取成套设备简要列表（管理编号）
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{packageTypeId}/LiteListByTypeId")]
        [ResponseType(typeof(returnOkListModel<List<ValueNameViewModel>>))]
        public IHttpActionResult LiteListByEquipType([FromUri] int packageTypeId)
        {
            try
            {
                // Rows are limited only to the session's company and the given type id, and sorted
                // by packageNo.
                Guid comId = SessionHelper.GetAccountSession().comId;

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    // The query is deferred and runs at ToList below, inside the using block and
                    // before the context is disposed; each row becomes an anonymous value/name
                    // pair of package id and number.
                    var list = from t in context.rstb_EquipPackage
                               where t.comId.Equals(comId) && t.packageTypeId.Equals(packageTypeId)
                               orderby t.packageNo
                               select new { value = t.packageId, name = t.packageNo };

                    return Ok(ResponseHelper.OkData(list.ToList()));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.LiteListByEquipType", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 增加编辑成套设备信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        public IHttpActionResult Insert([FromBody]EquipPackageBindingModel model)
        {

            // The body is validated against EquipPackageBindingModel's attributes during binding;
            // an invalid body returns 400 with the ModelState errors.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                bool bAuthority = AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add);
                if (!bAuthority)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                Guid comId = SessionHelper.GetAccountSession().comId;

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    //验证编号是否已经存在
                    int count = context.rstb_EquipPackage.Where(t => t.packageNo.Equals(model.packageNo) && t.packageFlag.Equals((byte)1) && t.comId.Equals(comId)).Count();

                    // Only rows with packageFlag 1 count as taken. For example, an existing 'P-01'
                    // with flag 0 still lets a new 'P-01' be inserted.
                    if (count != 0)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.数据已存在, "成套设备管理编号已经存在"));
                    }

                    //入成套设备信息
                    Guid packageId = Guid.NewGuid();
                    // New packages always start with packageFlag 1, so they block later inserts of
                    // the same number. createName reads the session a second time rather than
                    // reusing the earlier call.
                    var equipPackage = new rstb_EquipPackage
                    {
                        packageId = packageId,
                        packageTypeId = model.packageTypeId,
                        packageNo = model.packageNo,
                        packageFlag = 1,
                        remark = model.remark,
                        createName = SessionHelper.GetAccountSession().accountName,
                        createTime = DateTime.Now,
                        comId = comId,
                    };

                    // InsertOnSubmit only queues the row; nothing reaches the database until
                    // SubmitChanges below.
                    context.rstb_EquipPackage.InsertOnSubmit(equipPackage);

                    //入成套设备信息组成部分表
                    if (model.equipIdList != null && model.equipIdList.Count > 0)
                    {

                        // Each id in equipIdList becomes one part row under the freshly generated
                        // packageId. A null or empty list simply creates a package with no parts.
                        var packagePart = new List<rstb_EquipPackagePart>();
                        foreach (Guid equipId in model.equipIdList)
                        {
                            packagePart.Add(new rstb_EquipPackagePart
                            {
                                equipId= equipId,
                                packageId = packageId,
                            });
                        }

                        context.rstb_EquipPackagePart.InsertAllOnSubmit(packagePart);
                    }

                    // SubmitChanges writes the package and all its part rows in one transaction,
                    // so either all appear or none do. An exception here goes to the catch block,
                    // and no log entry is written.
                    context.SubmitChanges();

                    //记录日志
                    operationLog log = new operationLog();
                    // The log entry is written only after a successful submit, keyed by the new
                    // id, and its opContent is just the package number.
                    log.primaryKey = packageId.ToString();
                    log.authorityTag = RsTag.Add;
                    log.moduleCode = moduleCode;
                    log.tableName = tableName;
                    log.opContent = string.Format("{0}", model.packageNo);
                    LogHelper.Operation(log);

                    // The generated packageId is returned so the caller can address the package in
                    // later requests.
                    return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(packageId)));

                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}Package.Insert", moduleCode), ex.Message));
            }
        }



        /// <summary>
        /// 增加编辑成套设备配件信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("PackagePart")]
        public IHttpActionResult InsertPackagePart([FromBody]EquipPackagePartBindingModel model)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Unlike Insert, where the list is optional, this call needs at least one equipment
            // id.
            if (model.equipIdList == null || model.equipIdList.Count == 0)
            {
                return BadRequest("缺少配件信息");
            }

            try
            {
                bool bAuthority = AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add);
                if (!bAuthority)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    //验证是否存在
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    // Only the package's existence within the caller's company is checked; part
                    // rows are then read by packageId alone.
                    int count = context.rstb_EquipPackage.Where(t => t.packageId.Equals(model.packageId) && t.comId.Equals(comId)).Count();

                    if (count == 0)
                    {
                        return NotFound();
                    }

                    // Ids already linked to the package are loaded once so the loop below can skip
                    // them. For example, stored {A, B} and requested {B, C} give equidIdList {C},
                    // so only C is inserted.
                    List<Guid> list = context.rstb_EquipPackagePart.Where(t => t.packageId.Equals(model.packageId))
                         .Select(t => t.equipId).ToList();

                    List<Guid> equidIdList = new List<Guid>();

                    foreach (Guid equipId in model.equipIdList)
                    {
                        if (!list.Contains(equipId))
                        {
                            equidIdList.Add(equipId);
                        }
                    }


                    // When every requested id is already linked, nothing is submitted and the call
                    // still returns Ok.
                    if (equidIdList.Count > 0)
                    {
                        //入成套设备信息组成部分表
                        var packagePart = new List<rstb_EquipPackagePart>();
                        foreach (Guid equipId in equidIdList)
                        {
                            packagePart.Add(new rstb_EquipPackagePart
                            {
                                packageId= model.packageId,
                                equipId= equipId, 
                            });
                        }

                        context.rstb_EquipPackagePart.InsertAllOnSubmit(packagePart);

                        context.SubmitChanges();
                    }


                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}Package.InsertPackagePart", moduleCode), ex.Message));
            }
        }


        /// <summary>
        /// 编辑修改成套设备信息 
        /// </summary>
        /// <param name="packageId">成套设备ID</param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{packageId}")]
        public IHttpActionResult Update([FromUri] Guid packageId, [FromBody]EquipPackageBaseBindingModel model)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                //验证权限
                bool bAuthority = AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit);
                if (!bAuthority)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    //验证是否存在
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    // The entity is tracked by the context, so assigning its properties below is
                    // what SubmitChanges later writes.
                    var packageModel = context.rstb_EquipPackage
                                              .Where(t => t.packageId.Equals(packageId) && t.comId.Equals(comId)).FirstOrDefault();

                    if (packageModel == null)
                    {
                        return NotFound();
                    }

                    //编辑前描述快照
                    List<rstb_sysOperationLogDetails> logDetails = new List<rstb_sysOperationLogDetails>();

                    // Each field is assigned only when it differs, and every assignment adds one
                    // log detail holding the old and new values. Strings are compared ordinally
                    // with !=, so a null remark and an empty remark count as different.
                    if (packageModel.packageNo != model.packageNo)
                    {
                        logDetails.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "packageNo",
                            fieldName = "管理编号",
                            prevValue = packageModel.packageNo,
                            afterValue = model.packageNo
                        });

                        packageModel.packageNo = model.packageNo;
                    }

                    // The type ids are recorded as their ToString text in the log detail.
                    if (packageModel.packageTypeId != model.packageTypeId)
                    {
                        logDetails.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "packageTypeId",
                            fieldName = "设备类型",
                            prevValue = packageModel.packageTypeId.ToString(),
                            afterValue = model.packageTypeId.ToString()
                        });

                        packageModel.packageTypeId = model.packageTypeId;
                    }


                    if (packageModel.remark != model.remark)
                    {
                        logDetails.Add(new rstb_sysOperationLogDetails
                        {
                            fieldKey = "remark",
                            fieldName = "备注说明",
                            prevValue = packageModel.remark,
                            afterValue = model.remark
                        });

                        packageModel.remark = model.remark;
                    }


                    // When no field differs, nothing is written and nothing is logged, but the
                    // result is still Ok. Every change made above added a detail, so this
                    // condition covers all pending changes.
                    if (logDetails.Count > 0)
                    {
                        //修改成套设备信息
                        context.SubmitChanges();

                        //入操作日志
                        operationLog log = new operationLog();
                        log.primaryKey = packageId.ToString();
                        log.authorityTag = RsTag.Edit;
                        log.moduleCode = moduleCode;
                        log.tableName = tableName;
                        log.opContent = string.Format("{0}", model.packageNo);
                        // The per-field before/after details travel with the log entry, while
                        // opContent holds only the new number.
                        log.fieldLogs = logDetails;

                        LogHelper.Operation(log);
                    }


                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}Package.Update", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 删除成套设备及组成部分
        /// </summary>
        /// <param name="packageId">成套设备ID</param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{packageId}")]
        public IHttpActionResult Delete([FromUri]Guid packageId)
        {

            try
            {
                bool bAuthority = AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete);
                if (!bAuthority)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    // == and Equals translate to the same SQL equality here; the comId filter
                    // makes another company's package return 404.
                    var equipPackage = context.rstb_EquipPackage.Where(t => t.packageId == packageId && t.comId == comId).FirstOrDefault();

                    if (equipPackage == null)
                    {
                        return NotFound();
                    }

                    // Deleting the package and deleting its parts are both queued and then
                    // committed together by one SubmitChanges, so a failure leaves both in place.
                    context.rstb_EquipPackage.DeleteOnSubmit(equipPackage);

                    // Part rows are loaded into memory first because DeleteAllOnSubmit works on
                    // tracked entities; this query filters by packageId alone.
                    var packagePart = context.rstb_EquipPackagePart.Where(t => t.packageId == packageId).ToList();

                    if (packagePart.Count > 0)
                    {
                        context.rstb_EquipPackagePart.DeleteAllOnSubmit(packagePart);
                    }


                    context.SubmitChanges();

                }
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}Package.Delete", moduleCode), ex.Message));
            }
        }


        /// <summary>
        /// 删除成套设备部分
        /// </summary>
        /// <param name="packageId">成套设备ID</param>
        /// <param name="equidIdList">配件数组,分割</param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{packageId}/{equidIdList}")]
        public IHttpActionResult DeletePackagePart([FromUri]Guid packageId, [FromUri]string equidIdList)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The equipment ids arrive as one comma-separated route segment, and a blank segment
            // gives 400.
            if (string.IsNullOrWhiteSpace(equidIdList))
            {
                return BadRequest("缺少配件信息");
            }

            try
            {
                bool bAuthority = AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete);
                if (!bAuthority)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext context = new RailwayDbDataContext())
                {
                    //验证是否存在
                    Guid comId = SessionHelper.GetAccountSession().comId;
                    int count = context.rstb_EquipPackage.Where(t => t.packageId.Equals(packageId) && t.comId.Equals(comId)).Count();

                    if (count == 0)
                    {
                        return NotFound();
                    }

                    //配件ID
                    string[] idlist = equidIdList.Split(',');
                    if (idlist.Length == 0)
                    {
                        return NotFound();
                    }
                    List<Guid> glist = new List<Guid>();

                    // Entries that are not valid Guids, and all-zero ones, are dropped silently.
                    // For example, 'A,xyz,,B' with A and B valid Guids gives [A, B]. If none are
                    // left, the call returns Ok without deleting anything.
                    foreach (string item in idlist)
                    {
                        Guid gguid = Guid.Empty;
                        if (Guid.TryParse(item,out gguid)&&gguid!=Guid.Empty)
                        {
                            glist.Add(gguid);
                        }
                    }

                    //执行删除
                    if (glist.Count > 0)
                    {
                        // glist.Contains becomes an SQL IN list. Only parts of this package are
                        // matched, so ids linked only to other packages are ignored, and nothing
                        // is submitted when none match.
                        var deleList = context.rstb_EquipPackagePart.Where(t => t.packageId.Equals(packageId) && glist.Contains(t.equipId)).ToList();
                        if (deleList.Count > 0)
                        {
                            context.rstb_EquipPackagePart.DeleteAllOnSubmit(deleList);
                            context.SubmitChanges();
                        }
                    }

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}Package.DeletePackagePart", moduleCode), ex.Message));
            }
        }

        /// <summary>
        /// 指定编辑成套设备ID，操作日志
        /// </summary>
        /// <param name="packageId">成套设备ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{packageId}/OperationLog")]
        public IHttpActionResult OperationLog(Guid packageId)
        {
            try
            {
                //验证权限
                bool bAuthority = AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View);
                // This endpoint checks RsTag.View, while the read endpoints above check
                // RsTag.Browse.
                if (!bAuthority)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Reading the log is delegated to the static ModuleLogList, keyed by this module
                // code and the package id, and its result is returned as is.
                var result = Sys.OperationLogController.ModuleLogList(moduleCode, packageId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("EquipPackage.OperationLog", ex.Message));
            }
        }
    }
}

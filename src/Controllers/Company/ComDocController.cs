/*
 * Serves HTTP endpoints for company documents. A setup call returns the caller's permitted actions
 * and the document type list. The other endpoints provide a filtered paged listing, download by id
 * plus hash, multipart upload that records one row per stored file, and deletion. Every endpoint
 * first checks a permission under the "ComDoc" module code, and listing, upload and delete also
 * confine accounts flagged isLimit to their own comId. File content goes through ResourceHelper
 * keyed by each file's hash, while metadata is written to rstb_ComDocument and listed from the
 * rsview_ComDoc view. Errors mostly come back as HTTP 200 with a ResponseHelper error payload,
 * while Download answers with bare status codes.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using TaldaFen.Models.sys;
using TaldaFen.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Company
{
    [RoutePrefix("api/v1/ComDoc")]
    public class ComDocController : BaseApiController
    {
        /// <summary>
        /// Used both for the permission checks and as the prefix of the method name handed to
        /// SystemError, e.g. "ComDoc.Initialize".
        /// </summary>
        static readonly string moduleCode = "ComDoc";
        static readonly string tableName = "rstb_ComDocument";

        /// <summary>
        /// 初始化
        /// </summary>
        /// 
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // ModuleHandle yields the action tags the current account holds for this module;
                // the list must contain Browse, and it is echoed to the client under "action".
                List<string> action = AccountHandle.ModuleHandle(moduleCode);
                if (!action.Contains(RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());

                // The result is keyed by type code, so its "ComDocType" entry is read back by the
                // same code and sent as "doctype".
                var type = TaldaFen.Controllers.Sys.DictController.GetDictByTypeCode("ComDocType");

                var obj = new Dictionary<string, object>
                {
                    { "action", action },
                    { "doctype", type["ComDocType"] }
                };
                return Ok(ResponseHelper.OkData(obj));
            }
            catch (Exception e)
            {
                // Any exception becomes a system error payload tagged with this method name and
                // the exception message, still returned as HTTP 200.
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Initialize", moduleCode), e.Message));
            }
        }

        /// <summary>
        ///按页获取文档列表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<ComDocViewModel>>))]
        public IHttpActionResult ListByPage([FromUri] ComDocPageParam param)
        {
            try
            {
                // pageSize and pageIndex bind from the route segments and the filters from the
                // query string; a null model or failed validation returns the ModelState errors.
                if (param == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                AccountSession user = SessionHelper.GetAccountSession();
                using (RailwayDbDataContext ctx = new RailwayDbDataContext())
                {
                    string parameter = string.Empty;
                    // Starts from an unfiltered query and narrows it step by step; each client
                    // filter is also appended to parameter so the paging path repeats the same
                    // query string.
                    IQueryable<rsview_ComDoc> docs = ctx.rsview_ComDoc.Where(t => true);

                    // Limited accounts see only their own company's rows; if they also pass
                    // another comId, both Where clauses apply and the page comes back empty.
                    if (user.isLimit)
                    {
                        docs = docs.Where(t => t.comId == user.comId);
                    }
                    if (param.comId != Guid.Empty)
                    {
                        docs = docs.Where(t => t.comId == param.comId);
                        // This is the first possible parameter, so it is assigned with a leading
                        // "?" rather than appended.
                        parameter = string.Format("?comId={0}", param.comId);
                    }
                    if (param.docTypeId != 0)
                    {
                        // The request carries a numeric type id but the view stores the type code
                        // as a string, so it is compared through ToString; 0 means no type filter.
                        docs = docs.Where(t => t.comDocTypeCode == param.docTypeId.ToString());
                        // The separator is "?" for the first appended parameter and "&" after,
                        // e.g. comId plus docTypeId 3 gives "?comId=...&docTypeId=3".
                        parameter += string.Format("{0}docTypeId={1}", parameter.Length > 0 ? "&" : "?", param.docTypeId);
                    }
                    if (!string.IsNullOrWhiteSpace(param.docName))
                    {
                        // Substring match on the document name.
                        docs = docs.Where(t => t.comDocName.Contains(param.docName));
                        parameter += string.Format("{0}docName={1}", parameter.Length > 0 ? "&" : "?", param.docName);
                    }

                    // Counting before paging gives the full match total for the response; when it
                    // is zero the page query is skipped and an empty list is returned.
                    int totalCount = docs.Count();
                    List<ComDocViewModel> list = new List<ComDocViewModel>();
                    if (totalCount > 0)
                    {
                        // Newest first with a 1-based pageIndex: pageSize 20 and pageIndex 3 skip
                        // 40 rows and take the next 20; dates are projected as yyyy-MM-dd strings.
                        list = docs.OrderByDescending(t => t.createTime)
                                        .Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize)
                                        .Select(t => new ComDocViewModel
                                        {
                                            comName = t.comName,
                                            createTime = t.createTime,
                                            docStartDate = string.Format("{0:yyyy-MM-dd}", t.comDocStartDate),
                                            docName = t.comDocName,
                                            docRemark = t.comDocRemark,
                                            docTypeName = t.comDocTypeName,
                                            hash = t.hash,
                                            docId = t.comDocId,
                                            docEndDate = string.Format("{0:yyyy-MM-dd}", t.comDocEndDate)
                                        }
                                        ).ToList();
                    }

                    // The {0} and {1} placeholders are left unfilled here; the path goes to
                    // returnOkListModel together with totalCount, pageSize and pageIndex.
                    string path = "/api/v1/ComDoc/{0}/{1}/ListByPage" + parameter;
                    var resp = new returnOkListModel<List<ComDocViewModel>>(totalCount, param.pageSize, param.pageIndex, path, list);
                    return Ok(ResponseHelper<List<ComDocViewModel>>.OkListData(resp));
                }
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.ListByPage", moduleCode), e.Message));
            }
        }

        /// <summary>
        /// 下载文档
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="hash"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{docId}/{hash}")]
        public async Task<HttpResponseMessage> Download(Guid docId, string hash)
        {
            try
            {
                // Missing Download permission yields 401 rather than the error payload the other
                // endpoints use.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Download))
                {
                    return new HttpResponseMessage(HttpStatusCode.Unauthorized);
                }

                // The hash must pass IsCharNum before it reaches the query and ResourceHelper;
                // otherwise the reply is 400.
                if (!VerifyData.IsCharNum(hash))
                {
                    return new HttpResponseMessage(HttpStatusCode.BadRequest);
                }

                using (RailwayDbDataContext ctx = new RailwayDbDataContext())
                {
                    // Id and hash must match the same row, so a real hash paired with another
                    // document's id returns 404.
                    var doc = ctx.rstb_ComDocument.Where(t => t.comDocId == docId && t.hash == hash).FirstOrDefault();
                    if (doc == null)
                        return new HttpResponseMessage(HttpStatusCode.NotFound);

                    // ResourceHelper builds the whole response from the stored hash and the
                    // incoming request, and it is returned unchanged.
                    var res = await Common.ResourceHelper.Download(doc.hash, this.Request);
                    return res;
                }
            }
            catch (Exception e)
            {
                // The SystemError payload is built but not returned; the client only receives 400.
                Common.ResponseHelper.SystemError(string.Format("{0}.Download", moduleCode), e.Message);
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
        }

        /// <summary>
        /// 上传文档
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnModel))]
        public async Task<IHttpActionResult> UploadFiles()
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                AccountSession user = SessionHelper.GetAccountSession();
                // Upload consumes the multipart request content and stores the files under the
                // account name; the code below reads the stored files and the form values from the
                // returned dictionary by key.
                Dictionary<string, object> dict = await Common.ResourceHelper.Upload(this.Request.Content, user.accountName);
                if (dict == null || dict.Count == 0)
                {
                    return BadRequest();
                }

                // "files" is cast to List<uploadFiles>; from here on, each explicit rejection
                // deletes these already stored files before returning.
                List<uploadFiles> files = (List<uploadFiles>)dict["files"];
                if (files == null || files.Count == 0)
                {
                    return BadRequest();
                }
                // docTypeId must be present as a string that parses into a byte (0 to 255);
                // otherwise the files are deleted and a format error naming the document type id
                // is returned.
                byte docTypeId = 0;
                if (!(
                    dict.ContainsKey("docTypeId") && dict["docTypeId"] != null
                    && Byte.TryParse(dict["docTypeId"] as string, out docTypeId)))
                {
                    Common.ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "文档类型Id"));
                }
                // The type name is looked up once in the app dictionary cache and copied onto
                // every row; an unknown code stores the fallback name "未知".
                string docTypeName = Common.CacheHelper.GetAppDictValue(AppDictType.ComDocType, docTypeId.ToString()) ?? "未知";
                Guid comId = Guid.Empty;
                // comId must parse as a GUID and must not be Guid.Empty.
                if (!(
                    dict.ContainsKey("comId") && dict["comId"] != null
                    && Guid.TryParse(dict["comId"] as string, out comId)) || comId == Guid.Empty)
                {
                    Common.ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "文件所属单位Id"));
                }
                // A limited account may upload only for its own company.
                if (user.isLimit && comId != user.comId)
                {
                    Common.ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.NoAuthority());
                }
                // Absent dates default to 1970-01-01, so docEndDate, though nullable, is never
                // stored as null here; a present but unparsable date throws into the catch below.
                DateTime docStartDate = new DateTime(1970, 1, 1);
                if (dict.ContainsKey("docStartDate") && dict["docStartDate"] != null)
                {
                    docStartDate = DateTime.Parse(dict["docStartDate"].ToString());
                }
                DateTime? docEndDate = new DateTime(1970, 1, 1);
                if (dict.ContainsKey("docEndDate") && dict["docEndDate"] != null)
                {
                    docEndDate = DateTime.Parse(dict["docEndDate"].ToString());
                }
                string docRemark = null;
                if (dict.ContainsKey("docRemark") && dict["docRemark"] != null)
                {
                    docRemark = dict["docRemark"].ToString();
                }

                // One row per uploaded file, sharing the form's type, company, dates and remark;
                // each gets a new id and keeps its file's hash, the value Download and Delete
                // later match on.
                List<rstb_ComDocument> docs = new List<rstb_ComDocument>();
                foreach (var file in files)
                {
                    docs.Add(new rstb_ComDocument
                    {
                        comDocId = Guid.NewGuid(),
                        hash = file.hash,
                        comId = comId,
                        comDocName = file.fileName,
                        comDocTypeCode = docTypeId.ToString(),
                        comDocTypeName = docTypeName,
                        comDocStartDate = docStartDate,
                        comDocEndDate = docEndDate,
                        comDocRemark = docRemark,
                        createName = user.accountName,
                        createTime = DateTime.Now
                    });
                }

                using (RailwayDbDataContext ctx = new RailwayDbDataContext())
                {
                    // All rows are inserted by a single SubmitChanges.
                    ctx.rstb_ComDocument.InsertAllOnSubmit(docs);
                    ctx.SubmitChanges();

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception e)
            {
                // Failures, including date parse errors, are reported as a system error tagged
                // "ComDoc.UploadFiles".
                return Ok(ResponseHelper.SystemError(string.Format("{0}.UploadFiles", moduleCode), e.Message));
            }
        }

        /// <summary>
        /// 删除文档
        /// </summary>
        /// <param name="docId"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{docId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid docId)
        {
            try
            {
                // Requires the Delete action for this module.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext ctx = new RailwayDbDataContext())
                {
                    // The row is found by id alone, and the limited-account check runs once its
                    // comId is known.
                    var info = ctx.rstb_ComDocument.Where(t => t.comDocId == docId).FirstOrDefault();
                    if (info == null)
                        return NotFound();
                    AccountSession user = SessionHelper.GetAccountSession();
                    if (user.isLimit && info.comId != user.comId)
                        return Ok(ResponseHelper.NoAuthority());

                    // Both deletes are only queued here: the document row and the first file
                    // record with the same hash and isDel 0. The single SubmitChanges below
                    // applies them.
                    ctx.rstb_ComDocument.DeleteOnSubmit(info);

                    var file = ctx.rstb_sysUpFiles.Where(t => t.hash == info.hash && t.isDel == 0).FirstOrDefault();
                    if (file != null)
                    {
                        ctx.rstb_sysUpFiles.DeleteOnSubmit(file);
                    }
                    ctx.SubmitChanges();

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Delete", moduleCode), e.Message));
            }
        }
    }
}

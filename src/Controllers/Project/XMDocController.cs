/*
 * Serves HTTP endpoints that list, download, upload and delete project document records stored in
 * rstb_XMProjectDocument, reading lists through the rsview_XMDoc view. Each action first checks
 * the caller's right on the "XMDoc" module with a different RsTag, then loads the session account.
 * When that account has isLimit set, each action confines it to documents whose TestComId equals
 * its comId. File contents are handled by ResourceHelper and addressed by hash: an upload stores
 * the files and then records one row per file, and a download finds a row by id and hash and
 * returns the stored file. Most failures come back as an Ok result wrapping a ResponseHelper
 * model, while Download answers with bare HTTP status codes.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using sys = TaldaFen.Models.sys;
using TaldaFen.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Project
{

    /// <summary>
    /// 项目文档
    /// </summary>
    [RoutePrefix("api/v1/XMDoc")]
    public class XMDocController : BaseApiController
    {
        /// <summary>
        /// Module code passed to every ValidationModuleHandle call; each action checks its own
        /// right on it (Browse, Download, Add or Delete).
        /// </summary>
        static readonly string moduleCode = "XMDoc";
        static readonly string tableName = "rstb_XMProjectDocument";

        /// <summary>
        /// 分页返回项目文档列表
        /// </summary>
        /// <param name="param">分页参数</param>
        [HttpGet]
        [Route("{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<XMDocViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]XMDocPageParam param)
        {
            try
            {
                // Rejects a missing or invalid parameter model, answering with an error built from
                // ModelState, before any permission or database work.
                if (param == null || !ModelState.IsValid)
                {
                    return Ok(ResponseHelper.Error(ModelState));
                }

                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                AccountSession user = SessionHelper.GetAccountSession();

                using (var ctx = new RailwayDbDataContext())
                {
                    string urlSuffix = string.Empty;
                    // The always-true Where yields an IQueryable that the optional filters below
                    // can keep narrowing; no query runs until Count.
                    var list = ctx.rsview_XMDoc.Where(t => true);

                    // The unit restriction is applied before the optional comId filter. A limited
                    // user who asks for another unit's comId gets both filters and therefore an
                    // empty result.
                    if (user.isLimit)   //只显示单位内的项目文档
                    {
                        list = list.Where(t => t.TestComId == user.comId);
                    }

                    // Guid.Empty, 0 and a blank name each mean "no filter". Each active filter
                    // also appends its value to urlSuffix, the first with '?' and later ones with
                    // '&'. For example, comId plus docName "abc" gives
                    // "?comId=<guid>&docName=abc", and docTypeId 3 alone gives "?docTypeId=3".
                    if (param.comId != Guid.Empty)
                    {
                        list = list.Where(t => t.TestComId == param.comId);
                        urlSuffix += string.Format("?comId={0}", param.comId);
                    }

                    if (param.xmId != Guid.Empty)
                    {
                        list = list.Where(t => t.projectXMId == param.xmId);
                        urlSuffix += string.Format("{0}xmId={1}", urlSuffix.Length > 0 ? "&" : "?", param.xmId);
                    }

                    if (param.docTypeId != 0)
                    {
                        list = list.Where(t => t.XMDocTypeCode == param.docTypeId);
                        urlSuffix += string.Format("{0}docTypeId={1}", urlSuffix.Length > 0 ? "&" : "?", param.docTypeId);
                    }

                    if (!string.IsNullOrWhiteSpace(param.docName))
                    {
                        list = list.Where(t => t.XMDocName.Contains(param.docName));
                        urlSuffix += string.Format("{0}docName={1}", urlSuffix.Length > 0 ? "&" : "?", param.docName);
                    }

                    //排序并分页
                    var count = list.Count();
                    var data = new List<XMDocViewModel>();
                    // Count runs one query over the filtered set. When it is zero, the page query
                    // is skipped and data stays an empty list.
                    if (count > 0)
                    {
                        // Newest first by createTime, with a 1-based pageIndex: pageSize 20 and
                        // pageIndex 3 skip 40 rows and take rows 41 to 60. The document date is
                        // projected as yyyy-MM-dd text.
                        data = list.OrderByDescending(t => t.createTime)
                        .Skip(param.pageSize * (param.pageIndex - 1))
                        .Take(param.pageSize)
                        .Select(t => new XMDocViewModel
                        {
                            comName = t.comName,
                            createTime = t.createTime,
                            docDate = string.Format("{0:yyyy-MM-dd}", t.XMDocDate),
                            docName = t.XMDocName,
                            docRemark = t.XMDocRemark,
                            docTypeName = t.XMDocTypeName,
                            hash = t.hash,
                            xmDocId = t.XMDocId,
                            xmName = t.projectXMShortName,
                        })
                        .ToList();
                    }

                    // The route keeps literal {0} and {1} placeholders for page size and page
                    // index, followed by the filter query string. The list model therefore
                    // receives a URL template together with the total count.
                    var url = "/api/v1/XMDoc/{0}/{1}/ListByPage" + urlSuffix;
                    var listResoult = new returnOkListModel<List<XMDocViewModel>>(count, param.pageSize, param.pageIndex, url, data);

                    return Ok(ResponseHelper<List<XMDocViewModel>>.OkListData(listResoult));
                }
            }
            catch (Exception ex)
            {
                // The exception message is returned to the caller, tagged with the action name.
                return Ok(ResponseHelper.SystemError("XMDoc.ListByPage", ex.Message));
            }
        }

        /// <summary>
        /// 下载项目文档
        /// </summary>
        /// <param name="docId">文档Id</param>
        /// <param name="hash">文件哈希</param>
        [HttpGet]
        [Route("{docId}/{hash}")]
        public async Task<HttpResponseMessage> Download(Guid docId, string hash)
        {
            try
            {
                // Download returns a raw HttpResponseMessage instead of a wrapped model, so its
                // failures are reported only as status codes.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Download))
                {
                    return new HttpResponseMessage(HttpStatusCode.Unauthorized);
                }

                // The hash must pass IsCharNum before it is used in the query or handed to
                // ResourceHelper.
                if (!VerifyData.IsCharNum(hash))
                {
                    return new HttpResponseMessage(HttpStatusCode.BadRequest);
                }

                AccountSession user = SessionHelper.GetAccountSession();

                using (var ctx = new RailwayDbDataContext())
                {
                    // Both id and hash must match, so knowing a docId alone does not find the
                    // record.
                    var doc = ctx.rstb_XMProjectDocument.Where(t => t.XMDocId == docId && t.hash == hash).FirstOrDefault();
                    if (doc == null)
                    {
                        return new HttpResponseMessage(HttpStatusCode.NotFound);
                    }

                    // A document belonging to another unit gets the same NotFound as a missing
                    // one, so a limited user cannot tell the two cases apart.
                    if (user.isLimit && doc.TestComId != user.comId)   //只允许访问单位内的项目文档
                    {
                        return new HttpResponseMessage(HttpStatusCode.NotFound);
                    }

                    // ResourceHelper builds the response for the stored file with this hash, using
                    // the current request.
                    var res = await ResourceHelper.Download(doc.hash, Request);
                    return res;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged through SystemError under the action name, and the
                // caller receives 400.
                ResponseHelper.SystemError("XMDoc.Download", ex.Message);
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
        }

        /// <summary>
        /// 批量上传项目文档
        /// </summary>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnModel))]
        public async Task<IHttpActionResult> UploadFiles()
        {
            try
            {
                // The permission check comes before the body is parsed, so a caller without the
                // Add right causes no file to be stored.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                AccountSession user = SessionHelper.GetAccountSession();

                //解析文件
                var dict = await ResourceHelper.Upload(Request.Content, user.accountName);
                if (dict == null || dict.Count == 0)
                {
                    return BadRequest();
                }

                //文件列表
                var files = (List<sys.uploadFiles>)dict["files"];
                if (files == null || files.Count == 0)
                {
                    return BadRequest();
                }

                //类型Id
                byte docTypeId = 0;
                // The files are already stored at this point, so each validation failure below
                // deletes them before returning. docTypeId must parse as a byte, that is 0 to 255.
                if (!dict.ContainsKey("docTypeId") || dict["docTypeId"] == null || !byte.TryParse(dict["docTypeId"] as string, out docTypeId))
                {
                    ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "文档类型Id"));
                }

                //项目Id
                Guid xmId = Guid.Empty;
                // The project id must be a well-formed, non-empty Guid; comId below follows the
                // same rule.
                if (!dict.ContainsKey("xmId") || dict["xmId"] == null || !Guid.TryParse(dict["xmId"] as string, out xmId) || xmId == Guid.Empty)
                {
                    ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "项目Id"));
                }

                //单位Id
                Guid comId = Guid.Empty;
                if (!dict.ContainsKey("comId") || dict["comId"] == null || !Guid.TryParse(dict["comId"] as string, out comId) || comId == Guid.Empty)
                {
                    ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.ErrorByCodeParam(ResponseCode.CodeEnum.参数格式不正确, "单位Id"));
                }

                // A limited user may upload only into their own unit; otherwise the stored files
                // are removed and no rows are written.
                if (user.isLimit && comId != user.comId)   //只允许上传单位内的项目文档
                {
                    ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.NoAuthority());
                }

                //类型名
                var docTypeName = CacheHelper.GetAppDictValue(AppDictType.XMDocType, docTypeId.ToString()) ?? "未知";

                //备案日期
                DateTime docDate = new DateTime(1970, 1, 1);
                // docDate defaults to 1970-01-01 when the field is absent. A present value goes
                // through DateTime.Parse, and unparsable text throws into the catch below.
                if (dict.ContainsKey("docDate") && dict["docDate"] != null)
                {
                    docDate = DateTime.Parse(dict["docDate"].ToString());
                }

                //备注
                string docRemark = null;
                if (dict.ContainsKey("docRemark") && dict["docRemark"] != null)
                {
                    docRemark = dict["docRemark"].ToString();
                }

                List<rstb_XMProjectDocument> list = new List<rstb_XMProjectDocument>();

                // One row per stored file. All rows share the project, unit, type, date and
                // remark; each gets a new Guid, the file's own name and hash, and its own
                // createTime.
                foreach (var file in files)
                {
                    list.Add(new rstb_XMProjectDocument
                    {
                        XMDocId = Guid.NewGuid(),
                        TestComId = comId,
                        hash = file.hash,
                        XMDocName = file.fileName,
                        projectXMId = xmId,
                        XMDocTypeCode = docTypeId,
                        XMDocTypeName = docTypeName,
                        XMDocDate = docDate,
                        XMDocRemark = docRemark,
                        createName = user.accountName,
                        createTime = DateTime.Now,
                    });
                }

                // All rows are inserted in a single SubmitChanges, so either the whole batch is
                // written or an exception reaches the catch.
                using (var ctx = new RailwayDbDataContext())
                {
                    ctx.rstb_XMProjectDocument.InsertAllOnSubmit(list);
                    ctx.SubmitChanges();
                }

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("XMDoc.UploadFiles", ex.Message));
            }
        }


        /// <summary>
        /// 删除文档
        /// </summary>
        /// <param name="docId">文档Id</param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{docId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete(Guid docId)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                AccountSession user = SessionHelper.GetAccountSession();

                using (var ctx = new RailwayDbDataContext())
                {
                    // The lookup uses the id only; unlike Download, no hash is required.
                    var info = ctx.rstb_XMProjectDocument.Where(t => t.XMDocId == docId).FirstOrDefault();
                    if (info == null)
                    {
                        return NotFound();
                    }

                    // As in Download, another unit's document is reported as NotFound rather than
                    // as a permission error.
                    if (user.isLimit && info.TestComId != user.comId)   //只允许删除单位内的项目文档
                    {
                        return NotFound();
                    }

                    ctx.rstb_XMProjectDocument.DeleteOnSubmit(info);

                    // Also queues removal of the rstb_sysUpFiles row with the same hash and isDel
                    // 0, if one exists.
                    var fileInfo = ctx.rstb_sysUpFiles.Where(t => t.hash == info.hash && t.isDel == 0).FirstOrDefault();
                    if (fileInfo != null)
                    {
                        ctx.rstb_sysUpFiles.DeleteOnSubmit(fileInfo);
                    }

                    // Both queued deletions are committed together in one SubmitChanges.
                    ctx.SubmitChanges();

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError("XMDoc.Delete", ex.Message));
            }
        }

    }
}

/*
 * Exposes HTTP endpoints for documents attached to a piece of equipment. Initialize returns the
 * caller's permitted actions and two dictionary lists, and ListByEquipId returns one equipment's
 * document rows. Download streams a stored file found by document id plus hash, UploadFiles stores
 * posted files and records one row per file, and Delete removes a row along with its upload
 * record. Each endpoint checks a permission for the module code before it touches the database,
 * and each opens its own data context. Failures are caught and returned as response bodies through
 * Ok, except in Download, which returns bare status codes.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using TaldaFen.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using static TaldaFen.ResponseCode;

namespace TaldaFen.Controllers.Company
{
    /// <summary>
    /// 设备资料文档
    /// </summary>
    [RoutePrefix("api/v1/EquipDoc")]
    public class EquipDocController : BaseApiController
    {
        /// <summary>
        /// Used for every permission check and as the prefix of the location text passed to
        /// SystemError, for example "EquipDoc.Initialize".
        /// </summary>
        private static readonly string moduleCode = "EquipDoc";
        private static readonly string tableName = "rstb_EquipDocument";

        [HttpGet, Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                // Fetches all action tags for the module once, both to gate on Browse and to send
                // them back so the client knows which actions the caller has.
                List<string> auths = AccountHandle.ModuleHandle(moduleCode);
                if (!auths.Contains(RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());
                // Two type codes are passed as one comma-separated string, and the result is keyed
                // by each code. If a key were absent, the indexing below would throw and end in
                // the catch block.
                Dictionary<string, List<Dictionary<string, string>>> codes = Controllers.Sys.DictController.GetDictByTypeCode("EquipType,EquipDocType");
                return Ok(ResponseHelper.OkData(new Dictionary<string, object>
                    {
                        { "action",auths },
                        {"equiptype",codes["EquipType"] },
                        { "doctype", codes["EquipDocType"] }
                    }));
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Initialize", ex.Message));
            }
        }

        [HttpGet, Route("{equipId}/ListByEquipId")]
        public IHttpActionResult ListByEquipId(Guid equipId)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext ctx = new RailwayDbDataContext())
                {
                   // The result is sorted by creation time and is an empty list when the equipment
                   // has no documents. The hash is included so the client can build the
                   // two-segment download route.
                   var res = ctx.rstb_EquipDocument.Where(t => t.equipId == equipId).OrderBy(t=>t.createTime).Select(t => new { t.equipDocId, t.equipDocTypeName, t.equipDocName, t.equipDocStartDate, t.equipDocEndDate, t.createName, t.createTime, t.hash }).ToList();
                    return Ok(ResponseHelper.OkData(res)); 
                }

            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.ListByEquipId", ex.Message));

            }
        }

        /// <summary>
        /// The route needs both the document id and its hash, so knowing the id alone does not
        /// reach the file.
        /// </summary>
        [HttpGet, Route("{docId}/{hash}")]
        public async Task<HttpResponseMessage> Download(Guid docId, string hash)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Download))
                {
                    return new HttpResponseMessage(HttpStatusCode.Unauthorized);
                }
                // The hash is checked with IsCharNum before it is used in the query or passed on
                // to ResourceHelper.
                if (!VerifyData.IsCharNum(hash))
                {
                    return new HttpResponseMessage(HttpStatusCode.BadRequest);
                }

                using (RailwayDbDataContext ctx = new RailwayDbDataContext())
                {
                    // A row is found only when both the id and the hash match. A mismatch on
                    // either gives 404.
                    rstb_EquipDocument doc = ctx.rstb_EquipDocument.Where(t => t.equipDocId == docId && t.hash == hash).FirstOrDefault();
                    if (doc == null)
                    {
                        return new HttpResponseMessage(HttpStatusCode.NotFound);
                    }
                    // The stored file is located by the row's hash, not by the document id.
                    HttpResponseMessage res = await ResourceHelper.Download(doc.hash, Request);
                    return res;
                }
            }
            catch (Exception ex)
            {
                // The result of SystemError is not returned; the client receives only 400.
                ResponseHelper.SystemError($"{moduleCode}.Download", ex.Message);
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
        }

        [HttpPost, Route("")]
        public async Task<IHttpActionResult> UploadFiles()
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Add))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                AccountSession user = SessionHelper.GetAccountSession();
                // The posted content is handed to ResourceHelper.Upload along with the caller's
                // account name. The returned dictionary holds the uploaded files under "files" and
                // the other form values under their own keys.
                Dictionary<string, object> dict = await ResourceHelper.Upload(Request.Content, user.accountName);
                if (dict == null || dict.Count == 0)
                {
                    return BadRequest();
                }
                // The "files" key is indexed directly, so if it is absent an exception is thrown
                // and handled by the catch block.
                var files = (List<TaldaFen.Models.sys.uploadFiles>)dict["files"];
                if (files == null || files.Count == 0)
                {
                    return BadRequest();
                }

                // The files are already stored at this point, so every validation failure from
                // here on deletes them with ResourceHelper.Delete before returning.
                if (!dict.ContainsKey("equipId") || dict["equipId"] == null)
                {
                    ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.ErrorByCodeParam(CodeEnum.参数格式不正确, "设备ID"));
                }
                Guid equipId = Guid.Empty;
                // The as cast yields null for a non-string value, which makes TryParse fail. An
                // empty Guid is rejected as well.
                if (!Guid.TryParse(dict["equipId"] as string, out equipId) || equipId == Guid.Empty)
                {
                    ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.ErrorByCodeParam(CodeEnum.参数格式不正确, "设备ID"));
                }
                if (!dict.ContainsKey("equipDocTypeCode") || dict["equipDocTypeCode"] == null)
                {
                    ResourceHelper.Delete(files);
                    return Ok(ResponseHelper.ErrorByCodeParam(CodeEnum.参数格式不正确, "附件类型"));
                }
                string equipDocTypeCode = dict["equipDocTypeCode"] as string;

                // The display name is taken from the cached app dictionary and saved next to the
                // code. An unknown code falls back to a fixed name rather than failing.
                string equipDocTypeName = CacheHelper.GetAppDictValue(AppDictType.EquipDocType, equipDocTypeCode) ?? "未知";
                DateTime? equipDocStartDate = null;
                if (dict.ContainsKey("equipDocStartDate") && dict["equipDocStartDate"] != null)
                {
                    // Both dates are optional. DateTime.Parse uses the current culture, and text
                    // it cannot parse throws into the catch block.
                    equipDocStartDate = DateTime.Parse(dict["equipDocStartDate"].ToString());
                }
                DateTime? equipDocEndDate = null;
                if (dict.ContainsKey("equipDocEndDate") && dict["equipDocEndDate"] != null)
                {
                    equipDocEndDate = DateTime.Parse(dict["equipDocEndDate"].ToString());
                }
                List<rstb_EquipDocument> list = new List<rstb_EquipDocument>();
                // Builds one row per uploaded file, each with a new Guid. All rows share the
                // equipment, the type, the dates and the creator.
                foreach (var file in files)
                {
                    list.Add(new rstb_EquipDocument
                    {      equipDocId = Guid.NewGuid(),
                        hash = file.hash,
                        equipDocName = file.fileName,
                        equipId = equipId,
                        equipDocTypeCode = equipDocTypeCode,
                        equipDocTypeName = equipDocTypeName,
                        equipDocStartDate = equipDocStartDate,
                        equipDocEndDate = equipDocEndDate,
                        createName = user.accountName,
                        createTime = DateTime.Now
                    });
                }
                using (RailwayDbDataContext ctx = new RailwayDbDataContext())
                {
                    // All rows are inserted in one SubmitChanges, so they are committed together.
                    ctx.rstb_EquipDocument.InsertAllOnSubmit(list);
                    ctx.SubmitChanges();

                }
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.UploadFiles", ex.Message));

            }
        }

        [HttpDelete, Route("{docId}")]
        public IHttpActionResult Delete(Guid docId)
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Delete))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext ctx = new RailwayDbDataContext())
                {
                    rstb_EquipDocument info = ctx.rstb_EquipDocument.Where(t => t.equipDocId == docId).FirstOrDefault();
                    if (info == null)
                    {
                        return NotFound();
                    }
                    // The row deletion is only queued here and runs at SubmitChanges together with
                    // the upload-record deletion.
                    ctx.rstb_EquipDocument.DeleteOnSubmit(info);
                    // Only the first upload record with the same hash and isDel equal to 0 is
                    // removed. If none is found, the document row is still deleted.
                    var file = ctx.rstb_sysUpFiles.Where(t => t.hash == info.hash && t.isDel == 0).FirstOrDefault();
                    if(file != null)
                    {
                        ctx.rstb_sysUpFiles.DeleteOnSubmit(file);
                    }
                    ctx.SubmitChanges();
                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception ex)
            {
                // Any failure in lookup or submit is reported as a SystemError body tagged with
                // this method's name.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Delete", ex.Message));
            }
        }
    }
}

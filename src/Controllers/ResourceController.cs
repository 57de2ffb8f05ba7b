/*
 * Serves file download by hash and file upload under api/v1/res, with ResourceHelper doing the
 * storage work. An upload reads the current account from the session and hands the request content
 * and account name to the helper. The helper's list of files then becomes name/hash results. A
 * download returns the response the helper builds unchanged.
 */
using log4net.Plugin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TaldaFen.Common;
using TaldaFen.Filters;
using TaldaFen.Models;
using TaldaFen.Models.sys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

namespace TaldaFen.Controllers
{
    [RoutePrefix("api/v1/res")]
    public class ResourceController : BaseApiController
    {
        /// <summary>
        /// 根据hash值 下载相应的文件
        /// </summary>
        /// <param name="hash"></param>
        /// <returns></returns>
        [HttpGet, Route("{hash}")]
        public async Task<HttpResponseMessage> Get(string hash)
        {
            var res = await ResourceHelper.Download(hash, Request);
            return res;
        }

        /// <summary>
        /// 上传文件
        /// 如果上传成功则返回hash值
        /// </summary>
        [HttpPost, Route("")]
        public async Task<IHttpActionResult> Post()
        {
            try
            {
                var user = SessionHelper.GetAccountSession();
                var dict = await ResourceHelper.Upload(Request.Content, user.accountName);
                // An empty result or a missing files entry is reported as an upload failure, not
                // thrown.
                if (dict.Count == 0 || !dict.ContainsKey("files")) return BadRequest("上传文件失败");

                // The cast expects a List<uploadFiles> under files; any other type throws and
                // lands in the catch below.
                var files = ((List<uploadFiles>)dict["files"]);
                if (files.Count == 0) return BadRequest("上传文件失败");

                // Each file's name and hash are passed to ds in that order.
                var list = files.Select(t => new ds<string, string>(t.fileName, t.hash)).ToList();
                return Ok(list);
            }
            catch (Exception ex)
            {
                // Any exception becomes a 400 that carries its message.
                return BadRequest(ex.Message);
            }
        }
    }
}

/*
 * Stores uploaded files in rstb_sysUpFiles keyed by a hash of their bytes, serves them back as
 * attachments, and deletes rows for an upload. Upload reads a multipart request and returns its
 * form fields plus a list of uploadFiles. It also records in a weak table which of those objects
 * caused a new row, and Delete consults that table so it removes only rows that upload created.
 * Download looks rows up by hash and skips ones flagged as deleted.
 */
using TaldaFen.Models;
using TaldaFen.Models.sys;
using TaldaFen.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;

namespace TaldaFen.Common
{
    /// <summary>
    /// 文件资源操作类
    /// 1)上传：multipart表单中的文件保存到rstb_sysUpFiles，以文件内容的MD5散列值(32位大写十六进制)为键，相同内容只保存一份；
    /// 2)下载：按散列值读取文件，或把给定的字节数组作为附件返回；
    /// 3)删除：删除同一次上传新保存的文件(上传前已有的文件仍被其它单据使用，保留)
    /// </summary>
    public class ResourceHelper
    {
        /// <summary>
        /// 上传结果中由本次上传新插入rstb_sysUpFiles的文件
        /// </summary>
        private static readonly ConditionalWeakTable<uploadFiles, object> storedFiles = new ConditionalWeakTable<uploadFiles, object>();

        /// <summary>
        /// 解析multipart上传内容：文件写入rstb_sysUpFiles，返回表单字段(字段名→字符串值)，
        /// 以及"files"→List&lt;uploadFiles&gt;(每个文件的原始文件名与散列值)。不是multipart内容时返回空字典
        /// </summary>
        /// <param name="content">请求内容</param>
        /// <param name="accountName">上传人</param>
        /// <returns></returns>
        public static async Task<Dictionary<string, object>> Upload(HttpContent content, string accountName)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (!content.IsMimeMultipartContent())
            {
                return dict;
            }

            MultipartMemoryStreamProvider provider = await content.ReadAsMultipartAsync(new MultipartMemoryStreamProvider());
            List<uploadFiles> files = new List<uploadFiles>();
            string fileFolder = DateTime.Now.ToString("yyyy-MM-dd"); //按上传日期归档
            using (RailwayDbDataContext db = new RailwayDbDataContext())
            {
                foreach (HttpContent part in provider.Contents)
                {
                    ContentDispositionHeaderValue disposition = part.Headers.ContentDisposition;
                    // Header values may arrive quoted, so the quotes are trimmed; a part without a
                    // disposition name is stored under the empty key.
                    string name = disposition == null || disposition.Name == null ? string.Empty : disposition.Name.Trim('"');
                    // The encoded FileNameStar is preferred over FileName, and Path.GetFileName
                    // then keeps only the last path segment of whatever the client sent.
                    string fileName = disposition == null ? null : disposition.FileNameStar ?? disposition.FileName;
                    fileName = fileName == null ? string.Empty : Path.GetFileName(fileName.Trim('"'));
                    // A part without a file name is treated as a form field, and a repeated field
                    // name overwrites the earlier value.
                    if (string.IsNullOrEmpty(fileName))
                    {
                        //普通表单字段
                        dict[name] = await part.ReadAsStringAsync();
                        continue;
                    }

                    byte[] bytes = await part.ReadAsByteArrayAsync();
                    string hash = SecurityEncryption.EncodeMD5(bytes);
                    // Files are stored once per content: a known hash reuses its row (restoring one
                    // marked as deleted) instead of inserting a second row with the same key.
                    var row = db.rstb_sysUpFiles.Where(t => t.hash == hash).FirstOrDefault();
                    var file = new uploadFiles
                    {
                        fileName = fileName,
                        fileFullName = string.Format("{0}/{1}", fileFolder, fileName),
                        hash = hash
                    };
                    // The second check covers the same content appearing twice in one request. The
                    // row from the first copy is not yet submitted, so the query can't see it, and
                    // only the first copy is inserted and marked as stored.
                    if (row == null && !files.Any(t => t.hash == hash))
                    {
                        storedFiles.Add(file, null);
                        db.rstb_sysUpFiles.InsertOnSubmit(new rstb_sysUpFiles
                        {
                            hash = hash,
                            fileName = Path.GetFileNameWithoutExtension(fileName),
                            fileExt = Path.GetExtension(fileName).TrimStart('.').ToLower(),
                            fileSize = bytes.LongLength,
                            fileData = bytes,
                            fileFolder = fileFolder,
                            isDel = 0,
                            createTime = DateTime.Now
                        });
                    }
                    else if (row != null && row.isDel != 0)
                    {
                        row.isDel = 0;
                    }

                    files.Add(file);
                    LogHelper.INFO(string.Format("{0}上传文件：{1}[{2}]", accountName, fileName, hash));
                }
                // All inserts and restores are sent in one SubmitChanges after every part has been
                // read.
                db.SubmitChanges();
            }
            // This is set last, so a form field named files is replaced by the file list.
            dict["files"] = files;
            return dict;
        }

        /// <summary>
        /// 按散列值下载文件：找不到(或已删除)返回404
        /// </summary>
        /// <param name="hash">文件散列值</param>
        /// <param name="request">当前请求</param>
        /// <returns></returns>
        public static Task<HttpResponseMessage> Download(string hash, HttpRequestMessage request)
        {
            using (RailwayDbDataContext db = new RailwayDbDataContext())
            {
                var file = db.rstb_sysUpFiles.Where(t => t.hash == hash && t.isDel == 0).FirstOrDefault();
                if (file == null || file.fileData == null)
                {
                    return Task.FromResult(request.CreateResponse(HttpStatusCode.NotFound));
                }
                // The extension is appended only when one was stored; for example, Report plus pdf
                // gives Report.pdf.
                string fileName = string.IsNullOrEmpty(file.fileExt) ? file.fileName : string.Format("{0}.{1}", file.fileName, file.fileExt);
                HttpResponseMessage response = Download(fileName, file.fileData.ToArray());
                response.RequestMessage = request;
                return Task.FromResult(response);
            }
        }

        /// <summary>
        /// 把字节数组作为附件返回，内容类型按文件扩展名确定
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="bytes">文件内容</param>
        /// <returns></returns>
        public static HttpResponseMessage Download(string fileName, byte[] bytes)
        {
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.OK);
            response.Content = new ByteArrayContent(bytes);
            // MimeMapping picks the content type from the file extension, and both the plain and
            // the encoded file name are set so clients that read filename* get the encoded form.
            response.Content.Headers.ContentType = new MediaTypeHeaderValue(MimeMapping.GetMimeMapping(fileName));
            response.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment")
            {
                FileName = fileName,
                FileNameStar = fileName
            };
            return response;
        }

        /// <summary>
        /// 删除上传的文件：只删除Upload为这些上传结果新保存的行
        /// </summary>
        /// <param name="files">文件列表(Upload的上传结果)</param>
        public static void Delete(List<uploadFiles> files)
        {
            // Files that did not create a new row, such as reused or restored ones, are filtered
            // out before any hash reaches the query; an empty list still runs the query and
            // submits nothing.
            List<string> hashes = files.Where(t => storedFiles.TryGetValue(t, out _)).Select(t => t.hash).ToList();
            using (RailwayDbDataContext db = new RailwayDbDataContext())
            {
                var rows = db.rstb_sysUpFiles.Where(t => hashes.Contains(t.hash)).ToList();
                db.rstb_sysUpFiles.DeleteAllOnSubmit(rows);
                db.SubmitChanges();
            }
        }
    }
}

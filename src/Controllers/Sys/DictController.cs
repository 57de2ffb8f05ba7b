/*
 * Serves system dictionary data under api/v1/Dict and builds code/name lists from cached
 * dictionaries. Both HTTP actions check Browse rights on the "Dict" module before reading
 * rstb_sysDictType and rstb_sysDict, and they report exceptions as SystemError payloads with HTTP
 * 200. GetDictByTypeCode reads only from CacheHelper, not the database.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 系统字典控制器
    /// [Api 字典相关]
    /// </summary>
    [RoutePrefix("api/v1/Dict")]
    public class DictController : BaseApiController
    {
        /// <summary>
        /// 模块编码
        /// </summary>
        static readonly string moduleCode = "Dict";


        /// <summary>
        /// 页面初始化
        /// [GET]
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                //用户操作权限
                var action = AccountHandle.ModuleHandle(moduleCode);
                if (action.Contains(RsTag.Browse) == false)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Types are sorted by their own order field, and entries by dictTypeId and then
                // dictOrder. Each entry keeps dictTypeId, which links it to a type in the "types"
                // list.
                using (var db = new RailwayDbDataContext())
                {
                    //字典类型列表
                    var types = db.rstb_sysDictType.OrderBy(t => t.dictTypeOrder).Select(t => new { t.dictTypeId, t.dictTypeName }).ToList();
                    //字典列表
                    var dicts = db.rstb_sysDict.OrderBy(t => t.dictTypeId).ThenBy(t => t.dictOrder).Select(t => new { t.dictTypeId, t.dictCode, t.dictName }).ToList();

                    var retData = new Dictionary<string, object>();
                    retData.Add("action", action);
                    retData.Add("types", types);
                    retData.Add("dicts", dicts);

                    return Ok(ResponseHelper.OkData(retData));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Initialize", moduleCode), ex.Message));
            }
        }




        /// <summary>
        /// 查询列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("")]
        public IHttpActionResult List()
        {
            try
            {
                //用户操作权限
                if (AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse) == false)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                using (var db = new RailwayDbDataContext())
                {
                    //字典列表
                    var dicts = db.rstb_sysDict.OrderBy(t => t.dictTypeId).ThenBy(t => t.dictOrder).ToList();

                    return Ok(ResponseHelper.OkData(dicts));
                }

            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.List", moduleCode), ex.Message));
            }
        }






        /// <summary>
        /// 根据类型编码获取字典
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        [NonAction]
        public static Dictionary<string, List<Dictionary<string, string>>> GetDictByTypeCode(string codes)
        {
            try
            {
                // The result maps each requested code to a list of entries. Each entry is a small
                // map holding "code", "name" and, for document-type codes, "fileExt".
                Dictionary<string, List<Dictionary<string, string>>> retDicts = new Dictionary<string, List<Dictionary<string, string>>>();

                // Codes are split on commas without trimming, so "a, b" looks up " b" with its
                // leading space. A null argument throws here and is rethrown below.
                var arrCodes = codes.Split(',');

                foreach (var item in arrCodes)
                {
                    var dictList = new List<Dictionary<string, string>>();

                    // The match ignores case and must not be at the start: "fooDocType" gives
                    // index 3 and enables the extension lookup, while a code that is exactly
                    // "DocType" gives 0 and does not.
                    bool haveExt = item.ToLower().LastIndexOf("doctype") > 0;

                    var dict = CacheHelper.GetAppDict(item);
                    var dictExt = new Dictionary<string, string>();

                    if (haveExt)
                    {
                        // The companion dictionary is the same code with "FileExt" appended, such
                        // as "fooDocTypeFileExt", and is indexed by the same keys.
                        dictExt = CacheHelper.GetAppDict(item + "FileExt");
                    }

                    // An unknown code gives null here, yet it still gets a result entry holding an
                    // empty list.
                    if (dict != null)
                    {
                        foreach (var key in dict.Keys)
                        {
                            var dictItem = new Dictionary<string, string>();
                            dictItem.Add("code", key);
                            dictItem.Add("name", dict[key]);
                            if (haveExt)
                            {
                                // If the companion lacks this key, the indexer throws, and the
                                // catch below ends the whole call.
                                dictItem.Add("fileExt", dictExt[key]);
                            }
                            dictList.Add(dictItem);
                        }
                    }

                    // A code repeated in the input makes Add throw for the duplicate key, which
                    // also ends the call.
                    retDicts.Add(item, dictList);
                }

                return retDicts;
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(ex.Message);
            }
        }
    }
}

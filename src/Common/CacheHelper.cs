/*
 * Reads system settings, dictionaries and module names from the database once and keeps them in
 * DataCache under fixed keys, and each Get method reads that cache. When a key is missing, the Get
 * methods run the matching Load method and read the cache again. Dictionary types whose id
 * contains "doctype" after its first character get a second cached dictionary of file extensions,
 * under the type id plus "FileExt". GetDictByTypeCode then joins the two into code, name and
 * fileExt rows for clients. Each loader catches and logs its own database errors, so a failed load
 * leaves its cache entry empty or partial.
 */
using TaldaFen.Models;
using TaldaFen.Models.sys;
using TaldaFen.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.Common
{
    /// <summary>
    /// 系统级缓存操作类
    /// 1)向rstb_sysDict表中添加doctype时，需要同时添加doctype+fileext；
    /// 2)加载系统级缓存
    /// 3)向客户端提供
    /// </summary>
    public class CacheHelper
    {    
        /// <summary>
        /// 加载系统缓存
        /// </summary>
        public static void LoadSystemAllCache()
        {
            // Each of the three loads has its own try block, so a failure in one does not stop the
            // next from running.
            CacheHelper.LoadAppSetting();//加载系统配置信息

            CacheHelper.LoadAppDict();//加载系统字典和导出文件格式信息
            
            CacheHelper.LoadModule();//加载系统模块列表
        }
        /// <summary>
        /// 加载系统配置项
        /// </summary>
        public static void LoadAppSetting()
        {
            appSetting  app = new appSetting();     
            try
            {
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Only rows whose configType is "system" are read, and a key that is not
                    // matched in the switch is ignored.
                    List<TaldaFen.Models.rstb_sysAppSetting> models=db.rstb_sysAppSetting.Where(t => t.configType == "system").ToList();
                    foreach (TaldaFen.Models.rstb_sysAppSetting item in models)
                    {
                        // A flag is true only when configValue is exactly "1". A null configValue
                        // on a flag row throws, which skips the remaining rows and goes straight
                        // to the log in the catch.
                        switch (item.configKey)
                        {
                            case "SiteName"://站点名称
                                app.SiteName = item.configValue;
                                break;
                            case "EquipAutoVerify"://仪器设备自动审核
                                app.EquipAutoVerify = item.configValue.Equals("1") ? true : false;
                                break;
                            case "TestPersonAutoVerify"://试验人员自动审核
                                app.TestPersonAutoVerify = item.configValue.Equals("1") ? true : false;
                                break;
                            case "PlanAutoVerify"://试验自动审核
                                app.PlanAutoVerify = item.configValue.Equals("1") ? true : false;
                                break;
                            case "PlanAutoAccept"://任务自动受理
                                app.PlanAutoAccept = item.configValue.Equals("1") ? true : false;
                                break;
                            case "PushAppKey":
                                app.PushAppKey = item.configValue;
                                break;
                            case "PushSecret":
                                string secret = string.Empty;
                                try
                                {
                                    if (!string.IsNullOrWhiteSpace(item.configValue))
                                    {
                                        // If decryption throws, PushSecret keeps the empty string
                                        // and the other settings still load.
                                        secret = SecurityEncryption.DESDecrypt(item.configValue);
                                    }
                                }
                                catch { }
                                app.PushSecret = secret;
                                break;
                            case "PushAPNs":
                                app.PushAPNs = item.configValue.Equals("1") ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }            
            catch (Exception ex)
            {
                LogHelper.ErrorInsert(string.Format("加载系统配置信息：{0}", ex.Message));
            }
            // This line runs even after a logged failure, so the cache then holds whatever fields
            // were set before the error. GetAppSetting will not reload it while that entry exists.
            DataCache.SetCache("AppSetting", app);
        }
        /// <summary>
        /// 获取系统设置项
        /// </summary>
        /// <returns></returns>
        public static appSetting GetAppSetting()
        {
            object obj = DataCache.GetCache("AppSetting");
            if (obj == null)
            {
                // A second null read after reloading returns null, because casting null to
                // appSetting does not throw.
                LoadAppSetting();
                obj = DataCache.GetCache("AppSetting");
            }
            return (appSetting)obj;
        }
        /// <summary>
        /// 加载系统字典
        /// 用于客户端加载字典和导出用的字段信息：如果表下有filepath字段，那么需要查找相关字段的名称
        /// </summary>
        public static void LoadAppDict()
        {
            try
            {
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    List<rstb_sysDictType> dictTypes = db.rstb_sysDictType.OrderBy(t => t.dictTypeOrder).ToList();
                    string dictName = string.Empty;
                    Dictionary<string, string> dict=new Dictionary<string,string>();
                    if (dictTypes.Count > 0)
                    {
                        List<rstb_sysDict> dictSubs = db.rstb_sysDict.OrderBy(t => t.dictTypeId).ThenBy(t => t.dictOrder).ToList();
                        foreach(rstb_sysDictType item in dictTypes)
                        {
                            // The match must start after index 0, so "TransportDocType" (index 9)
                            // counts as a document type but a type id of just "DocType" (index 0)
                            // does not.
                            bool flag = item.dictTypeId.ToLower().LastIndexOf("doctype") > 0;
                            Dictionary<string, string> dictFileExt = new Dictionary<string, string>();
                            dict = new Dictionary<string, string>();
                            // All dictionary rows are scanned once for each type. The same pass
                            // also collects the rows of the "FileExt" companion type.
                            foreach (rstb_sysDict model in dictSubs)
                            {                                
                                if (model.dictTypeId.Equals(item.dictTypeId))
                                {
                                    // Add throws on a repeated dictCode within one type. The catch
                                    // then stops the whole load, so types after that one are not
                                    // cached.
                                    dict.Add(model.dictCode, model.dictName);
                                }
                                if(flag && model.dictTypeId.Equals(item.dictTypeId+"FileExt"))
                                {
                                    dictFileExt.Add(model.dictCode, model.dictName);
                                }
                            }
                            // The key is upper-cased, so type lookups ignore case. For example,
                            // "TransportDocType" is cached as "APPDICT::TRANSPORTDOCTYPE", and
                            // GetAppDict("transportdoctype") finds it.
                            dictName=string.Format("AppDict::{0}",item.dictTypeId).ToUpper();
                            DataCache.SetCache(dictName, dict);
                            if(flag){
                                dictName = string.Format("AppDict::{0}FileExt", item.dictTypeId).ToUpper();
                                DataCache.SetCache(dictName, dictFileExt);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ERROR("缓存系统字典出错啦！", ex);
            }

        }
        /// <summary>
        /// 获取指定类型的系统字典
        /// </summary>
        /// <param name="dictType"></param>
        /// <returns>
        /// 正式模式：
        /// {
        ///    "abc":"abc111","bcd":"bcd222"
        /// }
        /// 文件格式字典：
        /// {
        ///    "abc":".doc","bcd":".docx"
        /// }
        /// </returns>
        public static Dictionary<string, string> GetAppDict(string dictType)
        {
            // A null or blank type returns null without reading the cache.
            if (dictType == null || dictType.Trim().Length == 0)
            {
                return null;
            }
            string dictName=string.Format("AppDict::{0}", dictType).ToUpper();
            object dict= DataCache.GetCache(dictName);
            if (dict == null)
            {
                // An unknown type never gets a cache entry, so every request for it reloads all
                // dictionaries from the database.
                LoadAppDict();
                dict = DataCache.GetCache(dictName);
            }
            if (dict != null)
            {
                return (Dictionary<string, string>)dict;
            }
            return null;
        }
        /// <summary>
        /// 获取指定类型和code的value值
        /// </summary>
        /// <param name="dictType"></param>
        /// <param name="dictCode"></param>
        /// <returns></returns>
        public static string GetAppDictValue(string dictType, string dictCode)
        {
            Dictionary<string, string> dict = CacheHelper.GetAppDict(dictType);
            // Returns null both when the type is missing and when the code is missing. A null
            // dictCode makes ContainsKey throw.
            if (dict == null || !dict.ContainsKey(dictCode))
            {
                return null;
            }
            return dict[dictCode];

        }
        /// <summary>
        /// 根据codes获取相应的字典
        /// </summary>
        /// <param name="codes"></param>
        /// <returns>
        /// {
	    ///    "TransportFileExt":[{"code":"1","name":"rar"},{"code":"2","name":"zip"}]
        /// }
        /// </returns>
        public static Dictionary<string, List<Dictionary<string, string>>> GetDictByTypeCode(string codes)
        {
            Dictionary<string, List<Dictionary<string, string>>> results = new Dictionary<string, List<Dictionary<string, string>>>();
            // codes must not be null. Parts are not trimmed, so "a, b" looks up " b".
            string[] arr = codes.Split(',');
            foreach (string key in arr)
            {
                List<Dictionary<string, string>> dicts = new List<Dictionary<string, string>>();
                bool isDocType = key.ToLower().LastIndexOf("doctype")>0;//如果是文档类型；需要返回：fileExt值
                // An unknown type still gets an entry in the result, holding an empty list.
                Dictionary<string, string> dictFile = CacheHelper.GetAppDict(key);
                Dictionary<string, string> dictExt = new Dictionary<string, string>();
                if (isDocType)
                {
                    dictExt = CacheHelper.GetAppDict(key + "FileExt");
                }
                if (dictFile != null)
                {
                    foreach (string t in dictFile.Keys)
                    {
                        Dictionary<string, string> d = new Dictionary<string, string>();
                        d.Add("code", t);
                        d.Add("name", dictFile[t]);
                        if (isDocType)
                        {
                            // Every code of a document type must also exist in its FileExt
                            // dictionary. If a code is missing, or the FileExt dictionary was
                            // never cached, this line throws.
                            d.Add("fileExt", dictExt[t]);
                        }
                        dicts.Add(d);
                    }
                }
                // A type repeated in codes makes Add throw.
                results.Add(key, dicts);
            }
            return results;
        }
        /// <summary>
        /// 加载所有模块列表
        /// </summary>
        public static void LoadModule()
        {
            try
            {
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Only the code and name columns are fetched.
                    var res = (from t in db.rstb_sysModule select new { t.moduleCode, t.moduleName }).ToList();
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    foreach (var item in res)
                    {
                        // When module codes repeat, the first name read is kept.
                        if (!dict.ContainsKey(item.moduleCode)) dict.Add(item.moduleCode, item.moduleName);
                    }
                    // The cache is only set on success, so after a failure the key stays empty and
                    // GetModuleDict retries the load on its next call.
                    DataCache.SetCache("ModuleDictCache", dict);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ERROR("缓存系统模块列表出错啦！", ex);
            }
        }
        /// <summary>
        /// Errors are caught here and an empty dictionary is returned in their place, so callers
        /// never have to handle a null.
        /// </summary>
        public static Dictionary<string, string> GetModuleDict()
        {
            try
            {
                object obj = DataCache.GetCache("ModuleDictCache");
                if (obj == null)
                {
                    LoadModule();
                    obj = DataCache.GetCache("ModuleDictCache");
                }
                // If loading failed, an empty dictionary is returned, so GetModuleNameByCode gives
                // its placeholder name.
                return (Dictionary<string, string>)obj ?? new Dictionary<string, string>();
            }
            catch
            {
                return new Dictionary<string, string>();
            }
        }
        public static string GetModuleNameByCode(string moduleCode)
        {
            Dictionary<string, string> dict = GetModuleDict();
            // moduleCode must not be null, because ContainsKey throws on null outside the try
            // block in GetModuleDict.
            if (dict.ContainsKey(moduleCode))
            {
                return dict[moduleCode];
            }
            // Unknown codes get the fixed display name "未知" rather than null.
            return "未知";
        }
    }
}

/*
 * Wraps the process-wide ASP.NET HttpRuntime.Cache behind static get, set and clear calls keyed by
 * string, so every request in the application reads and writes the same entries. The runtime can
 * evict entries at any time, so callers must treat a null from GetCache as a miss and reload.
 */
using System;
using System.Xml.Linq;
using System.Web;
using System.Web.Caching;
namespace TaldaFen.Utility
{
    /// <summary>
    /// 缓存数据处理
    /// </summary>
    public class DataCache
    {
        /// <summary>
        /// 得到数据缓存
        /// </summary>
        /// <param name="CacheKey"></param>
        /// <returns></returns>
        public static object GetCache(string CacheKey)
        {
            Cache objCache = HttpRuntime.Cache;
            return objCache[CacheKey];
        }
        /// <summary>
        /// 设置数据缓存
        /// </summary>
        /// <param name="CacheKey"></param>
        /// <param name="objObject"></param>
        public static void SetCache(string CacheKey, object objObject)
        {
            Cache objCache = HttpRuntime.Cache;
            objCache.Insert(CacheKey, objObject);
        }
        /// <summary>
        /// 设置数据缓存
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            // ASP.NET's Cache rejects an entry that has both an absolute and a sliding expiration,
            // so one of them must be Cache.NoAbsoluteExpiration or Cache.NoSlidingExpiration.
            objCache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
        }
        /// <summary>
        /// 清除缓存
        /// </summary>
        /// <param name="CacheKey"></param>
        public static void ClearCache(string CacheKey)
        {
            Cache objCache = HttpRuntime.Cache;
            if (objCache[CacheKey] != null)
                objCache.Remove(CacheKey);
        }
    }
}

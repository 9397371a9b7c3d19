/*
 * Wraps the process-wide ASP.NET cache, reached through HttpRuntime.Cache, with static helpers to
 * read, insert, remove and list entries. Every method fetches HttpRuntime.Cache again, so all
 * callers share one store and this class keeps no state of its own. Keys are strings and values
 * come back as object, so callers must cast. RemoveAllCache and ShowAllCache both walk the cache
 * enumerator to collect keys, and RemoveAllCache then removes each one.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Caching;

namespace RenroNex.Helper
{
    /// <summary>
    /// 说明：Cache的相关操作，包括Add、Remove和Clear。
    /// </summary>
    public static class Cache
    {
        /// <summary>
        /// 取得Cache中项目CacheKey的Value值。
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            // The indexer returns null when no entry has this key, for example after the entry has
            // expired or been removed.
            return objCache[CacheKey];
        }

        /// <summary>
        /// 将CacheKey项目及值Value添加到Cache中。
        /// </summary>
        /// <param name="CacheKey">Cache中的项目</param>
        /// <param name="objObject">Value值</param>
        public static void SetCache(string CacheKey, object objObject)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            // Insert replaces any existing entry with the same key. With no expiry arguments, the
            // entry stays until it is removed or evicted.
            objCache.Insert(CacheKey, objObject);
        }

        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            // A null dependency leaves the entry governed only by the two expiry arguments.
            // ASP.NET rejects a real absolute time combined with a non-zero sliding span, so one
            // of them should be Cache.NoAbsoluteExpiration or Cache.NoSlidingExpiration.
            objCache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
        }

        /// <summary>
        /// 移除指定的Cache项目
        /// </summary>
        /// <param name="CacheKey"></param>
        public static void RemoveOneCache(string CacheKey)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            objCache.Remove(CacheKey);
        }

        /// <summary>
        /// 移除全部Cache项目
        /// </summary>
        public static void RemoveAllCache()
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            IDictionaryEnumerator CacheEnum = objCache.GetEnumerator();
            if (objCache.Count > 0)
            {
                // Keys are copied into a list first and removed only after enumeration ends, so
                // the cache is not changed while its enumerator is walking it.
                ArrayList list = new ArrayList();
                while (CacheEnum.MoveNext())
                {
                    list.Add(CacheEnum.Key);
                }
                foreach (string key in list)
                {
                    objCache.Remove(key);
                }
            }
        }

        /// <summary>
        /// 获取Cache项目
        /// </summary>
        /// <returns></returns>
        public static ArrayList ShowAllCache()
        {
            ArrayList list = new ArrayList();
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            if (objCache.Count > 0)
            {
                IDictionaryEnumerator CacheEnum = objCache.GetEnumerator();
                while (CacheEnum.MoveNext())
                {
                    // Only keys are collected, not values. The result is an empty list when the
                    // cache holds nothing.
                    list.Add(CacheEnum.Key);
                }
            }
            return list;
        }
    }
}

/*
 * Provides permission-checked HTTP endpoints under api/v1/AppCache that reload cached application
 * data through CacheHelper: the full system cache, app settings, dictionaries or modules. Each
 * reload requires only the Browse tag for the AppCache module, the same tag Initialize checks
 * before returning the caller's action list. Results and exceptions alike come back as HTTP 200
 * with a ResponseHelper body.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 缓存
    /// </summary>
    [RoutePrefix("api/v1/AppCache")]
    public class AppCacheController : ApiController
    {
        //模块编号与名称
        private static readonly string moduleCode = "AppCache";
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                var action = AccountHandle.ModuleHandle(moduleCode);
                if (!action.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                // The caller's tag list goes out under the key action, so the caller learns which
                // operations of this module it holds.
                var dataS = new Dictionary<string, List<string>>();
                dataS.Add("action", action);
                return Ok(ResponseHelper.OkData(dataS));
            }
            catch (Exception e)
            {
                // Exceptions are not rethrown; the message becomes a system error tagged AppCache
                // plus the method name.
                return Ok(ResponseHelper.SystemError($"{moduleCode }.Initialize",e.Message));
            }
        }

        /// <summary>
        /// 更新系统配置
        /// </summary>
        /// <returns></returns>
        [HttpPut]
        [Route("System")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateAllCache()
        {
            try
            {
                // Reloading needs only Browse, not an edit tag, so any caller allowed to open this
                // module can refresh the cache.
                if (!AccountHandle.ValidationModuleHandle(moduleCode,RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                // Calls CacheHelper.LoadSystemAllCache in one step; the three endpoints below each
                // call a single narrower loader.
                CacheHelper.LoadSystemAllCache();
                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.UpdateAllCache",e.Message));
            }
        }

        /// <summary>
        /// Reloads the app settings alone through CacheHelper.LoadAppSetting, behind the same
        /// Browse check as the full reload.
        /// </summary>
        [HttpPut]
        [Route("Config")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateConfigCache()
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // 加载配置
                CacheHelper.LoadAppSetting();

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.UpdateConfigCache", e.Message));
            }
        }

        /// <summary>
        /// Reloads the dictionary data alone through CacheHelper.LoadAppDict, behind the same
        /// Browse check.
        /// </summary>
        [HttpPut]
        [Route("Dict")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateDictCache()
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // 加载字典
                CacheHelper.LoadAppDict();

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.UpdateDictCache", e.Message));
            }
        }

        /// <summary>
        /// Reloads the module data alone through CacheHelper.LoadModule, behind the same Browse
        /// check.
        /// </summary>
        [HttpPut]
        [Route("Module")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateModuleCache()
        {
            try
            {
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                // 加载模块
                CacheHelper.LoadModule();

                return Ok(ResponseHelper.Ok());
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode }.UpdateModuleCache", e.Message));
            }
        }
    }
}

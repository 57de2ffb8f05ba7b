/*
 * Exposes the application settings table over Web API under api/v1/AppSetting through three calls:
 * one reports the caller's permission tags for the AppSetting module, one lists the settings
 * sorted by configOrder, and one updates a single setting. Each call first checks a permission tag
 * through AccountHandle. Each call also turns any exception into a SystemError response labelled
 * with the module code. Update writes through a LINQ to SQL data context and hands the recorded
 * value changes to LogHelper.AppSetting once the save has succeeded.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using TaldaFen.Models.sys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 系统设置（系统设置模块）
    /// </summary>
    [RoutePrefix("api/v1/AppSetting")]
    public class AppSettingController : BaseApiController
    {
        /// <summary>
        /// 该模块的代码
        /// </summary>
        private static readonly string moduleCode = "AppSetting";

        /// <summary>
        /// 本模块的入口，返回相关权限等信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            try
            {
                //判断菜单
                List<string> tags = AccountHandle.ModuleHandle(moduleCode);
                // Without the Browse tag the caller gets a no-authority response; otherwise the
                // whole tag list is returned under the key "action", so the client can tell which
                // operations to offer.
                if (!tags.Contains(RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());
                Dictionary<string, List<string>> authDic = new Dictionary<string, List<string>>
                {
                    { "action", tags }
                };

                return Ok(ResponseHelper.OkData(authDic));
            }
            catch (Exception e)
            {
                // Failures still come back as HTTP 200, with the method label and the exception
                // message carried in the response body.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Initialize", e.Message));
            }
        }

        /// <summary>
        /// 列表数据
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("")]
        public IHttpActionResult List()
        {
            try
            {
                //判断菜单
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // Settings are read in configOrder order.
                    var query = db.rstb_sysAppSetting.OrderBy(t => t.configOrder);

                    var entitys = query.ToList();

                    // Unlike the other calls, the list is returned as the bare entity list, with
                    // no ResponseHelper wrapper.
                    return Ok(entitys);
                }
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.List", e.Message));
            }
        }

        /// <summary>
        /// 编辑规则
        /// </summary>
        /// <param name="entity">系统参数</param>
        /// <returns></returns>
        [HttpPut]
        [Route("")]
        public IHttpActionResult Update([FromBody]rstb_sysAppSetting entity)
        {
            try
            {
                //判断菜单
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Edit))
                    return Ok(ResponseHelper.NoAuthority());

                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    // The stored row must match both configId and configKey. A request with a
                    // known id but a different key therefore gets NotFound instead of renaming the
                    // key.
                    var model = db.rstb_sysAppSetting.Where(t => t.configId == entity.configId && t.configKey == entity.configKey).FirstOrDefault();

                    if (model == null)
                        return NotFound();

                    List<opEditLog> logs = new List<opEditLog>();
                    // Only a change of configValue produces a log entry. The entry is built before
                    // the assignment, so prevValue still holds the stored value. The static
                    // object.Equals used here treats two nulls as equal and tolerates a null on
                    // either side.
                    if (!Equals(entity.configValue, model.configValue))
                    {
                        opEditLog log = new opEditLog()
                        {
                            key = model.configKey,
                            prevValue = model.configValue,
                            afterValue = entity.configValue
                        };
                        model.configValue = entity.configValue;
                        logs.Add(log);
                    }

                    // Order and description changes are applied without any log entry.
                    if (!entity.configOrder.Equals(model.configOrder))
                    {
                        model.configOrder = entity.configOrder;
                    }

                    if (!Equals(entity.configDescription, model.configDescription))
                    {
                        model.configDescription = entity.configDescription;
                    }

                    // The save runs even when no field differs. Logging comes after the save, so
                    // only persisted changes are passed on, and the list passed may be empty.
                    db.SubmitChanges();

                    //记录日志
                    LogHelper.AppSetting(logs);

                    return Ok(ResponseHelper.Ok());
                }
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError($"{moduleCode}.Edit", e.Message));
            }
        }
    }
}

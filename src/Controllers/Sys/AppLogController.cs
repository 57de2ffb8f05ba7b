/*
 * Exposes the application log table under api/v1/AppLog to users with Browse rights on the
 * "AppLog" module. Each action checks those rights through AccountHandle and returns a
 * no-authority payload when they are missing. Otherwise it reads rstb_sysAppLog through a
 * per-request RailwayDbDataContext, newest logId first, and maps the rows to AppLogViewModel.
 * Every outcome, failures included, is sent with HTTP 200, and the ResponseHelper payload carries
 * the kind of result.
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
    /// 系统操作日志控制器
    /// </summary>
    [RoutePrefix("api/v1/AppLog")]
    public class AppLogController : BaseApiController
    {
        /// <summary>
        /// 模块编码
        /// </summary>
        static readonly string moduleCode = "AppLog";


        /// <summary>
        /// 页面初始化
        /// [GET]
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            // Any exception is caught below and reported as a SystemError payload tagged with the
            // module code and action name, such as "AppLog.Initialize", rather than as an HTTP
            // error status.
            try
            {
                //用户操作权限
                var action = AccountHandle.ModuleHandle(moduleCode);
                // The user's action list for this module is fetched once. It is used for the
                // Browse check and then returned unchanged in the "action" entry.
                if (action.Contains(RsTag.Browse) == false)
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                var retPage = new Dictionary<string, List<string>>()
                {
                    { "action", action}
                };

                return Ok(ResponseHelper.OkData(retPage));

            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Initialize", moduleCode), ex.Message));
            }
        }



        /// <summary>
        /// 分页查询
        ///  [GET]
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<AppLogViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]PageParamModel param)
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
                    // pageIndex is 1-based: with pageSize 20 and pageIndex 3, the query skips 40
                    // rows and takes 20, giving the 41st to 60th newest entries. Ordering comes
                    // before Skip and Take, so the window is cut from the newest-first sequence.
                    var retDatas = db.rstb_sysAppLog.OrderByDescending(t => t.logId).Skip((param.pageSize * (param.pageIndex - 1))).Take(param.pageSize).Select(t => new AppLogViewModel
                    {
                        id = t.logId,
                        type = t.logTypeName,
                        log = t.logInfo,
                        time = t.logTime,
                    }).ToList();

                    // The total counts every row in the table, regardless of the page window.
                    var totalCount = db.rstb_sysAppLog.Count();

                    // This is a template with two placeholders, passed to the list model along
                    // with the total, page size and page index.
                    string routes = "/api/v1/AppLog/{0}/{1}/ListByPage";

                    return Ok(ResponseHelper<List<AppLogViewModel>>.OkListData(new returnOkListModel<List<AppLogViewModel>>(totalCount, param.pageSize, param.pageIndex, routes, retDatas)));

                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.ListByPage", moduleCode), ex.Message));
            }
        }


        /// <summary>
        /// 最新100条
        ///  [GET]
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("ListByTop100")]
        [ResponseType(typeof(returnOkModel<List<AppLogViewModel>>))]
        public IHttpActionResult TopList100()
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
                    // Same query and mapping as ListByPage, fixed to the first 100 rows. Fewer
                    // rows come back when the table holds fewer, and no total is computed.
                    var retDatas = db.rstb_sysAppLog.OrderByDescending(t => t.logId).Skip(0).Take(100).Select(t => new AppLogViewModel
                    {
                        id = t.logId,
                        type = t.logTypeName,
                        log = t.logInfo,
                        time = t.logTime,
                    }).ToList();

                    return Ok(ResponseHelper<List<AppLogViewModel>>.OkData(retDatas));

                }

            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.TopList100", moduleCode), ex.Message));
            }
        }
    }
}

/*
 * Exposes the system authority table in two ways: an HTTP GET endpoint that returns every
 * rstb_sysAuthority row to callers who hold Browse on the "Authority" module, and a static helper,
 * excluded from routing, that reshapes the same table into tag/name dictionaries for other server
 * code. Each call opens and disposes its own data context.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 系统权限。
    /// </summary>
    [RoutePrefix("api/v1/Authority")]
    public class AuthorityController : BaseApiController
    {
        /// <summary>
        /// Module code checked against the caller's rights and used as the prefix of error
        /// locations such as "Authority.List".
        /// </summary>
        static readonly string moduleCode = "Authority";

        /// <summary>
        /// Authority的GET列表接口。
        /// </summary>
        /// <returns>响应HTTP Action结果</returns>
        [HttpGet]
        [Route("")]
        [ResponseType(typeof(returnOkModel<List<rstb_sysAuthority>>))]
        public IHttpActionResult List()
        {
            try
            {
                // The permission check runs before the query, so a caller without Browse gets the
                // no-authority payload and the database is never touched.
                if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }
                using (RailwayDbDataContext rwdb = new RailwayDbDataContext())
                {
                    var dataList = rwdb.rstb_sysAuthority.ToList();
                    return Ok(ResponseHelper<List<rstb_sysAuthority>>.OkData(dataList));
                }
            }
            catch (Exception ex)
            {
                // Failures are still sent with HTTP 200, and the error travels in the response
                // body.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.List", ex.Message));
            }
        }

        /// <summary>
        /// Authority的GET列表接口。
        /// </summary>
        /// <returns>响应HTTP Action结果</returns>
        [NonAction]
        public static List<Dictionary<string, string>> ListByDict()
        {
            try
            {
                var resDictList = new List<Dictionary<string, string>>();
                using (RailwayDbDataContext rwdb = new RailwayDbDataContext())
                {
                    // Only the two needed columns are projected, and each row then becomes a
                    // dictionary with the keys "tag" and "name". An empty table yields an empty
                    // list.
                    var dataList = rwdb.rstb_sysAuthority.Select(t => new { t.authorityTag, t.authorityName }).ToList();
                    foreach (var item in dataList)
                    {
                        resDictList.Add(new Dictionary<string, string>()
                        {
                            { "tag" ,item.authorityTag},
                            {"name",item.authorityName }
                        });
                    }
                }
                return resDictList;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}

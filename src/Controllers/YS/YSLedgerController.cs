/*
 * Serves the YS ledger of a project. One call returns the caller's permission tags for the module.
 * The other returns the project's ledger rows, fetched through the data layer after a
 * project-scoped browse check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using TaldaFen.Common;
using TaldaFen.DAL;
using TestLedger = TaldaFen.DAL.TestLedger;

namespace TaldaFen.Controllers.YS
{
    /// <summary>
    /// YS台账
    /// </summary>
    [RoutePrefix("api/v1/YSLedger")]
    public class YSLedgerController : BaseApiController
    {
        /// <summary>
        /// moduleCode keys both permission lookups in this controller.
        /// </summary>
        private static readonly string moduleCode = "YSLedger";
        /// <summary>
        /// 模块初始化
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            // Tags are looked up by module code alone, so the route's projectId plays no part
            // here, whereas TList checks browse rights against the project.
            var tags = AccountHandle.ModuleHandle(moduleCode);
            if (!tags.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // Only the tag set is returned, under "action", as the ledger module has no
            // dictionaries to load.
            var dicts = new Dictionary<string, object>
            {
                { "action", tags }
            };

            return Ok(ResponseHelper.OkData(dicts));
        }

        /// <summary>
        /// 台账信息
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/TList")]
        [ResponseType(typeof(returnOkModel<List<TTestLedger>>))]
        public IHttpActionResult TList([FromUri]Guid projectId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            // TestLedger resolves to the DAL class through the using alias. YSLedger returns the
            // ledger entries for the given project.
            var dalT = new TestLedger();
            var list = dalT.YSLedger(projectId);
            
            return Ok(ResponseHelper<List<TTestLedger>>.OkData(list));
        }
    }
}

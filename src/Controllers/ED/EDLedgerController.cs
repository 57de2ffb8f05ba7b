/*
 * Provides the EDLedger test-ledger page endpoints. Initialize returns the module-level action
 * list once Browse is present in it, and TList returns the project's T ledger built by
 * TestLedger.EDLedger. Both refuse with CustomAuthorityException when Browse is missing, with
 * TList checking it for the given project.
 */
using TaldaFen.Common;
using TaldaFen.DAL;
using TestLedger = TaldaFen.DAL.TestLedger;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.ED
{
    /// <summary>
    /// EDLedger测试台账管理服务接口
    /// </summary>
    [RoutePrefix("api/v1/EDLedger")]
    public class EDLedgerController : BaseApiController
    {
        /// <summary>
        /// Shared by both endpoints for their permission lookups.
        /// </summary>
        private static readonly string moduleCode = "EDLedger";

        /// <summary>
        /// EDLedger测试台账管理页面的初始化，返回当前用户权限。
        /// </summary>
        /// <param name="projectId">测试项目ID</param>
        /// <returns>权限集合</returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            List<string> action = AccountHandle.ModuleHandle(moduleCode);
            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            // Only the action list is returned here; the page gets no dictionaries or other setup
            // data from this call.
            Dictionary<string, object> result = new Dictionary<string, object>
            {
                { "action", action }
            };
            return Ok(ResponseHelper.OkData(result));
        }

        /// <summary>
        /// EDLedger测试台账管理，返回台账列表。
        /// </summary>
        /// <param name="projectId">测试项目ID</param>
        /// <returns>台账列表。</returns>
        [HttpGet]
        [Route("{projectId}/TList")]
        [ResponseType(typeof(returnOkModel<List<TTestLedger>>))]
        public IHttpActionResult TList([FromUri]Guid projectId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            TestLedger dal = new TestLedger();
            // The list comes back as built by the data layer and is wrapped in the standard ok
            // envelope without further filtering or sorting here.
            List<TTestLedger> result = dal.EDLedger(projectId);
            return Ok(ResponseHelper<List<TTestLedger>>.OkData(result));
        }

    }
}

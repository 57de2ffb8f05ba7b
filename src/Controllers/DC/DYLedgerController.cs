/*
 * Exposes read-only HTTP endpoints for the DYLedger module. Initialize returns the caller's
 * permitted actions, and two list calls return the Q and D ledgers of one test project. Each list
 * call first checks Browse permission for the given project under the shared module code, and
 * throws CustomAuthorityException when it is missing. It then creates a fresh TestLedger
 * data-access object and wraps the returned list in the standard ok envelope. Initialize also
 * requires Browse, but reads its action list from the module code without the project.
 */
using TaldaFen.Common;
using TaldaFen.DAL;
using TestLedger = TaldaFen.DAL.TestLedger;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.DC
{
    /// <summary>
    /// DYLedger台账管理服务接口
    /// </summary>
    [RoutePrefix("api/v1/DYLedger")]
    public class DYLedgerController : BaseApiController
    {
        /// <summary>
        /// Module code shared by every permission lookup in this controller, both the module-level
        /// action list and the per-project checks.
        /// </summary>
        private static readonly string moduleCode = "DYLedger";

        /// <summary>
        /// DYLedger台账管理页面的初始化，返回当前用户权限。
        /// </summary>
        /// <param name="projectId">测试项目ID</param>
        /// <returns>权限集合</returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            // The whole action list, not just Browse, is sent back under the key action; Browse
            // only decides whether the call succeeds at all.
            List<string> action = AccountHandle.ModuleHandle(moduleCode);
            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            Dictionary<string, object> result = new Dictionary<string, object>
            {
                { "action", action }
            };
            return Ok(ResponseHelper.OkData(result));
        }

        /// <summary>
        /// DYLedger测试台账管理，返回Q台账列表。
        /// </summary>
        /// <param name="projectId">测试项目ID</param>
        /// <returns>台账列表。</returns>
        [HttpGet]
        [Route("{projectId}/QList")]
        [ResponseType(typeof(returnOkModel<List<QWZXLedger>>))]
        public IHttpActionResult QList([FromUri]Guid projectId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            // A new data-access object is created per request, so nothing is kept between calls.
            TestLedger dal = new TestLedger();
            List<QWZXLedger> result = dal.QDYLedger(projectId);
            return Ok(ResponseHelper<List<QWZXLedger>>.OkData(result));
        }

        /// <summary>
        /// DYLedger测试台账管理，返回D台账列表。
        /// </summary>
        /// <param name="projectId">测试项目ID</param>
        /// <returns>台账列表。</returns>
        [HttpGet]
        [Route("{projectId}/DList")]
        [ResponseType(typeof(returnOkModel<List<DDYLedger>>))]
        public IHttpActionResult DList([FromUri]Guid projectId)
        {
            // Same Browse check as QList, so either list can be refused on its own for a project
            // the caller cannot browse.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            TestLedger dal = new TestLedger();
            List<DDYLedger> result = dal.DDYLedger(projectId);
            return Ok(ResponseHelper<List<DDYLedger>>.OkData(result));
        }
    }
}

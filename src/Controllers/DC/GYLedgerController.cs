/*
 * Serves the GYLedger module over HTTP with the same pattern as the other ledger controllers.
 * Initialize checks Browse on the module-level action list and returns that list. QList checks
 * Browse for the given project before loading the Q ledger through a new TestLedger object. A
 * missing permission ends the request with CustomAuthorityException rather than an empty list.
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
    /// GYLedger台账管理服务接口
    /// </summary>
    [RoutePrefix("api/v1/GYLedger")]
    public class GYLedgerController : BaseApiController
    {
        /// <summary>
        /// Module code that keys both the action list in Initialize and the per-project permission
        /// check in QList.
        /// </summary>
        private static readonly string moduleCode = "GYLedger";

        /// <summary>
        /// GYLedger台账管理页面的初始化，返回当前用户权限。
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
            Dictionary<string, object> result = new Dictionary<string, object>
            {
                { "action", action }
            };
            return Ok(ResponseHelper.OkData(result));
        }

        /// <summary>
        /// GYLedger测试台账管理，返回台账列表。
        /// </summary>
        /// <param name="projectId">测试项目ID</param>
        /// <returns>台账列表。</returns>
        [HttpGet]
        [Route("{projectId}/QList")]
        [ResponseType(typeof(returnOkModel<List<QGYLedger>>))]
        public IHttpActionResult QList([FromUri]Guid projectId)
        {
            // Permission is checked against this project, so the ledger is loaded only after
            // access to that project is confirmed.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            TestLedger dal = new TestLedger();
            List<QGYLedger> result = dal.QGYLedger(projectId);
            return Ok(ResponseHelper<List<QGYLedger>>.OkData(result));
        }
    }
}

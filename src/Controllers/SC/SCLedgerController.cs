/*
 * Serves the quality-inspection ledger for one project, behind the SCLedger module's permissions.
 * Initialize returns the caller's allowed actions for the module. QList checks browse permission
 * for the given project and then returns that project's ledger rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using TaldaFen.Common;
using TaldaFen.DAL;
using TestLedger = TaldaFen.DAL.TestLedger;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;

namespace TaldaFen.Controllers.SC
{
    /// <summary>
    /// Every route below is nested under this prefix with the project id as the first segment, e.g.
    /// GET api/v1/SCLedger/{projectId}/QList.
    /// </summary>
    [RoutePrefix("api/v1/SCLedger")]
    public class SCLedgerController : BaseApiController
    {
        /// <summary>
        /// Module key used by both permission checks, so changing it changes which permission set
        /// governs both endpoints.
        /// </summary>
        private static readonly string moduleCode = "SCLedger";

        /// <summary>
        /// 初始化质检台账[业务操作权限]
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid projectId)
        {
            List<string> bAction = AccountHandle.ModuleHandle(moduleCode);
            if (!bAction.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            // The action list is both the permission gate and the payload, so the client receives
            // exactly the actions it may perform.
            Dictionary<string, object> resultData = new Dictionary<string, object>
            {
                {"action",bAction }
            };
            return Ok(ResponseHelper.OkData(resultData));
        }

        /// <summary>
        /// 获取质检台账列表
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("{projectId}/QList"), ResponseType(typeof(returnOkModel<List<QWZXLedger>>))]
        public IHttpActionResult QList([FromUri] Guid projectId)
        {
            bool hasAuthority = AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse);
            if (!hasAuthority)
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            TestLedger bll = new TestLedger();

            // Rows come from the ledger data layer keyed by project and are wrapped in the typed
            // OK response named in ResponseType.
            List<QWZXLedger> resultData = bll.QSCLedger(projectId);

            return Ok(ResponseHelper<List<QWZXLedger>>.OkData(resultData));
        }
    }
}

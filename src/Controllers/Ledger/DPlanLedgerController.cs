/*
 * Serves two read-only endpoints for a project's ledger. Initialize returns the action tags the
 * account holds for the module, and List returns ledger rows from the PlanLedger DAL. Each
 * endpoint first requires the Browse right and throws CustomAuthorityException without it.
 */
using TaldaFen.Common;
using TaldaFen.DAL;
using PlanLedger = TaldaFen.DAL.PlanLedger;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Ledger {
    /// <summary>
    /// 见证取样台账
    /// </summary>
    [RoutePrefix("api/v1/DPlanLedger")]
    public class DPlanLedgerController : BaseApiController {
        /// <summary>
        /// Keys both rights lookups below; QPlanLedgerController differs only in this code and the
        /// DAL method it calls.
        /// </summary>
        static readonly string moduleCode = "DPlanLedger";

        /// <summary>
        /// 见证取样台账初始化数据
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid projectId) {
            // ModuleHandle yields the account's action tags for the module; Browse must be among
            // them, and the whole set is returned so the client can see which operations it may
            // offer.
            var action = AccountHandle.ModuleHandle(moduleCode);
            if(!action.Contains(RsTag.Browse)) {
                throw new CustomAuthorityException(RsTag.Browse);
            } else { }

            var returnObj = new Dictionary<string, object> {
                {"action", action}
            };

            return Ok(ResponseHelper.OkData(returnObj));

        }

        /// <summary>
        /// 下级模块的台账
        /// </summary>
        /// <param name="projectId">最顶层的项目ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}")]
        [ResponseType(typeof(returnOkModel<List<DPlanLedger>>))]
        public IHttpActionResult List([FromUri] Guid projectId) {
            // Unlike Initialize, this check is scoped to the given projectId.
            if(!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse)) {
                throw new CustomAuthorityException(RsTag.Browse);
            } else { }

            PlanLedger dao = new PlanLedger();
            // Reads through DList of the PlanLedger DAL, which is shared with the QPlanLedger
            // controller.
            var data = dao.DList(projectId);
            return Ok(ResponseHelper<List<DPlanLedger>>.OkData(data));
        }
    }
}

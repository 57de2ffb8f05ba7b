/*
 * Serves two GET endpoints under api/v1/DZLedger. Initialize returns the actions the caller may
 * take in this module. DList returns the project's ledger rows from TestLedger.DDZLedger. Both
 * throw CustomAuthorityException when Browse is not granted.
 */
using RsLib;
using RsLib.UtilityHelper;
using TaldaFen.Common;
using TaldaFen.DAL;
using TestLedger = TaldaFen.DAL.TestLedger;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Http.Results;

namespace TaldaFen.Controllers.JZ
{
    [RoutePrefix("api/v1/DZLedger")]
    public class DZLedgerController : BaseApiController
    {
        /// <summary>
        /// Module key passed to both permission checks, so changing it changes what gates each
        /// endpoint.
        /// </summary>
        private static readonly string moduleCode = "DZLedger";
        /// <summary>
        /// 顶座台帐初始化方法
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid projectId)
        {
            var actions = AccountHandle.ModuleHandle(moduleCode);
            // The check uses only the module-wide action list for moduleCode, with no projectId
            // involved.
            if (!actions.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            Dictionary<string, object> result;

            // The whole action list, not just Browse, is returned under the "action" key.
            result = new Dictionary<string, object>()
            {
                { "action",actions}
            };

            return Ok(ResponseHelper.OkData(result));
        }

        [ResponseType(typeof(returnOkModel<List<DDZLedger>>))]
        [HttpGet]
        [Route("{projectId}/DList")]
        public IHttpActionResult DList([FromUri] Guid projectId)
        {
            // Unlike Initialize, this check passes projectId along with moduleCode and Browse.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            TestLedger dal = new TestLedger();
            List<DDZLedger> list = dal.DDZLedger(projectId);

            return Ok(ResponseHelper<List<DDZLedger>>.OkData(list));
        }
    }
}

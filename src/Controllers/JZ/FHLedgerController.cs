/*
 * Handles api/v1/FHLedger with the same pattern as the DZLedger controller but its own module
 * code. Initialize returns the caller's allowed actions, and DList returns the project's rows from
 * TestLedger.DFHLedger. Both throw CustomAuthorityException when Browse is missing. The rows reuse
 * the DDZLedger model.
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
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.Description;
using System.Web.Http.Results;

namespace TaldaFen.Controllers.JZ
{
    [RoutePrefix("api/v1/FHLedger")]
    public class FHLedgerController : BaseApiController
    {
        /// <summary>
        /// Module key for both permission checks, which keeps this controller's permissions
        /// separate from DZLedger's.
        /// </summary>
        private static readonly string moduleCode = "FHLedger";

        /// <summary>
        /// 非回弹台帐初始化方法
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid projectId)
        {
            var actions = AccountHandle.ModuleHandle(moduleCode);
            // Browse is the only action required, and the response still carries every action the
            // module grants.
            if (!actions.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            Dictionary<string, object> result;

            result = new Dictionary<string, object>()
            {
                { "action",actions}
            };

            return Ok(ResponseHelper.OkData(result));
        }

        /// <summary>
        /// 获取非回弹台帐列表
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        [ResponseType(typeof(returnOkModel<List<DDZLedger>>))]
        [HttpGet]
        [Route("{projectId}/DList")]
        public IHttpActionResult DList([FromUri] Guid projectId)
        {
            // The permission check runs before any ledger data is read.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            // A new TestLedger is created for each request. DFHLedger returns rows typed as
            // DDZLedger, so the response type matches the DZLedger list.
            TestLedger dal = new TestLedger();
            List<DDZLedger> list = dal.DFHLedger(projectId);

            return Ok(ResponseHelper<List<DDZLedger>>.OkData(list));
        }

    }
}

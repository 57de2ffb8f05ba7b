/*
 * Serves two GET endpoints for one project: one returns the caller's permitted actions on this
 * module, the other returns the project's ledger list. Each endpoint first checks for browse
 * rights and throws a custom authority exception if they are missing, so no data is read without
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using TaldaFen.DAL;
using TestLedger = TaldaFen.DAL.TestLedger;
using TaldaFen.Common;


namespace TaldaFen.Controllers.JZ
{
    [RoutePrefix("api/v1/JZLedger")]
    public class JZLedgerController : BaseApiController
    {
        /// <summary>
        /// Both permission checks use this key, so changing it moves both endpoints under another
        /// module's rights.
        /// </summary>
        static readonly string moduleCode = "JZLedger";

        #region 获取模块的权限
        /// <summary>
        /// 获取模块的权限
        /// </summary>
        [HttpGet, Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            // Rights are looked up by module code alone here; the route's projectId is not passed.
            var action = AccountHandle.ModuleHandle(moduleCode);
            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            Dictionary<string, object> data;
            data = new Dictionary<string, object>{
                {"action",action}
            };
            return Ok(ResponseHelper.OkData(data));
        }
        #endregion

        #region 获取台账列表
        /// <summary>
        /// 获取台账列表
        /// </summary>
        [HttpGet, Route("{projectId}/QList")]
        [ResponseType(typeof(returnOkModel<List<QJZLedger>>))]
        public IHttpActionResult QList([FromUri]Guid projectId)
        {
            // Unlike Initialize, this check is scoped to the given project.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            var dal = new TestLedger();
            var result = dal.QJZLedger(projectId);
            return Ok(ResponseHelper<List<QJZLedger>>.OkData(result));
        }

        #endregion
    }
}

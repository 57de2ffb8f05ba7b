/*
 * Serves plan ledger records of a project over HTTP. Each action first checks the Browse right for
 * a module code taken from the TPlanLedger type name, and throws CustomAuthorityException when
 * that right is missing. It then reads through the PlanLedger data class. Initialize returns the
 * caller's action list. The first List returns every record of a project, and the second returns
 * one page with a total count and a URL template for later pages.
 */
using TaldaFen.Common;
using TaldaFen.DAL;
using PlanLedger = TaldaFen.DAL.PlanLedger;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Ledger
{
    [RoutePrefix("api/v1/TPlanLedger")]
    public class TPlanLedgerController : BaseApiController
    {
        /// <summary>
        /// The module code is the model class name "TPlanLedger", so renaming that model changes
        /// which permissions apply.
        /// </summary>
        static readonly string moduleCode = typeof(TPlanLedger).Name;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="projectId">project id</param>
        /// <returns>IHttpActionResult</returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid projectId)
        {
            // Rights are looked up here by module code alone, and the whole list is returned so
            // the client can see which actions it may use.
            List<string> lstAction = AccountHandle.ModuleHandle(moduleCode);
            if (!lstAction.Contains(RsTag.Browse)) throw new CustomAuthorityException(RsTag.Browse);

            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "action", lstAction }
            };
            return Ok(ResponseHelper.OkData(data));
        }

        /// <summary>
        /// 获取list
        /// </summary>
        /// <param name="projectId">projectId</param>
        /// <returns>IHttpActionResult</returns>
        [HttpGet]
        [ResponseType(typeof(returnOkModel<List<TPlanLedger>>))]
        [Route("{projectId}")]
        public IHttpActionResult List([FromUri]Guid projectId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
                throw new CustomAuthorityException(RsTag.Browse);

            PlanLedger dal = new PlanLedger();
            List<TPlanLedger> items = dal.TList(projectId);
            return Ok(ResponseHelper<List<TPlanLedger>>.OkData(items));
        }

        /// <summary>
        /// 分页获取
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>IHttpActionResult</returns>
        [HttpGet]
        [ResponseType(typeof(returnOkListModel<List<TPlanLedger>>))]
        [Route("{projectId}/ListByPage")]
        [Route("{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        public IHttpActionResult List([FromUri] PlanLedgerQueryParamModel model)
        {
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.Browse))
                throw new CustomAuthorityException(RsTag.Browse);

            int totalCount = 0;
            PlanLedger dal = new PlanLedger();
            // totalCount receives the full match count from the data layer, separate from the
            // items on this page.
            List<TPlanLedger> items = dal.TList(model, out totalCount);

            string appendParams = "";
            // appendParams is still empty here, so the separator is always "?"; planCode "A1"
            // gives "?planCode=A1".
            if (!string.IsNullOrWhiteSpace(model.planCode)) appendParams += string.Format("{0}planCode={1}", appendParams.Length > 0 ? "&" : "?", model.planCode);

            string url = string.Format("/api/v1/TPlanLedger/{0}/", model.projectId);
            // The {0}/{1} placeholders stay literal, in the same pageSize/pageIndex order as the
            // second route; for project P and planCode A1 the template reads
            // /api/v1/TPlanLedger/P/{0}/{1}/ListByPage?planCode=A1.
            url += "{0}/{1}/ListByPage" + appendParams;
            returnOkListModel<List<TPlanLedger>> obj = new returnOkListModel<List<TPlanLedger>>(totalCount, model.pageSize, model.pageIndex, url, items);
            return Ok(ResponseHelper<List<TPlanLedger>>.OkListData(obj));
        }
    }
}

/*
 * Exposes read-only, project-scoped endpoints for ledger records under the "KSLedger" module code.
 * Initialize returns the caller's permitted actions with four dictionary lists: result, validity,
 * test type and test way. ListByPage and TList fetch rows through DAL.TestLedger, either one page
 * with a total count or the whole list. Each endpoint checks Browse for the given project first.
 * The two list endpoints signal denial by throwing CustomAuthorityException rather than returning
 * an error payload.
 */
using log4net;
using Newtonsoft.Json;
using TaldaFen.Common;
using TaldaFen.Models;
using TaldaFen.Models.sys;
using TaldaFen.Utility;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.KS
{
    [RoutePrefix("api/v1/KSLedger")]
    public class KSLedgerController : BaseApiController
    {
        /// <summary>
        /// Module code for the permission checks and the method-name tag given to SystemError.
        /// </summary>
        private static readonly string moduleCode = "KSLedger";
        private static readonly string tableName = "rsdata_K3_BasicInfo";

        /// <summary>
        /// 初始化
        /// </summary>
        /// 
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid projectId)
        {
            try
            {
                // Actions are resolved for this project and module, and Browse must be among them.
                List<string> action = AccountHandle.ModuleHandle(projectId, moduleCode);
                if (!action.Contains(RsTag.Browse))
                    return Ok(ResponseHelper.NoAuthority());

                // Four dictionary type codes are requested as one comma-separated string, and each
                // list is then read back from the result by its own code.
                var type = TaldaFen.Controllers.Sys.DictController.GetDictByTypeCode(
                    string.Format("{0},{1},{2},{3}", AppDictType.KSResult, AppDictType.IsValid, AppDictType.KSTestType, AppDictType.TestWay));

                var obj = new Dictionary<string, object>
                {
                    { "action", action },
                    { "result", type[AppDictType.KSResult] },
                    { "isValid", type[AppDictType.IsValid] },
                    { "testType", type[AppDictType.KSTestType] },
                    { "testWay", type[AppDictType.TestWay] },
                };
                return Ok(ResponseHelper.OkData(obj));
            }
            catch (Exception e)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.Initialize", moduleCode), e.Message));
            }
        }

        /// <summary>
        /// 按页获取列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<Models.Ledger.TTestLedger>>))]
        public IHttpActionResult ListByPage([FromUri] KSLedgerQueryParamModel model)
        {
            // Denial is thrown as CustomAuthorityException instead of being returned as a payload.
            if (!AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            DAL.TestLedger ledger = new DAL.TestLedger();
            int totalCount = 0;
            // KSLedger applies the query model and returns one page, passing the total match count
            // back through the out parameter.
            List<Models.Ledger.TTestLedger> list = ledger.KSLedger(model, out totalCount);
            string parameter = "";
            // The query string is rebuilt only from filters that are set, with "?" before the
            // first and "&" after; mileages count only when above zero, e.g. serialNo A1 and
            // endMileage 5 give "?serialNo=A1&endMileage=5".
            if (model.testDate != null)
            {
                parameter += string.Format("{0}testDate={1}", parameter.Length > 0 ? "&" : "?", model.testDate);
            }
            if (!string.IsNullOrWhiteSpace(model.serialNo))
            {
                parameter += string.Format("{0}serialNo={1}", parameter.Length > 0 ? "&" : "?", model.serialNo);
            }
            if (model.startMileage > 0)
            {
                parameter += string.Format("{0}startMileage={1}", parameter.Length > 0 ? "&" : "?", model.startMileage);
            }
            if (model.endMileage > 0)
            {
                parameter += string.Format("{0}endMileage={1}", parameter.Length > 0 ? "&" : "?", model.endMileage);
            }
            // projectId is written into the path now, while {0} and {1} stay unfilled for
            // returnOkListModel alongside pageSize and pageIndex.
            string path = string.Format("/api/v1/KSLedger/{0}/", model.projectId);
            path += "{0}/{1}/ListByPage" + parameter;
            returnOkListModel<List<Models.Ledger.TTestLedger>> returnModel = new returnOkListModel<List<Models.Ledger.TTestLedger>>(totalCount, model.pageSize, model.pageIndex, path, list);
            return Ok(ResponseHelper<List<Models.Ledger.TTestLedger>>.OkListData(returnModel));
        }

        /// <summary>
        /// 获取所有台账
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/TList")]
        [ResponseType(typeof(returnOkModel<List<Models.Ledger.TTestLedger>>))]
        public IHttpActionResult TList([FromUri] Guid projectId)
        {
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            DAL.TestLedger ledger = new DAL.TestLedger();
            // The overload taking only the project id returns the full list without paging or
            // filters.
            List<Models.Ledger.TTestLedger> list = ledger.KSLedger(projectId);
            return Ok(ResponseHelper<List<Models.Ledger.TTestLedger>>.OkData(list));
        }
    }
}

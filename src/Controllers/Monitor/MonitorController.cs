/*
 * Serves a monitoring module's web API: one endpoint returns the caller's permitted actions,
 * test-mode dictionary entries and a project list, another returns testing and hours data for a
 * project. Both first check the caller's Browse right on this module.
 */
using TaldaFen.Common;
using TaldaFen.Controllers.Project;
using TaldaFen.Controllers.Sys;
using TaldaFen.DAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Monitor
{
    [RoutePrefix("api/v1/Monitor")]
    public class MonitorController : BaseApiController
    {
        /// <summary>
        /// Module code passed to every permission check in this controller.
        /// </summary>
        private static readonly string moduleCode = "Monitor";
        private static readonly string tableName = "";

        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            var action = AccountHandle.ModuleHandle(moduleCode);
            // Here a missing Browse right throws, while TestingAndHours returns a no-authority
            // response instead.
            if (!action.Contains(RsTag.Browse))
                throw new CustomAuthorityException(RsTag.Browse);
            // The dictionary is fetched by the test-mode type code and then indexed by that same
            // key, so that entry must be present.
            var dict = DictController.GetDictByTypeCode(string.Format("{0}", AppDictType.TestMode));
            var result = new Dictionary<string, object>
            {
                { "action", action},
                { "testmode",dict[AppDictType.TestMode]},
            };
            var xml = XMProjectController.LiteListByXMIdAndName(1);
            result.Add("xmlist", xml);
            return this.Ok(ResponseHelper.OkData(result));
        }

        /// <summary>
        /// 按项目Id查工作量
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/Testing")]
        [ResponseType(typeof(returnOkModel<MonitorViewModel>))]
        public IHttpActionResult TestingAndHours([FromUri]MonitorQueryParamModel model)
        {
            // A null model is rejected before the permission check runs.
            if (model == null)
                throw new CustomArgumentException("缺少输入参数");
            if (!AccountHandle.ValidationModuleHandle(moduleCode, RsTag.Browse))
            {
                return Ok(ResponseHelper.NoAuthority());
            }
            // Loading is delegated to the Monitor data-access class with the whole query model.
            var dal = new DAL.Monitor();
            var result = dal.TestingAndHours(model);
            return Ok(ResponseHelper<MonitorViewModel>.OkData(result));
        }
    }
}

/*
 * Builds the start-up data for the result-template page. It first checks the caller's Browse
 * permission for this module, then returns the allowed actions along with the build-type
 * dictionary entries. NonAction keeps Initialize from being routed as an endpoint.
 */
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace TaldaFen.Controllers.Result
{
    [RoutePrefix("api/v1/ResultTemplate")]
    public class ResultTemplateController : BaseApiController
    {
        /*
* 功能： 初始化
* 进入页面时调用，初始化相关内容
* 
*/
        [NonAction]
        public IHttpActionResult Initialize()
        {
            try
            {
                var action = AccountHandle.ModuleHandle(moduleCode);
                // A caller without Browse still gets an OK response, carrying a no-authority
                // payload instead of data.
                if (!action.Contains(RsTag.Browse))
                {
                    return Ok(ResponseHelper.NoAuthority());
                }

                var d = DictController.GetDictByTypeCode(AppDictType.BuildType.ToString());
                var res = new Dictionary<string, object>()
                {
                    {"action",action },
                    {"type",d[AppDictType.BuildType] }
                };

                return Ok(ResponseHelper.OkData(res));
            }
            catch (Exception ex)
            {
                // Errors are tagged as module.method, e.g. ResultTemplate.Initialize.
                return Ok(ResponseHelper.SystemError($"{moduleCode}.{nameof(Initialize)}", ex.Message));
            }
        }

        static readonly string moduleCode = "ResultTemplate";
        static readonly string tableName = "rstb_ResultTemplate";
    }
}

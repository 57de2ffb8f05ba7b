/*
 * Serves a paged list of account log records. The request must carry paging parameters and the
 * caller must hold browse rights on the module. The current account session then decides whether
 * the query covers every account or only the caller's own.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 账户日志管理
    /// </summary>
    [RoutePrefix("api/v1/AccountLog")]
    public class AccountLogController : BaseApiController
    {
        private static readonly string ModuleCode = "AccountLog";
        /// <summary>
        /// 列表查询
        /// </summary>
        /// <param name="model">分页参数类</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{pageSize}/{pageIndex}/ListByPage")]
        public IHttpActionResult ListByPage([FromUri]PageParamModel model)
        {
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            // This check takes no project id, unlike the project-scoped checks in the YS
            // controllers.
            if (!AccountHandle.ValidationModuleHandle(ModuleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }

            var dal = new Account();
            var session = SessionHelper.GetAccountSession();
            var list = new List<rstb_sysAccountLog>();
            // When the session's isLimit flag is set, the session's account id is passed to
            // LogListByPage to narrow the rows to that account; otherwise no account filter is
            // passed.
            if (!session.isLimit)
            {
                list = dal.LogListByPage(model);
            }
            else
            {
                list = dal.LogListByPage(model, session.accountId);
            }
            return Ok(ResponseHelper<List<rstb_sysAccountLog>>.OkData(list));
        }
    }
}

using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace TaldaFen.Filters
{
    public class RequestAuthorizeAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// 授权合法性验证
        /// </summary>
        /// <param name="actionContext"></param>
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            // Actions or controllers marked AllowAnonymous pass, and so does a session that already
            // holds the signed-in account (the browser's login through api/v1/Portal/logon).
            bool isAnonymous = actionContext.ActionDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any() || actionContext.ControllerContext.ControllerDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any();
            if (isAnonymous || Common.SessionHelper.CheckAccountSession())
                return;
            // The token is the Authorization header parameter, the part after the scheme; in
            // "Bearer abc" it is "abc".
            var authorization = actionContext.Request.Headers.Authorization;
            if (authorization != null && authorization.Parameter != null)
            {
                var token = authorization.Parameter;
                if (Common.AuthorizeHelper.ValidateTicket(token))
                    base.IsAuthorized(actionContext);
                else
                    HandleUnauthorizedRequest(actionContext);
            }
            else
            {
                // Without a session or a token every other action is rejected as unauthorized.
                HandleUnauthorizedRequest(actionContext);
            }
        }

        /// <summary>
        /// 未登录：HTTP 401，返回项目统一的错误结构 {"code":-1,"message":"未授权客户端"}
        /// </summary>
        /// <param name="actionContext"></param>
        protected override void HandleUnauthorizedRequest(HttpActionContext actionContext)
        {
            actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized, Common.ResponseHelper.ErrorByCode(ResponseCode.CodeEnum.未授权客户端));
        }
    }
}

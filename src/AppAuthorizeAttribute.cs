using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace TaldaFen
{
    public class AppAuthorizeAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// 授权合法性验证
        /// </summary>
        /// <param name="actionContext"></param>
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            // The token is the Authorization header parameter, the part after the scheme; in
            // "Bearer abc" it is "abc".
            var cookies = actionContext.Request.Headers.Authorization;
            if (cookies != null && cookies.Parameter != null)
            {
                var token = cookies.Parameter;
                if (Common.AuthorizeHelper.ValidateTicket(token))
                    base.IsAuthorized(actionContext);
                else
                    HandleUnauthorizedRequest(actionContext);
            }
            else
            {
                // Without a token, only actions marked AllowAnonymous pass, and every other action
                // is rejected as unauthorized.
                var attributes = actionContext.ActionDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().OfType<AllowAnonymousAttribute>();
                bool isAnonymous = attributes.Any(a => a != null);
                if (isAnonymous)
                    base.OnAuthorization(actionContext);
                else
                    HandleUnauthorizedRequest(actionContext);
            }
        }
    }
}

/*
 * Starts the site by registering areas, the Web API configuration, MVC global filters and the
 * default MVC route, then loads the system caches. For each request, it swaps the Web API handler
 * for a subclass that requires session state.
 */
using System.Web;
using System.Web.Http;
using System.Web.Http.WebHost;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using TaldaFen.Common;

namespace TaldaFen
{
    /// <summary>
    /// 站点启动:注册区域、Web API、MVC 过滤器与路由,加载缓存,并为 Web API 请求打开会话
    /// </summary>
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            // Web API registration runs before the default MVC route is mapped, so any routes it
            // adds are tried first.
            GlobalConfiguration.Configure(WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            CacheHelper.LoadSystemAllCache();
        }

        /// <summary>
        /// Web API 默认没有会话;登录帐户保存在 Session["local_user"] 中,故换成要求会话的处理程序
        /// </summary>
        protected void Application_PostResolveRequestCache()
        {
            // Session state is acquired in a later pipeline step, so the handler has to be swapped
            // here for Session to be available to API controllers.
            if (Context.Handler is HttpControllerHandler)
                Context.RemapHandler(new SessionControllerHandler(Request.RequestContext.RouteData));
        }
    }

    /// <summary>
    /// 要求会话的 Web API 处理程序
    /// </summary>
    public class SessionControllerHandler : HttpControllerHandler, IRequiresSessionState
    {
        public SessionControllerHandler(RouteData routeData) : base(routeData) { }
    }
}

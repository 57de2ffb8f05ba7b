/*
 * Registers the HelpPage area: /Help runs HelpController.Index with no apiId, and
 * /Help/Api/GET-values runs action Api with apiId "GET-values".
 */
using System.Web.Http;
using System.Web.Mvc;

namespace TaldaFen.Areas.HelpPage
{
    public class HelpPageAreaRegistration : AreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "HelpPage";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context)
        {
            context.MapRoute(
                "HelpPage_Default",
                "Help/{action}/{apiId}",
                new { controller = "Help", action = "Index", apiId = UrlParameter.Optional });

            // Applies the help settings to the global Web API configuration; HelpPageConfig
            // resolves its XML path through HttpContext.Current.
            HelpPageConfig.Register(GlobalConfiguration.Configuration);
        }
    }
}

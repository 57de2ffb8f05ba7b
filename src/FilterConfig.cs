/*
 * Registers MVC's HandleErrorAttribute globally, so every MVC action gets its error handling.
 */
using System.Web;
using System.Web.Mvc;

namespace TaldaFen
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}

/*
 * The site root sets a page title, then redirects the browser to the static login page.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace TaldaFen.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Title = "铁路建设工程质量检测信息化管理系统";
            return Redirect("~/login.html");
        }
    }
}

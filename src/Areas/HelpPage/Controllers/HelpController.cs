/*
 * Builds one HTML page listing every Web API action that the global ApiExplorer reports, without
 * using a view. Rows are sorted, every value is HTML-encoded, and the markup is returned as UTF-8
 * text/html content.
 */
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;

namespace TaldaFen.Areas.HelpPage.Controllers
{
    /// <summary>
    /// 接口帮助页：列出 Web API 的全部接口（HTTP 方法、相对路径、说明）
    /// </summary>
    public class HelpController : Controller
    {
        public ActionResult Index()
        {
            // Actions are sorted by relative path and then by method name, so GET and POST of one
            // route sit next to each other; the query runs only when the loop enumerates it.
            var apis = GlobalConfiguration.Configuration.Services.GetApiExplorer().ApiDescriptions
                .OrderBy(t => t.RelativePath).ThenBy(t => t.HttpMethod.Method);

            var html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>API 帮助</title></head><body>");
            html.Append("<h1>API 帮助</h1><table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
            html.Append("<tr><th>方法</th><th>路径</th><th>说明</th></tr>");
            foreach (var api in apis)
            {
                // Null documentation encodes to null, which AppendFormat prints as an empty cell.
                html.AppendFormat("<tr id=\"{0}\"><td>{1}</td><td>{2}</td><td>{3}</td></tr>",
                    HttpUtility.HtmlAttributeEncode(api.GetFriendlyId()),
                    HttpUtility.HtmlEncode(api.HttpMethod.Method),
                    HttpUtility.HtmlEncode(api.RelativePath),
                    HttpUtility.HtmlEncode(api.Documentation));
            }
            html.Append("</table></body></html>");
            return Content(html.ToString(), "text/html", Encoding.UTF8);
        }
    }
}

using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using TaldaFen.Areas.HelpPage.ModelDescriptions;
using TaldaFen.Areas.HelpPage.Models;

namespace TaldaFen.Areas.HelpPage
{
    /// <summary>
    /// Use this class to customize the Help Page.
    /// For example you can set a custom <see cref="System.Web.Http.Description.IDocumentationProvider"/> to supply the documentation
    /// or you can provide the samples for the requests/responses.
    /// </summary>
    public static class HelpPageConfig
    {
        /// <summary>
        /// Needs a live HttpContext to map the path, so this runs only during a request or in app
        /// startup under IIS.
        /// </summary>
        public static void Register(HttpConfiguration config)
        {
            // The XML file is the compiler's doc output, which has to be copied to App_Data;
            // without it the help pages have no descriptions.
            config.SetDocumentationProvider(new XmlDocumentationProvider(HttpContext.Current.Server.MapPath("~/App_Data/TaldaFen.XML")));
            // Gives BSON a text sample, because binary content cannot be shown as an example.
            config.SetSampleForMediaType(new TextSample("Binary JSON content. See http://bsonspec.org for details."), new MediaTypeHeaderValue("application/bson"));
        }
    }
}

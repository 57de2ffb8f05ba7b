/*
 * Configures Web API at startup. It maps attribute routes first, then a conventional
 * api/v1/{controller}/{id} route with an optional id. It then sets JSON-only responses with a
 * fixed date format and configures log4net from the application configuration.
 */
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;
using Newtonsoft.Json.Converters;

namespace TaldaFen
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API 路由
            config.MapHttpAttributeRoutes();
            config.Routes.MapHttpRoute(
                //替代控制器
                name: "DefaultApiV1",
                //替代API路由配置
                routeTemplate: "api/v1/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
                );
            //返回json的设置
            GlobalConfiguration.Configuration.Formatters.XmlFormatter.SupportedMediaTypes.Clear();
            // With the XML formatter's media types cleared, negotiation answers with JSON. The
            // converter below writes every DateTime as yyyy-MM-dd HH:mm:ss, dropping fractions and
            // any time-zone offset.
            IList<Newtonsoft.Json.JsonConverter> jsonConverters = GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings.Converters;
            IsoDateTimeConverter dateTimeConverter = new IsoDateTimeConverter();
            dateTimeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            jsonConverters.Add(dateTimeConverter);
            log4net.Config.XmlConfigurator.Configure();
        }

        private static void EnableCrossSiteRequests(HttpConfiguration config)
        {
            var cors = new System.Web.Http.Cors.EnableCorsAttribute("*", "*", "*");
            config.EnableCors(cors);
        }
    }
}

// Stand-in for ASP.NET Web API CORS (NuGet Microsoft.AspNet.WebApi.Cors, namespace System.Web.Http.Cors), whose
// package is not served here; written from its callers in src/: WebApiConfig.cs uses
// `new System.Web.Http.Cors.EnableCorsAttribute(origins, headers, methods)` and `config.EnableCors(cors)`; other
// files only name the namespace. EnableCors adds a message handler that answers preflight OPTIONS requests and
// adds Access-Control-Allow-* headers for the configured origins, headers and methods.
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Cors;

namespace System.Web.Http.Cors
{
    /// <summary>
    /// 跨域策略：origins、headers、methods 为逗号分隔的列表，"*" 表示全部
    /// </summary>
    public class EnableCorsAttribute : Attribute
    {
        internal readonly string[] Origins;
        internal readonly string[] Headers;
        internal readonly string[] Methods;

        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            Origins = Split(origins);
            Headers = Split(headers);
            Methods = Split(methods);
        }

        /// <summary>
        /// null 表示 "*"
        /// </summary>
        private static string[] Split(string list)
        {
            var items = (list ?? "").Split(',').Select(t => t.Trim()).Where(t => t.Length > 0).ToArray();
            return items.Contains("*") ? null : items;
        }

        internal static bool Allows(string[] allowed, string value)
        {
            return allowed == null || allowed.Contains(value, StringComparer.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// 按 EnableCorsAttribute 处理跨域请求的消息处理器
    /// </summary>
    internal class CorsMessageHandler : DelegatingHandler
    {
        private readonly EnableCorsAttribute _policy;

        public CorsMessageHandler(EnableCorsAttribute policy)
        {
            _policy = policy;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var origin = request.Headers.Contains("Origin") ? request.Headers.GetValues("Origin").FirstOrDefault() : null;
            if (origin == null)
            {
                return await base.SendAsync(request, cancellationToken);
            }
            var originAllowed = EnableCorsAttribute.Allows(_policy.Origins, origin);
            if (request.Method == HttpMethod.Options && request.Headers.Contains("Access-Control-Request-Method"))
            {
                // 预检请求：在此应答，不交给控制器
                var method = request.Headers.GetValues("Access-Control-Request-Method").First();
                var headers = request.Headers.Contains("Access-Control-Request-Headers")
                    ? request.Headers.GetValues("Access-Control-Request-Headers").SelectMany(t => t.Split(',')).Select(t => t.Trim()).Where(t => t.Length > 0).ToArray()
                    : new string[0];
                if (!originAllowed || !EnableCorsAttribute.Allows(_policy.Methods, method) || !headers.All(t => EnableCorsAttribute.Allows(_policy.Headers, t)))
                {
                    return new HttpResponseMessage(HttpStatusCode.BadRequest) { RequestMessage = request };
                }
                var preflight = new HttpResponseMessage(HttpStatusCode.OK) { RequestMessage = request };
                AddOrigin(preflight, origin);
                preflight.Headers.TryAddWithoutValidation("Access-Control-Allow-Methods", method);
                if (headers.Length > 0)
                {
                    preflight.Headers.TryAddWithoutValidation("Access-Control-Allow-Headers", string.Join(",", headers));
                }
                return preflight;
            }
            var response = await base.SendAsync(request, cancellationToken);
            if (originAllowed)
            {
                AddOrigin(response, origin);
            }
            return response;
        }

        private void AddOrigin(HttpResponseMessage response, string origin)
        {
            response.Headers.TryAddWithoutValidation("Access-Control-Allow-Origin", _policy.Origins == null ? "*" : origin);
            if (_policy.Origins != null)
            {
                response.Headers.Vary.Add("Origin");
            }
        }
    }
}

namespace System.Web.Http
{
    /// <summary>
    /// HttpConfiguration 的跨域扩展
    /// </summary>
    public static class CorsHttpConfigurationExtensions
    {
        /// <summary>
        /// 对所有请求启用跨域策略
        /// </summary>
        public static void EnableCors(this HttpConfiguration httpConfiguration, EnableCorsAttribute defaultPolicyProvider)
        {
            httpConfiguration.MessageHandlers.Add(new CorsMessageHandler(defaultPolicyProvider));
        }
    }
}

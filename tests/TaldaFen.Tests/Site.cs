using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

// The tests share one site and one database, and some change shared settings: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TaldaFen.Tests
{
    /// <summary>
    /// A client of the site that start.sh started: the port comes from settings.env, cookies are kept.
    /// </summary>
    public class Site : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly int Port = int.Parse(Regex.Match(File.ReadAllText(Path.Combine(Root, "settings.env")), @"SITE_PORT=(\d+)").Groups[1].Value);
        public readonly HttpClient Http;

        public Site()
        {
            Http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
            {
                BaseAddress = new Uri("http://127.0.0.1:" + Port + "/"),
                Timeout = TimeSpan.FromMinutes(2)
            };
        }

        static string FindRoot()
        {
            var dir = Path.GetDirectoryName(typeof(Site).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "settings.env"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public JObject Send(HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, path);
            if (body != null)
                request.Content = new StringContent(JObject.FromObject(body).ToString(), Encoding.UTF8, "application/json");
            var response = Http.SendAsync(request).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            return JObject.Parse(text);
        }

        /// <summary>
        /// Signs in through api/v1/Portal/logon; the session cookie is kept for later calls.
        /// </summary>
        public JObject Logon(string username = "admin", string password = "admin123")
        {
            return Post("api/v1/Portal/logon", new { username, password, valicode = "0000" });
        }

        public JObject Get(string path) => Send(HttpMethod.Get, path);
        public JObject Post(string path, object body) => Send(HttpMethod.Post, path, body);

        public JObject Put(string path, object body) => Send(HttpMethod.Put, path, body);
        public JObject Delete(string path) => Send(HttpMethod.Delete, path);

        public void Dispose() => Http.Dispose();
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;
using static TaldaFen.Tests.Site;

// The tests share one site and one database, and some change shared settings: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TaldaFen.Tests
{
    /// <summary>
    /// A client of the site that start.sh started: the port comes from settings.env, cookies are kept.
    /// Its static members are the helpers every area's tests share (the test files import them with using static).
    /// </summary>
    public class Site : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly int Port = int.Parse(Regex.Match(File.ReadAllText(Path.Combine(Root, "settings.env")), @"SITE_PORT=(\d+)").Groups[1].Value);
        /// <summary>The program's own connection string (src/Web.config): the SQL Server stand-in.</summary>
        static readonly string Db = Regex.Match(File.ReadAllText(Path.Combine(Root, "src", "Web.config")), "name=\"TaldaFenConnectionString\" connectionString=\"([^\"]+)\"").Groups[1].Value;
        public static readonly HttpMethod Patch = new HttpMethod("PATCH");
        /// <summary>The 检测单位 (testing company) role group.</summary>
        public const string JcGroup = "ce4557a4-089f-5d31-9940-7cf130b50eb5";
        static readonly Random Rnd = new Random();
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

        /// <summary>A client signed in as the account (new accounts have the password 1234567).</summary>
        public static Site As(string account, string password = "1234567")
        {
            var site = new Site();
            Assert.Equal(0, (int)site.Logon(account, password)["code"]);
            return site;
        }

        public static Site Admin() => As("admin", "admin123");

        /// <summary>Any route with any JSON body (an object, an array, or JSON text given as a string); the response as it came.</summary>
        public HttpResponseMessage Raw(HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, path);
            if (body != null)
                request.Content = new StringContent(body is string s ? s : JToken.FromObject(body).ToString(), Encoding.UTF8, "application/json");
            return Http.SendAsync(request).Result;
        }

        public JObject Send(HttpMethod method, string path, object body = null) => Json(Raw(method, path, body));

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

        /// <summary>Posts a multipart form: the fields as name, value, name, value…, and the file (when given) as "file".</summary>
        public HttpResponseMessage Upload(string path, string fileName, byte[] bytes, params string[] fields)
        {
            var form = new MultipartFormDataContent();
            for (int i = 0; i < fields.Length; i += 2) form.Add(new StringContent(fields[i + 1]), fields[i]);
            if (bytes != null) form.Add(new ByteArrayContent(bytes), "file", fileName);
            return Http.PostAsync(path, form).Result;
        }

        public static JObject Json(HttpResponseMessage response) => JObject.Parse(response.Content.ReadAsStringAsync().Result);

        /// <summary>The answer of a response that must have come with the status.</summary>
        public static JObject Answer(HttpResponseMessage response, HttpStatusCode status)
        {
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.StatusCode == status, response.StatusCode + " " + text);
            return JObject.Parse(text);
        }

        /// <summary>The data of an answer that must have code 0.</summary>
        public static JToken Ok(JObject answer)
        {
            Assert.True((int)answer["code"] == 0, answer.ToString());
            return answer["data"];
        }

        /// <summary>The dataKey of an answer that must have code 0.</summary>
        public static string Key(JObject answer) => (string)Ok(answer)["dataKey"];

        /// <summary>What a poppler tool (pdftotext unless asked) prints of the PDF the response must carry.</summary>
        public static string PdfText(HttpResponseMessage response, string tool = "pdftotext", string args = "-layout {0} -")
        {
            var bytes = response.Content.ReadAsByteArrayAsync().Result;
            Assert.True(response.StatusCode == HttpStatusCode.OK, response.StatusCode + " " + Encoding.UTF8.GetString(bytes));
            Assert.Equal("application/pdf", response.Content.Headers.ContentType.MediaType);
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, bytes);
            using (var p = Process.Start(new ProcessStartInfo(tool, string.Format(args, file)) { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 }))
            {
                var text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                File.Delete(file);
                return text;
            }
        }

        /// <summary>Runs T-SQL with values @p0, @p1, … straight in the database, as an instrument's upload or the photo app does.</summary>
        public static void Sql(string sql, params object[] values)
        {
            using (var db = new SqlConnection(Db))
            using (var command = new SqlCommand(sql, db))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                db.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>A random part for names of one's own.</summary>
        public static string Unique(int length = 6) => Guid.NewGuid().ToString("N").Substring(0, length);

        /// <summary>A random project code: three letters.</summary>
        public static string ProjectCode() { lock (Rnd) return new string(Enumerable.Range(0, 3).Select(i => (char)('A' + Rnd.Next(26))).ToArray()); }

        /// <summary>A company of the type whose contact signs in as account; its id.</summary>
        public string NewCompany(string type, string account) =>
            Key(Post("api/v1/Company", new { comTypeCode = type, comName = account + "公司", comShortName = account.Substring(Math.Max(0, account.Length - 9)), contactName = "联系人", contactAccount = account, contactMobile = "13900000000" }));

        /// <summary>A role of the group with the grants (module id, authority tags); its id.</summary>
        public string NewRole(string name, string group, params (string module, string tags)[] grants)
        {
            Ok(Post("api/v1/Role", new { roleGroupId = group, roleName = name, roleDescription = "", roleOrder = 9 }));
            var role = (string)Ok(Get("api/v1/Role")).Single(r => (string)r["roleName"] == name)["roleId"];
            foreach (var g in grants)
                Ok(Post("api/v1/RoleGrant/" + role, new { moduleId = g.module, authorityTag = g.tags }));
            return role;
        }

        /// <summary>A person of the company with a sign-in account (password 1234567) holding the role; its id.</summary>
        public string NewPerson(string com, string realName, string account, string role) =>
            Key(Post("api/v1/Person/PersonAccount", new { realName, sex = "男", comId = com, accountName = account, roleId = role }));

        public void Dispose() => Http.Dispose();
    }

    /// <summary>
    /// What most areas' fixtures start from, made through the program's routes: SG, JL and JC companies (contact accounts
    /// prefix + R + type) and a project (short name prefix + R) with sections of the given types (code + type + "1") and
    /// test modes, each company the project department (prefix + R + type + "项目部") of its own section.
    /// </summary>
    public class ProjectCompanies
    {
        /// <summary>The modules of the manual test data: KSData, EdData, YSData.</summary>
        protected static readonly string[] DataModules = { "7304d0e0-2cb3-5278-9f62-d709d666a604", "fd7d614b-6e54-5d18-b703-a9f7971d137b", "c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4" };
        /// <summary>The T test modes of the manual data and their reports: K30 (KS ≥190), K (YS ≥0.95), Evd (ED ≥40).</summary>
        protected static readonly object TModes = new[] { new { q = "K30", m = "KS", d = "≥190" }, new { q = "K", m = "YS", d = "≥0.95" }, new { q = "Evd", m = "ED", d = "≥40" } }
            .Select(x => new { buildTypeCode = "T", testQuotaCode = x.q, testModeCode = x.m, design = x.d, operationMode = 2 }).ToArray();

        public readonly string R, Xm;
        public readonly Dictionary<string, string> Com = new Dictionary<string, string>(), Bd = new Dictionary<string, string>(), XmCom = new Dictionary<string, string>();

        protected ProjectCompanies(string prefix, int length, object testList, params string[] sections)
        {
            R = Unique(length);
            using (var admin = Admin())
            {
                foreach (var t in new[] { "SG", "JL", "JC" })
                    Com[t] = admin.NewCompany(t, prefix + R + t);
                JObject answer;
                do
                {
                    var code = ProjectCode();
                    var body = JObject.FromObject(new { xmCode = code, xmShortName = prefix + R, xmName = prefix + "项目" + R, testList });
                    foreach (var t in sections) body[t.ToLower() + "b"] = code + t + "1";
                    answer = admin.Post("api/v1/XMProject", body);
                } while ((int)answer["code"] == -12);
                Xm = Key(answer);
                foreach (var bd in Ok(admin.Get("api/v1/BDProject/" + Xm + "/LiteListByXMId?bdTypeCode=")))
                    Bd[(string)bd["Item3"]] = (string)bd["Item1"];
                foreach (var t in Com.Keys)
                    XmCom[t] = Key(admin.Post("api/v1/XMCompany/" + Xm, new { comId = Com[t], comTypeCode = t, xmComName = prefix + R + t + "项目部", xmComShortName = prefix + R + t, bdList = new[] { Bd[t] } }));
            }
        }

        /// <summary>A person of the type's company with an account in the role, put on the project in that company's department and section; its id.</summary>
        public string Member(Site admin, string type, string realName, string account, string role)
        {
            var person = admin.NewPerson(Com[type], realName, account, role);
            Ok(admin.Post("api/v1/XMPerson", new { comId = Com[type], xmId = Xm, xmComId = XmCom[type], personId = person, roleId = role, bdList = new[] { Bd[type] } }));
            return person;
        }
    }
}

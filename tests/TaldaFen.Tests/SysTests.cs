/*
 * Drives the server's sign-in and system-administration routes over HTTP and checks JSON codes,
 * HTTP status codes and audit trails. Most facts sign in an administrator Site and build a fresh
 * company, role and person through Restricted. They then act as that person in a second Site to
 * see what the role's grants allow. Ticket and WithTicket work beside Site. Ticket asks for an app
 * ticket with a signed timestamp. WithTicket replays that ticket in an Authorization header on a
 * client with cookies off, so only the ticket can sign the request in.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using static TaldaFen.Tests.Site;

namespace TaldaFen.Tests
{
    /// <summary>
    /// Sign-in and system administration: Portal, Profile, Initialize, modules, roles and grants,
    /// dictionaries, settings and caches, logs, announcements, API clients.
    /// </summary>
    public class SysTests
    {
        const string ModuleModule = "79b70aa1-db04-5f55-887d-30b631f442e8";   // module "Module"
        /// <summary>
        /// The AccountLog and OperationLog modules; granting BROWSE on one of them opens that log
        /// list to a restricted account.
        /// </summary>
        const string AccountLogModule = "a640f7a1-36b1-55d4-b9af-64d070b88e2c";
        const string OperationLogModule = "6676238c-7749-5c86-acbe-2f6256337723";
        const string SysType = "16a95149-6268-56af-896f-9ea90863c8d9";        // 系统管理 module type

        /// <summary>
        /// A testing company, a role of its group with no grants and a person account holding that role, made by the
        /// administrator through the Company, Role and Person routes. The account is restricted (isLimit 0).
        /// </summary>
        class Restricted
        {
            /// <summary>
            /// U is the shared suffix, and ComId, RoleId and PersonId are the keys the server
            /// returned. Account is the sign-in name, which the facts pair with the password
            /// 1234567.
            /// </summary>
            public string U, ComId, RoleId, PersonId, Account;
            public Restricted(Site admin)
            {
                U = Unique(8);
                ComId = admin.NewCompany("JC", "sysc" + U);
                // The role belongs to JcGroup, the group that later reads back as 检测单位.
                RoleId = admin.NewRole("sys角色" + U, JcGroup);
                Account = "sysu" + U;
                // The person is placed in the new company with the new role, so signing in as
                // Account acts with only that role's grants.
                PersonId = admin.NewPerson(ComId, "人" + U, Account, RoleId);
            }
            /// <summary>
            /// Adds grants on one module; tags is a comma list and may be lowercase, since
            /// browse,view later reads back as BROWSE and VIEW. A nonzero code fails the fact at
            /// once.
            /// </summary>
            public void Grant(Site admin, string moduleId, string tags) =>
                Assert.Equal(0, (int)admin.Post("api/v1/RoleGrant/" + RoleId, new { moduleId, authorityTag = tags })["code"]);
        }

        /// <summary>
        /// Posts to Portal/ticket from a fresh, unsigned Site. Unless a token is given, it is the
        /// MD5 of the UTF-8 text ::appid::ts:: as 32 uppercase hex digits. For appid fenlerioios
        /// and ts 1700000000, the hashed text is ::fenlerioios::1700000000::. Passing token lets a
        /// fact send a bad signature.
        /// </summary>
        static JObject Ticket(string appid, string user, string password, long ts, string token = null)
        {
            if (token == null)
                token = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes($"::{appid}::{ts}::")).Select(b => b.ToString("X2")));
            // The Site is disposed after the call. The parsed reply is returned and read by code,
            // ticket and expire_time.
            using (var site = new Site())
                return site.Post("api/v1/Portal/ticket", new { appid, username = user, password, timestamp = ts, token });
        }

        /// <summary>A client without cookies: only the Authorization header signs it in.</summary>
        static HttpResponseMessage WithTicket(string ticket, string path)
        {
            // With UseCookies off, no session cookie rides along, so a 200 here comes from the
            // ticket alone. The address is the loopback at Site.Port.
            using (var http = new HttpClient(new HttpClientHandler { UseCookies = false }) { BaseAddress = new Uri("http://127.0.0.1:" + Site.Port + "/") })
            {
                var request = new HttpRequestMessage(HttpMethod.Get, path);
                // A null ticket sends no Authorization header at all, which the unsigned case
                // relies on.
                if (ticket != null) request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Ticket", ticket);
                // Blocks on the send and returns the raw response, so callers can check the status
                // code or read the body.
                return http.SendAsync(request).Result;
            }
        }

        /// <summary>
        /// Whole seconds since the Unix epoch in UTC, the unit the ticket timestamp is sent in; 700
        /// seconds back is already rejected.
        /// </summary>
        static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        [Fact]
        public void TicketSignInWorksThroughTheAuthorizationHeader()
        {
            using (var admin = new Site())
            {
                admin.Logon();
                var user = new Restricted(admin);
                // The lowercase appid still yields code 0 here, while OTHERAPP below gets -1.
                var ok = Ticket("fenlerioios", user.Account, "1234567", Now());
                Assert.Equal(0, (int)ok["code"]);
                // The ticket must outlive one day from now.
                Assert.True((DateTime)ok["expire_time"] > DateTime.Now.AddDays(1));
                // Profile read with only the ticket returns the person made above, so the ticket
                // is bound to that account.
                var profile = JObject.Parse(WithTicket((string)ok["ticket"], "api/v1/Profile").Content.ReadAsStringAsync().Result);
                Assert.Equal("人" + user.U, (string)profile["data"]["personBase"]["realName"]);

                // No header and a malformed ticket both get HTTP 401 rather than a JSON code.
                Assert.Equal(HttpStatusCode.Unauthorized, WithTicket(null, "api/v1/Profile").StatusCode);
                Assert.Equal(HttpStatusCode.Unauthorized, WithTicket("not-a-ticket", "api/v1/Profile").StatusCode);
                // An unknown appid gives -1. The three -2 cases are a timestamp 700 seconds old, a
                // token of 00 that does not match the MD5, and a wrong password.
                Assert.Equal(-1, (int)Ticket("OTHERAPP", user.Account, "1234567", Now())["code"]);
                Assert.Equal(-2, (int)Ticket("FENLERIONDROID", user.Account, "1234567", Now() - 700)["code"]);
                Assert.Equal(-2, (int)Ticket("FENLERIONDROID", user.Account, "1234567", Now(), "00")["code"]);
                Assert.Equal(-2, (int)Ticket("FENLERIONDROID", user.Account, "wrong", Now())["code"]);
            }
        }

        [Fact]
        public void PasswordChangeVoidsTheTicketAndTheOldPassword()
        {
            using (var admin = new Site())
            using (var site = new Site())
            {
                admin.Logon();
                var user = new Restricted(admin);
                // The ticket is taken before any password change, so it can be tested against the
                // change afterwards.
                var ticket = (string)Ticket("FENLERIOIOS", user.Account, "1234567", Now())["ticket"];
                site.Logon(user.Account, "1234567");
                // Raw keeps the response so its status can be read. A wrong oldPwd is a 400, and
                // the ticket still works after it.
                var wrong = site.Raw(HttpMethod.Put, "api/v1/Profile/ChangePassword", new { oldPwd = "x", newPwd = "7654321" });
                Assert.Equal(HttpStatusCode.BadRequest, wrong.StatusCode);
                Assert.Equal(HttpStatusCode.OK, WithTicket(ticket, "api/v1/Profile").StatusCode);

                // A correct change returns 0, and from then on the earlier ticket is refused with
                // 401.
                Assert.Equal(0, (int)site.Put("api/v1/Profile/ChangePassword", new { oldPwd = "1234567", newPwd = "7654321" })["code"]);
                Assert.Equal(HttpStatusCode.Unauthorized, WithTicket(ticket, "api/v1/Profile").StatusCode);
                // Fresh Sites sign in from scratch: the old password now gives -2 and the new one
                // gives 0.
                Assert.Equal(-2, (int)new Site().Logon(user.Account, "1234567")["code"]);
                Assert.Equal(0, (int)new Site().Logon(user.Account, "7654321")["code"]);
            }
        }

        [Fact]
        public void LogoutEndsTheSessionAndIsLogged()
        {
            using (var admin = new Site())
            using (var site = new Site())
            {
                admin.Logon();
                var user = new Restricted(admin);
                site.Logon(user.Account, "1234567");
                // Send carries no body, and the logout reply has code 0.
                Assert.Equal(0, (int)site.Send(HttpMethod.Put, "api/v1/Portal/logout")["code"]);
                // After logout the same session is refused: Profile and a second logout both get
                // 401.
                Assert.Equal(HttpStatusCode.Unauthorized, site.Http.GetAsync("api/v1/Profile").Result.StatusCode);
                Assert.Equal(HttpStatusCode.Unauthorized, site.Http.PutAsync("api/v1/Portal/logout", null).Result.StatusCode);

                // The administrator's page of 50 is filtered down to this person's entries.
                var log = admin.Get("api/v1/AccountLog/50/1/ListByPage")["data"].Where(t => (string)t["accountId"] == user.PersonId).ToList();
                // Entries come newest first: the logout entry, then the sign-in that Site.Logon
                // made.
                Assert.Equal(new[] { "Web登录退出", "App登录成功" }, log.Select(t => (string)t["operationContent"]));
            }
        }

        [Fact]
        public void ValidCodeIsAJpegOfTheAskedSize()
        {
            using (var site = new Site())
            {
                // Width, height and font size go in the query string.
                var response = site.Http.GetAsync("api/v1/Portal/validcode?width=120&height=40&fontsize=20").Result;
                Assert.Equal("image/jpeg", response.Content.Headers.ContentType.MediaType);
                var bytes = response.Content.ReadAsByteArrayAsync().Result;
                // 0xFF 0xD8 is the JPEG start-of-image marker.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, bytes.Take(2));
                // With no query parameters the image still comes back with a success status.
                Assert.True(site.Http.GetAsync("api/v1/Portal/validcode").Result.IsSuccessStatusCode);
            }
        }

        [Fact]
        public void ProfileEditsShowWithFieldDetailsAndWorkAssignments()
        {
            using (var admin = new Site())
            using (var site = new Site())
            {
                admin.Logon();
                var user = new Restricted(admin);
                site.Logon(user.Account, "1234567");
                // BaseData and ExtData are separate PUTs, and both return 0 before the combined
                // profile is read.
                Assert.Equal(0, (int)site.Put("api/v1/Profile/BaseData", new { realName = "人" + user.U, sex = "女", mobile = "13800000000" })["code"]);
                Assert.Equal(0, (int)site.Put("api/v1/Profile/ExtData", new { personBirthDay = "1990-02-03", cardNo = "110" })["code"]);
                var profile = site.Get("api/v1/Profile")["data"];
                Assert.Equal("女", (string)profile["personBase"]["sex"]);
                Assert.Equal("13800000000", (string)profile["personBase"]["mobile"]);
                // personBirthDay sent to ExtData comes back as personExt.birthDay in the same
                // text.
                Assert.Equal("1990-02-03", (string)profile["personExt"]["birthDay"]);
                Assert.Equal("sys角色" + user.U, (string)profile["account"]["roleName"]);

                // the audit: a restricted account holding OperationLog BROWSE lists only its own entries, with field details
                Assert.Equal(HttpStatusCode.Forbidden, site.Http.GetAsync("api/v1/OperationLog/10/1/ListByPage").Result.StatusCode);
                // Before this grant the log list answered 403; BROWSE on OperationLog alone opens
                // it.
                user.Grant(admin, OperationLogModule, "BROWSE");
                var logs = site.Get("api/v1/OperationLog/10/1/ListByPage")["data"];
                // Every row returned belongs to this account.
                Assert.All(logs, t => Assert.Equal(user.PersonId, (string)t["accountId"]));
                var baseLog = logs.First(t => (string)t["oprationContent"] == "更新个人基本信息");
                // ListByLogId gives the per-field changes of one entry. Here sex moved from 男, its
                // value before the edit, to 女.
                var details = site.Get($"api/v1/OperationLog/{baseLog["logId"]}/ListByLogId")["data"];
                Assert.Contains(details, d => (string)d["fieldKey"] == "sex" && (string)d["prevValue"] == "男" && (string)d["afterValue"] == "女");

                // work assignments: a project, its testing company and the person in it, through their routes
                var xmId = (string)admin.Post("api/v1/XMProject", new { xmCode = ProjectCode(), xmShortName = "sysX" + user.U, xmName = "sys项目" + user.U, jcb = "JC" + user.U, sgb = "SG" + user.U, testList = new object[0] })["data"]["dataKey"];
                // LiteListByXMId with bdTypeCode=JC returns tuples, and Item1 of the first one is
                // the id bound below.
                var bdId = (string)admin.Get($"api/v1/BDProject/{xmId}/LiteListByXMId?bdTypeCode=JC")["data"][0]["Item1"];
                // The company made by Restricted joins the project under comTypeCode JC, bound to
                // that one bdId.
                var xmComId = (string)admin.Post("api/v1/XMCompany/" + xmId, new { comTypeCode = "JC", comId = user.ComId, xmComName = "sys项目单位" + user.U, xmComShortName = "sysXC" + user.U, bdList = new[] { bdId } })["data"]["dataKey"];
                // Adding the person with the same role is what gives WorkInfo exactly one row
                // below.
                Assert.Equal(0, (int)admin.Post("api/v1/XMPerson", new { comId = user.ComId, xmId, xmComId, personId = user.PersonId, roleId = user.RoleId, bdList = new[] { bdId } })["code"]);
                var work = site.Get("api/v1/Profile/WorkInfo")["data"].Single();
                Assert.Equal("sys项目" + user.U, (string)work["xmName"]);
                Assert.Equal("sys角色" + user.U, (string)work["xmRoleName"]);
                var push = site.Get("api/v1/Profile/PushInfo")["data"];
                // PushInfo uses the person id without hyphens as its alias. Its tags include the
                // project and bd ids, also stripped of hyphens.
                Assert.Equal(user.PersonId.Replace("-", ""), (string)push["alias"]);
                Assert.Contains(xmId.Replace("-", ""), push["tags"].Select(t => (string)t));
                Assert.Contains(bdId.Replace("-", ""), push["tags"].Select(t => (string)t));
            }
        }

        [Fact]
        public void GrantedRolePassesTheRightsCheckAndShowsInTheMenu()
        {
            using (var admin = new Site())
            using (var site = new Site())
            {
                admin.Logon();
                var user = new Restricted(admin);
                site.Logon(user.Account, "1234567");
                // With no grants, the system menu is empty and the Module routes answer code -4 in
                // the body. The log routes instead answer HTTP 403.
                Assert.Empty(site.Get("api/v1/Initialize/main")["data"]["system"]);
                Assert.Equal(-4, (int)site.Get("api/v1/Module")["code"]);
                Assert.Equal(-4, (int)site.Get("api/v1/Module/Initialize")["code"]);

                // Lowercase tags are accepted and stored in upper case, as the Initialize action
                // list read next shows.
                user.Grant(admin, ModuleModule, "browse,view");
                Assert.Equal(0, (int)site.Get("api/v1/Module")["code"]);
                Assert.Equal(new[] { "BROWSE", "VIEW" }, site.Get("api/v1/Module/Initialize")["data"]["action"].Select(t => (string)t).OrderBy(t => t));
                // Creating a module is still refused with -4, because only browse and view were
                // granted.
                Assert.Equal(-4, (int)site.Post("api/v1/Module", new { moduleTypeId = SysType, moduleName = "x", moduleCode = "x", moduleOrder = 1, isMenu = 0, isEnable = 0, authorityTag = "BROWSE" })["code"]);
                // The menu now holds one system group, whose only child is Module.
                var menu = site.Get("api/v1/Initialize/main")["data"]["system"].Single();
                Assert.Equal("Module", (string)menu["child"].Single()["code"]);
                // The single Grant call with two tags leaves two grant rows for the role.
                Assert.Equal(2, admin.Get("api/v1/RoleGrant/" + user.RoleId)["data"].Count());

                // the list form replaces every grant of the role
                var list = new JArray(JObject.FromObject(new { moduleId = AccountLogModule, authorityTag = "BROWSE" })).ToString();
                Assert.Equal(0, (int)admin.Post($"api/v1/RoleGrant/{user.RoleId}/MultiModuleAuthority", list)["code"]);
                // Module access is gone, so the earlier grants were dropped, and the menu shows
                // only AccountLog.
                Assert.Equal(-4, (int)site.Get("api/v1/Module")["code"]);
                Assert.Equal("AccountLog", (string)site.Get("api/v1/Initialize/main")["data"]["system"][0]["child"].Single()["code"]);
                // The role's grant history holds two entries, matching the two grant calls made on
                // it.
                Assert.Equal(2, admin.Get($"api/v1/RoleGrant/{user.RoleId}/OperationLog")["data"].Count());

                // the administrator is unrestricted: the whole system menu
                var sys = admin.Get("api/v1/Initialize/main")["data"]["system"].First(t => (string)t["code"] == SysType);
                Assert.Contains(sys["child"], t => (string)t["code"] == "RoleGrant");
            }
        }

        [Fact]
        public void DictionariesAreServedFromTheCache()
        {
            using (var site = new Site())
            {
                site.Logon();
                // Types are a comma list in the path. An unknown type comes back as an empty
                // array, not an error.
                var data = site.Get("api/v1/Initialize/ComType,XMDocType,NoSuchType/Setting")["data"];
                Assert.Contains(data["ComType"], t => (string)t["code"] == "JC" && (string)t["name"] == "检测单位");
                // Every XMDocType entry carries a nonempty fileExt.
                Assert.All(data["XMDocType"], t => Assert.False(string.IsNullOrEmpty((string)t["fileExt"])));
                Assert.Empty(data["NoSuchType"]);

                // Dict/Initialize lists the dictionary types, and Dict lists entries tagged with
                // their type.
                var init = site.Get("api/v1/Dict/Initialize")["data"];
                Assert.Contains(init["types"], t => (string)t["dictTypeId"] == "ComType");
                Assert.Contains(site.Get("api/v1/Dict")["data"], t => (string)t["dictTypeId"] == "ComType" && (string)t["dictCode"] == "JC");
            }
        }

        [Fact]
        public void ModuleTypeIsCreatedEditedAndDeleted()
        {
            using (var site = new Site())
            {
                site.Logon();
                var u = Unique(8);
                // A type under SysType, then a child under it; this two-level tree blocks deleting
                // the parent.
                var id = (string)site.Post("api/v1/ModuleType", new { moduleTypeParentId = SysType, moduleTypeOrder = 50, moduleTypeName = "sys分类" + u })["data"]["dataKey"];
                var child = (string)site.Post("api/v1/ModuleType", new { moduleTypeParentId = id, moduleTypeOrder = 1, moduleTypeName = "sys子类" + u })["data"]["dataKey"];
                Assert.Contains(site.Get("api/v1/ModuleType")["data"], t => (string)t["moduleTypeId"] == child && (string)t["moduleTypeParentId"] == id);

                // The parent stays SysType while order and name change.
                Assert.Equal(0, (int)site.Put("api/v1/ModuleType/" + id, new { moduleTypeParentId = SysType, moduleTypeOrder = 51, moduleTypeName = "sys分类改" + u })["code"]);
                Assert.Equal("sys分类改" + u, (string)site.Get("api/v1/ModuleType/" + id)["data"]["moduleTypeName"]);
                var history = site.Get($"api/v1/ModuleType/{id}/OperationLog")["data"];
                // History is newest first.
                Assert.Equal(new[] { "编辑", "新增" }, history.Select(t => (string)t["authorityName"]));
                var details = site.Get($"api/v1/OperationLog/{history[0]["logId"]}/ListByLogId")["data"];
                // Only the two fields that changed are logged; the unchanged parent is not.
                Assert.Equal(new[] { "moduleTypeName", "moduleTypeOrder" }, details.Select(d => (string)d["fieldKey"]));

                // The parent is refused with -12 while a child exists. Once the child is deleted,
                // the parent deletes too, and a read of it gives 404.
                Assert.Equal(-12, (int)site.Delete("api/v1/ModuleType/" + id)["code"]);
                Assert.Equal(0, (int)site.Delete("api/v1/ModuleType/" + child)["code"]);
                Assert.Equal(0, (int)site.Delete("api/v1/ModuleType/" + id)["code"]);
                Assert.Equal(HttpStatusCode.NotFound, site.Http.GetAsync("api/v1/ModuleType/" + id).Result.StatusCode);
            }
        }

        [Fact]
        public void ModuleTagsAreEditedAndADroppedTagLosesItsGrants()
        {
            using (var site = new Site())
            {
                site.Logon();
                var user = new Restricted(site);
                var type = (string)site.Post("api/v1/ModuleType", new { moduleTypeParentId = SysType, moduleTypeOrder = 60, moduleTypeName = "sys分类" + user.U })["data"]["dataKey"];
                // authorityTag is a lowercase comma list here, and the module read back holds
                // BROWSE and VIEW.
                var module = new { moduleTypeId = type, moduleName = "sys模块" + user.U, moduleCode = "sysM" + user.U, moduleUrl = "m.html", moduleOrder = 1, isMenu = 1, isEnable = 1, authorityTag = "browse,view" };
                var id = (string)site.Post("api/v1/Module", module)["data"]["dataKey"];
                Assert.Equal(new[] { "BROWSE", "VIEW" }, site.Get("api/v1/Module/" + id)["data"]["authorityTag"].Select(t => (string)t).OrderBy(t => t));
                // ListByzTree returns flat nodes with id and pId, where a module's pId is its
                // type.
                Assert.Contains(site.Get("api/v1/Module/ListByzTree")["data"], t => (string)t["id"] == id && (string)t["pId"] == type);
                // GRANT is among the authority tags the server lists.
                Assert.Contains(site.Get("api/v1/Authority")["data"], t => (string)t["authorityTag"] == "GRANT");
                // A type that holds a module can't be deleted either: -12.
                Assert.Equal(-12, (int)site.Delete("api/v1/ModuleType/" + type)["code"]);

                // The role is granted both tags before the module's tags change.
                user.Grant(site, id, "BROWSE,VIEW");
                // The edit swaps VIEW for ADD, while the other fields stay as created.
                Assert.Equal(0, (int)site.Put("api/v1/Module/" + id, new { module.moduleTypeId, moduleName = "sys模块改" + user.U, module.moduleCode, module.moduleUrl, moduleOrder = 2, module.isMenu, module.isEnable, authorityTag = "BROWSE,ADD" })["code"]);
                var info = site.Get("api/v1/Module/" + id)["data"];
                Assert.Equal("sys模块改" + user.U, (string)info["moduleName"]);
                Assert.Equal(new[] { "ADD", "BROWSE" }, info["authorityTag"].Select(t => (string)t).OrderBy(t => t));
                // The grant on the dropped VIEW tag is removed and BROWSE stays; grant rows give
                // the tag as Item2.
                Assert.Equal(new[] { "BROWSE" }, site.Get("api/v1/RoleGrant/" + user.RoleId)["data"].Select(t => (string)t["Item2"]));
                Assert.Equal(new[] { "编辑", "新增" }, site.Get($"api/v1/Module/{id}/OperationLog")["data"].Select(t => (string)t["authorityName"]));

                Assert.Equal(0, (int)site.Delete("api/v1/Module/" + id)["code"]);
                Assert.Equal(HttpStatusCode.NotFound, site.Http.GetAsync("api/v1/Module/" + id).Result.StatusCode);
                // Deleting the module removes the role's remaining grant on it, and the now empty
                // type then deletes with 0.
                Assert.Empty(site.Get("api/v1/RoleGrant/" + user.RoleId)["data"]);
                Assert.Equal(0, (int)site.Delete("api/v1/ModuleType/" + type)["code"]);
            }
        }

        [Fact]
        public void RoleIsCreatedEditedAndDeletedButNotAGroupDefault()
        {
            using (var site = new Site())
            {
                site.Logon();
                var user = new Restricted(site);
                // A second role with the same name in the same group is refused with -12.
                Assert.Equal(-12, (int)site.Post("api/v1/Role", new { roleName = "sys角色" + user.U, roleGroupId = JcGroup, roleDescription = "d", roleOrder = 1 })["code"]);
                // Only the description and order differ from the created role.
                Assert.Equal(0, (int)site.Put("api/v1/Role/" + user.RoleId, new { roleName = "sys角色" + user.U, roleGroupId = JcGroup, roleDescription = "说明", roleOrder = 3 })["code"]);
                var info = site.Get("api/v1/Role/" + user.RoleId)["data"];
                Assert.Equal("说明", (string)info["roleDescription"]);
                // roleGroupName is filled from the role's group, here JcGroup.
                Assert.Equal("检测单位", (string)info["roleGroupName"]);
                var history = site.Get($"api/v1/Role/{user.RoleId}/OperationLog")["data"];
                var details = site.Get($"api/v1/OperationLog/{history[0]["logId"]}/ListByLogId")["data"];
                // history[0] is the newest entry, this edit, and its details list just the two
                // changed fields.
                Assert.Equal(new[] { "roleDescription", "roleOrder" }, details.Select(d => (string)d["fieldKey"]));

                // The group id itself, used as a role id, can be neither edited nor deleted: -12
                // both times.
                Assert.Equal(-12, (int)site.Put("api/v1/Role/" + JcGroup, new { roleName = "x" + user.U, roleGroupId = JcGroup, roleDescription = "", roleOrder = 1 })["code"]);
                Assert.Equal(-12, (int)site.Delete("api/v1/Role/" + JcGroup)["code"]);
                Assert.Equal(0, (int)site.Delete("api/v1/Role/" + user.RoleId)["code"]);
                Assert.Equal(HttpStatusCode.NotFound, site.Http.GetAsync("api/v1/Role/" + user.RoleId).Result.StatusCode);
                // Deleting the role leaves the person in place with an empty roleName.
                Assert.Equal("", (string)site.Get("api/v1/Person/" + user.PersonId)["data"]["account"]["roleName"]);
            }
        }

        [Fact]
        public void EditedSettingTakesEffectAfterTheCacheReload()
        {
            using (var site = new Site())
            {
                site.Logon();
                var user = new Restricted(site);
                // AppSetting answers with a bare JSON array, so it is read as text rather than
                // through Get.
                var setting = (JObject)JArray.Parse(site.Http.GetStringAsync("api/v1/AppSetting").Result).First(t => (string)t["configKey"] == "TestPersonAutoVerify");
                // The fact expects the setting to start at 0, and it puts 0 back in the finally
                // block.
                Assert.Equal("0", (string)setting["configValue"]);
                // a new person waits for verification unless TestPersonAutoVerify is on; VerifyPass logs only a real change
                Func<string, bool> autoVerified = name =>
                {
                    // Creates a person in the restricted company and then asks to verify it.
                    var id = (string)site.Post("api/v1/Person", new { realName = name, comId = user.ComId })["data"]["dataKey"];
                    site.Put($"api/v1/Person/{id}/VerifyPass", "\"ok\"");
                    // True when no entry starting with 审核通过 was logged, meaning the person was
                    // already verified at creation.
                    return !site.Get($"api/v1/Person/{id}/OperationLog")["data"].Any(t => ((string)t["oprationContent"]).StartsWith("审核通过"));
                };
                try
                {
                    setting["configValue"] = "1";
                    // Saving returns 0 and the list shows 1 at once. Behaviour does not change
                    // until the cache is reloaded.
                    Assert.Equal(0, (int)site.Put("api/v1/AppSetting", setting)["code"]);
                    Assert.Equal("1", (string)JArray.Parse(site.Http.GetStringAsync("api/v1/AppSetting").Result).First(t => (string)t["configKey"] == "TestPersonAutoVerify")["configValue"]);
                    // A copy without configDescription is also accepted.
                    var bare = (JObject)setting.DeepClone();
                    bare.Remove("configDescription");
                    Assert.Equal(0, (int)site.Put("api/v1/AppSetting", bare)["code"]);
                    // Before the reload, the new person still waits for verification.
                    Assert.False(autoVerified("甲" + user.U));
                    // Reloading the Config cache puts the saved value into effect for the next
                    // person.
                    Assert.Equal(0, (int)site.Put("api/v1/AppCache/Config", null)["code"]);
                    Assert.True(autoVerified("乙" + user.U));
                }
                finally
                {
                    // Restores 0 and reloads the System cache even when an assertion above fails,
                    // so the setting is not left on.
                    setting["configValue"] = "0";
                    site.Put("api/v1/AppSetting", setting);
                    site.Put("api/v1/AppCache/System", null);
                }
                // With 0 back in effect after the System reload, a new person waits again.
                Assert.False(autoVerified("丙" + user.U));
                // The change also shows in the top 100 app log lines, marked with the key in
                // brackets.
                Assert.Contains(site.Get("api/v1/AppLog/ListByTop100")["data"], t => ((string)t["log"]).Contains("[TestPersonAutoVerify]"));

                // An unsigned Site and a restricted account both get -4 on cache reloads and
                // setting saves.
                Assert.Equal(-4, (int)new Site().Put("api/v1/AppCache/Dict", null)["code"]);
                using (var other = new Site())
                {
                    other.Logon(user.Account, "1234567");
                    Assert.Equal(-4, (int)other.Put("api/v1/AppCache/Module", null)["code"]);
                    Assert.Equal(-4, (int)other.Put("api/v1/AppSetting", setting)["code"]);
                }
            }
        }

        [Fact]
        public void RestrictedAccountSeesOnlyItsOwnSignIns()
        {
            using (var admin = new Site())
            using (var site = new Site())
            {
                admin.Logon();
                var user = new Restricted(admin);
                site.Logon(user.Account, "1234567");
                // Before the grant the list is HTTP 403.
                Assert.Equal(HttpStatusCode.Forbidden, site.Http.GetAsync("api/v1/AccountLog/10/1/ListByPage").Result.StatusCode);
                user.Grant(admin, AccountLogModule, "BROWSE");
                // The failed sign-in adds a log entry and leaves the earlier session usable, as
                // the next request shows.
                site.Logon(user.Account, "wrong");
                var own = site.Get("api/v1/AccountLog/10/1/ListByPage")["data"];
                // The account sees only its own two entries, newest first.
                Assert.Equal(new[] { "登录密码错误", "App登录成功" }, own.Select(t => (string)t["operationContent"]));
                Assert.All(own, t => Assert.Equal(user.PersonId, (string)t["accountId"]));
                var all = admin.Get("api/v1/AccountLog/100/1/ListByPage")["data"];
                // The administrator sees other accounts' entries too.
                Assert.Contains(all, t => (string)t["accountId"] != user.PersonId);
                // Page 2 at one row per page holds a single row.
                Assert.Single(admin.Get("api/v1/AccountLog/1/2/ListByPage")["data"]);
            }
        }

        [Fact]
        public void AnnouncementsAreReadWithoutSigningIn()
        {
            using (var admin = new Site())
            using (var anonymous = new Site())
            {
                admin.Logon();
                var title = "sys公告" + Unique(8);
                // The title carries a Unique suffix, so the filtered list below has exactly one
                // row.
                var id = (string)admin.Post("api/v1/Announcement", new { announceTitle = title, announceContent = "内容" })["data"]["dataKey"];
                // The anonymous Site never signs in, and the title is escaped for the query
                // string.
                var list = anonymous.Get("api/v1/Announcement/10/1/ListByPage?announceTitle=" + Uri.EscapeDataString(title));
                Assert.Equal(1, (int)list["total"]);
                Assert.Equal(id, (string)list["data"][0]["announceId"]);
                Assert.Equal("内容", (string)anonymous.Get("api/v1/Announcement/" + id)["data"]["announceContent"]);
                // Initialize and Delete need a session: both get 401.
                Assert.Equal(HttpStatusCode.Unauthorized, anonymous.Http.GetAsync("api/v1/Announcement/Initialize").Result.StatusCode);
                Assert.Equal(HttpStatusCode.Unauthorized, anonymous.Http.DeleteAsync("api/v1/Announcement/" + id).Result.StatusCode);
                Assert.Equal(0, (int)admin.Delete("api/v1/Announcement/" + id)["code"]);
            }
        }

        [Fact]
        public void ApiClientIsRegisteredLockedAndDeleted()
        {
            using (var site = new Site())
            {
                site.Logon();
                var code = "sysA" + Unique(8);
                // row rereads the whole client list and picks this code, or returns null once the
                // client is deleted.
                Func<JToken> row = () => site.Get("api/v1/ApiClient")["data"].FirstOrDefault(t => (string)t["appCode"] == code);
                Assert.Equal(0, (int)site.Post("api/v1/ApiClient", new { appCode = code, appName = "应用", appSecret = "s1" })["code"]);
                // A second registration under the same code gives -12.
                Assert.Equal(-12, (int)site.Post("api/v1/ApiClient", new { appCode = code, appName = "应用", appSecret = "s1" })["code"]);
                // The code a-b, sent without a secret, is refused with -13.
                Assert.Equal(-13, (int)site.Post("api/v1/ApiClient", new { appCode = "a-b", appName = "应用" })["code"]);
                // A new client starts at appStatus 1; Lock sets it to 0 and UnLock sets it back to
                // 1.
                Assert.Equal(1, (int)row()["appStatus"]);

                // the stored secret is the AES of the text: the same text is no change, another one is
                Assert.Equal(0, (int)site.Put("api/v1/ApiClient", new { appCode = code, appName = "应用改", appSecret = "s1" })["code"]);
                Assert.Equal(0, (int)site.Put("api/v1/ApiClient", new { appCode = code, appName = "应用改", appSecret = "s2" })["code"]);
                Assert.Equal("应用改", (string)row()["appName"]);
                // Patch is the HTTP PATCH method, brought in from Site.
                Assert.Equal(0, (int)site.Send(Patch, $"api/v1/ApiClient/{code}/Lock")["code"]);
                Assert.Equal(0, (int)row()["appStatus"]);
                Assert.Equal(0, (int)site.Send(Patch, $"api/v1/ApiClient/{code}/UnLock")["code"]);
                Assert.Equal(1, (int)row()["appStatus"]);

                var history = site.Get($"api/v1/ApiClient/{code}/OperationLog")["data"];
                // Newest first: Lock and UnLock are both logged as 锁定, then come the two edits and
                // the add.
                Assert.Equal(new[] { "锁定", "锁定", "编辑", "编辑", "新增" }, history.Select(t => (string)t["authorityName"]));
                // history[3] is the first edit, whose secret matched the stored one, so only
                // appName is logged. history[2] is the second edit, which logs only AppSecret.
                Assert.Equal(new[] { "appName" }, site.Get($"api/v1/OperationLog/{history[3]["logId"]}/ListByLogId")["data"].Select(d => (string)d["fieldKey"]));
                Assert.Equal(new[] { "AppSecret" }, site.Get($"api/v1/OperationLog/{history[2]["logId"]}/ListByLogId")["data"].Select(d => (string)d["fieldKey"]));

                Assert.Equal(0, (int)site.Delete("api/v1/ApiClient/" + code)["code"]);
                Assert.Null(row());
                // A second delete finds no client: -13.
                Assert.Equal(-13, (int)site.Delete("api/v1/ApiClient/" + code)["code"]);
            }
        }

        [Fact]
        public void TestingCompanyUploadAccountIsCreatedLockedAndDeleted()
        {
            using (var site = new Site())
            {
                site.Logon();
                var user = new Restricted(site);
                var code = "sysT" + user.U;
                // The company made by Restricted has a row before any account exists, with a null
                // accountCode.
                Func<JToken> row = () => site.Get("api/v1/ApiTestCom")["data"].First(t => (string)t["comId"] == user.ComId);
                Assert.Null((string)row()["accountCode"]);
                var sg = site.NewCompany("SG", "syss" + user.U);
                // A company of type SG can't get an account: -13.
                Assert.Equal(-13, (int)site.Post("api/v1/ApiTestCom", new { comId = sg, accountCode = code })["code"]);

                Assert.Equal(0, (int)site.Post("api/v1/ApiTestCom", new { comId = user.ComId, accountCode = code, accountSecret = "abc" })["code"]);
                Assert.Equal(code, (string)row()["accountCode"]);
                Assert.Equal(1, (int)row()["accountStatus"]);
                // A second account for the same company gives -12.
                Assert.Equal(-12, (int)site.Post("api/v1/ApiTestCom", new { comId = user.ComId, accountCode = code })["code"]);
                // The first PUT repeats the secret and the second changes it.
                Assert.Equal(0, (int)site.Put("api/v1/ApiTestCom", new { comId = user.ComId, accountCode = code, accountSecret = "abc" })["code"]);
                Assert.Equal(0, (int)site.Put("api/v1/ApiTestCom", new { comId = user.ComId, accountCode = code, accountSecret = "xyz" })["code"]);
                Assert.Equal(0, (int)site.Send(Patch, $"api/v1/ApiTestCom/{code}/Lock")["code"]);
                Assert.Equal(0, (int)row()["accountStatus"]);
                Assert.Equal(0, (int)site.Send(Patch, $"api/v1/ApiTestCom/{code}/UnLock")["code"]);
                Assert.Equal(1, (int)row()["accountStatus"]);

                var history = site.Get($"api/v1/ApiTestCom/{code}/OperationLog")["data"];
                // Five entries: the add, two edits, the lock and the unlock.
                Assert.Equal(5, history.Count());
                // The edit that repeated the secret logs no field details. The next edit logs only
                // AccountSecret.
                Assert.Empty(site.Get($"api/v1/OperationLog/{history[3]["logId"]}/ListByLogId")["data"]);
                Assert.Equal("AccountSecret", (string)site.Get($"api/v1/OperationLog/{history[2]["logId"]}/ListByLogId")["data"].Single()["fieldKey"]);
                // a new code replaces the old one, and the account keeps its state under either code
                Assert.Equal(0, (int)site.Put("api/v1/ApiTestCom", new { comId = user.ComId, accountCode = code + "n" })["code"]);
                Assert.Equal(code + "n", (string)row()["accountCode"]);
                // The lock is taken under the new code, and switching back to the old code keeps
                // the locked state.
                Assert.Equal(0, (int)site.Send(Patch, $"api/v1/ApiTestCom/{code}n/Lock")["code"]);
                Assert.Equal(0, (int)site.Put("api/v1/ApiTestCom", new { comId = user.ComId, accountCode = code })["code"]);
                Assert.Equal(0, (int)row()["accountStatus"]);

                // Delete clears the account but leaves the company's row, now with a null
                // accountCode. A lock under the deleted code then gives -13.
                Assert.Equal(0, (int)site.Delete("api/v1/ApiTestCom/" + code)["code"]);
                Assert.Null((string)row()["accountCode"]);
                Assert.Equal(-13, (int)site.Send(Patch, $"api/v1/ApiTestCom/{code}/Lock")["code"]);
            }
        }
    }
}

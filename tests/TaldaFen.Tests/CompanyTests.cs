/*
 * Integration tests that drive the service's HTTP routes for companies, people, test equipment and
 * packages, equipment and company documents, project companies and people, and stored files. xUnit
 * builds CompanyWorld once for the class and hands the same instance to every test. It holds a JC
 * company, a role with eight actions on three modules, and a tester account in that company. Each
 * test opens its own sessions as the admin or the tester, makes its own data with Unique()
 * suffixes in the names, and checks the JSON codes, fields and HTTP status codes. Most tests
 * delete what they made. One test changes the shared role's Company grant and then clears it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Xunit;
using static TaldaFen.Tests.Site;

namespace TaldaFen.Tests
{
    /// <summary>
    /// A testing company (JC) made through the routes, with a restricted tester whose own role has the rights of
    /// TestEquip, EquipDoc and ComDoc (granted through RoleGrant).
    /// </summary>
    public class CompanyWorld
    {
        /// <summary>
        /// Fixed module ids are used to build the fixture role and to grant or withdraw rights.
        /// SaRole is the role id that a company account's attempt to hand out is expected to be
        /// refused.
        /// </summary>
        public const string TestEquipModule = "d37b7758-1e6e-5b7b-8a2e-c61269b20892", EquipDocModule = "eb287b6c-8222-564f-9c14-b85cbe4f2b77",
            ComDocModule = "dfbdef3c-b1b2-5736-b493-642dba21f7ad", CompanyModule = "89bf7b37-20c0-55c0-9f18-7d6652ac24e9",
            PersonModule = "e7a534a4-5099-5086-8222-fc1457be728b", SaRole = "d6df9044-a138-5ac8-b05a-0677b2c62df5";
        /// <summary>
        /// Suffix for every fixture name. ProjectPersonIsAdded... rebuilds the role name from it to
        /// check the roleName a project listing returns.
        /// </summary>
        public readonly string R = Unique();
        /// <summary>
        /// These are set once in the constructor and read by the tests. RoleId is also reused for
        /// accounts in other companies, to show that the same role does not reach across companies.
        /// </summary>
        public readonly string JcCom, RoleId, Tester;

        /// <summary>
        /// The steps run in this order because the role needs nothing, while the person needs both
        /// the company id and the role id.
        /// </summary>
        public CompanyWorld()
        {
            // The admin session is disposed once setup ends, so each test opens its own sessions.
            using (var admin = Admin())
            {
                JcCom = admin.NewCompany("JC", "company" + R + "jc");
                // Each of the three modules is paired with the same eight-action string, which
                // gives NewRole three (module, actions) tuples for a role in JcGroup.
                RoleId = admin.NewRole("company角色" + R, JcGroup, new[] { TestEquipModule, EquipDocModule, ComDocModule }.Select(m => (m, "BROWSE,VIEW,ADD,EDIT,DELETE,LOCK,VERIFY,DOWNLOAD")).ToArray());
                Tester = "company" + R + "t";
                // The tester is a person of JcCom with RoleId. Tests pass w.Tester to As to act
                // under this limited account.
                admin.NewPerson(JcCom, "测" + R, Tester, RoleId);
            }
        }
    }

    /// <summary>
    /// Companies, people, equipment and their documents, project companies and people, and uploaded files.
    /// </summary>
    public class CompanyTests : IClassFixture<CompanyWorld>
    {
        /// <summary>
        /// This is the shared fixture. Data made here outlives a single test, and tests only add
        /// their own rows next to it.
        /// </summary>
        readonly CompanyWorld w;
        public CompanyTests(CompanyWorld world) { w = world; }

        /// <summary>A project (XMProject/BaseData) with the sections asked for (BDProject); returns xmId and the section ids.</summary>
        static string[] NewProject(Site admin, params string[] bdTypes)
        {
            // i counts retries. The loop has no exit condition because every path either continues
            // or returns.
            for (int i = 0; ; i++)
            {
                // Each pass asks ProjectCode() for a new code and Unique() for new names.
                var r = admin.Post("api/v1/XMProject/BaseData", new { xmCode = ProjectCode(), xmShortName = "company项目" + Unique(), xmName = "company工程" + Unique() });
                // A -12 answer is retried only while i < 5, so attempts 0 to 4 may retry. The
                // sixth attempt (i = 5) goes to Ok whatever its code, which makes six posts at
                // most.
                if ((int)r["code"] == -12 && i < 5) continue;
                var xm = (string)Ok(r)["dataKey"];
                // The result holds the project id at index 0, then one section id per bdTypes
                // entry in order. bdCode is the type plus the position, so NewProject(admin, "SG",
                // "SG") gives SG0 at index 1 and SG1 at index 2; later tests assert on these
                // codes. With no types the array has only the project id.
                return new[] { xm }.Concat(bdTypes.Select((t, n) => (string)Ok(admin.Post("api/v1/BDProject", new { xmId = xm, bdTypeCode = t, bdCode = t + n, bdName = t + "标", gpsIsValid = 0, longitude = 0, latitude = 0 }))["dataKey"])).ToArray();
            }
        }

        /// <summary>PUT with a JSON string body (the lock/verify messages).</summary>
        static JObject PutText(Site site, string path, string message) => site.Put(path, Newtonsoft.Json.JsonConvert.SerializeObject(message));

        /// <summary>
        /// A raw GET for routes that answer with file bytes rather than JSON. The status must equal
        /// expected, which lets tests assert 404 or 400 as well.
        /// </summary>
        static byte[] Download(Site site, string path, HttpStatusCode expected = HttpStatusCode.OK)
        {
            var r = site.Raw(HttpMethod.Get, path);
            Assert.Equal(expected, r.StatusCode);
            // The body is read on every expected status. Callers that expect an error ignore the
            // returned bytes.
            return r.Content.ReadAsByteArrayAsync().Result;
        }

        /// <summary>
        /// One Random is shared by all tests of the class, so every call gives different file
        /// contents.
        /// </summary>
        static readonly Random Rnd = new Random();
        static byte[] RandomBytes(int n) { var b = new byte[n]; Rnd.NextBytes(b); return b; }

        /// <summary>
        /// This is the uppercase hex MD5 of the bytes, two characters per byte (a byte of 10
        /// becomes "0A"), which makes 32 characters. The server's hash, dataKey and res paths are
        /// compared against this exact form.
        /// </summary>
        static string Md5(byte[] b) => string.Concat(MD5.Create().ComputeHash(b).Select(x => x.ToString("X2")));

        /// <summary>
        /// One test walks a company through create, list, edit, lock and unlock, reads the
        /// operation log, and signs in as the contact account made with the company.
        /// </summary>
        [Fact]
        public void CompanyIsCreatedListedEditedLockedAndItsContactSignsIn()
        {
            using (var admin = Admin())
            {
                var account = "company" + Unique() + "c";
                // The account name doubles as the contact's sign-in name and as the name filter
                // below.
                var com = admin.NewCompany("SG", account);
                // In the route, the first number is the page size and the second is the page
                // number, as PersonIsCreated... shows with 1/1 and 1/2.
                var page = admin.Get("api/v1/Company/10/1/ListByPage?comTypeCode=SG&comName=" + account);
                Assert.Equal(1, (int)page["total"]);
                Assert.Equal(com, (string)page["data"][0]["comId"]);
                // The type-filtered lite list must hold the new id under "value".
                Assert.Contains(Ok(admin.Get("api/v1/Company/SG/ListByTypeCode")), t => (string)t["value"] == com);

                // comShortName is the last nine characters of the account name.
                Ok(admin.Put("api/v1/Company/" + com, new { comTypeCode = "SG", comName = account + "改", comShortName = account.Substring(account.Length - 9), contactName = "新联系人", contactMobile = "13700000000" }));
                // Locking sets comFlag to 0, and unlocking sets it back to 1. Both take a JSON
                // string message.
                Ok(PutText(admin, "api/v1/Company/" + com + "/Lock", "停用"));
                Assert.Equal(0, (int)Ok(admin.Get("api/v1/Company/" + com))["comFlag"]);
                Ok(PutText(admin, "api/v1/Company/" + com + "/Unlock", "恢复"));
                var info = Ok(admin.Get("api/v1/Company/" + com));
                Assert.Equal(account + "改", (string)info["comName"]);
                Assert.Equal("新联系人", (string)info["contactName"]);
                Assert.Equal(1, (int)info["comFlag"]);

                // Four writes happen in this test (create, edit, lock, unlock), so the log holds
                // four entries.
                var log = Ok(admin.Get("api/v1/Company/" + com + "/OperationLog"));
                Assert.Equal(4, log.Count());
                // Single fails unless exactly one entry is the edit. Its field changes must record
                // the new contact name.
                var fields = Ok(admin.Get("api/v1/OperationLog/" + log.Single(t => (string)t["authorityName"] == "编辑")["logId"] + "/ListByLogId"));
                Assert.Contains(fields, f => (string)f["fieldKey"] == "contactName" && (string)f["afterValue"] == "新联系人");

                // The new company's only person is the contact made along with it. Single fails if
                // any other person appears.
                var contact = Ok(admin.Get("api/v1/Person/" + com + "/ListByComId")).Single();
                Assert.Equal("联系人", (string)contact["name"]);
                // A fresh Site has no session. Signing in with the account name and "1234567" must
                // return the contact person's id as accountKey.
                using (var site = new Site())
                    Assert.Equal((string)contact["value"], (string)Ok(site.Logon(account, "1234567"))["accountKey"]);
            }
        }

        /// <summary>
        /// The delete checks come in a fixed order: project membership is reported first, then the
        /// company's people, and only after both are gone does the delete go through.
        /// </summary>
        [Fact]
        public void CompanyDeleteIsRefusedWhileProjectsOrPeopleHoldIt()
        {
            using (var admin = Admin())
            {
                var com = admin.NewCompany("SG", "company" + Unique() + "d");
                // xm[0] is the project and xm[1] its single SG section.
                var xm = NewProject(admin, "SG");
                var xmCom = (string)Ok(admin.Post("api/v1/XMCompany/" + xm[0], new { comTypeCode = "SG", comId = com, xmComName = "company部" + Unique(), xmComShortName = "cb" + Unique(), bdList = new[] { xm[1] } }))["dataKey"];

                // The message is compared exactly, so any change to the server's text breaks this
                // assert.
                Assert.Equal("请先将单位从参建项目中删除", (string)admin.Delete("api/v1/Company/" + com + "/Delete")["message"]);
                Ok(admin.Delete("api/v1/XMCompany/" + xmCom + "/Delete"));
                // With the project link removed, the next blocker is the contact person, and the
                // answer carries code -12.
                var refused = admin.Delete("api/v1/Company/" + com + "/Delete");
                Assert.Equal(-12, (int)refused["code"]);
                Assert.Equal("请先将单位中人员信息全部删除", (string)refused["message"]);

                // The contact is the only person, so index 0 is the person to remove.
                var contact = (string)Ok(admin.Get("api/v1/Person/" + com + "/ListByComId"))[0]["value"];
                Ok(admin.Delete("api/v1/Person/" + contact + "/Delete"));
                Ok(admin.Delete("api/v1/Company/" + com + "/Delete"));
                // A deleted company answers a plain GET with 404, not with a JSON code.
                Assert.Equal(HttpStatusCode.NotFound, admin.Raw(HttpMethod.Get, "api/v1/Company/" + com).StatusCode);
            }
        }

        /// <summary>
        /// People are made with and without an account, then edited. A bare person later gets an
        /// account, and a limited account is shown to stay within its own company and role.
        /// </summary>
        [Fact]
        public void PersonIsCreatedWithAndWithoutAccountAndEdited()
        {
            using (var admin = Admin())
            {
                var u = Unique();
                var full = (string)Ok(admin.Post("api/v1/Person/PersonAccount", new { realName = "甲" + u, sex = "男", comId = w.JcCom, personType = "试验员", accountName = "company" + u + "a", roleId = w.RoleId }))["dataKey"];
                // Without an account the "account" object is still returned, and its accountName
                // is null.
                var bare = (string)Ok(admin.Post("api/v1/Person", new { realName = "乙" + u, sex = "女", comId = w.JcCom, personType = "质检员" }))["dataKey"];
                Assert.Equal("company" + u + "a", (string)Ok(admin.Get("api/v1/Person/" + full))["account"]["accountName"]);
                Assert.Null((string)Ok(admin.Get("api/v1/Person/" + bare))["account"]["accountName"]);

                Ok(admin.Put("api/v1/Person/" + bare, new { realName = "乙" + u + "改", sex = "男", comId = w.JcCom, personType = "试验员", mobile = "13600000000" }));
                // The extension fields are sent as personBirthDay and friends but come back under
                // personExt with other keys, such as birthDay.
                Ok(admin.Put("api/v1/Person/" + bare + "/PersonExt", new { personBirthDay = "1990-01-02", cardNo = "110101", personEduEndDate = "2012", personEduLevel = "本科" }));
                // An account is added after the fact, and the role set here is read back from
                // account.roleId below.
                Ok(admin.Post("api/v1/Person/" + bare + "/EnableAccount", new { accountName = "company" + u + "b", roleId = w.RoleId }));
                var info = Ok(admin.Get("api/v1/Person/" + bare));
                Assert.Equal("乙" + u + "改", (string)info["personBase"]["realName"]);
                Assert.Equal("13600000000", (string)info["personBase"]["mobile"]);
                Assert.Equal("1990-01-02", (string)info["personExt"]["birthDay"]);
                Assert.Equal("company" + u + "b", (string)info["account"]["accountName"]);
                Assert.Equal(w.RoleId, (string)info["account"]["roleId"]);
                // The empty block checks only that a session can be opened under the newly enabled
                // account.
                using (As("company" + u + "b")) { }

                // Page size 1 with the realName filter u matches both people, 甲+u and 乙+u改. The
                // result is total 2, and nextPage 2 points at the second row.
                var page = admin.Get("api/v1/Person/1/1/ListByPage?comId=" + w.JcCom + "&realName=" + Uri.EscapeDataString(u));
                Assert.Equal(2, (int)page["total"]);
                Assert.Equal(2, (int)page["nextPage"]);
                var second = admin.Get("api/v1/Person/1/2/ListByPage?comId=" + w.JcCom + "&realName=" + Uri.EscapeDataString(u));
                // The two pages are joined and sorted ordinally, so the server's order does not
                // matter. 乙 (U+4E59) sorts before 甲 (U+7532), which fixes the expected order.
                Assert.Equal(new[] { "乙" + u + "改", "甲" + u }, page["data"].Concat(second["data"]).Select(t => (string)t["accountRealName"]).OrderBy(t => t, StringComparer.Ordinal));
                // Four writes hit this person (create, edit, extension edit, enable account),
                // which gives four log entries.
                Assert.Equal(4, Ok(admin.Get("api/v1/Person/" + bare + "/OperationLog")).Count());

                // a company's account gives no system administrator role and reaches no other company's people
                var other = admin.NewCompany("SG", "company" + u + "o");
                // This person belongs to another company and has no account. It is the target the
                // limited account must not touch.
                var stranger = (string)Ok(admin.Post("api/v1/Person", new { realName = "丙" + u, comId = other }))["dataKey"];
                // The account gets a role with five Person actions in JcGroup, but it belongs to
                // JcCom.
                admin.NewPerson(w.JcCom, "人" + u, "company" + u + "h", admin.NewRole("company人事" + u, JcGroup, (CompanyWorld.PersonModule, "BROWSE,VIEW,ADD,EDIT,DELETE")));
                using (var tester = As("company" + u + "h"))
                {
                    // Handing SaRole to a new account is refused with -4 even with Person ADD
                    // rights.
                    Assert.Equal(-4, (int)tester.Post("api/v1/Person/PersonAccount", new { realName = "丁" + u, comId = w.JcCom, accountName = "company" + u + "s", roleId = CompanyWorld.SaRole })["code"]);
                    Assert.Equal(-4, (int)tester.Put("api/v1/Person/" + stranger, new { realName = "丙" + u + "改", comId = other })["code"]);
                    // Delete answers with a 404 status, while the edit above answers with code -4.
                    Assert.Equal(HttpStatusCode.NotFound, tester.Raw(HttpMethod.Delete, "api/v1/Person/" + stranger + "/Delete").StatusCode);
                }
                // The admin re-reads the name to show the refused edit changed nothing.
                Assert.Equal("丙" + u, (string)Ok(admin.Get("api/v1/Person/" + stranger))["personBase"]["realName"]);
            }
        }

        /// <summary>
        /// Sign-in is blocked, then unblocked. The user changes the password, and the admin clears
        /// it.
        /// </summary>
        [Fact]
        public void PersonSignInIsDisabledEnabledAndItsPasswordReset()
        {
            using (var admin = Admin())
            {
                var account = "company" + Unique() + "s";
                var id = admin.NewPerson(w.JcCom, "丙" + Unique(), account, w.RoleId);
                Ok(PutText(admin, "api/v1/Person/" + id + "/LogonDisable", "离职"));
                // While disabled, signing in with the right password gives -3, and accountFlag
                // reads 0.
                using (var site = new Site())
                    Assert.Equal(-3, (int)site.Logon(account, "1234567")["code"]);
                Assert.Equal(0, (int)Ok(admin.Get("api/v1/Person/" + id))["account"]["accountFlag"]);
                Ok(PutText(admin, "api/v1/Person/" + id + "/LogonNotDisable", "复职"));
                using (var site = As(account))
                    Ok(site.Put("api/v1/Profile/ChangePassword", new { oldPwd = "1234567", newPwd = "abc12345" }));
                using (var site = new Site())
                    Assert.Equal(-2, (int)site.Logon(account, "1234567")["code"]);
                // ClearPwd takes no body. The As block after it checks that the account can open a
                // session again.
                Ok(admin.Put("api/v1/Person/" + id + "/ClearPwd", null));
                using (As(account)) { }
                // An unknown person id with a JSON string body answers 404.
                Assert.Equal(HttpStatusCode.NotFound, admin.Raw(HttpMethod.Put, "api/v1/Person/" + Guid.NewGuid() + "/LogonDisable", "\"x\"").StatusCode);
            }
        }

        /// <summary>
        /// The work lock flips personFlag between 0 and 1. Verification is then rejected and
        /// passed, each with a message that lands in the operation log.
        /// </summary>
        [Fact]
        public void PersonIsLockedForWorkVerifiedAndDeleted()
        {
            using (var admin = Admin())
            {
                var u = Unique();
                var id = (string)Ok(admin.Post("api/v1/Person", new { realName = "丁" + u, comId = w.JcCom }))["dataKey"];
                Ok(PutText(admin, "api/v1/Person/" + id + "/WorkLock", "停工"));
                Assert.Equal(0, (int)Ok(admin.Get("api/v1/Person/" + id))["personBase"]["personFlag"]);
                Ok(PutText(admin, "api/v1/Person/" + id + "/WorkUnlock", "复工"));
                Assert.Equal(1, (int)Ok(admin.Get("api/v1/Person/" + id))["personBase"]["personFlag"]);
                // VerifyPass with no message body answers -11, so the message is required.
                Assert.Equal(-11, (int)admin.Put("api/v1/Person/" + id + "/VerifyPass", null)["code"]);
                Ok(PutText(admin, "api/v1/Person/" + id + "/VerifyUnpass", "资料不全"));
                Ok(PutText(admin, "api/v1/Person/" + id + "/VerifyPass", "已补齐"));
                var log = Ok(admin.Get("api/v1/Person/" + id + "/OperationLog")).Select(t => (string)t["oprationContent"]).ToList();
                // Assert.Subset takes the superset first: the four messages must all be in the
                // log, which may hold more entries (such as the creation).
                Assert.Subset(new HashSet<string>(log), new HashSet<string> { "审核通过：已补齐", "审核驳回：资料不全", "解除禁止工作状态：复工", "禁止工作状态：停工" });

                Ok(admin.Delete("api/v1/Person/" + id + "/Delete"));
                // After deletion a GET gives 404, and the company's person list no longer lists
                // the id.
                Assert.Equal(HttpStatusCode.NotFound, admin.Raw(HttpMethod.Get, "api/v1/Person/" + id).StatusCode);
                Assert.Empty(Ok(admin.Get("api/v1/Person/" + w.JcCom + "/ListByComId")).Where(t => (string)t["value"] == id));
            }
        }

        /// <summary>
        /// Uploads a stamp and a photo as multipart files tied to a person by the PersonId form
        /// field, then reads both back through the person's record.
        /// </summary>
        [Fact]
        public void PersonStampAndPhotoAreUploaded()
        {
            using (var admin = Admin())
            {
                var id = (string)Ok(admin.Post("api/v1/Person", new { realName = "戊" + Unique(), comId = w.JcCom }))["dataKey"];
                byte[] stamp = RandomBytes(300), photo = RandomBytes(400);
                // The stamp's dataKey is its MD5, as the next assert requires.
                var s = (string)Ok(Json(admin.Upload("api/v1/Person/UploadStamp", "stamp.png", stamp, "PersonId", id)))["dataKey"];
                var p = (string)Ok(Json(admin.Upload("api/v1/Person/UploadPhoto", "photo.jpg", photo, "PersonId", id)))["dataKey"];
                Assert.Equal(Md5(stamp), s);
                var info = Ok(admin.Get("api/v1/Person/" + id));
                Assert.Equal(s, (string)info["stamp"]["hash"]);
                Assert.Equal(p, (string)info["personBase"]["photo"]);
                // The photo id is usable as a res hash, and the bytes come back unchanged.
                Assert.Equal(photo, Download(admin, "api/v1/res/" + p));
                // The same upload without the PersonId field gets a nonzero code.
                Assert.NotEqual(0, (int)Json(admin.Upload("api/v1/Person/UploadStamp", "stamp.png", stamp))["code"]);
            }
        }

        /// <summary>
        /// As the tester, one piece of equipment goes through its whole life. The verification
        /// window decides isVerifyOut, and each change adds to the operation log.
        /// </summary>
        [Fact]
        public void TestEquipmentIsCreatedCalibratedLockedVerifiedAndDeleted()
        {
            using (var site = As(w.Tester))
            {
                var no = "cE" + Unique();
                // The initialisation data lists five package types.
                Assert.Equal(5, Ok(site.Get("api/v1/TestEquip/Initialize"))["equipPackageType"].Count());
                // The verification window ends far ahead, so isVerifyOut reads 1 in both the page
                // and the detail.
                var id = (string)Ok(site.Post("api/v1/TestEquip", new { equipTypeId = 1, equipNo = no, equipSpec = "K30-A", equipVerifyFlag = 1, equipVerifyStartDate = "2025-01-01 00:00:00", equipVerifyEndDate = "2099-01-01 00:00:00", equipVerifyNo = "V1", equipVerifyFactName = "计量所" }))["dataKey"];
                // A second item with the same equipNo in the same company is refused with -12.
                Assert.Equal(-12, (int)site.Post("api/v1/TestEquip", new { equipTypeId = 1, equipNo = no, equipSpec = "K30-A", equipVerifyFlag = 0 })["code"]);
                var page = site.Get("api/v1/TestEquip/10/1/ListByPage?equipNo=" + no);
                Assert.Equal(1, (int)page["total"]);
                Assert.Equal(1, (int)page["data"][0]["isVerifyOut"]);
                Assert.Equal(1, (int)Ok(site.Get("api/v1/TestEquip/" + id))["isVerifyOut"]);
                Assert.Contains(Ok(site.Get("api/v1/TestEquip/1/LiteListByEquipType")), t => (string)t["name"] == no);

                Ok(site.Put("api/v1/TestEquip/" + id, new { equipTypeId = 1, equipNo = no, equipSpec = "K30-B", equipVerifyFlag = 1, equipRemark = "备注" }));
                // The new window has already ended, so isVerifyOut turns to 2.
                Ok(site.Put("api/v1/TestEquip/" + id + "/VerifyInfo", new { equipVerifyStartDate = "2020-01-01 00:00:00", equipVerifyEndDate = "2021-01-01 00:00:00", equipVerifyNo = "V2", equipVerifyFactName = "新所" }));
                Assert.Equal(2, (int)site.Get("api/v1/TestEquip/10/1/ListByPage?equipNo=" + no)["data"][0]["isVerifyOut"]);
                // Lock sets equipFlag to 0, and Unlock restores it.
                Ok(PutText(site, "api/v1/TestEquip/" + id + "/Lock", "送检"));
                Assert.Equal(0, (int)Ok(site.Get("api/v1/TestEquip/" + id))["equipFlag"]);
                Ok(PutText(site, "api/v1/TestEquip/" + id + "/Unlock", "返回"));
                Ok(PutText(site, "api/v1/TestEquip/" + id + "/VerifyUnpass", "证书不符"));
                // A rejected verification sets isAccepted to 2, and the later pass sets it to 1
                // along with the message.
                Assert.Equal(2, (int)Ok(site.Get("api/v1/TestEquip/" + id))["isAccepted"]);
                Ok(PutText(site, "api/v1/TestEquip/" + id + "/VerifyPass", "合格"));
                var info = Ok(site.Get("api/v1/TestEquip/" + id));
                // Seven fields are checked in one array compare. The end date comes back
                // date-only, with no time part.
                Assert.Equal(new object[] { "K30-B", "V2", "2021-01-01", 2, 1, 1, "合格" }, new object[] { (string)info["equipSpec"], (string)info["equipVerifyNo"], (string)info["equipVerifyEndDate"], (int)info["isVerifyOut"], (int)info["equipFlag"], (int)info["isAccepted"], (string)info["acceptedMessage"] });
                // Seven writes in order: create, edit, VerifyInfo, Lock, Unlock, VerifyUnpass,
                // VerifyPass. The refused duplicate adds nothing.
                Assert.Equal(7, Ok(site.Get("api/v1/TestEquip/" + id + "/OperationLog")).Count());

                Ok(site.Delete("api/v1/TestEquip/" + id));
                // After the delete, GET by id answers 404.
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, "api/v1/TestEquip/" + id).StatusCode);
            }
        }

        /// <summary>
        /// Package numbers are unique per company. Parts are added in bulk and removed one at a
        /// time, and the package itself is edited and deleted.
        /// </summary>
        [Fact]
        public void EquipmentPackageIsCreatedItsPartsChangedAndDeleted()
        {
            using (var site = As(w.Tester))
            {
                var no = "cP" + Unique();
                // Two items of types 1 and 2 are numbered no-1 and no-2.
                var e = new[] { 1, 2 }.Select(t => (string)Ok(site.Post("api/v1/TestEquip", new { equipTypeId = t, equipNo = no + "-" + t, equipSpec = "S", equipVerifyFlag = 0 }))["dataKey"]).ToArray();
                using (var admin = Admin())
                {
                    // another company's package of the same number does not stand in the way
                    var account = "company" + Unique() + "p";
                    // The other company is a new JC company whose person holds the same shared
                    // role.
                    admin.NewPerson(admin.NewCompany("JC", "company" + Unique() + "q"), "他" + Unique(), account, w.RoleId);
                    using (var other = As(account))
                        Ok(other.Post("api/v1/EquipPackage", new { packageTypeId = 1, packageNo = no, remark = "他套" }));
                }
                var id = (string)Ok(site.Post("api/v1/EquipPackage", new { packageTypeId = 1, packageNo = no, remark = "套", equipIdList = new[] { e[0] } }))["dataKey"];
                // The lookup by number finds the tester's own package, with its one part.
                Assert.Equal(e[0], (string)Ok(site.Get("api/v1/EquipPackage/" + no + "/ByPackageNo"))["equipList"].Single()["equipId"]);
                Assert.Contains(Ok(site.Get("api/v1/EquipPackage/1/LiteListByTypeId")), t => (string)t["value"] == id);

                // e[0] is already a part, so adding both ids leaves two parts, not three.
                Ok(site.Post("api/v1/EquipPackage/PackagePart", new { packageId = id, equipIdList = e }));
                Assert.Equal(2, Ok(site.Get("api/v1/EquipPackage/" + id))["equipList"].Count());
                // The route is package id followed by equipment id, and it removes e[0] only.
                Ok(site.Delete("api/v1/EquipPackage/" + id + "/" + e[0]));
                Ok(site.Put("api/v1/EquipPackage/" + id, new { packageTypeId = 2, packageNo = no + "x", remark = "改" }));
                var info = Ok(site.Get("api/v1/EquipPackage/" + id));
                Assert.Equal(e[1], (string)info["equipList"].Single()["equipId"]);
                Assert.Equal(no + "x", (string)info["packageNo"]);
                Assert.Equal(2, (int)info["packageTypeId"]);
                // The test expects two log entries after the create, two part changes and one
                // edit.
                Assert.Equal(2, Ok(site.Get("api/v1/EquipPackage/" + id + "/OperationLog")).Count());

                // After the delete, GET answers 404.
                Ok(site.Delete("api/v1/EquipPackage/" + id));
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, "api/v1/EquipPackage/" + id).StatusCode);
            }
        }

        /// <summary>
        /// An equipment document is uploaded with its form fields, listed, downloaded by document
        /// id and hash, and deleted along with its stored file.
        /// </summary>
        [Fact]
        public void EquipmentDocumentIsUploadedDownloadedAndDeleted()
        {
            using (var site = As(w.Tester))
            {
                var equip = (string)Ok(site.Post("api/v1/TestEquip", new { equipTypeId = 3, equipNo = "cD" + Unique(), equipSpec = "S", equipVerifyFlag = 0 }))["dataKey"];
                var bytes = RandomBytes(3000);
                // Form fields tie the document to the equipment and give type code "1" and a start
                // date.
                Ok(Json(site.Upload("api/v1/EquipDoc", "检定证书.pdf", bytes, "equipId", equip, "equipDocTypeCode", "1", "equipDocStartDate", "2026-01-01")));
                var doc = Ok(site.Get("api/v1/EquipDoc/" + equip + "/ListByEquipId")).Single();
                Assert.Equal("检定证书.pdf", (string)doc["equipDocName"]);
                // Type code "1" comes back as this type name.
                Assert.Equal("检定校准证书", (string)doc["equipDocTypeName"]);
                // The stored hash is the uppercase MD5 of the uploaded bytes.
                Assert.Equal(Md5(bytes), (string)doc["hash"]);
                // a refused upload of the same file leaves the document's file in place
                Assert.Equal(-11, (int)Json(site.Upload("api/v1/EquipDoc", "x.pdf", bytes, "equipDocTypeCode", "1"))["code"]);
                // The download route takes the document id and the hash.
                Assert.Equal(bytes, Download(site, $"api/v1/EquipDoc/{doc["equipDocId"]}/{doc["hash"]}"));

                Ok(site.Delete("api/v1/EquipDoc/" + doc["equipDocId"]));
                Assert.Empty(Ok(site.Get("api/v1/EquipDoc/" + equip + "/ListByEquipId")));
                // Once the document is deleted, its file is gone from the res route too.
                Download(site, "api/v1/res/" + doc["hash"], HttpStatusCode.NotFound);
            }
        }

        /// <summary>
        /// As the tester, a company document goes through upload, paged lookup by name, download
        /// and delete, and the test checks that another company's documents stay out of reach.
        /// </summary>
        [Fact]
        public void CompanyDocumentIsUploadedDownloadedAndDeleted()
        {
            using (var site = As(w.Tester))
            {
                var bytes = RandomBytes(2000);
                // The name is unique, so the docName filter finds only this document.
                var name = "营业执照" + Unique() + ".pdf";
                Ok(Json(site.Upload("api/v1/ComDoc", name, bytes, "docTypeId", "1", "comId", w.JcCom, "docStartDate", "2026-01-01", "docEndDate", "2028-01-01", "docRemark", "资质")));
                var doc = site.Get("api/v1/ComDoc/10/1/ListByPage?docName=" + Uri.EscapeDataString(name))["data"].Single();
                // The type name, end date, remark and hash are compared in one array.
                Assert.Equal(new[] { "营业执照", "2028-01-01", "资质", Md5(bytes) }, new[] { (string)doc["docTypeName"], (string)doc["docEndDate"], (string)doc["docRemark"], (string)doc["hash"] });
                Assert.Equal(bytes, Download(site, $"api/v1/ComDoc/{doc["docId"]}/{doc["hash"]}"));
                // A hash that does not match the document answers 400, not 404.
                Download(site, $"api/v1/ComDoc/{doc["docId"]}/bad-hash", HttpStatusCode.BadRequest);
                // another company's documents are neither added nor deleted by this company's account
                using (var admin = Admin())
                {
                    var other = admin.NewCompany("SG", "company" + Unique() + "d");
                    // Uploading to another company's id is refused with -4.
                    Assert.Equal(-4, (int)Json(site.Upload("api/v1/ComDoc", name, RandomBytes(100), "docTypeId", "1", "comId", other))["code"]);
                    // The admin can add a document to the same company, which gives the tester a
                    // foreign document to try to delete.
                    Ok(Json(admin.Upload("api/v1/ComDoc", "其它" + name, RandomBytes(100), "docTypeId", "1", "comId", other)));
                    var foreign = admin.Get("api/v1/ComDoc/10/1/ListByPage?docName=" + Uri.EscapeDataString("其它" + name))["data"].Single();
                    // The tester's delete of the foreign document answers -4.
                    Assert.Equal(-4, (int)site.Delete("api/v1/ComDoc/" + foreign["docId"])["code"]);
                }

                Ok(site.Delete("api/v1/ComDoc/" + doc["docId"]));
                Assert.Equal(0, (int)site.Get("api/v1/ComDoc/10/1/ListByPage?docName=" + Uri.EscapeDataString(name))["total"]);
                // After deletion the name filter totals 0, and the download answers 404.
                Download(site, $"api/v1/ComDoc/{doc["docId"]}/{doc["hash"]}", HttpStatusCode.NotFound);
            }
        }

        /// <summary>
        /// A company is added to a project with sections, a second link is refused, its contact and
        /// sections are edited, and it is removed.
        /// </summary>
        [Fact]
        public void ProjectCompanyIsAddedWithSectionsEditedAndRemoved()
        {
            using (var admin = Admin())
            {
                var u = Unique();
                var com = admin.NewCompany("SG", "company" + u + "x");
                // Two SG sections are made: xm[1] with bdCode SG0 and xm[2] with SG1.
                var xm = NewProject(admin, "SG", "SG");
                var id = (string)Ok(admin.Post("api/v1/XMCompany/" + xm[0], new { comTypeCode = "SG", comId = com, xmComName = "company部" + u, xmComShortName = "cx" + u, contactName = "甲", bdList = new[] { xm[1] } }))["dataKey"];
                // A second link of the same company to the same project answers -13.
                Assert.Equal(-13, (int)admin.Post("api/v1/XMCompany/" + xm[0], new { comTypeCode = "SG", comId = com, xmComName = "company二部" + u, xmComShortName = "cy" + u, bdList = new[] { xm[1] } })["code"]);
                var page = admin.Get("api/v1/XMCompany/" + xm[0] + "/10/1/ListByPage?comTypeCode=SG");
                Assert.Equal(1, (int)page["total"]);
                // In the page, bdCodeList is a single string, while the detail below returns it as
                // an array of {name}.
                Assert.Equal("SG0", (string)page["data"][0]["bdCodeList"]);

                Ok(admin.Put("api/v1/XMCompany/" + id, new { xmComName = "company部" + u, xmComShortName = "cx" + u, contactName = "乙", contactMobile = "1380", bdList = new[] { xm[1], xm[2] } }));
                var info = Ok(admin.Get("api/v1/XMCompany/" + id));
                Assert.Equal("乙", (string)info["contactName"]);
                Assert.Equal(new[] { "SG0", "SG1" }, info["bdCodeList"].Select(t => (string)t["name"]).OrderBy(t => t));
                // The company-and-project lookup returns one entry whose child list holds the two
                // sections.
                Assert.Equal(2, Ok(admin.Get($"api/v1/XMCompany/{com}/{xm[0]}/XMComInfoByComAndXM")).Single()["child"].Count());
                // Two log entries are expected, one for the add and one for the edit.
                Assert.Equal(2, Ok(admin.Get("api/v1/XMCompany/" + id + "/OperationLog")).Count());

                Ok(admin.Delete("api/v1/XMCompany/" + id + "/Delete"));
                Assert.Equal(HttpStatusCode.NotFound, admin.Raw(HttpMethod.Get, "api/v1/XMCompany/" + id).StatusCode);
                // With the link removed, the project has no companies left.
                Assert.Equal(0, (int)admin.Get("api/v1/XMCompany/" + xm[0] + "/10/1/ListByPage")["total"]);
            }
        }

        /// <summary>
        /// A person joins a project through a project company, with a role and sections. A
        /// duplicate join is refused, and the person can only be deleted once removed from the
        /// project.
        /// </summary>
        [Fact]
        public void ProjectPersonIsAddedWithRoleAndSectionsEditedAndRemoved()
        {
            using (var admin = Admin())
            {
                var u = Unique();
                // Two JC sections are made, JC0 and JC1.
                var xm = NewProject(admin, "JC", "JC");
                // Both sections are attached to the project company so the person can later take
                // either of them.
                var xmCom = (string)Ok(admin.Post("api/v1/XMCompany/" + xm[0], new { comTypeCode = "JC", comId = w.JcCom, xmComName = "company检测部" + u, xmComShortName = "cj" + u, bdList = new[] { xm[1], xm[2] } }))["dataKey"];
                var person = (string)Ok(admin.Post("api/v1/Person", new { realName = "己" + u, comId = w.JcCom }))["dataKey"];
                // The same body is posted twice, so the second post must answer -12.
                var body = new { comId = w.JcCom, xmId = xm[0], xmComId = xmCom, personId = person, roleId = w.RoleId, bdList = new[] { xm[1] } };
                var id = (string)Ok(admin.Post("api/v1/XMPerson", body))["dataKey"];
                Assert.Equal(-12, (int)admin.Post("api/v1/XMPerson", body)["code"]);
                // A person on a project can't be deleted, and the message says so.
                Assert.Equal("请先将该人员从参建项目中删除", (string)admin.Delete("api/v1/Person/" + person + "/Delete")["message"]);

                var page = admin.Get($"api/v1/XMPerson/{xm[0]}/10/1/ListByPage?comTypeCode=JC&comId={Guid.Empty}");
                Assert.Equal(1, (int)page["total"]);
                // roleName is the fixture role's name rebuilt from w.R.
                Assert.Equal(new[] { "己" + u, "company角色" + w.R, "JC0" }, new[] { (string)page["data"][0]["realName"], (string)page["data"][0]["roleName"], (string)page["data"][0]["bdCode"] });
                Assert.Equal(person, (string)Ok(admin.Get("api/v1/XMPerson/" + xm[0] + "/LiteListByXMId")).Single()["value"]);

                // Widening to both sections makes bdCode a two-entry array.
                Ok(admin.Put("api/v1/XMPerson/" + id, new { xmComId = xmCom, roleId = w.RoleId, bdList = new[] { xm[1], xm[2] } }));
                var info = Ok(admin.Get("api/v1/XMPerson/" + id));
                Assert.Equal(2, info["bdCode"].Count());
                Assert.Equal(xmCom, (string)info["xmComId"]);
                // Two log entries are expected, one for the add and one for the edit.
                Assert.Equal(2, Ok(admin.Get("api/v1/XMPerson/" + id + "/OperationLog")).Count());

                Ok(admin.Delete("api/v1/XMPerson/" + id));
                Assert.Equal(HttpStatusCode.NotFound, admin.Raw(HttpMethod.Get, "api/v1/XMPerson/" + id).StatusCode);
                // The person delete succeeds only because the project person was removed first.
                Ok(admin.Delete("api/v1/Person/" + person + "/Delete"));
            }
        }

        /// <summary>
        /// Several files in one multipart post each come back as a name and MD5 pair. A file is
        /// then fetched by its hash along with its original name.
        /// </summary>
        [Fact]
        public void FilesAreUploadedForHashesAndDownloadedByHash()
        {
            using (var admin = Admin())
            {
                byte[] a = RandomBytes(100), b = RandomBytes(200);
                // Two parts are sent, f1 as a.txt and f2 as b.bin.
                var form = new MultipartFormDataContent { { new ByteArrayContent(a), "f1", "a.txt" }, { new ByteArrayContent(b), "f2", "b.bin" } };
                // The answer is a JSON array, not an object, so this uses the raw HttpClient and
                // JArray.Parse.
                var list = JArray.Parse(admin.Http.PostAsync("api/v1/res", form).Result.Content.ReadAsStringAsync().Result);
                // The list must hold the parts in order as Item1/Item2 pairs of name and hash.
                Assert.Equal(new[] { "a.txt", Md5(a), "b.bin", Md5(b) }, list.SelectMany(t => new[] { (string)t["Item1"], (string)t["Item2"] }));
                var r = admin.Http.GetAsync("api/v1/res/" + Md5(a)).Result;
                Assert.Equal(a, r.Content.ReadAsByteArrayAsync().Result);
                // The original file name comes back in the filename* parameter of
                // Content-Disposition.
                Assert.Equal("a.txt", r.Content.Headers.ContentDisposition.FileNameStar);
                // A hash of five fresh random bytes that were never uploaded gives 404.
                Download(admin, "api/v1/res/" + Md5(RandomBytes(5)), HttpStatusCode.NotFound);
                // A form with no file part gets a 400 status.
                Assert.Equal(HttpStatusCode.BadRequest, admin.Upload("api/v1/res", null, null, "x", "1").StatusCode);
            }
        }

        /// <summary>
        /// The tester's rights come only from the shared role's grants. A grant on the Company
        /// module is added and then withdrawn, and equipment stays within the company that made it.
        /// </summary>
        [Fact]
        public void RightsComeFromTheRoleGrantAndLimitToTheOwnCompany()
        {
            using (var admin = Admin())
            using (var tester = As(w.Tester))
            {
                // The anonymous object is reused: it is posted below, and its equipNo becomes the
                // listing filter.
                var equip = new { equipTypeId = 1, equipNo = "cR" + Unique(), equipSpec = "S", equipVerifyFlag = 0 };
                // The role has no Company, Person or XMCompany rights, so each call answers -4.
                Assert.Equal(-4, (int)tester.Get("api/v1/Company/10/1/ListByPage")["code"]);
                Assert.Equal(-4, (int)tester.Post("api/v1/Person", new { realName = "庚", comId = w.JcCom })["code"]);
                Assert.Equal(-4, (int)tester.Get("api/v1/XMCompany/Initialize")["code"]);
                // Subset is superset-first: these four actions must appear among the returned
                // actions.
                Assert.Subset(new HashSet<string>(Ok(tester.Get("api/v1/TestEquip/Initialize"))["action"].Select(t => (string)t)), new HashSet<string> { "BROWSE", "ADD", "LOCK", "VERIFY" });

                // the same account with a narrower grant: browse only
                Ok(admin.Post("api/v1/RoleGrant/" + w.RoleId, new { moduleId = CompanyWorld.CompanyModule, authorityTag = "BROWSE" }));
                // With BROWSE only, the company listing shows just the tester's own company.
                var page = tester.Get("api/v1/Company/10/1/ListByPage");
                Assert.Equal(w.JcCom, (string)page["data"].Single()["comId"]);
                // BROWSE does not allow Lock, which answers -4.
                Assert.Equal(-4, (int)PutText(tester, "api/v1/Company/" + w.JcCom + "/Lock", "x")["code"]);
                // An empty authorityTag withdraws the grant, so the listing is refused again. This
                // change reaches every account holding the shared role.
                Ok(admin.Post("api/v1/RoleGrant/" + w.RoleId, new { moduleId = CompanyWorld.CompanyModule, authorityTag = "" }));
                Assert.Equal(-4, (int)tester.Get("api/v1/Company/10/1/ListByPage")["code"]);

                // equipment of the tester's company is not reachable from another company's account with the same role
                var id = (string)Ok(tester.Post("api/v1/TestEquip", equip))["dataKey"];
                var other = "company" + Unique() + "o";
                var otherCom = admin.NewCompany("JC", other);
                // The other company's person gets the same role, so only the company differs from
                // the tester.
                admin.NewPerson(otherCom, "壬" + Unique(), other + "p", w.RoleId);
                using (var stranger = As(other + "p"))
                {
                    // The other company gets a 404 on GET and a total of 0 in the listing for the
                    // tester's equipNo.
                    Assert.Equal(HttpStatusCode.NotFound, stranger.Raw(HttpMethod.Get, "api/v1/TestEquip/" + id).StatusCode);
                    Assert.Equal(0, (int)stranger.Get("api/v1/TestEquip/10/1/ListByPage?equipNo=" + equip.equipNo)["total"]);
                }
                // The admin's GET of the tester's equipment also answers 404.
                Assert.Equal(HttpStatusCode.NotFound, admin.Raw(HttpMethod.Get, "api/v1/TestEquip/" + id).StatusCode);
                // The tester removes its own equipment so the shared company keeps nothing from
                // this test.
                Ok(tester.Delete("api/v1/TestEquip/" + id));
            }
        }

        /// <summary>
        /// Each malformed or conflicting request gets the code the test expects.
        /// </summary>
        [Fact]
        public void BadInputGetsTheCodesErrorAnswers()
        {
            using (var admin = Admin())
            {
                var account = "company" + Unique() + "v";
                admin.NewCompany("JL", account);
                // A company whose name is the account plus a suffix answers -12, and so does one
                // that reuses the account as contactAccount.
                var dup = admin.Post("api/v1/Company", new { comTypeCode = "JL", comName = account + "公司", comShortName = "z" + Unique(), contactName = "人", contactAccount = "company" + Unique() });
                Assert.Equal(-12, (int)dup["code"]);
                Assert.Equal(-12, (int)admin.Post("api/v1/Company", new { comTypeCode = "JL", comName = "z" + Unique(), comShortName = "z" + Unique(), contactName = "人", contactAccount = account })["code"]);
                // An unknown type code gives -13, and so does a body missing its required fields.
                Assert.Equal(-13, (int)admin.Post("api/v1/Company", new { comTypeCode = "QQ", comName = "z" + Unique(), comShortName = "z" + Unique(), contactName = "人", contactAccount = "company" + Unique() })["code"]);
                Assert.Equal(-13, (int)admin.Post("api/v1/Company", new { comTypeCode = "JL" })["code"]);
                // Locking an unknown id with no body gives -11, while a GET of an unknown id gives
                // 404.
                Assert.Equal(-11, (int)admin.Put("api/v1/Company/" + Guid.NewGuid() + "/Lock", null)["code"]);
                Assert.Equal(HttpStatusCode.NotFound, admin.Raw(HttpMethod.Get, "api/v1/Company/" + Guid.NewGuid()).StatusCode);
                // A page size of 0 gives -13.
                Assert.Equal(-13, (int)admin.Get("api/v1/Company/0/1/ListByPage")["code"]);
                // The account name is already taken by the contact made with the company, so the
                // answer is -12.
                Assert.Equal(-12, (int)admin.Post("api/v1/Person/PersonAccount", new { realName = "辛", comId = w.JcCom, accountName = account, roleId = w.RoleId })["code"]);
                // A page for an unknown project gives -13.
                Assert.Equal(-13, (int)admin.Get("api/v1/XMPerson/" + Guid.NewGuid() + "/10/1/ListByPage")["code"]);
            }
        }
    }
}

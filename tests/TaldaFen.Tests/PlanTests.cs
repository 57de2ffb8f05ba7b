/*
 * Exercises the plan routes of T, Q and D works over HTTP. PlanWorks builds, through the admin
 * account, a project with companies, sections, test modes and one work per kind. xUnit hands it to
 * PlanTests as a class fixture, built once and shared by every test in the class. Each test signs
 * in its own Site client, makes fresh plans with NewPlan from the Body of its kind, drives them
 * through PlanPath routes and reads them back with Info and Steps. Because the works are shared,
 * plans from earlier tests stay on them, so list and ledger checks pick out their own plan ids or
 * compare with counts read in the same test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;
using static TaldaFen.Tests.Site;

namespace TaldaFen.Tests
{
    /// <summary>
    /// One project made through the program's routes for the plan tests: SG/JL/JC companies with their project
    /// departments and sections, the project's test modes, and a T, a Q and a D work.
    /// </summary>
    public class PlanWorks : ProjectCompanies
    {
        /// <summary>
        /// Id of the first person listed for the JC company; it is sent as TestId on every
        /// AcceptPass.
        /// </summary>
        public readonly string Tester;
        /// <summary>
        /// Maps each kind, T, Q or D, to the dataKey of the work made for it; every plan route is
        /// keyed by these ids.
        /// </summary>
        public readonly Dictionary<string, string> Work = new Dictionary<string, string>();

        /// <summary>
        /// Prefix "plan" with a six-character R, no test list, and sections for JC, SG, JL and JS;
        /// the base class fills Com, Bd, XmCom, R and Xm before this body runs.
        /// </summary>
        public PlanWorks() : base("plan", 6, null, "JC", "SG", "JL", "JS")
        {
            using (var site = Admin())
            {
                // Each entry is build type, test quota and test mode. The T pairs K30/KS and K/YS
                // match the testQuota the T plan body sends, and Q and D get DY, the testMode
                // their bodies carry.
                foreach (var m in new[] { "T,K30,KS", "T,K,YS", "Q,WZX,DY", "D,WZX,DY" })
                {
                    var p = m.Split(',');
                    Ok(site.Post("api/v1/XMProject/" + Xm + "/TestModel", new { buildTypeCode = p[0], testQuotaCode = p[1], testModeCode = p[2], design = "≥1", operationMode = 1 }));
                }
                foreach (var k in new[] { "T", "Q", "D" })
                {
                    // The name joins R and the kind, so each fixture run's works get their own
                    // names. jsb, sgb, jcb and jlb take the section ids the base class keyed by
                    // type.
                    var work = JObject.FromObject(new { xmId = Xm, projectName = "plan" + R + k + "工点", address = "地址", bywCode = "00", lcFlag = "DK", lc = 1000000, endlc = 1200000, length = 300, jsb = Bd["JS"], sgb = Bd["SG"], jcb = Bd["JC"], jlb = Bd["JL"] });
                    // Only the D work gets these pile fields; the ledger test later reads pileType
                    // and bzxs back as "CFG桩/正方形".
                    if (k == "D") work.Merge(JObject.FromObject(new { pileType = "CFG桩", bzxs = "正方形", pileLength = "12", pileDiameter = "0.5", pileSpacing = "1.5" }));
                    Work[k] = Key(site.Post("api/v1/" + k + "Project", work));
                }
                // Ok asserts code 0 before indexing, so a failed lookup fails the fixture here
                // rather than at the first acceptance.
                Tester = (string)Ok(site.Get("api/v1/Person/" + Com["JC"] + "/ListByComId"))[0]["value"];
            }
        }
    }

    /// <summary>
    /// Test plans (报检单) of T/Q/D works: create, browse, edit, delete, the verify/accept workflow, PDF, ledgers, push.
    /// </summary>
    public class PlanTests : IClassFixture<PlanWorks>
    {
        readonly PlanWorks w;

        public PlanTests(PlanWorks works) { w = works; }

        /// <summary>
        /// Builds the create or edit body for a kind; any kind other than T or Q gets the D body. A
        /// null planCode is accepted on create but refused on edit, as PlanInputErrorsAndPaging
        /// checks. The default remark "备注甲" is what the first test reads back.
        /// </summary>
        object Body(string kind, string planCode = null, string remark = "备注甲")
        {
            // Used only by the Q and D bodies; pileNo becomes "Q-7" or "D-7", which the PDF test
            // looks for.
            var piles = new[] { new { pileNo = kind + "-7", pileTopHeight = "5.5", pileBottomHeight = "-7.5", pileLength = "13", pileDiameter = "0.5", pileTong = "c30", pileLoad = "800", constructDate = "2024-04-02", pileType = "摩擦桩" } };
            if (kind == "T")
                return new { planCode, testWay = 1, startMileage = 1000100, endMileage = 1000300, position = "基床表层", layer = 2, totalLayer = 10, testHeight = 12.5, fillingStyle = "A组填料", fillingDiameter = 60, fillingThickness = 30, particleDensity = "2.65", dryDensity = "2.10", waterContent = "8.5", sMaxDryDensity = "", sMinDryDensity = "", compactionMode = "振动碾压", compactionNum = 6, compactionDescription = "密实", constructionDate = "2024-05-01", createDate = "2024-05-02", planRemark = remark,
                    testQuota = new[] { new { testQuotaCode = "K30", testModeCode = "KS", design = "≥190", testNumber = 3 }, new { testQuotaCode = "K", testModeCode = "YS", design = "≥0.95", testNumber = 2 } } };
            if (kind == "Q")
                return new { planCode, testWay = 1, mileage = 1000500, pierNo = "3#墩", createDate = "2024-05-03", planRemark = remark, testMode = "DY", pileType = "钻孔灌注桩", testPile = piles };
            return new { planCode, testWay = 1, mileage = 1000800, pileLayout = "正方形", pileSpacing = "1.5", createDate = "2024-05-04", planRemark = remark, testMode = "DY", pileType = "CFG桩", testPile = piles };
        }

        /// <summary>
        /// Posts to the kind's plan route under the project and work and returns the new plan's id
        /// from dataKey; Ok fails the test unless code is 0.
        /// </summary>
        string NewPlan(Site site, string kind) => (string)Ok(site.Post("api/v1/" + kind + "Plan/" + w.Xm + "/" + w.Work[kind], Body(kind)))["dataKey"];

        /// <summary>
        /// The per-plan route keyed by work id then plan id; GET, PUT, DELETE, the PATCH steps and
        /// the sub-routes all hang off it.
        /// </summary>
        string PlanPath(string kind, string planId) => "api/v1/" + kind + "Plan/" + w.Work[kind] + "/" + planId;

        JObject Info(Site site, string kind, string planId) => (JObject)Ok(site.Get(PlanPath(kind, planId)));

        /// <summary>
        /// Reads ActionEventID in the order the log returns it; unlike Info, it does not pass the
        /// answer through Ok.
        /// </summary>
        static string[] Steps(Site site, string path) => site.Get(path + "/WorkflowLog")["data"].Select(t => (string)t["ActionEventID"]).ToArray();

        [Theory]
        [InlineData("T")]
        [InlineData("Q")]
        [InlineData("D")]
        public void PlanIsCreatedListedEditedAndDeleted(string kind)
        {
            using (var site = new Site())
            {
                site.Logon();
                var id = NewPlan(site, kind);
                var path = PlanPath(kind, id);
                var info = Info(site, kind, id);
                // A new plan reads back with planFlag 23; the workflow tests trace every later
                // state from this value.
                Assert.Equal(23, (int)info["planFlag"]);
                Assert.Equal("备注甲", (string)info["planRemark"]);
                Assert.Equal("plan" + w.R + "JL项目部", (string)info["jlComName"]);
                // For Q and D the pile's pileTong, sent as "c30", must come back upper-cased as
                // "C30".
                if (kind == "T")
                {
                    // The expected text for startMileage 1000100 and endMileage 1000300 on a work
                    // whose lcFlag is "DK".
                    Assert.Equal("DK001+000.1-DK001+000.3", (string)info["mileage"]);
                    // The body sends K30 before K, but the read is expected to list K first.
                    Assert.Equal(new[] { "K", "K30" }, info["testQuota"].Select(q => (string)q["testQuotaCode"]));
                }
                else Assert.Equal("C30", (string)info["testPile"][0]["pileTong"]);

                // The plan was created without a code, so the planCode filter is given the serial
                // number and must match this single plan.
                var list = site.Get("api/v1/" + kind + "Plan/" + w.Xm + "/" + w.Work[kind] + "/10/1/ListByPage?planCode=" + info["serialNo"]);
                Assert.Equal(id, (string)list["data"].Single()["planId"]);

                // R, the kind and a random part keep the code distinct from codes of other runs
                // and kinds.
                var code = "PC" + w.R + kind + Unique();
                Ok(site.Put(path, Body(kind, code, "备注乙")));
                info = Info(site, kind, id);
                Assert.Equal(code, (string)info["planCode"]);
                Assert.Equal("备注乙", (string)info["planRemark"]);
                // One create and one PUT leave exactly two workflow entries, in that order, and
                // two operation log entries.
                Assert.Equal(new[] { "ADD", "EDIT" }, Steps(site, path));
                Assert.Equal(2, site.Get(path + "/OperationLog")["data"].Count());
                // another plan can't take that code on edit
                var other = PlanPath(kind, NewPlan(site, kind));
                Assert.Equal(-12, (int)site.Put(other, Body(kind, code))["code"]);
                // The second plan is deleted so it does not stay on the shared work.
                Ok(site.Delete(other));

                Ok(site.Delete(path));
                // After DELETE the plan route answers 404, and a list filtered by the edited code
                // reports a total of 0.
                Answer(site.Raw(HttpMethod.Get, path), HttpStatusCode.NotFound);
                Assert.Equal(0, (int)site.Get("api/v1/" + kind + "Plan/" + w.Xm + "/" + w.Work[kind] + "/10/1/ListByPage?planCode=" + code)["total"]);
            }
        }

        [Theory]
        [InlineData("T")]
        [InlineData("Q")]
        [InlineData("D")]
        public void PlanIsVerifiedAndAccepted(string kind)
        {
            using (var site = new Site())
            {
                site.Logon();
                var id = NewPlan(site, kind);
                var path = PlanPath(kind, id);
                // While the plan is at 23, the offered actions include VERIFYPASS.
                Assert.Contains("VERIFYPASS", site.Get(path + "/ActionEvent")["data"].Select(a => (string)a["ActionEventCode"]));
                Ok(site.Send(Patch, path + "/VerifyPass"));
                var info = Info(site, kind, id);
                // VerifyPass moves 23 to 45 and records the signed-in admin's name as verifyName.
                Assert.Equal(45, (int)info["planFlag"]);
                Assert.Equal("系统管理员", (string)info["verifyName"]);
                // At 45 exactly these two actions are offered, in this order.
                Assert.Equal(new[] { "ACCEPTPASS", "ACCEPTBACK" }, site.Get(path + "/ActionEvent")["data"].Select(a => (string)a["ActionEventCode"]));

                // AcceptPass needs a test standard and the JC tester; it moves 45 to 56.
                Ok(site.Send(Patch, path + "/AcceptPass", new { TestStandard = "2", TestId = w.Tester }));
                info = Info(site, kind, id);
                Assert.Equal(56, (int)info["planFlag"]);
                Assert.Equal("系统管理员", (string)info["acceptName"]);
                Assert.NotNull((string)info["acceptTime"]);
                Assert.Equal(new[] { "ADD", "VERIFYPASS", "ACCEPTPASS" }, Steps(site, path));
                // At 56 no further action is offered.
                Assert.Empty(site.Get(path + "/ActionEvent")["data"]);
            }
        }

        [Theory]
        [InlineData("T")]
        [InlineData("Q")]
        [InlineData("D")]
        public void RejectedPlanGoesBackAndStepsTheStateDoesNotAllowAreRefused(string kind)
        {
            // Traces the flag as 23, then 11 after VerifyUnPass, 23 again after the PUT, 45 after
            // VerifyPass and 16 after AcceptUnPass. Each refused step must not change it.
            using (var site = new Site())
            {
                site.Logon();
                var id = NewPlan(site, kind);
                var path = PlanPath(kind, id);
                var refused = Answer(site.Raw(Patch, path + "/AcceptPass", new { TestStandard = "2", TestId = w.Tester }), HttpStatusCode.NotFound);
                // A step the state does not allow answers 404, and the message names the action
                // and the current flag.
                Assert.Equal("(ACCEPTPASS)操作无法更新当前的数据状态(23)", (string)refused["message"]);
                // VerifyUnPass without a message body is refused with 400.
                Answer(site.Raw(Patch, path + "/VerifyUnPass"), HttpStatusCode.BadRequest);

                Ok(site.Send(Patch, path + "/VerifyUnPass", new { message = "资料不全" }));
                Assert.Equal(11, (int)Info(site, kind, id)["planFlag"]);
                // The rejection message lands as OperateRemark on the last workflow entry.
                Assert.Equal("资料不全", (string)site.Get(path + "/WorkflowLog")["data"].Last()["OperateRemark"]);
                Answer(site.Raw(Patch, path + "/VerifyPass"), HttpStatusCode.NotFound);

                // Editing the rejected plan with a fresh code brings it back to 23; a fresh code
                // avoids the -12 clash.
                Ok(site.Put(path, Body(kind, "PC" + Unique(10))));
                Assert.Equal(23, (int)Info(site, kind, id)["planFlag"]);
                Ok(site.Send(Patch, path + "/VerifyPass"));
                // Once verified, the plan can no longer be edited or deleted; both answer 404.
                Answer(site.Raw(HttpMethod.Put, path, Body(kind, "PC" + Unique(10))), HttpStatusCode.NotFound);
                Assert.Equal("(DELETE)操作无法更新当前的数据状态(45)", (string)Answer(site.Raw(HttpMethod.Delete, path), HttpStatusCode.NotFound)["message"]);

                Ok(site.Send(Patch, path + "/AcceptUnPass", new { message = "不具备条件" }));
                Assert.Equal(16, (int)Info(site, kind, id)["planFlag"]);
                // The UnPass routes are logged as VERIFYBACK and ACCEPTBACK. Deleting is allowed
                // again at 16.
                Assert.Equal(new[] { "ADD", "VERIFYBACK", "EDIT", "VERIFYPASS", "ACCEPTBACK" }, Steps(site, path));
                Ok(site.Delete(path));
            }
        }

        /// <summary>
        /// The pairs come from Body: T's fillingStyle and remark, Q's pierNo and pile number, D's
        /// pileLayout and pile number.
        /// </summary>
        [Theory]
        [InlineData("T", "A组填料", "备注甲")]
        [InlineData("Q", "3#墩", "Q-7")]
        [InlineData("D", "正方形", "D-7")]
        public void PlanPdfShowsItsValues(string kind, string value, string value2)
        {
            using (var site = new Site())
            {
                site.Logon();
                var id = NewPlan(site, kind);
                var info = Info(site, kind, id);
                // PdfText asserts a 200 application/pdf answer and returns the pdftotext -layout
                // output.
                var text = PdfText(site.Raw(HttpMethod.Get, PlanPath(kind, id) + "/PdfDoc"));
                Assert.Contains((string)info["serialNo"], text);
                Assert.Contains(value, text);
                Assert.Contains(value2, text);
                Assert.Contains("plan" + w.R + "JL项目部", text);
            }
        }

        [Fact]
        public void TPlanIsFoundBySerialNumber()
        {
            using (var site = new Site())
            {
                site.Logon();
                var id = NewPlan(site, "T");
                var serialNo = (string)Info(site, "T", id)["serialNo"];
                // The lite record names the T work as projectId, and its KS quota carries the
                // testNumber 3 from Body.
                var lite = Ok(site.Get("api/v1/TPlan/" + serialNo + "/BySerialNo"));
                Assert.Equal(w.Work["T"], (string)lite["projectId"]);
                Assert.Equal(3, (int)lite["testQuota"].Single(q => (string)q["testModeCode"] == "KS")["testNumber"]);
                // An eight-character prefix of the serial lists it. A three-character prefix lists
                // nothing, and a T serial is not found under QPlan.
                Assert.Contains(serialNo, Ok(site.Get("api/v1/TPlan/" + serialNo.Substring(0, 8) + "/ListSerialNo")).Values<string>());
                Assert.Empty(Ok(site.Get("api/v1/TPlan/" + serialNo.Substring(0, 3) + "/ListSerialNo")));
                Assert.Empty(Ok(site.Get("api/v1/QPlan/" + serialNo + "/ListSerialNo")));
                // A serial that matches no plan answers 404.
                Answer(site.Raw(HttpMethod.Get, "api/v1/TPlan/X" + serialNo + "/BySerialNo"), HttpStatusCode.NotFound);
            }
        }

        [Fact]
        public void LedgersListThePlansOfAWork()
        {
            using (var site = new Site())
            {
                site.Logon();
                var t1 = NewPlan(site, "T");
                var t2 = NewPlan(site, "T");
                // The ledger's Initialize offers BROWSE to the admin.
                Assert.Contains("BROWSE", site.Get("api/v1/TPlanLedger/" + w.Work["T"] + "/Initialize")["data"]["action"].Values<string>());
                var ledger = Ok(site.Get("api/v1/TPlanLedger/" + w.Work["T"]));
                var row = ledger.Single(r => (string)r["planId"] == t1);
                // ks and ys carry the testNumber of the KS and YS quotas in Body, 3 and 2.
                Assert.Equal(3, (int)row["ks"]);
                Assert.Equal(2, (int)row["ys"]);
                Assert.Equal("DK001+000.1-DK001+000.3", (string)row["mileage"]);
                Assert.Contains(t2, ledger.Select(r => (string)r["planId"]));
                // With pageSize 1, page 2 holds ledger[1]. total must equal the unpaged ledger's
                // count, and prevPageUri must lead to ledger[0].
                var page = site.Get("api/v1/TPlanLedger/" + w.Work["T"] + "/ListByPage?pageSize=1&pageIndex=2");
                Assert.Equal(ledger.Count(), (int)page["total"]);
                Assert.Equal((string)ledger[1]["planId"], (string)page["data"].Single()["planId"]);
                Assert.Equal((string)ledger[0]["planId"], (string)site.Get(((string)page["prevPageUri"]).TrimStart('/'))["data"].Single()["planId"]);

                foreach (var kind in new[] { "Q", "D" })
                {
                    var id = NewPlan(site, kind);
                    var q = Ok(site.Get("api/v1/" + kind + "PlanLedger/" + w.Work[kind])).Single(r => (string)r["planId"] == id);
                    // The Q and D bodies carry one pile with testMode DY, and the ledger reports
                    // dy as 1.
                    Assert.Equal(1, (int)q["dy"]);
                    if (kind == "D") Assert.Equal("CFG桩/正方形", q["pileType"] + "/" + q["bzxs"]);
                }
            }
        }

        [Fact]
        public void PlanStepsAreSentAsPushes()
        {
            using (var site = new Site())
            {
                site.Logon();
                var id = NewPlan(site, "T");
                Ok(site.Send(Patch, PlanPath("T", id) + "/VerifyUnPass", new { message = "退回" }));
                var planCode = (string)Info(site, "T", id)["planCode"];
                string log;
                // FileShare.ReadWrite lets the test open the site's log while the site may still
                // hold it for writing.
                using (var stream = new FileStream(Path.Combine(Site.Root, "src/App_Data/logs/taldafen.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    log = new StreamReader(stream).ReadToEnd();
                // Keeps only the push lines with the marker text that name this plan's code, read
                // back from the plan itself.
                var pushes = log.Split('\n').Where(l => l.Contains("JPush not sent (stand-in)") && l.Contains(planCode)).ToList();
                Assert.Equal(2, pushes.Count);
                // The first push is the one sent on create; it is tagged with the JL project
                // department's id without dashes. The second push is sent on the rejection.
                Assert.Contains("\"tag\":[\"" + w.XmCom["JL"].Replace("-", "") + "\"]", pushes[0]);
                Assert.Contains("您有一份待审核的填料压实质量报检单", pushes[0]);
                Assert.Contains("被监理单位驳回", pushes[1]);
            }
        }

        [Theory]
        [InlineData("T", "填料压实报检单")]
        [InlineData("Q", "桥梁基桩报检单")]
        public void RestrictedAccountsActOnlyWithTheirProjectRoleAndGrant(string kind, string moduleName)
        {
            using (var admin = new Site())
            {
                admin.Logon();
                // Finds the module of this kind's plans by its display name.
                var module = (string)Ok(admin.Get("api/v1/Module")).First(m => (string)m["moduleName"] == moduleName)["moduleId"];
                var account = new Dictionary<string, string>();
                var name = new Dictionary<string, string>();
                // Each entry is company type, granted authority tags and whether the person is put
                // on the project. The key is type plus in or out, such as "JLin".
                foreach (var who in new[] { "JL:BROWSE,VIEW,VERIFY:in", "JC:BROWSE,VIEW,ACCEPT:in", "JL:BROWSE,VIEW,VERIFY:out" })
                {
                    var p = who.Split(':');
                    var key = p[0] + p[2];
                    var group = (string)Ok(admin.Get("api/v1/Role")).First(r => (string)r["RoleGroupCode"] == p[0])["roleGroupId"];
                    var role = admin.NewRole("plan" + w.R + kind + key, group, (module, p[1]));
                    account[key] = "p" + w.R + kind + key;
                    // The first three characters of the key, R and the kind, such as "JLi" + R +
                    // "T"; the final check compares verifyName and acceptName with these names.
                    name[key] = key.Substring(0, 3) + w.R + kind;
                    // Member adds the person to the project's department and section; NewPerson
                    // alone leaves the JL outsider off the project.
                    if (p[2] == "in")
                        w.Member(admin, p[0], name[key], account[key], role);
                    else
                        admin.NewPerson(w.Com[p[0]], name[key], account[key], role);
                }
                var id = NewPlan(admin, kind);
                var path = PlanPath(kind, id);
                var list = "api/v1/" + kind + "Plan/" + w.Xm + "/" + w.Work[kind] + "/10/1/ListByPage";

                using (var outsider = new Site())
                {
                    // The outsider can still sign in; only the plan routes refuse it.
                    Assert.Equal(0, (int)outsider.Logon(account["JLout"], "1234567")["code"]);
                    if (kind == "T")
                        Answer(outsider.Raw(HttpMethod.Get, list), HttpStatusCode.Forbidden);
                    else // the Q list answers a missing right with a no-authority body, as its comment says
                        Assert.Equal(-4, (int)outsider.Get(list)["code"]);
                    Answer(outsider.Raw(Patch, path + "/VerifyPass"), HttpStatusCode.Forbidden);
                }
                using (var jl = new Site())
                {
                    jl.Logon(account["JLin"], "1234567");
                    // The Initialize actions are sorted before comparing, so they must be exactly
                    // the three granted tags.
                    Assert.Equal(new[] { "BROWSE", "VERIFY", "VIEW" }, Ok(jl.Get("api/v1/" + kind + "Plan/" + w.Xm + "/" + w.Work[kind] + "/Initialize"))["action"].Values<string>().OrderBy(t => t));
                    Assert.Contains(id, jl.Get(list)["data"].Select(r => (string)r["planId"]));
                    // Without an ADD grant, the JL member cannot create plans or accept them, but
                    // VerifyPass succeeds.
                    Answer(jl.Raw(HttpMethod.Post, "api/v1/" + kind + "Plan/" + w.Xm + "/" + w.Work[kind], Body(kind)), HttpStatusCode.Forbidden);
                    Answer(jl.Raw(Patch, path + "/AcceptPass", new { TestStandard = "2", TestId = w.Tester }), HttpStatusCode.Forbidden);
                    Ok(jl.Send(Patch, path + "/VerifyPass"));
                }
                using (var jc = new Site())
                {
                    jc.Logon(account["JCin"], "1234567");
                    Assert.Contains(id, jc.Get(list)["data"].Select(r => (string)r["planId"]));
                    Answer(jc.Raw(Patch, path + "/VerifyUnPass", new { message = "x" }), HttpStatusCode.Forbidden);
                    // The JC member's grant has no PDF tag, and PdfDoc is expected to answer 401,
                    // not 403.
                    Assert.Equal(HttpStatusCode.Unauthorized, jc.Raw(HttpMethod.Get, path + "/PdfDoc").StatusCode);
                    Ok(jc.Send(Patch, path + "/AcceptPass", new { TestStandard = "2", TestId = w.Tester }));
                }
                var info = Info(admin, kind, id);
                Assert.Equal(56, (int)info["planFlag"]);
                // The verifier and accepter are the restricted members, not the admin.
                Assert.Equal(name["JLin"], (string)info["verifyName"]);
                Assert.Equal(name["JCin"], (string)info["acceptName"]);
            }
        }

        [Fact]
        public void PlanInputErrorsAndPaging()
        {
            using (var site = new Site())
            {
                site.Logon();
                // Creates one plan with a known code and a second without one, so the work has at
                // least two T plans.
                var code = "PC" + Unique(10);
                var id = (string)Ok(site.Post("api/v1/TPlan/" + w.Xm + "/" + w.Work["T"], Body("T", code)))["dataKey"];
                NewPlan(site, "T");
                // A second create with a taken code comes back with status Created but code -12.
                Assert.Equal(-12, (int)Answer(site.Raw(HttpMethod.Post, "api/v1/TPlan/" + w.Xm + "/" + w.Work["T"], Body("T", code)), HttpStatusCode.Created)["code"]);
                var bad = JObject.FromObject(Body("T"));
                // A quota code the fixture never registered makes the create answer 400.
                bad["testQuota"][0]["testQuotaCode"] = "NOPE";
                Answer(site.Raw(HttpMethod.Post, "api/v1/TPlan/" + w.Xm + "/" + w.Work["T"], bad), HttpStatusCode.BadRequest);
                // A PUT whose planCode is null is refused with this message.
                Assert.Equal("请输入报检单委托编号", (string)Answer(site.Raw(HttpMethod.Put, PlanPath("T", id), Body("T")), HttpStatusCode.BadRequest)["message"]);
                Answer(site.Raw(HttpMethod.Get, PlanPath("T", Guid.NewGuid().ToString())), HttpStatusCode.NotFound);
                Ok(site.Send(Patch, PlanPath("T", id) + "/VerifyPass"));
                // A TestId that matches no person is refused with 400 and this message.
                Assert.Equal("实验人员1不存在", (string)Answer(site.Raw(Patch, PlanPath("T", id) + "/AcceptPass", new { TestStandard = "2", TestId = Guid.NewGuid() }), HttpStatusCode.BadRequest)["message"]);

                // The path segments are page size then page index: size 1, page 2 yields one row
                // and prevPage 1.
                var page = site.Get("api/v1/TPlan/" + w.Xm + "/" + w.Work["T"] + "/1/2/ListByPage");
                Assert.True((int)page["total"] >= 2);
                Assert.Single(page["data"]);
                Assert.Equal(1, (int)page["prevPage"]);
                // The planFlag=45 filter lists the verified plan exactly once.
                Assert.Single(site.Get("api/v1/TPlan/" + w.Xm + "/" + w.Work["T"] + "/10/1/ListByPage?planFlag=45")["data"].Where(r => (string)r["planId"] == id));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TaldaFen.Tests
{
    /// <summary>
    /// One project made through the program's routes for the plan tests: SG/JL/JC companies with their project
    /// departments and sections, the project's test modes, and a T, a Q and a D work.
    /// </summary>
    public class PlanWorks
    {
        public readonly string R = Guid.NewGuid().ToString("N").Substring(0, 6);
        public readonly string Xm, Tester;
        public readonly Dictionary<string, string> Work = new Dictionary<string, string>(), Com = new Dictionary<string, string>(),
            XmCom = new Dictionary<string, string>(), Bd = new Dictionary<string, string>();

        public PlanWorks()
        {
            using (var site = new Site())
            {
                site.Logon();
                var code = new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).Take(3).ToArray()).PadRight(3, 'x');
                foreach (var t in new[] { "SG", "JL", "JC" })
                    Com[t] = Ok(site.Post("api/v1/Company", new { comTypeCode = t, comName = "plan" + R + t + "公司", comShortName = "p" + R + t, contactName = "联" + t + R, contactAccount = "plan" + R + t }))["dataKey"].ToString();
                Xm = Ok(site.Post("api/v1/XMProject", new { xmCode = code, xmShortName = "plan" + R, xmName = "plan项目" + R, jcb = code + "JC1", sgb = code + "SG1", jlb = code + "JL1", jsb = code + "JS1" }))["dataKey"].ToString();
                foreach (var bd in Ok(site.Get("api/v1/BDProject/" + Xm + "/LiteListByXMId?bdTypeCode=")))
                    Bd[(string)bd["Item3"]] = (string)bd["Item1"];
                foreach (var t in new[] { "SG", "JL", "JC" })
                    XmCom[t] = Ok(site.Post("api/v1/XMCompany/" + Xm, new { comId = Com[t], comTypeCode = t, xmComName = "plan" + R + t + "项目部", xmComShortName = "plan" + R + t, bdList = new[] { Bd[t] } }))["dataKey"].ToString();
                foreach (var m in new[] { "T,K30,KS", "T,K,YS", "Q,WZX,DY", "D,WZX,DY" })
                {
                    var p = m.Split(',');
                    Ok(site.Post("api/v1/XMProject/" + Xm + "/TestModel", new { buildTypeCode = p[0], testQuotaCode = p[1], testModeCode = p[2], design = "≥1", operationMode = 1 }));
                }
                foreach (var k in new[] { "T", "Q", "D" })
                {
                    var work = JObject.FromObject(new { xmId = Xm, projectName = "plan" + R + k + "工点", address = "地址", bywCode = "00", lcFlag = "DK", lc = 1000000, endlc = 1200000, length = 300, jsb = Bd["JS"], sgb = Bd["SG"], jcb = Bd["JC"], jlb = Bd["JL"] });
                    if (k == "D") work.Merge(JObject.FromObject(new { pileType = "CFG桩", bzxs = "正方形", pileLength = "12", pileDiameter = "0.5", pileSpacing = "1.5" }));
                    Work[k] = Ok(site.Post("api/v1/" + k + "Project", work))["dataKey"].ToString();
                }
                Tester = (string)Ok(site.Get("api/v1/Person/" + Com["JC"] + "/ListByComId"))[0]["value"];
            }
        }

        public static JToken Ok(JObject answer)
        {
            Assert.True((int)answer["code"] == 0, answer.ToString());
            return answer["data"];
        }
    }

    /// <summary>
    /// Test plans (报检单) of T/Q/D works: create, browse, edit, delete, the verify/accept workflow, PDF, ledgers, push.
    /// </summary>
    public class PlanTests : IClassFixture<PlanWorks>
    {
        static readonly HttpMethod Patch = new HttpMethod("PATCH");
        readonly PlanWorks w;

        public PlanTests(PlanWorks works) { w = works; }

        object Body(string kind, string planCode = null, string remark = "备注甲")
        {
            var piles = new[] { new { pileNo = kind + "-7", pileTopHeight = "5.5", pileBottomHeight = "-7.5", pileLength = "13", pileDiameter = "0.5", pileTong = "c30", pileLoad = "800", constructDate = "2024-04-02", pileType = "摩擦桩" } };
            if (kind == "T")
                return new { planCode, testWay = 1, startMileage = 1000100, endMileage = 1000300, position = "基床表层", layer = 2, totalLayer = 10, testHeight = 12.5, fillingStyle = "A组填料", fillingDiameter = 60, fillingThickness = 30, particleDensity = "2.65", dryDensity = "2.10", waterContent = "8.5", sMaxDryDensity = "", sMinDryDensity = "", compactionMode = "振动碾压", compactionNum = 6, compactionDescription = "密实", constructionDate = "2024-05-01", createDate = "2024-05-02", planRemark = remark,
                    testQuota = new[] { new { testQuotaCode = "K30", testModeCode = "KS", design = "≥190", testNumber = 3 }, new { testQuotaCode = "K", testModeCode = "YS", design = "≥0.95", testNumber = 2 } } };
            if (kind == "Q")
                return new { planCode, testWay = 1, mileage = 1000500, pierNo = "3#墩", createDate = "2024-05-03", planRemark = remark, testMode = "DY", pileType = "钻孔灌注桩", testPile = piles };
            return new { planCode, testWay = 1, mileage = 1000800, pileLayout = "正方形", pileSpacing = "1.5", createDate = "2024-05-04", planRemark = remark, testMode = "DY", pileType = "CFG桩", testPile = piles };
        }

        string NewPlan(Site site, string kind) => (string)PlanWorks.Ok(site.Post("api/v1/" + kind + "Plan/" + w.Xm + "/" + w.Work[kind], Body(kind)))["dataKey"];

        string PlanPath(string kind, string planId) => "api/v1/" + kind + "Plan/" + w.Work[kind] + "/" + planId;

        JObject Info(Site site, string kind, string planId) => (JObject)PlanWorks.Ok(site.Get(PlanPath(kind, planId)));

        static HttpResponseMessage Raw(Site site, HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, path);
            if (body != null) request.Content = new StringContent(JObject.FromObject(body).ToString(), Encoding.UTF8, "application/json");
            return site.Http.SendAsync(request).Result;
        }

        static JObject Answer(HttpResponseMessage response, HttpStatusCode status)
        {
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.StatusCode == status, response.StatusCode + " " + text);
            return JObject.Parse(text);
        }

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
                Assert.Equal(23, (int)info["planFlag"]);
                Assert.Equal("备注甲", (string)info["planRemark"]);
                Assert.Equal("plan" + w.R + "JL项目部", (string)info["jlComName"]);
                if (kind == "T")
                {
                    Assert.Equal("DK001+000.1-DK001+000.3", (string)info["mileage"]);
                    Assert.Equal(new[] { "K", "K30" }, info["testQuota"].Select(q => (string)q["testQuotaCode"]));
                }
                else Assert.Equal("C30", (string)info["testPile"][0]["pileTong"]);

                var list = site.Get("api/v1/" + kind + "Plan/" + w.Xm + "/" + w.Work[kind] + "/10/1/ListByPage?planCode=" + info["serialNo"]);
                Assert.Equal(id, (string)list["data"].Single()["planId"]);

                var code = "PC" + w.R + kind + Guid.NewGuid().ToString("N").Substring(0, 6);
                PlanWorks.Ok(site.Put(path, Body(kind, code, "备注乙")));
                info = Info(site, kind, id);
                Assert.Equal(code, (string)info["planCode"]);
                Assert.Equal("备注乙", (string)info["planRemark"]);
                Assert.Equal(new[] { "ADD", "EDIT" }, Steps(site, path));
                Assert.Equal(2, site.Get(path + "/OperationLog")["data"].Count());

                PlanWorks.Ok(site.Delete(path));
                Answer(Raw(site, HttpMethod.Get, path), HttpStatusCode.NotFound);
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
                Assert.Contains("VERIFYPASS", site.Get(path + "/ActionEvent")["data"].Select(a => (string)a["ActionEventCode"]));
                PlanWorks.Ok(site.Send(Patch, path + "/VerifyPass"));
                var info = Info(site, kind, id);
                Assert.Equal(45, (int)info["planFlag"]);
                Assert.Equal("系统管理员", (string)info["verifyName"]);
                Assert.Equal(new[] { "ACCEPTPASS", "ACCEPTBACK" }, site.Get(path + "/ActionEvent")["data"].Select(a => (string)a["ActionEventCode"]));

                PlanWorks.Ok(site.Send(Patch, path + "/AcceptPass", new { TestStandard = "2", TestId = w.Tester }));
                info = Info(site, kind, id);
                Assert.Equal(56, (int)info["planFlag"]);
                Assert.Equal("系统管理员", (string)info["acceptName"]);
                Assert.NotNull((string)info["acceptTime"]);
                Assert.Equal(new[] { "ADD", "VERIFYPASS", "ACCEPTPASS" }, Steps(site, path));
                Assert.Empty(site.Get(path + "/ActionEvent")["data"]);
            }
        }

        [Theory]
        [InlineData("T")]
        [InlineData("Q")]
        [InlineData("D")]
        public void RejectedPlanGoesBackAndStepsTheStateDoesNotAllowAreRefused(string kind)
        {
            using (var site = new Site())
            {
                site.Logon();
                var id = NewPlan(site, kind);
                var path = PlanPath(kind, id);
                var refused = Answer(Raw(site, Patch, path + "/AcceptPass", new { TestStandard = "2", TestId = w.Tester }), HttpStatusCode.NotFound);
                Assert.Equal("(ACCEPTPASS)操作无法更新当前的数据状态(23)", (string)refused["message"]);
                Answer(Raw(site, Patch, path + "/VerifyUnPass"), HttpStatusCode.BadRequest);

                PlanWorks.Ok(site.Send(Patch, path + "/VerifyUnPass", new { message = "资料不全" }));
                Assert.Equal(14, (int)Info(site, kind, id)["planFlag"]);
                Assert.Equal("资料不全", (string)site.Get(path + "/WorkflowLog")["data"].Last()["OperateRemark"]);
                Answer(Raw(site, Patch, path + "/VerifyPass"), HttpStatusCode.NotFound);

                PlanWorks.Ok(site.Put(path, Body(kind, "PC" + Guid.NewGuid().ToString("N").Substring(0, 10))));
                Assert.Equal(23, (int)Info(site, kind, id)["planFlag"]);
                PlanWorks.Ok(site.Send(Patch, path + "/VerifyPass"));
                Answer(Raw(site, HttpMethod.Put, path, Body(kind, "PC" + Guid.NewGuid().ToString("N").Substring(0, 10))), HttpStatusCode.NotFound);
                Assert.Equal("(DELETE)操作无法更新当前的数据状态(45)", (string)Answer(Raw(site, HttpMethod.Delete, path), HttpStatusCode.NotFound)["message"]);

                PlanWorks.Ok(site.Send(Patch, path + "/AcceptUnPass", new { message = "不具备条件" }));
                Assert.Equal(16, (int)Info(site, kind, id)["planFlag"]);
                Assert.Equal(new[] { "ADD", "VERIFYBACK", "EDIT", "VERIFYPASS", "ACCEPTBACK" }, Steps(site, path));
                PlanWorks.Ok(site.Delete(path));
            }
        }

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
                var response = Raw(site, HttpMethod.Get, PlanPath(kind, id) + "/PdfDoc");
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("application/pdf", response.Content.Headers.ContentType.MediaType);
                var text = PdfText(response.Content.ReadAsByteArrayAsync().Result);
                Assert.Contains((string)info["serialNo"], text);
                Assert.Contains(value, text);
                Assert.Contains(value2, text);
                Assert.Contains("plan" + w.R + "JL项目部", text);
            }
        }

        static string PdfText(byte[] pdf)
        {
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, pdf);
            using (var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout " + file + " -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 }))
            {
                var text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                File.Delete(file);
                return text;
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
                var lite = PlanWorks.Ok(site.Get("api/v1/TPlan/" + serialNo + "/BySerialNo"));
                Assert.Equal(w.Work["T"], (string)lite["projectId"]);
                Assert.Equal(3, (int)lite["testQuota"].Single(q => (string)q["testModeCode"] == "KS")["testNumber"]);
                Assert.Contains(serialNo, PlanWorks.Ok(site.Get("api/v1/TPlan/" + serialNo.Substring(0, 8) + "/ListSerialNo")).Values<string>());
                Assert.Empty(PlanWorks.Ok(site.Get("api/v1/TPlan/" + serialNo.Substring(0, 3) + "/ListSerialNo")));
                Assert.Empty(PlanWorks.Ok(site.Get("api/v1/QPlan/" + serialNo + "/ListSerialNo")));
                Answer(Raw(site, HttpMethod.Get, "api/v1/TPlan/X" + serialNo + "/BySerialNo"), HttpStatusCode.NotFound);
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
                Assert.Contains("BROWSE", site.Get("api/v1/TPlanLedger/" + w.Work["T"] + "/Initialize")["data"]["action"].Values<string>());
                var ledger = PlanWorks.Ok(site.Get("api/v1/TPlanLedger/" + w.Work["T"]));
                var row = ledger.Single(r => (string)r["planId"] == t1);
                Assert.Equal(3, (int)row["ks"]);
                Assert.Equal(2, (int)row["ys"]);
                Assert.Equal("DK001+000.1-DK001+000.3", (string)row["mileage"]);
                Assert.Contains(t2, ledger.Select(r => (string)r["planId"]));
                var page = site.Get("api/v1/TPlanLedger/" + w.Work["T"] + "/ListByPage?pageSize=1&pageIndex=2");
                Assert.Equal(ledger.Count(), (int)page["total"]);
                Assert.Equal((string)ledger[1]["planId"], (string)page["data"].Single()["planId"]);

                foreach (var kind in new[] { "Q", "D" })
                {
                    var id = NewPlan(site, kind);
                    var q = PlanWorks.Ok(site.Get("api/v1/" + kind + "PlanLedger/" + w.Work[kind])).Single(r => (string)r["planId"] == id);
                    Assert.Equal(1, (int)q["dy"]);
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
                PlanWorks.Ok(site.Send(Patch, PlanPath("T", id) + "/VerifyUnPass", new { message = "退回" }));
                var planCode = (string)Info(site, "T", id)["planCode"];
                string log;
                using (var stream = new FileStream(Path.Combine(Site.Root, "src/App_Data/logs/taldafen.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    log = new StreamReader(stream).ReadToEnd();
                var pushes = log.Split('\n').Where(l => l.Contains("JPush not sent (stand-in)") && l.Contains(planCode)).ToList();
                Assert.Equal(2, pushes.Count);
                Assert.Contains("\"tag\":[\"" + w.XmCom["JL"].Replace("-", "") + "\"]", pushes[0]);
                Assert.Contains("您有一份待审核的填料压实质量报检单", pushes[0]);
                Assert.Contains("被监理单位驳回", pushes[1]);
            }
        }

        [Fact]
        public void RestrictedAccountsActOnlyWithTheirProjectRoleAndGrant()
        {
            using (var admin = new Site())
            {
                admin.Logon();
                var module = (string)PlanWorks.Ok(admin.Get("api/v1/Module")).First(m => (string)m["moduleName"] == "填料压实报检单")["moduleId"];
                var account = new Dictionary<string, string>();
                var name = new Dictionary<string, string>();
                foreach (var who in new[] { "JL:BROWSE,VIEW,VERIFY:in", "JC:BROWSE,VIEW,ACCEPT:in", "JL:BROWSE,VIEW,VERIFY:out" })
                {
                    var p = who.Split(':');
                    var key = p[0] + p[2];
                    var roleName = "plan" + w.R + key;
                    var group = (string)PlanWorks.Ok(admin.Get("api/v1/Role")).First(r => (string)r["RoleGroupCode"] == p[0])["roleGroupId"];
                    PlanWorks.Ok(admin.Post("api/v1/Role", new { roleGroupId = group, roleName, roleDescription = "", roleOrder = 9 }));
                    var role = (string)PlanWorks.Ok(admin.Get("api/v1/Role")).First(r => (string)r["roleName"] == roleName)["roleId"];
                    PlanWorks.Ok(admin.Post("api/v1/RoleGrant/" + role, new { moduleId = module, authorityTag = p[1] }));
                    account[key] = "p" + w.R + key;
                    name[key] = key.Substring(0, 3) + w.R;
                    var person = (string)PlanWorks.Ok(admin.Post("api/v1/Person/PersonAccount", new { realName = name[key], comId = w.Com[p[0]], accountName = account[key], roleId = role, sex = "男" }))["dataKey"];
                    if (p[2] == "in")
                        PlanWorks.Ok(admin.Post("api/v1/XMPerson", new { comId = w.Com[p[0]], xmId = w.Xm, xmComId = w.XmCom[p[0]], personId = person, roleId = role, bdList = new[] { w.Bd[p[0]] } }));
                }
                var id = NewPlan(admin, "T");
                var path = PlanPath("T", id);
                var list = "api/v1/TPlan/" + w.Xm + "/" + w.Work["T"] + "/10/1/ListByPage";

                using (var outsider = new Site())
                {
                    Assert.Equal(0, (int)outsider.Logon(account["JLout"], "1234567")["code"]);
                    Answer(Raw(outsider, HttpMethod.Get, list), HttpStatusCode.Forbidden);
                    Answer(Raw(outsider, Patch, path + "/VerifyPass"), HttpStatusCode.Forbidden);
                }
                using (var jl = new Site())
                {
                    jl.Logon(account["JLin"], "1234567");
                    Assert.Equal(new[] { "BROWSE", "VERIFY", "VIEW" }, PlanWorks.Ok(jl.Get("api/v1/TPlan/" + w.Xm + "/" + w.Work["T"] + "/Initialize"))["action"].Values<string>().OrderBy(t => t));
                    Assert.Contains(id, jl.Get(list)["data"].Select(r => (string)r["planId"]));
                    Answer(Raw(jl, HttpMethod.Post, "api/v1/TPlan/" + w.Xm + "/" + w.Work["T"], Body("T")), HttpStatusCode.Forbidden);
                    Answer(Raw(jl, Patch, path + "/AcceptPass", new { TestStandard = "2", TestId = w.Tester }), HttpStatusCode.Forbidden);
                    PlanWorks.Ok(jl.Send(Patch, path + "/VerifyPass"));
                }
                using (var jc = new Site())
                {
                    jc.Logon(account["JCin"], "1234567");
                    Assert.Contains(id, jc.Get(list)["data"].Select(r => (string)r["planId"]));
                    Answer(Raw(jc, Patch, path + "/VerifyUnPass", new { message = "x" }), HttpStatusCode.Forbidden);
                    Assert.Equal(HttpStatusCode.Unauthorized, Raw(jc, HttpMethod.Get, path + "/PdfDoc").StatusCode);
                    PlanWorks.Ok(jc.Send(Patch, path + "/AcceptPass", new { TestStandard = "2", TestId = w.Tester }));
                }
                var info = Info(admin, "T", id);
                Assert.Equal(56, (int)info["planFlag"]);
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
                var code = "PC" + Guid.NewGuid().ToString("N").Substring(0, 10);
                var id = (string)PlanWorks.Ok(site.Post("api/v1/TPlan/" + w.Xm + "/" + w.Work["T"], Body("T", code)))["dataKey"];
                NewPlan(site, "T");
                Assert.Equal(-12, (int)Answer(Raw(site, HttpMethod.Post, "api/v1/TPlan/" + w.Xm + "/" + w.Work["T"], Body("T", code)), HttpStatusCode.Created)["code"]);
                var bad = JObject.FromObject(Body("T"));
                bad["testQuota"][0]["testQuotaCode"] = "NOPE";
                Answer(Raw(site, HttpMethod.Post, "api/v1/TPlan/" + w.Xm + "/" + w.Work["T"], bad), HttpStatusCode.BadRequest);
                Assert.Equal("请输入报检单委托编号", (string)Answer(Raw(site, HttpMethod.Put, PlanPath("T", id), Body("T")), HttpStatusCode.BadRequest)["message"]);
                Answer(Raw(site, HttpMethod.Get, PlanPath("T", Guid.NewGuid().ToString())), HttpStatusCode.NotFound);
                PlanWorks.Ok(site.Send(Patch, PlanPath("T", id) + "/VerifyPass"));
                Assert.Equal("实验人员1不存在", (string)Answer(Raw(site, Patch, PlanPath("T", id) + "/AcceptPass", new { TestStandard = "2", TestId = Guid.NewGuid() }), HttpStatusCode.BadRequest)["message"]);

                var page = site.Get("api/v1/TPlan/" + w.Xm + "/" + w.Work["T"] + "/1/2/ListByPage");
                Assert.True((int)page["total"] >= 2);
                Assert.Single(page["data"]);
                Assert.Equal(1, (int)page["prevPage"]);
                Assert.Single(site.Get("api/v1/TPlan/" + w.Xm + "/" + w.Work["T"] + "/10/1/ListByPage?planFlag=45")["data"].Where(r => (string)r["planId"] == id));
            }
        }
    }
}

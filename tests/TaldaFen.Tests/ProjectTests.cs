/*
 * Builds one shared project through the program's routes and checks projects, their quota modes,
 * sections, works, project documents, the business workspace, to-do lists, the monitor, refused
 * deletes and bad input, and what a restricted member may see. ProjectMembers is the class
 * fixture: its constructor creates works W1 and W2 on the project, a lab role in the "检测单位" group,
 * and a lab person in the JC company whose company has an upload account. Tests that create
 * throwaway projects, sections or works delete them again; the ones that work on the fixture's
 * project read its Xm, Bd, Com, Work and R. The restricted-member test widens the shared lab role
 * through Grant, so tests that log on with Lab() must pass under either set of rights.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using static TaldaFen.Tests.Site;

namespace TaldaFen.Tests
{
    /// <summary>
    /// One project made through the program's routes: SG/JL/JC companies in it with their sections, two T works,
    /// and a lab person (non-master, own role) who is a project member and may upload test data.
    /// The JL company's contact account is that company's master.
    /// </summary>
    public class ProjectMembers : ProjectCompanies
    {
        /// <summary>
        /// Role is the lab role's id and Person the lab person's id, as returned by NewRole and
        /// Member.
        /// </summary>
        public readonly string Role, Person;
        /// <summary>
        /// Keyed "W1" and "W2", each mapped to the id of the T work created under that name.
        /// </summary>
        public readonly Dictionary<string, string> Work = new Dictionary<string, string>();

        /// <summary>
        /// Both quota modes are T, so the workspace offers T as its only build type.
        /// </summary>
        public ProjectMembers() : base("proj", 6, new[] {
            new { buildTypeCode = "T", testQuotaCode = "K30", testModeCode = "KS", design = "190", operationMode = 1 },
            new { buildTypeCode = "T", testQuotaCode = "K", testModeCode = "YS", design = "0.95", operationMode = 1 } }, "JC", "SG", "JL", "JS")
        {
            using (var site = Admin())
            {
                // W1 starts at lc 1000000 and W2 at 2000000; both names start with R + "工点", the
                // filter the workspace test uses to find exactly these two.
                foreach (var w in new[] { "W1", "W2" })
                    Work[w] = NewWork(site, "T", w == "W1" ? 1000000 : 2000000, R + "工点" + w);

                // Single throws unless exactly one role group is named "检测单位".
                var group = (string)Ok(site.Get("api/v1/RoleGrant/Initialize"))["rolegroup"].Single(g => (string)g["name"] == "检测单位")["value"];
                Role = site.NewRole("proj" + R + "检测员", group);
                // Starting rights: compaction-data add and browse and monitor browse, but nothing
                // on projects or the workspace, which the restricted-member test expects to be
                // refused first.
                Grant(site, "压实检测数据:ADD", "压实检测数据:BROWSE", "实时监控:BROWSE");
                // The account "proj" + R + "jcp" is the one Lab() logs on with.
                Person = Member(site, "JC", "检测员" + R, "proj" + R + "jcp", Role);
                // This upload account lets the lab person post the YS record in the monitor test.
                Ok(site.Post("api/v1/ApiTestCom", new { comId = Com["JC"], accountCode = "proj" + R, accountSecret = "" }));
            }
        }

        /// <summary>Replaces the lab role's rights with "模块名:TAG" pairs (module ids read from the module list).</summary>
        public void Grant(Site site, params string[] rights)
        {
            // Each right is split at ':'; the name must match exactly one moduleName or Single
            // throws, and a right with no ':' throws on the index.
            var modules = Ok(site.Get("api/v1/Module"));
            Ok(site.Post("api/v1/RoleGrant/" + Role + "/MultiModuleAuthority", rights.Select(r => new { moduleId = (string)modules.Single(m => (string)m["moduleName"] == r.Split(':')[0])["moduleId"], authorityTag = r.Split(':')[1] }).ToList()));
        }

        public object WorkBody(string kind, int lc, string name)
        {
            // endlc is always lc + 100000 and length 100000; for lc 1000000 the workspace shows
            // DK001+000-DK001+100. Returned as a JObject so callers can cast it and change fields
            // such as drawNo or endlc.
            var work = JObject.FromObject(new { xmId = Xm, projectName = name, address = "地址", bywCode = "A", lcFlag = "DK", drawNo = "图1", remark = "备注", lc, endlc = lc + 100000, length = 100000, jsb = Bd["JS"], sgb = Bd["SG"], jcb = Bd["JC"], jlb = Bd["JL"], ks = 2, ys = 1, total = 10, dy = 5, zx = 1, zxExt = 12.5 });
            // Only D works get the pile fields, merged into the common body.
            if (kind == "D") work.Merge(JObject.FromObject(new { pileType = "CFG桩", bzxs = "正方形", pileLength = "12", pileDiameter = "0.5", pileSpacing = "1.8" }));
            return work;
        }

        /// <summary>
        /// The kind picks the route, for example "TProject", "QProject" or "DProject"; the dataKey
        /// is the new work id.
        /// </summary>
        public string NewWork(Site site, string kind, int lc, string name) => (string)Ok(site.Post("api/v1/" + kind + "Project", WorkBody(kind, lc, name)))["dataKey"];

        /// <summary>
        /// A YS quota only, on mileage 1000100 to 1000300; unlike ManualDataWorks.NewPlan this
        /// returns the plan id, not the serial number, and leaves the plan unverified.
        /// </summary>
        public string NewPlan(Site site, string work) => (string)Ok(site.Post("api/v1/TPlan/" + Xm + "/" + work, new { testWay = 1, startMileage = 1000100, endMileage = 1000300, position = "基床表层", layer = 1, totalLayer = 5, testHeight = 10.5, fillingStyle = "A组填料", fillingDiameter = 60, fillingThickness = 30,
            constructionDate = "2026-01-01", createDate = "2026-01-02", testQuota = new[] { new { testQuotaCode = "K", testModeCode = "YS", design = "0.95", testNumber = 2 } } }))["dataKey"];
    }

    /// <summary>
    /// Projects, sections, works, project documents, the business workspace, to-dos and the monitor.
    /// </summary>
    public class ProjectTests : IClassFixture<ProjectMembers>
    {
        readonly ProjectMembers m;

        public ProjectTests(ProjectMembers members) { m = members; }

        /// <summary>
        /// Each call logs on afresh; the restricted-member test opens a second session after Grant
        /// before checking the wider rights.
        /// </summary>
        Site Lab() => As("proj" + m.R + "jcp");

        [Fact]
        public void ProjectIsCreatedSearchedEditedFlaggedAndDeleted()
        {
            using (var site = new Site())
            {
                site.Logon();
                Assert.Contains("ADD", Ok(site.Get("api/v1/XMProject/Initialize"))["action"].Select(a => (string)a));
                var code = ProjectCode();
                // Section codes come as comma lists; the trailing comma in "jc1,jc2," adds no
                // empty section.
                var id = (string)Ok(site.Post("api/v1/XMProject", new { xmCode = code, xmShortName = "pa" + m.R, xmName = "pa项目" + m.R, xmSurvey = "概况", jcb = "jc1,jc2,", sgb = "sg1", jlb = "jl1",
                    testList = new[] { new { buildTypeCode = "Q", testQuotaCode = "WZX", testModeCode = "DY", design = "", operationMode = 2 } } }))["dataKey"];
                var info = Ok(site.Get("api/v1/XMProject/" + id));
                // Section codes come back in upper case as type:code pairs, in JC, JL, SG order.
                Assert.Equal(new[] { "JC:JC1", "JC:JC2", "JL:JL1", "SG:SG1" }, info["bdList"].Select(b => b["bdTypeCode"] + ":" + b["bdCode"]));
                Assert.Equal("低应变法", (string)info["testList"].Single()["testModeName"]);
                Assert.NotEqual(Guid.Empty, (Guid)info["testList"].Single()["itemId"]);
                // The project's one quota is build type Q, so the workspace lists only "桥梁基桩".
                Assert.Equal("桥梁基桩", (string)Ok(site.Get("api/v1/Business/" + id + "/Initialize"))["buildtype"].Single()["name"]);
                // the code in lower case is the same code; a section code twice in one field is refused
                Assert.Equal(-12, (int)site.Post("api/v1/XMProject", new { xmCode = code.ToLower(), xmShortName = "pz" + m.R, xmName = "pz项目" + m.R, jcb = "jc9", sgb = "sg9" })["code"]);
                Assert.Equal(-12, (int)site.Post("api/v1/XMProject/BaseData", new { xmCode = code.ToLower(), xmShortName = "pz" + m.R, xmName = "pz项目" + m.R })["code"]);
                // Here the duplicate is jc9 twice within the jcb field, refused with the same -12.
                Assert.Equal(-12, (int)site.Post("api/v1/XMProject", new { xmCode = ProjectCode(), xmShortName = "pz" + m.R, xmName = "pz项目" + m.R, jcb = "jc9,jc9", sgb = "sg9" })["code"]);

                Ok(site.Put("api/v1/XMProject/" + id, new { xmCode = code, xmShortName = "pb" + m.R, xmName = "pa项目" + m.R, xmSurvey = "概况二" }));
                // IsCompleted sets xmFlag 0 and IsBuilding sets it back to 1.
                Ok(site.Put("api/v1/XMProject/" + id + "/IsCompleted", new { }));
                // the stored code is found by the code in another case (Chinese_PRC_CI_AS)
                var row = site.Get("api/v1/XMProject/10/1/ListByPage?xmCode=" + code.ToLower())["data"].Single();
                Assert.Equal("pb" + m.R, (string)row["xmShortName"]);
                Assert.Equal(0, (int)row["xmFlag"]);
                Ok(site.Put("api/v1/XMProject/" + id + "/IsBuilding", new { }));
                Assert.Equal(1, (int)site.Get("api/v1/XMProject/10/1/ListByPage?xmName=pb" + m.R)["data"].Single()["xmFlag"]);
                Assert.Equal("概况二", (string)Ok(site.Get("api/v1/XMProject/" + id))["xmSurvey"]);
                // Four entries, after the create, the edit and the two flag changes.
                Assert.Equal(4, Ok(site.Get("api/v1/XMProject/" + id + "/OperationLog")).Count());

                Ok(site.Delete("api/v1/XMProject/" + id + "/Delete"));
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, "api/v1/XMProject/" + id).StatusCode);
                // Deleting the project also removes its sections and quota modes.
                Assert.Equal(0, (int)site.Get("api/v1/BDProject/10/1/ListByPage?xmId=" + id)["total"]);
                Assert.Empty(Ok(site.Get("api/v1/XMProject/" + id + "/TestModel")));

                // The BaseData route makes a project without sections, so bdList is empty.
                var baseId = (string)Ok(site.Post("api/v1/XMProject/BaseData", new { xmCode = ProjectCode(), xmShortName = "pc" + m.R, xmName = "pc项目" + m.R }))["dataKey"];
                Assert.Empty(Ok(site.Get("api/v1/XMProject/" + baseId))["bdList"]);
                Ok(site.Delete("api/v1/XMProject/" + baseId + "/Delete"));
            }
        }

        [Fact]
        public void ProjectTestQuotaModesAreAddedEditedReplacedAndDeleted()
        {
            using (var site = new Site())
            {
                site.Logon();
                var id = (string)Ok(site.Post("api/v1/XMProject/BaseData", new { xmCode = ProjectCode(), xmShortName = "pq" + m.R, xmName = "pq项目" + m.R }))["dataKey"];
                var path = "api/v1/XMProject/" + id + "/TestModel";
                var item = (string)Ok(site.Post(path, new { buildTypeCode = "T", testQuotaCode = "K30", testModeCode = "KS", design = "190", operationMode = 1 }))["dataKey"];
                // The edit replaces every field of the item: quota, mode, design and operation
                // mode.
                Ok(site.Put(path + "/" + item, new { buildTypeCode = "T", testQuotaCode = "K", testModeCode = "YS", design = "0.95", operationMode = 2 }));
                var row = Ok(site.Get(path)).Single();
                Assert.Equal("压实系数K/压实质量检测/0.95/2", row["testQuotaName"] + "/" + row["testModeName"] + "/" + row["design"] + "/" + row["operationMode"]);

                // The plural route replaces the project's whole quota list with the two items
                // given.
                Ok(site.Put(path + "s", new[] { new { buildTypeCode = "T", testQuotaCode = "K", testModeCode = "YS", design = "0.96", operationMode = 2 }, new { buildTypeCode = "D", testQuotaCode = "CZL", testModeCode = "DZ", design = "", operationMode = 1 } }));
                // Filtering by build type T leaves only the K row, now with design 0.96.
                var rows = Ok(site.Get("api/v1/XMProject/" + id + "/ByBdAndQuote?buildTypeCode=T"))["testList"];
                Assert.Equal("0.96", (string)rows.Single()["design"]);
                Assert.Equal(2, Ok(site.Get(path)).Count());

                foreach (var r in Ok(site.Get(path)))
                    Ok(site.Delete(path + "/" + r["itemId"]));
                Assert.Empty(Ok(site.Get(path)));
                // Deleting an item already removed gives 404; the log then holds six entries.
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Delete, path + "/" + item).StatusCode);
                Assert.Equal(6, Ok(site.Get("api/v1/XMProject/" + id + "/OperationLog")).Count());
                // a quota entered without a design value, then edited with the others
                Ok(site.Post(path, new { buildTypeCode = "T", testQuotaCode = "K30", testModeCode = "KS", operationMode = 1 }));
                // The bulk replace fills in the design left out when the item was added.
                Ok(site.Put(path + "s", new[] { new { buildTypeCode = "T", testQuotaCode = "K30", testModeCode = "KS", design = "190", operationMode = 1 } }));
                Assert.Equal("190", (string)Ok(site.Get(path)).Single()["design"]);
                Ok(site.Delete("api/v1/XMProject/" + id + "/Delete"));
            }
        }

        [Fact]
        public void SectionIsCreatedEditedPositionedAndDeleted()
        {
            using (var site = new Site())
            {
                site.Logon();
                Assert.Contains(m.Xm, Ok(site.Get("api/v1/BDProject/Initialize"))["xmlist"].Select(x => (string)x["value"]));
                var id = (string)Ok(site.Post("api/v1/BDProject", new { xmId = m.Xm, bdTypeCode = "JD", bdCode = "jd" + m.R, bdName = "监督标", gpsIsValid = 0, longitude = 0, latitude = 0 }))["dataKey"];
                // The lite list returns (id, name) tuples, so the id is in Item1.
                Assert.Equal(id, (string)Ok(site.Get("api/v1/BDProject/" + m.Xm + "/LiteListByXMId?bdTypeCode=JD")).Single()["Item1"]);
                Ok(site.Put("api/v1/BDProject/" + id, new { bdCode = "jd" + m.R + "x", bdName = "监督一标", gpsIsValid = 0, longitude = 0, latitude = 0 }));
                // The patch sets only the coordinates; afterwards gpsIsValid reads 1 even though
                // the edit before it sent 0.
                Ok(site.Send(Patch, "api/v1/BDProject/" + id, new { longitude = 116.4, latitude = 39.9 }));
                var info = Ok(site.Get("api/v1/BDProject/" + id));
                // Section codes are stored upper-cased.
                Assert.Equal(("JD" + m.R + "X").ToUpper(), (string)info["bdCode"]);
                Assert.Equal("监督单位/监督一标/1/116.4/39.9", info["bdTypeName"] + "/" + info["bdName"] + "/" + info["gpsIsValid"] + "/" + info["longitude"] + "/" + info["latitude"]);
                var page = site.Get("api/v1/BDProject/10/1/ListByPage?xmId=" + m.Xm + "&bdTypeCode=JD");
                Assert.Equal(1, (int)page["total"]);
                Assert.Equal("proj项目" + m.R, (string)page["data"][0]["xmName"]);
                // Three entries: the create, the edit and the location patch.
                Assert.Equal(3, Ok(site.Get("api/v1/BDProject/" + id + "/OperationLog")).Count());
                Ok(site.Delete("api/v1/BDProject/" + id));
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, "api/v1/BDProject/" + id).StatusCode);
            }
        }

        [Theory]
        [InlineData("T")]
        [InlineData("Q")]
        [InlineData("D")]
        public void WorkIsCreatedListedEditedAndDeleted(string kind)
        {
            using (var site = new Site())
            {
                site.Logon();
                Assert.Contains(m.Xm, Ok(site.Get("api/v1/" + kind + "Project/Initialize"))["xmlist"].Select(x => (string)x["value"]));
                var name = m.R + kind + "工程";
                var id = m.NewWork(site, kind, 5000000, name);
                // The name is escaped because it contains Chinese characters.
                var row = site.Get("api/v1/" + kind + "Project/" + m.Xm + "/ByXMId/10/1/ListByPage?projectName=" + Uri.EscapeDataString(name))["data"].Single();
                Assert.Equal(id, (string)row["projectId"]);
                // T works do not return zxExt, so it is checked only for Q and D.
                if (kind != "T") Assert.Equal(12.5, (double)row["zxExt"]);
                // lc 5000000 mm is 5000 m, padded to six digits as 005000 and followed by the
                // bywCode A.
                Assert.EndsWith(kind + "005000A", (string)row["projectCode"]);
                Assert.Equal(m.Bd["JL"], (string)Ok(site.Get("api/v1/" + kind + "Project/" + id))["jlb"]);

                var body = (JObject)m.WorkBody(kind, 5000000, name + "改");
                body["drawNo"] = "图2";
                Ok(site.Put("api/v1/" + kind + "Project/" + id, body));
                var info = Ok(site.Get("api/v1/" + kind + "Project/" + id));
                Assert.Equal(name + "改/图2", info["projectName"] + "/" + info["drawNo"]);
                Assert.Equal(2, Ok(site.Get("api/v1/" + kind + "Project/" + id + "/OperationLog")).Count());
                // the edit form gives the mileage to the millimetre
                Ok(site.Put("api/v1/" + kind + "Project/" + id, m.WorkBody(kind, 12345678, name + "改")));
                // 12345678 mm reads back as 012345.678: six digits of metres and three of
                // millimetres.
                Assert.Equal("012345.678", (string)Ok(site.Get("api/v1/" + kind + "Project/" + id))["lc"]);

                Ok(site.Delete("api/v1/" + kind + "Project/" + id));
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, "api/v1/" + kind + "Project/" + id).StatusCode);
            }
        }

        [Fact]
        public void ProjectDocumentsAreUploadedDownloadedAndDeleted()
        {
            using (var site = new Site())
            {
                site.Logon();
                var form = new MultipartFormDataContent();
                foreach (var f in new Dictionary<string, string> { { "docTypeId", "1" }, { "xmId", m.Xm }, { "comId", m.Com["JC"] }, { "docDate", "2026-01-02" }, { "docRemark", "备注" } })
                    form.Add(new StringContent(f.Value), f.Key);
                // Two files in one form; the list afterwards must hold exactly these two.
                form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes("文档一 " + m.R)), "f1", "a" + m.R + ".txt");
                form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes("文档二 " + m.R)), "f2", "b" + m.R + ".txt");
                Ok(Json(site.Http.PostAsync("api/v1/XMDoc", form).Result));

                var page = site.Get("api/v1/XMDoc/10/1/ListByPage?xmId=" + m.Xm);
                Assert.Equal(2, (int)page["total"]);
                var doc = page["data"].Single(d => (string)d["docName"] == "a" + m.R + ".txt");
                // docTypeId 1 shows as "合同文件", and the company name is the JC company's.
                Assert.Equal("合同文件/2026-01-02/proj" + m.R + "JC公司", doc["docTypeName"] + "/" + doc["docDate"] + "/" + doc["comName"]);
                // The download route takes the document id and the file hash and returns the
                // uploaded bytes.
                var download = site.Http.GetAsync("api/v1/XMDoc/" + doc["xmDocId"] + "/" + doc["hash"]).Result;
                Assert.Equal("文档一 " + m.R, Encoding.UTF8.GetString(download.Content.ReadAsByteArrayAsync().Result));
                // A hash that does not belong to the document gives 404.
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, "api/v1/XMDoc/" + doc["xmDocId"] + "/ABCDEF0123").StatusCode);

                foreach (var d in page["data"])
                    Ok(site.Delete("api/v1/XMDoc/" + d["xmDocId"]));
                Assert.Equal(0, (int)site.Get("api/v1/XMDoc/10/1/ListByPage?xmId=" + m.Xm)["total"]);
            }
        }

        [Fact]
        public void WorkspaceShowsBuildTypesMenuAndPagesTheWorksOfASection()
        {
            using (var site = new Site())
            {
                site.Logon();
                Assert.Equal("T", (string)Ok(site.Get("api/v1/Business/" + m.Xm + "/Initialize"))["buildtype"].Single()["value"]);
                // The menu's children from every group are flattened into one list of codes.
                var menu = Ok(site.Get("api/v1/Business/" + m.Xm + "/" + m.Work["W1"] + "/Menu")).SelectMany(t => t["child"]).Select(c => (string)c["code"]).ToList();
                Assert.Contains("TPlan", menu);
                Assert.Contains("YSData", menu);
                Assert.DoesNotContain("DYData", menu);

                // Page size 1 with the page number filled in by string.Format; the name filter
                // matches W1 and W2 only.
                var path = "api/v1/Business/" + m.Xm + "/" + m.Bd["SG"] + "/1/{0}/TListByPage?projectName=" + Uri.EscapeDataString(m.R + "工点");
                var first = site.Get(string.Format(path, 1));
                // Two works at one per page, so page 1 reports nextPage 2, holds W1, and page 2
                // holds W2.
                Assert.Equal(2, (int)first["total"]);
                Assert.Equal(2, (int)first["nextPage"]);
                Assert.Equal(m.Work["W1"], (string)first["data"].Single()["projectId"]);
                Assert.Equal("DK001+000-DK001+100", (string)first["data"][0]["mileage"]);
                Assert.Equal(m.Work["W2"], (string)site.Get(string.Format(path, 2))["data"].Single()["projectId"]);
                // The SG section has no Q or D works.
                Assert.Equal(0, (int)site.Get("api/v1/Business/" + m.Xm + "/" + m.Bd["SG"] + "/10/1/QListByPage")["total"]);
                Assert.Equal(0, (int)site.Get("api/v1/Business/" + m.Xm + "/" + m.Bd["SG"] + "/10/1/DListByPage")["total"]);
            }
        }

        [Fact]
        public void SupervisorLabAndBuilderSeeThePlansWaitingForThem()
        {
            using (var admin = new Site())
            using (var jl = new Site())
            using (var sg = new Site())
            using (var lab = Lab())
            {
                admin.Logon();
                Ok(jl.Logon("proj" + m.R + "JL", "1234567"));
                Ok(sg.Logon("proj" + m.R + "SG", "1234567"));
                // The admin has no plans waiting.
                Assert.Empty(Ok(admin.Get("api/v1/ToDo/PlanList")));
                Assert.Equal(m.Xm, (string)Ok(jl.Get("api/v1/ToDo/Initialize"))["xmlist"].Single()["value"]);
                // Returns the row for W2 or null; SingleOrDefault throws if W2 appears twice.
                Func<Site, string, JToken> waiting = (s, path) => Ok(s.Get(path)).SingleOrDefault(p => (string)p["projectId"] == m.Work["W2"]);

                // A new, unverified plan waits for the supervisor (JL) but not for the lab.
                var plan = m.NewPlan(admin, m.Work["W2"]);
                var row = waiting(jl, "api/v1/ToDo/PlanList");
                Assert.Equal("1/" + m.Xm + "/proj项目" + m.R, row["total"] + "/" + row["xmId"] + "/" + row["xmName"]);
                Assert.NotNull(waiting(jl, "api/v1/ToDo/" + m.Xm + "/PlanList"));
                Assert.Null(waiting(lab, "api/v1/ToDo/PlanList"));

                // Once verified, the plan leaves the supervisor's list and waits for the lab.
                Ok(admin.Send(Patch, "api/v1/TPlan/" + m.Work["W2"] + "/" + plan + "/VerifyPass"));
                Assert.Null(waiting(jl, "api/v1/ToDo/PlanList"));
                Assert.Equal(1, (int)waiting(lab, "api/v1/ToDo/" + m.Xm + "/PlanList")["total"]);
                // A project id matching nothing gives an empty list.
                Assert.Empty(Ok(lab.Get("api/v1/ToDo/" + Guid.NewGuid() + "/PlanList")));

                // a plan that supervision sends back waits for the construction company
                var back = m.NewPlan(admin, m.Work["W1"]);
                // A plan sent back by verification shows in the construction company's (SG)
                // to-dos.
                Ok(admin.Send(Patch, "api/v1/TPlan/" + m.Work["W1"] + "/" + back + "/VerifyUnPass", new { message = "退回" }));
                Assert.NotNull(Ok(sg.Get("api/v1/ToDo/PlanList")).SingleOrDefault(p => (string)p["projectId"] == m.Work["W1"]));
            }
        }

        [Fact]
        public void MonitorListsTheProjectsTestRecords()
        {
            using (var admin = new Site())
            using (var lab = Lab())
            {
                admin.Logon();
                var plan = m.NewPlan(admin, m.Work["W1"]);
                // The YS record must carry the plan's serial number, not its id.
                var serialNo = (string)Ok(admin.Get("api/v1/TPlan/" + m.Work["W1"] + "/" + plan))["serialNo"];
                // StartTime is the current time, so the hour=2 filter below still finds the
                // record.
                var record = (string)Ok(lab.Post("api/v1/YSData/" + m.Work["W1"], new { MachineId = "M" + m.R, SerialNo = serialNo, TestCode = "T1", TestWay = 1, PointMileageFlag = "DK", PointMileageNum = 1000.5, Direction = "左", KysDesign = 0.95, KysReal = 0.97, Result = 1, GpsIsValid = 0,
                    StartTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), Temperature = 20, Humidity = 50, Psr = 1, Pdmax = 1, Mr3 = 1, Mr4 = 1, Mr5 = 1, Mp = 1, Mpr = 1, Mr = 1, Msr = 1, P0 = 1, Pd = 1, Vp = 1, W = 1 }))["dataKey"];

                Assert.Equal(m.Xm, (string)Ok(lab.Get("api/v1/Monitor/Initialize"))["xmlist"].Single()["value"]);
                var all = Ok(admin.Get("api/v1/Monitor/" + m.Xm + "/Testing"));
                Assert.Equal("proj项目" + m.R, (string)all["xmName"]);
                var ys = all["YSTestData"].Single();
                // PointMileageNum 1000.5 with direction 左 shows as DK001+000.5左.
                Assert.Equal(record + "/" + plan + "/DK001+000.5左", ys["basicInfoId"] + "/" + ys["planId"] + "/" + ys["mileage"]);
                Assert.Empty(all["KSTestData"]);
                // Filtered to ys, the KS list comes back as null rather than an empty array.
                var mine = Ok(lab.Get("api/v1/Monitor/" + m.Xm + "/Testing?testMode=ys&hour=2"));
                Assert.Equal(record, (string)mine["YSTestData"].Single()["basicInfoId"]);
                Assert.Equal(JTokenType.Null, mine["KSTestData"].Type);
            }
        }

        [Fact]
        public void DeletesAreRefusedWhileReferencedAndBadInputGetsTheCodesAnswer()
        {
            using (var site = new Site())
            {
                site.Logon();
                // The JC section still holds W1 and W2, so it cannot be deleted.
                Assert.Equal("该标段下已有单项工程", (string)site.Delete("api/v1/BDProject/" + m.Bd["JC"])["message"]);
                Assert.Equal(-5, (int)site.Delete("api/v1/XMProject/" + m.Xm + "/Delete")["code"]);
                var work = m.NewWork(site, "T", 7000000, m.R + "被引用");
                var plan = m.NewPlan(site, work);
                // A work with a plan is refused with status 201 and a message; deleting the plan
                // first lets the work go.
                Assert.Equal("请清空当前工程下的报检单数据", (string)Answer(site.Raw(HttpMethod.Delete, "api/v1/TProject/" + work), (HttpStatusCode)201)["message"]);
                Ok(site.Delete("api/v1/TPlan/" + work + "/" + plan));
                Ok(site.Delete("api/v1/TProject/" + work));
                // A T work's id under the QProject route gives 404.
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Delete, "api/v1/QProject/" + work).StatusCode);

                var code = (string)Ok(site.Get("api/v1/XMProject/" + m.Xm))["xmCode"];
                Assert.Equal(-12, (int)site.Post("api/v1/XMProject", new { xmCode = code, xmShortName = "x" + m.R, xmName = "x" + m.R, jcb = "A", sgb = "B" })["code"]);
                // Section codes clash across fields regardless of case: jcb a1 against sgb A1.
                Assert.Equal("重复输入施工标：A1", (string)site.Post("api/v1/XMProject", new { xmCode = ProjectCode(), xmShortName = "x" + m.R, xmName = "x" + m.R, jcb = "a1,b1", sgb = "A1" })["message"]);
                Assert.Equal(-13, (int)site.Post("api/v1/XMProject", new { xmCode = "P1", xmShortName = "x" + m.R, xmName = "x" + m.R, jcb = "A", sgb = "B" })["code"]);
                Assert.Equal(-12, (int)site.Post("api/v1/BDProject", new { xmId = m.Xm, bdTypeCode = "JC", bdCode = code + "jc1", bdName = "", gpsIsValid = 0, longitude = 0, latitude = 0 })["code"]);
                // An unknown section type code XX gives -11.
                Assert.Equal(-11, (int)site.Post("api/v1/BDProject", new { xmId = m.Xm, bdTypeCode = "XX", bdCode = "x" + m.R, bdName = "", gpsIsValid = 0, longitude = 0, latitude = 0 })["code"]);
                var badRange = (JObject)m.WorkBody("T", 8000000, m.R + "反向");
                // endlc equal to lc is refused with 400.
                badRange["endlc"] = 8000000;
                Assert.Equal(HttpStatusCode.BadRequest, site.Raw(HttpMethod.Post, "api/v1/TProject", badRange).StatusCode);
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Put, "api/v1/XMProject/" + Guid.NewGuid() + "/IsCompleted").StatusCode);
            }
        }

        [Fact]
        public void RestrictedMemberNeedsTheGrantAndSeesOnlyItsProjectsAndGrantedMenu()
        {
            using (var admin = new Site())
            using (var lab = Lab())
            {
                admin.Logon();
                // Before Grant the lab person gets -4 on the project and section lists and 403 on
                // the workspace.
                Assert.Equal(-4, (int)lab.Get("api/v1/XMProject/10/1/ListByPage")["code"]);
                Assert.Equal(HttpStatusCode.Forbidden, lab.Raw(HttpMethod.Get, "api/v1/Business/" + m.Xm + "/Initialize").StatusCode);
                Assert.Equal(-4, (int)lab.Get("api/v1/BDProject/10/1/ListByPage")["code"]);

                // Grant replaces the rights, so the original three are repeated alongside the two
                // new browse rights; the role keeps them for the rest of the fixture.
                m.Grant(admin, "压实检测数据:ADD", "压实检测数据:BROWSE", "实时监控:BROWSE", "项目工程:BROWSE", "工程业务:BROWSE");
                using (var again = Lab())
                {
                    var page = again.Get("api/v1/XMProject/10/1/ListByPage");
                    Assert.Equal(m.Xm, (string)page["data"].Single()["xmId"]);
                    // Even after the grant, the project's details are still refused.
                    Assert.Equal(-4, (int)again.Get("api/v1/XMProject/" + m.Xm)["code"]);
                    var menu = Ok(again.Get("api/v1/Business/" + m.Xm + "/" + m.Work["W1"] + "/Menu")).Single();
                    // The lab sees one menu group holding only YSData.
                    Assert.Equal("检测数据/YSData", menu["name"] + "/" + menu["child"].Single()["code"]);
                    // The lab sees both works through its own JC section and none through the SG
                    // section.
                    Assert.Equal(2, (int)again.Get("api/v1/Business/" + m.Xm + "/" + m.Bd["JC"] + "/10/1/TListByPage")["total"]);
                    Assert.Equal(0, (int)again.Get("api/v1/Business/" + m.Xm + "/" + m.Bd["SG"] + "/10/1/TListByPage")["total"]);
                }
            }
        }
    }
}

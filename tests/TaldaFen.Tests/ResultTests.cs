/*
 * Integration tests that drive the result-report routes over HTTP, logged on as real people of the
 * site. ResultWorks is an xUnit class fixture, built once for the test class. It creates the
 * companies, a work, two roles and four JC-company people, and its helpers chain plan → reviewed
 * data → report. ResultTests shares that fixture across all its facts. Each fact moves a report
 * through its states with PATCH actions, then checks the resultFlag, the sorted list of allowed
 * actions, both logs, the rights answers and the PDF text. The state is shared, so facts make
 * their own plans and reports and filter by their own codes.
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
    /// What the result reports need, made through the program's routes: SG/JL/JC companies (the JC one with an upload
    /// account, so its people have a comCode), a project with the T test modes K30/K/Evd, a T work, and four people of the
    /// JC company on the project: a writer, a verifier and an approver (one role with every TResult right and the
    /// KS/ED/YS data rights, each with a stamp) and a reader (a role with BROWSE/VIEW on TResult only).
    /// </summary>
    public class ResultWorks : ProjectCompanies
    {
        /// <summary>
        /// Module id that both roles are granted rights on: the full role gets the ten listed
        /// rights, the read role only BROWSE and VIEW.
        /// </summary>
        const string ResultModule = "5f0c9863-7162-536d-8d6d-54f1c48e7d89";

        /// <summary>
        /// These hold account names, used with As(...) to log on; Ids maps each name to its person
        /// id, which the routes take as personId or testId.
        /// </summary>
        public readonly string Work, Writer, Verifier, Approver, Reader;
        public readonly Dictionary<string, string> Ids = new Dictionary<string, string>();

        /// <summary>
        /// The base builds the project and the listed companies under the "res" prefix; R is
        /// appended to names here, so the later checks compare against "res" + R + ... and "编制" +
        /// R.
        /// </summary>
        public ResultWorks() : base("res", 4, TModes, "JC", "SG", "JL", "JS")
        {
            // One administrator session for the whole setup, disposed before any fact runs.
            using (var site = Admin())
            {
                // The JC upload account is registered before any Person call, so every member
                // added below is created under a company that already has it.
                Ok(site.Post("api/v1/ApiTestCom", new { comId = Com["JC"], accountCode = "res" + R, accountSecret = "142536" }));
                // The work spans 12000000 to 13000000; in these units 12350000 prints as DK012+350
                // (see NewPlan), so the work covers DK012+000 to DK013+000 and the plans below
                // fall inside it.
                Work = Key(site.Post("api/v1/TProject", new { xmId = Xm, projectName = "res" + R + "路基", address = "地址", bywCode = "A", lcFlag = "DK", lc = 12000000, endlc = 13000000, jsb = Bd["JS"], sgb = Bd["SG"], jcb = Bd["JC"], jlb = Bd["JL"] }));

                // Builds (module, rights) pairs: all ten report rights, plus
                // BROWSE/VIEW/ADD/EDIT/REVIEW on each data module. REVIEW is what lets the
                // verifier review readings in EnterData; ADD lets the writer enter them.
                var full = site.NewRole("res" + R + "报告", JcGroup, new[] { (ResultModule, "BROWSE,VIEW,ADD,EDIT,DELETE,SUBMIT,VERIFY,APPROVAL,INVALID,PRINT") }.Concat(DataModules.Select(m => (m, "BROWSE,VIEW,ADD,EDIT,REVIEW"))).ToArray());
                var read = site.NewRole("res" + R + "只读", JcGroup, (ResultModule, "BROWSE,VIEW"));
                // Writer, verifier and approver share one role. Which of them may act on a report
                // comes from who it was submitted or handed to, as the action checks in
                // ResultTests show.
                Writer = Person(site, "w", "编制", full);
                Verifier = Person(site, "v", "审核", full);
                Approver = Person(site, "a", "批准", full);
                Reader = Person(site, "r", "查看", read);
            }
        }

        /// <summary>A person account of the JC company on the project, with a stamp; its account name (Ids gives its id).</summary>
        string Person(Site site, string account, string name, string role)
        {
            // The prefixed name becomes both the logon account and the key in Ids; the display
            // name is name + R, which the tests match as createName, testName and so on.
            account = "res" + R + account;
            Ids[account] = Member(site, "JC", name + R, account, role);
            // Uploads the fixed image as this person's stamp. Reports later copy it into
            // testStamp, createStamp, reviewStamp or verifyStamp, and the PDF draws it.
            Ok(Json(site.Upload("api/v1/Person/UploadStamp", "stamp.png", Convert.FromBase64String(StampPng), "PersonId", Ids[account])));
            return account;
        }

        /// <summary>
        /// Base64 image bytes uploaded as every person's stamp; the tests only check that a stamp
        /// is present, never its content.
        /// </summary>
        const string StampPng = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAICAIAAAB/FOjAAAAAE0lEQVR42mM4wcBAEmIY1UALDQD5/GQBF+znpAAAAABJRU5ErkJggg==";

        /// <summary>A T plan (K30, K, Evd) over DK012+350～DK012+400, verified and, when asked, accepted by the administrator.</summary>
        public (string id, string code, string serialNo) NewPlan(bool accept = true)
        {
            // A separate administrator logon per plan, so plans can be made at any time after the
            // fixture is built.
            using (var admin = new Site())
            {
                admin.Logon();
                // Eight unique characters keep plan codes apart, because every fact adds plans to
                // the same work.
                var code = "RP" + Unique(8);
                // Mileages 12350000–12400000 come back as "DK012+350～DK012+400". The three quotas
                // give the report its designs: ksDesign "≥190" and ysDesign "≥0.95". The K30
                // testNumber of 2 matches the two K30 readings EnterData posts by default. dataKey
                // is the new plan's id.
                var plan = (string)Ok(admin.Post("api/v1/TPlan/" + Xm + "/" + Work, new { planCode = code, testWay = 1, startMileage = 12350000, endMileage = 12400000, position = "基床表层", layer = 2, totalLayer = 5, testHeight = 1.5,
                    fillingStyle = "A组填料", fillingDiameter = 60, fillingThickness = 30, particleDensity = "2.65", dryDensity = "2.10", waterContent = "6.5", compactionMode = "振动碾压", compactionNum = 6,
                    compactionDescription = "静压2遍", constructionDate = "2024-05-01", createDate = "2024-05-02",
                    testQuota = new[] { new { testQuotaCode = "K30", testModeCode = "KS", design = "≥190", testNumber = 2 }, new { testQuotaCode = "K", testModeCode = "YS", design = "≥0.95", testNumber = 1 }, new { testQuotaCode = "Evd", testModeCode = "ED", design = "≥40", testNumber = 1 } } }))["dataKey"];
                // Later plan routes take the work and plan id, not the project id used to create
                // it.
                var path = "api/v1/TPlan/" + Work + "/" + plan;
                // Left unaccepted, the plan can't be previewed: ResultByPlanCode answers -5 for
                // it.
                if (accept)
                {
                    // Verification comes before acceptance, and acceptance names the writer as
                    // tester.
                    Ok(admin.Send(Patch, path + "/VerifyPass", new { message = "ok" }));
                    Ok(admin.Send(Patch, path + "/AcceptPass", new { TestStandard = "TB 10102", TestId = Ids[Writer] }));
                }
                // The serial number is read back from the plan; the readings in EnterData and the
                // report body carry it to tie themselves to this plan.
                return (plan, code, (string)Ok(admin.Get(path))["serialNo"]);
            }
        }

        /// <summary>The writer enters K30 readings (215.5, 230, …) at DK012+360 and +380 unless other mileages (m) are given, an Evd and a K reading at +360; the verifier reviews them.</summary>
        public void EnterData(string serialNo, int[] k30Mileages = null)
        {
            // Collects each reading's route as "Module/Work/dataKey", so the verifier can review
            // all of them in one pass afterwards.
            var ids = new List<string>();
            using (var w = As(Writer))
            {
                // Pairs each mileage with reading 215.5 + 14.5 × index. By default, 12360 gets
                // 215.5 and 12380 gets 230, which preview checks as "215.5" and "230". Here
                // mileages are whole metres (12360 prints as DK012+360), unlike the plan's finer
                // units.
                foreach (var (m, real) in (k30Mileages ?? new[] { 12360, 12380 }).Select((m, i) => (m, 215.5 + 14.5 * i)))
                    ids.Add("KSData/" + Work + "/" + Ok(w.Post("api/v1/KSData/" + Work, new { MachineId = "K3-01", SerialNo = serialNo, TestWay = 2, PointMileageFlag = "DK", PointMileage = m, Direction = "左", Layers = 2, TotalLayers = 5,
                        Position = "基床表层", TestHeight = 1.5, FillingThickness = 30, FillingStyle = "A组填料", FillingDiameter = 60, TestType = 3, StartTime = "2024-05-03T09:00:00", KdjDesign = 190, KdjReal = real, Result = 1,
                        Humidity = 45, Temperature = 22, K3SummaryData = new[] { new { Grade = 1, Press = 0.04, S1 = 0.3, S2 = 0.32, SAverage = 0.31 } } }))["dataKey"]);
                // One Evd reading of 45.5 at the same mileage and side as the first K30 reading,
                // so both land in a single report row "DK012+360左".
                ids.Add("EdData/" + Work + "/" + Ok(w.Post("api/v1/EdData/" + Work, new { MachineId = "EVD-01", SerialNo = serialNo, TestCode = "ED-1", TestWay = 2, PointMileageFlag = "DK", PointMileageNum = 12360, Direction = "左",
                    EvdDesign = 40, EvdReal = 45.5, Result = 1, GpsIsValid = 0, StartTime = "2024-05-03T10:00:00", Temperature = 21, Humidity = 40, S1 = 0.5, S2 = 0.5, S3 = 0.5, SAverage = 0.5, Bearing = 300 }))["dataKey"]);
                // One K reading of 0.97, also at 12360 left, filling the same row's ysReal.
                ids.Add("YSData/" + Work + "/" + Ok(w.Post("api/v1/YSData/" + Work, new { MachineId = "YS-01", SerialNo = serialNo, TestCode = "YS-1", TestWay = 2, PointMileageFlag = "DK", PointMileageNum = 12360, Direction = "左",
                    KysDesign = 0.95, KysReal = 0.97, Result = 1, GpsIsValid = 0, StartTime = "2024-05-03T11:00:00", Temperature = 23, Humidity = 50, Psr = 12.5, Pdmax = 2.21, Mr3 = 100, Mr4 = 200, Mr5 = 300, Msr = 150,
                    Vp = 1000, Mpr = 2100, Mr = 2050, Mp = 2000, P0 = 5, W = 6.2, Pd = 2.14 }))["dataKey"]);
            }
            // Reviews run in the verifier's own session, once the writer has entered everything;
            // flowFlag 3 is sent for each reading.
            using (var v = As(Verifier))
                foreach (var id in ids)
                    Ok(v.Send(Patch, "api/v1/" + id + "/Review", new { flowFlag = 3, message = "ok" }));
        }

        /// <summary>A new report body for the plan, tested by the writer.</summary>
        public object Report((string id, string code, string serialNo) plan, string resultCode = null, string testStandard = "TB 10102-2010") =>
            new { projectId = Work, planId = plan.id, resultCode, serialNo = plan.serialNo, testStandard, testResult = "所检项目符合设计要求", testId = Ids[Writer] };

        /// <summary>An accepted plan with reviewed data and a report on it created by the writer; the report's route.</summary>
        public string NewReport(string resultCode = null)
        {
            // Each report gets a fresh plan and fresh readings, so reports never compete for the
            // same data.
            var plan = NewPlan();
            EnterData(plan.serialNo);
            // resultCode null leaves the code to the server, which then uses the plan's serial
            // number (see ReportIsCreatedAndEdited).
            using (var w = As(Writer))
                return "api/v1/TResult/" + Work + "/" + Ok(w.Post("api/v1/TResult", Report(plan, resultCode)))["dataKey"];
        }
    }

    /// <summary>
    /// Result reports (TResultController): browse, preview from an accepted plan, create/edit, delete, the
    /// submit → verify → approve workflow with its stamps, voiding, the allowed next actions, the logs and the PDF.
    /// </summary>
    public class ResultTests : IClassFixture<ResultWorks>
    {
        readonly ResultWorks w;

        public ResultTests(ResultWorks works) { w = works; }

        /// <summary>
        /// States seen in these tests: 12 draft, 23 submitted, 31 sent back by the verifier, 34
        /// verified, 41 sent back by the approver, 45 approved, 91 void asked, 93 void verified, 99
        /// voided.
        /// </summary>
        static int Flag(Site site, string report) => (int)Ok(site.Get(report))["resultFlag"];

        /// <summary>
        /// Action codes are sorted and joined with commas, giving a stable string to compare; the
        /// result is "" when the person may do nothing.
        /// </summary>
        static string Actions(Site site, string report) => string.Join(",", Ok(site.Get(report + "/ActionEvent")).Select(a => (string)a["ActionEventCode"]).OrderBy(x => x));

        /// <summary>Writer submits to the verifier: the report is at 23 编制完成 and its data are claimed.</summary>
        string Submitted(Site writer, string resultCode = null)
        {
            var report = w.NewReport(resultCode);
            // Submits to the verifier; after this the writer has no actions and the report's
            // resultData holds the readings.
            Ok(writer.Send(Patch, report + "/Submit", new { personId = w.Ids[w.Verifier], message = "请审核" }));
            return report;
        }

        [Fact]
        public void ReportsAreBrowsedByCodeAndStateWithPaging()
        {
            // Both reports share this code, so filtering by it returns just these two, whatever
            // other facts add to the work.
            var code = "RL" + w.R + Unique();
            var first = w.NewReport(code);
            var second = w.NewReport(code);
            using (var writer = As(w.Writer))
            {
                // Initialize lists the caller's rights on reports; the writer's full role yields
                // all ten.
                Assert.Equal(new[] { "ADD", "APPROVAL", "BROWSE", "DELETE", "EDIT", "INVALID", "PRINT", "SUBMIT", "VERIFY", "VIEW" }, Ok(writer.Get("api/v1/TResult/" + w.Work + "/Initialize"))["action"].Values<string>().OrderBy(x => x));
                // Only the second report is submitted, so the two differ in state (12 and 23) for
                // the resultFlag filter below.
                Ok(writer.Send(Patch, second + "/Submit", new { personId = w.Ids[w.Verifier], message = "x" }));

                // The route is size/index: with page size 1, the two matching reports give total 2
                // and nextPage 2, and page 2 holds the other one.
                var page1 = writer.Get("api/v1/TResult/" + w.Work + "/1/1/ListByPage?resultCode=" + code);
                Assert.Equal(2, (int)page1["total"]);
                Assert.Equal(2, (int)page1["nextPage"]);
                var page2 = writer.Get("api/v1/TResult/" + w.Work + "/1/2/ListByPage?resultCode=" + code);
                var rows = page1["data"].Concat(page2["data"]).ToArray();
                Assert.Equal(new[] { first, second }.Select(r => r.Split('/').Last()).OrderBy(x => x), rows.Select(r => (string)r["resultId"]).OrderBy(x => x));
                // Rows show the start mileage without the "DK" prefix. Both reports come from
                // plans over the same span, so either row fits.
                Assert.Equal("012+350", (string)rows[0]["startMileage"]);

                // Filtering by state 12 leaves only the unsubmitted first report; createName is
                // the writer's display name.
                var drafts = writer.Get("api/v1/TResult/" + w.Work + "/10/1/ListByPage?resultCode=" + code + "&resultFlag=12");
                Assert.Equal(first.Split('/').Last(), (string)drafts["data"].Single()["resultId"]);
                Assert.Equal("编制" + w.R, (string)drafts["data"].Single()["createName"]);
            }
        }

        [Fact]
        public void ReportIsPreviewedFromAnAcceptedPlanOnly()
        {
            var waiting = w.NewPlan(accept: false);
            var plan = w.NewPlan();
            w.EnterData(plan.serialNo);
            using (var writer = As(w.Writer))
            {
                // Asked by plan code, the unaccepted plan is refused with -5; an unknown code gets
                // a bare 404 instead.
                var refused = writer.Get("api/v1/TResult/" + w.Work + "/" + waiting.code + "/ResultByPlanCode");
                Assert.Equal(-5, (int)refused["code"]);
                Assert.Equal("报检单未受理", (string)refused["message"]);
                Assert.Equal(HttpStatusCode.NotFound, writer.Http.GetAsync("api/v1/TResult/" + w.Work + "/NOPLAN" + w.R + "/ResultByPlanCode").Result.StatusCode);

                // The accepted plan is previewed by its serial number.
                var preview = Ok(writer.Get("api/v1/TResult/" + w.Work + "/" + plan.serialNo + "/ResultByPlanCode"));
                Assert.Equal(plan.code, (string)preview["planCode"]);
                Assert.Equal("DK012+350～DK012+400", (string)preview["planMileage"]);
                Assert.Equal("≥190", (string)preview["ksDesign"]);
                Assert.Equal("res" + w.R + "JC项目部", (string)preview["jcXmComName"]);
                Assert.Equal("res" + w.R + "SG项目部", (string)preview["sgXmComName"]);
                // Preview rows are keyed by mileage plus side; the +360 row merges the K30, Evd
                // and K readings taken there.
                var row = preview["resultData"].Single(r => (string)r["mileage"] == "DK012+360左");
                Assert.Equal(new[] { "215.5", "45.5", "0.97" }, new[] { (string)row["ksReal"], (string)row["edReal"], (string)row["ysReal"] });
                Assert.Equal("230", (string)preview["resultData"].Single(r => (string)r["mileage"] == "DK012+380左")["ksReal"]);
            }
            // An account of the SG company is refused with -4, the code these tests get whenever
            // rights are lacking.
            using (var builder = As("res" + w.R + "SG"))
                Assert.Equal(-4, (int)builder.Get("api/v1/TResult/" + w.Work + "/" + plan.serialNo + "/ResultByPlanCode")["code"]);
        }

        [Fact]
        public void ReportIsCreatedAndEdited()
        {
            var plan = w.NewPlan();
            w.EnterData(plan.serialNo);
            using (var writer = As(w.Writer))
            {
                var report = "api/v1/TResult/" + w.Work + "/" + Ok(writer.Post("api/v1/TResult", w.Report(plan)))["dataKey"];
                var info = Ok(writer.Get(report));
                // A new report starts at 12. With no resultCode it takes the plan's serial number,
                // and the K30 test code is that number plus "KS".
                Assert.Equal(12, (int)info["resultFlag"]);
                Assert.Equal(plan.serialNo, (string)info["resultCode"]);
                Assert.Equal(plan.serialNo + "KS", (string)info["ksTestCode"]);
                Assert.Equal("≥0.95", (string)info["ysDesign"]);
                Assert.Equal("DK012+350～DK012+400", (string)info["planMileage"]);
                Assert.Equal("编制" + w.R, (string)info["testName"]);
                Assert.False(string.IsNullOrEmpty((string)info["testStamp"]));
                Assert.Equal("编制" + w.R, (string)info["createName"]);

                // Built as a JObject so testId2, which the anonymous body lacks, can be added for
                // the second tester.
                var edited = JObject.FromObject(w.Report(plan, "RC" + w.R, "TB 10001-2016"));
                edited["testId2"] = w.Ids[w.Verifier];
                Ok(writer.Put(report, edited));
                info = Ok(writer.Get(report));
                Assert.Equal("RC" + w.R, (string)info["resultCode"]);
                Assert.Equal("TB 10001-2016", (string)info["testStandard"]);
                Assert.Equal("审核" + w.R, (string)info["testName2"]);
                Assert.False(string.IsNullOrEmpty((string)info["testStamp2"]));
                // Editing keeps the draft state.
                Assert.Equal(12, (int)info["resultFlag"]);

                var log = Ok(writer.Get(report + "/OperationLog")).Select(l => (string)l["oprationContent"]).OrderBy(x => x);
                // The creation entry names the plan code with "[1]", this being the plan's first
                // report; a report made after voiding gets "[2]".
                Assert.Equal(new[] { "编辑报告记录", "生成报告记录：" + plan.code + "[1]" }.OrderBy(x => x), log);
                // The workflow log keeps its order: ADD, then EDIT.
                Assert.Equal(new[] { "ADD", "EDIT" }, Ok(writer.Get(report + "/WorkflowLog")).Select(l => (string)l["ActionEventID"]));
            }
        }

        [Fact]
        public void DraftReportIsDeletedButNotOnceSubmitted()
        {
            var report = w.NewReport();
            using (var writer = As(w.Writer))
            {
                Assert.Equal("DELETE,EDIT,SUBMIT", Actions(writer, report));
                Ok(writer.Delete(report));
                // Once deleted, the report answers 404 with -6 and its workflow log is empty.
                Assert.Equal(-6, (int)Answer(writer.Raw(HttpMethod.Get, report), HttpStatusCode.NotFound)["code"]);
                Assert.Empty(Ok(writer.Get(report + "/WorkflowLog")));

                var submitted = Submitted(writer);
                // A submitted report refuses DELETE with a message naming the action and state 23,
                // and its state doesn't change.
                Assert.Equal("(DELETE)操作无法更新当前的数据状态(23)", (string)Answer(writer.Raw(HttpMethod.Delete, submitted), HttpStatusCode.NotFound)["message"]);
                Assert.Equal(23, Flag(writer, submitted));
            }
        }

        [Fact]
        public void ReportIsSubmittedToAVerifier()
        {
            var report = w.NewReport();
            using (var writer = As(w.Writer))
            using (var verifier = As(w.Verifier))
            {
                // A draft carries no result rows; they appear once it is submitted.
                Assert.Empty(Ok(writer.Get(report))["resultData"]);
                // Candidates for verification are the verifier and approver, not the writer (or
                // the reader, see ReportsAreCheckedAndRightsApplied).
                var people = Ok(writer.Get(report + "/VerifyPersonList")).Select(p => (string)p["realName"]).OrderBy(x => x).ToArray();
                Assert.Equal(new[] { "审核" + w.R, "批准" + w.R }.OrderBy(x => x), people);

                Ok(writer.Send(Patch, report + "/Submit", new { personId = w.Ids[w.Verifier], message = "请审核" }));
                var info = Ok(writer.Get(report));
                Assert.Equal(23, (int)info["resultFlag"]);
                Assert.False(string.IsNullOrEmpty((string)info["createStamp"]));
                var row = info["resultData"].Single(r => (string)r["mileage"] == "DK012+360左");
                Assert.Equal(new[] { "215.5", "45.5", "0.97" }, new[] { (string)row["ksReal"], (string)row["edReal"], (string)row["ysReal"] });
                // Two rows: +360 with all three readings, and +380 with K30 only.
                Assert.Equal(2, info["resultData"].Count());

                Assert.Equal("", Actions(writer, report));
                Assert.Equal("VERIFYBACK,VERIFYGRANT,VERIFYPASS", Actions(verifier, report));
                // The submit message becomes the remark of the latest workflow entry.
                Assert.Equal("请审核", (string)Ok(writer.Get(report + "/WorkflowLog")).Last()["OperateRemark"]);
            }
        }

        [Fact]
        public void VerifierSendsBackHandsOverAndPasses()
        {
            using (var writer = As(w.Writer))
            using (var verifier = As(w.Verifier))
            using (var approver = As(w.Approver))
            {
                var report = Submitted(writer);
                // Sending back moves the report to 31 and gives the writer its draft actions
                // again.
                Ok(verifier.Send(Patch, report + "/VerifyBack", new { message = "数据不全" }));
                Assert.Equal(31, Flag(writer, report));
                Assert.Equal("DELETE,EDIT,SUBMIT", Actions(writer, report));
                Ok(writer.Send(Patch, report + "/Submit", new { personId = w.Ids[w.Verifier], message = "已补" }));

                // Handing over keeps state 23 but moves the verify actions from the verifier to
                // the approver.
                Ok(verifier.Send(Patch, report + "/VerifyGrant", new { personId = w.Ids[w.Approver], message = "请代审" }));
                Assert.Equal(23, Flag(writer, report));
                Assert.Equal("", Actions(verifier, report));
                Assert.Equal("VERIFYBACK,VERIFYGRANT,VERIFYPASS", Actions(approver, report));

                // Approval candidates offered to the approver are the writer and verifier.
                var approvers = Ok(approver.Get(report + "/ApprovalPersonList")).Select(p => (string)p["personId"]).OrderBy(x => x);
                Assert.Equal(new[] { w.Ids[w.Writer], w.Ids[w.Verifier] }.OrderBy(x => x), approvers);
                // The approver, acting as verifier, passes the report to the verifier for
                // approval. State becomes 34, and reviewName is the one who passed verification.
                Ok(approver.Send(Patch, report + "/VerifyPass", new { personId = w.Ids[w.Verifier] }));
                var info = Ok(writer.Get(report));
                Assert.Equal(34, (int)info["resultFlag"]);
                Assert.Equal("批准" + w.R, (string)info["reviewName"]);
                Assert.False(string.IsNullOrEmpty((string)info["reviewStamp"]));
                Assert.Equal("APPROVALBACK,APPROVALGRANT,APPROVALPASS", Actions(verifier, report));
                Assert.Equal(new[] { "ADD", "SUBMIT", "VERIFYBACK", "SUBMIT", "VERIFYGRANT", "VERIFYPASS" }, Ok(writer.Get(report + "/WorkflowLog")).Select(l => (string)l["ActionEventID"]));
            }
        }

        [Fact]
        public void ApproverSendsBackHandsOverAndPasses()
        {
            using (var writer = As(w.Writer))
            using (var verifier = As(w.Verifier))
            using (var approver = As(w.Approver))
            {
                var report = Submitted(writer);
                Ok(verifier.Send(Patch, report + "/VerifyPass", new { personId = w.Ids[w.Approver] }));
                // Sent back by the approver (41), the report must go through submission and
                // verification again.
                Ok(approver.Send(Patch, report + "/ApprovalBack", new { message = "结论不清" }));
                Assert.Equal(41, Flag(writer, report));
                Ok(writer.Send(Patch, report + "/Submit", new { personId = w.Ids[w.Verifier], message = "已改" }));
                Ok(verifier.Send(Patch, report + "/VerifyPass", new { personId = w.Ids[w.Approver] }));

                // Handing approval to the writer keeps state 34 and leaves the approver no
                // actions.
                Ok(approver.Send(Patch, report + "/ApprovalGrant", new { personId = w.Ids[w.Writer], message = "请代批" }));
                Assert.Equal(34, Flag(writer, report));
                Assert.Equal("", Actions(approver, report));
                // ApprovalPass takes no body. At 45, verifyName holds the approver (here the
                // writer), while reviewName still holds the verifier.
                Ok(writer.Send(Patch, report + "/ApprovalPass"));
                var info = Ok(writer.Get(report));
                Assert.Equal(45, (int)info["resultFlag"]);
                Assert.Equal("编制" + w.R, (string)info["verifyName"]);
                Assert.False(string.IsNullOrEmpty((string)info["verifyStamp"]));
                Assert.Equal("审核" + w.R, (string)info["reviewName"]);
                // An approved report allows only voiding.
                Assert.Equal("INVALID", Actions(verifier, report));
            }
        }

        [Fact]
        public void ApprovedReportIsVoidedAndItsDataReleased()
        {
            using (var writer = As(w.Writer))
            using (var verifier = As(w.Verifier))
            using (var approver = As(w.Approver))
            {
                var report = Submitted(writer);
                Ok(verifier.Send(Patch, report + "/VerifyPass", new { personId = w.Ids[w.Approver] }));
                Ok(approver.Send(Patch, report + "/ApprovalPass"));
                // Read before voiding, to keep planId and serialNo for the new report below.
                var info = Ok(writer.Get(report));

                // Asking to void gives 91; revoking returns the report to 45.
                Ok(writer.Send(Patch, report + "/Invalid", new { message = "数据有误" }));
                Assert.Equal(91, Flag(writer, report));
                Ok(writer.Send(Patch, report + "/InvalidRevoke", new { message = "撤回" }));
                Assert.Equal(45, Flag(writer, report));
                Ok(writer.Send(Patch, report + "/Invalid", new { message = "数据有误" }));
                // Voiding needs the verifier's agreement (93) and then the approver's (99); after
                // that nobody has any action.
                Ok(verifier.Send(Patch, report + "/InvalidVerify", new { message = "同意" }));
                Assert.Equal(93, Flag(writer, report));
                Assert.Equal("INVALIDAPPROVAL,INVALIDREVOKE", Actions(approver, report));
                Ok(approver.Send(Patch, report + "/InvalidApproval", new { message = "同意" }));
                Assert.Equal(99, Flag(writer, report));
                Assert.Equal("", Actions(writer, report));
                Assert.Equal("同意", (string)Ok(writer.Get(report + "/WorkflowLog")).Last()["OperateRemark"]);

                // the data are reviewed again: a new report on the plan takes them, numbered 2
                var plan = (string)info["planId"];
                // The new report on the same plan is numbered 2 in its log and, once submitted,
                // takes the same two rows the voided report held.
                var again = Ok(writer.Post("api/v1/TResult", new { projectId = w.Work, planId = plan, serialNo = (string)info["serialNo"], testStandard = "TB", testResult = "重出", testId = w.Ids[w.Writer] }))["dataKey"];
                Assert.Contains("[2]", (string)Ok(writer.Get("api/v1/TResult/" + w.Work + "/" + again + "/OperationLog")).Single()["oprationContent"]);
                Ok(writer.Send(Patch, "api/v1/TResult/" + w.Work + "/" + again + "/Submit", new { personId = w.Ids[w.Verifier], message = "x" }));
                Assert.Equal(2, Ok(writer.Get("api/v1/TResult/" + w.Work + "/" + again))["resultData"].Count());
            }
        }

        [Fact]
        public void ReportOfThirtyRowsPrintsOnTwoPages()
        {
            var plan = w.NewPlan();
            // Thirty K30 mileages, 12360 to 12389; the Evd and K readings share the +360 row, so
            // the report has 30 rows.
            w.EnterData(plan.serialNo, Enumerable.Range(12360, 30).ToArray());
            using (var writer = As(w.Writer))
            {
                var report = "api/v1/TResult/" + w.Work + "/" + Ok(writer.Post("api/v1/TResult", w.Report(plan)))["dataKey"];
                Ok(writer.Send(Patch, report + "/Submit", new { personId = w.Ids[w.Verifier], message = "请审核" }));
                var text = PdfText(writer.Raw(HttpMethod.Get, report + "/PdfDoc"));
                // The last mileage must be printed, so no row is lost at the page break.
                Assert.Contains("DK012+389左", text);
                // The text is split on form feeds and blank pieces are dropped; thirty rows must
                // fill exactly two pages.
                Assert.Equal(2, text.Split('\f').Count(page => page.Trim().Length > 0));
            }
        }

        [Fact]
        public void ApprovedReportPrintsAsPdfWithItsValues()
        {
            var code = "PDF" + w.R;
            using (var writer = As(w.Writer))
            using (var verifier = As(w.Verifier))
            using (var approver = As(w.Approver))
            {
                var report = Submitted(writer, code);
                Ok(verifier.Send(Patch, report + "/VerifyPass", new { personId = w.Ids[w.Approver] }));
                Ok(approver.Send(Patch, report + "/ApprovalPass"));

                var response = writer.Raw(HttpMethod.Get, report + "/PdfDoc");
                var text = PdfText(response);
                // The body must start with the PDF signature bytes.
                Assert.Equal("%PDF", Encoding.ASCII.GetString(response.Content.ReadAsByteArrayAsync().Result, 0, 4));
                foreach (var value in new[] { code, "res项目" + w.R, "res" + w.R + "路基", "DK012+350～DK012+400", "A组填料", "振动碾压", "DK012+360左", "215.5", "230", "45.5", "0.97", "≥190", "TB 10102-2010", "所检项目符合设计要求" })
                    Assert.Contains(value, text);
                // the stamps of the testers, writer, verifier and approver are drawn as images
                Assert.True(PdfText(response, "pdfimages", "-list {0}").Split('\n').Count(l => l.Contains("image")) >= 4);

                // An unknown report id gives 404 for the PDF.
                Assert.Equal(HttpStatusCode.NotFound, writer.Http.GetAsync("api/v1/TResult/" + w.Work + "/" + Guid.NewGuid() + "/PdfDoc").Result.StatusCode);
            }
        }

        [Fact]
        public void StepsTheStateDoesNotAllowAreRefused()
        {
            var report = w.NewReport();
            using (var writer = As(w.Writer))
            {
                // Verification of a draft is refused with a message naming the action and state
                // 12; the other steps below get -6 with 404.
                Assert.Equal("(VERIFYPASS)操作无法更新当前的数据状态(12)", (string)Answer(writer.Raw(Patch, report + "/VerifyPass", new { personId = w.Ids[w.Approver] }), HttpStatusCode.NotFound)["message"]);
                Assert.Equal(-6, (int)Answer(writer.Raw(Patch, report + "/ApprovalPass"), HttpStatusCode.NotFound)["code"]);
                Assert.Equal(-6, (int)Answer(writer.Raw(Patch, report + "/Invalid", new { message = "x" }), HttpStatusCode.NotFound)["code"]);
                Assert.Equal(-6, (int)Answer(writer.Raw(Patch, report + "/InvalidRevoke", new { message = "x" }), HttpStatusCode.NotFound)["code"]);
                // None of the refused steps changed the state or added to the workflow log.
                Assert.Equal(12, Flag(writer, report));
                Assert.Equal(new[] { "ADD" }, Ok(writer.Get(report + "/WorkflowLog")).Select(l => (string)l["ActionEventID"]));

                var unknown = "api/v1/TResult/" + w.Work + "/" + Guid.NewGuid();
                // An unknown report answers -6 too, as if its state allowed nothing.
                Assert.Equal(-6, (int)Answer(writer.Raw(Patch, unknown + "/Submit", new { personId = w.Ids[w.Verifier], message = "x" }), HttpStatusCode.NotFound)["code"]);
                Assert.Equal(-6, (int)Answer(writer.Raw(Patch, unknown + "/VerifyBack", new { message = "x" }), HttpStatusCode.NotFound)["code"]);
                // VerifyBack with no body is a 400, before any state check.
                Answer(writer.Raw(Patch, report + "/VerifyBack"), HttpStatusCode.BadRequest);
            }
        }

        [Fact]
        public void ReportsAreCheckedAndRightsApplied()
        {
            var plan = w.NewPlan();
            w.EnterData(plan.serialNo);
            using (var writer = As(w.Writer))
            using (var reader = As(w.Reader))
            {
                // Without testStandard the body is rejected with 400.
                var missing = JObject.FromObject(w.Report(plan));
                missing.Remove("testStandard");
                Answer(writer.Raw(HttpMethod.Post, "api/v1/TResult", missing), HttpStatusCode.BadRequest);
                var stranger = JObject.FromObject(w.Report(plan));
                stranger["testId"] = Guid.NewGuid();
                // An unknown first tester id is refused with "检测员1不存在".
                Assert.Equal("检测员1不存在", (string)Answer(writer.Raw(HttpMethod.Post, "api/v1/TResult", stranger), HttpStatusCode.BadRequest)["message"]);
                var report = "api/v1/TResult/" + w.Work + "/" + Ok(writer.Post("api/v1/TResult", w.Report(plan)))["dataKey"];
                // A second report on the same plan and readings answers -12; the test expects that
                // answer with status 201.
                Assert.Equal(-12, (int)Answer(writer.Raw(HttpMethod.Post, "api/v1/TResult", w.Report(plan)), HttpStatusCode.Created)["code"]);

                // The reader's role shows only BROWSE and VIEW; it can read the report, but
                // changes answer -4 with 403, and the PDF gives 401.
                Assert.Equal(new[] { "BROWSE", "VIEW" }, Ok(reader.Get("api/v1/TResult/" + w.Work + "/Initialize"))["action"].Values<string>().OrderBy(x => x));
                Assert.Equal(12, Flag(reader, report));
                Assert.Equal(-4, (int)Answer(reader.Raw(HttpMethod.Post, "api/v1/TResult", w.Report(plan)), HttpStatusCode.Forbidden)["code"]);
                Assert.Equal(-4, (int)Answer(reader.Raw(HttpMethod.Delete, report), HttpStatusCode.Forbidden)["code"]);
                Assert.Equal(-4, (int)Answer(reader.Raw(Patch, report + "/Submit", new { personId = w.Ids[w.Verifier], message = "x" }), HttpStatusCode.Forbidden)["code"]);
                Assert.Equal(HttpStatusCode.Unauthorized, reader.Http.GetAsync(report + "/PdfDoc").Result.StatusCode);
                // The reader isn't offered as a verifier.
                Assert.DoesNotContain(w.Ids[w.Reader], Ok(writer.Get(report + "/VerifyPersonList")).Select(p => (string)p["personId"]));

                // a project the reader is not on gives no rights
                var other = "api/v1/TResult/" + Guid.NewGuid();
                // A random project id gives the reader no rights: -4 for both Initialize and the
                // list.
                Assert.Equal(-4, (int)reader.Get(other + "/Initialize")["code"]);
                Assert.Equal(-4, (int)reader.Get(other + "/10/1/ListByPage")["code"]);
            }
        }
    }
}

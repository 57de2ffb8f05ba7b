/*
 * Builds one shared set of manual-test data through the program's HTTP routes, then drives manual
 * KS, ED and YS records through entry, editing, review, validity changes, curve and photo images,
 * PDF export, ledgers, rights checks and refused input. ManualDataWorks is the xUnit class
 * fixture: its constructor runs once for ManualDataTests, and the tests read its Work, SerialNo,
 * Tester, Reader, R and Stamp. Kind maps a kind code to its route prefix, details suffix and
 * measured-value field, Body builds the matching request, and Enter and Details join these to the
 * fixture's work. Records pile up on the one shared work, so most assertions pick their own row by
 * BasicInfoId rather than counting rows. A few tests write rows straight into the database with
 * Sql to stand for instrument uploads and scene photos.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;
using static TaldaFen.Tests.Site;

namespace TaldaFen.Tests
{
    /// <summary>
    /// What the manual test data need, made through the program's routes: SG/JL/JC companies (the JC one with an upload
    /// account, so it has a comCode), a project with the T test modes, its project departments and sections, a T work,
    /// a tester (a person of the JC company on the project, role granted the KS/ED/YS data and ledger modules, with a
    /// stamp) and a reader (same project, role with only BROWSE/VIEW on KSData), and an accepted T plan.
    /// </summary>
    public class ManualDataWorks : ProjectCompanies
    {
        /// <summary>
        /// Module ids the tester's role gets with BROWSE only, so the ledger test can open
        /// KSLedger, YSLedger and EDLedger while the reader, who lacks them, is refused.
        /// </summary>
        static readonly string[] LedgerModules = { "a671d8af-10a4-5366-9fec-aa4c5a50003e", "7577cb80-d0f6-5b7a-8253-352486022c4a", "2d4b60ec-0afc-5747-ad4f-c6e75147e284" };

        /// <summary>
        /// Work is the T work's key, SerialNo the accepted plan's serial number that Enter uses by
        /// default, Tester and Reader the account names to log on with, and TesterId the person id
        /// that the stamp upload and plan acceptance need.
        /// </summary>
        public readonly string Work, SerialNo, Tester, TesterId, Reader;
        /// <summary>
        /// A 40 by 40 PNG made once per fixture; it is uploaded as the tester's stamp, and the
        /// review test compares the KS reviewStamp bytes with this same array.
        /// </summary>
        public readonly byte[] Stamp = Picture(40, 40, ImageFormat.Png);

        public ManualDataWorks() : base("md", 4, TModes, "JC", "SG", "JL", "JS")
        {
            using (var site = Admin())
            {
                // Gives the JC company an upload account whose code is "md" + R; the scene-photo
                // row inserted later uses that same code as comCode, and the admin, whose company
                // has no such account, is refused entry.
                Ok(site.Post("api/v1/ApiTestCom", new { comId = Com["JC"], accountCode = "md" + R, accountSecret = "142536" }));
                // The work runs from lc 1000000 to endlc 1200000, and the plan's 1000100 to
                // 1000300 lies inside it; the ledger shows that range as DK001+000.1-DK001+000.3,
                // so these values are in millimetres.
                Work = Key(site.Post("api/v1/TProject", new { xmId = Xm, projectName = "md" + R + "工点", address = "地址", bywCode = "A", lcFlag = "DK", lc = 1000000, endlc = 1200000, jsb = Bd["JS"], sgb = Bd["SG"], jcb = Bd["JC"], jlb = Bd["JL"] }));

                Tester = "md" + R + "t";
                // Full actions on every data module plus BROWSE on the ledger modules; the person
                // name "试验员" + R is what the review test expects as the reviewer.
                TesterId = Person(site, Tester, "试验员", DataModules.Select(m => (m, "BROWSE,VIEW,ADD,EDIT,DELETE,REVIEW,PRINT")).Concat(LedgerModules.Select(m => (m, "BROWSE"))).ToArray());
                Reader = "md" + R + "r";
                // Only BROWSE and VIEW on the first data module; the rights test expects exactly
                // these on KSData and a 403 on YSData and on the ledgers.
                Person(site, Reader, "查看员", (DataModules[0], "BROWSE,VIEW"));
                Ok(Json(site.Upload("api/v1/Person/UploadStamp", "stamp.png", Stamp, "PersonId", TesterId)));
                // Must run after TesterId is set, because NewPlan accepts the plan with TesterId
                // as its tester.
                SerialNo = NewPlan(site);
            }
        }

        /// <summary>A person account of the JC company with a new role granted the given modules, put on the project.</summary>
        string Person(Site site, string account, string name, params (string, string)[] grants) =>
            Member(site, "JC", name + R, account, site.NewRole("md" + R + name, JcGroup, grants));

        /// <summary>A T plan with K30, K and Evd quotas, verified and accepted by the administrator; its serial number.</summary>
        public string NewPlan(Site admin)
        {
            // Three quotas: K30 for KS with 3 tests, K for YS with 2 and Evd for ED with 2; the
            // ledger test expects the design strings back unchanged. The returned dataKey is the
            // plan id.
            var plan = (string)Ok(admin.Post("api/v1/TPlan/" + Xm + "/" + Work, new { testWay = 1, startMileage = 1000100, endMileage = 1000300, position = "基床表层", layer = 2, totalLayer = 10, testHeight = 12.5, fillingStyle = "A组填料",
                fillingDiameter = 60, fillingThickness = 30, waterContent = "8.5", compactionMode = "振动碾压", compactionNum = 6, constructionDate = "2024-05-01", createDate = "2024-05-02",
                testQuota = new[] { new { testQuotaCode = "K30", testModeCode = "KS", design = "≥190", testNumber = 3 }, new { testQuotaCode = "K", testModeCode = "YS", design = "≥0.95", testNumber = 2 }, new { testQuotaCode = "Evd", testModeCode = "ED", design = "≥40", testNumber = 2 } } }))["dataKey"];
            // The create route takes the project and the work, while the plan's own routes take
            // the work and the plan id.
            var path = "api/v1/TPlan/" + Work + "/" + plan;
            // Verification must pass before acceptance; a code of 0 in the reply is success.
            Assert.Equal(0, (int)admin.Send(Patch, path + "/VerifyPass", new { message = "ok" })["code"]);
            Assert.Equal(0, (int)admin.Send(Patch, path + "/AcceptPass", new { TestStandard = "1", TestId = TesterId })["code"]);
            // Read back after acceptance; each record's stored SerialNo is this value followed by
            // its kind, for example the serial number plus "KS".
            return (string)Ok(admin.Get(path))["serialNo"];
        }

        /// <summary>
        /// Draws a red ellipse inset by 2 pixels on a steel-blue ground and returns the encoded
        /// bytes; used for the 40 by 40 PNG stamp and the 800 by 600 JPEG scene photo.
        /// </summary>
        public static byte[] Picture(int width, int height, ImageFormat format)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                // The Graphics sits in its own using and is disposed before the bitmap is saved;
                // sizes of 4 or less give the ellipse no positive width or height.
                using (var g = Graphics.FromImage(bitmap)) { g.Clear(Color.SteelBlue); g.FillEllipse(Brushes.Red, 2, 2, width - 4, height - 4); }
                bitmap.Save(stream, format);
                // ToArray copies the whole stream whatever its position, so no rewind is needed.
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// Manual test data (KSData, EdData, YSData) and their ledgers (KSLedger, YSLedger, EDLedger).
    /// </summary>
    public class ManualDataTests : IClassFixture<ManualDataWorks>
    {
        readonly ManualDataWorks w;

        public ManualDataTests(ManualDataWorks works) { w = works; }

        /// <summary>Route prefix, details route, the field holding the measured value.</summary>
        static (string prefix, string details, string real) Kind(string kind) =>
            kind == "KS" ? ("api/v1/KSData/", "/BaseData", "KdjReal") : kind == "ED" ? ("api/v1/EdData/", "", "EvdReal") : ("api/v1/YSData/", "", "KysReal");

        /// <summary>
        /// Result 1 shows as "合格" in the lists and 2 takes a record out of the result=1 list;
        /// testType defaults to 3, and 5 is refused with "检测方法错误". Any kind other than KS or ED
        /// gets the YS body.
        /// </summary>
        static object Body(string kind, string serialNo, float real, byte result = 1, byte testType = 3)
        {
            // KS records carry four grade rows whose values scale with the grade; for grade 2:
            // OilPress 2.2, Press 0.08, S1 0.6, S2 0.62 and SAverage 0.61. The first test expects
            // grades 1 to 4 back from DetailsData.
            if (kind == "KS")
                return new { MachineId = "K3-MD01", SerialNo = serialNo, TestWay = 1, PointMileageFlag = "DK", PointMileage = 1000.15, Direction = "左", Layers = 2, TotalLayers = 10, Position = "基床表层", TestHeight = 12.5,
                    FillingThickness = 30, FillingStyle = "A组填料", FillingDiameter = 60, TestType = testType, StartTime = "2024-05-03T09:00:00", KdjDesign = 190, KdjReal = real, Result = result, Humidity = 45, Temperature = 22,
                    K3SummaryData = Enumerable.Range(1, 4).Select(g => new { Grade = g, OilPress = g * 1.1, Press = g * 0.04, S1 = g * 0.3, S2 = g * 0.3 + 0.02, SAverage = g * 0.3 + 0.01 }) };
            if (kind == "ED")
                return new { MachineId = "EVD-MD01", SerialNo = serialNo, TestCode = "ED-001", TestWay = 1, PointMileageFlag = "DK", PointMileageNum = 1000.2, Direction = "左", EvdDesign = 40, EvdReal = real, Result = result,
                    GpsIsValid = 0, StartTime = "2024-05-03T10:00:00", Temperature = 21, Humidity = 40, S1 = 0.51, S2 = 0.52, S3 = 0.53, SAverage = 0.52, Bearing = 300 };
            return new { MachineId = "YS-MD01", SerialNo = serialNo, TestCode = "YS-001", TestWay = 1, PointMileageFlag = "DK", PointMileageNum = 1000.25, Direction = "中", KysDesign = 0.95, KysReal = real, Result = result,
                GpsIsValid = 0, StartTime = "2024-05-03T11:00:00", Temperature = 23, Humidity = 50, Psr = 12.5, Pdmax = 2.21, Mr3 = 100, Mr4 = 200, Mr5 = 300, Msr = 150, Vp = 1000, Mpr = 2100, Mr = 2050, Mp = 2000, P0 = 5, W = 8.2, Pd = 2.14 };
        }

        /// <summary>
        /// Posts to the work's route for the kind; the dataKey returned is the record id, which the
        /// lists show as BasicInfoId.
        /// </summary>
        string Enter(Site site, string kind, float real, byte result = 1, string serialNo = null) =>
            (string)Ok(site.Post(Kind(kind).prefix + w.Work, Body(kind, serialNo ?? w.SerialNo, real, result)))["dataKey"];

        /// <summary>
        /// Only KS needs the "/BaseData" suffix; ED and YS read details from the bare record route.
        /// </summary>
        JObject Details(Site site, string kind, string id) => (JObject)Ok(site.Get(Kind(kind).prefix + w.Work + "/" + id + Kind(kind).details));

        [Theory]
        [InlineData("KS")]
        [InlineData("ED")]
        [InlineData("YS")]
        public void RecordIsEnteredListedEditedAndDeleted(string kind)
        {
            var (prefix, details, real) = Kind(kind);
            using (var site = As(w.Tester))
            {
                // Initialize lists the actions the session may use, so ADD confirms the tester's
                // grant.
                Assert.Contains("ADD", Ok(site.Get(prefix + w.Work + "/Initialize"))["action"].Values<string>());
                var id = Enter(site, kind, 52.5f);
                var info = Details(site, kind, id);
                Assert.Equal(w.SerialNo + kind, (string)info["SerialNo"]);
                // A precision of 3 absorbs the float-to-double step; 52.5 and 31.25 are exact in
                // binary.
                Assert.Equal(52.5, (double)info[real], 3);
                // A manual entry starts at flowFlag 1; a row written as an instrument upload shows
                // 0.
                Assert.Equal(1, (int)info["flowFlag"]);
                var list = site.Get(prefix + w.Work + "/50/1/ListByPage?result=1&isValid=1");
                Assert.Equal("合格", (string)list["data"].Single(r => (string)r["BasicInfoId"] == id)["Result"]);
                if (kind == "KS")
                    Assert.Equal(new[] { 1, 2, 3, 4 }, Ok(site.Get(prefix + w.Work + "/" + id + "/DetailsData")).Select(d => (int)d["Grade"]));

                // The edit changes both the value (52.5 to 31.25) and the result (1 to 2).
                Ok(site.Put(prefix + w.Work + "/" + id, Body(kind, w.SerialNo, 31.25f, 2)));
                info = Details(site, kind, id);
                Assert.Equal(31.25, (double)info[real], 3);
                Assert.Equal(2, (int)info["Result"]);
                Assert.DoesNotContain(site.Get(prefix + w.Work + "/50/1/ListByPage?result=1")["data"], r => (string)r["BasicInfoId"] == id);
                // The log comes newest first: the edit, then the entry.
                Assert.Equal(new[] { "编辑人工数据", "人工录入数据" }, Ok(site.Get(prefix + w.Work + "/" + id + "/OperationLog")).Select(l => (string)l["oprationContent"]));
                using (var admin = Admin())
                    Answer(admin.Raw(HttpMethod.Get, prefix + Guid.NewGuid() + "/" + id + "/OperationLog"), HttpStatusCode.NotFound);

                Ok(site.Delete(prefix + w.Work + "/" + id));
                Assert.DoesNotContain(site.Get(prefix + w.Work + "/50/1/ListByPage")["data"], r => (string)r["BasicInfoId"] == id);
                // After the delete the record is gone from the unfiltered list and its details
                // route answers 404.
                Answer(site.Raw(HttpMethod.Get, prefix + w.Work + "/" + id + details), HttpStatusCode.NotFound);
            }
        }

        [Theory]
        [InlineData("KS")]
        [InlineData("ED")]
        [InlineData("YS")]
        public void ReviewAndValidityMoveTheFlowState(string kind)
        {
            var (prefix, _, _) = Kind(kind);
            // KS details name the reviewer field in camel case, ED and YS in Pascal case.
            var reviewer = kind == "KS" ? "reviewName" : "ReviewName";
            using (var site = As(w.Tester))
            {
                var id = Enter(site, kind, 45f);
                var path = prefix + w.Work + "/" + id;
                // flowFlag 2 sends the record back, records the reviewing person's name, and takes
                // it out of the flowFlag=1 list.
                Ok(site.Send(Patch, path + "/Review", new { flowFlag = 2, message = "退回重测" }));
                var info = Details(site, kind, id);
                Assert.Equal(2, (int)info["flowFlag"]);
                Assert.Equal("试验员" + w.R, (string)info[reviewer]);
                Assert.Equal(0, (int)site.Get(prefix + w.Work + "/50/1/ListByPage?flowFlag=1")["data"].Count(r => (string)r["BasicInfoId"] == id));

                Ok(site.Send(Patch, path + "/Review", new { flowFlag = 3, message = "复核通过" }));
                Assert.Equal(3, (int)Details(site, kind, id)["flowFlag"]);
                // A second pass at flowFlag 3 keeps the flag and leaves reviewMessage at the first
                // message, though the log still records both.
                Ok(site.Send(Patch, path + "/Review", new { flowFlag = 3, message = "再次通过" }));
                info = Details(site, kind, id);
                Assert.Equal(3, (int)info["flowFlag"]);
                Assert.Equal("复核通过", (string)info[kind == "KS" ? "reviewMessage" : "ReviewMessage"]);
                if (kind == "KS")
                    Assert.Equal(w.Stamp, Convert.FromBase64String((string)Ok(site.Get(path + "/ResultData"))["reviewStamp"]));

                // Marking the record invalid drops it back to flowFlag 1 and clears the reviewer;
                // the list then shows "无效".
                Ok(site.Send(Patch, path + "/IsValid", new { isValid = 0, message = "仪器故障" }));
                info = Details(site, kind, id);
                Assert.Equal(0, (int)info["IsValid"]);
                Assert.Equal(1, (int)info["flowFlag"]);
                Assert.Null((string)info[reviewer]);
                Assert.Equal("无效", (string)site.Get(prefix + w.Work + "/50/1/ListByPage?isValid=0")["data"].Single(r => (string)r["BasicInfoId"] == id)["IsValid"]);
                // Newest first: the validity change, both passes, the send-back and the entry.
                Assert.Equal(new[] { "变更说明：仪器故障", "复核意见：再次通过", "复核意见：复核通过", "复核意见：退回重测", "人工录入数据" },
                    Ok(site.Get(path + "/OperationLog")).Select(l => (string)l["oprationContent"]));

                // A flowFlag outside the known states is refused with 400 and "未知数据状态".
                Assert.Equal("未知数据状态", (string)Answer(site.Raw(Patch, path + "/Review", new { flowFlag = 5 }), HttpStatusCode.BadRequest)["message"]);
            }
        }

        [Fact]
        public void KsCurveImageAndScenePhotos()
        {
            using (var site = As(w.Tester))
            {
                var id = Enter(site, "KS", 215.5f);
                // The curve image comes back at the requested 600 by 400 size.
                var png = site.Raw(HttpMethod.Get, "api/v1/KSData/" + w.Work + "/" + id + "/Image?width=600&height=400");
                Assert.Equal(HttpStatusCode.OK, png.StatusCode);
                using (var image = Image.FromStream(new MemoryStream(png.Content.ReadAsByteArrayAsync().Result)))
                    Assert.Equal(new Size(600, 400), image.Size);

                // The upload answers with a JSON array whose first element holds the file hash in
                // Item2.
                var hash = (string)JArray.Parse(site.Upload("api/v1/res", "scene.jpg", ManualDataWorks.Picture(800, 600, ImageFormat.Jpeg)).Content.ReadAsStringAsync().Result)[0]["Item2"];
                // The photo row is written directly, tied to the record by pileId and to its
                // serial number by the plan's serial plus "KS", with the upload account's comCode.
                Sql("INSERT INTO rsdata_ScenePhotos (fileId, fileClass, fileClassName, hash, serialNo, pileId, pileNo, gpsIsValid, longitude, latitude, comCode, createName, createTime) " +
                    "VALUES (@p0, 1, N'现场照片', @p1, @p2, @p3, N'DK1+000.15', 1, 116.3, 39.9, @p4, N'试验员', GETDATE())", Guid.NewGuid(), hash, w.SerialNo + "KS", Guid.Parse(id), "md" + w.R);
                var photo = Ok(site.Get("api/v1/KSData/" + w.Work + "/" + id + "/ScenePhotos")).Single();
                Assert.Equal(hash, (string)photo["hash"]);
                Assert.Equal(39.9, (double)photo["latitude"], 3);

                // The photo route takes no work id; the 800 by 600 JPEG comes back scaled to 200
                // by 150.
                var jpeg = site.Raw(HttpMethod.Get, "api/v1/KSData/" + id + "/" + hash + "/ScenePhoto?width=200&height=150");
                Assert.Equal("image/jpeg", jpeg.Content.Headers.ContentType.MediaType);
                using (var image = Image.FromStream(new MemoryStream(jpeg.Content.ReadAsByteArrayAsync().Result)))
                    Assert.Equal(new Size(200, 150), image.Size);
                // A hash that matches no stored file gives 404.
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, "api/v1/KSData/" + id + "/" + new string('0', 32) + "/ScenePhoto").StatusCode);
            }
        }

        [Theory]
        [InlineData("KS")]
        [InlineData("ED")]
        [InlineData("YS")]
        public void PdfOfOneRecordAndOfSeveral(string kind)
        {
            var prefix = Kind(kind).prefix;
            using (var site = As(w.Tester))
            {
                var first = Enter(site, kind, 61.75f);
                var second = Enter(site, kind, 73.25f);
                var response = site.Raw(HttpMethod.Get, prefix + w.Work + "/" + first + "/PdfDoc");
                var one = PdfText(response);
                Assert.Contains(w.SerialNo + kind, one);
                Assert.Contains("61.75", one);
                // The SG company's project-department name is printed on the form.
                Assert.Contains("md" + w.R + "SG项目部", one);
                // the tester's stamp lies on the page, the landscape YS page too
                var layout = PdfText(response, "pdftohtml", "-xml -stdout -q {0} {0}");
                // pdftohtml's XML gives the page height and each image's top; at least one image
                // must start above that height, so it lies on the page.
                var pageHeight = int.Parse(Regex.Match(layout, "<page [^>]*height=\"(\\d+)\"").Groups[1].Value);
                Assert.Contains(Regex.Matches(layout, "<image top=\"(\\d+)\"").Cast<Match>(), m => int.Parse(m.Groups[1].Value) < pageHeight);
                // Posting a JSON array of ids gives one document with every listed record.
                var both = PdfText(site.Raw(HttpMethod.Post, prefix + w.Work + "/PdfDoc", new[] { first, second }));
                Assert.Contains("61.75", both);
                Assert.Contains("73.25", both);
                // seven records fill more than one page of each form (ED takes 4 a page, YS 6)
                var seven = new[] { first, second }.Concat(Enumerable.Range(0, 5).Select(i => Enter(site, kind, 81.5f + i))).ToArray();
                // The seven values run from 61.75 and 73.25 through 81.5 to 85.5; 85.5 is the last
                // record, so its page must also be printed.
                Assert.Contains("85.5", PdfText(site.Raw(HttpMethod.Post, prefix + w.Work + "/PdfDoc", seven)));
                // An empty id array is refused with 400.
                Assert.Equal(HttpStatusCode.BadRequest, site.Raw(HttpMethod.Post, prefix + w.Work + "/PdfDoc", "[]").StatusCode);
            }
        }

        [Fact]
        public void LedgersCountTheRecordsOfEachPlan()
        {
            // A fresh plan keeps the counts free of records that other tests enter against the
            // fixture's plan.
            string serialNo;
            using (var admin = new Site())
            {
                admin.Logon();
                serialNo = w.NewPlan(admin);
            }
            using (var site = As(w.Tester))
            {
                // Two KS records (one passing, one failing), one passing YS and one failing ED, so
                // expected qualified counts are 1, 1 and 0.
                Enter(site, "KS", 215.5f, 1, serialNo);
                Enter(site, "KS", 150f, 2, serialNo);
                Enter(site, "YS", 0.97f, 1, serialNo);
                Enter(site, "ED", 52f, 2, serialNo);
                foreach (var (ledger, kind, design, qualified) in new[] { ("KSLedger", "KS", "≥190", 1), ("YSLedger", "YS", "≥0.95", 1), ("EDLedger", "ED", "≥40", 0) })
                {
                    Assert.Contains("BROWSE", Ok(site.Get("api/v1/" + ledger + "/" + w.Work + "/Initialize"))["action"].Values<string>());
                    var row = Ok(site.Get("api/v1/" + ledger + "/" + w.Work + "/TList")).Single(r => (string)r["serialNo"] == serialNo + kind);
                    // testNumber counts the records entered, not the plan's quota: 2 for KS and 1
                    // for the others.
                    Assert.Equal(kind == "KS" ? 2 : 1, (int)row["testNumber"]);
                    Assert.Equal(qualified, (int)row["qualified"]);
                    Assert.Equal(design, (string)row["design"]);
                    Assert.Equal("人工", (string)row["uploadMode"]);
                    // The plan's 1000100 to 1000300 mm printed in kilometres plus metres.
                    Assert.Equal("DK001+000.1-DK001+000.3", (string)row["mileage"]);
                }
                var page = site.Get("api/v1/KSLedger/" + w.Work + "/10/1/ListByPage?serialNo=" + serialNo);
                Assert.Equal(1, (int)page["total"]);
                // The one KS ledger row for the plan counts the failing 150 record as unqualified.
                Assert.Equal(1, (int)page["data"][0]["unqualified"]);

                // Page size 1, page 2: total counts every KS record from mileage 1000 on, one row
                // is returned, and prevPageUri points to page 1 of the same query.
                var records = site.Get("api/v1/KSData/" + w.Work + "/1/2/ListByPage?startMileage=1000");
                Assert.True((int)records["total"] >= 2);
                Assert.Single(records["data"]);
                Assert.Equal("/api/v1/KSData/" + w.Work + "/1/1/ListByPage?startMileage=1000", (string)records["prevPageUri"]);
            }
        }

        [Fact]
        public void RightsAndUploadGrantAreChecked()
        {
            using (var reader = As(w.Reader))
            {
                // Sorted, because the order of the actions list is not relied on.
                Assert.Equal(new[] { "BROWSE", "VIEW" }, Ok(reader.Get("api/v1/KSData/" + w.Work + "/Initialize"))["action"].Values<string>().OrderBy(a => a));
                Assert.Equal(0, (int)reader.Get("api/v1/KSData/" + w.Work + "/10/1/ListByPage")["code"]);
                Answer(reader.Raw(HttpMethod.Post, "api/v1/KSData/" + w.Work, Body("KS", w.SerialNo, 200)), HttpStatusCode.Forbidden);
                Answer(reader.Raw(HttpMethod.Get, "api/v1/YSData/" + w.Work + "/10/1/ListByPage"), HttpStatusCode.Forbidden);
                Answer(reader.Raw(HttpMethod.Get, "api/v1/KSLedger/" + w.Work + "/TList"), HttpStatusCode.Forbidden);
                using (var tester = As(w.Tester))
                {
                    var id = Enter(tester, "KS", 200f);
                    Answer(reader.Raw(Patch, "api/v1/KSData/" + w.Work + "/" + id + "/Review", new { flowFlag = 3 }), HttpStatusCode.Forbidden);
                    Assert.Equal(HttpStatusCode.Forbidden, reader.Raw(HttpMethod.Get, "api/v1/KSData/" + w.Work + "/" + id + "/PdfDoc").StatusCode);
                    Answer(reader.Raw(HttpMethod.Delete, "api/v1/KSData/" + w.Work + "/" + id), HttpStatusCode.Forbidden);
                    // The refused review left the record at flowFlag 1.
                    Assert.Equal(1, (int)Details(tester, "KS", id)["flowFlag"]);
                }
            }
            using (var admin = new Site())
            {
                admin.Logon();
                foreach (var kind in new[] { "KS", "ED", "YS" })
                    Assert.Equal("所在单位没有上传检测数据的授权", (string)admin.Post(Kind(kind).prefix + w.Work, Body(kind, w.SerialNo, 50))["message"]);
            }
        }

        [Fact]
        public void EntryMistakesAndInstrumentRecordsAreRefused()
        {
            using (var site = As(w.Tester))
            {
                // A measured K of 0 is refused.
                Assert.Equal("实测K值不能小于-1或等于0", (string)Answer(site.Raw(HttpMethod.Post, "api/v1/KSData/" + w.Work, Body("KS", w.SerialNo, 0)), HttpStatusCode.BadRequest)["message"]);
                Assert.Equal("检测方法错误", (string)Answer(site.Raw(HttpMethod.Post, "api/v1/KSData/" + w.Work, Body("KS", w.SerialNo, 200, 1, 5)), HttpStatusCode.BadRequest)["message"]);
                foreach (var kind in new[] { "KS", "ED", "YS" })
                {
                    // A serial number matching no plan (the real one plus "9") gives 404 for every
                    // kind.
                    Answer(site.Raw(HttpMethod.Post, Kind(kind).prefix + w.Work, Body(kind, w.SerialNo + "9", 50)), HttpStatusCode.NotFound);
                    Answer(site.Raw(HttpMethod.Get, Kind(kind).prefix + w.Work + "/" + Guid.NewGuid() + Kind(kind).details), HttpStatusCode.NotFound);
                }

                var id = Guid.NewGuid();
                // Stands for an instrument upload: values are stored times 1000, so KdjReal 230000
                // reads back as 230, and the row has CreaterName 'K3'.
                Sql("INSERT INTO rsdata_K3_BasicInfo (BasicInfoId, MachineId, SerialNo, PlanCode, TestType, TestWay, PointMileageFlag, PointMileage, Direction, Temperature, Humidity, TotalLayers, Layers, Position, " +
                    "TestHeight, FillingThickness, FillingStyle, FillingDiameter, KdjDesign, KdjReal, RecordCount, StartTime, IsTesting, GpsIsValid, GpsLongitude, GpsLatitude, Result, IsValid, CreatTime, ComCode, CreaterName, UpdateTime, LastRecordId) " +
                    "VALUES (@p0, 'K3-0007', @p1, @p2, 3, 1, 'DK', 1000180, N'右', 20, 40, 10, 2, N'基床表层', 12.5, 30, N'A组填料', 60, 190000, 230000, 0, GETDATE(), 0, 0, 0, 0, 1, 1, GETDATE(), @p3, 'K3', GETDATE(), 0)",
                    id, w.SerialNo + "KS", w.SerialNo, "md" + w.R);
                var info = Details(site, "KS", id.ToString());
                Assert.Equal(230, (double)info["KdjReal"], 3);
                Assert.Equal(0, (int)info["flowFlag"]);
                // Rows uploaded by an instrument cannot be edited or deleted, but can still be
                // reviewed to flowFlag 3.
                Assert.Equal("不能修改自动上传的数据", (string)site.Put("api/v1/KSData/" + w.Work + "/" + id, Body("KS", w.SerialNo, 100))["message"]);
                Assert.Equal("不能删除自动上传的数据", (string)site.Delete("api/v1/KSData/" + w.Work + "/" + id)["message"]);
                Ok(site.Send(Patch, "api/v1/KSData/" + w.Work + "/" + id + "/Review", new { flowFlag = 3, message = "ok" }));
                Assert.Equal(3, (int)Details(site, "KS", id.ToString())["flowFlag"]);
            }
        }
    }
}

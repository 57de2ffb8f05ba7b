using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TaldaFen.Tests
{
    /// <summary>
    /// What the manual test data need, made through the program's routes: SG/JL/JC companies (the JC one with an upload
    /// account, so it has a comCode), a project with the T test modes, its project departments and sections, a T work,
    /// a tester (a person of the JC company on the project, role granted the KS/ED/YS data and ledger modules, with a
    /// stamp) and a reader (same project, role with only BROWSE/VIEW on KSData), and an accepted T plan.
    /// </summary>
    public class ManualDataWorks
    {
        public const string Password = "1234567";
        const string JcGroup = "ce4557a4-089f-5d31-9940-7cf130b50eb5";
        static readonly string[] DataModules = { "7304d0e0-2cb3-5278-9f62-d709d666a604", "fd7d614b-6e54-5d18-b703-a9f7971d137b", "c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4" };
        static readonly string[] LedgerModules = { "a671d8af-10a4-5366-9fec-aa4c5a50003e", "7577cb80-d0f6-5b7a-8253-352486022c4a", "2d4b60ec-0afc-5747-ad4f-c6e75147e284" };

        public readonly string R = Guid.NewGuid().ToString("N").Substring(0, 4);
        public readonly string Xm, Work, SerialNo, Tester, TesterId, Reader;
        public readonly byte[] Stamp = Picture(40, 40, ImageFormat.Png);

        public ManualDataWorks()
        {
            using (var site = new Site())
            {
                site.Logon();
                var code = new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).Take(3).ToArray()).PadRight(3, 'x');
                var coms = new System.Collections.Generic.Dictionary<string, string>();
                foreach (var t in new[] { "SG", "JL", "JC" })
                    coms[t] = (string)Ok(site.Post("api/v1/Company", new { comTypeCode = t, comName = "md" + R + t + "公司", comShortName = "md" + R + t, contactName = "md联" + t + R, contactAccount = "md" + R + t }))["dataKey"];
                var com = coms["JC"];
                Assert.Equal(0, (int)site.Post("api/v1/ApiTestCom", new { comId = com, accountCode = "md" + R, accountSecret = "142536" })["code"]);
                var modes = new[] { new { q = "K30", m = "KS", d = "≥190" }, new { q = "K", m = "YS", d = "≥0.95" }, new { q = "Evd", m = "ED", d = "≥40" } };
                Xm = (string)Ok(site.Post("api/v1/XMProject", new { xmCode = code, xmShortName = "md" + R, xmName = "md项目" + R, jcb = code + "JC1", sgb = code + "SG1", jlb = code + "JL1", jsb = code + "JS1",
                    testList = modes.Select(x => new { buildTypeCode = "T", testQuotaCode = x.q, testModeCode = x.m, design = x.d, operationMode = 2 }) }))["dataKey"];
                var bd = Ok(site.Get("api/v1/BDProject/" + Xm + "/LiteListByXMId?bdTypeCode=")).ToDictionary(b => (string)b["Item3"], b => (string)b["Item1"]);
                string xmCom = null;
                foreach (var t in new[] { "SG", "JL", "JC" })
                {
                    xmCom = (string)Ok(site.Post("api/v1/XMCompany/" + Xm, new { comId = coms[t], comTypeCode = t, xmComName = "md" + R + t + "项目部", xmComShortName = "md" + R + t, bdList = new[] { bd[t] } }))["dataKey"];
                }
                var jcBd = bd["JC"];
                Work = (string)Ok(site.Post("api/v1/TProject", new { xmId = Xm, projectName = "md" + R + "工点", address = "地址", bywCode = "A", lcFlag = "DK", lc = 1000000, endlc = 1200000, jsb = bd["JS"], sgb = bd["SG"], jcb = bd["JC"], jlb = bd["JL"] }))["dataKey"];

                Tester = "md" + R + "t";
                TesterId = Person(site, com, xmCom, jcBd, Tester, "试验员", DataModules.Select(m => new[] { m, "BROWSE,VIEW,ADD,EDIT,DELETE,REVIEW,PRINT" }).Concat(LedgerModules.Select(m => new[] { m, "BROWSE" })));
                Reader = "md" + R + "r";
                Person(site, com, xmCom, jcBd, Reader, "查看员", new[] { new[] { DataModules[0], "BROWSE,VIEW" } });
                using (var form = new MultipartFormDataContent())
                {
                    form.Add(new StringContent(TesterId), "PersonId");
                    form.Add(new ByteArrayContent(Stamp), "file", "stamp.png");
                    Assert.Equal(0, (int)JObject.Parse(site.Http.PostAsync("api/v1/Person/UploadStamp", form).Result.Content.ReadAsStringAsync().Result)["code"]);
                }
                SerialNo = NewPlan(site);
            }
        }

        /// <summary>A person account of the JC company with a new role granted the given modules, put on the project.</summary>
        string Person(Site site, string com, string xmCom, string bd, string account, string name, System.Collections.Generic.IEnumerable<string[]> grants)
        {
            Assert.Equal(0, (int)site.Post("api/v1/Role", new { roleGroupId = JcGroup, roleName = "md" + R + name, roleDescription = "", roleOrder = 9 })["code"]);
            var role = (string)site.Get("api/v1/Role")["data"].First(r => (string)r["roleName"] == "md" + R + name)["roleId"];
            foreach (var g in grants)
                Assert.Equal(0, (int)site.Post("api/v1/RoleGrant/" + role, new { moduleId = g[0], authorityTag = g[1] })["code"]);
            var id = (string)Ok(site.Post("api/v1/Person/PersonAccount", new { accountName = account, roleId = role, realName = name + R, comId = com, sex = "男" }))["dataKey"];
            Ok(site.Post("api/v1/XMPerson", new { comId = com, xmId = Xm, xmComId = xmCom, personId = id, roleId = role, bdList = new[] { bd } }));
            return id;
        }

        /// <summary>A T plan with K30, K and Evd quotas, verified and accepted by the administrator; its serial number.</summary>
        public string NewPlan(Site admin)
        {
            var plan = (string)Ok(admin.Post("api/v1/TPlan/" + Xm + "/" + Work, new { testWay = 1, startMileage = 1000100, endMileage = 1000300, position = "基床表层", layer = 2, totalLayer = 10, testHeight = 12.5, fillingStyle = "A组填料",
                fillingDiameter = 60, fillingThickness = 30, waterContent = "8.5", compactionMode = "振动碾压", compactionNum = 6, constructionDate = "2024-05-01", createDate = "2024-05-02",
                testQuota = new[] { new { testQuotaCode = "K30", testModeCode = "KS", design = "≥190", testNumber = 3 }, new { testQuotaCode = "K", testModeCode = "YS", design = "≥0.95", testNumber = 2 }, new { testQuotaCode = "Evd", testModeCode = "ED", design = "≥40", testNumber = 2 } } }))["dataKey"];
            var path = "api/v1/TPlan/" + Work + "/" + plan;
            Assert.Equal(0, (int)admin.Send(new HttpMethod("PATCH"), path + "/VerifyPass", new { message = "ok" })["code"]);
            Assert.Equal(0, (int)admin.Send(new HttpMethod("PATCH"), path + "/AcceptPass", new { TestStandard = "1", TestId = TesterId })["code"]);
            return (string)Ok(admin.Get(path))["serialNo"];
        }

        public Site As(string account)
        {
            var site = new Site();
            Assert.Equal(0, (int)site.Logon(account, Password)["code"]);
            return site;
        }

        public static JToken Ok(JObject answer)
        {
            Assert.True((int)answer["code"] == 0, answer.ToString());
            return answer["data"];
        }

        public static byte[] Picture(int width, int height, ImageFormat format)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bitmap)) { g.Clear(Color.SteelBlue); g.FillEllipse(Brushes.Red, 2, 2, width - 4, height - 4); }
                bitmap.Save(stream, format);
                return stream.ToArray();
            }
        }

        /// <summary>Writes rows as an instrument or the photo app would: straight into the database, through the stand-in.</summary>
        public static void Sql(string sql, params object[] values)
        {
            var port = Regex.Match(File.ReadAllText(Path.Combine(Site.Root, "settings.env")), @"TDS_PORT=(\d+)").Groups[1].Value;
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + port + ";Initial Catalog=TaldaFen;User ID=taldafen;Password=taldafen"))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Manual test data (JOBS.md §8: KSData, EdData, YSData) and their ledgers (§9: KSLedger, YSLedger, EDLedger).
    /// </summary>
    public class ManualDataTests : IClassFixture<ManualDataWorks>
    {
        static readonly HttpMethod Patch = new HttpMethod("PATCH");
        readonly ManualDataWorks w;

        public ManualDataTests(ManualDataWorks works) { w = works; }

        /// <summary>Route prefix, details route, the field holding the measured value.</summary>
        static (string prefix, string details, string real) Kind(string kind) =>
            kind == "KS" ? ("api/v1/KSData/", "/BaseData", "KdjReal") : kind == "ED" ? ("api/v1/EdData/", "", "EvdReal") : ("api/v1/YSData/", "", "KysReal");

        static object Body(string kind, string serialNo, float real, byte result = 1, byte testType = 3)
        {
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

        string Enter(Site site, string kind, float real, byte result = 1, string serialNo = null) =>
            (string)ManualDataWorks.Ok(site.Post(Kind(kind).prefix + w.Work, Body(kind, serialNo ?? w.SerialNo, real, result)))["dataKey"];

        JObject Details(Site site, string kind, string id) => (JObject)ManualDataWorks.Ok(site.Get(Kind(kind).prefix + w.Work + "/" + id + Kind(kind).details));

        static HttpResponseMessage Raw(Site site, HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, path);
            if (body != null) request.Content = new StringContent(body is string s ? s : JToken.FromObject(body).ToString(), Encoding.UTF8, "application/json");
            return site.Http.SendAsync(request).Result;
        }

        static JObject Answer(HttpResponseMessage response, HttpStatusCode status)
        {
            var text = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.StatusCode == status, response.StatusCode + " " + text);
            return JObject.Parse(text);
        }

        [Theory]
        [InlineData("KS")]
        [InlineData("ED")]
        [InlineData("YS")]
        public void RecordIsEnteredListedEditedAndDeleted(string kind)
        {
            var (prefix, details, real) = Kind(kind);
            using (var site = w.As(w.Tester))
            {
                Assert.Contains("ADD", ManualDataWorks.Ok(site.Get(prefix + w.Work + "/Initialize"))["action"].Values<string>());
                var id = Enter(site, kind, 52.5f);
                var info = Details(site, kind, id);
                Assert.Equal(w.SerialNo + kind, (string)info["SerialNo"]);
                Assert.Equal(52.5, (double)info[real], 3);
                Assert.Equal(1, (int)info["flowFlag"]);
                var list = site.Get(prefix + w.Work + "/50/1/ListByPage?result=1&isValid=1");
                Assert.Equal("合格", (string)list["data"].Single(r => (string)r["BasicInfoId"] == id)["Result"]);
                if (kind == "KS")
                    Assert.Equal(new[] { 1, 2, 3, 4 }, ManualDataWorks.Ok(site.Get(prefix + w.Work + "/" + id + "/DetailsData")).Select(d => (int)d["Grade"]));

                ManualDataWorks.Ok(site.Put(prefix + w.Work + "/" + id, Body(kind, w.SerialNo, 31.25f, 2)));
                info = Details(site, kind, id);
                Assert.Equal(31.25, (double)info[real], 3);
                Assert.Equal(2, (int)info["Result"]);
                Assert.DoesNotContain(site.Get(prefix + w.Work + "/50/1/ListByPage?result=1")["data"], r => (string)r["BasicInfoId"] == id);
                Assert.Equal(new[] { "编辑人工数据", "人工录入数据" }, ManualDataWorks.Ok(site.Get(prefix + w.Work + "/" + id + "/OperationLog")).Select(l => (string)l["oprationContent"]));

                ManualDataWorks.Ok(site.Delete(prefix + w.Work + "/" + id));
                Assert.DoesNotContain(site.Get(prefix + w.Work + "/50/1/ListByPage")["data"], r => (string)r["BasicInfoId"] == id);
                Answer(Raw(site, HttpMethod.Get, prefix + w.Work + "/" + id + details), HttpStatusCode.NotFound);
            }
        }

        [Theory]
        [InlineData("KS")]
        [InlineData("ED")]
        [InlineData("YS")]
        public void ReviewAndValidityMoveTheFlowState(string kind)
        {
            var (prefix, _, _) = Kind(kind);
            var reviewer = kind == "KS" ? "reviewName" : "ReviewName";
            using (var site = w.As(w.Tester))
            {
                var id = Enter(site, kind, 45f);
                var path = prefix + w.Work + "/" + id;
                ManualDataWorks.Ok(site.Send(Patch, path + "/Review", new { flowFlag = 2, message = "退回重测" }));
                var info = Details(site, kind, id);
                Assert.Equal(2, (int)info["flowFlag"]);
                Assert.Equal("试验员" + w.R, (string)info[reviewer]);
                Assert.Equal(0, (int)site.Get(prefix + w.Work + "/50/1/ListByPage?flowFlag=1")["data"].Count(r => (string)r["BasicInfoId"] == id));

                ManualDataWorks.Ok(site.Send(Patch, path + "/Review", new { flowFlag = 3, message = "复核通过" }));
                Assert.Equal(3, (int)Details(site, kind, id)["flowFlag"]);
                ManualDataWorks.Ok(site.Send(Patch, path + "/Review", new { flowFlag = 3, message = "再次通过" }));
                info = Details(site, kind, id);
                Assert.Equal(3, (int)info["flowFlag"]);
                Assert.Equal("复核通过", (string)info[kind == "KS" ? "reviewMessage" : "ReviewMessage"]);
                if (kind == "KS")
                    Assert.Equal(w.Stamp, Convert.FromBase64String((string)ManualDataWorks.Ok(site.Get(path + "/ResultData"))["reviewStamp"]));

                ManualDataWorks.Ok(site.Send(Patch, path + "/IsValid", new { isValid = 0, message = "仪器故障" }));
                info = Details(site, kind, id);
                Assert.Equal(0, (int)info["IsValid"]);
                Assert.Equal(1, (int)info["flowFlag"]);
                Assert.Null((string)info[reviewer]);
                Assert.Equal("无效", (string)site.Get(prefix + w.Work + "/50/1/ListByPage?isValid=0")["data"].Single(r => (string)r["BasicInfoId"] == id)["IsValid"]);
                Assert.Equal(new[] { "变更说明：仪器故障", "复核意见：再次通过", "复核意见：复核通过", "复核意见：退回重测", "人工录入数据" },
                    ManualDataWorks.Ok(site.Get(path + "/OperationLog")).Select(l => (string)l["oprationContent"]));

                Assert.Equal("未知数据状态", (string)Answer(Raw(site, Patch, path + "/Review", new { flowFlag = 5 }), HttpStatusCode.BadRequest)["message"]);
            }
        }

        [Fact]
        public void KsCurveImageAndScenePhotos()
        {
            using (var site = w.As(w.Tester))
            {
                var id = Enter(site, "KS", 215.5f);
                var png = Raw(site, HttpMethod.Get, "api/v1/KSData/" + w.Work + "/" + id + "/Image?width=600&height=400");
                Assert.Equal(HttpStatusCode.OK, png.StatusCode);
                using (var image = Image.FromStream(new MemoryStream(png.Content.ReadAsByteArrayAsync().Result)))
                    Assert.Equal(new Size(600, 400), image.Size);

                string hash;
                using (var form = new MultipartFormDataContent())
                {
                    form.Add(new ByteArrayContent(ManualDataWorks.Picture(800, 600, ImageFormat.Jpeg)), "file", "scene.jpg");
                    hash = (string)JArray.Parse(site.Http.PostAsync("api/v1/res", form).Result.Content.ReadAsStringAsync().Result)[0]["Item2"];
                }
                ManualDataWorks.Sql("INSERT INTO rsdata_ScenePhotos (fileId, fileClass, fileClassName, hash, serialNo, pileId, pileNo, gpsIsValid, longitude, latitude, comCode, createName, createTime) " +
                    "VALUES (@p0, 1, N'现场照片', @p1, @p2, @p3, N'DK1+000.15', 1, 116.3, 39.9, @p4, N'试验员', GETDATE())", Guid.NewGuid(), hash, w.SerialNo + "KS", Guid.Parse(id), "md" + w.R);
                var photo = ManualDataWorks.Ok(site.Get("api/v1/KSData/" + w.Work + "/" + id + "/ScenePhotos")).Single();
                Assert.Equal(hash, (string)photo["hash"]);
                Assert.Equal(39.9, (double)photo["latitude"], 3);

                var jpeg = Raw(site, HttpMethod.Get, "api/v1/KSData/" + id + "/" + hash + "/ScenePhoto?width=200&height=150");
                Assert.Equal("image/jpeg", jpeg.Content.Headers.ContentType.MediaType);
                using (var image = Image.FromStream(new MemoryStream(jpeg.Content.ReadAsByteArrayAsync().Result)))
                    Assert.Equal(new Size(200, 150), image.Size);
                Assert.Equal(HttpStatusCode.NotFound, Raw(site, HttpMethod.Get, "api/v1/KSData/" + id + "/" + new string('0', 32) + "/ScenePhoto").StatusCode);
            }
        }

        static string PdfText(HttpResponseMessage response)
        {
            var bytes = response.Content.ReadAsByteArrayAsync().Result;
            Assert.True(response.StatusCode == HttpStatusCode.OK, response.StatusCode + " " + Encoding.UTF8.GetString(bytes));
            Assert.Equal("application/pdf", response.Content.Headers.ContentType.MediaType);
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, bytes);
            using (var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout " + file + " -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 }))
            {
                var text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                File.Delete(file);
                return text;
            }
        }

        [Theory]
        [InlineData("KS")]
        [InlineData("ED")]
        [InlineData("YS")]
        public void PdfOfOneRecordAndOfSeveral(string kind)
        {
            var prefix = Kind(kind).prefix;
            using (var site = w.As(w.Tester))
            {
                var first = Enter(site, kind, 61.75f);
                var second = Enter(site, kind, 73.25f);
                var one = PdfText(Raw(site, HttpMethod.Get, prefix + w.Work + "/" + first + "/PdfDoc"));
                Assert.Contains(w.SerialNo + kind, one);
                Assert.Contains("61.75", one);
                var both = PdfText(Raw(site, HttpMethod.Post, prefix + w.Work + "/PdfDoc", new[] { first, second }));
                Assert.Contains("61.75", both);
                Assert.Contains("73.25", both);
                Assert.Equal(HttpStatusCode.BadRequest, Raw(site, HttpMethod.Post, prefix + w.Work + "/PdfDoc", "[]").StatusCode);
            }
        }

        [Fact]
        public void LedgersCountTheRecordsOfEachPlan()
        {
            string serialNo;
            using (var admin = new Site())
            {
                admin.Logon();
                serialNo = w.NewPlan(admin);
            }
            using (var site = w.As(w.Tester))
            {
                Enter(site, "KS", 215.5f, 1, serialNo);
                Enter(site, "KS", 150f, 2, serialNo);
                Enter(site, "YS", 0.97f, 1, serialNo);
                Enter(site, "ED", 52f, 2, serialNo);
                foreach (var (ledger, kind, design, qualified) in new[] { ("KSLedger", "KS", "≥190", 1), ("YSLedger", "YS", "≥0.95", 1), ("EDLedger", "ED", "≥40", 0) })
                {
                    Assert.Contains("BROWSE", ManualDataWorks.Ok(site.Get("api/v1/" + ledger + "/" + w.Work + "/Initialize"))["action"].Values<string>());
                    var row = ManualDataWorks.Ok(site.Get("api/v1/" + ledger + "/" + w.Work + "/TList")).Single(r => (string)r["serialNo"] == serialNo + kind);
                    Assert.Equal(kind == "KS" ? 2 : 1, (int)row["testNumber"]);
                    Assert.Equal(qualified, (int)row["qualified"]);
                    Assert.Equal(design, (string)row["design"]);
                    Assert.Equal("人工", (string)row["uploadMode"]);
                    Assert.Equal("DK001+000.1-DK001+000.3", (string)row["mileage"]);
                }
                var page = site.Get("api/v1/KSLedger/" + w.Work + "/10/1/ListByPage?serialNo=" + serialNo);
                Assert.Equal(1, (int)page["total"]);
                Assert.Equal(1, (int)page["data"][0]["unqualified"]);

                var records = site.Get("api/v1/KSData/" + w.Work + "/1/2/ListByPage?startMileage=1000");
                Assert.True((int)records["total"] >= 2);
                Assert.Single(records["data"]);
                Assert.Equal("/api/v1/KSData/" + w.Work + "/1/1/ListByPage?startMileage=1000", (string)records["prevPageUri"]);
            }
        }

        [Fact]
        public void RightsAndUploadGrantAreChecked()
        {
            using (var reader = w.As(w.Reader))
            {
                Assert.Equal(new[] { "BROWSE", "VIEW" }, ManualDataWorks.Ok(reader.Get("api/v1/KSData/" + w.Work + "/Initialize"))["action"].Values<string>().OrderBy(a => a));
                Assert.Equal(0, (int)reader.Get("api/v1/KSData/" + w.Work + "/10/1/ListByPage")["code"]);
                Answer(Raw(reader, HttpMethod.Post, "api/v1/KSData/" + w.Work, Body("KS", w.SerialNo, 200)), HttpStatusCode.Forbidden);
                Answer(Raw(reader, HttpMethod.Get, "api/v1/YSData/" + w.Work + "/10/1/ListByPage"), HttpStatusCode.Forbidden);
                Answer(Raw(reader, HttpMethod.Get, "api/v1/KSLedger/" + w.Work + "/TList"), HttpStatusCode.Forbidden);
                using (var tester = w.As(w.Tester))
                {
                    var id = Enter(tester, "KS", 200f);
                    Answer(Raw(reader, Patch, "api/v1/KSData/" + w.Work + "/" + id + "/Review", new { flowFlag = 3 }), HttpStatusCode.Forbidden);
                    Assert.Equal(HttpStatusCode.Forbidden, Raw(reader, HttpMethod.Get, "api/v1/KSData/" + w.Work + "/" + id + "/PdfDoc").StatusCode);
                    Answer(Raw(reader, HttpMethod.Delete, "api/v1/KSData/" + w.Work + "/" + id), HttpStatusCode.Forbidden);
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
            using (var site = w.As(w.Tester))
            {
                Assert.Equal("实测K值不能小于-1或等于0", (string)Answer(Raw(site, HttpMethod.Post, "api/v1/KSData/" + w.Work, Body("KS", w.SerialNo, 0)), HttpStatusCode.BadRequest)["message"]);
                Assert.Equal("检测方法错误", (string)Answer(Raw(site, HttpMethod.Post, "api/v1/KSData/" + w.Work, Body("KS", w.SerialNo, 200, 1, 5)), HttpStatusCode.BadRequest)["message"]);
                foreach (var kind in new[] { "KS", "ED", "YS" })
                {
                    Answer(Raw(site, HttpMethod.Post, Kind(kind).prefix + w.Work, Body(kind, w.SerialNo + "9", 50)), HttpStatusCode.NotFound);
                    Answer(Raw(site, HttpMethod.Get, Kind(kind).prefix + w.Work + "/" + Guid.NewGuid() + Kind(kind).details), HttpStatusCode.NotFound);
                }

                var id = Guid.NewGuid();
                ManualDataWorks.Sql("INSERT INTO rsdata_K3_BasicInfo (BasicInfoId, MachineId, SerialNo, PlanCode, TestType, TestWay, PointMileageFlag, PointMileage, Direction, Temperature, Humidity, TotalLayers, Layers, Position, " +
                    "TestHeight, FillingThickness, FillingStyle, FillingDiameter, KdjDesign, KdjReal, RecordCount, StartTime, IsTesting, GpsIsValid, GpsLongitude, GpsLatitude, Result, IsValid, CreatTime, ComCode, CreaterName, UpdateTime, LastRecordId) " +
                    "VALUES (@p0, 'K3-0007', @p1, @p2, 3, 1, 'DK', 1000180, N'右', 20, 40, 10, 2, N'基床表层', 12.5, 30, N'A组填料', 60, 190000, 230000, 0, GETDATE(), 0, 0, 0, 0, 1, 1, GETDATE(), @p3, 'K3', GETDATE(), 0)",
                    id, w.SerialNo + "KS", w.SerialNo, "md" + w.R);
                var info = Details(site, "KS", id.ToString());
                Assert.Equal(230, (double)info["KdjReal"], 3);
                Assert.Equal(0, (int)info["flowFlag"]);
                Assert.Equal("不能修改自动上传的数据", (string)site.Put("api/v1/KSData/" + w.Work + "/" + id, Body("KS", w.SerialNo, 100))["message"]);
                Assert.Equal("不能删除自动上传的数据", (string)site.Delete("api/v1/KSData/" + w.Work + "/" + id)["message"]);
                ManualDataWorks.Ok(site.Send(Patch, "api/v1/KSData/" + w.Work + "/" + id + "/Review", new { flowFlag = 3, message = "ok" }));
                Assert.Equal(3, (int)Details(site, "KS", id.ToString())["flowFlag"]);
            }
        }
    }
}

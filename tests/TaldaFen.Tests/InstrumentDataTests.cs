/*
 * Integration tests for the routes that show, edit, review and export instrument records: static
 * load records (JzData, DzData, FHData), dynamic pile records (DyData, GyData) and sonic records
 * (ScData), plus the ledgers built from them. InstrumentWorks is an xUnit class fixture, so it is
 * built once and shared by every test in InstrumentDataTests. Its constructor posts one bridge
 * work and one foundation work. Each test then posts its own plan through Plan, writes records
 * straight into the database with Jy, Dc or Sb, and calls the site's routes, checking result
 * codes, JSON tables, PNG images and downloaded files. Records are tied to a plan by its serial
 * number. Each record's machine id starts with the per-instance value t, so machineId filters find
 * only the records that test wrote.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    /// What the instrument records hang on, made through the program's routes: SG/JL/JC companies, a project with all
    /// seven sections, its SG/JL/JC departments, a bridge (Q) work and a foundation (D) work. Each test makes its own
    /// plans (their serial numbers tie the records to them) and puts the records into the Jy_/Dc_/Dy_/Sb_ tables as
    /// an instrument's upload does: the program has no route that writes them.
    /// </summary>
    public class InstrumentWorks : ProjectCompanies
    {
        /// <summary>
        /// Keys of the bridge (Q) and foundation (D) works as returned by Key on the post results.
        /// Project(bridge) picks one of them to build routes. Several tests expect a record of one
        /// work to be refused (-6, -4 or 404) when asked for under the other.
        /// </summary>
        public readonly string Q, D;

        /// <summary>
        /// Runs once for the whole test class because of IClassFixture, so both works, and every
        /// plan and record added later, are shared by all tests in InstrumentDataTests.
        /// </summary>
        public InstrumentWorks() : base("td", 6, null, "JC", "SG", "JL", "JS", "SJ", "JD", "ZX")
        {
            // Both works are posted within one site session, which is disposed before the
            // constructor returns. Later calls go through the Site each test opens.
            using (var site = Admin())
            {
                // Fields both work posts share. With merges each work's own fields (name, lc,
                // length or pile settings) over this object. lcFlag "DK" is why listed mileages
                // come back in the form "DK000+012.4".
                var work = new { xmId = Xm, address = "地址", bywCode = "0", lcFlag = "DK", jsb = Bd["JS"], sgb = Bd["SG"], jcb = Bd["JC"], jlb = Bd["JL"], jdb = Bd["JD"], sjb = Bd["SJ"], zxb = Bd["ZX"] };
                // The bridge work. Its key is what the Q-based routes (JzData, DyData, GyData,
                // ScData, the QList ledgers) are called with.
                Q = Key(site.Post("api/v1/QProject", With(work, new { projectName = "td桥" + R, lc = 12000, length = 500 })));
                // The foundation work. Its bzxs "正方形" and pileSpacing "1.5" differ from the plan's
                // pileLayout and pileSpacing, so the foundation ledger test can tell which source
                // a ledger column is taken from.
                D = Key(site.Post("api/v1/DProject", With(work, new { projectName = "td地" + R, lc = 22000, endlc = 23000, pileType = "CFG桩", bzxs = "正方形", pileLength = "12", pileDiameter = "0.5", pileSpacing = "1.5" })));
            }
        }

        /// <summary>A new plan of the Q work (JZKY, DY, GY, SC) or of the D work (DZ, FH, DY) with one pile; its serial number.</summary>
        public string Plan(Site site, bool bridge, string testMode, string pileNo = "1-1", string pileLoad = "5000")
        {
            // The single test pile of the plan. Only pileNo and pileLoad vary, so ledger tests can
            // set the design load ("4500", "6000", "300") and read it back as designLoad.
            var pile = new { pileNo, pileTopHeight = "10", pileBottomHeight = "-20", pileLength = "30", pileDiameter = "1.2", pileTong = "c30", pileLoad, constructDate = "2024-01-01", pileType = "钻孔桩" };
            // Bridge plans hang on the Q work and foundation plans on the D work. The testMode
            // passed in has to be one that kind of plan accepts.
            var project = bridge ? Q : D;
            // Route prefix for the plan kind, used for both the post and the listing that follows.
            var kind = bridge ? "QPlan" : "DPlan";
            // Key returns the new plan's id. Mileage 12400 is what the dynamic list and bridge
            // ledger tests expect as "DK000+012.4", and pierNo and pileLayout reappear in the
            // ledger rows.
            var plan = Key(site.Post("api/v1/" + kind + "/" + Xm + "/" + project, new { testWay = 1, mileage = 12400, pierNo = "3#墩", pileLayout = "梅花形", pileSpacing = "1.8", createDate = "2024-05-01", testMode, pileType = "钻孔桩", testPile = new[] { pile } }));
            // The post result does not give the serial number, so page 1 of the work's plans, 100
            // per page, is searched for the new planId. The plan must be among those 100 rows,
            // otherwise First throws InvalidOperationException.
            return (string)site.Get("api/v1/" + kind + "/" + Xm + "/" + project + "/100/1/ListByPage")["data"].First(p => (string)p["planId"] == plan)["serialNo"];
        }

        /// <summary>
        /// Builds one JSON body from two anonymous objects, for example the channel edit plus
        /// pileGrade and integrity in the dynamic result test.
        /// </summary>
        public static JObject With(object a, object b)
        {
            // JObject.FromObject serializes the public properties of the anonymous object into
            // JSON properties of the same names.
            var j = JObject.FromObject(a);
            // With the default merge settings, a property of b replaces the same-named property of
            // a, and properties only in b are added.
            j.Merge(JObject.FromObject(b));
            // The merged object is sent as a request body as is.
            return j;
        }

        /// <summary>A static load record (Jy_BasicInfo) with its readings (direction, grade, seconds, load kN, settlement mm) and a testing log entry.</summary>
        public static Guid Jy(string serial, string machine, byte ground, params (int direct, int grade, int seconds, float load, float s)[] rows)
        {
            // The new guid is written as BaseInfoId. The routes address the record by it, and the
            // detail and log inserts below use it to find the row again.
            var id = Guid.NewGuid();
            // BasicInfoId is not set by this insert, so the detail and log rows read it back
            // through BaseInfoId. MaxLoad is the largest reading load: 3000 for Readings, which
            // the detail test expects. RecordCount is the number of readings: 7 for Readings.
            // PileNo is always '1-1' and TestType 'JZKY', whatever plan the serial belongs to.
            Sql("INSERT INTO [dbo].[Jy_BasicInfo] ([MachineId],[SerialNo],[PileNo],[TestType],[IsGroundTest],[MaxLoad],[BoardArea],[StartTime],[SourceParam],[RecordCount],[GpsIsValid],[GpsLongitude],[GpsLatitude],[IsTesting],[CreateTime],[UpdateTime],[CreaterName],[BaseInfoId],[IsValid]) " +
                "VALUES (@p0,@p1,'1-1','JZKY',@p2,@p3,1,'2024-05-02 08:00:00','<Param />',@p4,1,116.3,39.9,0,'2024-05-02 12:00:00','2024-05-02 12:00:00','tester',@p5,1)", machine, serial, ground, rows.Max(r => r.load), (short)rows.Length, id);
            // Start of the sample clock, the same moment as the StartTime written above.
            var at = new DateTime(2024, 5, 2, 8, 0, 0);
            // One detail row per reading. The assignment inside the argument list moves 'at'
            // forward 15 minutes before each row, so seven readings are stamped 15 to 105 minutes
            // after the start. Loading and RealLoading both take the load, and S1, S2 and SAverage
            // all take the settlement. Direction and grade are cast to byte and seconds to short.
            foreach (var r in rows)
                Sql("INSERT INTO [dbo].[Jy_DetailsData] ([BasicInfoId],[SampleTime],[LoadDirect],[Grade],[SampleCount],[TimeCount],[Loading],[RealLoading],[RealPress],[S1],[S2],[SAverage],[CreateTime],[CreaterName]) " +
                    "SELECT [BasicInfoId],@p1,@p2,@p3,1,@p4,@p5,@p5,10,@p6,@p6,@p6,@p1,'tester' FROM [dbo].[Jy_BasicInfo] WHERE [BaseInfoId]=@p0", id, at = at.AddMinutes(15), (byte)r.direct, (byte)r.grade, (short)r.seconds, r.load, r.s);
            // The only log entry of the record. The TestingLogs check expects exactly this one,
            // with this EventInfo.
            Sql("INSERT INTO [dbo].[Jy_TestingLogInfo] ([BasicInfoId],[EventTime],[EventInfo],[CreateTime],[CreaterName]) SELECT [BasicInfoId],'2024-05-02 08:00:00',N'开始试验','2024-05-02 08:00:00','tester' FROM [dbo].[Jy_BasicInfo] WHERE [BaseInfoId]=@p0", id);
            // The returned guid is the id the routes take after the work key.
            return id;
        }

        /// <summary>Three load stages and one unload stage; settlements grow with the factor.</summary>
        public static (int, int, int, float, float)[] Readings(float factor) => new[] {
            (0, 1, 0, 1000f, 1.0f * factor), (0, 1, 1800, 1000f, 1.4f * factor), (0, 2, 0, 2000f, 2.2f * factor), (0, 2, 1800, 2000f, 2.9f * factor),
            (0, 3, 0, 3000f, 4.0f * factor), (0, 3, 1800, 3000f, 5.1f * factor), (1, 1, 600, 1000f, 3.5f * factor) };

        /// <summary>A dynamic pile record (Dc_BasicInfo, IsHighStrainTest high) with one channel of samples (little-endian floats, 50 µs apart).</summary>
        public static Guid Dc(string serial, string machine, byte high, float[] samples)
        {
            // Same guid scheme as Jy: the guid is BaseInfoId, and the channel insert finds
            // BasicInfoId through it.
            var id = Guid.NewGuid();
            // 'high' goes into IsHighStrainTest: 0 for records read through DyData and 1 for
            // GyData. The tests show a record with 0 is not found under GyData. PileNo is '1-1',
            // which the .sss file name carries.
            Sql("INSERT INTO [dbo].[Dc_BasicInfo] ([MachineId],[SerialNo],[PileNo],[TestTime],[PileLength],[PileDiameter],[PileVelocity],[ConcreteStrength],[GpsIsValid],[GpsLongitude],[GpsLatitude],[CreateTime],[CreaterName],[IsHighStrainTest],[BaseInfoId],[IsValid]) " +
                "VALUES (@p0,@p1,'1-1','2024-05-02 09:00:00',30,'1.2',3800,'C30',1,116.3,39.9,'2024-05-02 12:00:00','tester',@p2,@p3,1)", machine, serial, high, id);
            // One channel per record. SampleInterval is 50, SampleLength is the sample count cast
            // to short (over 32767 samples would wrap), and ChannelData is the raw float bytes.
            // The details route returns these bytes in base64, and tests compare them after
            // Convert.FromBase64String.
            Sql("INSERT INTO [dbo].[Dc_Channel] ([BasicInfoId],[SignalType],[SampleInterval],[SampleGain],[SampleLength],[SampleTime],[ChannelData],[CreateTime],[CreaterName],[HeadIndex],[LowFilter],[Amp],[AmpIndex],[DataVersion]) " +
                "SELECT [BasicInfoId],1,50,1,@p1,'2024-05-02 09:00:00',@p2,'2024-05-02 12:00:00','tester',10,0,1,0,1 FROM [dbo].[Dc_BasicInfo] WHERE [BaseInfoId]=@p0", id, (short)samples.Length, Floats(samples));
            // The guid is the id the DyData and GyData routes take.
            return id;
        }

        /// <summary>A sonic record (Sb_BasicInfo) with one section per wave set, each NodesCount waveforms of 32 floats.</summary>
        public static Guid Sb(string serial, string machine, params float[][] sections)
        {
            // The guid becomes BaseInfoId. The section inserts below take BasicInfoId from the row
            // it identifies.
            var id = Guid.NewGuid();
            // SectionCount is the number of wave sets cast to byte. The ScData document route is
            // expected to return as many Sections as were written here (2 in the sonic data test).
            Sql("INSERT INTO [dbo].[Sb_BasicInfo] ([MachineId],[SerialNo],[PileNo],[TestTime],[PileLength],[PileDiameter],[ConcreteStrength],[TubeCount],[SectionCount],[Step],[Angle],[GpsIsValid],[GpsLongitude],[GpsLatitude],[CreateTime],[CreaterName],[BaseInfoId],[IsValid]) " +
                "VALUES (@p0,@p1,'1-1','2024-05-02 11:00:00',30,'1.2','C30',3,@p2,100,0,1,116.3,39.9,'2024-05-02 12:00:00','tester',@p3,1)", machine, serial, (byte)sections.Length, id);
            // Sections are named "1-2", "1-3" and so on, from i + 2. NodesCount is the float count
            // divided by 32, with the remainder dropped: Wave(320) gives 10 waveforms and Wave(64)
            // gives 2. SectionData holds the raw float bytes.
            for (int i = 0; i < sections.Length; i++)
                Sql("INSERT INTO [dbo].[Sb_Section] ([BasicInfoId],[SectionName],[TestMode],[TubeDistance],[Step],[XcHeight],[ZeroTime],[SampleInterval],[SampleLength],[NodesCount],[DataVersion],[SectionData],[CreateTime],[CreaterName]) " +
                    "SELECT [BasicInfoId],@p1,0,800,100,0,5,0.8,32,@p2,1,@p3,'2024-05-02 12:00:00','tester' FROM [dbo].[Sb_BasicInfo] WHERE [BaseInfoId]=@p0", id, "1-" + (i + 2), (short)(sections[i].Length / 32), Floats(sections[i]));
            // The guid is the id both the work-based and the id-only ScData routes take.
            return id;
        }

        /// <summary>
        /// Samples of sin(i / 3 + phase). The same count and phase always give identical bytes,
        /// which lets tests compare stored and returned data. A different phase (1, 1.5 or 2)
        /// changes the samples enough that the drawn images differ by more than 100 pixels.
        /// </summary>
        public static float[] Wave(int count, double phase) => Enumerable.Range(0, count).Select(i => (float)Math.Sin(i / 3.0 + phase)).ToArray();

        /// <summary>
        /// Four bytes per float from BitConverter, in the machine's byte order, concatenated in
        /// order: 200 samples give 800 bytes.
        /// </summary>
        public static byte[] Floats(float[] values) => values.SelectMany(BitConverter.GetBytes).ToArray();
    }

    /// <summary>
    /// Static load (JzData, DzData, FHData), dynamic pile (DyData, GyData) and sonic (ScData) records and their
    /// ledgers, through the site.
    /// </summary>
    public class InstrumentDataTests : IClassFixture<InstrumentWorks>
    {
        /// <summary>
        /// The shared fixture with the two works, used to post plans.
        /// </summary>
        readonly InstrumentWorks w;
        /// <summary>
        /// Computed from Unique(8) once per test class instance, and xUnit makes a new instance for
        /// each test. Machine ids are prefixed with it so the assertions that expect exactly one
        /// listed row see only this test's records.
        /// </summary>
        readonly string t = Unique(8);
        /// <summary>
        /// xUnit passes in the single fixture instance it keeps for the class.
        /// </summary>
        public InstrumentDataTests(InstrumentWorks works) { w = works; }

        /// <summary>The controller, whether its plans are bridge ones, the plan's test mode and the record's IsGroundTest.</summary>
        public static IEnumerable<object[]> StaticLoad => new[] { new object[] { "JzData", true, "JZKY", (byte)0 }, new object[] { "DzData", false, "DZ", (byte)0 }, new object[] { "FHData", false, "FH", (byte)1 } };

        /// <summary>
        /// Work key under which records of a bridge or foundation plan are addressed.
        /// </summary>
        string Project(bool bridge) => bridge ? w.Q : w.D;

        /// <summary>
        /// Fetches a route that must answer with a PNG and decodes it so sizes and pixels can be
        /// compared.
        /// </summary>
        static Bitmap Png(Site site, string path)
        {
            // Raw gives the HTTP response itself rather than a parsed JSON body, so status and
            // headers can be checked.
            var response = site.Raw(HttpMethod.Get, path);
            // A failing route fails the test here instead of inside the Bitmap constructor.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // Only the media type is compared, so a charset or other parameter on the header would
            // not matter.
            Assert.Equal("image/png", response.Content.Headers.ContentType.MediaType);
            // .Result blocks until the body is read. The MemoryStream is left open, as
            // System.Drawing needs the stream for the bitmap's lifetime.
            return new Bitmap(new MemoryStream(response.Content.ReadAsByteArrayAsync().Result));
        }

        /// <summary>
        /// Counts the pixels whose colours differ between two images of the same size. Tests read
        /// more than 100 as "the drawing changed" and 0 as "the drawing is identical". A 480x640
        /// image has 307200 pixels.
        /// </summary>
        static int Differing(Bitmap a, Bitmap b)
        {
            // Different sizes fail the assertion before the pixel loop, which would otherwise read
            // past the smaller image.
            Assert.Equal(a.Size, b.Size);
            // Running count of differing pixels.
            var n = 0;
            // Each pixel is compared once with GetPixel. This is slow but exact, including alpha.
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) n++;
            // 0 only when every pixel matches.
            return n;
        }

        /// <summary>
        /// Runs once for each StaticLoad row: bridge JzData, foundation DzData and foundation
        /// FHData with IsGroundTest 1.
        /// </summary>
        [Theory, MemberData(nameof(StaticLoad))]
        public void StaticLoadRecordsAreListedSearchedAndShown(string c, bool bridge, string mode, byte ground)
        {
            // Each test opens its own site session and disposes it at the end.
            using (var site = new Site())
            {
                // Logon with no arguments is used before every route call below, and routes later
                // refuse with code -4 for an account without grants.
                site.Logon();
                // A fresh plan per test, so its serial number belongs to this test's records only.
                var serial = w.Plan(site, bridge, mode);
                // Work key the controller routes for this row are called with.
                var p = Project(bridge);
                // Two records on the same plan, told apart by machine id. The B record has twice
                // the settlements.
                var a = InstrumentWorks.Jy(serial, "A" + t, ground, InstrumentWorks.Readings(1));
                // Only the B record matches the machineId filter below.
                var b = InstrumentWorks.Jy(serial, "B" + t, ground, InstrumentWorks.Readings(2));
                // Initialize must answer code 0 before the listing is checked.
                Assert.Equal(0, (int)site.Get("api/v1/" + c + "/" + p + "/Initialize")["code"]);

                // The segments are page size then page number: one row per page, page 2. With a
                // single match, total is still 1 but page 2 holds no rows.
                var page = site.Get("api/v1/" + c + "/" + p + "/1/2/ListByPage?machineId=B" + t);
                Assert.Equal(1, (int)page["total"]);
                Assert.Empty(page["data"]);
                // Page 1 with one row per page returns the single match.
                page = site.Get("api/v1/" + c + "/" + p + "/1/1/ListByPage?machineId=B" + t);
                // The listed row carries the record's BaseInfoId, its serial number and IsValid 1
                // as written by Jy.
                Assert.Equal(b.ToString(), (string)page["data"][0]["BaseInfoId"]);
                Assert.Equal(serial, (string)page["data"][0]["SerialNo"]);
                Assert.Equal(1, (int)page["data"][0]["IsValid"]);

                // Detail of record A. MaxLoad comes back as the 3000 that Jy computed from the
                // readings.
                var info = Ok(site.Get("api/v1/" + c + "/" + p + "/" + a));
                Assert.Equal("A" + t, (string)info["MachineId"]);
                Assert.Equal(3000, (float)info["MaxLoad"]);
                // An id with no record gives code -6 rather than an HTTP error.
                Assert.Equal(-6, (int)site.Get("api/v1/" + c + "/" + p + "/" + Guid.NewGuid())["code"]);
            }
        }

        /// <summary>
        /// Same three controllers as the listing test.
        /// </summary>
        [Theory, MemberData(nameof(StaticLoad))]
        public void StaticLoadCurvesFollowTheReadings(string c, bool bridge, string mode, byte ground)
        {
            using (var site = new Site())
            {
                site.Logon();
                var serial = w.Plan(site, bridge, mode);
                var p = Project(bridge);
                // Settlement factors 1 and 3 give curves of one shape but different scale, so
                // every curve image must change.
                var a = InstrumentWorks.Jy(serial, "A" + t, ground, InstrumentWorks.Readings(1));
                var b = InstrumentWorks.Jy(serial, "B" + t, ground, InstrumentWorks.Readings(3));
                // The three curve routes: qs, slgt and slgq.
                foreach (var curve in new[] { "qs", "slgt", "slgq" })
                {
                    // Without size parameters a curve is 480 wide by 640 high.
                    var imageA = Png(site, "api/v1/" + c + "/" + p + "/" + a + "/" + curve);
                    Assert.Equal(new Size(480, 640), imageA.Size);
                    // The curve name is the failure message, so a failing case names its curve.
                    Assert.True(Differing(imageA, Png(site, "api/v1/" + c + "/" + p + "/" + b + "/" + curve)) > 100, curve);
                    // imageWidth and imageHeight set the PNG size: 300 by 200 here.
                    Assert.Equal(new Size(300, 200), Png(site, "api/v1/" + c + "/" + p + "/" + a + "/" + curve + "?imageWidth=300&imageHeight=200").Size);
                }
                // An unknown record gives HTTP 404 on an image route, unlike the -6 code of the
                // JSON routes.
                Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, "api/v1/" + c + "/" + p + "/" + Guid.NewGuid() + "/qs").StatusCode);
            }
        }

        [Theory, MemberData(nameof(StaticLoad))]
        public void StaticLoadTablesAndTestingLogShowTheReadings(string c, bool bridge, string mode, byte ground)
        {
            using (var site = new Site())
            {
                site.Logon();
                var p = Project(bridge);
                // Factor 1 readings. The expected numbers below are traced from Readings(1).
                var a = InstrumentWorks.Jy(w.Plan(site, bridge, mode), "A" + t, ground, InstrumentWorks.Readings(1));
                // Route prefix of this record. Every table is a segment after it.
                var root = "api/v1/" + c + "/" + p + "/" + a + "/";
                // Gather rows are the last reading of each stage: grades 1 to 3 loading end at
                // 1.4, 2.9 and 5.1, and the unloading reading gives 3.5. Values are rounded to 2
                // places because they are stored as float.
                var gather = Ok(site.Get(root + "GatherTable"));
                Assert.Equal(new[] { 1.4, 2.9, 5.1, 3.5 }, gather.Select(r => Math.Round((double)r["累计沉降(mm)"], 2)));
                Assert.Equal(new[] { "加载", "加载", "加载", "卸载" }, gather.Select(r => (string)r["方向"]));
                // Six loading readings (two per grade), the one unloading reading, and all seven
                // in the source table.
                Assert.Equal(6, Ok(site.Get(root + "LoadTable")).Count());
                Assert.Single(Ok(site.Get(root + "UnloadTable")));
                Assert.Equal(7, Ok(site.Get(root + "SourceTable")).Count());
                // Row 1 is the second reading, taken 1800 s into grade 1, which shows as 30.0
                // minutes.
                Assert.Equal(30.0, (double)Ok(site.Get(root + "ChangeTable"))[1]["历时(min)"]);
                // One call returns tables and images together. The gather table has the same four
                // rows.
                var all = Ok(site.Get(root + "ImageAndTable"));
                Assert.Equal(4, all["GatherTable"].Count());
                // The image is sent as base64 text. PNG data in base64 starts with iVBOR because
                // of the PNG signature.
                Assert.StartsWith("iVBOR", (string)all["QsImage"]);
                // Single matches the one log row Jy inserts.
                Assert.Equal("开始试验", (string)Ok(site.Get(root + "TestingLogs")).Single()["EventInfo"]);
            }
        }

        [Theory, MemberData(nameof(StaticLoad))]
        public void StaticLoadJyFileCarriesTheRecord(string c, bool bridge, string mode, byte ground)
        {
            using (var site = new Site())
            {
                site.Logon();
                var serial = w.Plan(site, bridge, mode);
                var a = InstrumentWorks.Jy(serial, "A" + t, ground, InstrumentWorks.Readings(1));
                // The JYData route returns the record as a text file.
                var response = site.Raw(HttpMethod.Get, "api/v1/" + c + "/" + Project(bridge) + "/" + a + "/JYData");
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                // The file is named after the record guid with a .jy extension. Trim removes the
                // quotes a Content-Disposition file name can carry.
                Assert.Equal(a + ".jy", response.Content.Headers.ContentDisposition.FileName.Trim('"'));
                var text = response.Content.ReadAsStringAsync().Result;
                // The file carries the plan's serial number as a SerialNo= line.
                Assert.Contains("SerialNo=" + serial, text);
                Assert.Contains("[Details:table]", text);
                // Seven lines contain ",tester,", as many as the readings Jy wrote.
                Assert.Equal(7, text.Split('\n').Count(l => l.Contains(",tester,")));
            }
        }

        [Theory, MemberData(nameof(StaticLoad))]
        public void StaticLoadValidityAndReviewMoveTheFlowAndShowInHistory(string c, bool bridge, string mode, byte ground)
        {
            using (var site = new Site())
            {
                site.Logon();
                var p = Project(bridge);
                // Machine ids starting with "V" plus t let the list filter below find only this
                // record.
                var a = InstrumentWorks.Jy(w.Plan(site, bridge, mode), "V" + t, ground, InstrumentWorks.Readings(1));
                var root = "api/v1/" + c + "/" + p + "/" + a;
                // Marking a record invalid also sets FlowFlag to 1. The list must find it with
                // both filters together.
                Assert.Equal(0, (int)site.Send(Patch, root + "/IsValid", new { isValid = 0, message = "表坏" })["code"]);
                var listed = site.Get("api/v1/" + c + "/" + p + "/10/1/ListByPage?isValid=0&flowFlag=1&machineId=V" + t)["data"].Single();
                Assert.Equal(0, (int)listed["IsValid"]);
                Assert.Equal(1, (int)listed["FlowFlag"]);

                // A review with flowFlag 3 is accepted from flow 1, and Result reports its message
                // and a reviewer name.
                Assert.Equal(0, (int)site.Send(Patch, root + "/Review", new { flowFlag = 3, message = "同意" })["code"]);
                var result = Ok(site.Get(root + "/Result"));
                Assert.Equal(3, (int)result["flowFlag"]);
                Assert.Equal("同意", (string)result["reviewMessage"]);
                Assert.False(string.IsNullOrEmpty((string)result["reviewName"]));

                // OperationLog is ordered newest first: the review entry comes before the validity
                // change, each built from its message.
                var history = Ok(site.Get("api/v1/" + c + "/" + p + "/" + a + "/OperationLog"));
                Assert.Equal(new[] { "复核意见：同意", "变更说明：表坏" }, history.Select(h => (string)h["oprationContent"]));
            }
        }

        [Theory, MemberData(nameof(StaticLoad))]
        public void StaticLoadResultCopyIsEditedApartFromTheReadings(string c, bool bridge, string mode, byte ground)
        {
            using (var site = new Site())
            {
                site.Logon();
                var p = Project(bridge);
                // "R" plus t keeps the result filter count below to this record.
                var a = InstrumentWorks.Jy(w.Plan(site, bridge, mode), "R" + t, ground, InstrumentWorks.Readings(1));
                var root = "api/v1/" + c + "/" + p + "/" + a + "/";
                // The Result* routes work on a copy of the readings, which is made with seven
                // rows.
                var copy = Ok(site.Get(root + "ResultLiteSourceTable"));
                Assert.Equal(7, copy.Count());
                // A second read returns seven rows again, so reading the copy does not add rows.
                Assert.Equal(7, Ok(site.Get(root + "ResultLiteSourceTable")).Count());
                // Result image before the edit, compared after it.
                var before = Png(site, root + "ResultQsImage");

                // Row 5 of the copy is the 1800 s reading of grade 3, whose settlement is 5.1.
                var row = copy[5];
                // The edit sets all three settlements of that copied row to 9, through its Id.
                Assert.Equal(0, (int)site.Put(root + "ResultGatherTable", new { Id = (int)row["Id"], S1 = 9f, S2 = 9f, SAverage = 9f })["code"]);
                // The result gather table's grade 3 row shows the edited 9, while the plain gather
                // table still shows 5.1, so the readings themselves are untouched.
                Assert.Equal(9.0, (double)Ok(site.Get(root + "ResultGatherTable"))[2]["累计沉降(mm)"]);
                Assert.Equal(5.1, Math.Round((double)Ok(site.Get(root + "GatherTable"))[2]["累计沉降(mm)"], 2));
                // The result curve is drawn from the edited copy, so it differs from the image
                // taken before.
                Assert.True(Differing(before, Png(site, root + "ResultQsImage")) > 100);
                // Result images are served with a file name: slgt.png for the slgt curve.
                Assert.Equal("slgt.png", site.Raw(HttpMethod.Get, root + "ResultSlgtImage").Content.Headers.ContentDisposition.FileName.Trim('"'));
                // Id 0 matches no copied row and gives -6.
                Assert.Equal(-6, (int)site.Put(root + "ResultGatherTable", new { Id = 0, SAverage = 1f })["code"]);

                // Saving a result stores grade, value and conclusion and sets FlowFlag to 1.
                Assert.Equal(0, (int)site.Put(root + "Result", new { pileGrade = 1, realValue = 3000f, result = "满足设计要求" })["code"]);
                var result = Ok(site.Get(root + "Result"));
                Assert.Equal(1, (int)result["pileGrade"]);
                Assert.Equal(3000, (float)result["realValue"]);
                Assert.Equal("满足设计要求", (string)result["result"]);
                Assert.Equal(1, (int)result["flowFlag"]);
                // result=1 filters the list by pile grade. Only this record has grade 1 with this
                // machine id.
                Assert.Equal(1, (int)site.Get("api/v1/" + c + "/" + p + "/10/1/ListByPage?result=1&machineId=R" + t)["total"]);
            }
        }

        [Fact]
        public void ReviewFollowsTheTestDataWorkflow()
        {
            using (var site = new Site())
            {
                site.Logon();
                // Bridge JzData record addressed through JzData routes under the Q work.
                var a = InstrumentWorks.Jy(w.Plan(site, true, "JZKY"), "W" + t, 0, InstrumentWorks.Readings(1));
                var root = "api/v1/JzData/" + w.Q + "/" + a;
                // Re-reads the record's result so each step's effect on flowFlag and the reviewer
                // shows.
                Func<JToken> state = () => Ok(site.Get(root + "/Result"));

                // From flow 0, a review setting flowFlag 1 is refused with -13 and leaves the flow
                // unchanged.
                var refused = site.Send(Patch, root + "/Review", new { flowFlag = 1, message = "x" });
                Assert.Equal(-13, (int)refused["code"]);
                Assert.Equal(0, (int)state()["flowFlag"]);

                // flowFlag 2 is accepted straight from 0.
                site.Send(Patch, root + "/Review", new { flowFlag = 2, message = "重做" });
                Assert.Equal(2, (int)state()["flowFlag"]);
                // A validity change sends a reviewed record back to flow 1 and clears the reviewer
                // name.
                site.Send(Patch, root + "/IsValid", new { isValid = 0, message = "改" });
                Assert.Equal(1, (int)state()["flowFlag"]);
                Assert.Null((string)state()["reviewName"]);
                // Two approvals in a row: the second leaves the first message in place.
                site.Send(Patch, root + "/Review", new { flowFlag = 3, message = "通过" });
                site.Send(Patch, root + "/Review", new { flowFlag = 3, message = "再次" });
                Assert.Equal(3, (int)state()["flowFlag"]);
                Assert.Equal("通过", (string)state()["reviewMessage"]);

                // the same validity again changes nothing and writes no history
                site.Send(Patch, root + "/IsValid", new { isValid = 0, message = "同" });
                Assert.Equal(3, (int)state()["flowFlag"]);
                Assert.DoesNotContain(Ok(site.Get(root + "/OperationLog")), h => (string)h["oprationContent"] == "变更说明：同");
            }
        }

        [Fact]
        public void DynamicRecordsAreListedWithTheirDetails()
        {
            using (var site = new Site())
            {
                site.Logon();
                // A low strain record (IsHighStrainTest 0) with 200 samples, and below a high
                // strain one (1) with 100 samples.
                var dy = InstrumentWorks.Dc(w.Plan(site, true, "DY"), "Y" + t, 0, InstrumentWorks.Wave(200, 0));
                var gy = InstrumentWorks.Dc(w.Plan(site, true, "GY"), "G" + t, 1, InstrumentWorks.Wave(100, 0));
                // The same checks run for both controllers. The machine letter picks the record
                // and its expected sample count.
                foreach (var (c, id, machine) in new[] { ("DyData", dy, "Y"), ("GyData", gy, "G") })
                {
                    // Initialize answers code 0 for both controllers.
                    Assert.Equal(0, (int)site.Get("api/v1/" + c + "/" + w.Q + "/Initialize")["code"]);
                    var page = site.Get("api/v1/" + c + "/" + w.Q + "/10/1/ListByPage?machineId=" + machine + t);
                    // These list rows use camel-case names (baseInfoId, mileage), unlike the
                    // static load list.
                    Assert.Equal(id.ToString(), (string)page["data"].Single()["baseInfoId"]);
                    // The plan's mileage 12400 under lcFlag "DK" is listed as "DK000+012.4".
                    Assert.Equal("DK000+012.4", (string)page["data"][0]["mileage"]);
                    // The details route returns a JSON document as a string, which is parsed again
                    // here.
                    var details = JObject.Parse((string)Ok(site.Get("api/v1/" + c + "/" + w.Q + "/" + id)));
                    Assert.Equal(machine + t, (string)details["BasicInfo"][0]["MachineId"]);
                    // Stored channel bytes come back unchanged, as base64.
                    Assert.Equal(InstrumentWorks.Floats(InstrumentWorks.Wave(machine == "Y" ? 200 : 100, 0)), Convert.FromBase64String((string)details["Channels"][0]["ChannelData"]));
                    // A new record is valid and at flow 0.
                    var review = Ok(site.Get("api/v1/" + c + "/" + w.Q + "/" + id + "/ReviewInfo"));
                    Assert.Equal(1, (int)review["isValid"]);
                    Assert.Equal(0, (int)review["flowFlag"]);
                    // the record of the bridge work is not reached under the foundation work
                    Assert.Equal(-6, (int)site.Get("api/v1/" + c + "/" + w.D + "/" + id)["code"]);
                }
                // a low strain record is not a high strain one
                Assert.Equal(-6, (int)site.Get("api/v1/GyData/" + w.Q + "/" + dy + "/ReviewInfo")["code"]);
            }
        }

        [Fact]
        public void DynamicCurveImageFollowsTheSamplesAndTheChannelSettings()
        {
            using (var site = new Site())
            {
                site.Logon();
                // Both records share one plan and machine id and differ only in phase, so any
                // image difference comes from the samples.
                var serial = w.Plan(site, true, "DY");
                var a = InstrumentWorks.Dc(serial, "Y" + t, 0, InstrumentWorks.Wave(200, 0));
                var b = InstrumentWorks.Dc(serial, "Y" + t, 0, InstrumentWorks.Wave(200, 1.5));
                var root = "api/v1/DyData/" + w.Q + "/";
                // The default curve is 640 wide by 320 high.
                var processed = Png(site, root + a + "/CurveImage");
                Assert.Equal(new Size(640, 320), processed.Size);
                Assert.True(Differing(processed, Png(site, root + b + "/CurveImage")) > 100);
                // curveType=1 draws the source signal, which must differ from the default curve.
                var source = Png(site, root + a + "/CurveImage?curveType=1");
                Assert.True(Differing(processed, source) > 100);
                Assert.Equal(new Size(300, 150), Png(site, root + a + "/CurveImage?imageWidth=300&imageHeight=150").Size);

                // Id of the record's only channel, needed by the channel edit.
                var channel = (int)JObject.Parse((string)Ok(site.Get(root + a)))["Channels"][0]["Id"];
                // Changing head index, filter, amplification and pile settings must redraw the
                // default curve.
                Assert.Equal(0, (int)site.Put(root + a + "/Channel", new { channelId = channel, headIndex = 20, lowFilter = 200, amp = 4f, ampIndex = 60, pileLength = 25f, velocity = 3600, pileDefect1 = 8f })["code"]);
                Assert.True(Differing(processed, Png(site, root + a + "/CurveImage")) > 100);
                // The source curve ignores these settings: the redrawn source image matches pixel
                // for pixel.
                Assert.Equal(0, Differing(source, Png(site, root + a + "/CurveImage?curveType=1")));
            }
        }

        [Fact]
        public void DynamicSssFileCarriesTheRecord()
        {
            using (var site = new Site())
            {
                site.Logon();
                // Run once for each dynamic controller, with the matching plan mode and strain
                // flag.
                foreach (var (c, mode, high) in new[] { ("DyData", "DY", (byte)0), ("GyData", "GY", (byte)1) })
                {
                    var serial = w.Plan(site, true, mode);
                    var id = InstrumentWorks.Dc(serial, "S" + t, high, InstrumentWorks.Wave(50, 0));
                    // The SSSData route returns the record as a text file.
                    var response = site.Raw(HttpMethod.Get, "api/v1/" + c + "/" + w.Q + "/" + id + "/SSSData");
                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                    // The file name is the serial number plus the record's PileNo '1-1' and .sss.
                    Assert.Equal(serial + "-1-1.sss", response.Content.Headers.ContentDisposition.FileName.Trim('"'));
                    var text = response.Content.ReadAsStringAsync().Result;
                    Assert.Contains("SerialNo=" + serial, text);
                    // The samples appear in the file as base64 of the raw float bytes.
                    Assert.Contains(Convert.ToBase64String(InstrumentWorks.Floats(InstrumentWorks.Wave(50, 0))), text);
                    // Under the foundation work the bridge record's file is HTTP 404.
                    Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, "api/v1/" + c + "/" + w.D + "/" + id + "/SSSData").StatusCode);
                }
            }
        }

        [Fact]
        public void DynamicChannelAndResultEditsAreStored()
        {
            using (var site = new Site())
            {
                site.Logon();
                var dy = InstrumentWorks.Dc(w.Plan(site, true, "DY"), "E" + t, 0, InstrumentWorks.Wave(200, 0));
                var root = "api/v1/DyData/" + w.Q + "/" + dy;
                // Id of the record's only channel, used in the edit and by the result below.
                var channel = (int)JObject.Parse((string)Ok(site.Get(root)))["Channels"][0]["Id"];
                // The same settings are reused as the base of the result body through With.
                var edit = new { channelId = channel, headIndex = 12, lowFilter = 100, amp = 3f, ampIndex = 50, pileLength = 29f, velocity = 3900, pileDefect1 = 12.5f };
                Assert.Equal(0, (int)site.Put(root + "/Channel", edit)["code"]);
                // A channel edit updates the review's pileLength but does not move the flow from
                // 0.
                var review = Ok(site.Get(root + "/ReviewInfo"));
                Assert.Equal(29, (float)review["pileLength"]);
                Assert.Equal(0, (int)review["flowFlag"]);
                var stored = JObject.Parse((string)Ok(site.Get(root)))["Channels"][0];
                // HeadIndex and LowFilter are stored on the channel itself.
                Assert.Equal(12, (int)stored["HeadIndex"]);
                Assert.Equal(100, (int)stored["LowFilter"]);
                // A channel id matching no channel gives -6.
                Assert.Equal(-6, (int)site.Put(root + "/Channel", new { channelId = channel + 100000 })["code"]);

                // The result body is the channel edit plus grade and integrity. Saving it sets
                // flow 1 and records the channel id.
                Assert.Equal(0, (int)site.Put(root + "/Result", InstrumentWorks.With(edit, new { pileGrade = 2, integrity = "轻微缺陷" }))["code"]);
                review = Ok(site.Get(root + "/ReviewInfo"));
                Assert.Equal(2, (int)review["pileGrade"]);
                Assert.Equal("轻微缺陷", (string)review["integrity"]);
                Assert.Equal(channel, (int)review["channelId"]);
                Assert.Equal(1, (int)review["flowFlag"]);
                // result=2 filters by pile grade: only this record matches.
                Assert.Equal(1, (int)site.Get("api/v1/DyData/" + w.Q + "/10/1/ListByPage?result=2&machineId=E" + t)["total"]);

                // A high strain record on its own bridge plan.
                var gy = InstrumentWorks.Dc(w.Plan(site, true, "GY"), "E" + t, 1, InstrumentWorks.Wave(100, 0));
                // Under the foundation work the result is refused with -6.
                Assert.Equal(-6, (int)site.Put("api/v1/GyData/" + w.D + "/" + gy + "/Result", new { pileGrade = 4, realValue = 1f, result = "x" })["code"]);
                // High strain results take a value and a conclusion instead of integrity, and also
                // set flow 1.
                Assert.Equal(0, (int)site.Put("api/v1/GyData/" + w.Q + "/" + gy + "/Result", new { pileGrade = 1, realValue = 6000f, result = "承载力满足" })["code"]);
                review = Ok(site.Get("api/v1/GyData/" + w.Q + "/" + gy + "/ReviewInfo"));
                Assert.Equal(6000, (float)review["realValue"]);
                Assert.Equal("承载力满足", (string)review["result"]);
                Assert.Equal(1, (int)review["flowFlag"]);
            }
        }

        /// <summary>
        /// Controller and plan mode for each pile record kind. SC plans get sonic records from Sb,
        /// the others dynamic records from Dc.
        /// </summary>
        public static IEnumerable<object[]> Pile => new[] { new object[] { "DyData", "DY" }, new object[] { "GyData", "GY" }, new object[] { "ScData", "SC" } };

        [Theory, MemberData(nameof(Pile))]
        public void PileValidityAndReviewMoveTheFlowAndShowInHistory(string c, string mode)
        {
            using (var site = new Site())
            {
                site.Logon();
                var serial = w.Plan(site, true, mode);
                // SC gets a sonic record with one section of 64 floats. GY gets a high strain
                // record and DY a low strain one.
                var id = mode == "SC" ? InstrumentWorks.Sb(serial, "V" + t, InstrumentWorks.Wave(64, 0)) : InstrumentWorks.Dc(serial, "V" + t, (byte)(mode == "GY" ? 1 : 0), InstrumentWorks.Wave(50, 0));
                var root = "api/v1/" + c + "/" + w.Q + "/" + id;
                // The validity route under the wrong work is refused with -6.
                Assert.Equal(-6, (int)site.Send(Patch, "api/v1/" + c + "/" + w.D + "/" + id + "/IsValid", new { isValid = 0, message = "x" })["code"]);
                // Review to flow 2 is accepted straight from 0 and keeps its message.
                Assert.Equal(0, (int)site.Send(Patch, root + "/Review", new { flowFlag = 2, message = "重测" })["code"]);
                var review = Ok(site.Get(root + "/ReviewInfo"));
                Assert.Equal(2, (int)review["flowFlag"]);
                Assert.Equal("重测", (string)review["message"]);
                // Invalidating then sets flow 1 and clears the reviewer, as for static load
                // records.
                Assert.Equal(0, (int)site.Send(Patch, root + "/IsValid", new { isValid = 0, message = "信号差" })["code"]);
                review = Ok(site.Get(root + "/ReviewInfo"));
                Assert.Equal(0, (int)review["isValid"]);
                Assert.Equal(1, (int)review["flowFlag"]);
                Assert.Null((string)review["reviewName"]);
                Assert.Equal(1, (int)site.Get("api/v1/" + c + "/" + w.Q + "/10/1/ListByPage?isValid=0&flowFlag=1&machineId=V" + t)["total"]);
                var history = Ok(site.Get(root + "/OperationLog"));
                // History is newest first: the validity change, then the review.
                Assert.Equal(new[] { "变更说明：信号差", "复核意见：重测" }, history.Select(h => (string)h["oprationContent"]));
                // The log under the wrong work answers -4, not -6.
                Assert.Equal(-4, (int)site.Get("api/v1/" + c + "/" + w.D + "/" + id + "/OperationLog")["code"]);
                // flowFlag 0 is not a review the route accepts: -13.
                Assert.Equal(-13, (int)site.Send(Patch, root + "/Review", new { flowFlag = 0 })["code"]);
            }
        }

        [Fact]
        public void SonicRecordsShowBaseAndSectionData()
        {
            using (var site = new Site())
            {
                site.Logon();
                var serial = w.Plan(site, true, "SC");
                // Two sections from phases 0 and 2, stored as "1-2" and "1-3" with 10 waveforms
                // each.
                var id = InstrumentWorks.Sb(serial, "C" + t, InstrumentWorks.Wave(320, 0), InstrumentWorks.Wave(320, 2));
                // Initialize answers code 0 before listing.
                Assert.Equal(0, (int)site.Get("api/v1/ScData/" + w.Q + "/Initialize")["code"]);
                var page = site.Get("api/v1/ScData/" + w.Q + "/10/1/ListByPage?machineId=C" + t);
                Assert.Equal(id.ToString(), (string)page["data"].Single()["baseInfoId"]);
                // BaseData and SectionData take the record id with no work segment.
                Assert.Equal(serial, (string)Ok(site.Get("api/v1/ScData/" + id + "/BaseData"))["SerialNo"]);
                // Sections are sorted by Id so the order they were inserted in can be checked.
                var sections = Ok(site.Get("api/v1/ScData/" + id + "/SectionData")).OrderBy(s => (int)s["Id"]).ToList();
                Assert.Equal(new[] { "1-2", "1-3" }, sections.Select(s => (string)s["SectionName"]));
                // The second section's bytes come back unchanged, as base64.
                Assert.Equal(InstrumentWorks.Floats(InstrumentWorks.Wave(320, 2)), Convert.FromBase64String((string)sections[1]["SectionData"]));
                // The work-based details route returns a JSON document string whose Sections list
                // has both sections.
                var doc = JObject.Parse((string)Ok(site.Get("api/v1/ScData/" + w.Q + "/" + id)));
                Assert.Equal(2, doc["Sections"].Count());
                // An unknown record id gives -6 on SectionData.
                Assert.Equal(-6, (int)site.Get("api/v1/ScData/" + Guid.NewGuid() + "/SectionData")["code"]);
            }
        }

        [Fact]
        public void SonicWaveImagesFollowEachSection()
        {
            using (var site = new Site())
            {
                site.Logon();
                // Sections of different phase, so their images must differ.
                var id = InstrumentWorks.Sb(w.Plan(site, true, "SC"), "C" + t, InstrumentWorks.Wave(320, 0), InstrumentWorks.Wave(320, 2));
                var root = "api/v1/ScData/" + w.Q + "/" + id + "/";
                // Both image kinds take the section index (0, 1) as a route segment.
                foreach (var image in new[] { "WaveTrain", "WaveStriograph" })
                {
                    var first = Png(site, root + "0/" + image);
                    // Default sonic images are 480 wide by 640 high.
                    Assert.Equal(new Size(480, 640), first.Size);
                    Assert.True(Differing(first, Png(site, root + "1/" + image)) > 100, image);
                    // Index 2 is past the two sections: HTTP 404.
                    Assert.Equal(HttpStatusCode.NotFound, site.Raw(HttpMethod.Get, root + "2/" + image).StatusCode);
                }
            }
        }

        [Fact]
        public void SonicSbeFileCarriesTheRecord()
        {
            using (var site = new Site())
            {
                site.Logon();
                var serial = w.Plan(site, true, "SC");
                // One section of 64 floats, two waveforms.
                var id = InstrumentWorks.Sb(serial, "C" + t, InstrumentWorks.Wave(64, 0));
                var response = site.Raw(HttpMethod.Get, "api/v1/ScData/" + w.Q + "/" + id + "/SBEData");
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                // The file name is the serial number, "SC", the record's PileNo '1-1' and .sbe.
                Assert.Equal(serial + "-SC-1-1.sbe", response.Content.Headers.ContentDisposition.FileName.Trim('"'));
                var text = response.Content.ReadAsStringAsync().Result;
                Assert.Contains("[Sections:table]", text);
                // The section data appears in the file as base64 of the raw float bytes.
                Assert.Contains(Convert.ToBase64String(InstrumentWorks.Floats(InstrumentWorks.Wave(64, 0))), text);
            }
        }

        [Fact]
        public void SonicSectionDataAndResultEditsAreStored()
        {
            using (var site = new Site())
            {
                site.Logon();
                var id = InstrumentWorks.Sb(w.Plan(site, true, "SC"), "E" + t, InstrumentWorks.Wave(320, 0));
                var root = "api/v1/ScData/" + w.Q + "/" + id;
                // Id of the only section, which the edit and the history entry refer to.
                var section = (int)Ok(site.Get("api/v1/ScData/" + id + "/SectionData"))[0]["Id"];
                var before = Png(site, root + "/0/WaveStriograph");
                var edited = InstrumentWorks.Wave(320, 1);
                // Replacement data: the same length with a phase of 1.
                Assert.Equal(0, (int)site.Put(root + "/SectionData", new { sectionId = section, sectionData = InstrumentWorks.Floats(edited) })["code"]);
                // The stored section now returns exactly the replacement bytes.
                Assert.Equal(InstrumentWorks.Floats(edited), Convert.FromBase64String((string)Ok(site.Get("api/v1/ScData/" + id + "/SectionData"))[0]["SectionData"]));
                // The striograph is drawn from the edited data, so it changes.
                Assert.True(Differing(before, Png(site, root + "/0/WaveStriograph")) > 100);
                // A section id matching no section gives -6.
                Assert.Equal(-6, (int)site.Put(root + "/SectionData", new { sectionId = section + 100000, sectionData = new byte[4] })["code"]);

                // Sonic results take a grade and a conclusion, and saving sets flow 1.
                Assert.Equal(0, (int)site.Put(root + "/Result", new { pileGrade = 2, result = "Ⅱ类桩" })["code"]);
                var review = Ok(site.Get(root + "/ReviewInfo"));
                Assert.Equal(2, (int)review["pileGrade"]);
                Assert.Equal("Ⅱ类桩", (string)review["result"]);
                Assert.Equal(1, (int)review["flowFlag"]);
                // The section edit is logged with the section id after a fixed prefix.
                Assert.Contains(Ok(site.Get(root + "/OperationLog")), h => (string)h["oprationContent"] == "修正剖面数据：" + section);
            }
        }

        [Fact]
        public void BridgeLedgersListTheRecordsOfTheWork()
        {
            using (var site = new Site())
            {
                site.Logon();
                // Plan pile "3-1" with load "4500". The ledger row below still shows pileNo "1-1",
                // the PileNo written into the record.
                var jz = w.Plan(site, true, "JZKY", "3-1", "4500");
                var a = InstrumentWorks.Jy(jz, "L" + t, 0, InstrumentWorks.Readings(1));
                // The saved grade, 1, is listed as result "1", and realValue 3000 as eigenLoad.
                site.Put("api/v1/JzData/" + w.Q + "/" + a + "/Result", new { pileGrade = 1, realValue = 3000f, result = "合格" });
                var row = Ok(site.Get("api/v1/JZLedger/" + w.Q + "/QList")).Single(r => (string)r["serialNo"] == jz);
                // testDate is the date part of the record's StartTime. maxLoad is the record's
                // 3000. pireNo is the plan's pierNo.
                Assert.Equal(new object[] { "2024-05-02", "DK000+012.4", "3#墩", "1-1", 3000f, 3000f, "1", "实时" }, new object[] { (string)row["testDate"], (string)row["mileage"], (string)row["pireNo"], (string)row["pileNo"], (float)row["maxLoad"], (float)row["eigenLoad"], (string)row["result"], (string)row["uploadMode"] });

                var dy = w.Plan(site, true, "DY");
                // Four records on one plan. Grade 0 means no result is saved, so that record
                // counts as "oth".
                var grades = new[] { 1, 1, 3, 0 };
                foreach (var g in grades)
                {
                    var id = InstrumentWorks.Dc(dy, "L" + t, 0, InstrumentWorks.Wave(50, 0));
                    // A dynamic result needs the id of the record's channel, read from its details
                    // first.
                    if (g > 0) site.Put("api/v1/DyData/" + w.Q + "/" + id + "/Result", new { channelId = (int)JObject.Parse((string)Ok(site.Get("api/v1/DyData/" + w.Q + "/" + id)))["Channels"][0]["Id"], pileGrade = g, integrity = "完整" });
                }
                row = Ok(site.Get("api/v1/DYLedger/" + w.Q + "/QList")).Single(r => (string)r["serialNo"] == dy);
                // Four tests: grade 1 twice gives I=2, grade 3 once gives III=1, the unrated
                // record gives oth=1, and II and IV stay 0.
                Assert.Equal(new[] { 4, 2, 0, 1, 0, 1 }, new[] { "testNumber", "I", "II", "III", "IV", "oth" }.Select(k => (int)row[k]));
                // "C30" is the record's ConcreteStrength, not the plan's lower-case "c30".
                Assert.Equal("C30", (string)row["pileTong"]);

                var gy = w.Plan(site, true, "GY", "1-1", "6000");
                // No result is saved, so the ledger's result is "0".
                InstrumentWorks.Dc(gy, "L" + t, 1, InstrumentWorks.Wave(50, 0));
                row = Ok(site.Get("api/v1/GYLedger/" + w.Q + "/QList")).Single(r => (string)r["serialNo"] == gy);
                // designLoad is the plan's pileLoad.
                Assert.Equal(6000, (float)row["designLoad"]);
                Assert.Equal("0", (string)row["result"]);

                var sc = w.Plan(site, true, "SC");
                var s = InstrumentWorks.Sb(sc, "L" + t, InstrumentWorks.Wave(64, 0));
                // Grade 4 counts as IV.
                site.Put("api/v1/ScData/" + w.Q + "/" + s + "/Result", new { pileGrade = 4, result = "Ⅳ类桩" });
                row = Ok(site.Get("api/v1/SCLedger/" + w.Q + "/QList")).Single(r => (string)r["serialNo"] == sc);
                Assert.Equal(new[] { 1, 1 }, new[] { (int)row["testNumber"], (int)row["IV"] });

                // The foundation work has no bridge static load plans, so its JZ list is empty.
                Assert.Empty(Ok(site.Get("api/v1/JZLedger/" + w.D + "/QList")));
            }
        }

        [Fact]
        public void FoundationLedgersCountTheRecordsOfTheWork()
        {
            using (var site = new Site())
            {
                site.Logon();
                // Run for the foundation static load and bearing controllers and their ledgers.
                foreach (var (c, ledger, mode, ground) in new[] { ("DzData", "DZLedger", "DZ", (byte)0), ("FHData", "FHLedger", "FH", (byte)1) })
                {
                    // Plan pileLoad "300" is listed as designLoad.
                    var serial = w.Plan(site, false, mode, "1-1", "300");
                    // Results of grade 5 once and grade 6 twice.
                    foreach (var grade in new[] { 5, 6, 6 })
                    {
                        var id = InstrumentWorks.Jy(serial, "L" + t, ground, InstrumentWorks.Readings(1));
                        site.Put("api/v1/" + c + "/" + w.D + "/" + id + "/Result", new { pileGrade = grade, realValue = 300f, result = "x" });
                    }
                    // A fourth record with no result.
                    InstrumentWorks.Jy(serial, "L" + t, ground, InstrumentWorks.Readings(1));
                    var row = Ok(site.Get("api/v1/" + ledger + "/" + w.D + "/DList")).Single(r => (string)r["serialNo"] == serial);
                    // Four tests: grade 5 counts as qualified (1), grade 6 as unqualified (2), and
                    // the unrated record as oth (1).
                    Assert.Equal(new[] { 4, 1, 2, 1 }, new[] { "testNumber", "qualified", "unqualified", "oth" }.Select(k => (int)row[k]));
                    // bzxs and pileSpacing come from the plan's pileLayout and pileSpacing, not
                    // from the work's "正方形" and "1.5".
                    Assert.Equal(new[] { "钻孔桩", "梅花形", "1.8", "300" }, new[] { "pileType", "bzxs", "pileSpacing", "designLoad" }.Select(k => (string)row[k]));
                }

                var dy = w.Plan(site, false, "DY");
                InstrumentWorks.Dc(dy, "L" + t, 0, InstrumentWorks.Wave(50, 0));
                // Two unrated dynamic records, both counted as oth.
                InstrumentWorks.Dc(dy, "L" + t, 0, InstrumentWorks.Wave(50, 1));
                var d = Ok(site.Get("api/v1/DYLedger/" + w.D + "/DList")).Single(r => (string)r["serialNo"] == dy);
                Assert.Equal(new[] { 2, 2 }, new[] { (int)d["testNumber"], (int)d["oth"] });
                Assert.Equal("梅花形", (string)d["bzxs"]);
                // A foundation plan never appears in the bridge list.
                Assert.DoesNotContain(Ok(site.Get("api/v1/DYLedger/" + w.Q + "/QList")), r => (string)r["serialNo"] == dy);
            }
        }

        [Fact]
        public void RestrictedAccountGetsOnlyTheGrantedActions()
        {
            using (var admin = new Site())
            using (var site = new Site())
            {
                admin.Logon();
                // Records are made through the admin session, which keeps all rights.
                var a = InstrumentWorks.Jy(w.Plan(admin, true, "JZKY"), "P" + t, 0, InstrumentWorks.Readings(1));
                var s = InstrumentWorks.Sb(w.Plan(admin, true, "SC"), "P" + t, InstrumentWorks.Wave(64, 0));
                // Role name with a fresh suffix from Unique(4). The account name below is derived
                // from it by replacing "查看" with "r".
                var role = "td" + w.R + "查看" + Unique(4);
                // The role gets BROWSE and VIEW on a single module.
                var roleId = admin.NewRole(role, JcGroup, ("6ae2a5fe-6c9d-5738-9c9d-91ea8ed0e8e4", "BROWSE,VIEW"));
                var account = role.Replace("查看", "r");
                w.Member(admin, "JC", "查" + w.R, account, roleId);

                // Logon with the member's account name and password must answer code 0.
                Assert.Equal(0, (int)site.Logon(account, "1234567")["code"]);
                // Granted: listing and curve images of JzData.
                Assert.Equal(1, (int)site.Get("api/v1/JzData/" + w.Q + "/10/1/ListByPage?machineId=P" + t)["total"]);
                Assert.Equal(HttpStatusCode.OK, site.Raw(HttpMethod.Get, "api/v1/JzData/" + w.Q + "/" + a + "/qs").StatusCode);
                // Validity and review changes need further actions and are refused with -4.
                Assert.Equal(-4, (int)site.Send(Patch, "api/v1/JzData/" + w.Q + "/" + a + "/IsValid", new { isValid = 0 })["code"]);
                Assert.Equal(-4, (int)site.Send(Patch, "api/v1/JzData/" + w.Q + "/" + a + "/Review", new { flowFlag = 3 })["code"]);
                // The admin still sees the record as valid, so the refused change wrote nothing.
                Assert.Equal(1, (int)Ok(admin.Get("api/v1/JzData/" + w.Q + "/" + a))["IsValid"]);
                // The sonic routes are outside the grant: JSON routes answer -4, and the image
                // route HTTP 401.
                Assert.Equal(-4, (int)site.Get("api/v1/ScData/" + w.Q + "/10/1/ListByPage")["code"]);
                Assert.Equal(HttpStatusCode.Unauthorized, site.Raw(HttpMethod.Get, "api/v1/ScData/" + w.Q + "/" + s + "/0/WaveTrain").StatusCode);
                Assert.Equal(-4, (int)site.Get("api/v1/ScData/" + s + "/BaseData")["code"]);
                Assert.Equal(-4, (int)site.Get("api/v1/ScData/" + s + "/SectionData")["code"]);
                // The wrong work still answers -6 for this account.
                Assert.Equal(-6, (int)site.Get("api/v1/JzData/" + w.D + "/" + a)["code"]);
                // The JZ ledger is refused until BROWSE is granted on its module.
                Assert.Equal(-4, (int)site.Get("api/v1/JZLedger/" + w.Q + "/QList")["code"]);

                // Granting one more action to the role takes effect for the account already logged
                // on.
                Assert.Equal(0, (int)admin.Post("api/v1/RoleGrant/" + roleId, new { moduleId = "522d698d-ff99-5e07-93dc-ddcb6c382923", authorityTag = "BROWSE" })["code"]);
                // The ledger now lists the account's work rows, including record pile "1-1".
                Assert.Contains(Ok(site.Get("api/v1/JZLedger/" + w.Q + "/QList")), r => (string)r["pileNo"] == "1-1");
            }
        }
    }
}

// Stand-in for the maker's RsLib library: JyDoc, the static load test (静载) document, written from the callers
// in src/ only (DAL/JYData.cs, Controllers/JZ/JZDataController.cs, FHDataController.cs, DZDataController.cs).
// It works on the rows it is given: the Jy_DetailsData (or Jy_ResultDetailsData) rows and, for the file export,
// the Jy_BasicInfo row.
//
// How the rows are read here:
//  - rows are taken in Id order; a run of consecutive rows with the same LoadDirect and Grade is one load stage
//    (级); LoadDirect 0 is loading (加载), any other value unloading (卸载);
//  - Loading is the stage's load Q (kN), RealLoading the measured load, RealPress the oil pressure (MPa),
//    S1..S12 the gauges and SAverage the settlement s (mm) counted from the start of the test;
//  - TimeCount is the time since the stage began, in seconds (as Models/JZLiteSourceDataViewModel.cs says);
//    tables and the s-lgt curve show it in minutes;
//  - the last reading of a stage gives that stage's settlement.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using RsLib.RsDataDb;
using RsLib.UtilityHelper;

namespace RsLib
{
    /// <summary>
    /// 静载试验数据文档
    /// </summary>
    public class JyDoc
    {
        private readonly DataTable _details;
        private readonly List<DataRow> _rows;
        private readonly DataRow _basicInfo;

        /// <summary>
        /// 图片宽度（像素）
        /// </summary>
        public int ImageWidth { get; set; } = 480;

        /// <summary>
        /// 图片高度（像素）
        /// </summary>
        public int ImageHeight { get; set; } = 640;

        /// <param name="details">Jy_DetailsData 的行</param>
        /// <param name="basicInfo">Jy_BasicInfo 的行</param>
        public JyDoc(DataTable details, DataRow basicInfo) : this(details)
        {
            _basicInfo = basicInfo;
        }

        /// <param name="details">Jy_DetailsData 或 Jy_ResultDetailsData 的行</param>
        public JyDoc(DataTable details)
        {
            _details = details;
            _rows = RsRow.Sorted(details);
        }

        #region 图

        /// <summary>
        /// Q-s 曲线（荷载-沉降）：每级最后一个读数，加载蓝色、卸载红色
        /// </summary>
        public byte[] MakeQsImage()
        {
            var stages = Stages();
            var load = LoadBranch(stages);
            var unload = stages.Where(t => t.Unload).ToList();
            if (load.Count > 0 && unload.Count > 0) unload.Insert(0, load.Last());
            using (var chart = new RsChart(ImageWidth, ImageHeight))
            {
                var x = RsScale.Linear(stages.Select(t => t.Load), "Q (kN)", true);
                var y = RsScale.Linear(stages.Select(t => t.Settlement), "s (mm)", true);
                y.Reverse = true;
                var axes = chart.Axes(new Rectangle(0, 0, ImageWidth, ImageHeight), "Q-s", x, y);
                var origin = load.Count > 0 && load[0].Load != 0 ? new[] { 0d } : new double[0];
                axes.Line(origin.Concat(load.Select(t => t.Load)).ToList(), origin.Concat(load.Select(t => t.Settlement)).ToList(), Color.Blue, 1.5f, true);
                axes.Line(unload.Select(t => t.Load).ToList(), unload.Select(t => t.Settlement).ToList(), Color.Red, 1.5f, true);
                return chart.ToPng();
            }
        }

        /// <summary>
        /// s-lgt 曲线：每个加载级一条，沉降对本级历时（分钟，对数坐标）
        /// </summary>
        public byte[] MakeSlgtImage()
        {
            var stages = LoadBranch(Stages());
            using (var chart = new RsChart(ImageWidth, ImageHeight))
            {
                var x = RsScale.Logarithmic(stages.SelectMany(t => t.Rows).Select(Minutes), "lgt (min)");
                var y = RsScale.Linear(stages.SelectMany(t => t.Rows).Select(r => RsRow.Num(r, "SAverage")), "s (mm)", true);
                y.Reverse = true;
                var axes = chart.Axes(new Rectangle(0, 0, ImageWidth, ImageHeight), "s-lgt", x, y);
                for (int i = 0; i < stages.Count; i++)
                {
                    var rows = stages[i].Rows;
                    axes.Line(rows.Select(Minutes).ToList(), rows.Select(r => RsRow.Num(r, "SAverage")).ToList(), Palette[i % Palette.Length], 1.2f, true);
                }
                return chart.ToPng();
            }
        }

        /// <summary>
        /// s-lgQ 曲线：加载级的沉降对荷载（对数坐标）
        /// </summary>
        public byte[] MakeSlgQImage()
        {
            var stages = LoadBranch(Stages());
            using (var chart = new RsChart(ImageWidth, ImageHeight))
            {
                var x = RsScale.Logarithmic(stages.Select(t => t.Load), "lgQ (kN)");
                var y = RsScale.Linear(stages.Select(t => t.Settlement), "s (mm)", true);
                y.Reverse = true;
                var axes = chart.Axes(new Rectangle(0, 0, ImageWidth, ImageHeight), "s-lgQ", x, y);
                axes.Line(stages.Select(t => t.Load).ToList(), stages.Select(t => t.Settlement).ToList(), Color.Blue, 1.5f, true);
                return chart.ToPng();
            }
        }

        #endregion

        #region 表

        /// <summary>
        /// 原始数据：全部读数（S1..S12 只列出有读数的表）
        /// </summary>
        public DataTable MakeSourceTable()
        {
            var gauges = Enumerable.Range(1, 12).Select(i => "S" + i)
                .Where(s => _rows.Any(r => !double.IsNaN(RsRow.Num(r, s)))).ToList();
            var table = new DataTable("SourceTable");
            table.Columns.Add("序号", typeof(int));
            table.Columns.Add("方向", typeof(string));
            table.Columns.Add("级数", typeof(int));
            table.Columns.Add("采样次数", typeof(int));
            table.Columns.Add("采样时间", typeof(DateTime));
            table.Columns.Add("历时(min)", typeof(double));
            table.Columns.Add("荷载(kN)", typeof(double));
            table.Columns.Add("实测荷载(kN)", typeof(double));
            table.Columns.Add("油压(MPa)", typeof(double));
            foreach (var g in gauges) table.Columns.Add(g + "(mm)", typeof(double));
            table.Columns.Add("平均沉降(mm)", typeof(double));
            var no = 0;
            foreach (var r in _rows)
            {
                var row = table.NewRow();
                row["序号"] = ++no;
                row["方向"] = IsUnload(r) ? "卸载" : "加载";
                row["级数"] = (int)RsRow.Num(r, "Grade");
                row["采样次数"] = (int)RsRow.Num(r, "SampleCount");
                row["采样时间"] = r["SampleTime"];
                row["历时(min)"] = Round(Minutes(r));
                row["荷载(kN)"] = Cell(RsRow.Num(r, "Loading"));
                row["实测荷载(kN)"] = Cell(RsRow.Num(r, "RealLoading"));
                row["油压(MPa)"] = Cell(RsRow.Num(r, "RealPress"));
                foreach (var g in gauges) row[g + "(mm)"] = Cell(RsRow.Num(r, g));
                row["平均沉降(mm)"] = Cell(RsRow.Num(r, "SAverage"));
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// 汇总表：每级一行，本级/累计历时和本级/累计沉降
        /// </summary>
        public DataTable MakeGatherTable()
        {
            var table = new DataTable("GatherTable");
            table.Columns.Add("序号", typeof(int));
            table.Columns.Add("方向", typeof(string));
            table.Columns.Add("级数", typeof(int));
            table.Columns.Add("荷载(kN)", typeof(double));
            table.Columns.Add("本级历时(min)", typeof(double));
            table.Columns.Add("累计历时(min)", typeof(double));
            table.Columns.Add("本级沉降(mm)", typeof(double));
            table.Columns.Add("累计沉降(mm)", typeof(double));
            double totalTime = 0, last = 0;
            var no = 0;
            foreach (var st in Stages())
            {
                var minutes = Minutes(st.Rows.Last());
                totalTime += double.IsNaN(minutes) ? 0 : minutes;
                var row = table.NewRow();
                row["序号"] = ++no;
                row["方向"] = st.Unload ? "卸载" : "加载";
                row["级数"] = st.Grade;
                row["荷载(kN)"] = Cell(st.Load);
                row["本级历时(min)"] = Round(minutes);
                row["累计历时(min)"] = Round(totalTime);
                row["本级沉降(mm)"] = Round(st.Settlement - last);
                row["累计沉降(mm)"] = Cell(st.Settlement);
                last = double.IsNaN(st.Settlement) ? last : st.Settlement;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// 加载记录：加载方向的读数
        /// </summary>
        public DataTable MakeLoadTable()
        {
            return StageRecords("LoadTable", false);
        }

        /// <summary>
        /// 卸载记录：卸载方向的读数
        /// </summary>
        public DataTable MakeUnloadTable()
        {
            return StageRecords("UnloadTable", true);
        }

        /// <summary>
        /// 等待记录：每级持荷等待中各读数的沉降变化（与上一读数比）和变化速率
        /// </summary>
        public DataTable MakeChangeTable()
        {
            var table = new DataTable("ChangeTable");
            table.Columns.Add("方向", typeof(string));
            table.Columns.Add("级数", typeof(int));
            table.Columns.Add("荷载(kN)", typeof(double));
            table.Columns.Add("历时(min)", typeof(double));
            table.Columns.Add("间隔(min)", typeof(double));
            table.Columns.Add("沉降(mm)", typeof(double));
            table.Columns.Add("沉降变化(mm)", typeof(double));
            table.Columns.Add("变化速率(mm/h)", typeof(double));
            var previous = 0d;
            foreach (var st in Stages())
            {
                var previousMinutes = 0d;
                foreach (var r in st.Rows)
                {
                    var minutes = Minutes(r);
                    var s = RsRow.Num(r, "SAverage");
                    var interval = minutes - previousMinutes;
                    var row = table.NewRow();
                    row["方向"] = st.Unload ? "卸载" : "加载";
                    row["级数"] = st.Grade;
                    row["荷载(kN)"] = Cell(st.Load);
                    row["历时(min)"] = Round(minutes);
                    row["间隔(min)"] = Round(interval);
                    row["沉降(mm)"] = Cell(s);
                    row["沉降变化(mm)"] = Round(s - previous);
                    row["变化速率(mm/h)"] = interval > 0 ? Round((s - previous) / interval * 60) : (object)DBNull.Value;
                    table.Rows.Add(row);
                    if (!double.IsNaN(s)) previous = s;
                    if (!double.IsNaN(minutes)) previousMinutes = minutes;
                }
            }
            return table;
        }

        #endregion

        /// <summary>
        /// .jy 文件：RsDataText 格式（见 RsDataDb.cs），种类 jy；节 [BasicInfo]（Jy_BasicInfo 的行，有时）
        /// 和 [Details:table]（全部读数，按 Id 排序，列同 Jy_DetailsData）
        /// </summary>
        public byte[] MakeJycFile()
        {
            return new RsDataText("jy").Row("BasicInfo", _basicInfo).Table("Details", _rows, _details).ToArray();
        }

        #region 内部

        private static readonly Color[] Palette = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };

        private class Stage
        {
            public bool Unload;
            public int Grade;
            public List<DataRow> Rows = new List<DataRow>();
            public double Load;
            public double Settlement;
        }

        private static bool IsUnload(DataRow r)
        {
            var d = RsRow.Num(r, "LoadDirect");
            return !double.IsNaN(d) && d != 0;
        }

        private static double Minutes(DataRow r)
        {
            return RsRow.Num(r, "TimeCount") / 60d;
        }

        /// <summary>
        /// 按 Id 顺序把相邻的同方向同级读数归为一级
        /// </summary>
        private List<Stage> Stages()
        {
            var stages = new List<Stage>();
            Stage current = null;
            foreach (var r in _rows)
            {
                var grade = (int)RsRow.Num(r, "Grade");
                var unload = IsUnload(r);
                if (current == null || current.Grade != grade || current.Unload != unload)
                {
                    current = new Stage { Grade = grade, Unload = unload };
                    stages.Add(current);
                }
                current.Rows.Add(r);
            }
            foreach (var st in stages)
            {
                st.Load = RsRow.Num(st.Rows.Last(), "Loading");
                st.Settlement = RsRow.Num(st.Rows.Last(), "SAverage");
            }
            return stages;
        }

        private static List<Stage> LoadBranch(List<Stage> stages)
        {
            return stages.Where(t => !t.Unload).ToList();
        }

        private DataTable StageRecords(string name, bool unload)
        {
            var table = new DataTable(name);
            table.Columns.Add("级数", typeof(int));
            table.Columns.Add("荷载(kN)", typeof(double));
            table.Columns.Add("实测荷载(kN)", typeof(double));
            table.Columns.Add("采样时间", typeof(DateTime));
            table.Columns.Add("历时(min)", typeof(double));
            table.Columns.Add("沉降(mm)", typeof(double));
            table.Columns.Add("本级沉降(mm)", typeof(double));
            var before = 0d;
            foreach (var st in Stages())
            {
                if (st.Unload == unload)
                {
                    foreach (var r in st.Rows)
                    {
                        var row = table.NewRow();
                        row["级数"] = st.Grade;
                        row["荷载(kN)"] = Cell(RsRow.Num(r, "Loading"));
                        row["实测荷载(kN)"] = Cell(RsRow.Num(r, "RealLoading"));
                        row["采样时间"] = r["SampleTime"];
                        row["历时(min)"] = Round(Minutes(r));
                        row["沉降(mm)"] = Cell(RsRow.Num(r, "SAverage"));
                        row["本级沉降(mm)"] = Round(RsRow.Num(r, "SAverage") - before);
                        table.Rows.Add(row);
                    }
                }
                before = double.IsNaN(st.Settlement) ? before : st.Settlement;
            }
            return table;
        }

        private static object Cell(double value)
        {
            return double.IsNaN(value) ? (object)DBNull.Value : Math.Round(value, 3);
        }

        private static object Round(double value)
        {
            return double.IsNaN(value) ? (object)DBNull.Value : Math.Round(value, 2);
        }

        #endregion
    }
}

// Stand-in for the maker's RsLib library: SbDoc, the cross-hole sonic test (声测) document, written from the
// callers in src/ only (DAL/SCData.cs, Controllers/SC/SCDataController.cs). It works on the rows it is given:
// the Sb_BasicInfo row and the Sb_Section rows.
//
// How the rows are read here:
//  - sections are taken in Id order; section index i is the i-th of them;
//  - Sb_Section.SectionData holds NodesCount waveforms one after another, each SampleLength little-endian 32-bit
//    floats (when the byte count does not fit NodesCount, as many whole waveforms as there are bytes for);
//  - node k lies at depth k*Step (Step in mm, shown in m); sample j of a waveform is at j*SampleInterval - ZeroTime
//    (microseconds: sampling time less the zero-time correction).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;
using RsLib.RsDataDb;
using RsLib.UtilityHelper;

namespace RsLib
{
    /// <summary>
    /// 声测数据文档
    /// </summary>
    public class SbDoc
    {
        private readonly DataTable _basicInfo;
        private readonly DataTable _sections;
        private readonly DataRow _basic;
        private readonly List<DataRow> _sectionRows;

        /// <summary>
        /// 图片大小（像素）
        /// </summary>
        private const int ImageWidth = 480, ImageHeight = 640;

        /// <param name="basicInfo">Sb_BasicInfo 的行</param>
        /// <param name="sections">Sb_Section 的行</param>
        public SbDoc(DataTable basicInfo, DataTable sections)
        {
            _basicInfo = basicInfo;
            _sections = sections;
            _basic = basicInfo != null && basicInfo.Rows.Count > 0 ? basicInfo.Rows[0] : null;
            _sectionRows = RsRow.Sorted(sections);
        }

        /// <summary>
        /// 剖面数，剖面索引为 0..SectionCount-1
        /// </summary>
        public int SectionCount
        {
            get { return _sectionRows.Count; }
        }

        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNo
        {
            get { return RsRow.Text(_basic, "SerialNo"); }
        }

        /// <summary>
        /// 桩号
        /// </summary>
        public string PileNo
        {
            get { return RsRow.Text(_basic, "PileNo"); }
        }

        /// <summary>
        /// 全部数据的 JSON：{"BasicInfo":[..],"Sections":[..]}，各为表的行（SectionData 为 Base64）
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(new { BasicInfo = _basicInfo, Sections = _sections });
        }

        /// <summary>
        /// 波列图：每个测点的波形画在其深度上
        /// </summary>
        public byte[] MakeWaveTrain(int sectionIndex)
        {
            var section = _sectionRows[sectionIndex];
            var waves = Waves(section);
            using (var chart = new RsChart(ImageWidth, ImageHeight))
            {
                var axes = Axes(chart, section, waves);
                var max = waves.SelectMany(w => w).Select(v => Math.Abs((double)v)).DefaultIfEmpty(0).Max();
                // 波形振幅：最大值占 1.5 个测点间距
                var rowHeight = axes.Plot.Height / Math.Max(1, waves.Count);
                var scale = max > 0 ? rowHeight * 0.75 / max : 0;
                var step = StepOf(section);
                var g = chart.G;
                var state = g.Save();
                g.SetClip(axes.Plot);
                using (var pen = new Pen(Color.Blue, 1f))
                {
                    for (int k = 0; k < waves.Count; k++)
                    {
                        if (waves[k].Length < 2) continue;
                        var points = new PointF[waves[k].Length];
                        for (int j = 0; j < points.Length; j++)
                        {
                            var p = axes.Map(Time(section, j), k * step);
                            points[j] = new PointF(p.X, (float)(p.Y - waves[k][j] * scale));
                        }
                        g.DrawLines(pen, points);
                    }
                }
                g.Restore(state);
                return chart.ToPng();
            }
        }

        /// <summary>
        /// 波动曲线（变密度图）：每个测点一行，振幅为灰度（正白负黑）
        /// </summary>
        public byte[] MakeWaveStriograph(int sectionIndex)
        {
            var section = _sectionRows[sectionIndex];
            var waves = Waves(section);
            using (var chart = new RsChart(ImageWidth, ImageHeight))
            {
                var axes = Axes(chart, section, waves);
                var samples = waves.Select(w => w.Length).DefaultIfEmpty(0).Max();
                if (samples > 0)
                {
                    var max = waves.SelectMany(w => w).Select(v => Math.Abs((double)v)).DefaultIfEmpty(0).Max();
                    using (var image = new Bitmap(samples, waves.Count))
                    {
                        for (int k = 0; k < waves.Count; k++)
                        {
                            for (int j = 0; j < samples; j++)
                            {
                                var v = j < waves[k].Length && max > 0 ? waves[k][j] / max : 0;
                                var gray = (int)Math.Round(127.5 + 127.5 * v);
                                image.SetPixel(j, k, Color.FromArgb(gray, gray, gray));
                            }
                        }
                        var dt = Zero(RsRow.Num(section, "SampleInterval"));
                        var step = StepOf(section);
                        axes.Image(image, Time(section, 0) - dt / 2, Time(section, samples - 1) + dt / 2, -step / 2, (waves.Count - 0.5) * step);
                    }
                }
                return chart.ToPng();
            }
        }

        /// <summary>
        /// .sbe 文件：RsDataText 格式（见 RsDataDb.cs），种类 sbe；节 [BasicInfo]（Sb_BasicInfo 的行）和
        /// [Sections:table]（Sb_Section 的行，按 Id 排序，SectionData 为 Base64）
        /// </summary>
        public byte[] MakeSbeFile()
        {
            return new RsDataText("sbe").Row("BasicInfo", _basic).Table("Sections", _sectionRows, _sections).ToArray();
        }

        private static List<float[]> Waves(DataRow section)
        {
            var values = RsRow.Floats(RsRow.Bytes(section, "SectionData"));
            var length = (int)Zero(RsRow.Num(section, "SampleLength"));
            if (length <= 0) length = Math.Max(1, values.Length);
            var nodes = (int)Zero(RsRow.Num(section, "NodesCount"));
            if (nodes <= 0 || nodes * length > values.Length) nodes = values.Length / length;
            var waves = new List<float[]>();
            for (int k = 0; k < nodes; k++)
            {
                var wave = new float[length];
                Array.Copy(values, k * length, wave, 0, length);
                waves.Add(wave);
            }
            return waves;
        }

        private static double Time(DataRow section, int j)
        {
            return j * Zero(RsRow.Num(section, "SampleInterval")) - Zero(RsRow.Num(section, "ZeroTime"));
        }

        /// <summary>
        /// x：时间（μs）；y：深度（m，向下）
        /// </summary>
        private RsAxes Axes(RsChart chart, DataRow section, List<float[]> waves)
        {
            var length = waves.Select(w => w.Length).DefaultIfEmpty(1).Max();
            var step = StepOf(section);
            var x = RsScale.Linear(new[] { Time(section, 0), Time(section, Math.Max(length - 1, 1)) }, "t (us)", false);
            var y = RsScale.Linear(new[] { 0d, Math.Max(waves.Count - 1, 1) * step }, "h (m)", true);
            y.Reverse = true;
            var title = string.Format("{0} {1}", PileNo, RsRow.Text(section, "SectionName"));
            return chart.Axes(new Rectangle(0, 0, ImageWidth, ImageHeight), title, x, y);
        }

        /// <summary>
        /// 测点间距（m）；没有时按 1
        /// </summary>
        private static double StepOf(DataRow section)
        {
            var step = Zero(RsRow.Num(section, "Step")) / 1000d;
            return step > 0 ? step : 1;
        }

        private static double Zero(double value)
        {
            return double.IsNaN(value) ? 0 : value;
        }
    }
}

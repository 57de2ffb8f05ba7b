// Stand-in for the maker's RsLib library: DcDoc, the dynamic pile test (动测) document, written from the callers
// in src/ only (DAL/DYData.cs, DAL/GYData.cs, Controllers/DC/DYDataController.cs, GYDataController.cs).
// It works on the rows it is given: the Dc_BasicInfo row, the Dc_Channel rows and (DYData) the Dy_Result row.
//
// How the rows are read here:
//  - Dc_Channel.ChannelData holds the channel's samples as little-endian 32-bit floats (at most SampleLength of
//    them are used); SampleInterval is the time between samples in microseconds;
//  - the processed curve (m_IsShowSource false) starts at HeadIndex (the pile head), has its zero line taken from
//    the samples before HeadIndex, goes through a zero-phase first-order low-pass at LowFilter Hz (0: none) and is
//    amplified exponentially from AmpIndex on, up to Amp times at the last sample (Amp <= 1: none); with a wave
//    velocity (Dy_Result.ResultVelocity, else Dc_BasicInfo.PileVelocity, m/s) its x axis is the depth
//    L = v*t/2 (m) with the pile length and defects marked, else the time (ms);
//  - the source curve (m_IsShowSource true) is the samples as they are against time (ms).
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
    /// 动测数据文档
    /// </summary>
    public class DcDoc
    {
        private readonly DataTable _basicInfo;
        private readonly DataTable _channels;
        private readonly DataTable _result;
        private readonly DataRow _basic;
        private readonly List<DataRow> _channelRows;
        private readonly DataRow _resultRow;

        /// <summary>
        /// true：画原始曲线；false：画处理后的曲线
        /// </summary>
        public bool m_IsShowSource;

        /// <summary>
        /// 图片高度（像素）
        /// </summary>
        public int ImageHeight { get; set; } = 320;

        /// <summary>
        /// 图片宽度（像素）
        /// </summary>
        public int ImageWidth { get; set; } = 640;

        /// <param name="basicInfo">Dc_BasicInfo 的行</param>
        /// <param name="channels">Dc_Channel 的行</param>
        public DcDoc(DataTable basicInfo, DataTable channels) : this(basicInfo, channels, null)
        {
        }

        /// <param name="basicInfo">Dc_BasicInfo 的行</param>
        /// <param name="channels">Dc_Channel 的行</param>
        /// <param name="result">Dy_Result 的行</param>
        public DcDoc(DataTable basicInfo, DataTable channels, DataTable result)
        {
            _basicInfo = basicInfo;
            _channels = channels;
            _result = result;
            _basic = basicInfo != null && basicInfo.Rows.Count > 0 ? basicInfo.Rows[0] : null;
            _channelRows = RsRow.Sorted(channels);
            _resultRow = result != null && result.Rows.Count > 0 ? result.Rows[0] : null;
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
        /// 全部数据的 JSON：{"BasicInfo":[..],"Channels":[..],"Result":[..]|null}，各为表的行（ChannelData 为 Base64）
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(new { BasicInfo = _basicInfo, Channels = _channels, Result = _result });
        }

        /// <summary>
        /// 曲线图：每个通道一栏，上下排列
        /// </summary>
        public byte[] MakeCurveImage()
        {
            using (var chart = new RsChart(ImageWidth, ImageHeight))
            {
                var count = Math.Max(1, _channelRows.Count);
                var band = ImageHeight / count;
                if (_channelRows.Count == 0)
                {
                    chart.Axes(new Rectangle(0, 0, ImageWidth, ImageHeight), PileNo, RsScale.Linear(new double[0], "t (ms)", true), RsScale.Linear(new double[0], "", true));
                }
                for (int i = 0; i < _channelRows.Count; i++)
                {
                    var area = new Rectangle(0, i * band, ImageWidth, band);
                    if (m_IsShowSource) DrawSource(chart, area, _channelRows[i], i);
                    else DrawProcessed(chart, area, _channelRows[i], i);
                }
                return chart.ToPng();
            }
        }

        /// <summary>
        /// .sss 文件：RsDataText 格式（见 RsDataDb.cs），种类 sss；节 [BasicInfo]（Dc_BasicInfo 的行）、
        /// [Channels:table]（Dc_Channel 的行，按 Id 排序，ChannelData 为 Base64）和 [Result]（Dy_Result 的行，有时）
        /// </summary>
        public byte[] MakeSssFile()
        {
            return new RsDataText("sss").Row("BasicInfo", _basic).Table("Channels", _channelRows, _channels).Row("Result", _resultRow).ToArray();
        }

        private static float[] Samples(DataRow channel)
        {
            var values = RsRow.Floats(RsRow.Bytes(channel, "ChannelData"));
            var length = RsRow.Num(channel, "SampleLength");
            if (!double.IsNaN(length) && length > 0 && length < values.Length) Array.Resize(ref values, (int)length);
            return values;
        }

        private static string Title(DataRow channel, int index)
        {
            return string.Format("CH{0} #{1}", index + 1, RsRow.Text(channel, "Id"));
        }

        private void DrawSource(RsChart chart, Rectangle area, DataRow channel, int index)
        {
            var samples = Samples(channel);
            var dt = RsRow.Num(channel, "SampleInterval");
            var xs = Enumerable.Range(0, samples.Length).Select(i => i * dt / 1000d).ToList();
            var ys = samples.Select(v => (double)v).ToList();
            var axes = chart.Axes(area, Title(channel, index), RsScale.Linear(xs, "t (ms)", true), RsScale.Linear(ys, "", true));
            axes.Line(xs, ys, Color.Blue, 1f, false);
        }

        private void DrawProcessed(RsChart chart, Rectangle area, DataRow channel, int index)
        {
            var samples = Samples(channel).Select(v => (double)v).ToArray();
            var dt = RsRow.Num(channel, "SampleInterval");
            var head = Math.Max(0, Math.Min(samples.Length, (int)Zero(RsRow.Num(channel, "HeadIndex"))));

            // 零线：桩顶之前读数的平均值（无时取第一个读数）
            var zero = head > 0 ? samples.Take(head).Average() : samples.FirstOrDefault();
            for (int i = 0; i < samples.Length; i++) samples[i] -= zero;

            // 低通：一阶 RC，正反各一次（零相位）
            var fc = Zero(RsRow.Num(channel, "LowFilter"));
            if (fc > 0 && dt > 0 && samples.Length > 1)
            {
                var seconds = dt * 1e-6;
                var alpha = seconds / (1 / (2 * Math.PI * fc) + seconds);
                for (int i = 1; i < samples.Length; i++) samples[i] = samples[i - 1] + alpha * (samples[i] - samples[i - 1]);
                for (int i = samples.Length - 2; i >= 0; i--) samples[i] = samples[i + 1] + alpha * (samples[i] - samples[i + 1]);
            }

            // 指数放大：从 AmpIndex 起，到最后一个读数放大到 Amp 倍
            var amp = Zero(RsRow.Num(channel, "Amp"));
            var ampIndex = (int)Zero(RsRow.Num(channel, "AmpIndex"));
            if (amp > 1 && ampIndex < samples.Length - 1)
            {
                for (int i = Math.Max(ampIndex, 0); i < samples.Length; i++)
                {
                    samples[i] *= Math.Pow(amp, (i - ampIndex) / (double)(samples.Length - 1 - ampIndex));
                }
            }

            var velocity = Zero(RsRow.Num(_resultRow, "ResultVelocity"));
            if (velocity <= 0) velocity = Zero(RsRow.Num(_basic, "PileVelocity"));
            var depth = velocity > 0 && dt > 0;
            var xs = new List<double>();
            var ys = new List<double>();
            for (int i = head; i < samples.Length; i++)
            {
                var t = (i - head) * dt * 1e-6;
                xs.Add(depth ? velocity * t / 2 : t * 1000);
                ys.Add(samples[i]);
            }

            var pileLength = Zero(RsRow.Num(_resultRow, "ResultPileLength"));
            if (pileLength <= 0) pileLength = Zero(RsRow.Num(_basic, "PileLength"));
            var chosen = _resultRow != null && RsRow.Num(_resultRow, "ChannelId") == RsRow.Num(channel, "Id");
            var axes = chart.Axes(area, Title(channel, index), RsScale.Linear(xs.Concat(depth && pileLength > 0 ? new[] { pileLength } : new double[0]), depth ? "L (m)" : "t (ms)", true), RsScale.Linear(ys, "", true));
            if (depth)
            {
                axes.VLine(pileLength, Color.Green);
                foreach (var defect in new[] { "PileDefect1", "PileDefect2", "PileDefect3" })
                {
                    var at = Zero(RsRow.Num(_resultRow, defect));
                    if (at > 0) axes.VLine(at, Color.OrangeRed);
                }
            }
            axes.Line(xs, ys, chosen ? Color.Red : Color.Blue, chosen ? 1.5f : 1f, false);
        }

        private static double Zero(double value)
        {
            return double.IsNaN(value) ? 0 : value;
        }
    }
}

// Stand-in for the maker's RsLib library (namespace RsLib.UtilityHelper), written from the callers in src/ only.
// The code names this namespace in `using RsLib.UtilityHelper;` (Controllers/JZ/DZLedgerController.cs,
// FHLedgerController.cs). Here it holds the curve drawing that the document classes (JyDoc, DcDoc, SbDoc,
// KsDoc) use for their PNG images: System.Drawing (libgdiplus under Mono). Text is drawn when a font can be
// had, and left out when not.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;

namespace RsLib.UtilityHelper
{
    /// <summary>
    /// 一张曲线图位图（白底），可分成若干绘图区
    /// </summary>
    internal class RsChart : IDisposable
    {
        public readonly Bitmap Bitmap;
        public readonly Graphics G;
        /// <summary>
        /// 标注字体；取不到字体时为 null，此时不画文字
        /// </summary>
        public Font Font;

        public RsChart(int width, int height)
        {
            Bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1), PixelFormat.Format32bppArgb);
            G = Graphics.FromImage(Bitmap);
            G.Clear(Color.White);
            G.SmoothingMode = SmoothingMode.AntiAlias;
            try
            {
                Font = new Font(FontFamily.GenericSansSerif, Math.Max(8f, Math.Min(14f, Math.Min(width, height) / 36f)), GraphicsUnit.Pixel);
            }
            catch (Exception)
            {
                Font = null;
            }
        }

        /// <summary>
        /// 在 area 内建一个绘图区：画标题、坐标框、网格、刻度和刻度值
        /// </summary>
        public RsAxes Axes(Rectangle area, string title, RsScale x, RsScale y)
        {
            return new RsAxes(this, area, title, x, y);
        }

        public void Text(string text, float x, float y, Brush brush, StringAlignment h, StringAlignment v)
        {
            if (Font == null || string.IsNullOrEmpty(text)) return;
            try
            {
                using (var format = new StringFormat { Alignment = h, LineAlignment = v })
                {
                    G.DrawString(text, Font, brush, x, y, format);
                }
            }
            catch (Exception)
            {
                Font = null;
            }
        }

        public byte[] ToPng()
        {
            G.Flush();
            using (var ms = new MemoryStream())
            {
                Bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public void Dispose()
        {
            if (Font != null) Font.Dispose();
            G.Dispose();
            Bitmap.Dispose();
        }
    }

    /// <summary>
    /// 坐标轴：线性或对数，可反向（向下增大，如沉降 s）
    /// </summary>
    internal class RsScale
    {
        public double Min;
        public double Max;
        public double Step;
        public bool Log;
        public bool Reverse;
        public string Label;

        /// <summary>
        /// 线性坐标，范围取数据的最小最大值（NaN 忽略），includeZero 时含 0
        /// </summary>
        public static RsScale Linear(IEnumerable<double> values, string label, bool includeZero)
        {
            var v = values.Where(t => !double.IsNaN(t) && !double.IsInfinity(t)).ToList();
            var s = new RsScale { Label = label };
            s.Min = v.Count > 0 ? v.Min() : 0;
            s.Max = v.Count > 0 ? v.Max() : 1;
            if (includeZero)
            {
                s.Min = Math.Min(s.Min, 0);
                s.Max = Math.Max(s.Max, 0);
            }
            if (s.Max - s.Min <= Math.Abs(s.Max) * 1e-9)
            {
                var d = s.Max == 0 ? 1 : Math.Abs(s.Max) * 0.1;
                s.Min -= includeZero && s.Min == 0 ? 0 : d;
                s.Max += d;
            }
            return s;
        }

        /// <summary>
        /// 对数坐标，范围取正数据所在的整十倍区间
        /// </summary>
        public static RsScale Logarithmic(IEnumerable<double> values, string label)
        {
            var v = values.Where(t => t > 0 && !double.IsInfinity(t)).ToList();
            var s = new RsScale { Label = label, Log = true };
            s.Min = v.Count > 0 ? Math.Pow(10, Math.Floor(Math.Log10(v.Min()))) : 1;
            s.Max = v.Count > 0 ? Math.Pow(10, Math.Ceiling(Math.Log10(v.Max()))) : 10;
            if (s.Max <= s.Min) s.Max = s.Min * 10;
            return s;
        }

        /// <summary>
        /// 按像素长度定刻度：线性坐标取 1、2、5×10^n 的步长并把范围放大到整步长
        /// </summary>
        public void Fit(float pixels)
        {
            if (Log) return;
            var count = Math.Max(2, (int)(pixels / 50));
            var raw = (Max - Min) / count;
            var mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            var n = raw / mag;
            Step = (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
            Min = Math.Floor(Min / Step + 1e-9) * Step;
            Max = Math.Ceiling(Max / Step - 1e-9) * Step;
        }

        public List<double> Ticks()
        {
            var ticks = new List<double>();
            if (Log)
            {
                var decades = Math.Log10(Max / Min);
                for (var d = Min; d < Max * 1.0001; d *= 10)
                {
                    ticks.Add(d);
                    if (decades <= 3 && d * 2 < Max) ticks.Add(d * 2);
                    if (decades <= 3 && d * 5 < Max) ticks.Add(d * 5);
                }
                return ticks;
            }
            for (var i = 0; Min + i * Step <= Max + Step * 1e-6; i++)
            {
                ticks.Add(Min + i * Step);
            }
            return ticks;
        }

        /// <summary>
        /// 值在坐标上的位置（0..1）
        /// </summary>
        public double Fraction(double value)
        {
            if (Log) return (Math.Log10(value) - Math.Log10(Min)) / (Math.Log10(Max) - Math.Log10(Min));
            return (value - Min) / (Max - Min);
        }

        public string Format(double value)
        {
            if (Log) return value.ToString("G4", CultureInfo.InvariantCulture);
            var decimals = Math.Max(0, (int)-Math.Floor(Math.Log10(Step) + 1e-9));
            return Math.Round(value, decimals).ToString("F" + Math.Min(decimals, 6), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// 一个绘图区：值到像素的换算和画线
    /// </summary>
    internal class RsAxes
    {
        public readonly RsChart Chart;
        public readonly RectangleF Plot;
        public readonly RsScale X;
        public readonly RsScale Y;

        public RsAxes(RsChart chart, Rectangle area, string title, RsScale x, RsScale y)
        {
            Chart = chart;
            X = x;
            Y = y;
            var g = chart.G;
            var fh = chart.Font != null ? chart.Font.Size : 0f;
            // x 轴刻度值在上方（y 反向时，沉降图的习惯）或下方
            var top = y.Reverse;
            float left = fh > 0 ? fh * 5f : 8f;
            float right = fh > 0 ? fh * 2.5f : 8f;
            float titleH = fh > 0 && !string.IsNullOrEmpty(title) ? fh * 1.6f : 4f;
            float axisH = fh > 0 ? fh * 3.4f : 8f;
            float upper = titleH + (top ? axisH : fh * 0.8f);
            float lower = top ? (fh > 0 ? fh * 0.8f : 8f) : axisH;
            if (left + right > area.Width * 0.6f) { left = area.Width * 0.2f; right = area.Width * 0.05f; }
            if (upper + lower > area.Height * 0.6f) { upper = area.Height * 0.25f; lower = area.Height * 0.1f; }
            Plot = new RectangleF(area.Left + left, area.Top + upper, Math.Max(1f, area.Width - left - right), Math.Max(1f, area.Height - upper - lower));
            x.Fit(Plot.Width);
            y.Fit(Plot.Height);

            chart.Text(title, area.Left + area.Width / 2f, area.Top + 1, Brushes.Black, StringAlignment.Center, StringAlignment.Near);
            using (var grid = new Pen(Color.FromArgb(225, 225, 225), 1f))
            using (var frame = new Pen(Color.Black, 1f))
            {
                foreach (var t in x.Ticks())
                {
                    var px = Map(t, y.Min).X;
                    g.DrawLine(grid, px, Plot.Top, px, Plot.Bottom);
                    var ty = top ? Plot.Top : Plot.Bottom;
                    g.DrawLine(frame, px, ty, px, ty + (top ? -4 : 4));
                    chart.Text(x.Format(t), px, top ? ty - 5 : ty + 5, Brushes.Black, StringAlignment.Center, top ? StringAlignment.Far : StringAlignment.Near);
                }
                foreach (var t in y.Ticks())
                {
                    var py = Map(x.Min, t).Y;
                    g.DrawLine(grid, Plot.Left, py, Plot.Right, py);
                    g.DrawLine(frame, Plot.Left - 4, py, Plot.Left, py);
                    chart.Text(y.Format(t), Plot.Left - 6, py, Brushes.Black, StringAlignment.Far, StringAlignment.Center);
                }
                g.DrawRectangle(frame, Plot.X, Plot.Y, Plot.Width, Plot.Height);
            }
            // 坐标名：x 在刻度值外侧靠右，y 在绘图区内靠下（或靠上）的左角
            chart.Text(x.Label, Plot.Right, top ? Plot.Top - fh * 1.6f - 5 : Plot.Bottom + fh * 1.4f + 5, Brushes.DimGray, StringAlignment.Far, top ? StringAlignment.Far : StringAlignment.Near);
            chart.Text(y.Label, Plot.Left + 3, top ? Plot.Bottom - 2 : Plot.Top + 2, Brushes.DimGray, StringAlignment.Near, top ? StringAlignment.Far : StringAlignment.Near);
        }

        public PointF Map(double x, double y)
        {
            var fx = X.Fraction(x);
            var fy = Y.Fraction(y);
            return new PointF((float)(Plot.Left + fx * Plot.Width), (float)(Y.Reverse ? Plot.Top + fy * Plot.Height : Plot.Bottom - fy * Plot.Height));
        }

        /// <summary>
        /// 折线（NaN 或对数坐标上非正的点断开），markers 时在每点画小方块
        /// </summary>
        public void Line(IList<double> xs, IList<double> ys, Color color, float width, bool markers)
        {
            var g = Chart.G;
            var state = g.Save();
            g.SetClip(RectangleF.Inflate(Plot, 3, 3));
            using (var pen = new Pen(color, width))
            using (var brush = new SolidBrush(color))
            {
                var run = new List<PointF>();
                for (int i = 0; i <= xs.Count; i++)
                {
                    var ok = i < xs.Count && Valid(xs[i], X) && Valid(ys[i], Y);
                    if (ok)
                    {
                        var p = Map(xs[i], ys[i]);
                        run.Add(p);
                        if (markers) g.FillRectangle(brush, p.X - 2.5f, p.Y - 2.5f, 5f, 5f);
                        continue;
                    }
                    if (run.Count > 1) g.DrawLines(pen, run.ToArray());
                    run.Clear();
                }
            }
            g.Restore(state);
        }

        /// <summary>
        /// 竖直标记线（如桩底、缺陷位置）
        /// </summary>
        public void VLine(double x, Color color)
        {
            if (!Valid(x, X) || x < X.Min || x > X.Max) return;
            using (var pen = new Pen(color, 1f) { DashStyle = DashStyle.Dash })
            {
                var px = Map(x, Y.Min).X;
                Chart.G.DrawLine(pen, px, Plot.Top, px, Plot.Bottom);
            }
        }

        /// <summary>
        /// 把位图画在数据范围 [x0,x1]×[y0,y1] 上（不插值，超出绘图区的部分裁掉）
        /// </summary>
        public void Image(Bitmap image, double x0, double x1, double y0, double y1)
        {
            var g = Chart.G;
            var state = g.Save();
            g.SetClip(Plot);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            var a = Map(x0, y0);
            var b = Map(x1, y1);
            g.DrawImage(image, new RectangleF(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y)));
            g.Restore(state);
            using (var frame = new Pen(Color.Black, 1f))
            {
                g.DrawRectangle(frame, Plot.X, Plot.Y, Plot.Width, Plot.Height);
            }
        }

        private static bool Valid(double v, RsScale s)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v) && (!s.Log || v > 0);
        }
    }
}

// Stand-in for the maker's RsLib library: KsDoc, the K30 plate load test document, written from the callers in
// src/ only (DAL/KSData.cs, Controllers/KS/KSDataController.cs, IDAL/IKSData.cs). It works on the rows it is given.
//
// How the rows are read here:
//  - rows are taken in Id order (a table without Id as it is); the load is RealPress (hand-built table in
//    KSData.GetKSDataViewModel) or RealPres (rsdata_K3_DetailsData), else Press; the settlement is SAverage (mm);
//  - mode 1 (the one-table constructor, rsdata_K3_DetailsData): every reading is given, the curve takes the last
//    reading of each Grade (a run of rows with the same Grade);
//  - mode 2 (KSData passes 2 with its summary table): each row is already one point of the curve;
//  - the curve starts at the origin, load to the right and settlement downwards.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using RsLib.RsDataDb;
using RsLib.UtilityHelper;

namespace RsLib
{
    /// <summary>
    /// K30 平板载荷试验数据文档
    /// </summary>
    public class KsDoc
    {
        private readonly List<DataRow> _rows;
        private readonly int _mode;

        /// <summary>
        /// 图片宽度（像素）
        /// </summary>
        public int ImageWidth { get; set; } = 480;

        /// <summary>
        /// 图片高度（像素）
        /// </summary>
        public int ImageHeight { get; set; } = 320;

        /// <param name="details">rsdata_K3_DetailsData 的行（全部读数）</param>
        public KsDoc(DataTable details) : this(details, 1)
        {
        }

        /// <param name="table">读数表</param>
        /// <param name="mode">1：全部读数，每级取最后一条；2：每行即曲线上一点</param>
        public KsDoc(DataTable table, int mode)
        {
            _rows = RsRow.Sorted(table);
            _mode = mode;
        }

        /// <summary>
        /// 荷载-沉降曲线图
        /// </summary>
        public byte[] MakeKsImage()
        {
            var points = new List<DataRow>();
            for (int i = 0; i < _rows.Count; i++)
            {
                var last = i == _rows.Count - 1 || RsRow.Num(_rows[i], "Grade") != RsRow.Num(_rows[i + 1], "Grade");
                if (_mode == 2 || last) points.Add(_rows[i]);
            }
            var xs = new List<double> { 0 };
            var ys = new List<double> { 0 };
            xs.AddRange(points.Select(r => RsRow.Num(r, "RealPress", "RealPres", "Press")));
            ys.AddRange(points.Select(r => RsRow.Num(r, "SAverage")));
            using (var chart = new RsChart(ImageWidth, ImageHeight))
            {
                var x = RsScale.Linear(xs, "p", true);
                var y = RsScale.Linear(ys, "s (mm)", true);
                y.Reverse = true;
                var axes = chart.Axes(new Rectangle(0, 0, ImageWidth, ImageHeight), "p-s", x, y);
                axes.Line(xs, ys, Color.Blue, 1.5f, true);
                return chart.ToPng();
            }
        }
    }
}

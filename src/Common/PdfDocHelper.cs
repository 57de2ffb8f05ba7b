/*
 * Turns view models into PDF byte arrays: inspection request forms, K30, sand-cone and Evd field
 * test records, and a compaction test report. Each public method writes a CSS string and HTML
 * tables into StringBuilders, opens an iTextSharp Document over a MemoryStream and passes the
 * markup to XMLWorker, which lays it out. Some methods then add images at absolute coordinates:
 * curves, signature stamps, or an embedded image for reports flagged 作废存档. The four margins and
 * the page size are instance fields used by every method, and the parameterless constructor
 * registers the font families, so it needs a live HttpContext. Multi-point records are cut into
 * fixed-size chunks, one page per chunk, and short chunks are padded with blank rows up to a fixed
 * row count.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;
using log4net;
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace TaldaFen.Common
{
    /// <summary>
    /// Apart from the four margins and the page size, the class holds no state, so one instance can
    /// produce any number of documents. Every Make* method creates its own Document, PdfWriter and
    /// streams. It disposes of the Document and the output MemoryStream through using blocks before
    /// returning the bytes.
    /// </summary>
    public class PdfDocHelper
    {
        /// <summary>
        /// 纸张属性
        /// </summary>
        private float marginLeft;
        /// <summary>
        /// Margins are in PDF points and are passed to every Document this class creates. The stamp
        /// and curve coordinates in the record methods add marginLeft, and add or subtract
        /// marginRight, so changing these values also moves those images.
        /// </summary>
        private float marginRight;
        private float marginTop;
        private float marginBottom;

        /// <summary>
        /// This is portrait A4, 595 × 842 points in iTextSharp. MakeYsDataDoc calls
        /// pageSize.Rotate() for a landscape 842 × 595 page, and the other methods use it
        /// unchanged. Stamp heights computed as "842 − 800" rely on this size and come out at 42
        /// points.
        /// </summary>
        private Rectangle pageSize = PageSize.A4;//纸张规格

        #region 静态资源
        /// <summary>
        /// 作废图片
        /// </summary>
        private static readonly string ZUOFEI_BASE64 = "iVBORw0KGgoAAAANSUhEUgAAAD0AAAAhCAYAAABqdqMJAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA2ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuMy1jMDExIDY2LjE0NTY2MSwgMjAxMi8wMi8wNi0xNDo1NjoyNyAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDpCMTlBOTlBOEEyRjlFNjExQkI1MzkzNzVGRTNGNUE4OCIgeG1wTU06RG9jdW1lbnRJRD0ieG1wLmRpZDo4REM4NkIzREZBMzIxMUU2QjhCMDg1M0I5Mzc4MzY3QSIgeG1wTU06SW5zdGFuY2VJRD0ieG1wLmlpZDo4REM4NkIzQ0ZBMzIxMUU2QjhCMDg1M0I5Mzc4MzY3QSIgeG1wOkNyZWF0b3JUb29sPSJBZG9iZSBQaG90b3Nob3AgQ1M2IChXaW5kb3dzKSI+IDx4bXBNTTpEZXJpdmVkRnJvbSBzdFJlZjppbnN0YW5jZUlEPSJ4bXAuaWlkOkVDMkE4MTRDMzJGQUU2MTE5OERFRkQ3RUNCNUQxMEFEIiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOkIxOUE5OUE4QTJGOUU2MTFCQjUzOTM3NUZFM0Y1QTg4Ii8+IDwvcmRmOkRlc2NyaXB0aW9uPiA8L3JkZjpSREY+IDwveDp4bXBtZXRhPiA8P3hwYWNrZXQgZW5kPSJyIj8+IWsr8QAAA0VJREFUeNrkWe1xozAQlW7yP1wFoYO4A+MKzFUQUoHpwEoFwRWE64AO4nTgdEA6sP9nRieJlbMogCSEk7tjJ2sig4XefrxdAeWEiL95yZX8eN9s5gN4t2tAg9AZYFZR/YPMUK5ag6Kw/4LSVHwuhBaE86MY47NMaKTOEVJfYL2J0Azu08zP3SnpPc/JWE/Lm27VTSlNjHNyVkkQB6HxxICloZ+F3glNQybyA02p9OIaRkcAp0Uu5Bp5fGpPy3u9IcNPE94OkrY83g7vHI5vEN6+EjuAkYa+EXoLhiVGeiHK4mwq0OwMjPO9kWtL+L+CsU32Hd9tPdaydVxrAGhKM7By14R4vAG1zmiMcTo8WMhMh/sR5Tsx0m2S8GY9C8yQl18h9KS8BKQdQ8cDRIUGWCCjJqD5+XrOD9OApjRHXjaJrUAgE/LR1iaBxBWhEF6hdFigNNLercHYpaookmuC2JvSeCA/KsTY+QVqsiZGnP/LFic0AOW1pxbBBZasAoCdDGMwtIAH13zy8HJhEGNisHukvmt6hQVcf1Jp0KxtZHg3Yb1G4LeGMSJYDHNkZx2OuYOXbyzE+Gxh9dHszc4EJesepVtUB49q8bR3n7IM8HSFiLBCUaTTaYdy2uzaolAiyxQ5jGv7VgMNhk9O47FOM3aep91778NLFueVIjILG3o0H7be2rVkVigFP0cJ50VYyRoHeCx56Vrf5XWdLteW1LG2wH/TfjruCf8IUkyLDO+f0NFR4RR5vEftcTX1hmOq8C4NIEOgGTD5CeZct3im3SCx8JwOk6WnQZKO/jlD5SqD3x0AeA5gGYS8rDDld4NeDZyrO0J4aYCWRnhCzU+FtrcS/COQ353vHvu7wnton74HABrwbyNsDzB+RIDvXTYaXwHa9xGU3rSkBmCz9Uw7OjoGpatyqTY+++n4QoBxOdIEF4PmqO9eoJZYG2SPiO5JKaWv59zvyXEfT/uCXjhuQgpUisoOFi5RH36C3P54BieBNQ849L7+FvTXFOFdoyca9cB1LyM8nQ+0pzmEdNXTbxPwaAnRmCoHDdRrd9Cc15118PNzZ9+HB0dLfe0H273Gf6oj+zKZ/Wsdrl97/O9C5/h++o8AAwDGPPjNDUduNQAAAABJRU5ErkJggg==";
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public PdfDocHelper()
        {
            // 36 points is half an inch on each side. On A4 this leaves a 523 × 770 point content
            // area (595 − 72 by 842 − 72), which the stamp and curve positions below work from.
            marginLeft = 36f;
            marginRight = 36f;
            marginTop = 36f;
            marginBottom = 36f;

            //注册字体关系
            string dir = HttpContext.Current.Request.PhysicalApplicationPath;
            // Registers the font files under the family names that the CSS and the font factory
            // use. The ",1" suffix selects a font by index inside the .ttc collection. This needs a live
            // HttpContext, so the helper can only be built within a request.
            FontFactory.RegisterFamily("宋体", "SimSun", Path.Combine(dir, "fonts", "simsun.ttc") + ",1");
            FontFactory.RegisterFamily("黑体", "SimHei", Path.Combine(dir, "fonts", "simhei.ttf"));
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public PdfDocHelper(float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            // Only the margins are set here, and no fonts are registered by this overload.
            // FontFactory keeps its registrations in static state, so families registered by any
            // earlier parameterless instance stay available.
            this.marginLeft = marginLeft;
            this.marginRight = marginRight;
            this.marginTop = marginTop;
            this.marginBottom = marginBottom;
        }
        #endregion

        #region 委托检测
        /// <summary>
        /// 输出填料检测报检单(土方)
        /// </summary>
        public byte[] MakeTTestPlanDataDoc(TTestPlanViewModel d)
        {
            // Builds the one-page fill-compaction inspection request from a TTestPlanViewModel.
            // The CSS goes into headBuilder and the markup into bodyBuilder, and both are handed
            // to XMLWorker as separate streams at the end. Column widths are fixed in pixels by
            // the lable and lable2 classes, and the per-table classes set the row heights. The
            // page height therefore depends on these numbers and on the fixed row counts, not on
            // the content.
            StringBuilder headBuilder = new StringBuilder();
            headBuilder.Append("table{width:100%;border-collapse:collapse;border:solid #000;border-width:0px 0px 0px 1px;font-size:14px;}");
            headBuilder.Append("table td{text-align:center;text-indent:5px;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table th{text-align:center;font-weight:bold;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table td.lable{width:95px;}");
            headBuilder.Append("table td.lable2{width:105px;}");
            headBuilder.Append("table td.image{width:100%;height:260px;}");
            headBuilder.Append("sub{font-size:9px;font-style:italic;}");
            headBuilder.Append("sup{font-size:8px;vertical-align:super;}");
            //一组表
            headBuilder.Append("table.oneTable{border-width:0px;}");
            headBuilder.Append("table.oneTable th{border:0px;}");
            headBuilder.Append("table.oneTable th.xmname{font-size:16px;height:28px;  }");
            headBuilder.Append("table.oneTable td{border:0px;text-align:left;height:24px;}");
            headBuilder.Append("table.oneTable td.title{font-size:18px;text-align:center;font-weight:bold;}");
            headBuilder.Append("table.oneTable td.rtd{width:160px;}");
            headBuilder.Append("table.oneTable td.code{padding-left:30px;width:260px;}");
            //二组表
            headBuilder.Append("table.twoTable{border-width:1px 0px 0px 1px;}");
            headBuilder.Append("table.twoTable td{ height:43px;}");
            //三组表
            headBuilder.Append("table.threeTable{border-width:0px 0px 0px 1px;}");
            headBuilder.Append("table.threeTable td{ height:43px;}");
            //四组表
            headBuilder.Append("table.fourTable{border-width:0px 0px 0px 1px;}");
            headBuilder.Append("table.fourTable td{ height:49px;}");
            //五组表
            headBuilder.Append("table fiveTable{border-width:0px 0px 0px 1px;}");
            headBuilder.Append("table.fiveTable td{ height:183px;}");

            // The body is five consecutive tables: a borderless title block, the site and material
            // parameters, the requested test items, the contractor and supervisor names, and a
            // remarks box. Model values are inserted verbatim by string.Format, which is how the
            // Ev2 display name set below can carry a <sub> tag into the output.
            StringBuilder bodyBuilder = new StringBuilder();
            bodyBuilder.Append("<table class='oneTable'>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append(string.Format("<th colspan='2' class='xmname'>{0}<br/>填料压实质量检测报检单</th>", d.xmName));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td>&nbsp;</td>");
            bodyBuilder.Append(string.Format("<td class='code'>检测编号：{0}</td>", d.serialNo));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");
            bodyBuilder.Append("<table class='twoTable'>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>工程名称</td>");
            bodyBuilder.Append(string.Format("<td colspan='2'>{0}</td>", d.projectName));
            bodyBuilder.Append("<td class='lable'>施工里程</td>");
            bodyBuilder.Append(string.Format("<td colspan='2'>{0}</td>", d.mileage));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>施工部位</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.position));
            bodyBuilder.Append("<td class='lable2'>填土层数</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.layer));
            bodyBuilder.Append("<td class='lable2'>填层标高(m)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.testHeight));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>填料名称</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.fillingStyle));
            bodyBuilder.Append("<td class='lable2'>填料最大<br/>粒径(mm)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.fillingDiameter));
            bodyBuilder.Append("<td class='lable2'>填层厚度(cm)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.fillingThickness));
            bodyBuilder.Append("</tr>");

            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>颗粒密度<br/>ρ<sub>Sm</sub>(g/cm<sup>3</sup>)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.particleDensity));
            bodyBuilder.Append("<td class='lable2'>最大干密度<br/>ρ<sub>dmax</sub>(g/cm<sup>3</sup>)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.dryDensity));
            bodyBuilder.Append("<td class='lable2'>最优含水率<br/>ω<sub>dmax</sub>(%)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.waterContent));
            bodyBuilder.Append("</tr>");

            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td colspan='2'>砂的最大干密度ρ<sub>dmax</sub>(g/cm<sup>3</sup>)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.sMaxDryDensity));
            bodyBuilder.Append("<td colspan='2'>砂的最小干密度ρ<sub>dmin</sub>(g/cm<sup>3</sup>)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.sMinDryDensity));
            bodyBuilder.Append("</tr>");
            //压实方式
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>压实方式</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.compactionMode));
            bodyBuilder.Append("<td class='lable2'>压实遍数</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.compactionNum));
            bodyBuilder.Append("<td class='lable2'>压实状态描述</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.compactionDescription));
            bodyBuilder.Append("</tr>");
            //施工日期
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>施工日期</td>");
            bodyBuilder.Append(string.Format("<td colspan='2'>{0}</td>", d.constructionDate));
            bodyBuilder.Append("<td class='lable'>报检日期</td>");
            bodyBuilder.Append(string.Format("<td colspan='2'>{0}</td>", d.createDate));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");//结束 二组表
            //报检详情
            bodyBuilder.Append("<table class='threeTable'>");
            bodyBuilder.Append("<tr><td colspan='5'>报检参数及数量</td></tr>");
            // At most six test items are printed. A null list gives 0, and a list of 9 gives 6, so
            // items after the sixth never reach the document. Either way, the padding loop below
            // fills the table up to six rows.
            int dNum = d.testQuota == null ? 0 :
                d.testQuota.Count < 6 ? d.testQuota.Count : 6;
            bodyBuilder.Append(
                        "<tr>"
                        + "<td class='lable'>序号</td>"
                        + "<td>检测流水号</td>"
                        + "<td>报检参数</td>"
                        + "<td>设计标准</td>"
                        + "<td>报检数量(点)</td>"
                        +"</tr>"
                    );
            // The symbol is declared outside the loop but reassigned in every switch branch,
            // including default. As a result, a comparison sign never carries over from one item
            // to the next.
            string symbol = "";
            for (int i = 0;i < dNum;i++)
            {
                // Maps each item code to the comparison sign printed before the design value, and
                // overwrites testQuotaName on the caller's model with a display name. Codes are
                // compared case-sensitively, and "K" and "K30" are separate cases. An unknown code
                // keeps its existing name and gets no sign.
                switch (d.testQuota[i].testQuotaCode)
                {
                    case "K":
                        symbol = "≥";
                        d.testQuota[i].testQuotaName = "压实系数K";
                        break;
                    case "n":
                        symbol = "≤";
                        d.testQuota[i].testQuotaName = "孔隙率n(%)";
                        break;
                    case "Dr":
                        symbol = "";
                        d.testQuota[i].testQuotaName = "相对密度Dr";
                        break;
                    case "K30":
                        symbol = "≥";
                        d.testQuota[i].testQuotaName = "地基系数K30(MPa/m)";
                        break;
                    case "Evd":
                        symbol = "≥";
                        d.testQuota[i].testQuotaName = "动态变形模量Evd(MPa)";
                        break;
                    case "Ev2":
                        symbol = "≥";
                        d.testQuota[i].testQuotaName = "变形模量E<sub>v2</sub>(MPa)";
                        break;
                    default:
                        symbol = "";
                        break;
                }

                bodyBuilder.Append("<tr>");
                bodyBuilder.Append(string.Format("<td>{0}</td>", i + 1));
                // The serial-number cell is the request serial followed directly by the item's
                // test mode code, with no separator between them.
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.serialNo + d.testQuota[i].testModeCode));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testQuota[i].testQuotaName));
                // The sign and the design value are separated by a space. With an empty sign (Dr
                // or an unknown code), the cell text therefore starts with that space.
                bodyBuilder.Append(string.Format("<td>{0} {1}</td>", symbol, d.testQuota[i].design));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testQuota[i].testNumber));
                bodyBuilder.Append("</tr>");
            }

            // Pads the item table to exactly six rows so the table height stays constant. With 2
            // items it adds four blank rows of five cells; with 6 or more it adds none.
            for (int i = dNum; i < 6; i++)
            {
                bodyBuilder.Append("<tr><td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("</tr>");
            }

            bodyBuilder.Append("</table>");//结束 三组表
            //第四组
            bodyBuilder.Append("<table class='fourTable'>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>施工单位</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.sgComName));
            bodyBuilder.Append("<td class='lable'>报检人</td>");
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.createName));

            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>监理单位</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.jlComName));
            bodyBuilder.Append("<td class='lable'>监理</td>");
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.verifyName));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");//结束 四组表
            //第五组
            bodyBuilder.Append("<table class='fiveTable'>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>备注</td>");
            bodyBuilder.Append(string.Format("<td>&nbsp;{0}</td>", d.planRemark));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");//结束 五组表

            // The Document and the output stream are disposed by the using blocks, but the steps
            // inside must keep their order. GetInstance binds the writer before Open, Open must
            // come before parsing, and Close finishes the PDF before its bytes are read.
            using (Document demo = new Document(pageSize, marginLeft, marginRight, marginTop, marginBottom))
            {
                using (MemoryStream fileStream = new MemoryStream())
                {
                    // Markup and CSS are encoded as UTF-8, and the same encoding is passed to
                    // ParseXHtml, so the Chinese labels survive the trip through bytes.
                    byte[] html = System.Text.Encoding.UTF8.GetBytes(bodyBuilder.ToString());
                    MemoryStream htmlMs = new MemoryStream(html);
                    byte[] css = System.Text.Encoding.UTF8.GetBytes(headBuilder.ToString());
                    MemoryStream cssMs = new MemoryStream(css);
                    var writer = PdfWriter.GetInstance(demo, fileStream);
                    // Destination type 0 is XYZ in iTextSharp: left 0, top at the page height (the
                    // top edge), and zoom 1, that is 100%.
                    var pdfdestination = new PdfDestination(0, 0, demo.PageSize.Height, 1f);//显示页设置


                    demo.Open();
                    XMLWorkerHelper helper = XMLWorkerHelper.GetInstance();
                    UnicodeFontFactory fontFactory = new UnicodeFontFactory();
                    fontFactory.cFontName = "宋体";
                    //ParseXHtml的第三个参数是html文件，第四个参数是对应的CSS文件
                    helper.ParseXHtml(writer, demo, htmlMs, cssMs, System.Text.Encoding.UTF8, fontFactory);
                    //设置显示比例
                    var pa = PdfAction.GotoLocalPage(1, pdfdestination, writer);
                    // GotoLocalPage(1, …) targets the first page. The open action therefore shows
                    // the top of page one at 100% zoom when the file is opened.
                    writer.SetOpenAction(pa);
                    htmlMs.Close();
                    cssMs.Close();
                    // Close writes the remaining PDF structure into fileStream. ToArray is read
                    // after that; MemoryStream.ToArray still returns the data even if the writer
                    // has closed the stream.
                    demo.Close();
                    return fileStream.ToArray();
                }
            }
        }
        #endregion

        #region 混凝土检测
        /// <summary>
        /// 输出桩基检测报名
        /// </summary>
        public byte[] MakeQTestPlanDataDoc(QTestPlanViewModel d)
        {

            // Builds the pile inspection request for one QTestPlanViewModel. The structure and PDF
            // steps match MakeTTestPlanDataDoc, but it uses a 12px base font, 34px rows and a pile
            // table of fifteen fixed rows.
            StringBuilder headBuilder = new StringBuilder();
            //全局表格样式
            headBuilder.Append("table{width:100%;border-collapse:collapse;border:solid #000;border-width:0px 0px 0px 1px;font-size:12px;}");
            headBuilder.Append("table td{text-align:center;text-indent:5px;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table th{text-align:center;font-weight:bold;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table td.lable{width:95px;}");
            headBuilder.Append("table td.lable2{width:115px;}");
            headBuilder.Append("table td.image{width:100%;height:260px;}");
            headBuilder.Append("sub{font-size:9px;font-style:italic;}");
            headBuilder.Append("sup{font-size:8px;vertical-align:super;}");
            //一组表
            headBuilder.Append("table.oneTable{border-width:0px;}");
            headBuilder.Append("table.oneTable th{border:0px;}");
            headBuilder.Append("table.oneTable th.xmname{font-size:16px;line-height:24px;  }");
            headBuilder.Append("table.oneTable td{border:0px;text-align:left;}");
            headBuilder.Append("table.oneTable td.title{font-size:18px;text-align:center;font-weight:bold;}");
            headBuilder.Append("table.oneTable td.rtd{width:160px;}");
            headBuilder.Append("table.oneTable td.code{padding-left:30px;width:260px;}");

            //二组表
            headBuilder.Append("table.twoTable{border-width:1px 0px 0px 1px; margin-top:10px;}");
            headBuilder.Append("table.twoTable td{ height:34px;}");
            //三组表
            headBuilder.Append("table.threeTable{border-width:0px 0px 0px 1px;}");
            headBuilder.Append("table.threeTable td{ height:34px;}");
            //四组表
            headBuilder.Append("table.fourTable{border-width:0px 0px 0px 1px;}");
            headBuilder.Append("table.fourTable td{ height:34px;}");

            StringBuilder bodyBuilder = new StringBuilder();
            //一组表格（标题）
            bodyBuilder.Append("<table class='oneTable'>");
            bodyBuilder.Append("<tr>");
            // The heading joins the project name and the test mode name, so the form title changes
            // with the test mode.
            bodyBuilder.Append(string.Format("<th colspan='2' class='xmname'>{0}<br/>{1}检测报检单</th>", d.xmName, d.testModeName));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");
            //二组表
            bodyBuilder.Append("<table class='twoTable'>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>工程名称</td>");
            bodyBuilder.Append(string.Format("<td colspan='3'>{0}</td>", d.projectName));
            bodyBuilder.Append("<td class='lable'>检测编号</td>");
            bodyBuilder.Append(string.Format("<td class='code'>{0}</td>", d.serialNo));
            bodyBuilder.Append("</tr>");

            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>墩台号</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.pierNo));
            bodyBuilder.Append("<td class='lable'>基桩类型</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.pileType));
            bodyBuilder.Append("<td class='lable'>施工里程(m)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.mileage));
            bodyBuilder.Append("</tr>");

            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>建设单位</td>");
            // The client row and the design-unit row below are formatted with an empty string.
            // They always print blank cells spanning the five remaining columns.
            bodyBuilder.Append(string.Format("<td colspan='5'>{0}</td>", ""));
            bodyBuilder.Append("</tr>");

            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>监理单位</td>");
            bodyBuilder.Append(string.Format("<td colspan='5'>{0}</td>", d.jlComName));
            bodyBuilder.Append("</tr>");

            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>设计单位</td>");
            bodyBuilder.Append(string.Format("<td colspan='5'>{0}</td>", ""));
            bodyBuilder.Append("</tr>");

            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>施工单位</td>");
            bodyBuilder.Append(string.Format("<td colspan='5'>{0}</td>", d.sgComName));
            bodyBuilder.Append("</tr>");

            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>原始资料</td>");
            // The three document cells only show whether the model carries a value. Null or empty
            // prints 暂无文档 and anything else prints 详见附件; the documents themselves are not
            // embedded.
            bodyBuilder.Append(string.Format("<td>地质概况：{0}</td>",string.IsNullOrEmpty(d.geologyDoc)? "暂无文档" : "详见附件"));
            bodyBuilder.Append(string.Format("<td colspan='2'>工程概况：{0}</td>", string.IsNullOrEmpty(d.projectDoc) ? "暂无文档" : "详见附件"));
            bodyBuilder.Append(string.Format("<td colspan='2'>桩位图：{0}</td>", string.IsNullOrEmpty(d.pileDoc) ? "暂无文档" : "详见附件"));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");//结束 二组表
            //报检详情
            bool isShowload = d.testModeCode != "ZX" && d.testModeCode != "SC" && d.testModeCode != "DY";
            // isShowload is false for test modes ZX, SC and DY, which removes the 承载力设计值 column.
            // The title row's colspan follows it: 9 with the load column, 8 without. Every data
            // and padding row below adds or omits the same cell, so the grid stays rectangular.
            bodyBuilder.Append("<table class='threeTable'>");
            bodyBuilder.Append(string.Format("<tr><td colspan='{0}'>报检详情</td></tr>",isShowload?9:8));
            // Caps the pile list at fifteen rows to match the fixed fifteen-row table. A null list
            // gives 0 and 20 piles give 15.
            int pNum = d.testPile == null ? 0 :
                d.testPile.Count < 15 ? d.testPile.Count : 15;
            bodyBuilder.Append("<tr>" + 
                        "<td>序号</td>"
                        + "<td>桩号</td>"
                        + "<td class='lable'>设计桩顶<br/>标高(m)</td>"
                        + "<td class='lable'>设计桩底<br/>标高(m)</td>"
                        + "<td class='lable'>设计桩长<br/>(m)</td>"
                        + "<td class='lable'>设计桩径<br/>(mm)</td>"
                        + "<td class='lable'>砼强度<br/>等级</td>"+ (isShowload ? 
                        "<td class='lable'>承载力<br/>设计值(kN)</td>" : "")
                        + "<td class='lable'>灌注日期</td>"
                        + "</tr>"
                );

            for (int i = 0;i < pNum;i++)
            {
                bodyBuilder.Append("<tr>");
                bodyBuilder.Append(string.Format("<td>{0}</td>", i+1));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileNo));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileTopHeight));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileBottomHeight));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileLength));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileDiameter));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileTong));
                if (isShowload)
                {
                    bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileLoad));
                }             
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].constructionDate));
                bodyBuilder.Append("</tr>");
            }

            // Adds blank rows up to fifteen, each with eight or nine cells depending on
            // isShowload. For example, 4 piles give 11 blank rows.
            for (int i = pNum; i < 15; i++)
            {
                bodyBuilder.Append("<tr><td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                if (isShowload)
                {
                    bodyBuilder.Append("<td>&nbsp;</td>");
                }
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("</tr>");
            }

            bodyBuilder.Append("</table>");//结束 三组表
            //第四组
            bodyBuilder.Append("<table class='fourTable'>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable2'>施工单位负责人</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", ""));
            bodyBuilder.Append("<td class='lable'>报检人</td>");
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.createName));
            bodyBuilder.Append("<td class='lable'>报检日期</td>");
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.createDate));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable2'>监 理 工 程 师</td>");
            bodyBuilder.Append(string.Format("<td colspan='3'>{0}</td>", d.verifyName));
            bodyBuilder.Append("<td class='lable'>审核日期</td>");
            // When the verification time is missing (and the same for the acceptance time below),
            // a non-breaking space is printed so the cell keeps its height. Otherwise the value is
            // cast to DateTime and formatted as yyyy-MM-dd.
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.verifyTime == null ? "&nbsp;" : ((DateTime)d.verifyTime).ToString("yyyy-MM-dd")));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable2'>检测中心接收人</td>");
            bodyBuilder.Append(string.Format("<td colspan='3'>{0}</td>", d.acceptName));
            bodyBuilder.Append("<td class='lable'>受理日期</td>");
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.acceptTime == null ? "&nbsp;" : ((DateTime)d.acceptTime).ToString("yyyy-MM-dd")));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");//结束 四组表

            // Uses the same PDF pipeline as MakeTTestPlanDataDoc, including the open action that
            // shows page one at 100%.
            using (Document demo = new Document(pageSize, marginLeft, marginRight, marginTop, marginBottom))
            {
                using (MemoryStream fileStream = new MemoryStream())
                {
                    byte[] html = System.Text.Encoding.UTF8.GetBytes(bodyBuilder.ToString());
                    MemoryStream htmlMs = new MemoryStream(html);
                    byte[] css = System.Text.Encoding.UTF8.GetBytes(headBuilder.ToString());
                    MemoryStream cssMs = new MemoryStream(css);
                    var writer = PdfWriter.GetInstance(demo, fileStream);
                    var pdfdestination = new PdfDestination(0, 0, demo.PageSize.Height, 1f);//显示页设置


                    demo.Open();
                    XMLWorkerHelper helper = XMLWorkerHelper.GetInstance();
                    UnicodeFontFactory fontFactory = new UnicodeFontFactory();
                    fontFactory.cFontName = "宋体";
                    //ParseXHtml的第三个参数是html文件，第四个参数是对应的CSS文件
                    helper.ParseXHtml(writer, demo, htmlMs, cssMs, System.Text.Encoding.UTF8, fontFactory);
                    //设置显示比例
                    var pa = PdfAction.GotoLocalPage(1, pdfdestination, writer);
                    writer.SetOpenAction(pa);
                    htmlMs.Close();
                    cssMs.Close();
                    demo.Close();
                    return fileStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Builds the request form for the other pile test family from a DTestPlanViewModel. The
        /// site table has eight columns because it adds 布置形式 and 桩间距 and drops the pier number.
        /// Full-width cells therefore span seven columns instead of five, while the pile and
        /// signature tables match MakeQTestPlanDataDoc.
        /// </summary>
        public byte[] MakeDTestPlanDataDoc(DTestPlanViewModel d)
        {

            StringBuilder headBuilder = new StringBuilder();
            //全局表格样式
            headBuilder.Append("table{width:100%;border-collapse:collapse;border:solid #000;border-width:0px 0px 0px 1px;font-size:12px;}");
            headBuilder.Append("table td{text-align:center;text-indent:5px;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table th{text-align:center;font-weight:bold;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table td.lable{width:95px;}");
            headBuilder.Append("table td.lable2{width:115px;}");
            headBuilder.Append("table td.image{width:100%;height:260px;}");
            headBuilder.Append("sub{font-size:9px;font-style:italic;}");
            headBuilder.Append("sup{font-size:8px;vertical-align:super;}");
            //一组表
            headBuilder.Append("table.oneTable{border-width:0px;}");
            headBuilder.Append("table.oneTable th{border:0px;}");
            headBuilder.Append("table.oneTable th.xmname{font-size:16px;line-height:24px;  }");
            headBuilder.Append("table.oneTable td{border:0px;text-align:left;}");
            headBuilder.Append("table.oneTable td.title{font-size:18px;text-align:center;font-weight:bold;}");
            headBuilder.Append("table.oneTable td.rtd{width:160px;}");
            headBuilder.Append("table.oneTable td.code{padding-left:30px;width:260px;}");

            //二组表
            headBuilder.Append("table.twoTable{border-width:1px 0px 0px 1px; margin-top:10px;}");
            headBuilder.Append("table.twoTable td{ height:34px;}");
            //三组表
            headBuilder.Append("table.threeTable{border-width:0px 0px 0px 1px;}");
            headBuilder.Append("table.threeTable td{ height:34px;}");
            //四组表
            headBuilder.Append("table.fourTable{border-width:0px 0px 0px 1px;}");
            headBuilder.Append("table.fourTable td{ height:34px;}");

            StringBuilder bodyBuilder = new StringBuilder();
            //一组表格（标题）
            bodyBuilder.Append("<table class='oneTable'>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append(string.Format("<th colspan='2' class='xmname'>{0}<br/>{1}检测报检单</th>", d.xmName, d.testModeName));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");
            //二组表
            bodyBuilder.Append("<table class='twoTable'>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>工程名称</td>");
            // First row: 1 + 5 + 1 + 1 = 8 columns. The original-documents row below adds up the
            // same way: 1 + 3 + 2 + 2.
            bodyBuilder.Append(string.Format("<td colspan='5'>{0}</td>", d.projectName));
            bodyBuilder.Append("<td class='lable'>检测编号</td>");
            bodyBuilder.Append(string.Format("<td class='code'>{0}</td>", d.serialNo));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>施工里程(m)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.mileage));
            bodyBuilder.Append("<td class='lable'>基桩类型</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.pileType));
            bodyBuilder.Append("<td class='lable'>布置形式</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.pileLayout));
            bodyBuilder.Append("<td class='lable'>桩间距</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.pileSpacing));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>建设单位</td>");
            bodyBuilder.Append(string.Format("<td colspan='7'>{0}</td>", ""));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>监理单位</td>");
            bodyBuilder.Append(string.Format("<td colspan='7'>{0}</td>", d.jlComName));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>设计单位</td>");
            bodyBuilder.Append(string.Format("<td colspan='7'>{0}</td>", ""));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>施工单位</td>");
            bodyBuilder.Append(string.Format("<td colspan='7'>{0}</td>", d.sgComName));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable'>原始资料</td>");
            bodyBuilder.Append(string.Format("<td colspan='3'>地质概况：{0}</td>", string.IsNullOrEmpty(d.geologyDoc) ? "暂无文档" : "详见附件"));
            bodyBuilder.Append(string.Format("<td colspan='2'>工程概况：{0}</td>", string.IsNullOrEmpty(d.projectDoc) ? "暂无文档" : "详见附件"));
            bodyBuilder.Append(string.Format("<td colspan='2'>桩位图：{0}</td>", string.IsNullOrEmpty(d.pileDoc) ? "暂无文档" : "详见附件"));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");//结束 二组表
            //报检详情

            bool isShowload = d.testModeCode != "ZX" && d.testModeCode != "SC" && d.testModeCode != "DY";
            // The same column rule as the other pile request applies: modes ZX, SC and DY drop the
            // load column, giving 8 columns instead of 9 in every row of this table.
            bodyBuilder.Append("<table class='threeTable'>");
            bodyBuilder.Append(string.Format("<tr><td colspan='{0}'>报检详情</td></tr>", isShowload?9:8));
            // Up to fifteen piles are printed; a null list gives 0 and longer lists are cut at
            // fifteen.
            int pNum = d.testPile == null ? 0 :
                d.testPile.Count < 15 ? d.testPile.Count : 15;
            bodyBuilder.Append("<tr>" +
                        "<td>序号</td>"
                        + "<td>桩号</td>"
                        + "<td class='lable'>设计桩顶<br/>标高(m)</td>"
                        + "<td class='lable'>设计桩底<br/>标高(m)</td>"
                        + "<td class='lable'>设计桩长<br/>(m)</td>"
                        + "<td class='lable'>设计桩径<br/>(mm)</td>"
                        + "<td class='lable'>砼强度<br/>等级</td>" + (isShowload ?
                        "<td class='lable'>承载力<br/>设计值(kN)</td>" : "")
                        + "<td class='lable'>灌注日期</td>"
                        + "</tr>"
                );

            for (int i = 0; i < pNum; i++)
            {
                bodyBuilder.Append("<tr>");
                bodyBuilder.Append(string.Format("<td>{0}</td>", i + 1));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileNo));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileTopHeight));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileBottomHeight));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileLength));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileDiameter));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileTong));
                if (isShowload)
                {
                    bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].pileLoad));
                }
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.testPile[i].constructionDate));
                bodyBuilder.Append("</tr>");
            }

            // Pads to fifteen rows, as MakeQTestPlanDataDoc does, with one cell fewer per row when
            // isShowload is false.
            for (int i = pNum; i < 15; i++)
            {
                bodyBuilder.Append("<tr><td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                if (isShowload)
                {
                    bodyBuilder.Append("<td>&nbsp;</td>");
                }
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("</tr>");
            }

            bodyBuilder.Append("</table>");//结束 三组表
            //第四组
            bodyBuilder.Append("<table class='fourTable'>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable2'>施工单位负责人</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", ""));
            bodyBuilder.Append("<td class='lable'>报检人</td>");
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.createName));
            bodyBuilder.Append("<td class='lable'>报检日期</td>");
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.createDate));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable2'>监 理 工 程 师</td>");
            bodyBuilder.Append(string.Format("<td colspan='3'>{0}</td>", d.verifyName));
            bodyBuilder.Append("<td class='lable'>审核日期</td>");
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.verifyTime == null ? "&nbsp;" : ((DateTime)d.verifyTime).ToString("yyyy-MM-dd")));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td class='lable2'>检测中心接收人</td>");
            bodyBuilder.Append(string.Format("<td colspan='3'>{0}</td>", d.acceptName));
            bodyBuilder.Append("<td class='lable'>受理日期</td>");
            bodyBuilder.Append(string.Format("<td class='lable'>{0}</td>", d.acceptTime == null ? "&nbsp;" : ((DateTime)d.acceptTime).ToString("yyyy-MM-dd")));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");//结束 四组表

            // Same pipeline: writer bound, Open, parse, open action on page one, Close, then the
            // bytes are read.
            using (Document demo = new Document(pageSize, marginLeft, marginRight, marginTop, marginBottom))
            {
                using (MemoryStream fileStream = new MemoryStream())
                {
                    byte[] html = System.Text.Encoding.UTF8.GetBytes(bodyBuilder.ToString());
                    MemoryStream htmlMs = new MemoryStream(html);
                    byte[] css = System.Text.Encoding.UTF8.GetBytes(headBuilder.ToString());
                    MemoryStream cssMs = new MemoryStream(css);
                    var writer = PdfWriter.GetInstance(demo, fileStream);
                    var pdfdestination = new PdfDestination(0, 0, demo.PageSize.Height, 1f);//显示页设置


                    demo.Open();
                    XMLWorkerHelper helper = XMLWorkerHelper.GetInstance();
                    UnicodeFontFactory fontFactory = new UnicodeFontFactory();
                    fontFactory.cFontName = "宋体";
                    //ParseXHtml的第三个参数是html文件，第四个参数是对应的CSS文件
                    helper.ParseXHtml(writer, demo, htmlMs, cssMs, System.Text.Encoding.UTF8, fontFactory);
                    //设置显示比例
                    var pa = PdfAction.GotoLocalPage(1, pdfdestination, writer);
                    writer.SetOpenAction(pa);
                    htmlMs.Close();
                    cssMs.Close();
                    demo.Close();
                    return fileStream.ToArray();
                }
            }
        }
        #endregion

        #region K30平板荷载试验记录
        /// <summary>
        /// 生成K30平板荷载试验记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public byte[] MakeKsDataDoc(List<KSDataViewModel> list)
        {
            // Null and empty lists are both rejected with ArgumentNullException, whose
            // single-string constructor takes the text as the parameter name. Every record in the
            // list becomes one page.
            if (list == null || list.Count == 0)
            {
                throw new ArgumentNullException("实验记录列表");
            }

            // This CSS is shared by all pages of the K30 record. Unlike the request forms, sub and
            // sup get vertical-align here.
            StringBuilder headBuilder = new StringBuilder();
            #region 静态资源
            //全局表格样式
            headBuilder.Append("table{width:100%;border-collapse:collapse;border:solid #000;border-width:0px 0px 0px 1px;font-size:12px;}");
            headBuilder.Append("table td{text-align:center;text-indent:5px;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table th{text-align:center;font-weight:bold;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table td.lable{width:70px;}");
            headBuilder.Append("table td.image{width:100%;height:260px;}");
            headBuilder.Append("sub{font-size:9px;font-style:italic;vertical-align:sub;}");
            headBuilder.Append("sup{font-size:9px;font-style:italic;vertical-align:super;}");
            //一组表
            headBuilder.Append("table.oneTable{border-width:0px;}");
            headBuilder.Append("table.oneTable th{border:0px;}");
            headBuilder.Append("table.oneTable th.xmname{font-size:18px;height:40px;}");
            headBuilder.Append("table.oneTable td{border:0px;text-align:left;height:20px;}");
            headBuilder.Append("table.oneTable td.title{font-size:15px;text-align:center;font-weight:bold;}");
            headBuilder.Append("table.oneTable td.rtd{width:160px;}");
            headBuilder.Append("table.oneTable td.code{padding-top:-30px; padding-left:30px;}");
            //二组表
            headBuilder.Append("table.twoTable{border-width:1px 0px 0px 1px;}");
            //三组表
            headBuilder.Append("table.threeTable{}");
            // The load table has eight columns of 12.5% each. The wyspan cell over the four
            // settlement columns is 50%, which is 4 × 12.5%.
            headBuilder.Append("table.threeTable td{width:12.5%;}");
            headBuilder.Append("table.threeTable td.wyspan{width:50%;}");
            #endregion

            // One StringBuilder is built per record, and each is later parsed onto its own page.
            // The list index therefore equals the record index that the PDF loop uses to fetch
            // curve and stamp bytes.
            List<StringBuilder> bodyBuilderList = new List<StringBuilder>();
            for (int i = 0;i < list.Count;i ++)
            {
                KSDataViewModel d = list[i];
                StringBuilder bodyBuilder = new StringBuilder();
                // The title block starts with the project name across four columns, then the
                // record title beside the form number, then label/value pairs in a four-column
                // grid.
                bodyBuilder.Append("<table class='oneTable'><tr><th colspan='4' class='xmname'>");
                bodyBuilder.Append(d.xmName);
                bodyBuilder.Append("</th></tr>");
                bodyBuilder.Append("<tr><td colspan='2' class='title'>K<sub>30</sub> 平板荷载试验记录</td><td colspan='2' class='code'> 表号：铁建试录179<br/> 批准代号：Q/CR 9205-2015</td></tr>");
                bodyBuilder.Append("<tr><td class='lable'>委托单位:</td>");
                // Names longer than 25 characters drop from 14px to 12px so they fit the cell; a
                // 30-character name gets 12px.
                bodyBuilder.Append(string.Format("<td style='font-size:{1}px;'>{0}</td>", d.sgXmComName,d.sgXmComName.Length>25?12:14));
                bodyBuilder.Append("<td class='lable'>委托编号:</td><td class='rtd'>");
                bodyBuilder.Append(d.PlanCode);
                bodyBuilder.Append("</td></tr>");
                bodyBuilder.Append("<tr><td>工程名称:</td>");
                bodyBuilder.Append(string.Format("<td style='font-size:{1}px;'>{0}</td>", d.projectName, d.projectName.Length > 25 ? 12 : 14));
                bodyBuilder.Append("<td>记录编号:</td><td>");
                bodyBuilder.Append(d.SerialNo);
                bodyBuilder.Append("</td></tr>");
                bodyBuilder.Append("<tr><td>施工里程:</td><td>");
                // The mileage cell concatenates four fields with no separators, so any spacing
                // must already be in the values.
                bodyBuilder.Append(d.PointMileageFlag + d.PointMileage + d.Position + d.Direction);
                bodyBuilder.Append("</td><td>压实方式:</td><td>");
                bodyBuilder.Append("&nbsp;");
                bodyBuilder.Append("</td></tr>");
                bodyBuilder.Append("<tr><td>填料名称:</td><td>");
                bodyBuilder.Append(d.FillingStyle);
                bodyBuilder.Append("</td><td>试验日期:</td><td>");
                // Only the date part of StartTime is printed; the time of day is dropped by the
                // yyyy-MM-dd format.
                bodyBuilder.Append(d.StartTime.ToString("yyyy-MM-dd"));
                bodyBuilder.Append("</td></tr>");
                bodyBuilder.Append("<tr><td colspan='4'>设计地基系数: ≥ ");
                bodyBuilder.Append(d.KdjDesign);
                bodyBuilder.Append("</td></tr></table>");

                // Up to five equipment rows are printed; a null list gives 0 and a longer list is
                // cut at five.
                int equipNum = d.equipList == null ? 0 :
                    d.equipList.Count < 5 ? d.equipList.Count : 5;
                bodyBuilder.Append("<table class='twoTable'>");
                // rowspan 6 covers the header row plus the five equipment rows (real or blank)
                // that follow. This is why the table always has exactly five equipment rows.
                bodyBuilder.Append("<tr><td class='lable' rowspan='6'>仪器设备<br/>及<br/>环境条件</td>");
                bodyBuilder.Append("<td>仪器设备名称</td>");
                bodyBuilder.Append("<td>型号</td>");
                bodyBuilder.Append("<td>管理编号</td>");
                bodyBuilder.Append("<td>示值范围</td>");
                bodyBuilder.Append("<td>分辨力</td>");
                bodyBuilder.Append("<td>温度 ℃</td>");
                bodyBuilder.Append("<td>相对湿度(%)</td></tr>");
                for (int j = 0; j < equipNum; j ++)
                {
                    bodyBuilder.Append(string.Format("<tr><td>{0}</td>", d.equipList[j].equipTypeName));
                    bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[j].equipSpec));
                    bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[j].equipNo));
                    bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[j].equipRange));
                    bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[j].equipResolution));
                    // Temperature and humidity are written once, on the first equipment row,
                    // spanning all five rows. Later rows therefore carry only five cells each.
                    if (j == 0)
                    {
                        bodyBuilder.Append(string.Format("<td rowspan='{1}'>{0}</td>", d.Temperature,5));
                        bodyBuilder.Append(string.Format("<td rowspan='{1}'>{0}</td>", d.Humidity, 5));
                    }
                    bodyBuilder.Append("</tr>");
                }
                for (int j = equipNum; j < 5; j++)
                {
                    bodyBuilder.Append("<tr><td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    // With no equipment at all (equipNum 0), the first blank row carries the two
                    // spanning cells instead, so the temperature and humidity columns still exist.
                    // With at least one device, j starts at 1 or more here.
                    if (j == 0)
                    {
                        bodyBuilder.Append(string.Format("<td rowspan='{0}'>&nbsp;</td>", 5));
                        bodyBuilder.Append(string.Format("<td rowspan='{0}'>&nbsp;</td>",5));
                    }
                    bodyBuilder.Append("</tr>");
                }
                // The compaction-state cell is always a non-breaking space, as is the
                // compaction-mode value in the title block. Only the standard in this row comes
                // from the model.
                bodyBuilder.Append("<tr><td class='lable'>填料压实<br/> 状态描述</td>");
                bodyBuilder.Append(string.Format("<td colspan='2'>{0}</td>", "&nbsp;"));
                bodyBuilder.Append("<td>采用标准</td>");
                bodyBuilder.Append(string.Format("<td colspan='4'>{0}</td></tr>", d.testStandard));
                bodyBuilder.Append(string.Format("<tr><td colspan='2'>填层厚度 h：{0} cm</td>", d.FillingThickness));
                bodyBuilder.Append(string.Format("<td colspan='3'>检测标高 H：{0} m</td>", d.TestHeight));
                bodyBuilder.Append(string.Format("<td colspan='3'>荷载板直径 Φ：{0} mm</td></tr>", d.Bearing));
                bodyBuilder.Append("</table>");

                bodyBuilder.Append("<table class='threeTable'>");
                // There are two header rows. The first spans two rows for grade, load, oil
                // pressure and plate settlement, and groups four settlement columns under one
                // heading; the second row names those four columns.
                bodyBuilder.Append("<tr><td rowspan='2'>测试级别</td><td rowspan='2' colspan='1'>荷载强度<br/>σ(MPa)</td><td rowspan='2'>实际油压<br/>P (MPa)</td>" +
                    "<td colspan='4' class='wyspan'>下沉量 S (mm)</td><td rowspan='2'>荷载板<br/>下沉量(mm)</td></tr>");
                bodyBuilder.Append("<tr><td>位移表1</td><td>位移表2</td><td>位移表3</td><td>位移平均值</td></tr>");
                // At least eleven rows are drawn: 7 summary rows give 11 (4 of them blank), and 13
                // give 13. The curve position in the PDF loop recomputes this same value, so both
                // must change together.
                int k3DataNum =  d.K3SummaryData.Count<11?11:d.K3SummaryData.Count;
                foreach(KSDetailsData item in d.K3SummaryData)
                {
                    bodyBuilder.Append(string.Format("<tr><td>{0}</td>", item.Grade));
                    bodyBuilder.Append(string.Format("<td>{0}</td>", item.Press.ToString("0.00")));
                    // Load and settlements are printed with two decimals and oil pressure with
                    // three.
                    bodyBuilder.Append(string.Format("<td>{0}</td>", item.OilPress.ToString("0.000")));
                    bodyBuilder.Append(string.Format("<td>{0}</td>", item.S1.ToString("0.00")));
                    bodyBuilder.Append(string.Format("<td>{0}</td>", item.S2.ToString("0.00")));
                    // The third gauge column and the plate-settlement column print a dash. Only
                    // S1, S2 and the average come from the data.
                    bodyBuilder.Append(string.Format("<td>{0}</td>","-"));
                    bodyBuilder.Append(string.Format("<td>{0}</td>", item.SAverage.ToString("0.00")));
                    bodyBuilder.Append(string.Format("<td>{0}</td>","-"));
                    bodyBuilder.Append("</tr>");
                }
                // Blank rows fill the gap between the summary count and k3DataNum; with eleven or
                // more summary rows the loop runs zero times.
                for (int j = d.K3SummaryData.Count; j < k3DataNum; j ++)
                {
                    bodyBuilder.Append("<tr><td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td>");
                    bodyBuilder.Append("<td>&nbsp;</td></tr>");
                }
                bodyBuilder.Append("</table>");


                bodyBuilder.Append("<table>");
                // An empty cell styled by td.image (260px high) leaves room below the load table.
                // The parser does not put the curve into this cell; it is drawn later at an
                // absolute position computed from the row count.
                bodyBuilder.Append("<tr><td class='image' colspan='2'>");
                bodyBuilder.Append("</td></tr>");
                // σs is K30 times 1.25 mm expressed in metres. With KdjReal at 200 MPa/m, 200 ×
                // 0.00125 = 0.25, printed as 0.25 MPa.
                bodyBuilder.Append(string.Format("<tr><td>沉降 1.25mm 对应的荷载σ<sub>S</sub>：{0} MPa</td>", (d.KdjReal*0.00125).ToString("0.00")));
                bodyBuilder.Append(string.Format("<td>地基系数 K<sub>30</sub>：{0} MPa/m</td></tr>", d.KdjReal.ToString("0.00")));
                // reviewMessage is printed after 附注 exactly as stored; string.Format turns a null
                // into empty text after the colon.
                bodyBuilder.Append(string.Format("<tr><td colspan='2' style='text-align:left;'>附注：{0}</td></tr>", d.reviewMessage));
                bodyBuilder.Append("</table>");

                bodyBuilder.Append("<table class='oneTable'>");
                // The signer names sit in a borderless table at the bottom. The stamp images drawn
                // in the PDF loop land near this line through fixed coordinates, not through the
                // parser.
                bodyBuilder.Append(string.Format("<tr><td style='height:30px;'>实验：{0}</td>", d.testName));
                bodyBuilder.Append(string.Format("<td>复核：{0}</td></tr>", d.reviewName));
                bodyBuilder.Append("</table>");//结束 五组表

                bodyBuilderList.Add(bodyBuilder);
            }

            using (Document demo = new Document(pageSize, marginLeft, marginRight, marginTop, marginBottom))
            {
                using (MemoryStream fileStream = new MemoryStream())
                {
                    // The CSS bytes are encoded once and reused, and a fresh MemoryStream is
                    // wrapped around them for each page. The font factory is likewise created once
                    // and shared by all pages.
                    byte[] css = System.Text.Encoding.UTF8.GetBytes(headBuilder.ToString());
                    MemoryStream cssMs = new MemoryStream(css);
                    UnicodeFontFactory fontFactory = new UnicodeFontFactory();
                    fontFactory.cFontName = "宋体";
                    var writer = PdfWriter.GetInstance(demo, fileStream);

                    demo.Open();
                    // posX is the content width, 523 points with the default margins. Half of it
                    // plus the offset gives the reviewer stamp's x position.
                    float posX = demo.PageSize.Width - marginLeft - marginRight;
                    int stampOffsetleft = 90;
                    // On an 842-point A4 page this is 42 points above the bottom edge. Every stamp
                    // on every page uses this y, regardless of how far the HTML reaches.
                    float posY = demo.PageSize.Height-800;
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each record after the first starts on a new page, so one record maps to
                        // one page as long as its markup fits.
                        if (i != 0)
                        {
                            demo.NewPage();
                        }
                        
                        var html = System.Text.Encoding.UTF8.GetBytes(bodyBuilderList[i].ToString());
                        MemoryStream htmlMs = new MemoryStream(html);
                        // The parser reads the CSS stream to its end and closes it, so each page gets a new one.
                        cssMs = new MemoryStream(css);
                        //ParseXHtml的第三个参数是html文件，第四个参数是对应的CSS文件
                        XMLWorkerHelper.GetInstance().ParseXHtml(writer, demo, htmlMs, cssMs, System.Text.Encoding.UTF8, fontFactory);
                        htmlMs.Close();

                        // The curve is optional; a null curveBytes leaves the image cell empty.
                        if (list[i].curveBytes != null)//绘制曲线图
                        {
                            byte[] temp = list[i].curveBytes;
                            using (MemoryStream stream = new MemoryStream(temp))
                            {
                                stream.Write(temp, 0, temp.Length);
                                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(temp);
                                float si = 1;
                                float imgWidth = image.Width;
                                float imgHeight = image.Height;
                                // The image shrinks in 10% steps until its width is within 90% of
                                // the content width; width and height are always recomputed from
                                // the original size. An 800 × 600 image with default margins needs
                                // 0.9^6 ≈ 0.531 to reach 425 ≤ 470.7 points wide.
                                while (imgWidth >( (demo.PageSize.Width - demo.LeftMargin - demo.RightMargin)*0.9))
                                {
                                    si *= 0.9f;
                                    imgHeight = image.Height * si;
                                    imgWidth = image.Width * si;
                                }
                                // The height loop can only shrink the image further, so the width
                                // limit still holds. The 800 × 600 example continues to 0.9^11 ≈
                                // 0.314, ending at about 251 × 188 points.
                                while (imgHeight > 200)
                                {
                                    si *= 0.9f;
                                    imgHeight = image.Height * si;
                                    imgWidth = image.Width * si;
                                }

                                int k3DataNum = list[i].K3SummaryData.Count < 11 ? 11 : list[i].K3SummaryData.Count;
                                // ScalePercent takes a percentage, hence si × 100. imgWidth and
                                // imgHeight already equal the scaled size and feed the position
                                // below.
                                image.ScalePercent(si*100);
                                // Centres the image in the content area. With a 251-point-wide
                                // image and default margins: x = 36 + (523 − 251) / 2 = 172.
                                float posX2 = demo.LeftMargin+(demo.PageSize.Width - demo.LeftMargin - demo.RightMargin - imgWidth) / 2;
                                // y is the image's bottom-left corner: page height, minus the top
                                // margin, minus the fixed 40 and 100, minus 16.8 × (11 +
                                // k3DataNum), minus the image height. For 11 summary rows and a
                                // 188-point image: 842 − 36 − 140 − 369.6 − 188.3 ≈ 108. Each
                                // extra summary row moves the image down 16.8 points.
                                float posY2 = demo.PageSize.Height - demo.TopMargin - 40 - 100 - 16.8f * (11 + k3DataNum)- imgHeight;
                                image.SetAbsolutePosition(posX2, posY2);
                                demo.Add(image);
                            }
                        }
                        iTextSharp.text.Image testStampImage = null;
                        if (list[i].testStamp != null)//绘制试验员印章
                        {
                            testStampImage = iTextSharp.text.Image.GetInstance(list[i].testStamp);
                            // Stamps are scaled to at most 25 points high. A 100-point-high stamp
                            // gets 25 / 100 = 0.25, i.e. ScalePercent(25); a stamp 20 points high
                            // keeps its size.
                            float testStampSi = testStampImage.Height < 25 ? 1 : 25 / testStampImage.Height;
                            testStampImage.ScalePercent(testStampSi * 100);
                            // The first tester stamp sits 90 points right of the left margin, at x
                            // = 126 with default margins, at height posY.
                            testStampImage.SetAbsolutePosition( marginLeft + stampOffsetleft, posY);
                            demo.Add(testStampImage);
                        }
                        iTextSharp.text.Image testStampImage2 = null;
                        if (list[i].testStamp2 != null)//绘制试验员印章
                        {
                            testStampImage2 = iTextSharp.text.Image.GetInstance(list[i].testStamp2);
                            float testStampSi = testStampImage2.Height < 25 ? 1 : 25 / testStampImage2.Height;
                            testStampImage2.ScalePercent(testStampSi * 100);
                            // The second tester stamp sits another 90 points to the right, at x =
                            // 216 with default margins.
                            testStampImage2.SetAbsolutePosition(marginLeft + stampOffsetleft+ 90, posY);
                            demo.Add(testStampImage2);
                        }
                        iTextSharp.text.Image reviewStampImage = null;
                        if (list[i].reviewStamp != null)//绘制复核员印章
                        {
                            reviewStampImage = iTextSharp.text.Image.GetInstance(list[i].reviewStamp);
                            float reviewStampSi = reviewStampImage.Height < 25 ? 1 : 25 / reviewStampImage.Height;
                            reviewStampImage.ScalePercent(reviewStampSi * 100);
                            // The reviewer stamp starts at half the content width plus the offset:
                            // 36 + 261.5 + 90 = 387.5 with default margins.
                            reviewStampImage.SetAbsolutePosition( marginLeft + posX / 2+ stampOffsetleft, posY);
                            demo.Add(reviewStampImage);
                        }
                    }
                    // Only the CSS stream of the last page is closed here. Close then finishes the
                    // PDF before its bytes are read.
                    cssMs.Close();
                    demo.Close();
                    return fileStream.ToArray();
                }
            }
        }

        #endregion

        #region 灌砂法记录
        /// <summary>
        /// 生成灌砂法记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public byte[] MakeYsDataDoc(List<YSDataViewModel> list)
        {
            // Null and empty lists are rejected. The first record's header data and stamps are
            // used for every page, so at least one record is required.
            if (list == null || list.Count == 0)
            {
                throw new ArgumentNullException("输入参数为空");
            }

            StringBuilder headBuilder = new StringBuilder();
            #region 静态资源
            //全局表格样式
            headBuilder.Append("table{width:100%;border-collapse:collapse;border:solid #000;border-width:0px 0px 0px 1px;font-size:12px;font-family:SimSun;}");
            headBuilder.Append("table td{text-align:center;text-indent:5px;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table th{text-align:center;font-weight:bold;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table td.lable{width:50px;}");
            headBuilder.Append("table td.image{width:100%;height:260px;}");
            headBuilder.Append("sub{font-size:9px;font-style:italic;vertical-align:sub;}");
            headBuilder.Append("sup{font-size:9px;font-style:italic;vertical-align:super;}");
            //一组表
            headBuilder.Append("table.oneTable{border-width:0px;}");
            headBuilder.Append("table.oneTable th{border:0px;}");
            headBuilder.Append("table.oneTable th.xmname{font-size:18px;height:40px;font-family:SimHei;}");
            headBuilder.Append("table.oneTable td.title{font-size:15px;text-align:center;font-weight:bold;}");
            headBuilder.Append("table.oneTable td{border:0px;text-align:left;}");
            headBuilder.Append("table.oneTable td.rlabel{width:65px;text-align:right;}");
            headBuilder.Append("table.oneTable td.rtd{width:170px;}");
            headBuilder.Append("table.oneTable td.code{padding-top:-30px; padding-left:30px;}");
            //二组表
            headBuilder.Append("table.twoTable{border-width:1px 0px 0px 1px;}");
            #endregion

            // The header, equipment, material constants, design value, signers and stamps all come
            // from the first record only; later records contribute just their point rows and
            // review messages. The header markup ends with the measurement table still open, so
            // each page is completed by appending a chunk of rows and the closing part in
            // sbodyBuilder.
            YSDataViewModel d = list.First();
            StringBuilder bodyBuilder = new StringBuilder();
            bodyBuilder.Append("<table class='oneTable'>");
            bodyBuilder.Append("<tr><th colspan='6' class='xmname'>");
            bodyBuilder.Append(d.xmName);
            bodyBuilder.Append("</th></tr>");
            // The title block uses six columns: label/value pairs in three groups, with the form
            // number beside the title.
            bodyBuilder.Append("<tr><td colspan='4' class='title'>灌砂法测定填料压实密度实验记录</td><td colspan='2' class='code'> 表号：铁建试录174<br/> 批准代号：Q/CR 9205-2015</td></tr>");
            bodyBuilder.Append("<tr><td class='lable'>委托单位：</td>");
            bodyBuilder.Append(string.Format("<td style='font-size:{1}px;'>{0}</td>", d.sgXmComName, d.sgXmComName.Length > 25 ? 12 : 14));
            bodyBuilder.Append("<td class='rlabel'>委托编号：</td><td>");
            bodyBuilder.Append(d.PlanCode);
            bodyBuilder.Append("</td>");
            bodyBuilder.Append("<td class='lable'>施工里程：</td><td class='rtd'>");
            bodyBuilder.Append(d.sgMileage);
            bodyBuilder.Append("</td></tr>");
            bodyBuilder.Append("<tr>");

            bodyBuilder.Append("<td>工程名称：</td>");
            bodyBuilder.Append(string.Format("<td style='font-size:{1}px;'>{0}</td>", d.ProjectName,d.ProjectName.Length>25?12:14));
            bodyBuilder.Append("<td class='rlabel'>记录编号：</td><td>");
            bodyBuilder.Append(d.SerialNo);
            bodyBuilder.Append("</td><td>填料名称：</td><td>");
            bodyBuilder.Append(d.FillingStyle);
            bodyBuilder.Append("</td></tr>");
            bodyBuilder.Append("<tr><td>压实方式：</td><td>");
            bodyBuilder.Append(d.compactionMode);
            bodyBuilder.Append("</td><td class='rlabel'>设计压实系数：</td><td> ≥ ");
            bodyBuilder.Append(d.KysDesign);
            bodyBuilder.Append("</td><td>试验日期：</td><td>");
            bodyBuilder.Append(d.StartTime.ToString("yyyy-MM-dd"));
            bodyBuilder.Append("</td></tr>");
            bodyBuilder.Append("</table>");

            // Up to three equipment rows are printed, and the label cell spans four rows: the
            // header plus those three.
            int equipNum = d.equipList == null ? 0 :
                d.equipList.Count < 3 ? d.equipList.Count : 3;
            bodyBuilder.Append("<table class='twoTable'>");
            bodyBuilder.Append("<tr><td rowspan='4'>仪器设备<br/>及<br/>环境条件</td>");
            bodyBuilder.Append("<td>仪器设备名称</td>");
            bodyBuilder.Append("<td>型号</td>");
            bodyBuilder.Append("<td>管理编号</td>");
            bodyBuilder.Append("<td>示值范围</td>");
            bodyBuilder.Append("<td>分辨力</td>");
            bodyBuilder.Append("<td>温度 ℃</td>");
            bodyBuilder.Append("<td>相对湿度(%)</td></tr>");
            for (int k = 0; k < equipNum; k++)
            {
                bodyBuilder.Append(string.Format("<tr><td>{0}</td>", d.equipList[k].equipTypeName));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[k].equipSpec));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[k].equipNo));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[k].equipRange));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[k].equipResolution));
                if (k == 0)
                {
                    // Temperature and humidity span the three equipment rows and are written on
                    // the first one. With no equipment, the first blank row carries them instead.
                    bodyBuilder.Append(string.Format("<td rowspan='{1}'>{0}</td>", d.Temperature, 3));
                    bodyBuilder.Append(string.Format("<td rowspan='{1}'>{0}</td>", d.Humidity, 3));
                }
                bodyBuilder.Append("</tr>");
            }
            for (int k = equipNum; k < 3; k++)
            {
                bodyBuilder.Append("<tr><td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                if (k == 0)
                {
                    bodyBuilder.Append(string.Format("<td rowspan='{0}'>&nbsp;</td>", 3));
                    bodyBuilder.Append(string.Format("<td rowspan='{0}'>&nbsp;</td>", 3));
                }
                bodyBuilder.Append("</tr>");
            }
            bodyBuilder.Append("<tr><td>填料压实状态描述</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.compactionDescription));
            bodyBuilder.Append("<td>标准砂密度ρ<sub>sr</sub>(g/cm<sup>3</sup>)</td>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.Psr));
            bodyBuilder.Append("<td>采用标准</td>");
            bodyBuilder.Append(string.Format("<td colspan='3'>{0}</td></tr>", d.TestStandard));
            bodyBuilder.Append("</table>");

            // The material constants from the first record go into one eight-column table with a
            // header row and a value row.
            bodyBuilder.Append("<table>");
            bodyBuilder.Append("<tr><td>最大干密度ρ<sub>dmax</sub>(g/cm<sup>3</sup>)</td>");
            bodyBuilder.Append("<td>最优含水率ω<sub>opt</sub>(%)</td>");
            bodyBuilder.Append("<td>颗粒密度ρ<sub>sm</sub>(g/cm<sup>3</sup>)</td>");
            bodyBuilder.Append("<td>施工日期</td><td>填土层次</td><td>压实遍数</td><td>填层标高(m)</td><td>填层压实厚度(cm)</td></tr>");
            bodyBuilder.Append(string.Format("<tr><td>{0}</td>", d.Pdmax));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.Wopt));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.Psm));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.ConstructDate));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.Layer));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.compactionNum));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.TestHeight));
            bodyBuilder.Append(string.Format("<td>{0}</td></tr>", d.FillingThickness));
            bodyBuilder.Append("</table>");

            // The measurement table has fifteen columns: number, position, eleven quantities, and
            // the compaction coefficient split into required and measured values. The 附注 row at
            // the end spans the same fifteen columns.
            bodyBuilder.Append("<table>");
            bodyBuilder.Append("<tr><td rowspan='3' style='width:25px;'>测<br/>点<br/>编<br/>号</td>");
            bodyBuilder.Append("<td rowspan='3'>测点位置</td>");
            bodyBuilder.Append("<td rowspan='2'>密度测定器<br/>灌满标准砂<br/>总质量<br/>m<sub>r3</sub>(g)</td>");
            bodyBuilder.Append("<td rowspan='2'>灌满灌砂<br/>漏斗所需<br/>标准砂质量<br/>m<sub>r4</sub>（g）</td>");
            bodyBuilder.Append("<td rowspan='2'>密度测定器<br/>和剩余标准<br/>砂总质量<br/>m<sub>r5</sub>（g）</td>");
            bodyBuilder.Append("<td rowspan='2'>灌满试坑<br/>所用标准<br/>砂质量<br/>m<sub>sr</sub>（g）</td>");
            bodyBuilder.Append("<td rowspan='2'>试坑<br/>体积<br/>V<sub>p</sub>（cm<sup>3</sup>）</td>");
            bodyBuilder.Append("<td rowspan='2'>土和<br/>容器<br/>总质量<br/>（g）</td>");
            bodyBuilder.Append("<td rowspan='2'>容器<br/>质量<br/>（g）</td>");
            bodyBuilder.Append("<td rowspan='2'>试坑土<br/>的质量<br/>m<sub>p</sub>（g）</td>");
            bodyBuilder.Append("<td rowspan='2'>土的<br/>湿密度<br/>ρ<sub>0</sub><br/>（g/cm<sup>3</sup>）</td>");
            bodyBuilder.Append("<td rowspan='2'>土的<br/>含水率<br/>ω（%）</td>");
            bodyBuilder.Append("<td rowspan='2'>土的<br/>干密度<br/>ρ<sub>d</sub><br/>（g/cm<sup>3</sup>）</td>");
            bodyBuilder.Append("<td colspan='2'>压实系数 <i>K</i></td></tr>");
            bodyBuilder.Append("<tr><td style='width:40px;'>规定值</td><td style='width:40px;'>实测值</td></tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td>⑴</td>");
            bodyBuilder.Append("<td>⑵</td>");
            bodyBuilder.Append("<td>⑶</td>");
            // The formula row only labels how the columns relate, for example ⑷ = ⑴ − ⑵ − ⑶. The
            // values themselves come ready-made from the model and are not calculated here.
            bodyBuilder.Append("<td>⑷=⑴-⑵-⑶</td>");
            bodyBuilder.Append("<td>⑸=⑷/ρ<sub>sr</sub></td>");
            bodyBuilder.Append("<td>⑹</td>");
            bodyBuilder.Append("<td>⑺</td>");
            bodyBuilder.Append("<td>⑻=⑹－⑺</td>");
            bodyBuilder.Append("<td>⑼=⑻/⑸</td>");
            bodyBuilder.Append("<td>⑽</td>");
            bodyBuilder.Append("<td>⑾=⑼/[1+0.01×⑽]</td>");
            bodyBuilder.Append("<td colspan='2'>⑿=⑾/ρ<sub>dmax</sub></td>");
            bodyBuilder.Append("</tr>");

            // Collects the review messages of all points across all pages. They are joined into
            // one 附注 row that is repeated on every page.
            List<string> messageList = new List<string>();
            List<StringBuilder> bodyBuilderList = new List<StringBuilder>();
            // Six points go on each page. loadNum is the ceiling of ysNum / 6: 14 points give 14 /
            // 6 = 2 plus 1 for the remainder, so 3 pages holding 6, 6 and 2 points.
            int xStep = 6;
            int ysNum = list.Count();
            int loadNum = ysNum/ xStep;
            if(ysNum .Equals(0) || ysNum % xStep != 0)
            {
                loadNum++;
            }
            StringBuilder tbodyBuilder = new StringBuilder();
            int i = 0;
            int j = 0;
            int posi = 0;
            // j lives outside both loops, so after the last chunk it holds how many rows that
            // chunk received (6 when full). The padding loop below relies on that value, and j is
            // reset to 0 only when a new chunk starts.
            for(i = 0;i < loadNum; i ++)
            {
                // From the second chunk on, the finished builder is stored and a new one is
                // started. The last chunk is stored after the padding loop instead.
                if (!i.Equals(0))
                {
                    bodyBuilderList.Add(tbodyBuilder);
                    tbodyBuilder = new StringBuilder();
                    j = 0;
                }
                for (;j < xStep; j ++)
                {
                    // posi indexes the whole list: chunk 2, row 3 gives 6 × 2 + 3 = 15, the
                    // sixteenth point, printed as 16.
                    posi = xStep * i + j;
                    // The break ends a partial last chunk early and leaves j at that chunk's row
                    // count.
                    if (!(posi < ysNum))
                    {
                        break;
                    }
                    tbodyBuilder.Append("<tr>");
                    tbodyBuilder.Append(string.Format("<td>{0}</td>",posi+1));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].PointMileage));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].Mr3.ToString("0.000")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].Mr4.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].Mr5.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].Msr.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].Vp.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].Mpr.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].Mr.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].Mp.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].P0.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].W.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].Pd.ToString("0.00")));
                    // The required-value cell is written on each chunk's first row with rowspan 6.
                    // Every chunk must therefore total six rows, real plus blank, which the
                    // padding below ensures.
                    if (j==0)
                    {
                        tbodyBuilder.Append(string.Format("<td rowspan='{1}'>{0}</td>", d.KysDesign, xStep));
                    }
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].KysReal.ToString("0.00")));
                    tbodyBuilder.Append("</tr>");
                    // Messages are prefixed with the point position, and empty or whitespace-only
                    // messages are skipped.
                    if (!string.IsNullOrWhiteSpace(list[posi].ReviewMessage))
                    {
                        messageList.Add(string.Format("{0}：{1}", list[posi].PointMileage, list[posi].ReviewMessage));
                    }
                }
            }

            // posi now marks the first blank row, so only that row shows 以下空白. With 2 points on
            // the last page, rows 2 to 5 are blank and row 2 gets the marker; a full last chunk (j
            // = 6) adds nothing.
            posi = j;
            for (;j < xStep; j++)
            {
                tbodyBuilder.Append("<tr><td>&nbsp;</td>");
                tbodyBuilder.Append(string.Format("<td>{0}</td>", j==posi? "-- 以下空白 --" : "&nbsp;"));
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                tbodyBuilder.Append("<td>&nbsp;</td>");
                if (j==0)
                {
                    tbodyBuilder.Append(string.Format("<td rowspan='{0}'>&nbsp;</td>",xStep));
                }
                tbodyBuilder.Append("<td>&nbsp;</td></tr>");
            }
            // The last chunk is added here, after padding, so bodyBuilderList ends with exactly
            // loadNum entries.
            bodyBuilderList.Add(tbodyBuilder);

            StringBuilder sbodyBuilder = new StringBuilder();
            // Messages are joined with a full-width semicolon; with none, a non-breaking space
            // keeps the row. This row and the closing tag end the measurement table opened in the
            // header.
            sbodyBuilder.Append(string.Format("<tr><td colspan='15' style='text-align:left;'>附注：{0}</td></tr>", messageList.Count>0? string.Join("；", messageList):"&nbsp;"));
            sbodyBuilder.Append("</table>");

            sbodyBuilder.Append("<table class='oneTable'>");
            // The tester name, second tester name and reviewer are all taken from the first
            // record.
            sbodyBuilder.Append(string.Format("<tr><td style='height:30px;'>实验：{0}&nbsp;{1}</td>", d.TestName,d.TestName2));
            sbodyBuilder.Append(string.Format("<td>复核：{0}</td></tr>", d.ReviewName));
            sbodyBuilder.Append("</table>");

            // This is the only landscape document. Rotate swaps A4 to 842 × 595, so posX below is
            // 842 − 72 = 770 with default margins.
            using (Document demo = new Document(pageSize.Rotate(), marginLeft, marginRight, marginTop, marginBottom))
            {
                using (MemoryStream fileStream = new MemoryStream())
                {
                    float posX = demo.PageSize.Width - marginLeft - marginRight;
                    int stampOffsetleft = 90;
                    // The rotated page's long side is its width, so the stamps sit 42pt above the
                    // bottom edge, as on the portrait records.
                    float posY = demo.PageSize.Width - 800;
                    // The stamp images are created and scaled to at most 25 points high once,
                    // before the page loop. The same Image objects are then added again on every
                    // page.
                    iTextSharp.text.Image testStampImage = null;
                    if (d.TestStamp != null)//绘制试验员印章
                    {
                        testStampImage = iTextSharp.text.Image.GetInstance(d.TestStamp);
                        float testStampSi = testStampImage.Height < 25 ? 1 : 25 / testStampImage.Height;
                        testStampImage.ScalePercent(testStampSi * 100);
                    }
                    iTextSharp.text.Image testStampImage2 = null;
                    if (d.TestStamp2 != null)//绘制试验员印章
                    {
                        testStampImage2 = iTextSharp.text.Image.GetInstance(d.TestStamp2);
                        float testStampSi = testStampImage2.Height < 25 ? 1 : 25 / testStampImage2.Height;
                        testStampImage2.ScalePercent(testStampSi * 100);
                    }
                    iTextSharp.text.Image reviewStampImage = null;
                    if (d.ReviewStamp != null)//绘制复核员印章
                    {
                        reviewStampImage = iTextSharp.text.Image.GetInstance(d.ReviewStamp);
                        float reviewStampSi = reviewStampImage.Height < 25 ? 1 : 25 / reviewStampImage.Height;
                        reviewStampImage.ScalePercent(reviewStampSi * 100);
                    }


                    // The CSS bytes are encoded once; the loop wraps them in a new stream for each
                    // page.
                    byte[] css = System.Text.Encoding.UTF8.GetBytes(headBuilder.ToString());
                    MemoryStream cssMs = new MemoryStream(css);
                    var writer = PdfWriter.GetInstance(demo, fileStream);

                    demo.Open();
                    // One page per chunk. Each page repeats the header, the footer with the joined
                    // messages, and all three stamps.
                    for (i = 0; i < bodyBuilderList.Count; i++)
                    {
                        if (!i.Equals(0))
                        {
                            demo.NewPage();
                        }
                        // Each page is the shared header, its chunk of rows and the shared footer.
                        // The header and footer builders are appended, not changed, so they can be
                        // reused for the next page.
                        StringBuilder bodybuilder = new StringBuilder();
                        bodybuilder.Append(bodyBuilder);
                        bodybuilder.Append(bodyBuilderList[i]);
                        bodybuilder.Append(sbodyBuilder);
                        MemoryStream htmlMs = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(bodybuilder.ToString()));
                        // The parser reads the CSS stream to its end and closes it, so each page gets a new one.
                        cssMs = new MemoryStream(css);
                        // Fonts come from the CSS font-family names (SimSun, SimHei), which the font
                        // factory maps to the font files.
                        XMLWorkerHelper.GetInstance().ParseXHtml(writer, demo, htmlMs, cssMs, System.Text.Encoding.UTF8, new UnicodeFontFactory());
                        htmlMs.Close();
                        htmlMs.Dispose();
                        if (testStampImage != null)
                        {
                            testStampImage.SetAbsolutePosition(marginLeft + stampOffsetleft, posY);
                            demo.Add(testStampImage);
                        }
                        if (testStampImage2 != null)
                        {
                            testStampImage2.SetAbsolutePosition(marginLeft + stampOffsetleft + 90, posY);
                            demo.Add(testStampImage2);
                        }
                        if (reviewStampImage != null)
                        {
                            // The reviewer stamp's x is 36 + 770 / 2 + 90 = 511 with default
                            // margins; the tester stamps sit at 126 and 216.
                            reviewStampImage.SetAbsolutePosition(marginLeft + posX / 2 + stampOffsetleft, posY);
                            demo.Add(reviewStampImage);
                        }
                    }
                    // Only the last page's CSS stream is closed here, and Close finishes the PDF
                    // before ToArray reads it.
                    cssMs.Close();
                    cssMs.Dispose();
                    demo.Close();
                    return fileStream.ToArray();
                }
            }
        }

        #endregion

        #region 动态变形模量记录
        /// <summary>
        /// 生成动态变形模量记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public byte[] MakeEvdDataDoc(List<EDDataViewModel> list)
        {
            // Null and empty lists are rejected, because the first record supplies the header,
            // signers and stamps.
            if (list==null || list.Count == 0)
            {
                throw new ArgumentNullException("输入的Evd实验记录参数为空");
            }

            StringBuilder headBuilder = new StringBuilder();
            #region 静态资源
            //全局表格样式
            headBuilder.Append("table{width:100%;border-collapse:collapse;border:solid #000;border-width:0px 0px 0px 1px;font-size:12px;}");
            headBuilder.Append("table td{text-align:center;text-indent:5px;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table th{text-align:center;font-weight:bold;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table td.lable{width:70px;}");
            //一组表
            headBuilder.Append("table.oneTable{border-width:0px;}");
            headBuilder.Append("table.oneTable th{border:0px;}");
            headBuilder.Append("table.oneTable th.xmname{font-size:18px;height:40px;}");
            headBuilder.Append("table.oneTable td{border:0px;text-align:left;height:20px;}");
            headBuilder.Append("table.oneTable td.title{font-size:15px;text-align:center;font-weight:bold;}");
            headBuilder.Append("table.oneTable td.rtd{width:160px;}");
            headBuilder.Append("table.oneTable td.code{padding-top:-30px; padding-left:30px;}");
            //二组表
            headBuilder.Append("table.twoTable{border-width:1px 0px 0px 1px;}");
            //三组表
            headBuilder.Append("table.threeTable{}");
            headBuilder.Append("table.threeTable td{width:12.5%;}");
            headBuilder.Append("table.threeTable td.wyspan{width:50%;}");
            #endregion

            // As in the sand-cone record, the header, equipment, signers, stamps and the single
            // review message come from the first record; other records add only their point rows.
            EDDataViewModel d = list.First();
            StringBuilder bodyBuilder = new StringBuilder();
            bodyBuilder.Append("<table class='oneTable'>");
            bodyBuilder.Append(string.Format("<tr><th colspan='4' class='xmname'>{0}</th></tr>",d.xmName));
            bodyBuilder.Append("<tr><td colspan='2' class='title'>动态变形模量Evd试验记录</td><td colspan='2' class='code'> 表号：铁建试录181<br/> 批准代号：Q/CR 9205-2015</td></tr>");
            // A client name over 25 characters is printed at 12px instead of 14px. The project
            // name in the next row has no such switch.
            bodyBuilder.Append(string.Format("<tr><td class='lable'>委托单位:</td><td style='font-size:{0}px;'>", d.sgXmComName.Length>25?12:14));
            bodyBuilder.Append(d.sgXmComName);
            bodyBuilder.Append("</td><td class='lable'>委托编号:</td><td class='rtd'>");
            bodyBuilder.Append(d.PlanCode);
            bodyBuilder.Append("</td></tr>");
            bodyBuilder.Append("<tr><td>工程名称:</td><td>");
            bodyBuilder.Append(d.ProjectName);
            bodyBuilder.Append("</td><td>记录编号:</td><td>");
            bodyBuilder.Append(d.SerialNo);
            bodyBuilder.Append("</td></tr>");
            bodyBuilder.Append("<tr><td>施工里程:</td><td>");
            bodyBuilder.Append(d.sgMileage);
            bodyBuilder.Append("</td><td>压实方式:</td><td>");
            bodyBuilder.Append(d.compactionMode);
            bodyBuilder.Append("</td></tr>");
            bodyBuilder.Append("<tr><td>填料名称:</td><td>");
            bodyBuilder.Append(d.FillingStyle);
            bodyBuilder.Append("</td><td>试验日期:</td><td>");
            bodyBuilder.Append(d.StartTime.ToString("yyyy-MM-dd"));
            bodyBuilder.Append("</td></tr>");
            bodyBuilder.Append("</table>");

            // Two equipment rows are printed, and the label cell spans the header row plus both.
            int equipNum = d.equipList == null ? 0 :
                d.equipList.Count < 2 ? d.equipList.Count : 2;
            bodyBuilder.Append("<table class='twoTable'>");
            bodyBuilder.Append("<tr><td class='lable' rowspan='3'>仪器设备<br/>及<br/>环境条件</td>");
            bodyBuilder.Append("<td>仪器设备名称</td>");
            bodyBuilder.Append("<td>型号</td>");
            bodyBuilder.Append("<td>管理编号</td>");
            bodyBuilder.Append("<td>示值范围</td>");
            bodyBuilder.Append("<td>分辨力</td>");
            bodyBuilder.Append("<td>温度 ℃</td>");
            bodyBuilder.Append("<td>相对湿度(%)</td></tr>");
            for (int k = 0; k < equipNum; k++)
            {
                bodyBuilder.Append(string.Format("<tr><td>{0}</td>", d.equipList[k].equipTypeName));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[k].equipSpec));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[k].equipNo));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[k].equipRange));
                bodyBuilder.Append(string.Format("<td>{0}</td>", d.equipList[k].equipResolution));
                if (k == 0)
                {
                    bodyBuilder.Append(string.Format("<td rowspan='{1}'>{0}</td>", d.Temperature, 2));
                    bodyBuilder.Append(string.Format("<td rowspan='{1}'>{0}</td>", d.Humidity, 2));
                }
                bodyBuilder.Append("</tr>");
            }
            for (int k = equipNum; k < 2; k++)
            {
                bodyBuilder.Append("<tr><td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                bodyBuilder.Append("<td>&nbsp;</td>");
                if (k == 0)
                {
                    bodyBuilder.Append(string.Format("<td rowspan='{0}'>&nbsp;</td>", 2));
                    bodyBuilder.Append(string.Format("<td rowspan='{0}'>&nbsp;</td>", 2));
                }
                bodyBuilder.Append("</tr>");
            }
            bodyBuilder.Append("<tr><td class='lable'>填料压实<br/> 状态描述</td>");
            bodyBuilder.Append(string.Format("<td colspan='2'>{0}</td>", "&nbsp;"));
            bodyBuilder.Append("<td>采用标准</td>");
            bodyBuilder.Append(string.Format("<td colspan='4'>{0}</td></tr>", d.TestStandard));
            // Four cells of colspan 2 fill eight columns, matching the equipment table's label
            // plus seven columns.
            bodyBuilder.Append(string.Format("<tr><td colspan='2'>填层厚度 h：{0} cm</td>", d.FillingThickness));
            bodyBuilder.Append(string.Format("<td colspan='2'>检测标高 H：{0} m</td>", d.TestHeight));
            bodyBuilder.Append(string.Format("<td colspan='2'>荷载板半径 r：{0} mm</td>", d.Bearing));
            bodyBuilder.Append(string.Format("<td colspan='2'>含水率 ω：{0} %</td></tr>", d.Wopt));
            bodyBuilder.Append("</table>");

            bodyBuilder.Append("<table class='threeTable'>");
            // Each point uses six columns: number, position, drop order, single settlement,
            // average settlement and Evd.
            bodyBuilder.Append("<tr><td>测点编号</td><td>测点部位</td><td>冲击顺序</td><td>沉陷值Si（mm）</td><td>平均沉陷值S（mm）</td><td>动态变形模量<br/>Evd=22.5/S（MPa）</td></tr>");
            List<StringBuilder> bodyBuilderList = new List<StringBuilder>();
            // Four points go on each page, each taking three rows (one per drop), so a full page
            // holds twelve data rows. 9 points give 9 / 4 = 2 plus 1, so 3 pages with 4, 4 and 1
            // points.
            int xStep = 4;
            int ysNum = list.Count;
            int loadNum = ysNum / xStep;
            if (ysNum.Equals(0) || ysNum % xStep != 0)
            {
                loadNum++;
            }
            StringBuilder tbodyBuilder = new StringBuilder();
            int i = 0;
            int j = 0;
            int posi = 0;
            // Uses the same chunking as the sand-cone record: j survives the loops and ends as the
            // row count of the last chunk.
            for (i = 0; i < loadNum; i++)
            {
                if (!i.Equals(0))
                {
                    bodyBuilderList.Add(tbodyBuilder);
                    tbodyBuilder = new StringBuilder();
                    j = 0;
                }
                for (; j < xStep; j++)
                {
                    posi = xStep * i + j;
                    if (!(posi < ysNum))
                    {
                        break;
                    }
                    // A point's first row carries the four cells that span all three drops. The
                    // next two rows add only the drop number and its settlement.
                    tbodyBuilder.Append(string.Format("<tr><td rowspan='3'>{0}</td>", posi + 1));
                    tbodyBuilder.Append(string.Format("<td rowspan='3'>{0}</td>", list[posi].PointMileage));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", 1));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].S1.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td rowspan='3'>{0}</td>", list[posi].SAverage.ToString("0.00")));
                    tbodyBuilder.Append(string.Format("<td rowspan='3'>{0}</td>", list[posi].EvdReal.ToString("0.00")));
                    tbodyBuilder.Append("</tr>");
                    tbodyBuilder.Append("<tr>");
                    tbodyBuilder.Append(string.Format("<td>{0}</td>",2));
                    // S2 and S3 are nullable, and a missing value prints 0.00. S1, SAverage and
                    // EvdReal are formatted directly.
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].S2 == null ? 0.00f.ToString("0.00") : ((float)(list[posi].S2)).ToString("0.00")));
                    tbodyBuilder.Append("</tr>");
                    tbodyBuilder.Append("<tr>");
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", 3));
                    tbodyBuilder.Append(string.Format("<td>{0}</td>", list[posi].S3 == null ? 0.00f.ToString("0.00") : ((float)(list[posi].S3)).ToString("0.00")));
                    tbodyBuilder.Append("</tr>");
                }
            }
            // Pads the last page to four point blocks of three rows each. The 以下空白 marker goes
            // into the position cell of the first blank block.
            posi = j;
            for (; j < xStep; j++)
            {
                tbodyBuilder.Append(string.Format("<tr><td rowspan='3'>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append(string.Format("<td rowspan='3'>{0}</td>", j==posi? "-- 以下空白 --" : "&nbsp;"));
                tbodyBuilder.Append(string.Format("<td>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append(string.Format("<td>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append(string.Format("<td rowspan='3'>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append(string.Format("<td rowspan='3'>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append("</tr>");
                tbodyBuilder.Append("<tr>");
                tbodyBuilder.Append(string.Format("<td>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append(string.Format("<td>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append("</tr>");
                tbodyBuilder.Append("<tr>");
                tbodyBuilder.Append(string.Format("<td>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append(string.Format("<td>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append("</tr>");
            }
            bodyBuilderList.Add(tbodyBuilder);

            // The footer first closes the point table opened in the header. It then adds a
            // 260px-high empty box, the single 附注 row and the signer line.
            StringBuilder sbodyBuilder = new StringBuilder();
            sbodyBuilder.Append("</table>");
            sbodyBuilder.Append("<table>");
            // The box keeps only its caption; nothing is drawn into it in this method.
            sbodyBuilder.Append("<tr><td style='text-align:left;height:260px;vertical-align:top;'>动态变形模量测试仪打印的实测结果及实测S—t（沉陷—时间）曲线：<br/>");
            sbodyBuilder.Append("</td></tr>");
            sbodyBuilder.Append(string.Format("<tr><td style='text-align:left;height:50px;vertical-align:top;'>附注：{0}</td></tr>",d.ReviewMessage));
            sbodyBuilder.Append("</table>");

            sbodyBuilder.Append("<table class='oneTable'>");
            sbodyBuilder.Append(string.Format("<tr><td style='height:30px;'>实验：{0}&nbsp;{1}</td>", d.TestName,d.TestName2));
            sbodyBuilder.Append(string.Format("<td>复核：{0}</td></tr>", d.ReviewName));
            sbodyBuilder.Append("</table>");//结束 五组表

            using (Document demo = new Document(pageSize, marginLeft, marginRight, marginTop, marginBottom))
            {
                using (MemoryStream fileStream = new MemoryStream())
                {
                    float posX = demo.PageSize.Width - marginLeft - marginRight;
                    int stampOffsetleft = 90;
                    // This is 42 points above the bottom of the 842-point A4 page, the same stamp
                    // line as in the K30 record.
                    float posY = demo.PageSize.Height-800;
                    iTextSharp.text.Image testStampImage = null;
                    if (d.TestStamp != null)//绘制试验员印章
                    {
                        testStampImage = iTextSharp.text.Image.GetInstance(d.TestStamp);
                        float testStampSi = testStampImage.Height < 25 ? 1 : 25 / testStampImage.Height;
                        testStampImage.ScalePercent(testStampSi * 100);
                    }
                    iTextSharp.text.Image testStampImage2 = null;
                    if (d.TestStamp2 != null)//绘制试验员印章
                    {
                        testStampImage2 = iTextSharp.text.Image.GetInstance(d.TestStamp2);
                        float testStampSi = testStampImage2.Height < 25 ? 1 : 25 / testStampImage2.Height;
                        testStampImage2.ScalePercent(testStampSi * 100);
                    }
                    iTextSharp.text.Image reviewStampImage = null;
                    if (d.ReviewStamp != null)//绘制复核员印章
                    {
                        reviewStampImage = iTextSharp.text.Image.GetInstance(d.ReviewStamp);
                        float reviewStampSi = reviewStampImage.Height < 25 ? 1 : 25 / reviewStampImage.Height;
                        reviewStampImage.ScalePercent(reviewStampSi * 100);
                    }

                    // The stamps are prepared before the writer is bound, and they are only added
                    // inside the page loop, after each page's markup has been parsed.
                    var writer = PdfWriter.GetInstance(demo, fileStream);


                    demo.Open();
                    byte[] css = System.Text.Encoding.UTF8.GetBytes(headBuilder.ToString());
                    MemoryStream cssMs = new MemoryStream(css);
                    UnicodeFontFactory fontFactory = new UnicodeFontFactory();
                    fontFactory.cFontName = "宋体";
                    // One page per chunk, each repeating the header, the footer and any stamps
                    // that are present.
                    for (i=0;i < bodyBuilderList.Count; i ++)
                    {
                        if (!i.Equals(0))
                        {
                            demo.NewPage();
                        }
                        StringBuilder bodybuilder = new StringBuilder();
                        bodybuilder.Append(bodyBuilder);
                        bodybuilder.Append(bodyBuilderList[i]);
                        bodybuilder.Append(sbodyBuilder);
                        MemoryStream htmlMs = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(bodybuilder.ToString()));

                        // The parser reads the CSS stream to its end and closes it, so each page gets a new one.
                        cssMs = new MemoryStream(css);
                        XMLWorkerHelper.GetInstance().ParseXHtml(writer, demo, htmlMs, cssMs, System.Text.Encoding.UTF8, fontFactory);
                        htmlMs.Close();

                        if (testStampImage != null)
                        {
                            testStampImage.SetAbsolutePosition(marginLeft + stampOffsetleft, posY);
                            demo.Add(testStampImage);
                        }
                        if (testStampImage2 != null)
                        {
                            testStampImage2.SetAbsolutePosition(marginLeft + stampOffsetleft+ 90, posY);
                            demo.Add(testStampImage2);
                        }
                        if (reviewStampImage != null)
                        {
                            reviewStampImage.SetAbsolutePosition(marginLeft + posX / 2 + stampOffsetleft, posY);
                            demo.Add(reviewStampImage);
                        }
                    }
                    cssMs.Close();
                    demo.Close();
                    return fileStream.ToArray();
                }
            }
        }

        #endregion


        #region 检测结果
        /// <summary>
        /// 输出填料压实质量检测记录
        /// </summary>
        public byte[] MakeTResultDataDoc(TResultViewModel d)
        {
            // Builds the compaction test report for one TResultViewModel. Unlike the record
            // methods, the signer lines and stamps are drawn by a page event registered on the
            // writer. A result flagged 作废存档 also gets an extra image on every page.
            StringBuilder headBuilder = new StringBuilder();
            #region 静态资源
            //全局表格样式
            headBuilder.Append("table{width:100%;border-collapse:collapse;border:solid #000;border-width:0px 0px 0px 1px;font-size:12px;}");
            headBuilder.Append("table td{text-align:center;text-indent:5px;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table th{text-align:center;font-weight:bold;border:solid #000;border-width:0px 1px 1px 0px; padding:5px 0px;}");
            headBuilder.Append("table td.lable{width:80px;}");
            headBuilder.Append("table td.head{width:85px;}");
            headBuilder.Append("img.stamp{height:25px;}");
            headBuilder.Append("sub{font-size:9px;font-style:italic;}");
            headBuilder.Append("sup{font-size:9px;vertical-align:super;}");
            //一组表
            headBuilder.Append("table.oneTable{border-width:0px;}");
            headBuilder.Append("table.oneTable th{border:0px;}");
            headBuilder.Append("table.oneTable th.xmname{font-size:18px;height:50px;}");
            headBuilder.Append("table.oneTable td{border:0px;text-align:left;height:20px;}");
            // Negative top padding pulls the title and the form number up toward the project
            // heading, and the title is right-aligned with 50px of right padding.
            headBuilder.Append("table.oneTable td.title{padding-top:-15px;padding-right:50px;font-size:18px;text-align:right;font-weight:bold;}");
            headBuilder.Append("table.oneTable td.rtd{width:170px;}");
            headBuilder.Append("table.oneTable td.rcode{padding-top:-15px;text-align:left; width:200px;font-size:12px;}");
            //二组表
            headBuilder.Append("table.twoTable{border-width:1px 0px 0px 1px;height:30px;}");
            headBuilder.Append("table.twoTable td{height:30px;}");
            //三组表
            headBuilder.Append("table.threeTable{border-width:0px 0px 0px 1px;}");    
            headBuilder.Append("table td.litsize{font-size:12px;}");
            headBuilder.Append("table td.top{vertical-align:top;}");
            headBuilder.Append("table td.result{vertical-align:top;text-align:left;height:120px;}");
            #endregion

            StringBuilder bodyBuilder = new StringBuilder();
            //头表格
            bodyBuilder.Append("<table class='oneTable'>");
            bodyBuilder.Append(string.Format("<tr><th colspan='2' class='xmname'>{0}</th></tr>",d.xmName));
            bodyBuilder.Append("<tr><td class='title'>测定填料压实质量试验报告</td><td class='rcode'>表号：铁建试录 72<br/>批准代号：Q/CR 9205-2015</td></tr>");
            bodyBuilder.Append("</table>");
            //块表格
            bodyBuilder.Append("<table class='oneTable'>");
            bodyBuilder.Append("<tr>");
            // The thresholds differ here: name fields over 25 characters and code fields over 18
            // drop from 12px to 10px.
            bodyBuilder.Append(string.Format("<td class='lable'>施工单位:</td><td style='font-size:{1}px;'>{0}</td>", d.sgXmComName,d.sgXmComName.Length>25?10:12));
            bodyBuilder.Append(string.Format("<td class='lable'>报告编号:</td><td class='rtd' style='font-size:{1}px;'>{0}</td>", d.resultCode,d.resultCode.Length>18?10:12));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append(string.Format("<td class='lable'>工程名称:</td><td style='font-size:{1}px;'>{0}</td>",d.projectName, d.projectName.Length > 25 ? 10 : 12));
            bodyBuilder.Append(string.Format("<td class='lable'>委托编号:</td><td class='rtd' style='font-size:{1}px;'>{0}</td>", d.planCode,d.planCode.Length>18?10:12));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append(string.Format("<td class='lable'>施工里程:</td><td>{0}</td>", d.planMileage));
            bodyBuilder.Append(string.Format("<td class='lable'>记录编号:</td><td class='rtd' style='font-size:{1}px;'>{0}</td>",d.serialNo, d.serialNo.Length > 18 ? 10 : 12));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append(string.Format("<td class='lable'>压实方式:</td><td>{0}</td>", d.compactionMode));
            bodyBuilder.Append(string.Format("<td class='lable'>报告日期:</td><td class='rtd'>{0}</td>",d.createTime.ToString("yyyy-MM-dd")));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");
            //列表格
            bodyBuilder.Append("<table class='twoTable'>");
            bodyBuilder.Append("<tr><td style='width:20%;'>填料名称</td>");
            bodyBuilder.Append("<td style='width:20%;'>填料最大粒径(mm)</td>");
            bodyBuilder.Append("<td style='width:20%;'>填层厚度(cm)</td>");
            bodyBuilder.Append("<td style='width:20%;'>填土层数</td>");
            bodyBuilder.Append("<td style='width:20%;'>填层标高(m)</td></tr>");
            bodyBuilder.Append("<tr>");
            // Null values print a slash. fillingDiameter, fillingThickness, layer and testHeight
            // have no fallback, so a null there prints an empty cell.
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.fillingStyle??"/"));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.fillingDiameter));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.fillingThickness));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.layer));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.testHeight));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr><td>颗粒密度<br/>ρ<sub>Sm</sub>(g / cm<sup>3</sup>)</td>");
            bodyBuilder.Append("<td>最大干密度<br/>ρ<sub>dmax</sub>(g/cm<sup>3</sup>)</td>");
            bodyBuilder.Append("<td>最优含水率<br/>ω<sub>opt</sub>(%)</td>");
            bodyBuilder.Append("<td>砂的最大干密度ρ<sub>dmax</sub>(g/cm<sup>3</sup>)</td>");
            bodyBuilder.Append("<td>砂的最小干密度ρ<sub>dmin</sub>(g/cm<sup>3</sup>)</td></tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.particleDensity??"/"));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.dryDensity??"/"));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.maxWaterContent?? "/"));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.sMaxDryDensity?? "/"));
            bodyBuilder.Append(string.Format("<td>{0}</td>", d.sMinDryDensity?? "/"));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("</table>");
            //结果表格
            bodyBuilder.Append("<table>");
            bodyBuilder.Append("<tr><td colspan='3'>压实指标</td>");
            bodyBuilder.Append("<td colspan='2' class='head'>压实系数<br/>K</td>");
            bodyBuilder.Append("<td colspan='2' class='head'>孔隙率<br/>n(%)</td>");
            bodyBuilder.Append("<td colspan='2' class='head'>相对密度<br/>Dr</td>");
            bodyBuilder.Append("<td colspan='2' class='head'>动态变形<br/>模量E<sub>vd</sub><br/>(MPa)</td>");
            bodyBuilder.Append("<td colspan='2' class='head'>地基系数<br/>K<sub>30</sub><br/>(MPa/m)</td>");
            bodyBuilder.Append("<td colspan='2' class='head'>变形模量<br/>E<sub>v2</sub><br/>(MPa)</td></tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td colspan='3'>记录编号</td>");
            bodyBuilder.Append(string.Format("<td colspan='2' class='litsize'>{0}</td>", d.ysTestCode??"/"));
            bodyBuilder.Append(string.Format("<td colspan='2' class='litsize'>{0}</td>", d.kxTestCode ?? "/"));
            bodyBuilder.Append(string.Format("<td colspan='2' class='litsize'>{0}</td>", d.xmTestCode ?? "/"));
            bodyBuilder.Append(string.Format("<td colspan='2' class='litsize'>{0}</td>", d.edTestCode ?? "/"));
            bodyBuilder.Append(string.Format("<td colspan='2' class='litsize'>{0}</td>", d.ksTestCode ?? "/"));
            bodyBuilder.Append(string.Format("<td colspan='2' class='litsize'>{0}</td>", d.evTestCode ?? "/"));
            bodyBuilder.Append("</tr>");
            bodyBuilder.Append("<tr>");
            bodyBuilder.Append("<td>测点<br/>序号</td>");
            bodyBuilder.Append("<td style='width:180px;'>测点位置</td>");
            bodyBuilder.Append("<td>含水率<br/>ω(%)</td>");
            bodyBuilder.Append("<td>规<br/>定<br/>值</td>");
            bodyBuilder.Append("<td>实测值</td>");
            bodyBuilder.Append("<td>规<br/>定<br/>值</td>");
            bodyBuilder.Append("<td>实测值</td>");
            bodyBuilder.Append("<td>规<br/>定<br/>值</td>");
            bodyBuilder.Append("<td>实测值</td>");
            bodyBuilder.Append("<td>规<br/>定<br/>值</td>");
            bodyBuilder.Append("<td>实测值</td>");
            bodyBuilder.Append("<td>规<br/>定<br/>值</td>");
            bodyBuilder.Append("<td>实测值</td>");
            bodyBuilder.Append("<td>规<br/>定<br/>值</td>");
            bodyBuilder.Append("<td>实测值</td>");
            bodyBuilder.Append("</tr>");

            // A null resultData is treated as an empty list, which produces a single page of
            // eighteen blank rows.
            List<TResultData> list = d.resultData==null? new List<TResultData>():d.resultData;
            List<StringBuilder> bodyBuilderList = new List<StringBuilder>();
            // maxNum is the minimum number of rows per page. A page can hold more, because the
            // split rule below lets a chunk grow to 24 rows, or beyond when few points remain.
            int maxNum = 18;
            int realNum = list.Count();
            StringBuilder tbodyBuilder = new StringBuilder();
            bool isFirst = false;
            int num = 0;
            for (int i = 0;i < realNum; i ++)
            {
                // A new page starts only when the current chunk already has more than 23 rows and
                // index i + 5 still falls inside the list. With 30 points, i = 24 splits them into
                // 24 + 6. With 28, 29 is not below 28, so all 28 stay on one page.
                if ((i + 5) < realNum && num> (maxNum+5))
                {
                    // Before a chunk is stored, its {rowspan} placeholders become the chunk's row
                    // count, or 18 if that is smaller. This makes the required-value cells span
                    // exactly the rows on that page.
                    tbodyBuilder.Replace("{rowspan}", (num < maxNum ? maxNum : num).ToString());
                    bodyBuilderList.Add(tbodyBuilder);
                    tbodyBuilder = new StringBuilder();
                    num = 0;
                }
                // isFirst is true for the first row of each chunk, which receives the six spanning
                // required-value cells.
                isFirst = num.Equals(0);
                num++;           
                tbodyBuilder.Append("<tr>");
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>",i+1));
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", list[i].mileage));
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", list[i].waterContent ?? "/"));
                if (isFirst)
                {
                    // The doubled braces make string.Format emit the literal text {rowspan}, a
                    // placeholder that is replaced once the chunk's final row count is known. Each
                    // design value is printed below a ≥ sign.
                    tbodyBuilder.Append(string.Format("<td class='litsize top' rowspan='{{rowspan}}'>≥<br/>{0}</td>", d.ysDesign));
                }                   
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", list[i].ysReal ?? "/"));
                if (isFirst)
                {
                    tbodyBuilder.Append(string.Format("<td class='litsize top' rowspan='{{rowspan}}'>≥<br/>{0}</td>", d.kxDesign));
                }
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", list[i].kxReal ?? "/"));
                if (isFirst)
                {
                    tbodyBuilder.Append(string.Format("<td class='litsize top' rowspan='{{rowspan}}'>≥<br/>{0}</td>", d.xmDesign));
                }
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", list[i].xmReal ?? "/"));
                if (isFirst)
                {
                    tbodyBuilder.Append(string.Format("<td class='litsize top' rowspan='{{rowspan}}'>≥<br/>{0}</td>", d.edDesign));
                }
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", list[i].edReal ?? "/"));
                if (isFirst)
                {
                    tbodyBuilder.Append(string.Format("<td class='litsize top' rowspan='{{rowspan}}'>≥<br/>{0}</td>", d.ksDesign));
                }
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", list[i].ksReal ?? "/"));
                if (isFirst)
                {
                    tbodyBuilder.Append(string.Format("<td class='litsize top' rowspan='{{rowspan}}'>≥<br/>{0}</td>", d.evDesign));
                }
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", list[i].evReal ?? "/"));
                tbodyBuilder.Append("</tr>");
            }
            // Fills the last chunk up to eighteen rows and marks the first blank row with 以下空白; a
            // chunk with 18 or more rows gets none. For the 6-point second page in the example
            // above, twelve blank rows are added and {rowspan} becomes 18.
            for (int i = num; i < maxNum; i++)
            {
                // isFirst is true here only when the last chunk has no real rows (empty or null
                // resultData). In that case the first blank row also supplies the six spanning
                // cells, with rowspan fixed at maxNum.
                isFirst = i.Equals(0);
                tbodyBuilder.Append("<tr>");
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", "&nbsp;"));
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", i==num? "-- 以下空白 --" : "&nbsp;"));
                tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", "&nbsp;"));
                for (int j = 0; j < 6; j++)
                {
                    if (isFirst)
                    {
                        tbodyBuilder.Append(string.Format("<td class='litsize' rowspan='{0}'>{1}</td>",maxNum, "&nbsp;"));
                    }
                    tbodyBuilder.Append(string.Format("<td class='litsize'>{0}</td>", "&nbsp;"));
                }
                tbodyBuilder.Append("</tr>");
            }
            tbodyBuilder.Replace("{rowspan}", (num < maxNum ? maxNum : num).ToString());
            bodyBuilderList.Add(tbodyBuilder);

            // The conclusion row and the closing table tag are appended on the last page only.
            StringBuilder sbodyBuilder = new StringBuilder();
            sbodyBuilder.Append("<tr>");
            sbodyBuilder.Append(string.Format("<td colspan='5' class='result'>&nbsp;检测评定依据：{0}</td>", d.testStandard ?? "/"));
            sbodyBuilder.Append(string.Format("<td colspan='10' class='result'>&nbsp;检测结论：{0}</td>", d.testResult ?? "/"));
            sbodyBuilder.Append("</tr>");
            sbodyBuilder.Append("</table>");

            using (Document demo = new Document(pageSize, marginLeft, marginRight, marginTop, marginBottom))
            {
                using (MemoryStream fileStream = new MemoryStream())
                {

                    //底部印章
                    float posX =demo.PageSize.Width - marginLeft - marginRight;
                    int stampOffsetleft = 65;
                    float posY = demo.PageSize.Height-790;
                    // The writer is bound before the page event is attached and before Open, as
                    // iTextSharp requires for output to reach fileStream.
                    var writer = PdfWriter.GetInstance(demo, fileStream);
                    UnicodeFontFactory fontFactory = new UnicodeFontFactory();
                    fontFactory.cFontName = "宋体";
                    iTextSharp.text.Font font = fontFactory.GetFont("宋体");
                    // A page-event object receives the footer entries, along with a font path and
                    // size 9. Each entry carries a position, a size, an optional stamp and a
                    // caption.
                    PdfHeaderFooter footerEvent = new PdfHeaderFooter(UnicodeFontFactory.标宋体Path, 9);
                    List<PdfFooterModel> models = new List<PdfFooterModel>();
                    // Captions combine a fixed prefix with the person's name. The second tester
                    // entry has no prefix and a narrower width, and the unit entry below carries
                    // no stamp.
                    models.Add(new PdfFooterModel { Height = 20, PosX = 50, PosY=30,Stamp = d.testStamp,Text = "检测："+d.testName,Width=40});
                    models.Add(new PdfFooterModel { Height = 20, PosX = 150, PosY = 30, Stamp = d.testStamp2, Text =  d.testName2, Width = 30 });
                    models.Add(new PdfFooterModel { Height = 20, PosX = 230, PosY = 30,Stamp = d.createStamp, Text = "编制：" + d.createName, Width = 50 });
                    models.Add(new PdfFooterModel { Height = 20, PosX = 320, PosY = 30,Stamp = d.reviewStamp, Text = "审核：" + d.reviewName, Width = 50 });
                    models.Add(new PdfFooterModel { Height = 20, PosX = 400, PosY = 30,Stamp = d.verifyStamp, Text = "批准：" + d.verifyName, Width = 50 });
                    models.Add(new PdfFooterModel { Height = 20, PosX = 350, PosY = 30, Stamp = null,Text = "单位(章)：",Width=50});
                    footerEvent.FOOTERMODEL = models;
                    // The event is assigned before demo.Open, so it is attached when the first
                    // page starts and applies to every page.
                    writer.PageEvent = footerEvent;

                    demo.Open();
                    byte[] css = System.Text.Encoding.UTF8.GetBytes(headBuilder.ToString());
                    MemoryStream cssMs = new MemoryStream(css);
                    for (int i = 0; i < bodyBuilderList.Count; i ++)
                    {
                        if (!i.Equals(0))
                        {
                            demo.NewPage();
                        }
                        StringBuilder sb = new StringBuilder();
                        sb.Append(bodyBuilder);
                        sb.Append(bodyBuilderList[i]);
                        if (i == bodyBuilderList.Count-1)//最后一页添加检测依据及结论
                        {
                            sb.Append(sbodyBuilder);
                        }
                        // Each page is the shared header plus its chunk, and the conclusion is
                        // added on the last page. The result is encoded as UTF-8 and parsed as its
                        // own stream.
                        MemoryStream bodyMs = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(sb.ToString()));
                        // The parser reads the CSS stream to its end and closes it, so each page gets a new one.
                        cssMs = new MemoryStream(css);
                        XMLWorkerHelper.GetInstance().ParseXHtml(writer, demo, bodyMs, cssMs, System.Text.Encoding.UTF8, fontFactory);
                        bodyMs.Close();
                        // For results flagged 作废存档, the embedded base64 image is decoded and added
                        // after each page's markup, so every page carries it.
                        if (d.resultFlag.Equals(EnumResultFlag.作废存档))
                        {
                            byte[] imageZuofeiBase64Data = Convert.FromBase64String(ZUOFEI_BASE64);
                            iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(imageZuofeiBase64Data);
                            // The image is placed at the top right: its right edge 20 points
                            // inside the right margin and its top 20 points below the page top,
                            // using the decoded image's own width and height.
                            img.SetAbsolutePosition(demo.PageSize.Width - img.Width - marginRight - 20, demo.PageSize.Height - img.Height - 20);
                            demo.Add(img);
                        }
                    }
                    cssMs.Close();
                    demo.Close();
                    // The bytes are read only after demo.Close has finished the document and the
                    // page event has run for the last page.
                    return fileStream.ToArray();
                }
            }
        }
        #endregion
    }
}

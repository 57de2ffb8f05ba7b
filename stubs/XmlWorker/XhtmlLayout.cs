// Part of the stand-in for iText 5's XMLWorker (see XMLWorkerHelper.cs), written from the callers in
// src/Common/PdfDocHelper.cs. It lays out what those forms emit and nothing more: top-level <table>s of <tr> with
// <td>/<th> (colspan, rowspan), inline <br/>, <sub>, <sup>, <i> and text; CSS rules of tag/.class selectors joined by
// descendant spaces, plus style attributes, with the properties width, height, border, border-width, padding(-*),
// margin-top, text-align, text-indent, vertical-align, font-size, font-family, font-weight, font-style, line-height.
// Lengths: 1px = 0.75pt, as XMLWorker counts them. Tables are collapsed-border PdfPTables.
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace iTextSharp.tool.xml
{
    /// <summary>
    /// Turns the forms' XHTML and CSS into PdfPTables.
    /// </summary>
    internal class XhtmlLayout
    {
        // Browser defaults for the tags the forms use; the forms' own CSS comes after and wins.
        private const string DefaultCss = "th{font-weight:bold;text-align:center;} i{font-style:italic;} sub{vertical-align:sub;} sup{vertical-align:super;}";
        private static readonly string[] Inherited = { "font-family", "font-weight", "font-style", "text-align", "text-indent", "line-height" };
        private static readonly string[] Sides = { "top", "right", "bottom", "left" };
        private static readonly HashSet<string> BorderStyles = new HashSet<string> { "none", "hidden", "solid", "dashed", "dotted", "double", "groove", "ridge", "inset", "outset" };
        /// <summary>
        /// img and hr elements are accepted but draw nothing, because AddRuns takes text only from
        /// character data and br. XMLWorker places the image or draws the rule.
        /// </summary>
        private static readonly HashSet<string> VoidTags = new HashSet<string> { "br", "img", "hr" };
        private static readonly Regex TagRx = new Regex(@"<(/?)([A-Za-z][A-Za-z0-9]*)((?:\s+[^<>]*?)?)\s*(/?)>");
        private static readonly Regex AttrRx = new Regex(@"([A-Za-z_:][-A-Za-z0-9_:.]*)\s*=\s*(?:'([^']*)'|""([^""]*)""|([^\s'"">]+))");
        private static readonly Regex EntityRx = new Regex(@"&(#[0-9]+|#x[0-9A-Fa-f]+|[A-Za-z]+);");

        private readonly List<CssRule> rules = new List<CssRule>();
        private readonly IFontProvider fontProvider;
        private readonly float contentWidth;
        private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

        public XhtmlLayout(string css, IFontProvider fontProvider, float contentWidth)
        {
            this.fontProvider = fontProvider;
            this.contentWidth = contentWidth;
            ParseCss(DefaultCss);
            ParseCss(css);
        }

        /// <summary>
        /// The tables of the XHTML fragment, in order.
        /// </summary>
        public List<IElement> Layout(string html)
        {
            XmlDocument xml = new XmlDocument();
            xml.PreserveWhitespace = true;
            xml.LoadXml("<body>" + Balance(html) + "</body>");
            Style body = new Style();
            body.FontSize = 12f;
            List<IElement> result = new List<IElement>();
            // Only top-level table elements give output. Text, paragraphs, lists, images and any
            // other top-level content are dropped, whereas XMLWorker adds them to the document.
            foreach (XmlNode node in xml.DocumentElement.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e != null && e.Name == "table")
                {
                    result.Add(Table(e, Compute(e, body)));
                }
            }
            return result;
        }

        #region XHTML
        /// <summary>
        /// Makes the fragment well-formed XML: closes tags left open (a page of a form may end inside its table),
        /// drops stray closing tags, turns HTML entities into characters and escapes a bare &amp; or &lt; in the data.
        /// </summary>
        private static string Balance(string html)
        {
            StringBuilder sb = new StringBuilder();
            List<string> open = new List<string>();
            int pos = 0;
            foreach (Match m in TagRx.Matches(html))
            {
                sb.Append(Text(html.Substring(pos, m.Index - pos)));
                pos = m.Index + m.Length;
                string name = m.Groups[2].Value.ToLowerInvariant();
                if (m.Groups[1].Value == "/")
                {
                    int i = open.LastIndexOf(name);
                    if (i < 0)
                    {
                        continue;
                    }
                    for (int k = open.Count - 1; k >= i; k--)
                    {
                        sb.Append("</").Append(open[k]).Append('>');
                    }
                    open.RemoveRange(i, open.Count - i);
                    continue;
                }
                sb.Append('<').Append(name);
                foreach (Match a in AttrRx.Matches(m.Groups[3].Value))
                {
                    string value = a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value;
                    sb.Append(' ').Append(a.Groups[1].Value.ToLowerInvariant()).Append("=\"").Append(Text(value).Replace("\"", "&quot;")).Append('"');
                }
                if (m.Groups[4].Value == "/" || VoidTags.Contains(name))
                {
                    sb.Append("/>");
                }
                else
                {
                    sb.Append('>');
                    open.Add(name);
                }
            }
            sb.Append(Text(html.Substring(pos)));
            for (int k = open.Count - 1; k >= 0; k--)
            {
                sb.Append("</").Append(open[k]).Append('>');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Text between tags as XML character data.
        /// </summary>
        private static string Text(string s)
        {
            StringBuilder sb = new StringBuilder();
            int pos = 0;
            foreach (Match m in EntityRx.Matches(s))
            {
                sb.Append(Escape(s.Substring(pos, m.Index - pos)));
                pos = m.Index + m.Length;
                string decoded = System.Net.WebUtility.HtmlDecode(m.Value);
                sb.Append(decoded == m.Value ? Escape(m.Value) : Escape(decoded));
            }
            sb.Append(Escape(s.Substring(pos)));
            return sb.ToString();
        }

        private static string Escape(string s)
        {
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
        #endregion

        #region CSS
        private class CssRule
        {
            public List<KeyValuePair<string, List<string>>> Selector; // (tag or null, classes) from the outermost
            public int Specificity;
            public int Order;
            public Dictionary<string, string> Declarations;
        }

        private class Style
        {
            public Dictionary<string, string> Values = new Dictionary<string, string>();
            public float FontSize;

            public string Get(string name)
            {
                string value;
                return Values.TryGetValue(name, out value) ? value : null;
            }
        }

        private void ParseCss(string css)
        {
            css = Regex.Replace(css, @"/\*.*?\*/", "", RegexOptions.Singleline);
            foreach (Match m in Regex.Matches(css, @"([^{}]+)\{([^{}]*)\}"))
            {
                Dictionary<string, string> declarations = new Dictionary<string, string>();
                Declare(m.Groups[2].Value, declarations);
                foreach (string selector in m.Groups[1].Value.Split(','))
                {
                    CssRule rule = new CssRule { Selector = new List<KeyValuePair<string, List<string>>>(), Order = rules.Count, Declarations = declarations };
                    // A compound is read as a tag plus .classes only. A selector with an #id
                    // therefore keeps the id in its tag name and matches no element, unlike
                    // XMLWorker, which applies id rules.
                    foreach (string compound in selector.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] parts = compound.Split('.');
                        string tag = parts[0].Length == 0 || parts[0] == "*" ? null : parts[0].ToLowerInvariant();
                        List<string> classes = parts.Skip(1).Where(c => c.Length > 0).ToList();
                        rule.Selector.Add(new KeyValuePair<string, List<string>>(tag, classes));
                        rule.Specificity += (tag == null ? 0 : 1) + 100 * classes.Count;
                    }
                    if (rule.Selector.Count > 0)
                    {
                        rules.Add(rule);
                    }
                }
            }
        }

        /// <summary>
        /// Reads "name:value;..." into longhand properties (border, border-width and padding are split per side).
        /// </summary>
        private static void Declare(string text, Dictionary<string, string> into)
        {
            foreach (string part in text.Split(';'))
            {
                int i = part.IndexOf(':');
                if (i <= 0)
                {
                    continue;
                }
                string name = part.Substring(0, i).Trim().ToLowerInvariant();
                string value = part.Substring(i + 1).Trim();
                switch (name)
                {
                    case "border":
                        foreach (string token in value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string t = token.ToLowerInvariant();
                            if (IsLength(t))
                            {
                                PerSide("border-{0}-width", t, into);
                            }
                            else if (BorderStyles.Contains(t))
                            {
                                PerSide("border-{0}-style", t, into);
                            }
                            else
                            {
                                PerSide("border-{0}-color", t, into);
                            }
                        }
                        break;
                    case "border-width":
                        PerSide("border-{0}-width", value, into);
                        break;
                    case "border-style":
                        PerSide("border-{0}-style", value, into);
                        break;
                    case "padding":
                        PerSide("padding-{0}", value, into);
                        break;
                    default:
                        into[name] = value;
                        break;
                }
            }
        }

        private static void PerSide(string pattern, string value, Dictionary<string, string> into)
        {
            string[] v = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (v.Length == 0)
            {
                return;
            }
            string[] s = v.Length == 1 ? new[] { v[0], v[0], v[0], v[0] }
                : v.Length == 2 ? new[] { v[0], v[1], v[0], v[1] }
                : v.Length == 3 ? new[] { v[0], v[1], v[2], v[1] }
                : new[] { v[0], v[1], v[2], v[3] };
            for (int i = 0; i < 4; i++)
            {
                into[string.Format(pattern, Sides[i])] = s[i];
            }
        }

        private static bool IsLength(string v)
        {
            return v == "thin" || v == "medium" || v == "thick" || Regex.IsMatch(v, @"^-?[0-9.]+(px|pt|em|%)?$");
        }

        private static bool Matches(KeyValuePair<string, List<string>> compound, XmlElement e)
        {
            if (compound.Key != null && compound.Key != e.Name)
            {
                return false;
            }
            if (compound.Value.Count == 0)
            {
                return true;
            }
            string[] classes = e.GetAttribute("class").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return compound.Value.All(c => classes.Contains(c));
        }

        private static bool Matches(CssRule rule, XmlElement e)
        {
            int k = rule.Selector.Count - 1;
            if (!Matches(rule.Selector[k], e))
            {
                return false;
            }
            XmlElement ancestor = e.ParentNode as XmlElement;
            for (k--; k >= 0; k--)
            {
                while (ancestor != null && !Matches(rule.Selector[k], ancestor))
                {
                    ancestor = ancestor.ParentNode as XmlElement;
                }
                if (ancestor == null)
                {
                    return false;
                }
                ancestor = ancestor.ParentNode as XmlElement;
            }
            return true;
        }

        /// <summary>
        /// The element's style: inherited properties of the parent, then matching rules by specificity and order,
        /// then its style attribute.
        /// </summary>
        private Style Compute(XmlElement e, Style parent)
        {
            Style style = new Style();
            foreach (string name in Inherited)
            {
                string value = parent.Get(name);
                if (value != null)
                {
                    style.Values[name] = value;
                }
            }
            foreach (CssRule rule in rules.Where(r => Matches(r, e)).OrderBy(r => r.Specificity).ThenBy(r => r.Order))
            {
                foreach (KeyValuePair<string, string> d in rule.Declarations)
                {
                    style.Values[d.Key] = d.Value;
                }
            }
            Declare(e.GetAttribute("style"), style.Values);
            string size = style.Get("font-size");
            // A keyword font-size such as small or larger fails the pattern in Length and gives
            // size 0. XMLWorker maps these keywords to point sizes.
            style.FontSize = size == null ? parent.FontSize : Length(size, parent.FontSize, parent.FontSize);
            return style;
        }

        /// <summary>
        /// A CSS length in points; percentages are of percentBase.
        /// </summary>
        private static float Length(string value, float percentBase, float emBase)
        {
            if (value == null)
            {
                return 0f;
            }
            string v = value.Trim().ToLowerInvariant();
            switch (v)
            {
                case "thin": return 0.75f;
                case "medium": return 2.25f;
                case "thick": return 3.75f;
            }
            Match m = Regex.Match(v, @"^(-?[0-9]*\.?[0-9]+)\s*(px|pt|em|%)?$");
            if (!m.Success)
            {
                return 0f;
            }
            float f = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (m.Groups[2].Value)
            {
                case "pt": return f;
                case "em": return f * emBase;
                case "%": return f * percentBase / 100f;
                default: return f * 0.75f;
            }
        }
        #endregion

        #region 表格
        private class Cell
        {
            public XmlElement Element;
            public Style Style;
            public int Row, Col, Colspan, Rowspan;
            public List<Run> Runs;
            public float Min, Max; // content widths (pt), padding included
        }

        private class Run
        {
            public string Text;
            public Style Style;
            public float Rise;
        }

        private PdfPTable Table(XmlElement table, Style tableStyle)
        {
            // 行与单元格
            List<List<Cell>> rows = new List<List<Cell>>();
            // Only tr elements that are direct children of the table are read. A table whose rows
            // sit inside thead, tbody or tfoot comes out with no rows here, whereas XMLWorker lays
            // out such rows.
            foreach (XmlElement tr in table.ChildNodes.OfType<XmlElement>().Where(x => x.Name == "tr"))
            {
                Style rowStyle = Compute(tr, tableStyle);
                rows.Add(tr.ChildNodes.OfType<XmlElement>().Where(x => x.Name == "td" || x.Name == "th")
                    .Select(x => new Cell { Element = x, Style = Compute(x, rowStyle) }).ToList());
            }
            // 网格：rowspan 占住下面行的列
            List<HashSet<int>> taken = rows.Select(r => new HashSet<int>()).ToList();
            for (int r = 0; r < rows.Count; r++)
            {
                int c = 0;
                foreach (Cell cell in rows[r])
                {
                    while (taken[r].Contains(c))
                    {
                        c++;
                    }
                    cell.Row = r;
                    cell.Col = c;
                    cell.Colspan = Math.Max(1, Span(cell.Element, "colspan"));
                    cell.Rowspan = Math.Min(Math.Max(1, Span(cell.Element, "rowspan")), rows.Count - r);
                    for (int rr = r; rr < r + cell.Rowspan; rr++)
                    {
                        for (int cc = c; cc < c + cell.Colspan; cc++)
                        {
                            taken[rr].Add(cc);
                        }
                    }
                    c += cell.Colspan;
                }
            }
            int columns = Math.Max(1, taken.Select(t => t.Count == 0 ? 0 : t.Max() + 1).DefaultIfEmpty(0).Max());
            List<Cell> cells = rows.SelectMany(r => r).ToList();

            string width = tableStyle.Get("width");
            // A table width given in px, pt or em is ignored and the table takes the full content
            // width; only a percentage narrows it. XMLWorker honours an absolute table width.
            float percent = width != null && width.Trim().EndsWith("%") ? Length(width, 100f, 0f) : 100f;
            float tableWidth = contentWidth * percent / 100f;
            foreach (Cell cell in cells)
            {
                cell.Runs = Runs(cell);
                Measure(cell);
            }

            PdfPTable pdfTable = new PdfPTable(columns);
            pdfTable.WidthPercentage = percent;
            pdfTable.SetWidths(ColumnWidths(cells, columns, tableWidth));
            pdfTable.SpacingBefore = Length(tableStyle.Get("margin-top"), tableWidth, tableStyle.FontSize);
            float[] tableBorder = Sides.Select(s => BorderWidth(tableStyle, s)).ToArray();
            BaseColor tableColor = Color(tableStyle.Get("border-left-color"));
            for (int r = 0; r < rows.Count; r++)
            {
                foreach (Cell cell in rows[r])
                {
                    pdfTable.AddCell(PdfCell(cell, columns, rows.Count, tableBorder, tableColor, tableWidth));
                }
                // A row the XHTML leaves short is filled with empty cells so that the next row starts on its own line.
                for (int k = taken[r].Count; k < columns; k++)
                {
                    PdfPCell empty = new PdfPCell(new Phrase(""));
                    empty.Border = Rectangle.NO_BORDER;
                    pdfTable.AddCell(empty);
                }
            }
            return pdfTable;
        }

        private static int Span(XmlElement e, string name)
        {
            int n;
            return int.TryParse(e.GetAttribute(name).Trim(), out n) ? n : 1;
        }

        /// <summary>
        /// Column widths: a width set on a single-column cell fixes its column; the other columns share the rest by
        /// their content (as browsers do for auto tables); widths that do not add up to the table are scaled.
        /// </summary>
        private static float[] ColumnWidths(List<Cell> cells, int columns, float tableWidth)
        {
            float[] fixedWidth = new float[columns];
            float[] min = new float[columns];
            float[] max = new float[columns];
            foreach (Cell cell in cells.Where(x => x.Colspan == 1))
            {
                string w = cell.Style.Get("width");
                if (w != null && !w.Trim().Equals("auto", StringComparison.OrdinalIgnoreCase))
                {
                    fixedWidth[cell.Col] = Math.Max(fixedWidth[cell.Col], Length(w, tableWidth, cell.Style.FontSize));
                }
                min[cell.Col] = Math.Max(min[cell.Col], cell.Min);
                max[cell.Col] = Math.Max(max[cell.Col], cell.Max);
            }
            // A spanning cell wider than its columns widens the columns it spans that have no fixed width.
            foreach (Cell cell in cells.Where(x => x.Colspan > 1).OrderBy(x => x.Colspan))
            {
                List<int> free = Enumerable.Range(cell.Col, cell.Colspan).Where(c => c < columns && fixedWidth[c] == 0).ToList();
                if (free.Count == 0)
                {
                    continue;
                }
                float have = Enumerable.Range(cell.Col, cell.Colspan).Where(c => c < columns).Sum(c => fixedWidth[c] > 0 ? fixedWidth[c] : max[c]);
                if (cell.Max > have)
                {
                    free.ForEach(c => max[c] += (cell.Max - have) / free.Count);
                }
                float haveMin = Enumerable.Range(cell.Col, cell.Colspan).Where(c => c < columns).Sum(c => fixedWidth[c] > 0 ? fixedWidth[c] : min[c]);
                if (cell.Min > haveMin)
                {
                    free.ForEach(c => min[c] += (cell.Min - haveMin) / free.Count);
                }
            }
            float[] widths = new float[columns];
            List<int> auto = Enumerable.Range(0, columns).Where(c => fixedWidth[c] == 0).ToList();
            float fixedSum = fixedWidth.Sum();
            float minSum = auto.Sum(c => min[c]);
            float maxSum = auto.Sum(c => max[c]);
            float rest = tableWidth - fixedSum;
            for (int c = 0; c < columns; c++)
            {
                widths[c] = fixedWidth[c];
            }
            if (auto.Count > 0 && rest > minSum)
            {
                foreach (int c in auto)
                {
                    if (maxSum <= rest)
                    {
                        widths[c] = maxSum > 0 ? rest * max[c] / maxSum : rest / auto.Count;
                    }
                    else
                    {
                        widths[c] = min[c] + (rest - minSum) * (max[c] - min[c]) / (maxSum - minSum);
                    }
                }
            }
            else
            {
                foreach (int c in auto)
                {
                    widths[c] = min[c];
                }
            }
            // Fixed columns that leave room, or columns that do not fit, are scaled to the table width.
            float sum = widths.Sum();
            for (int c = 0; c < columns; c++)
            {
                widths[c] = Math.Max(0.5f, sum > 0 ? widths[c] * tableWidth / sum : tableWidth / columns);
            }
            return widths;
        }

        private PdfPCell PdfCell(Cell cell, int columns, int rows, float[] tableBorder, BaseColor tableColor, float tableWidth)
        {
            Style st = cell.Style;
            Phrase phrase = new Phrase();
            foreach (Run run in cell.Runs.Where(x => x.Text.Length > 0))
            {
                Chunk chunk = new Chunk(run.Text, GetFont(run.Style));
                if (run.Rise != 0)
                {
                    chunk.SetTextRise(run.Rise);
                }
                phrase.Add(chunk);
            }
            PdfPCell pdfCell = new PdfPCell(phrase);
            pdfCell.Colspan = cell.Colspan;
            pdfCell.Rowspan = cell.Rowspan;
            // The first line sits on the font's ascender and the last ends at its descender, as in XMLWorker.
            pdfCell.UseAscender = true;
            pdfCell.UseDescender = true;

            // 边框：border-collapse，表格的边框画在靠边的单元格上
            float[] border = Sides.Select(s => BorderWidth(st, s)).ToArray();
            bool[] edge = { cell.Row == 0, cell.Col + cell.Colspan >= columns, cell.Row + cell.Rowspan >= rows, cell.Col == 0 };
            for (int i = 0; i < 4; i++)
            {
                if (edge[i])
                {
                    border[i] = Math.Max(border[i], tableBorder[i]);
                }
            }
            pdfCell.Border = Rectangle.NO_BORDER;
            pdfCell.BorderWidthTop = border[0];
            pdfCell.BorderWidthRight = border[1];
            pdfCell.BorderWidthBottom = border[2];
            pdfCell.BorderWidthLeft = border[3];
            pdfCell.BorderColor = st.Get("border-left-color") != null ? Color(st.Get("border-left-color")) : tableColor;

            pdfCell.PaddingTop = Length(st.Get("padding-top"), tableWidth, st.FontSize);
            pdfCell.PaddingRight = Length(st.Get("padding-right"), tableWidth, st.FontSize);
            pdfCell.PaddingBottom = Length(st.Get("padding-bottom"), tableWidth, st.FontSize);
            pdfCell.PaddingLeft = Length(st.Get("padding-left"), tableWidth, st.FontSize);
            pdfCell.Indent = Length(st.Get("text-indent"), tableWidth, st.FontSize);
            pdfCell.MinimumHeight = Length(st.Get("height"), 0f, st.FontSize);
            pdfCell.HorizontalAlignment = Align(st.Get("text-align"));
            string valign = (st.Get("vertical-align") ?? "").Trim().ToLowerInvariant();
            pdfCell.VerticalAlignment = valign == "top" ? Element.ALIGN_TOP : valign == "bottom" ? Element.ALIGN_BOTTOM : Element.ALIGN_MIDDLE;
            string lineHeight = st.Get("line-height");
            float number;
            if (lineHeight != null && float.TryParse(lineHeight.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                pdfCell.SetLeading(0f, number);
            }
            else if (lineHeight != null && lineHeight.Trim() != "normal")
            {
                pdfCell.SetLeading(Length(lineHeight, st.FontSize, st.FontSize), 0f);
            }
            else
            {
                pdfCell.SetLeading(0f, 1.2f);
            }
            return pdfCell;
        }

        private static float BorderWidth(Style st, string side)
        {
            string style = st.Get("border-" + side + "-style");
            if (style == null || style == "none" || style == "hidden")
            {
                return 0f;
            }
            string width = st.Get("border-" + side + "-width");
            return width == null ? 2.25f : Length(width, 0f, st.FontSize);
        }

        /// <summary>
        /// Only #rgb and #rrggbb are read. A colour name, rgb() or any other form becomes black,
        /// whereas XMLWorker understands named and rgb() colours.
        /// </summary>
        private static BaseColor Color(string value)
        {
            string v = (value ?? "").Trim().ToLowerInvariant();
            if (v.StartsWith("#"))
            {
                string hex = v.Substring(1);
                if (hex.Length == 3)
                {
                    hex = new string(new[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
                }
                int rgb;
                if (hex.Length == 6 && int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
                {
                    return new BaseColor((rgb >> 16) & 0xff, (rgb >> 8) & 0xff, rgb & 0xff);
                }
            }
            return BaseColor.Black;
        }

        private static int Align(string value)
        {
            switch ((value ?? "").Trim().ToLowerInvariant())
            {
                case "center": return Element.ALIGN_CENTER;
                case "right": return Element.ALIGN_RIGHT;
                case "justify": return Element.ALIGN_JUSTIFIED;
                default: return Element.ALIGN_LEFT;
            }
        }
        #endregion

        #region 文字
        /// <summary>
        /// The cell's text as runs of one style each: white space collapsed, &lt;br/&gt; as "\n", spaces at the start
        /// and end of each line dropped.
        /// </summary>
        private List<Run> Runs(Cell cell)
        {
            List<Run> runs = new List<Run>();
            AddRuns(cell.Element, cell.Style, 0f, runs);
            bool lineStart = true;
            foreach (Run run in runs)
            {
                if (run.Text == "\n")
                {
                    lineStart = true;
                }
                else if (lineStart)
                {
                    run.Text = run.Text.TrimStart(' ');
                    lineStart = run.Text.Length == 0;
                }
            }
            bool lineEnd = true;
            for (int i = runs.Count - 1; i >= 0; i--)
            {
                if (runs[i].Text == "\n")
                {
                    lineEnd = true;
                }
                else if (lineEnd)
                {
                    runs[i].Text = runs[i].Text.TrimEnd(' ');
                    lineEnd = runs[i].Text.Length == 0;
                }
            }
            return runs;
        }

        private void AddRuns(XmlNode node, Style style, float rise, List<Run> runs)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                XmlElement e = child as XmlElement;
                if (e == null)
                {
                    if (child is XmlCharacterData && !(child is XmlComment))
                    {
                        runs.Add(new Run { Text = Regex.Replace(child.Value, "[ \t\r\n]+", " "), Style = style, Rise = rise });
                    }
                }
                else if (e.Name == "br")
                {
                    runs.Add(new Run { Text = "\n", Style = style, Rise = rise });
                }
                else
                {
                    Style inner = Compute(e, style);
                    string valign = (inner.Get("vertical-align") ?? "").Trim().ToLowerInvariant();
                    float innerRise = rise + (valign == "super" ? style.FontSize * 0.35f : valign == "sub" ? -style.FontSize * 0.15f : 0f);
                    AddRuns(e, inner, innerRise, runs);
                }
            }
        }

        /// <summary>
        /// Content widths of a cell, padding and indent included: Max is its widest line, Min its widest unbreakable
        /// piece (one CJK character or one word).
        /// </summary>
        private void Measure(Cell cell)
        {
            float line = 0f;
            foreach (Run run in cell.Runs)
            {
                if (run.Text == "\n")
                {
                    line = 0f;
                    continue;
                }
                BaseFont bf = GetFont(run.Style).BaseFont;
                float size = run.Style.FontSize;
                line += bf.GetWidthPoint(run.Text, size);
                cell.Max = Math.Max(cell.Max, line);
                foreach (Match word in Regex.Matches(run.Text, @"[\u2E80-\u9FFF\uF900-\uFFEF]|[^\s\u2E80-\u9FFF\uF900-\uFFEF]+"))
                {
                    cell.Min = Math.Max(cell.Min, bf.GetWidthPoint(word.Value, size));
                }
            }
            Style st = cell.Style;
            float extra = Length(st.Get("padding-left"), 0f, st.FontSize) + Length(st.Get("padding-right"), 0f, st.FontSize)
                + Length(st.Get("text-indent"), 0f, st.FontSize) + 1f;
            cell.Max += extra;
            cell.Min += extra;
        }

        private Font GetFont(Style st)
        {
            string family = st.Get("font-family");
            family = family == null ? null : family.Split(',')[0].Trim().Trim('\'', '"');
            string weight = (st.Get("font-weight") ?? "").Trim().ToLowerInvariant();
            string fontStyle = (st.Get("font-style") ?? "").Trim().ToLowerInvariant();
            int bold;
            int style = (weight == "bold" || weight == "bolder" || (int.TryParse(weight, out bold) && bold >= 600) ? Font.BOLD : Font.NORMAL)
                | (fontStyle == "italic" || fontStyle == "oblique" ? Font.ITALIC : Font.NORMAL);
            string key = family + "|" + st.FontSize.ToString(CultureInfo.InvariantCulture) + "|" + style;
            Font font;
            if (!fonts.TryGetValue(key, out font))
            {
                // The CSS color and text-decoration properties are never read. Every run is black
                // and never underlined, whereas XMLWorker passes the run's colour to the font
                // provider and draws underlines.
                font = fontProvider.GetFont(family, BaseFont.IDENTITY_H, BaseFont.EMBEDDED, st.FontSize, style, BaseColor.Black, true);
                fonts[key] = font;
            }
            return font;
        }
        #endregion
    }
}

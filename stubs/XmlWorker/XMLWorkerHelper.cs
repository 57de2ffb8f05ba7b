// Stand-in for iText 5's XMLWorker (iTextSharp.tool.xml.XMLWorkerHelper), which the iTextSharp.LGPLv2.Core package
// lacks. Written from the callers in src/Common/PdfDocHelper.cs: only GetInstance and the ParseXHtml overload they
// call. The layout itself is in XhtmlLayout.cs.
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Text;

namespace iTextSharp.tool.xml
{
    /// <summary>
    /// Parses the forms' XHTML and CSS and adds the resulting tables to the document.
    /// </summary>
    public class XMLWorkerHelper
    {
        private static readonly XMLWorkerHelper instance = new XMLWorkerHelper();

        public static XMLWorkerHelper GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Lays out the XHTML read from inp with the CSS read from inCssFile and adds it to doc at the current position.
        /// </summary>
        public void ParseXHtml(PdfWriter writer, Document doc, Stream inp, Stream inCssFile, Encoding charset, IFontProvider fontProvider)
        {
            // As XMLWorker does, the CSS stream is read to its end and closed.
            string css;
            using (StreamReader cssReader = new StreamReader(inCssFile, charset))
            {
                css = cssReader.ReadToEnd();
            }
            string html = new StreamReader(inp, charset).ReadToEnd();
            XhtmlLayout layout = new XhtmlLayout(css, fontProvider, doc.PageSize.Width - doc.LeftMargin - doc.RightMargin);
            foreach (IElement element in layout.Layout(html))
            {
                doc.Add(element);
            }
        }
    }
}

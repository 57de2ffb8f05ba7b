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
            // The forms hand the same CSS stream in for every page, so it is read from its start each time.
            inCssFile.Position = 0;
            string css = new StreamReader(inCssFile, charset).ReadToEnd();
            string html = new StreamReader(inp, charset).ReadToEnd();
            XhtmlLayout layout = new XhtmlLayout(css, fontProvider, doc.PageSize.Width - doc.LeftMargin - doc.RightMargin);
            foreach (IElement element in layout.Layout(html))
            {
                doc.Add(element);
            }
        }
    }
}

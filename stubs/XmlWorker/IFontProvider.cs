// Stand-in for iText 5's iTextSharp.text.IFontProvider (XMLWorker's font lookup), which the iTextSharp.LGPLv2.Core
// package lacks. Written from the callers: src/Common/UnicodeFontFactory.cs implements it and PdfDocHelper hands it
// to XMLWorkerHelper.ParseXHtml, which asks it for the font of every run of text.
namespace iTextSharp.text
{
    /// <summary>
    /// Gives the font for a CSS font-family name (null when the CSS names none).
    /// </summary>
    public interface IFontProvider
    {
        Font GetFont(string fontname, string encoding, bool embedded, float size, int style, BaseColor color, bool cached);
    }
}

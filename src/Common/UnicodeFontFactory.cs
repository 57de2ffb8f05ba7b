using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.IO;


namespace TaldaFen.Common
{
    /// <summary>
    /// 支持Unicode字体
    /// </summary>
    public class UnicodeFontFactory : IFontProvider
    {
        //应用提供的字体名：有问题；那么使用字体路径来操作
        private static readonly string winFontPath= Environment.GetFolderPath(Environment.SpecialFolder.Fonts);//c:\windows\fonts
        /// <summary>
        /// This reads the current HTTP request during static initialization, so the first use of
        /// this class must happen inside a request.
        /// </summary>
        private static readonly string appFontPath = Path.Combine(System.Web.HttpContext.Current.Request.PhysicalApplicationPath, "fonts");
        public static readonly string arialFontPath = Path.Combine(appFontPath, "arial.ttf");
        /// <summary>
        /// The ", 1" suffix is iTextSharp's way of choosing a face index inside a .ttc font collection (a .ttf takes none).
        /// Path.Combine keeps it as part of the path string.
        /// </summary>
        public static readonly string 标楷体Path = Path.Combine(appFontPath, "simkai.ttf");
        public static readonly string 标黑体Path = Path.Combine(appFontPath, "simhei.ttf");
        public static readonly string 标宋体Path = Path.Combine(appFontPath, "simsun.ttc, 1");

        public string cFontName { get; set; }
        //根据指定的字体名称获取字体路径
        private static string GetFontPath(string fontname)
        {
            if (fontname == null)
            {
                // A null name (no fontname and no cFontName) falls back to KaiTi.
                return 标楷体Path;
            }
            string result = string.Empty;
            switch (fontname)
            {
                case "Arial":
                    result = arialFontPath;
                    break;
                case "楷体":
                    result = 标楷体Path;
                    break;
                case "SimHei":
                case "黑体":
                    result = 标黑体Path;
                    break;
                case "SimSun":
                case "宋体":
                    result = 标宋体Path;
                    break;
                // Unlisted names return an empty path, which makes GetFont try the name itself as a
                // font instead.
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// 获取指定字体
        /// </summary>
        /// <param name="fontname">字体名，如果fontname不为空，那么会尝试获取fontname对应的字体路径</param>
        /// <param name="encoding"></param>
        /// <param name="embedded"></param>
        /// <param name="size"></param>
        /// <param name="style"></param>
        /// <param name="color"></param>
        /// <param name="cached"></param>
        /// <returns></returns>
        public Font GetFont(string fontname, string encoding = BaseFont.WINANSI, bool embedded = BaseFont.NOT_EMBEDDED, float size = Font.UNDEFINED, int style = Font.UNDEFINED, BaseColor color = null, bool cached = true)
        {
            // An empty argument falls back to the instance default font name.
            fontname = string.IsNullOrEmpty(fontname) ? cFontName : fontname;
            string fontPath = UnicodeFontFactory.GetFontPath(fontname);
            Font f;
            if (string.IsNullOrEmpty(fontPath))
            {
                try
                {
                    // Identity-H with embedding turned on writes the needed glyphs into the PDF,
                    // so Chinese text shows even where the font is not installed.
                    BaseFont _baseFont = BaseFont.CreateFont(fontname, "Identity-H", true, true, null, null);
                    f = new Font(_baseFont, size, style, color);
                }
                catch
                {
                    // If the named font cannot be resolved, KaiTi is used. If that file is
                    // missing, the exception reaches the caller.
                    fontPath = 标楷体Path;
                    BaseFont baseFont = BaseFont.CreateFont(fontPath, "Identity-H", true);
                    f = new Font(baseFont, size, style, color);
                }
            }
            else
            {
                BaseFont baseFont = BaseFont.CreateFont(fontPath, "Identity-H", true);
                f = new Font(baseFont, size, style, color);
            }
            return f;
        }
    }
}

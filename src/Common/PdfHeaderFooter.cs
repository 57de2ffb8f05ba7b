using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;

namespace TaldaFen.Common
{
    /// <summary>
    /// PDF页脚事件：每页结束时按 FOOTERMODEL 写出各项文字，并在文字后绘制其印章
    /// </summary>
    public class PdfHeaderFooter : PdfPageEventHelper
    {
        private BaseFont baseFont;
        private float fontSize;

        /// <summary>
        /// 页脚项
        /// </summary>
        public List<PdfFooterModel> FOOTERMODEL { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="fontPath">字体文件路径（.ttc 可带 ",序号"）</param>
        /// <param name="fontSize">字号(pt)</param>
        public PdfHeaderFooter(string fontPath, float fontSize)
        {
            // IDENTITY_H with embedding lets any glyph in the font, including Chinese text, be
            // written and shown without the font being installed on the reader's side.
            this.baseFont = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            this.fontSize = fontSize;
        }

        /// <summary>
        /// 每页结束时写页脚
        /// </summary>
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            // With no footer items the page is left as it is.
            if (FOOTERMODEL == null)
            {
                return;
            }
            // DirectContent draws over the page content at absolute coordinates.
            PdfContentByte cb = writer.DirectContent;
            foreach (PdfFooterModel model in FOOTERMODEL)
            {
                float textWidth = 0;
                if (!string.IsNullOrEmpty(model.Text))
                {
                    cb.BeginText();
                    cb.SetFontAndSize(baseFont, fontSize);
                    cb.SetTextMatrix(model.PosX, model.PosY);
                    cb.ShowText(model.Text);
                    cb.EndText();
                    // The text width decides where the stamp starts. With no text the width stays
                    // 0 and the stamp starts at PosX.
                    textWidth = baseFont.GetWidthPoint(model.Text, fontSize);
                }
                if (model.Stamp != null)
                {
                    // 印章画在文字之后，按给定宽高绘制，与文字垂直居中
                    Image stamp = Image.GetInstance(model.Stamp);
                    stamp.ScaleAbsolute(model.Width, model.Height);
                    // Example: PosY 30, Height 40 and fontSize 10 put the stamp's bottom at 15, so
                    // it spans 15 to 55 around the text line.
                    stamp.SetAbsolutePosition(model.PosX + textWidth, model.PosY - (model.Height - fontSize) / 2);
                    cb.AddImage(stamp);
                }
            }
        }
    }
}

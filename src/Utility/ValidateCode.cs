using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace TaldaFen.Utility
{
    /// <summary>
    /// 图形验证码
    /// </summary>
    public class ValidateCode
    {
        /// <summary>
        /// 验证码可用的字符(去掉易混淆的0/O、1/I/l)
        /// </summary>
        private static readonly string CODE_CHARS = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        /// <summary>
        /// 生成验证码图片(JPEG)
        /// </summary>
        /// <param name="code">生成的验证码</param>
        /// <param name="length">验证码长度</param>
        /// <param name="width">图片宽度</param>
        /// <param name="height">图片高度</param>
        /// <param name="fontSize">字号</param>
        /// <returns>JPEG图片字节数组</returns>
        public static byte[] CreateValidateGraphic(out string code, int length, int width, int height, int fontSize)
        {
            Random random = new Random();
            StringBuilder sb = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                sb.Append(CODE_CHARS[random.Next(CODE_CHARS.Length)]);
            }
            code = sb.ToString();

            using (Bitmap image = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                //干扰线
                for (int i = 0; i < 20; i++)
                {
                    using (Pen pen = new Pen(Color.FromArgb(random.Next(150, 230), random.Next(150, 230), random.Next(150, 230))))
                    {
                        g.DrawLine(pen, random.Next(width), random.Next(height), random.Next(width), random.Next(height));
                    }
                }
                //验证码文字
                using (Font font = new Font("Arial", fontSize, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel))
                using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, width, height), Color.Blue, Color.DarkRed, 1.2f, true))
                {
                    float step = (float)width / (length + 1);
                    for (int i = 0; i < code.Length; i++)
                    {
                        float x = step * (i + 0.5f) + random.Next(-2, 3);
                        float y = (height - fontSize) / 2f + random.Next(-3, 4);
                        g.DrawString(code[i].ToString(), font, brush, x, y);
                    }
                }
                //干扰点
                for (int i = 0; i < width * height / 20; i++)
                {
                    image.SetPixel(random.Next(width), random.Next(height), Color.FromArgb(random.Next()));
                }
                //边框
                g.DrawRectangle(Pens.Silver, 0, 0, width - 1, height - 1);

                using (MemoryStream ms = new MemoryStream())
                {
                    image.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }
    }
}

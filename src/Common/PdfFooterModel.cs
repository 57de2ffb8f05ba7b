namespace TaldaFen.Common
{
    /// <summary>
    /// PDF页脚项：按绝对位置写出的文字及其印章
    /// </summary>
    public class PdfFooterModel
    {
        // [横坐标(pt)]
        public float PosX { get; set; }

        // [纵坐标(pt)，自页面底边起]
        public float PosY { get; set; }

        // [文字]
        public string Text { get; set; }

        // [印章图片，可为空]
        public byte[] Stamp { get; set; }

        // [印章绘制宽度(pt)]
        public float Width { get; set; }

        // [印章绘制高度(pt)]
        public float Height { get; set; }
    }
}

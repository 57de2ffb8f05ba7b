/*
 * Immutable text sample: the constructor sets Text once, and ToString returns it unchanged, so the
 * sample prints as its own text.
 */
namespace TaldaFen.Areas.HelpPage.Models
{
    /// <summary>
    /// 帮助页中以纯文本给出的示例（如无法展示的二进制内容的说明）
    /// </summary>
    public class TextSample
    {
        public TextSample(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

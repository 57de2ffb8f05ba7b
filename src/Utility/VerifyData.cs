using System.Text.RegularExpressions;

namespace TaldaFen.Utility
{
    /// <summary>
    /// 数据格式验证
    /// </summary>
    public class VerifyData
    {
        /// <summary>
        /// 是否只由字母和数字组成(如文件散列值)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsCharNum(string str)
        {
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, "^[A-Za-z0-9]+$");
        }
    }
}

using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 试验记录表操作事件编码
    /// </summary>
    public class TestDataActionEventCode
    {
        /// <summary>
        /// 提交试验记录表
        /// </summary>
        public static readonly string ADD = "ADD";
        /// <summary>
        /// 修改试验记录表
        /// </summary>
        public static readonly string EDIT = "EDIT";
        /// <summary>
        /// 录入试验结果
        /// </summary>
        public static readonly string RESULT = "RESULT";
        /// <summary>
        /// 审核打回
        /// </summary>
        public static readonly string REVIEWBACK = "REVIEWBACK";
        /// <summary>
        /// 审核通过
        /// </summary>
        public static readonly string REVIEWPASS = "REVIEWPASS";
    }
}

using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 应用日志模型
    /// </summary>
    public class AppLogViewModel
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 分类
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 日志内容
        /// </summary>
        public string log { get; set; }
        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime time { get; set; }
    }
}

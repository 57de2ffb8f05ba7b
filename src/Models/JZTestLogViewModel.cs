using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 静载试验事件结果视图模型
    /// </summary>
    public class JZTestLogViewModel
    {
        /// <summary>
        /// 数据ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 发生的事件类型
        /// </summary>
        public string EventInfo { get; set; }

        /// <summary>
        /// 备注说明
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 发生的时间
        /// </summary>
        public DateTime EventTime { get; set; }
    }
}

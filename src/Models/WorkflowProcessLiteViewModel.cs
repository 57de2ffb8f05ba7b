using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    ///  工作流操作视图模型_数据表展示
    /// </summary>
    public class WorkflowProcessLiteViewModel
    {
        /// <summary>
        /// 操作事件编码
        /// </summary>
        public string ActionEventID { get; set; }
        /// <summary>
        /// 操作事件名称
        /// </summary>
        public string ActionEventName { get; set; }
        /// <summary>
        /// 操作说明
        /// </summary>
        public string OperateRemark { get; set; }
        /// <summary>
        /// 操作人Id
        /// </summary>
        public Guid OperationId { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OperatorName { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperateTime { get; set; }
    }
}

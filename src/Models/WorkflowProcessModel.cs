using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 工作流操作视图模型
    /// </summary>
    public class WorkflowProcessModel
    {
        /// <summary>
        /// 工作流编码
        /// </summary>
        public string WorkflowCode { get; set; }
        /// <summary>
        /// 数据表主键
        /// </summary>
        public string DataPrimaryKey { get; set; }
        /// <summary>
        /// 操作事件编码
        /// </summary>
        public string ActionEventID { get; set; }
        /// <summary>
        /// 操作数据状态
        /// </summary>
        public int FromState { get; set; }
        /// <summary>
        /// 数据库状态
        /// </summary>
        public int DataState { get; set; }
        /// <summary>
        /// 分配操作人ID
        /// </summary>
        public Guid? AssignPersonId { get; set; }
        /// <summary>
        /// 操作备注
        /// </summary>
        public string OperateRemark { get; set; }
        /// <summary>
        /// 操作人Id
        /// </summary>
        public Guid OperatorId { get; set; }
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

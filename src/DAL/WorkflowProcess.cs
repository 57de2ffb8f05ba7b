/*
 * Reads and writes workflow trail records keyed by workflow code and data-area primary key through
 * the _ctx context inherited from BaseDAL. The list method reads the action-event view. The lite
 * method maps those rows to WorkflowProcessLiteViewModel. GetWaitHandleModel picks a row with no
 * operator yet. Insert adds a row and saves at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using TaldaFen.Models;
using TaldaFen.IDAL;

namespace TaldaFen.DAL
{
    /// <summary>
    /// 通用工作流处理表数据访问实现
    /// </summary>
    public class WorkflowProcess : BaseDAL, IWorkflowProcess
    {

        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public WorkflowProcess()
            : base()
        {        
        }

        #endregion

        #region 方法

        /// <summary>
        /// 根据工作流程编码与数据区主键查询轨迹记录集合(不含视图Model)
        /// </summary>
        /// <param name="WorkflowCode">工作流程编码</param>
        /// <param name="DataPrimaryKey">数据区主键(逗号分隔)</param>
        /// <returns>Model视图记录集</returns>
        public List<rsview_sysWorkflowProcessActionEvent> ListByWorkflowCodeAndDataPrimaryKey(string WorkflowCode, string DataPrimaryKey)
        {
            // Rows are sorted by ID so callers get a fixed sequence. A key with no matches gives
            // an empty list.
            return _ctx.rsview_sysWorkflowProcessActionEvent
                .Where(t => t.WorkflowCode.Equals(WorkflowCode) && t.DataPrimaryKey.Equals(DataPrimaryKey))
                .OrderBy(t => t.ID).ToList();
        }

        /// <summary>
        /// 根据工作流程编码与数据区主键查询轨迹记录集合(轻量级Model视图)
        /// </summary>
        /// <param name="WorkflowCode">工作流程编码</param>
        /// <param name="DataPrimaryKey">数据区主键(逗号分隔)</param>
        /// <returns>轻量级Model视图记录集</returns>
        public List<WorkflowProcessLiteViewModel> ListViewModelByWorkflowCodeAndDataPrimaryKey(string WorkflowCode, string DataPrimaryKey)
        {
            var query = ListByWorkflowCodeAndDataPrimaryKey(WorkflowCode, DataPrimaryKey);
            var result = new List<WorkflowProcessLiteViewModel>();
            // The count check only skips the mapping. When nothing matches, the empty list created
            // above is returned, never null.
            if (!query.Count.Equals(0)) {
                result = query.Select(t => 
                { 
                    var m = new WorkflowProcessLiteViewModel();
                    m.ActionEventID = t.ActionEventID;
                    m.ActionEventName = t.ActionEventName;
                    m.OperateRemark = t.OperateRemark;
                    // The view's OperatorId is copied into the property named OperationId.
                    m.OperationId = t.OperatorId;
                    m.OperateTime = t.OperateTime;
                    m.OperatorName = t.OperatorName;
                    return m;
                }).ToList(); 
            }
            return result;
        }

        /// <summary>
        /// 查询指定工作流程下数据区主键为指定值且OperatorId为null的需要处理的实体model
        /// </summary>
        /// <param name="WorkflowCode">工作流程编码</param>
        /// <param name="DataPrimaryKey">数据区主键(逗号分隔)</param>
        /// <returns>查询指定工作流程下数据区主键为指定值且OperatorId为null的需要处理的实体model</returns>
        public rstb_sysWorkflowProcess GetWaitHandleModel(string WorkflowCode, string DataPrimaryKey)
        {
            // OperatorId equal to null marks a row no operator has handled yet. FirstOrDefault
            // returns null when there is none, so callers must check for it.
            return _ctx.rstb_sysWorkflowProcess.Where(t => t.WorkflowCode.Equals(WorkflowCode) && t.DataPrimaryKey.Equals(DataPrimaryKey) && t.OperatorId.Equals(null)).FirstOrDefault();
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="model">要插入的对象</param>
        /// <returns>返回成功插入的对象ID</returns>
        public int Insert(rstb_sysWorkflowProcess model)
        {
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(model);
            // SubmitChanges commits every pending change on the shared context, not only this
            // insert.
            _ctx.SubmitChanges();
            // model.ID is read after the submit, so it holds whatever value the context set during
            // the insert.
            return model.ID;
        }

        #endregion
    }
}

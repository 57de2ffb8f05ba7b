/*
 * Finds the next workflow state for a workflow code, action event and current state by reading the
 * configuration table through the shared _ctx context. It either returns a state or throws
 * CustomDataNullException when no row matches.
 */
using System;
using System.Linq;
using System.Web;
using TaldaFen.Models;
using TaldaFen.IDAL;

namespace TaldaFen.DAL
{
    /// <summary>
    /// 通用工作流配置表数据访问实现
    /// </summary>
    public class WorkflowConfigure : BaseDAL, IWorkflowConfigure
    {

        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public WorkflowConfigure()
            : base()
        {        
        }

        #endregion

        #region 方法

        /// <summary>
        /// 获取下一状态值(可能会没有，则报错)
        /// </summary>
        /// <param name="workflowCode">要查询的工作流程的编码</param>
        /// <param name="actionEventCode">要查询的操作名称ID</param>
        /// <param name="currentState">要查询的当前的状态</param>
        /// <returns>下一状态值</returns>
        public int GetNextState(string workflowCode, string actionEventCode, int currentState)
        {
            // All three keys must match, and only NextState is projected. ToArray runs the query
            // once, so the empty check and the read below use the same result.
            var query = _ctx.rstb_sysWorkflowConfigure
                .Where(t => t.WorkflowCode.Equals(workflowCode)
                    && t.ActionEventID.Equals(actionEventCode)
                    && t.CurrentState.Equals(currentState))
                .Select(t => t.NextState).ToArray();
            if (query.Length == 0) { throw new CustomDataNullException(string.Format("({0})操作无法更新当前的数据状态({1})", actionEventCode, currentState)); }
            // If several rows match, the first row returned is used; the query sets no order.
            return query[0];
        }

        #endregion
    }
}

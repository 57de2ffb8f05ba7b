/*
 * Looks up the next workflow state from the workflow configuration through the WorkflowConfigure
 * data layer, opening and disposing one instance per call. Business flows pass their module code
 * as the workflow code and let a missing transition surface as an exception. Test-data records
 * share one fixed workflow code and treat a missing transition as staying in the current state.
 */
using TaldaFen.DAL;
using System;

namespace TaldaFen.Common
{
    /// <summary>
    /// 工作流状态流转类，流转规则来自工作流配置表rstb_sysWorkflowConfigure：
    /// 一行(WorkflowCode, ActionEventID, CurrentState) → NextState 表示该流程中的数据处于CurrentState时，执行ActionEventID操作后进入NextState；
    /// ActionEventID 即操作标识(RsActionTag / TestDataActionEventCode 的值，如"ADD"、"SUBMIT"、"REVIEWPASS")，与rstb_sysActionEvent.ID对应
    /// </summary>
    public class WorkflowHelper
    {
        /// <summary>
        /// 试验记录表(各类检测数据的flowFlag)共用的流程编码
        /// </summary>
        public static readonly string TestDataWorkflowCode = "TestData";

        /// <summary>
        /// 获取业务流程(报检单、报告等)的下一状态。流程编码即模块编码；
        /// 未配置的流转是错误：抛出CustomDataNullException。删除操作配置为-1表示当前状态允许删除
        /// </summary>
        /// <param name="moduleCode">模块编码(即流程编码)</param>
        /// <param name="actionTag">操作标识(RsActionTag)</param>
        /// <param name="currentFlag">当前状态</param>
        /// <returns>下一状态</returns>
        public static int GetFlowNextState(string moduleCode, string actionTag, int currentFlag)
        {
            using (WorkflowConfigure dal = new WorkflowConfigure())
            {
                // A CustomDataNullException from the data layer is not caught here and reaches the
                // caller.
                return dal.GetNextState(moduleCode, actionTag, currentFlag);
            }
        }

        /// <summary>
        /// 获取试验记录表的下一状态(TestDataFlowFlag)。
        /// 未配置的流转不改变状态，返回当前状态，调用方据此不做更新
        /// </summary>
        /// <param name="eventCode">操作事件编码(TestDataActionEventCode)</param>
        /// <param name="currentFlag">当前状态</param>
        /// <returns>下一状态</returns>
        public static byte GetTestDataNextState(string eventCode, byte currentFlag)
        {
            using (WorkflowConfigure dal = new WorkflowConfigure())
            {
                try
                {
                    // Example: if no row matches the event code and current state 3, the exception
                    // is caught and 3 is returned unchanged.
                    return (byte)dal.GetNextState(TestDataWorkflowCode, eventCode, currentFlag);
                }
                catch (CustomDataNullException)
                {
                    return currentFlag;
                }
            }
        }
    }
}

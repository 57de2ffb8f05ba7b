/*
 * Declares workflow process records, addressed by workflow code plus data primary key passed as a
 * string. It offers raw and view-model lists, the pending record, and insertion.
 */
using TaldaFen.Models;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IWorkflowProcess
    {
        List<rsview_sysWorkflowProcessActionEvent> ListByWorkflowCodeAndDataPrimaryKey(string WorkflowCode, string DataPrimaryKey);

        List<WorkflowProcessLiteViewModel> ListViewModelByWorkflowCodeAndDataPrimaryKey(string WorkflowCode, string DataPrimaryKey);

        /// <summary>
        /// Returns one rstb_sysWorkflowProcess for the given workflow and key.
        /// </summary>
        rstb_sysWorkflowProcess GetWaitHandleModel(string WorkflowCode, string DataPrimaryKey);

        /// <summary>
        /// 合并到父级单位为检测工程师生成业务后调用
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        int Insert(rstb_sysWorkflowProcess model);
    }
}

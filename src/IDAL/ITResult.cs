/*
 * Extends IResult with the T result lifecycle: insert, update, delete, base reads, and workflow
 * steps.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    /// <summary>
    /// ListByPage comes from IResult, so implementations must also provide the paged listing.
    /// </summary>
    public interface ITResult:IResult
    {
        /// <summary>
        /// Insert returns the stored rstb_Result entity rather than just its id.
        /// </summary>
        rstb_Result Insert(string moduleCode, TResultBindingModel model);

        List<rstb_sysOperationLogDetails> Update(string moduleCode, Guid resultId, TResultBindingModel model);

        void Delete(string moduleCode, Guid projectId, Guid resultId);

        rstb_Result GetBaseModel(Guid resultId);
        int GetResultFlag(Guid projectId,Guid resultId);

        /// <summary>
        /// CommonFlow, Submit, VerifyPass and ApprovalPass all take a WorkflowProcessModel and
        /// return an int.
        /// </summary>
        int CommonFlow(WorkflowProcessModel model);

        int Submit(WorkflowProcessModel model);

        int VerifyPass(WorkflowProcessModel model);
        int ApprovalPass(WorkflowProcessModel model);
    }
}

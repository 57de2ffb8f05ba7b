/*
 * Looks up what a person may do on one business record, identified by module code, workflow code,
 * project, record key and person. One method returns bare authority tags; the other returns full
 * ActionEventModel entries for the same inputs.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IActionEvent
    {
        List<string> ListAuthorityTagByBusiness(string moduleCode, string workflowCode, Guid projectId, Guid dataPrimaryKey, Guid personId);

        List<ActionEventModel> ListActionEventModelByBusiness(string moduleCode, string workflowCode, Guid projectId,
           Guid dataPrimaryKey, Guid personId);
    }
}

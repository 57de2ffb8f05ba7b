/*
 * Declares a lookup for the state that follows currentState when an action event occurs in a
 * workflow.
 */
using TaldaFen.Models;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IWorkflowConfigure
    {
        int GetNextState(string workflowCode,string actionEventCode,int currentState);
    }
}

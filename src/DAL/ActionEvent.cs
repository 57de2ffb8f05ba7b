/*
 * Finds the allowed actions for a business record in a workflow, using the newest process row for
 * that record. Both methods first check that the caller is the assigned person or that nobody is
 * assigned. They then read the action events defined for the record's current state.
 * ListAuthorityTagByBusiness also narrows those tags to the ones that the person's project role
 * grants for the module. Failed checks return null rather than an empty list.
 */
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.DAL
{
    public class ActionEvent : BaseDAL, IActionEvent
    {
        public ActionEvent()
        { 
            
        }

        /// <summary>
        /// 获取交互按钮权限标识列表
        /// </summary>
        public List<string> ListAuthorityTagByBusiness(string moduleCode, string workflowCode, Guid projectId, Guid dataPrimaryKey, Guid personId)
        {
            // Rows are ordered by descending ID, so the newest process row for this record gives
            // the current state and assignee.
            var result = _ctx.rstb_sysWorkflowProcess.Where(t => t.WorkflowCode.Equals(workflowCode) && t.DataPrimaryKey.Equals(dataPrimaryKey)).OrderByDescending(t=>t.ID).FirstOrDefault();
            if (result == null)
            {
                return null;
            }

            // A null assignee falls back to personId, so an unassigned step passes; assignee X
            // with caller Y returns null.
            if ((result.AssignPersonId ?? personId).Equals(personId) == false)
            {
                return null;
            }

            var taglist = _ctx.rsview_sysWorkflowActionEvent.Where(t => t.WorkflowCode.Equals(workflowCode) && t.CurrentState.Equals(result.DataState)).Select(t => t.AuthorityTag).Distinct().ToList();

            // No events defined for this state means there are no tags to grant, so it stops here.
            if (taglist.Count().Equals(0))
            {
                return null;
            }

            //整个业务通用，所以不用dataPrimaryKey或dataForeignKey
            var roleId = _ctx.rsview_XMPersonJcbProject.Where(t => t.projectId == projectId && t.personId == personId).Select(t => t.roleId).FirstOrDefault();
            // Only the first role found for the person in the project is used. An empty role id
            // ends with null.
            if (roleId == Guid.Empty)
            {
                return null;
            }

            // Keeps tags that are both available in this state and granted to the role for
            // moduleCode. This list may be empty, unlike the earlier null exits.
            var list = _ctx.rsview_sysRoleModuleAuthority.Where(t => t.roleId == roleId && t.moduleCode == moduleCode && taglist.Contains(t.authorityTag)).Select(t => t.authorityTag).ToList();

            return list;
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        public List<ActionEventModel> ListActionEventModelByBusiness(string moduleCode, string workflowCode, Guid projectId, Guid dataPrimaryKey, Guid personId)
        {
            // Uses the same newest-row lookup and assignee check as ListAuthorityTagByBusiness.
            var result = _ctx.rstb_sysWorkflowProcess.Where(t => t.WorkflowCode.Equals(workflowCode) && t.DataPrimaryKey.Equals(dataPrimaryKey)).OrderByDescending(t => t.ID).FirstOrDefault();
            if (result == null)
            {
                return null;
            }

            if ((result.AssignPersonId ?? personId).Equals(personId) == false)
            {
                return null;
            }

            // No role or module filtering is applied, so every event defined for the current state
            // is returned.
            var list = _ctx.rsview_sysWorkflowActionEvent.Where(t => t.WorkflowCode.Equals(workflowCode) && t.CurrentState.Equals(result.DataState)).Select(t => new ActionEventModel
            {
                AuthorityTag = t.AuthorityTag,
                ActionEventCode = t.ActionEventID,
                ActionEventName = t.ActionEventName
            }).ToList();

            // An empty result is turned into null.
            if (list.Count().Equals(0))
            {
                return null;
            }
            return list;
        }
    }
}

/*
 * Builds the test-plan to-do list for the signed-in account. It reads the session, collects the
 * bdId values linked to the account, then filters the to-do view by plan state and by one section
 * column chosen from the company type. Both overloads follow the same steps; the second only
 * narrows the bdId lookup to one xmId. Rows are projected into view models and materialized with
 * ToList.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using TaldaFen.Models;
using TaldaFen.Common;


namespace TaldaFen.DAL
{

    /// <summary>
    /// 待办事项
    /// </summary>
    public class ToDo:BaseDAL,IDAL.IToDo
    {


        public List<TestPlanToDoViewModel> TestPlanToDoList()
        {
            AccountSession user = SessionHelper.GetAccountSession();
            // Accounts whose isLimit is false get an empty list rather than an error, so callers
            // can bind the result directly.
            if (!user.isLimit)
            {
                return new List<TestPlanToDoViewModel>();
            }

            List<Guid> bdlist=new List<Guid>();
            // Master accounts take the bdIds linked to their company; other accounts take those
            // linked to their person id. If the list is empty, no rows can match.
            if (user.isMaster)
            {
                bdlist = _ctx.rstb_XMComBD.Where(t => t.comId == user.comId).Select(t => t.bdId).ToList();
            }
            else
            {
                bdlist = _ctx.rstb_XMPersonBD.Where(t => t.personId == user.accountId).Select(t => t.bdId).ToList();
            }
            // Where(t => true) only yields an IQueryable, so the switch below can stack a further
            // Where onto it.
            var query = _ctx.rsview_TestPlanToDoList.Where(t => true);
            
            // Each company type sees plans in one state, matched on its own section column. For
            // example, "JL" sees 已提交 plans whose JlbId is in bdlist. A null section id becomes
            // Guid.Empty, which matches only if bdlist contains Guid.Empty.
            switch (user.comType)
            {
                case "SG":
                    query = query.Where(t => t.planFlag == (byte)EnumPlanFlag.草稿 && bdlist.Contains(t.SgbId ?? Guid.Empty));
                    break;
                case "JL":
                    query = query.Where(t => t.planFlag == (byte)EnumPlanFlag.已提交 && bdlist.Contains(t.JlbId ?? Guid.Empty));
                    break;
                case "JC":
                    query = query.Where(t => t.planFlag == (byte)EnumPlanFlag.审核通过 && bdlist.Contains(t.JcbId ?? Guid.Empty));
                    break;
                default:
                    // Any other comType, including null, matches nothing, so the result is an
                    // empty list.
                    query = query.Where(t => false);
                    break;
            }

            // The projection runs inside the query; total becomes 0 when the view's total is null.
            var result = query.Select(t =>
                new TestPlanToDoViewModel()
                {
                    buildTypeCode = t.buildTypeCode,
                    jcb = t.JcbCode,
                    jlb = t.JlbCode,
                    projectId = t.projectId,
                    projectName = t.projectName,
                    sgb = t.SgbCode,
                    total = t.total ?? 0,
                    xmId = t.xmId,
                    xmName = t.xmName,
                    xmShortName = t.xmShortName

                }
                ).ToList();

            return result;
        }



        public List<TestPlanToDoViewModel> TestPlanToDoList(Guid xmId)
        {
            AccountSession user = SessionHelper.GetAccountSession();
            if (!user.isLimit)
            {
                return new List<TestPlanToDoViewModel>();
            }

            List<Guid> bdlist = new List<Guid>();
            if (user.isMaster)
            {
                // Both bdId lookups here also require xmId to match. The session checks, switch
                // and projection that follow are the same as in the overload above.
                bdlist = _ctx.rstb_XMComBD.Where(t => t.xmId == xmId && t.comId == user.comId).Select(t => t.bdId).ToList();
            }
            else
            {
                bdlist = _ctx.rstb_XMPersonBD.Where(t => t.xmId == xmId &&  t.personId == user.accountId).Select(t => t.bdId).ToList();
            }
            var query = _ctx.rsview_TestPlanToDoList.Where(t => true);

            switch (user.comType)
            {
                case "SG":
                    query = query.Where(t => t.planFlag == (byte)EnumPlanFlag.草稿 && bdlist.Contains(t.SgbId ?? Guid.Empty));
                    break;
                case "JL":
                    query = query.Where(t => t.planFlag == (byte)EnumPlanFlag.已提交 && bdlist.Contains(t.JlbId ?? Guid.Empty));
                    break;
                case "JC":
                    query = query.Where(t => t.planFlag == (byte)EnumPlanFlag.审核通过 && bdlist.Contains(t.JcbId ?? Guid.Empty));
                    break;
                default:
                    query = query.Where(t => false);
                    break;
            }

            var result = query.Select(t =>
                new TestPlanToDoViewModel()
                {
                    buildTypeCode = t.buildTypeCode,
                    jcb = t.JcbCode,
                    jlb = t.JlbCode,
                    projectId = t.projectId,
                    projectName = t.projectName,
                    sgb = t.SgbCode,
                    total = t.total ?? 0,
                    xmId = t.xmId,
                    xmName = t.xmName,
                    xmShortName = t.xmShortName

                }
                ).ToList();

            return result;
        }


    }
}

/*
 * Partial Account data layer method that reads a person's project assignments from the
 * rsview_XMPerson view and maps each row to a PersonWorkInfoViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaFen.IDAL;
using TaldaFen.Models;

namespace TaldaFen.DAL
{
    public partial class Account : BaseDAL, IAccount
    {
        /// <summary>
        /// 获取人员的工作信息：参建的工程项目、所在项目单位及项目角色
        /// </summary>
        /// <param name="personId">人员ID</param>
        /// <returns>工作信息集合</returns>
        public List<PersonWorkInfoViewModel> WorkInfo(Guid personId)
        {
            // The filter and projection run as one query on the shared context; ToList executes it
            // immediately and returns an empty list when the person has no rows.
            return _ctx.rsview_XMPerson.Where(t => t.personId == personId).Select(t => new PersonWorkInfoViewModel
            {
                xmId = t.xmId,
                xmName = t.projectXMName,
                comId = t.comId,
                xmComId = t.xmComId,
                xmComName = t.comXMName,
                xmRoleId = t.roleId,
                xmRoleName = t.roleName
            }).ToList();
        }
    }
}

/*
 * Builds value/name lookup lists from the data context. One query returns a project's build types.
 * The other filters projects by flag and, when the session user has a company, limits them to that
 * company's projects (masters) or to projects the user takes part in.
 */
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.DAL
{
	public class XMProject : BaseDAL, IXMProject
    {
		public List<ValueNameViewModel> GetXMBuildTypeByXmId(Guid xmId)
        {
            // Distinct drops repeated code/name pairs when several quota mode rows share a build
            // type.
            return _ctx.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == xmId).Select(t => new ValueNameViewModel()
            {
                value = t.BuildTypeCode,
                name = t.BuildTypeName
            }).Distinct().ToList();
        }


        public List<ValueNameViewModel> GetXMIdAndNameByXmFlag(byte xmFlag)
        {
            // An always-true filter starts a composable query for the switch to narrow.
            var query = _ctx.rstb_XMProject.Where(t => true);
            switch (xmFlag)
            {
                case 0: query = query.Where(t => t.projectXMFlag == xmFlag); break;
                case 1: query = query.Where(t => t.projectXMFlag == xmFlag); break;
                // Flag 2 skips flag filtering; any flag other than 0, 1 or 2 yields an empty list.
                case 2: break;
                default: query = query.Where(t => false); break;
            }
            AccountSession user = Common.SessionHelper.GetAccountSession();
            // An empty company id applies no project restriction.
            if (!Guid.Empty.Equals(user.comId))
            {
                //需要进行数据权限控制
                List<Guid> xmlist = new List<Guid>();
                if (user.isMaster)
                {
                    //是主体单位管理员，可不基于参与关系过滤
                    xmlist = _ctx.rstb_XMCompany.Where(t => t.comId == user.comId).Select(t => t.xmId).Distinct().ToList();
                }
                else
                {
                    //普通用户，需要基于参与关系过滤 
                    xmlist = _ctx.rstb_XMPerson.Where(t => t.comId == user.comId && t.personId == user.accountId).Select(t => t.xmId).Distinct().ToList();
                }
                // The id list is loaded first, then used as a membership filter.
                query = query.Where(t => xmlist.Contains(t.projectXMId));
            }
            return query.Select(t => new ValueNameViewModel()
            {
                value = t.projectXMId.ToString(),
                name = t.projectXMName
            }).OrderBy(t => t.name).ToList();
        }
    }
}

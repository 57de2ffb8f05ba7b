/*
 * Declares person and account lookups: an account by name, its roles, people by module authority,
 * a person entity, and a person's stamp.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IPerson
    {
        rsview_sysAccountPerson AccountPerson(string accountName);

        List<rsview_sysAccountRole> AccountRole(Guid accountId);

        List<PersonIdNameViewModel> GetBusinessByModuleAuthority(string ModuleCode,string AuthorityTag,Guid ProjectId);

        /// <summary>
        /// 获取人员实体类
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        rstb_Person PersonModel(Guid personId);

        /// <summary>
        /// The stamp is returned as raw bytes.
        /// </summary>
        byte[] GetPersonStamp(Guid personId);
    }
}

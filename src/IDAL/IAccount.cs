/*
 * Declares account-level data operations: operation-log paging, password change, personal and work
 * info, push info, and updates to base and extended profile data.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IAccount
    {
        List<rstb_sysAccountLog> LogListByPage(PageParamModel model);

        /// <summary>
        /// The overload with accountId limits the log page to one account; the other takes only the
        /// page parameters.
        /// </summary>
        List<rstb_sysAccountLog> LogListByPage(PageParamModel model,Guid accountId);

        void ChangePassword(ChangePwdModel model);

        PersonViewModel Info();

        List<PersonWorkInfoViewModel> WorkInfo(Guid personId);

        AccountPushInfo AccountPushInfo();

        /// <summary>
        /// 修改账户基础信息
        /// </summary>
        /// <param name="model"></param>
        /// <param name="accountId"></param>
        /// <returns></returns>
        List<rstb_sysOperationLogDetails> UpdateBaseData(PersonBaseBindingModel model, Guid accountId);

        List<rstb_sysOperationLogDetails> UpdateExtData(PersonExtBindingModel model, Guid accountId);
    }
}

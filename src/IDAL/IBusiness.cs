/*
 * Declares a project menu query and three paged business queries. The paged queries share the
 * BusinessQueryParamModel and comType inputs and report the unpaged row count through out total.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;

namespace TaldaFen.IDAL
{
    public interface IBusiness
    {
        List<MenuViewModel> Menu(Guid xmId, Guid projectId);

        /// <summary>
        /// 测试项目截止台账查询分页
        /// </summary>
        /// <param name="param"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        List<TBusinessQueryViewModel> TListByPage(BusinessQueryParamModel param, string comType, out int total);

        /// <summary>
        /// Same inputs and total-count contract as TListByPage; only the row type differs.
        /// </summary>
        List<QBusinessQueryViewModel> QListByPage(BusinessQueryParamModel param, string comType, out int total);

        List<DProjectLedger> DListByPage(BusinessQueryParamModel param, string comType, out int total);
    }
}

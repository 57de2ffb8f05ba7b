using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface ITTestPlan
    {
        Dictionary<string, object> Initialize(Guid xmId, Guid projectId);

        /// <summary>
        /// 分页数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        List<TTestPlanQueryViewModel> ListByPage(TestPlanQueryParamModel model, out int total);

        /// <summary>
        /// 实体工程检测计划详情
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        TTestPlanViewModel InfoByPlanId(Guid projectId, Guid planId);

        /// <summary>
        /// Looks up a plan by its serial number instead of by its id.
        /// </summary>
        TTestPlanLiteViewModel InfoBySerialNo(string serialNo);

        /// <summary>
        /// 添加实体工程检测计划
        /// </summary>
        /// <returns></returns>
        Guid Insert(string moduleCode,Guid xmId, Guid projectId, TTestPlanBindingModel model);

        /// <summary>
        /// 编辑实体工程检测计划
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        List<rstb_sysOperationLogDetails> Update(string moduleCode, Guid projectId, Guid planId, TTestPlanBindingModel model);

        /// <summary>
        /// 删除实体工程检测计划
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        void Delete(string moduleCode, Guid projectId, Guid planId);
    }
}

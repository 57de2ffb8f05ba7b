using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IDTestPlan
    {
        /// <summary>
        /// Returns named initial values for a new plan form in the given project.
        /// </summary>
        Dictionary<string,object> Initialize(Guid xmId,Guid projectId);

        /// <summary>
        /// 分页数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        List<DTestPlanQueryViewModel> ListByPage(TestPlanQueryParamModel model, out int total);

        /// <summary>
        /// 主体方检测计划详情
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        DTestPlanViewModel InfoByPlanId(Guid projectId, Guid planId);

        /// <summary>
        /// 添加主体方检测计划
        /// </summary>
        /// <returns></returns>
        Guid Insert(string moduleCode,Guid xmId, Guid projectId, DTestPlanBindingModel model);

        /// <summary>
        /// 编辑主体方检测计划
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        List<rstb_sysOperationLogDetails> Update(string moduleCode,Guid projectId, Guid planId, DTestPlanBindingModel model);

        /// <summary>
        /// 删除主体方检测计划
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        void Delete(string moduleCode,Guid projectId, Guid planId);
    }
}

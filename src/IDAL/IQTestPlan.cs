using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IQTestPlan
    {
        /// <summary>
        /// Returns named initial values for a new plan form in the given project.
        /// </summary>
        Dictionary<string, object> Initialize(Guid xmId, Guid projectId);

        /// <summary>
        /// 分页数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        List<QTestPlanQueryViewModel> ListByPage(TestPlanQueryParamModel model, out int total);

        /// <summary>
        /// 设计参数检测计划详情
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        QTestPlanViewModel InfoByPlanId(Guid projectId, Guid planId);

        /// <summary>
        /// 添加设计参数检测计划
        /// </summary>
        /// <returns></returns>
        Guid Insert(string moduleCode, Guid xmId, Guid projectId, QTestPlanBindingModel model);

        /// <summary>
        /// 编辑设计参数检测计划
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        List<rstb_sysOperationLogDetails> Update(string moduleCode, Guid projectId, Guid planId, QTestPlanBindingModel model);

        /// <summary>
        /// 删除设计参数检测计划
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        void Delete(string moduleCode, Guid projectId, Guid planId);
    }
}

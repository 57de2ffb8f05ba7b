using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface ITProject
    {
        List<TProjectQueryViewModel> ListByPage(ProjectQueryParamModel param,out int total);

        /// <summary>
        /// 实体工程检测项目详细信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        TProjectViewModel Info(Guid projectId);

        /// <summary>
        /// 新增实体工程检测项目
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        Guid Insert(TProjectBindingModel model);

        /// <summary>
        /// Returns per-field change records for the operation log.
        /// </summary>
        List<rstb_sysOperationLogDetails> Update(Guid projectId ,TProjectBindingModel model);

        /// <summary>
        /// 删除实体工程检测项目
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        bool Delete(Guid projectId);
    }
}

using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IDProject
    {
        List<DProjectQueryViewModel> ListByPage(ProjectQueryParamModel param, out int total);

        /// <summary>
        /// 主体方检测项目详细信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        DProjectViewModel Info(Guid projectId);

        /// <summary>
        /// 新增主体方检测项目
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        Guid Insert(DProjectBindingModel model);

        /// <summary>
        /// Returns the changed fields as operation-log detail rows rather than a success flag.
        /// </summary>
        List<rstb_sysOperationLogDetails> Update(Guid projectId, DProjectBindingModel model);
        
        /// <summary>
        /// 删除主体方检测项目
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        bool Delete(Guid projectId);

    }
}

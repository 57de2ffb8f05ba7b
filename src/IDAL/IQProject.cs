using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IQProject
    {
        List<QProjectQueryViewModel> ListByPage(ProjectQueryParamModel param, out int total);

        /// <summary>
        /// 设计参数检测项目详细信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        QProjectViewModel Info(Guid projectId);

        /// <summary>
        /// 新增设计线路检测项目
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        Guid Insert(QProjectBindingModel model);

        /// <summary>
        /// Returns the changed fields for the operation log.
        /// </summary>
        List<rstb_sysOperationLogDetails> Update(Guid projectId, QProjectBindingModel model);

        /// <summary>
        /// 删除设计线路检测项目
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        bool Delete(Guid projectId);
    }
}

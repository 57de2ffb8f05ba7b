using TaldaFen.Models;
using System;
using System.Collections.Generic;

namespace TaldaFen.IDAL
{
    public interface ITestPlan
    {
        /// <summary>
        /// Returns serial numbers matching the given prefix within a build type.
        /// </summary>
        List<string> GetSerialNoList(string serialNo,string buildTypeCode);

        /// <summary>
        /// ActionTag chooses the workflow action; message goes with it into the record.
        /// </summary>
        int CommonFlow(string moduleCode,Guid projectId,Guid planId,string ActionTag, string message);

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="moduleCode"></param>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        int VerifyPass(string moduleCode, Guid projectId, Guid planId);

        /// <summary>
        /// 验收
        /// </summary>
        /// <param name="moduleCode"></param>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <param name="workModel"></param>
        /// <returns></returns>
        int AcceptPass(string moduleCode, Guid projectId, Guid planId, TestPlanWorkDocBindingModel workModel);

        /// <summary>
        /// 流程推送
        /// </summary>
        /// <param name="moduleCode"></param>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <param name="actionTag"></param>
        /// <returns></returns>
        long SendPush(string moduleCode, Guid projectId, Guid planId, string actionTag);
    }
}

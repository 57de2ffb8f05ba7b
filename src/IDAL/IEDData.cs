/*
 * Declares paged listing, viewing, insert, update, delete, validity, review and flow-flag
 * operations for ED test data, keyed by basic info Guid.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IEDData
    {
        List<EDDataQueryViewModel> ListByPage(EDDataQueryParamModel model, out int total);

        /// <summary>
        /// showStamp is passed through, so the same record can be fetched with or without stamp
        /// content.
        /// </summary>
        EDDataViewModel GetEvdDataView(Guid projectId, Guid basicInfoId, bool showStamp);

        void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage);

        /// <summary>
        /// 新增电阻测试
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        Guid Insert(Guid projectId,EDDataBindingModel model);

        /// <summary>
        /// 修改电阻测试
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="basicInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        List<rstb_sysOperationLogDetails> Update(Guid projectId, Guid basicInfoId, EDDataBindingModel model);

        /// <summary>
        /// Delete takes only the basic info id, while Insert and Update also take the project id.
        /// </summary>
        void Delete(Guid basicInfoId);

        /// <summary>
        /// SetIsValid and ReView return bool and take the same binding models as the other
        /// test-data interfaces.
        /// </summary>
        bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model);

        bool ReView(Guid baseInfoId, TestDataReViewBindingModel model);
    }
}

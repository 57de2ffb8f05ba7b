/*
 * Declares reads and updates for GY test data, keyed by base info Guid: paged listing, document
 * retrieval, validity, review, flow flag, result setting, and a combined flag-and-review read.
 */
using RsLib;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IGYData
    {
        List<GYDataQueryViewModel> ListByPage(DcDataQueryParamModel model, out int total);

        DcDoc GetDataByInfoId(Guid baseInfoId);
        void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage);
        bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model);
        bool ReView(Guid baseInfoId, TestDataReViewBindingModel model);
        /// <summary>
        /// Takes the same CZLResultDataBindingModel as IJYData.UpdateResult.
        /// </summary>
        void UpdateResult(Guid BaseInfoId, CZLResultDataBindingModel model);
        GYTestDataReViewAndDataFlagMoreViewModel GetDataFlagAndReviewInfo(Guid baseInfoId);
    }
}

/*
 * Declares reads and updates for DY test data, keyed by a base info Guid. Paged listing, document
 * retrieval, validity, review, flow-flag and result updates all use that key.
 */
using RsLib;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IDYData
    {
        List<DYDataQueryViewModel> ListByPage(DcDataQueryParamModel model, out int total);

        DcDoc GetDataByInfoId(Guid baseInfoId);
        /// <summary>
        /// The same UpdateFlowFlag signature appears on IEDData, IGYData, IJYData, IKSData and
        /// ISCData.
        /// </summary>
        void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage);
        bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model);
        bool ReView(Guid baseInfoId, TestDataReViewBindingModel model);
        /// <summary>
        /// Channel-level results and overall results are separate calls with separate binding
        /// models.
        /// </summary>
        void UpdateChannelResult(Guid BaseInfoId, DyChannelDataResultBindingModel model);
        void UpdateResult(Guid BaseInfoId, DyDataResultBindingModel model);

        DYTestDataReViewAndDataFlagMoreViewModel GetDataFlagAndReviewInfo(Guid baseInfoId);
    }
}

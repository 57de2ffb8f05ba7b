/*
 * Declares SC test-data operations keyed by base info Guid: paged listing, base and section reads,
 * document retrieval, validity, review, flow flag, section and result updates, and a combined
 * flag-and-review read.
 */
using RsLib;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface ISCData
    {
        List<ScDataQueryViewModel> ListByPage(ScDataQueryParamModel param,out int total);
        Sb_BasicInfo GetScBaseData(Guid BaseInfoId);
        List<Sb_Section> GetScSectionData(Guid BaseInfoId);
        SbDoc GetScDoc(Guid baseInfoId);
        bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model);

        void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage);

        bool ReView(Guid baseInfoId, TestDataReViewBindingModel model);
        /// <summary>
        /// Spelled "UPdate" with two capitals; both it and UpdateResult report success as bool.
        /// </summary>
        bool UPdateSectionData(Guid BaseInfoId, ScSectionBindingModel model);
        bool UpdateResult(Guid baseInfoId, ScDataResultBindingModel model);
        TestDataReViewAndDataFlagMoreViewModel GetDataFlagAndReviewInfo(Guid baseInfoId);
    }
}

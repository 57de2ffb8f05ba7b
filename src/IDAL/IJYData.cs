/*
 * Declares the JY test-data operations, all keyed by a base info Guid. They cover three paged
 * lists (JZ, DZ, FH) over one query model, document readers, validity, review and flow-flag
 * updates, and test logs. A result sub-flow copies source data, then reads and edits it, then sets
 * and reads the result.
 */
using RsLib;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IJYData
    {
        /// <summary>
        /// JZListByPage, DZListByPage and FHListByPage take the same TestDataQueryParamModel and
        /// differ only in row type; each reports the unpaged count through total.
        /// </summary>
        List<JZDataQueryViewModel> JZListByPage(TestDataQueryParamModel model, out int total);

        List<DZDataQueryViewModel> DZListByPage(TestDataQueryParamModel model, out int total);

        List<FHDataQueryViewModel> FHListByPage(TestDataQueryParamModel model, out int total);

        JyDoc GetDataByInfoId(Guid baseInfoId);
        /// <summary>
        /// GetDataByInfoId and GetDetailsDataByInfoId both return a JyDoc for the same key.
        /// </summary>
        JyDoc GetDetailsDataByInfoId(Guid baseInfoId);

        JZDataLiteViewModel GetLiteInfo(Guid BaseInfoId);

        bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model);

        bool ReView(Guid baseInfoId, TestDataReViewBindingModel model);
        void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage);

        /// <summary>
        /// 经纬仪检测日志
        /// </summary>
        /// <param name="BaseInfoId"></param>
        /// <returns></returns>
        List<JZTestLogViewModel> GetTestLogList(Guid BaseInfoId);

        /// <summary>
        /// 经纬仪数据从原始数据表复制
        /// </summary>
        /// <param name="BaseInfoId"></param>
        /// <returns></returns>
        int CopySourceData(Guid BaseInfoId);

        /// <summary>
        /// 经纬仪真值复用前原始数据
        /// </summary>
        /// <param name="BaseInfoId"></param>
        /// <returns></returns>
        List<JZLiteSourceDataViewModel> GetResultLiteSourceTable(Guid BaseInfoId);

        /// <summary>
        /// Spelled with a lower-case leading letter, unlike its neighbours; callers must use it as
        /// written.
        /// </summary>
        JyDoc getResultDetailsDataByInfoId(Guid baseInfoId);

        /// <summary>
        /// GetResultQs and GetResultSlgt return raw byte arrays, not view models.
        /// </summary>
        byte[] GetResultQs(Guid BaseInfoId);
        byte[] GetResultSlgt(Guid BaseInfoId);

        /// <summary>
        /// Returns an untyped DataTable, so callers read columns by name.
        /// </summary>
        DataTable GetResultGatherTable(Guid BaseInfoId);

        /// <summary>
        /// 经纬仪真值用原始数据修改
        /// </summary>
        /// <param name="BaseInfoId"></param>
        /// <param name="model"></param>
        void UpdateResultSourceData(Guid BaseInfoId, JZLiteSourceDataBindingModel model);

        /// <summary>
        /// 经纬仪真值设置
        /// </summary>
        /// <param name="BaseInfoId"></param>
        /// <param name="model"></param>
        void UpdateResult(Guid BaseInfoId, CZLResultDataBindingModel model);

        /// <summary>
        /// Reads back what UpdateResult stores.
        /// </summary>
        JZResultDataViewModel GetResultInfo(Guid BaseInfoId);
    }
}

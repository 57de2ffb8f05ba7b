/*
 * Declares the data-access contract for reports, each keyed by a basic-info Guid and tied to a
 * project Guid: paged listing with the total count returned through an out parameter, loading a
 * view model, inserting, updating, deleting, changing the flow flag, setting validity flags and
 * reviewing.
 */
using Newtonsoft.Json.Linq;
using TaldaFen.DAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IYSData
    {
        /// <summary>
        /// 分页查询出所有报告
        /// </summary>
        /// <param name="model">查询参数模型</param>
        /// <param name="total">总条数</param>
        /// <returns></returns>
        List<YSDataQueryViewModel> ListByPage(YSDataQueryParamModel model,out int total);

        YSDataViewModel GetYSDataViewModel(Guid projectId, Guid basicInfoId, bool showStamp);

        void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage);

        /// <summary>
        /// Insert returns the new record's Guid, while Update and Delete take a basicInfoId.
        /// </summary>
        Guid Insert(Guid projectId, YSDataBindingModel model);

        /// <summary>
        /// Unlike SetIsValid and ReView, which return bool, Update returns a list of
        /// rstb_sysOperationLogDetails entries.
        /// </summary>
        List<rstb_sysOperationLogDetails> Update(Guid projectId, Guid basicInfoId, YSDataBindingModel model);

        void Delete(Guid basicInfoId);

        /// <summary>
        /// 设置项目，设备，试验工况，实测数据，报告的isvalid字段
        /// </summary>
        /// <param name="baseInfoId">报告表id</param>
        /// <param name="model">传进来的实体类</param>
        /// <returns></returns>
        bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model);
        /// <summary>
        /// 复核测试数据及实测数据
        /// </summary>
        /// <param name="baseInfoId">报告表Id</param>
        /// <param name="model">传进来的实体类</param>
        /// <returns></returns>
        bool ReView(Guid baseInfoId, TestDataReViewBindingModel model);

    }
}

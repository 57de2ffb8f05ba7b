/*
 * Data access for dynamic pile test records on two data contexts: `_ctx` holds the `rsview_DyData`
 * view and the workflow (`rstb_DcFlowData`) and stamp tables, and `_dtx` holds the raw
 * `Dc_BasicInfo`, `Dc_Channel` and `Dy_Result` tables. Callers identify a record by its Guid
 * `BaseInfoId`, and the write methods turn it into the integer `BasicInfoId` that keys the channel
 * and result rows. Editing validity or saving a full result first submits `_dtx` and then calls
 * `UpdateFlowFlag`, which moves the workflow state on `_ctx` and submits that context separately.
 * Review actions only move the workflow state, and the read methods join the two contexts by Guid.
 */
using RsLib;
using TaldaFen.Common;
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace TaldaFen.DAL
{
    public class DYData : BaseDataDAL, IDYData
    {
        /// <summary>
        /// Builds a filtered, newest-first page of view rows and returns the count of all matching
        /// rows in `total`; an unset filter (empty Guid, blank machine id, null or non-positive
        /// flow flag) adds no condition.
        /// </summary>
        public List<DYDataQueryViewModel> ListByPage(DcDataQueryParamModel param, out int total)
        {
            // The `t => true` seed gives an IQueryable that the optional filters below can narrow,
            // so all conditions run in one database query.
            var datas = _ctx.rsview_DyData.Where(t => true);
            if (param.projectId != Guid.Empty) {
                datas = datas.Where(t => t.projectId == param.projectId);
            }
            if (!string.IsNullOrWhiteSpace(param.machineId)) {
                datas = datas.Where(t => t.MachineId == param.machineId);
            }
            // Both branches end up comparing `PileGrade` with the requested value cast to byte, so
            // 0 selects grade 0 and 3 selects grade 3.
            if (param.result != null) {
                var result = param.result ?? 0;
                if (result.Equals(0))
                    datas = datas.Where(t => t.PileGrade == 0);
                else
                    datas = datas.Where(t => t.PileGrade == (byte)result);
            }
            if (param.isValid != null) {
                var isValid = param.isValid ?? 1;
                if (isValid.Equals(1))
                    datas = datas.Where(t => t.IsValid == 1);
                else
                    datas = datas.Where(t => t.IsValid == (byte)isValid);
            }
            // A flow flag of 0 or below is treated as no filter, so rows cannot be filtered for
            // state 0 here.
            if (param.flowFlag != null && param.flowFlag > 0) {
                datas = datas.Where(t => t.flowFlag == (byte)param.flowFlag);
            }

            // Counted before paging so `total` covers every matching row, not only the page.
            total = datas.Count();

            var result_list = new List<DYDataQueryViewModel>();

            // When nothing matches, the page query is skipped and an empty list is returned.
            if (total > 0) {
                // `pageIndex` counts from 1: with `pageSize` 20 and `pageIndex` 3, 40 rows are
                // skipped and rows 41–60 are taken. The projection fetches only the columns mapped
                // below.
                var list = datas.OrderByDescending(t => t.CreateTime).Skip((param.pageSize * (param.pageIndex - 1))).Take(param.pageSize).Select(t => new {
                    t.BasicInfoId,
                    t.BaseInfoId,
                    t.SerialNo,
                    t.MachineId,
                    t.PileNo,
                    t.TestTime,
                    t.CreateTime,
                    t.GpsIsValid,
                    t.planId,
                    t.mileageFlag,
                    t.testTarget,
                    t.startMileage,
                    t.PileLength,
                    t.PileDiameter,
                    t.PileGrade,
                    t.IsValid,
                    t.flowFlag,
                    t.ConcreteStrength,
                    t.testName,
                    t.testName2,
                    t.CreaterName
                }).ToList();

                foreach (var data in list) {
                    result_list.Add(new DYDataQueryViewModel {
                        baseInfoId = data.BaseInfoId,
                        gpsIsValid = data.GpsIsValid,
                        machineId = data.MachineId,
                        pileNo = data.PileNo,
                        serialNo = data.SerialNo,
                        testTime = data.TestTime,
                        uploadTime = data.CreateTime,
                        flowFlag = data.flowFlag,
                        isValid = data.IsValid,
                        mileage = string.Format("{0}{1}", data.mileageFlag, (data.startMileage / 1000f).ToString("000+000.###")),
                        pierNo = data.testTarget,
                        result = data.PileGrade,
                        pileDiameter = data.PileDiameter,
                        pileLength = (data.PileLength ?? 0).ToString(),
                        pileTong = data.ConcreteStrength,
                        uploadMode = data.CreaterName != FactCode.Unknown ? "实时" : "人工",
                        testName = data.testName + (string.IsNullOrEmpty(data.testName2) ? "" : " " + data.testName2)
                    });
                }
            }
            return result_list;
        }

        /// <summary>
        /// 记录所属项目的Id，记录不存在时为Guid.Empty
        /// </summary>
        public Guid GetProjectIdByInfoId(Guid baseInfoId)
        {
            return _ctx.rsview_DyData.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.projectId).FirstOrDefault();
        }

        /// <summary>
        /// Gathers the basic info, channel and result rows of one record as DataTables for a
        /// `DcDoc`. Unlike the write methods, it does not filter on `IsHighStrainTest`.
        /// </summary>
        public DcDoc GetDataByInfoId(Guid baseInfoId)
        {
            var bq = _dtx.Dc_BasicInfo.Where(t => t.BaseInfoId == baseInfoId);
            // `FirstOrDefault` on an int column yields 0 when no row matches, and the next check
            // treats 0 as a missing record.
            var bid = bq.Select(t => t.BasicInfoId).FirstOrDefault();

            if (bid == 0) {
                throw new CustomDataNullException("BaseInfoId");
            }

            // Re-runs the same `BaseInfoId` query to load the full row as a table.
            var basicInfo = bq.ToDataTable(_dtx);

            // Channel and result rows are matched by the integer `BasicInfoId`, not by the Guid.
            var cq = _dtx.Dc_Channel.Where(t => t.BasicInfoId == bid);
            var channel = cq.ToDataTable(_dtx);

            var resultq = _dtx.Dy_Result.Where(t => t.BasicInfoId == bid);
            var result = resultq.ToDataTable(_dtx);

            return new DcDoc(basicInfo, channel, result);
        }

        /// <summary>
        ///  修改工作流状态
        /// </summary>
        /// <param name="baseInfoId"></param>
        /// <param name="eventCode"></param>
        /// <param name="updateReviewInfo">是否更新复核信息</param>
        /// <param name="reviewMessage">复核信息</param>
        public void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage) {
            AccountSession user = null;
            var hash = string.Empty;
            // The session user and their stamp hash are read only for review events. The hash
            // stays null when the user has no stamp row.
            if (updateReviewInfo) {
                user = SessionHelper.GetAccountSession();
                hash = _ctx.rstb_PersonStamp.Where(t => t.personId == user.accountId).Select(t => t.hash).FirstOrDefault();
            }

            var flow = _ctx.rstb_DcFlowData.Where(t => t.BaseInfoId == baseInfoId).FirstOrDefault();
            byte nextState = 0;
            if (flow != null) {
                nextState = WorkflowHelper.GetTestDataNextState(eventCode, flow.flowFlag);
                // When the event leaves the state unchanged, the method returns before any field
                // is written or submitted, so the review fields keep their old values as well.
                if (flow.flowFlag == nextState) {
                    return;
                }
                flow.flowFlag = nextState;
                if (updateReviewInfo) {
                    flow.reviewId = user.accountId;
                    flow.reviewMessage = reviewMessage;
                    flow.reviewName = user.accountName;
                    flow.reviewStamp = hash;
                    flow.reviewTime = DateTime.Now;
                }
                else {
                    flow.reviewId = null;
                    flow.reviewMessage = null;
                    flow.reviewName = null;
                    flow.reviewStamp = null;
                    flow.reviewTime = null;
                }
            }
            else {
                // A record with no workflow row is treated as being in state 0, and a new row is
                // inserted with the resulting state.
                nextState = WorkflowHelper.GetTestDataNextState(eventCode, nextState);
                flow = new rstb_DcFlowData {
                    BaseInfoId = baseInfoId,
                    flowFlag = nextState
                };
                if (updateReviewInfo) {
                    flow.reviewId = user.accountId;
                    flow.reviewMessage = reviewMessage;
                    flow.reviewName = user.accountName;
                    flow.reviewStamp = hash;
                    flow.reviewTime = DateTime.Now;
                }
                _ctx.rstb_DcFlowData.InsertOnSubmit(flow);
            }
            // Submits only `_ctx`. Callers that changed `_dtx` have already submitted it before
            // calling in.
            _ctx.SubmitChanges();
        }

        /// <summary>
        ///  设置是否有效
        /// </summary>
        /// <param name="baseInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model)
        {
            // Only records with `IsHighStrainTest` 0 can be changed; other or absent records raise
            // `CustomDataNullException`.
            var dc = _dtx.Dc_BasicInfo.Where(t => t.BaseInfoId == baseInfoId && t.IsHighStrainTest == 0).FirstOrDefault();

            if (dc == null) {
                throw new CustomDataNullException("baseInfoId");
            }

            // Returns false and writes nothing, workflow included, when the flag already has the
            // requested value.
            if (dc.IsValid == model.isValid) {
                return false;
            }

            dc.IsValid = (byte)model.isValid;

            // Saved before the workflow update. If `UpdateFlowFlag` then throws, this change stays
            // committed.
            _dtx.SubmitChanges();

            // Recorded as an EDIT event without review info, which clears any earlier review
            // fields if the state changes.
            UpdateFlowFlag(baseInfoId, TestDataActionEventCode.EDIT, false, null);

            return true;
        }

        /// <summary>
        ///  复核（通过、驳回）
        /// </summary>
        /// <param name="baseInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool ReView(Guid baseInfoId, TestDataReViewBindingModel model)
        {
            // Only the rejected (复核驳回) and reviewed (已复核) states are accepted, mapped to the
            // REVIEWBACK and REVIEWPASS events with the message stored as review info. Any other
            // value throws, so the `true` return only means the call completed.
            if (model.flowFlag == (byte)TestDataFlowFlag.复核驳回) {
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.REVIEWBACK, true, model.message);
            }
            else if (model.flowFlag == (byte)TestDataFlowFlag.已复核) {
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.REVIEWPASS, true, model.message);
            }
            else {
                throw new CustomArgumentException("未知数据状态");
            }
            return true;
        }

        /// <summary>
        /// Saves channel display settings and partial result values without touching the workflow.
        /// It leaves `Integrity`, `PileGrade` and `ChannelId` of an existing result unchanged, and
        /// a new result starts with `ChannelId` 0 and `PileGrade` 0.
        /// </summary>
        public void UpdateChannelResult(Guid BaseInfoId, DyChannelDataResultBindingModel model)
        {
            var bid = _dtx.Dc_BasicInfo.Where(t => t.BaseInfoId == BaseInfoId && t.IsHighStrainTest == 0).Select(t => t.BasicInfoId).FirstOrDefault();
            if (bid == 0) {
                throw new CustomDataNullException("BaseInfoId");
            }

            // The channel must belong to this record, so an id from another record raises
            // `CustomDataNullException`.
            var channel = _dtx.Dc_Channel.Where(t => t.BasicInfoId == bid && t.Id == model.channelId).FirstOrDefault();
            if (channel == null) {
                throw new CustomDataNullException("channelId");
            }

            channel.Amp = model.amp;
            channel.AmpIndex = model.ampIndex;
            channel.HeadIndex = model.headIndex;
            channel.LowFilter = (byte)model.lowFilter;

            // The current session user is stored as the analyst in `CreateId`/`CreateName` on
            // every save.
            var user = SessionHelper.GetAccountSession();

            // Each record has at most one result row here: the first match is updated, otherwise
            // one is inserted.
            var result = _dtx.Dy_Result.Where(t => t.BasicInfoId == bid).FirstOrDefault();
            if (result == null) {
                result = new Dy_Result {
                    BasicInfoId = bid,
                    ChannelId = 0,
                    PileGrade = 0,
                    CreateId = user.accountId.ToString(),
                    CreateName = user.accountName,
                    CreateTime = DateTime.Now,
                    PileDefect1 = model.pileDefect1,
                    PileDefect2 = model.pileDefect2,
                    PileDefect3 = model.pileDefect3,
                    ResultPileLength = model.pileLength,
                    ResultVelocity = model.velocity
                };
                _dtx.Dy_Result.InsertOnSubmit(result);
            }
            else {
                result.CreateId = user.accountId.ToString();
                result.CreateName = user.accountName;
                result.CreateTime = DateTime.Now;

                result.PileDefect1 = model.pileDefect1;
                result.PileDefect2 = model.pileDefect2;
                result.PileDefect3 = model.pileDefect3;
                result.ResultPileLength = model.pileLength;
                result.ResultVelocity = model.velocity;
            }

            _dtx.SubmitChanges();
        }

        /// <summary>
        /// Same channel and result upsert as `UpdateChannelResult`, but it also writes the chosen
        /// channel, integrity and pile grade, then records a RESULT workflow event.
        /// </summary>
        public void UpdateResult(Guid BaseInfoId, DyDataResultBindingModel model)
        {
            var bid = _dtx.Dc_BasicInfo.Where(t => t.BaseInfoId == BaseInfoId && t.IsHighStrainTest == 0).Select(t => t.BasicInfoId).FirstOrDefault();
            if (bid == 0) {
                throw new CustomDataNullException("BaseInfoId");
            }

            var channel = _dtx.Dc_Channel.Where(t => t.BasicInfoId == bid && t.Id == model.channelId).FirstOrDefault();
            if (channel == null) {
                throw new CustomDataNullException("channelId");
            }

            channel.Amp = model.amp;
            channel.AmpIndex = model.ampIndex;
            channel.HeadIndex = model.headIndex;
            channel.LowFilter = (byte)model.lowFilter;

            var user = SessionHelper.GetAccountSession();

            var result = _dtx.Dy_Result.Where(t => t.BasicInfoId == bid).FirstOrDefault();
            if (result == null) {
                result = new Dy_Result {
                    BasicInfoId = bid,
                    ChannelId = model.channelId,
                    CreateId = user.accountId.ToString(),
                    CreateName = user.accountName,
                    CreateTime = DateTime.Now,
                    Integrity = model.integrity,
                    PileDefect1 = model.pileDefect1,
                    PileDefect2 = model.pileDefect2,
                    PileDefect3 = model.pileDefect3,
                    PileGrade = (byte)model.pileGrade,
                    ResultPileLength = model.pileLength,
                    ResultVelocity = model.velocity
                };
                _dtx.Dy_Result.InsertOnSubmit(result);
            }
            else {
                result.ChannelId = model.channelId;
                result.CreateId = user.accountId.ToString();
                result.CreateName = user.accountName;
                result.CreateTime = DateTime.Now;

                result.Integrity = model.integrity;
                result.PileDefect1 = model.pileDefect1;
                result.PileDefect2 = model.pileDefect2;
                result.PileDefect3 = model.pileDefect3;
                result.PileGrade = (byte)model.pileGrade;
                result.ResultPileLength = model.pileLength;
                result.ResultVelocity = model.velocity;
            }

            _dtx.SubmitChanges();

            // Runs after `_dtx` is committed. The RESULT event without review info clears earlier
            // review data when the state changes.
            UpdateFlowFlag(BaseInfoId, TestDataActionEventCode.RESULT, false, null);
        }

        /// <summary>
        /// 获取数据标识和审核信息
        /// </summary>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        public DYTestDataReViewAndDataFlagMoreViewModel GetDataFlagAndReviewInfo(Guid baseInfoId) {
            // Only `IsValid` and the integer id are read, and the id is needed to find the result
            // row.
            var dc = _dtx.Dc_BasicInfo.Where(t => t.BaseInfoId == baseInfoId && t.IsHighStrainTest == 0).Select(t => new { t.IsValid, t.BasicInfoId }).FirstOrDefault();

            if (dc == null) {
                throw new CustomDataNullException("baseInfoId");
            }

            var flow = _ctx.rstb_DcFlowData.Where(t => t.BaseInfoId == baseInfoId).FirstOrDefault();
            var result = _dtx.Dy_Result.Where(t => t.BasicInfoId == dc.BasicInfoId).FirstOrDefault();

            var info = new DYTestDataReViewAndDataFlagMoreViewModel();
            info.isValid = dc.IsValid;

            // A missing workflow row or result row leaves the matching view-model fields at their
            // defaults instead of raising an error.
            if (flow != null) {
                info.flowFlag = flow.flowFlag;
                info.message = flow.reviewMessage;
                info.reviewTime = flow.reviewTime;
                info.reviewName = flow.reviewName;
            }
            if (result != null) { 
                info.pileGrade = result.PileGrade;
                info.integrity = result.Integrity;
                info.channelId = result.ChannelId;
                info.pileDefect1 = result.PileDefect1;
                info.pileDefect2 = result.PileDefect2;
                info.pileDefect3 = result.PileDefect3;
                info.pileLength = result.ResultPileLength;
                info.velocity = result.ResultVelocity;
                // The result's creator and time are shown as the analyst and analysis time, since
                // the save methods overwrite them on each save.
                info.AnalysisName = result.CreateName;
                info.AnalysisTime = result.CreateTime;
            }

            return info;
        } 
    }
}

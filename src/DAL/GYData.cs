/*
 * Reads and writes one kind of test record (rows with IsHighStrainTest equal to 1) across two data
 * contexts: _ctx holds the list view, the workflow rows and the personal stamps, while _dtx holds
 * the basic info, channel and result tables. ListByPage filters and pages the view, and
 * GetDataByInfoId loads one record's basic-info and channel rows into a DcDoc. UpdateFlowFlag
 * moves a record's workflow state and saves _ctx on its own. SetIsValid, ReView and UpdateResult
 * each call it before saving their own changes, so the state change is submitted first, separately
 * from the _dtx submit that follows. GetDataFlagAndReviewInfo reads the state, review and result
 * back in one view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using TaldaFen.Models;
using RsLib;
using System.Data;
using System.Data.Linq;
using TaldaFen.Common;

namespace TaldaFen.DAL
{
    public class GYData : BaseDataDAL, IDAL.IGYData
    {
        /// <summary>
        ///  获取测试数据(按分页获取)
        /// </summary>
        /// <param name="model">查询条件</param>
        /// <param name="total">总记录数</param>
        /// <returns></returns>
        public List<GYDataQueryViewModel> ListByPage(DcDataQueryParamModel model, out int total)
        {
            // The always-true filter only makes an IQueryable that the optional filters below can
            // be chained onto; nothing runs against the database until Count or ToList.
            var query = _ctx.rsview_GyData.Where(t => true);

            //机械编号
            if (!string.IsNullOrWhiteSpace(model.machineId))
            {
                query = query.Where(t => t.MachineId.Equals(model.machineId));
            }

            //项目编号
            if (model.projectId != Guid.Empty)
            {
                query = query.Where(t => t.projectId.Equals(model.projectId));
            }

            // A null result adds no filter; any other value is compared with PileGrade, so result
            // 3 keeps rows whose PileGrade is 3.
            if (model.result != null)
            {
                if (model.result.Value.Equals(0))
                {
                    query = query.Where(t => t.PileGrade == 0);
                }
                else
                {
                    query = query.Where(t => t.PileGrade == (byte)model.result.Value);
                }
            }

            // A null isValid adds no filter; a value of 1 keeps only rows whose IsValid is 1, and
            // any other value keeps rows equal to it.
            if (model.isValid != null)
            {
                if (model.isValid.Value.Equals(1))
                {
                    query = query.Where(t => t.IsValid == 1);
                }
                else
                {
                    query = query.Where(t => t.IsValid == model.isValid);
                }
            }
            // A flowFlag of null or 0 disables this filter, so a state stored as 0 cannot be
            // selected on its own.
            if (model.flowFlag != null && model.flowFlag > 0)
            {
                query = query.Where(t => t.flowFlag == model.flowFlag);
            }

            // The count runs as its own query over all filters before paging, so total is the
            // number of all matching rows, not the size of the returned page.
            total = query.Count();
            List<GYDataQueryViewModel> list = new List<GYDataQueryViewModel>();
            if (total > 0)
            {
                // pageIndex counts from 1: pageIndex 3 with pageSize 20 skips 40 rows and takes
                // 20. Ordering by SerialNo, then PileNo, keeps the pages consistent between calls.
                var tmp = query
                    .OrderBy(t => t.SerialNo)
                    .ThenBy(t => t.PileNo)
                    .Skip(model.pageSize * (model.pageIndex - 1))
                    .Take(model.pageSize);//分页
                #region 获取每个测试数据
                // ToList runs the paged query with only the columns needed, so the view models and
                // the mileage text below are built in memory.
                var data = tmp.Select(t => new
                {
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
                    t.flowFlag
                }).ToList();

                foreach (var dt in data)
                {
                    // mileage is mileageFlag followed by startMileage divided by 1000 and written
                    // with the custom numeric pattern "000+000.###".
                    GYDataQueryViewModel detail = new GYDataQueryViewModel()
                    {
                        baseInfoId = dt.BaseInfoId,
                        gpsIsValid = dt.GpsIsValid,
                        machineId = dt.MachineId,
                        pileNo = dt.PileNo,
                        serialNo = dt.SerialNo,
                        testTime = dt.TestTime,
                        uploadTime = dt.CreateTime,
                        flowFlag = dt.flowFlag,
                        isValid = dt.IsValid,
                        mileage = $"{dt.mileageFlag}{(dt.startMileage / 1000f).ToString("000+000.###")}",
                        pierNo = dt.testTarget,
                        result = dt.PileGrade,
                    };
                    list.Add(detail);
                }
                #endregion
            }

            return list;
        }

        /// <summary>
        /// 记录所属项目的Id，记录不存在时为Guid.Empty
        /// </summary>
        public Guid GetProjectIdByInfoId(Guid baseInfoId)
        {
            return _ctx.rsview_GyData.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.projectId).FirstOrDefault();
        }

        /// <summary>
        /// 获取波形数据
        /// </summary>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        public DcDoc GetDataByInfoId(Guid baseInfoId)
        {
            var query = _dtx.Dc_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).AsQueryable();

            // FirstOrDefault on an int column yields 0 when no row matches, so 0 is taken to mean
            // the record does not exist.
            int basicInfoId = query.Select(t => t.BasicInfoId).FirstOrDefault();
            if (basicInfoId == 0)
            {
                throw new CustomDataNullException("BaseInfoId");
            }
            // The same filtered query is turned into a table, and the channel rows are looked up
            // by the numeric BasicInfoId found above, not by the Guid.
            DataTable tabBasicInfo = query.ToDataTable(_dtx);
            var query2 = _dtx.Dc_Channel.Where(t => t.BasicInfoId == basicInfoId);
            DataTable tabChannel = query2.ToDataTable(_dtx);
            var doc = new DcDoc(tabBasicInfo, tabChannel);

            return doc;
        }

        /// <summary>
        /// 更新原始数据的审核状态
        /// </summary>
        public void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage)
        {
            AccountSession user = null;
            string reviewStamp = string.Empty;
            // The session and stamp are loaded only when review details are to be written. user
            // stays null otherwise and is read only inside the updateReviewInfo branches;
            // reviewStamp is null if the person has no stamp row.
            if (updateReviewInfo)
            {
                user = SessionHelper.GetAccountSession();
                reviewStamp = _ctx.rstb_PersonStamp.Where(t => t.personId == user.accountId)
                    .Select(t => t.hash).FirstOrDefault();
            }

            var model = _ctx.rstb_DcFlowData.Where(t => t.BaseInfoId == baseInfoId).FirstOrDefault();

            // With no workflow row yet, the next state is computed from a starting state of 0 and
            // a new row is inserted holding it.
            byte flowFlag = 0;
            if (model == null)
            {
                flowFlag = WorkflowHelper.GetTestDataNextState(eventCode, flowFlag);
                model = new rstb_DcFlowData() { BaseInfoId = baseInfoId, flowFlag = flowFlag };
                if (updateReviewInfo)
                {
                    model.reviewId = user.accountId;
                    model.reviewName = user.accountName;
                    model.reviewMessage = reviewMessage;
                    model.reviewTime = System.DateTime.Now;
                    model.reviewStamp = reviewStamp;
                }
                _ctx.rstb_DcFlowData.InsertOnSubmit(model);
            }
            else
            {
                flowFlag = WorkflowHelper.GetTestDataNextState(eventCode, model.flowFlag);
                // If the event does not change the current state, the method returns before saving
                // anything, so the existing review details are kept.
                if (model.flowFlag == flowFlag)
                {
                    //已经处于最终状态
                    return;
                }
                model.flowFlag = flowFlag;

                if (updateReviewInfo)
                {
                    model.reviewId = user.accountId;
                    model.reviewName = user.accountName;
                    model.reviewMessage = reviewMessage;
                    model.reviewTime = System.DateTime.Now;
                    model.reviewStamp = reviewStamp;
                }
                else
                {
                    // Any state change made without review details clears the earlier reviewer,
                    // message, time and stamp, so an edit or a new result removes the previous
                    // review.
                    model.reviewId = null;
                    model.reviewName = null;
                    model.reviewMessage = null;
                    model.reviewTime = null;
                    model.reviewStamp = null;
                }
            }

            // This submits only _ctx; the caller's _dtx changes are saved by its own SubmitChanges
            // afterwards.
            _ctx.SubmitChanges();
        }

        /// <summary>
        ///  检测数据IsValid属性变更
        /// </summary>
        /// <param name="model">检测数据修改情况</param>
        public bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model)
        {
            // Only rows marked with IsHighStrainTest equal to 1 are matched for this Guid.
            var stTestData = _dtx.Dc_BasicInfo.Where(t => t.BaseInfoId == baseInfoId && t.IsHighStrainTest == 1).FirstOrDefault();

            if (stTestData.IsValid != model.isValid)
            {
                // The workflow is advanced with the EDIT event and loses its review details before
                // the new IsValid is saved. When the value is unchanged, neither the state nor the
                // record is touched and false is returned.
                UpdateFlowFlag(baseInfoId, Models.TestDataActionEventCode.EDIT, false, null);
                stTestData.IsValid = model.isValid;
                _dtx.SubmitChanges();

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///  复核
        /// </summary>
        /// <param name="model">复核结果</param>
        public bool ReView(Guid baseInfoId, TestDataReViewBindingModel model)
        {
            // Only the two review results are accepted, each mapped to its workflow event along
            // with the reviewer's message; any other requested state throws before anything is
            // saved.
            if (model.flowFlag == (byte)TestDataFlowFlag.复核驳回)
            {
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.REVIEWBACK, true, model.message);
            }
            else if (model.flowFlag == (byte)TestDataFlowFlag.已复核)
            {
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.REVIEWPASS, true, model.message);
            }
            else
            {
                throw new CustomArgumentException("未知数据状态");
            }
            return true;
        }
        /// <summary>
        /// 写入检测数据
        /// </summary>
        public void UpdateResult(Guid BaseInfoId, CZLResultDataBindingModel model)
        {
            // The Guid is resolved to the numeric BasicInfoId that Gy_Result is keyed on; 0 means
            // no matching record and throws before any change.
            int BasicInfoId = _dtx.Dc_BasicInfo.Where(t => t.BaseInfoId == BaseInfoId && t.IsHighStrainTest == 1).Select(t => t.BasicInfoId).FirstOrDefault();
            if (BasicInfoId == 0)
            {
                throw new CustomDataNullException("BaseInfoId");
            }
            // The RESULT event is applied and its state saved before the result row is written,
            // which also clears any earlier review details when the state changes.
            UpdateFlowFlag(BaseInfoId, TestDataActionEventCode.RESULT, false, null);
            AccountSession user = SessionHelper.GetAccountSession();
            var result = _dtx.Gy_Result.Where(t => t.BasicInfoId == BasicInfoId).FirstOrDefault();

            // Each BasicInfoId keeps at most one result row here: a missing row is inserted, and
            // an existing one is overwritten, including the Create fields, which therefore record
            // the latest writer and time.
            if (result == null)
            {
                result = new Gy_Result() { BasicInfoId = BasicInfoId };

                result.PileGrade = model.pileGrade;
                result.CreateId = user.accountId.ToString();
                result.CreateName = user.accountName;
                result.CreateTime = DateTime.Now;
                result.RealValue = model.realValue;
                result.Result = model.result;
                _dtx.Gy_Result.InsertOnSubmit(result);
            }
            else
            {
                result.Result = model.result;
                result.RealValue = model.realValue;
                result.PileGrade = model.pileGrade;
                result.CreateId = user.accountId.ToString();
                result.CreateName = user.accountName;
                result.CreateTime = DateTime.Now;
            }

            _dtx.SubmitChanges();
        }

        /// <summary>
        /// 获取数据状态及复核信息
        /// </summary>
        /// <param name="baseInfoId"></param>
        public GYTestDataReViewAndDataFlagMoreViewModel GetDataFlagAndReviewInfo(Guid baseInfoId)
        {
            // Only IsValid and BasicInfoId are read; a missing record throws
            // CustomDataNullException.
            var model = _dtx.Dc_BasicInfo.Where(t => t.BaseInfoId == baseInfoId && t.IsHighStrainTest == 1)
                .Select(t => new { t.IsValid, t.BasicInfoId }).FirstOrDefault();

            if (model == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }

            var query = _ctx.rstb_DcFlowData.Where(t => t.BaseInfoId == baseInfoId);

            var dcFlowData = query.FirstOrDefault();
            var gyResult = _dtx.Gy_Result.Where(t => t.BasicInfoId == model.BasicInfoId).FirstOrDefault();
            var moreModel = new GYTestDataReViewAndDataFlagMoreViewModel();
            moreModel.isValid = model.IsValid;

            // The workflow row and the result row are both optional; when one is missing, its
            // fields in the returned model keep their default values.
            if (dcFlowData != null)
            {
                moreModel.flowFlag = dcFlowData.flowFlag;
                moreModel.message = dcFlowData.reviewMessage;
                moreModel.reviewTime = dcFlowData.reviewTime;
                moreModel.reviewName = dcFlowData.reviewName;
            }
            if (gyResult != null)
            {
                moreModel.pileGrade = gyResult.PileGrade;
                moreModel.realValue = gyResult.RealValue;
                moreModel.result = gyResult.Result;
                moreModel.AnalysisName = gyResult.CreateName;
                moreModel.AnalysisTime = gyResult.CreateTime;
            }
            return moreModel;

        }
    }
}

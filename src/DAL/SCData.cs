/*
 * Reads and edits collected test records: a filtered, paged listing from the rsview_SbData view,
 * lookups of a record's basic info, sections and result, and changes to its validity, section
 * data, result and workflow state. Callers address a record by its Guid BaseInfoId, and most
 * methods first turn that into the numeric BasicInfoId that Sb_Section and Sb_Result use. Workflow
 * state lives in rstb_SbFlowData through _ctx, while record tables go through _dtx. UpdateFlowFlag
 * is the only method here that changes that state, and SetIsValid, ReView and UpdateResult all
 * call it. Each write commits on its own, so a flow update and the edit it goes with are saved in
 * separate SubmitChanges calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using RsLib;
using System.Data;
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;

namespace TaldaFen.DAL
{
    public class SCData : BaseDataDAL, IDAL.ISCData
    {
		//<summary>
        //获取采集数据列表
        //</summary>
        //<param name="param">查询参数值</param>
        //<param name="total">总数</param>
        //<returns>ScDataQueryViewModel泛型List列表</returns>
        public List<ScDataQueryViewModel> ListByPage(ScDataQueryParamModel param, out  int total)
        {
            // The query starts unfiltered and stays an IQueryable. Each filter below narrows it,
            // and nothing runs against the database until Count or ToList.
            var datLst = from t in _ctx.rsview_SbData
                         where 1 == 1
                         select t;
            // Guid.Empty means no project filter.
            if (param.projectId != Guid.Empty)
            {
                datLst = datLst.Where(t => t.projectId == param.projectId);
            }
            if ((!string.IsNullOrWhiteSpace(param.machineId)))
            {
                datLst = datLst.Where(t => t.MachineId == param.machineId);
            }

            // Both branches keep rows whose PileGrade equals the given value. A result of 0 keeps
            // PileGrade 0, and any other value keeps exactly that grade.
            if (param.result != null)
            {
                if (param.result.Value.Equals(0))
                {
                    datLst = datLst.Where(t => t.PileGrade == 0);
                }
                else
                {
                    datLst = datLst.Where(t => t.PileGrade == param.result.Value);
                }
            }

            // Both branches keep rows whose IsValid equals the given value.
            if (param.isValid != null)
            {
                if (param.isValid.Value.Equals(1))
                {
                    datLst = datLst.Where(t => t.IsValid == 1);
                }
                else
                {
                    datLst = datLst.Where(t => t.IsValid == param.isValid.Value);
                }
            }

            // A null or 0 flowFlag leaves flow state unfiltered, so this parameter cannot select
            // rows whose flowFlag is 0 on their own.
            if (param.flowFlag != null && param.flowFlag > 0)
            {
                datLst = datLst.Where(t => t.flowFlag == param.flowFlag.Value);
            }
            // total counts every filtered row before paging, so the caller gets the full match
            // count. When it is 0, the page query is skipped and an empty list is returned.
            total = datLst.Count();
            var returnList = new List<ScDataQueryViewModel>();
            if (total > 0)
            {
                // Paging starts at 1: pageIndex 3 with pageSize 20 skips 40 rows and takes rows 41
                // to 60. The projection limits the columns that are read.
                var rstLst = datLst.OrderBy(t => t.SerialNo).ThenBy(t => t.PileNo).Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).Select(t => new { t.BasicInfoId, t.BaseInfoId, t.SerialNo, t.MachineId, t.PileNo, t.TestTime, t.CreateTime, t.GpsIsValid, t.planId, t.mileageFlag, t.testTarget, t.startMileage, t.PileLength, t.PileDiameter, t.PileGrade, t.IsValid, t.flowFlag }).ToList();
                foreach (var r in rstLst)
                {
                    // mileage is mileageFlag followed by startMileage divided by 1000 in the
                    // format "000+000.###", where '+' is a literal. For example, 1234500 becomes
                    // 1234.5 and is shown as "001+234.5". uploadTime comes from CreateTime, pierNo
                    // from testTarget and result from PileGrade.
                    returnList.Add(new ScDataQueryViewModel()
                    {
                        baseInfoId = r.BaseInfoId,
                        gpsIsValid = r.GpsIsValid,
                        machineId = r.MachineId,
                        pileNo = r.PileNo,
                        serialNo = r.SerialNo,
                        testTime = r.TestTime,
                        uploadTime = r.CreateTime,
                        flowFlag = r.flowFlag,
                        isValid = r.IsValid,
                        mileage = string.Format("{0}{1}", r.mileageFlag, (r.startMileage / 1000f).ToString("000+000.###")),
                        pierNo = r.testTarget,
                        result = r.PileGrade
                    });
                }
            }
            return returnList;
        }

        /// <summary>
        /// 记录所属项目的Id，记录不存在时为Guid.Empty
        /// </summary>
        public Guid GetProjectIdByInfoId(Guid baseInfoId)
        {
            return _ctx.rsview_SbData.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.projectId).FirstOrDefault();
        }

        /// <summary>
        /// 获取采集数据基础数据项
        /// </summary>
        /// <param name="BaseInfoId">数据标识id</param>
        /// <returns>获取采集数据基础数据项</returns>
        public Sb_BasicInfo GetScBaseData(Guid BaseInfoId)
        {
            // Returns null when no row matches. Unlike the methods below, it does not throw.
            var sbBaseData = _dtx.Sb_BasicInfo.Where(t => t.BaseInfoId == BaseInfoId).FirstOrDefault();
            return sbBaseData;
        }

        /// <summary>
        /// 获取采集数据截面数据列表
        /// </summary>
        /// <param name="BaseInfoId">数据标识id</param>
        /// <returns>获取采集数据截面数据列表</returns>
        public List<Sb_Section> GetScSectionData(Guid BaseInfoId)
        {
            // FirstOrDefault on a numeric projection gives 0 when no row matches, so 0 is taken to
            // mean the record does not exist.
            var id = _dtx.Sb_BasicInfo.Where(t => t.BaseInfoId == BaseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (id == 0)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            // The list is empty when the record has no sections.
            var ScSectionData = _dtx.Sb_Section.Where(t => t.BasicInfoId == id).ToList();
            return ScSectionData;
        }

        /// <summary>
        /// 获取采集数据二进制结构
        /// </summary>
        /// <param name="baseInfoId">数据标识id</param>
        /// <returns>采集数据二进制结构</returns>
        public SbDoc GetScDoc(Guid baseInfoId)
        {
            // The Guid is resolved to the numeric id once, and both tables below are then filtered
            // by that id.
            var id = _dtx.Sb_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (id == 0)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            var ScBaseData = _dtx.Sb_BasicInfo.Where(t => t.BasicInfoId == id);
            // Each query is turned into a DataTable through _dtx, and SbDoc is built from the
            // basic-info table and the section table together.
            DataTable basedt = ScBaseData.ToDataTable(_dtx);

            var ScSectionData = _dtx.Sb_Section.Where(t => t.BasicInfoId == id);
            DataTable secdt = ScSectionData.ToDataTable(_dtx);

            var doc = new SbDoc(basedt, secdt);
            return doc;
        }

        /// <summary>
        /// 设置数据状态
        /// </summary>
        /// <param name="baseInfoId">数据标识id</param>
        /// <param name="model">数据状态模型数据</param>
        /// <returns>设置数据状态</returns>
        public bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model)
        {
            // The flow state changes only when the new value differs. An equal value returns false
            // without saving anything, so the caller can tell that nothing changed.
            var data = _dtx.Sb_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).FirstOrDefault();
            if (data.IsValid != model.isValid)
            {
                // The EDIT transition is committed, with review info cleared, before IsValid
                // itself is saved.
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.EDIT, false, null);
                data.IsValid = model.isValid;
                _dtx.SubmitChanges();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新工作流状态
        /// </summary>
        /// <param name="baseInfoId">数据标识id</param>
        /// <param name="eventCode">动作码</param>
        /// <param name="updateReviewInfo">是否更新复核信息</param>
        /// <param name="reviewMessage">复核信息</param>
        public void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage)
        {
            // The session user and stamp are loaded only when review info is recorded. Otherwise
            // they stay null and empty and are not read.
            AccountSession user = null;
            string userStamp = string.Empty;
            if (updateReviewInfo)
            {
                user = Common.SessionHelper.GetAccountSession();
                // The stamp is null when the person has no row in rstb_PersonStamp.
                userStamp = _ctx.rstb_PersonStamp.Where(t => t.personId == user.accountId).Select(t => t.hash).FirstOrDefault();
            }

            var flowData = _ctx.rstb_SbFlowData.Where(t => t.BaseInfoId == baseInfoId).FirstOrDefault();
            byte flowFlag = 0;
            if (flowData != null)
            {
                // WorkflowHelper gives the next state from the event code and the current flag.
                // When that state equals the current one, the method returns before touching
                // review fields or committing.
                flowFlag = WorkflowHelper.GetTestDataNextState(eventCode, flowData.flowFlag);
                if (flowData.flowFlag == flowFlag)
                {
                    return;
                }
                flowData.flowFlag = flowFlag;

                if (updateReviewInfo)
                {
                    flowData.reviewId = user.accountId;
                    flowData.reviewMessage = reviewMessage;
                    flowData.reviewName = user.accountName;
                    flowData.reviewStamp = userStamp;
                    flowData.reviewTime = DateTime.Now;
                }
                else
                {
                    // Transitions that are not reviews clear earlier review info, so an old review
                    // does not stay on the record after an edit or a result change.
                    flowData.reviewId = null;
                    flowData.reviewMessage = null;
                    flowData.reviewName = null;
                    flowData.reviewStamp = null;
                    flowData.reviewTime = null;
                }
            }
            else
            {
                // A record with no flow row is treated as being in state 0. A new row is inserted
                // with whatever state comes back, including 0.
                flowFlag = WorkflowHelper.GetTestDataNextState(eventCode, (byte)0);
                flowData = new rstb_SbFlowData()
                {
                    BaseInfoId = baseInfoId,
                    flowFlag = flowFlag,
                };
                if (updateReviewInfo)
                {
                    flowData.reviewId = user.accountId;
                    flowData.reviewMessage = reviewMessage;
                    flowData.reviewName = user.accountName;
                    flowData.reviewStamp = userStamp;
                    flowData.reviewTime = DateTime.Now;
                }
                _ctx.rstb_SbFlowData.InsertOnSubmit(flowData);
            }
            // Only _ctx is committed here. Changes pending on _dtx are saved by the callers.
            _ctx.SubmitChanges();
        }

        /// <summary>
        /// 修改数据状态和复核信息
        /// </summary>
        /// <param name="baseInfoId">数据标识id</param>
        /// <param name="model">数据状态模型数据</param>
        /// <returns>修改数据状态和复核信息结果</returns>
        public bool ReView(Guid baseInfoId, TestDataReViewBindingModel model)
        {
            // Only two target flags are accepted, and each maps to its review event code. Any
            // other value throws, so the method returns true only after a flow update has been
            // attempted.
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
        /// 更新采集数据截面数据
        /// </summary>
        /// <param name="baseInfoId">数据标识id</param>
        /// <param name="model">采集数据截面数据模型数据</param>
        /// <returns>更新采集数据截面数据</returns>
        public bool UPdateSectionData(Guid baseInfoId, ScSectionBindingModel model)
        {
            // The section below must belong to this record. A sectionId from another record throws
            // "sectionId" just as a missing one does.
            var id = _dtx.Sb_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (id == 0)
            {
                throw new CustomDataNullException("baseInfoId");
            }
            var section = _dtx.Sb_Section.Where(t => t.BasicInfoId == id && t.Id == model.sectionId).FirstOrDefault();
            if (section == null)
            {
                throw new CustomDataNullException("sectionId");
            }
            section.SectionData = model.sectionData;
            _dtx.SubmitChanges();
            return true;
        }

        /// <summary>
        /// 更新单桩复测结论
        /// </summary>
        /// <param name="baseInfoId">数据标识id</param>
        /// <param name="model">单桩复测结论数据模型</param>
        /// <returns>单桩复测结论</returns>
        public bool UpdateResult(Guid baseInfoId, ScDataResultBindingModel model)
        {
            var basicInfoId = _dtx.Sb_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (basicInfoId == 0)
            {
                throw new CustomDataNullException("BaseInfoId");
            }


            // The session supplies the account id and name that are stored as the creator of the
            // result.
            var session = SessionHelper.GetAccountSession();
            // The first result row for the record is reused. On update, the Create fields are
            // overwritten, so they hold the last editor and the time of the last edit.
            var result = _dtx.Sb_Result.Where(t => t.BasicInfoId == basicInfoId).FirstOrDefault();
            if (result == null)
            {
                result = new Sb_Result();
                result.BasicInfoId = basicInfoId;
                result.CreateId = session.accountId.ToString();
                result.CreateName = session.accountName;
                result.CreateTime = DateTime.Now;
                result.Result = model.result;
                result.PileGrade = model.pileGrade;
                _dtx.Sb_Result.InsertOnSubmit(result);
            }
            else
            {
                result.CreateId = session.accountId.ToString();
                result.CreateName = session.accountName;
                result.CreateTime = DateTime.Now;
                result.Result = model.result;
                result.PileGrade = model.pileGrade;
            }
            _dtx.SubmitChanges();

            // The RESULT transition runs after the result is committed. If the workflow returns
            // the same state, nothing more is saved.
            UpdateFlowFlag(baseInfoId, TestDataActionEventCode.RESULT, false, null);
            return true;
        }

        /// <summary>
        /// 获取数据复核信息以及数据流程标识
        /// </summary>
        /// <param name="baseInfoId">数据标识id</param>
        /// <returns>数据复核信息以及数据状态</returns>
        public TestDataReViewAndDataFlagMoreViewModel GetDataFlagAndReviewInfo(Guid baseInfoId)
        {
            // The anonymous projection is null when no row matches, which triggers the exception
            // below.
            var model = _dtx.Sb_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).Select(t => new { t.IsValid, t.BasicInfoId }).FirstOrDefault();
            if (model == null)
            {
                throw new CustomDataNullException("baseInfoId");
            }

            // The flow row and the result row are optional. When either is missing, its fields in
            // the model keep their default values.
            var rFlag = _ctx.rstb_SbFlowData.Where(t => t.BaseInfoId == baseInfoId).FirstOrDefault();
            var result = _dtx.Sb_Result.Where(t => t.BasicInfoId == model.BasicInfoId).FirstOrDefault();

            var moreModel = new TestDataReViewAndDataFlagMoreViewModel();
            moreModel.isValid = model.IsValid;
            if (rFlag != null)
            {
                moreModel.flowFlag = rFlag.flowFlag;
                moreModel.message = rFlag.reviewMessage;
                moreModel.reviewTime = rFlag.reviewTime;
                moreModel.reviewName = rFlag.reviewName;
            }
            if (result != null)
            {
                moreModel.pileGrade = result.PileGrade;
                moreModel.result = result.Result;
                moreModel.AnalysisName = result.CreateName;
                moreModel.AnalysisTime = result.CreateTime;
            }
            return moreModel;
        }
    }
}

/*
 * Serves paged lists, detail documents and the review workflow for test records, reading through
 * the two data contexts _ctx and _dtx inherited from BaseDataDAL. The three list queries filter
 * one view by the suffix of SerialNo, apply the same optional filters, count, then page. Detail
 * reads map the caller's Guid BaseInfoId to the integer BasicInfoId and build a JyDoc over the
 * matching detail rows. Edits work on a copy of the detail rows in Jy_ResultDetailsData, which
 * CopySourceData creates once per record. Each edit, review or result save also advances the
 * record's flow state in rstb_JyFlowData through UpdateFlowFlag.
 */
using TaldaFen.Common;
using TaldaFen.IDAL;
using TaldaFen.Models;
using RsLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;

namespace TaldaFen.DAL
{
    /// <summary>
    /// Each public method runs its own queries and its own SubmitChanges calls. Methods that touch
    /// both contexts save them in separate SubmitChanges calls, one per context.
    /// </summary>
    public class JYData : BaseDataDAL, IJYData
    {
        #region 静载数据查询功能

        /// <summary>
        /// Returns one page of records whose SerialNo ends in "JZ", with total set to the filtered
        /// row count before paging. A filter applies only when it is set: projectId not Guid.Empty,
        /// machineId not blank, result or isValid not null, flowFlag above zero.
        /// </summary>
        public List<JZDataQueryViewModel> JZListByPage(TestDataQueryParamModel model, out int total)
        {
            var q = _ctx.rsview_JyData.Where(t => t.SerialNo.EndsWith("JZ"));

            if (model.projectId != Guid.Empty)
            {
                q = q.Where(t => t.projectId == model.projectId);
            }

            if (!string.IsNullOrWhiteSpace(model.machineId))
            {
                q = q.Where(t => t.MachineId == model.machineId);
            }

            if (model.result != null)
            {
                // Both branches compare PileGrade with the requested value, so result 0 and result
                // 3 each keep only rows of that grade.
                if (model.result.Equals(0))
                {
                    q = q.Where(t => t.PileGrade == 0);
                }
                else
                {
                    q = q.Where(t => t.PileGrade == (byte)model.result);
                }
            }

            if (model.isValid != null)
            {
                if (model.isValid.Equals(1))
                {
                    q = q.Where(t => t.IsValid == 1);
                }
                else
                {
                    q = q.Where(t => t.IsValid == (byte)model.isValid);
                }
            }

            // A flowFlag of zero or below means no filter on flow state.
            if (model.flowFlag > 0)
            {
                q = q.Where(t => t.flowFlag == (byte)model.flowFlag);
            }

            // The count runs on the filtered query before Skip/Take, so total is the size of the
            // whole result set, which callers need to compute page counts.
            total = q.Count();

            List<JZDataQueryViewModel> rt = new List<JZDataQueryViewModel>();
            // With no matches, the page query is skipped and an empty list is returned.
            if (total > 0)
            {
                // pageIndex is 1-based: pageIndex 3 with pageSize 20 skips 40 rows and returns
                // rows 41 to 60. Sorting by SerialNo then PileNo fixes the row order, so
                // consecutive pages do not overlap or skip rows.
                var data = q
                   .OrderBy(t => t.SerialNo)
                   .ThenBy(t => t.PileNo)
                   .Skip(model.pageSize * (model.pageIndex - 1))
                   .Take(model.pageSize)
                   .Select(t => new
                   {
                       BasicInfoId = t.BasicInfoId,
                       BaseInfoId = t.BaseInfoId,
                       SerialNo = t.SerialNo,
                       MachineId = t.MachineId,
                       PileNo = t.PileNo,
                       MaxLoad = t.MaxLoad,
                       StartTime = t.StartTime,
                       CreateTime = t.CreateTime,
                       GpsIsValid = t.GpsIsValid,
                       projectId = t.projectId,
                       mileageFlag = t.mileageFlag,
                       testTarget = t.testTarget,
                       startMileage = t.startMileage,
                       PileGrade = t.PileGrade,
                       IsValid = t.IsValid,
                       flowFlag = t.flowFlag
                   })
                   .ToList();

                // The anonymous projection is built first; this loop then builds the view models
                // in memory, where the string formatting of Mileage can run.
                foreach (var item in data)
                {
                    // CreateTime of the view is exposed as UploadTime, and PileGrade as result.
                    rt.Add(new JZDataQueryViewModel
                    {
                        BaseInfoId = item.BaseInfoId,
                        GpsIsValid = item.GpsIsValid,
                        MachineId = item.MachineId,
                        PileNo = item.PileNo,
                        MaxLoad = item.MaxLoad,
                        SerialNo = item.SerialNo,
                        StartTime = item.StartTime,
                        UploadTime = item.CreateTime,
                        FlowFlag = item.flowFlag,
                        IsValid = item.IsValid,
                        Mileage = string.Format("{0}{1}", item.mileageFlag, (item.startMileage / 1000.0F).ToString("000+000.###")),
                        PierNo = item.testTarget,
                        result = item.PileGrade
                    });
                }
            }

            return rt;
        }

        #endregion

        #region 地质数据查询功能

        /// <summary>
        /// Same filtering, counting and paging as JZListByPage, but for records whose SerialNo ends
        /// in "DZ".
        /// </summary>
        public List<DZDataQueryViewModel> DZListByPage(TestDataQueryParamModel model, out int total)
        {
            var q = _ctx.rsview_JyData.Where(t => t.SerialNo.EndsWith("DZ"));

            if (model.projectId != Guid.Empty)
            {
                q = q.Where(t => t.projectId == model.projectId);
            }

            if (!string.IsNullOrWhiteSpace(model.machineId))
            {
                q = q.Where(t => t.MachineId == model.machineId);
            }

            if (model.result != null)
            {
                if (model.result.Equals(0))
                {
                    q = q.Where(t => t.PileGrade == 0);
                }
                else
                {
                    q = q.Where(t => t.PileGrade == (byte)model.result);
                }
            }

            if (model.isValid != null)
            {
                if (model.isValid.Equals(1))
                {
                    q = q.Where(t => t.IsValid == 1);
                }
                else
                {
                    q = q.Where(t => t.IsValid == (byte)model.isValid);
                }
            }

            if (model.flowFlag > 0)
            {
                q = q.Where(t => t.flowFlag == (byte)model.flowFlag);
            }

            total = q.Count();

            List<DZDataQueryViewModel> rt = new List<DZDataQueryViewModel>();
            if (total > 0)
            {
                var data = q
                   .OrderBy(t => t.SerialNo)
                   .ThenBy(t => t.PileNo)
                   .Skip(model.pageSize * (model.pageIndex - 1))
                   .Take(model.pageSize)
                   .Select(t => new
                   {
                       BasicInfoId = t.BasicInfoId,
                       BaseInfoId = t.BaseInfoId,
                       SerialNo = t.SerialNo,
                       MachineId = t.MachineId,
                       PileNo = t.PileNo,
                       MaxLoad = t.MaxLoad,
                       StartTime = t.StartTime,
                       CreateTime = t.CreateTime,
                       GpsIsValid = t.GpsIsValid,
                       projectId = t.projectId,
                       mileageFlag = t.mileageFlag,
                       testTarget = t.testTarget,
                       startMileage = t.startMileage,
                       PileGrade = t.PileGrade,
                       IsValid = t.IsValid,
                       flowFlag = t.flowFlag
                   })
                   .ToList();

                foreach (var item in data)
                {
                    // Here Mileage is filled from testTarget directly, and no PierNo is set.
                    rt.Add(new DZDataQueryViewModel
                    {
                        BaseInfoId = item.BaseInfoId,
                        GpsIsValid = item.GpsIsValid,
                        MachineId = item.MachineId,
                        PileNo = item.PileNo,
                        MaxLoad = item.MaxLoad,
                        SerialNo = item.SerialNo,
                        StartTime = item.StartTime,
                        UploadTime = item.CreateTime,
                        FlowFlag = item.flowFlag,
                        IsValid = item.IsValid,
                        Mileage = item.testTarget,
                        result = item.PileGrade
                    });
                }
            }

            return rt;
        }

        #endregion

        #region 浮桥数据查询功能

        /// <summary>
        /// Same filtering and paging as the other lists, restricted to records whose SerialNo ends
        /// in "FH" and that also have IsGroundTest equal to 1.
        /// </summary>
        public List<FHDataQueryViewModel> FHListByPage(TestDataQueryParamModel model, out int total)
        {
            var q = _ctx.rsview_JyData.Where(t => t.IsGroundTest == 1 && t.SerialNo.EndsWith("FH"));

            if (model.projectId != Guid.Empty)
            {
                q = q.Where(t => t.projectId == model.projectId);
            }

            if (!string.IsNullOrWhiteSpace(model.machineId))
            {
                q = q.Where(t => t.MachineId == model.machineId);
            }

            if (model.result != null)
            {
                if (model.result.Equals(0))
                {
                    q = q.Where(t => t.PileGrade == 0);
                }
                else
                {
                    q = q.Where(t => t.PileGrade == (byte)model.result);
                }
            }

            if (model.isValid != null)
            {
                if (model.isValid.Equals(1))
                {
                    q = q.Where(t => t.IsValid == 1);
                }
                else
                {
                    q = q.Where(t => t.IsValid == (byte)model.isValid);
                }
            }

            if (model.flowFlag > 0)
            {
                q = q.Where(t => t.flowFlag == (byte)model.flowFlag);
            }

            total = q.Count();

            List<FHDataQueryViewModel> rt = new List<FHDataQueryViewModel>();
            if (total > 0)
            {
                var data = q
                   .OrderBy(t => t.SerialNo)
                   .ThenBy(t => t.PileNo)
                   .Skip(model.pageSize * (model.pageIndex - 1))
                   .Take(model.pageSize)
                   .Select(t => new
                   {
                       BasicInfoId = t.BasicInfoId,
                       BaseInfoId = t.BaseInfoId,
                       SerialNo = t.SerialNo,
                       MachineId = t.MachineId,
                       PileNo = t.PileNo,
                       MaxLoad = t.MaxLoad,
                       StartTime = t.StartTime,
                       CreateTime = t.CreateTime,
                       GpsIsValid = t.GpsIsValid,
                       projectId = t.projectId,
                       mileageFlag = t.mileageFlag,
                       testTarget = t.testTarget,
                       startMileage = t.startMileage,
                       PileGrade = t.PileGrade,
                       IsValid = t.IsValid,
                       flowFlag = t.flowFlag
                   })
                   .ToList();

                foreach (var item in data)
                {
                    // As in the DZ list, Mileage carries testTarget unchanged.
                    rt.Add(new FHDataQueryViewModel
                    {
                        BaseInfoId = item.BaseInfoId,
                        GpsIsValid = item.GpsIsValid,
                        MachineId = item.MachineId,
                        PileNo = item.PileNo,
                        MaxLoad = item.MaxLoad,
                        SerialNo = item.SerialNo,
                        StartTime = item.StartTime,
                        UploadTime = item.CreateTime,
                        FlowFlag = item.flowFlag,
                        IsValid = item.IsValid,
                        Mileage = item.testTarget,
                        result = item.PileGrade
                    });
                }
            }

            return rt;
        }

        #endregion

        #region  静载数据上传功能

        /// <summary>
        /// 记录所属项目的Id，记录不存在时为Guid.Empty
        /// </summary>
        public Guid GetProjectIdByInfoId(Guid baseInfoId)
        {
            return _ctx.rsview_JyData.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.projectId).FirstOrDefault();
        }

        /// <summary>
        /// Loads the header row and the detail rows of one record into a JyDoc. It throws
        /// CustomDataNullException when no Jy_BasicInfo row has this BaseInfoId.
        /// </summary>
        public JyDoc GetDataByInfoId(Guid baseInfoId)
        {
            var q = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == baseInfoId);

            // FirstOrDefault on an integer projection yields 0 when no row matches, so 0 is the
            // "not found" signal tested below.
            var basicInfoId = q.Select(t => t.BasicInfoId).FirstOrDefault();

            if (basicInfoId == 0)
            {
                throw new CustomDataNullException("BaseInfoId");
            }

            // The same filtered query is materialised as a DataTable; since an id was found above,
            // Rows[0] exists.
            var basicInfoTable = q.ToDataTable(_dtx);

            var qDetail = _dtx.Jy_DetailsData.Where(t => t.BasicInfoId == basicInfoId);

            var detailsTable = qDetail.ToDataTable(_dtx);
            // This JyDoc constructor takes the header row as well as the detail table, unlike the
            // detail-only constructor used elsewhere in this class.
            JyDoc jyDoc = new JyDoc(detailsTable, basicInfoTable.Rows[0]);

            return jyDoc;
        }

        #endregion

        #region 查看数据功能

        /// <summary>
        /// Builds a JyDoc from the original detail rows only, without the header row. It throws
        /// when the Guid has no Jy_BasicInfo row.
        /// </summary>
        public JyDoc GetDetailsDataByInfoId(Guid baseInfoId)
        {
            var basicInfoId = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (basicInfoId == 0)
            {
                throw new CustomDataNullException("BaseInfoId");

            }
            var qDetail = _dtx.Jy_DetailsData.Where(t => t.BasicInfoId == basicInfoId);

            var detailsTable = qDetail.ToDataTable(_dtx);
            JyDoc jyDoc = new JyDoc(detailsTable);

            return jyDoc;
        }

        /// <summary>
        /// Returns null when no Jy_BasicInfo row has this BaseInfoId; it does not throw.
        /// SourceParam, CurrentData and CurrentParam are converted to strings in the projection.
        /// </summary>
        public JZDataLiteViewModel GetLiteInfo(Guid baseInfoId)
        {
            var data = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == baseInfoId)
                .Select(t => new JZDataLiteViewModel
                {
                    BaseInfoId = t.BaseInfoId,
                    CreaterName = t.CreaterName,
                    CreateTime = t.CreateTime,
                    GpsIsValid = t.GpsIsValid,
                    GpsLatitude = t.GpsLatitude,
                    GpsLongitude = t.GpsLongitude,
                    IsTesting = t.IsTesting,
                    MachineId = t.MachineId,
                    MaxLoad = t.MaxLoad,
                    PileNo = t.PileNo,
                    RecordCount = t.RecordCount,
                    SerialNo = t.SerialNo,
                    ShangGangZheng = t.ShangGangZheng,
                    StartTime = t.StartTime,
                    TestType = t.TestType,
                    SourceParam = t.SourceParam.ToString(),
                    CurrentData = t.CurrentData.ToString(),
                    CurrentParam = t.CurrentParam.ToString(),
                    IsValid = t.IsValid
                }).FirstOrDefault();

            return data;
        }

        /// <summary>
        /// Returns the record's test log entries sorted by EventTime, oldest first. It throws when
        /// the Guid is unknown.
        /// </summary>
        public List<JZTestLogViewModel> GetTestLogList(Guid baseInfoId)
        {
            var basicInfoId = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (basicInfoId == 0)
            {
                throw new CustomDataNullException("BaseInfoId");
            }

            var data = _dtx.Jy_TestingLogInfo.Where(t => t.BasicInfoId == basicInfoId)
                .Select(t => new JZTestLogViewModel
                {
                    Id = t.Id,
                    EventInfo = t.EventInfo,
                    Remark = t.Remark.ToString(),
                    EventTime = t.EventTime
                }).OrderBy(t => t.EventTime).ToList();


            return data;
        }

        /// <summary>
        /// Moves the record's flow state to the state WorkflowHelper gives for eventCode. A record
        /// with no flow row starts from state 0, and a new row is inserted for it. With
        /// updateReviewInfo, the current session user, their stamp hash and reviewMessage are
        /// written as review data. Without it, the review fields of an existing row are cleared.
        /// </summary>
        public void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage)
        {
            AccountSession user = null;
            string userStamp = string.Empty;
            if (updateReviewInfo)
            {
                // The session and stamp are read only for review updates. userStamp stays null
                // when the user has no rstb_PersonStamp row.
                user = SessionHelper.GetAccountSession();

                userStamp = _ctx.rstb_PersonStamp.Where(t => t.personId == user.accountId).Select(t => t.hash).FirstOrDefault();
            }


            var flowData = _ctx.rstb_JyFlowData.Where(t => t.BaseInfoId == baseInfoId).FirstOrDefault();

            byte nextState = 0;
            if (flowData != null)
            {
                nextState = WorkflowHelper.GetTestDataNextState(eventCode, flowData.flowFlag);

                // When the event leaves the state unchanged, the method returns before any field
                // is written. Review data is not saved in that case either.
                if (flowData.flowFlag == nextState)
                {
                    //状态未发生改变，不处理
                    return;
                }
                flowData.flowFlag = nextState;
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
                    // Any non-review event on an existing row erases the previous reviewer,
                    // message, stamp and time, so an edit after review leaves no review data.
                    flowData.reviewId = null;
                    flowData.reviewMessage = null;
                    flowData.reviewName = null;
                    flowData.reviewStamp = null;
                    flowData.reviewTime = null;
                }
            }
            else
            {
                // 获取下一个状态
                nextState = WorkflowHelper.GetTestDataNextState(eventCode, nextState);

                flowData = new rstb_JyFlowData();
                flowData.BaseInfoId = baseInfoId;
                flowData.flowFlag = nextState;

                if (updateReviewInfo)
                {
                    flowData.reviewId = user.accountId;
                    flowData.reviewMessage = reviewMessage;
                    flowData.reviewName = user.accountName;
                    flowData.reviewStamp = userStamp;
                    flowData.reviewTime = DateTime.Now;
                }
                _ctx.rstb_JyFlowData.InsertOnSubmit(flowData);
            }

            // Only _ctx is saved here. Callers that also change _dtx data save that separately.
            _ctx.SubmitChanges();

        }

        #endregion

        /// <summary>
        /// Changes IsValid only when the new value differs, and returns whether anything changed.
        /// The EDIT flow event is saved through _ctx inside UpdateFlowFlag before IsValid is saved
        /// through _dtx.
        /// </summary>
        public bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model)
        {
            var data = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).FirstOrDefault();

            if (data.IsValid != model.isValid)
            {
                //更改状态
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.EDIT, false, null);
                //修改数据
                data.IsValid = model.isValid;
                _dtx.SubmitChanges();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the requested flowFlag to a review event: 复核驳回 sends REVIEWBACK, 已复核 sends
        /// REVIEWPASS, both with review data and the message. Any other value throws
        /// CustomArgumentException. The method returns true whenever it does not throw.
        /// </summary>
        public bool ReView(Guid baseInfoId, TestDataReViewBindingModel model)
        {
            //存储复判意见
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
        /// Makes sure the record has an editable copy of its detail rows and returns the integer
        /// BasicInfoId. If any Jy_ResultDetailsData row already exists for the record, nothing is
        /// copied, so repeated calls do not duplicate rows. Otherwise every Jy_DetailsData row is
        /// copied in Id order, and a record with no detail rows throws.
        /// </summary>
        public int CopySourceData(Guid BaseInfoId)
        {
            //查询基础信息
            var q = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == BaseInfoId);

            var basicInfoId = q.Select(t => t.BasicInfoId).FirstOrDefault();

            if (basicInfoId == 0)
            {
                throw new CustomDataNullException("BaseInfoId");
            }

            #region 查询对象数据是否已复制过

            var resultdetailscount = _dtx.Jy_ResultDetailsData.Where(t => t.BasicInfoId == basicInfoId).Select(t => t.Id).Count();

            if (resultdetailscount > 0)
            {
                //存在复制数据
                return basicInfoId;
            }

            #endregion

            var qDetail = _dtx.Jy_DetailsData.Where(t => t.BasicInfoId == basicInfoId).OrderBy(t => t.Id);

            var detailslist = qDetail.ToList();

            if (detailslist.Count == 0)
            {
                throw new CustomDataNullException("BaseInfoId");

            }
            List<Jy_ResultDetailsData> rt = new List<Jy_ResultDetailsData>();
            foreach (var item in detailslist)
            {
                // Id is not set on the copies; each copy keeps BasicInfoId and all S, U, loading
                // and sampling values of its source row.
                rt.Add(new Jy_ResultDetailsData
                {
                    BasicInfoId = item.BasicInfoId,
                    SAverage = item.SAverage,
                    CreaterName = item.CreaterName,
                    CreateTime = item.CreateTime,
                    Grade = item.Grade,
                    LoadDirect = item.LoadDirect,
                    Loading = item.Loading,
                    RealLoading = item.RealLoading,
                    RealPress = item.RealPress,
                    S1 = item.S1,
                    S10 = item.S10,
                    S11 = item.S11,
                    S12 = item.S12,
                    S2 = item.S2,
                    S3 = item.S3,
                    S4 = item.S4,
                    S5 = item.S5,
                    S6 = item.S6,
                    S7 = item.S7,
                    S8 = item.S8,
                    S9 = item.S9,
                    U1 = item.U1,
                    U10 = item.U10,
                    U11 = item.U11,
                    U12 = item.U12,
                    U2 = item.U2,
                    U3 = item.U3,
                    U4 = item.U4,
                    U5 = item.U5,
                    U6 = item.U6,
                    U7 = item.U7,
                    U8 = item.U8,
                    U9 = item.U9,
                    SampleCount = item.SampleCount,
                    SampleTime = item.SampleTime,
                    TimeCount = item.TimeCount
                });
            }

            _dtx.Jy_ResultDetailsData.InsertAllOnSubmit(rt);

            _dtx.SubmitChanges();

            return basicInfoId;
        }

        /// <summary>
        /// Calls CopySourceData first, so the first call for a record creates the result copy. It
        /// then lists the copied rows in Id order.
        /// </summary>
        public List<JZLiteSourceDataViewModel> GetResultLiteSourceTable(Guid BaseInfoId)
        {
            var basicInfoId = CopySourceData(BaseInfoId);

            var data = _dtx.Jy_ResultDetailsData.Where(t => t.BasicInfoId == basicInfoId).OrderBy(t => t.Id)
                .Select(t => new JZLiteSourceDataViewModel
                {
                    SAverage = t.SAverage,
                    Grade = t.Grade,
                    Id = t.Id,
                    Loading = t.Loading,
                    S1 = t.S1,
                    S10 = t.S10,
                    S11 = t.S11,
                    S12 = t.S12,
                    S2 = t.S2,
                    S3 = t.S3,
                    S4 = t.S4,
                    S5 = t.S5,
                    S6 = t.S6,
                    S7 = t.S7,
                    S8 = t.S8,
                    S9 = t.S9,
                    SampleCount = t.SampleCount,
                    TimeCount = t.TimeCount
                }).ToList();

            return data;
        }

        /// <summary>
        /// Reads only Jy_ResultDetailsData and does not call CopySourceData. If the copy has not
        /// been made yet, the JyDoc is built from a query with no rows.
        /// </summary>
        public JyDoc getResultDetailsDataByInfoId(Guid baseInfoId)
        {
            var basicInfoId = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == baseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (basicInfoId == 0)
            {
                throw new CustomDataNullException("baseInfoId");

            }
            var qDetail = _dtx.Jy_ResultDetailsData.Where(t => t.BasicInfoId == basicInfoId);

            var detailsTable = qDetail.ToDataTable(_dtx);
            JyDoc jyDoc = new JyDoc(detailsTable);

            return jyDoc;
        }

        /// <summary>
        /// Each of the three image and table methods below reloads the result rows through
        /// getResultDetailsDataByInfoId before drawing.
        /// </summary>
        public byte[] GetResultQs(Guid BaseInfoId)
        {
            var jyDoc = getResultDetailsDataByInfoId(BaseInfoId);

            return jyDoc.MakeQsImage();
        }

        public byte[] GetResultSlgt(Guid BaseInfoId)
        {
            var jyDoc = getResultDetailsDataByInfoId(BaseInfoId);

            return jyDoc.MakeSlgtImage();
        }

        public DataTable GetResultGatherTable(Guid BaseInfoId)
        {
            var jyDoc = getResultDetailsDataByInfoId(BaseInfoId);

            return jyDoc.MakeGatherTable();
        }

        /// <summary>
        /// Combines the stored analysis result from _dtx with the flow state and review data from
        /// _ctx. A record without a Jy_Result row gets an empty model. Flow fields keep their
        /// defaults when no flow row exists. It throws when the Guid is unknown.
        /// </summary>
        public JZResultDataViewModel GetResultInfo(Guid BaseInfoId)
        {
            //查询基础信息
            var bid = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == BaseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (bid == 0)
            {
                throw new CustomDataNullException("BaseInfoId");
            }

            var data = _dtx.Jy_Result.Where(t => t.BasicInfoId == bid)
                .Select(t => new JZResultDataViewModel
                {
                    AnalysisName = t.CreateName,
                    AnalysisTime = t.CreateTime,
                    pileGrade = t.PileGrade,
                    realValue = t.RealValue,
                    result = t.Result
                }).FirstOrDefault();

            if (data == null)
            {
                data = new JZResultDataViewModel();
            }

            var d = _ctx.rstb_JyFlowData.Where(t => t.BaseInfoId == BaseInfoId).FirstOrDefault();
            if (d != null)
            {
                data.flowFlag = d.flowFlag;
                data.reviewMessage = d.reviewMessage;
                data.reviewName = d.reviewName;
                data.reviewTime = d.reviewTime;
            }

            return data;

        }

        /// <summary>
        /// Overwrites S1 to S12 and SAverage of one copied detail row; Loading, Grade and the other
        /// fields are left as they are. The row must match both model.Id and this record's
        /// BasicInfoId, so an Id belonging to another record is rejected as
        /// CustomDataNullException("Id").
        /// </summary>
        public void UpdateResultSourceData(Guid BaseInfoId, JZLiteSourceDataBindingModel model)
        {

            //查询基础信息
            var bid = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == BaseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (bid == 0)
            {
                throw new CustomDataNullException("BaseInfoId");
            }

            // UpdateFlowFlag saves the EDIT state before the row lookup below, so the flow state
            // has already changed when the Id check throws.
            UpdateFlowFlag(BaseInfoId, TestDataActionEventCode.EDIT, false, null);

            var d = _dtx.Jy_ResultDetailsData.Where(t => t.Id == model.Id && t.BasicInfoId == bid).FirstOrDefault();

            if (d == null)
            {
                throw new CustomDataNullException("Id");
            }
            d.S1 = model.S1;
            d.S10 = model.S10;
            d.S11 = model.S11;
            d.S12 = model.S12;
            d.S2 = model.S2;
            d.S3 = model.S3;
            d.S4 = model.S4;
            d.S5 = model.S5;
            d.S6 = model.S6;
            d.S7 = model.S7;
            d.S8 = model.S8;
            d.S9 = model.S9;
            d.SAverage = model.SAverage;
            _dtx.SubmitChanges();
        }

        /// <summary>
        /// Saves the analysis result for the record: it inserts a Jy_Result row if none exists,
        /// otherwise it overwrites the existing one. The RESULT flow event is saved first through
        /// _ctx.
        /// </summary>
        public void UpdateResult(Guid BaseInfoId, CZLResultDataBindingModel model)
        {
            //查询基础信息
            var bid = _dtx.Jy_BasicInfo.Where(t => t.BaseInfoId == BaseInfoId).Select(t => t.BasicInfoId).FirstOrDefault();
            if (bid == 0)
            {
                throw new CustomDataNullException("BaseInfoId");
            }

            UpdateFlowFlag(BaseInfoId, TestDataActionEventCode.RESULT, false, null);

            var user = SessionHelper.GetAccountSession();

            var jyResult = _dtx.Jy_Result.Where(t => t.BasicInfoId == bid).FirstOrDefault();

            if (jyResult == null)
            {
                jyResult = new Jy_Result();
                jyResult.BasicInfoId = bid;
                jyResult.PileGrade = model.pileGrade;
                // accountId is stored as a string in CreateId.
                jyResult.CreateId = user.accountId.ToString();
                jyResult.CreateName = user.accountName;
                jyResult.CreateTime = DateTime.Now;
                jyResult.RealValue = model.realValue;
                jyResult.Result = model.result;
                _dtx.Jy_Result.InsertOnSubmit(jyResult);
            }
            else
            {
                //结果数据
                jyResult.Result = model.result;
                jyResult.RealValue = model.realValue;
                jyResult.PileGrade = model.pileGrade;
                // Creator and CreateTime are overwritten on every save, so GetResultInfo shows the
                // last person to save and the time of that save as the analysis name and time.
                jyResult.CreateId = user.accountId.ToString();
                jyResult.CreateName = user.accountName;
                jyResult.CreateTime = DateTime.Now;
            }

            _dtx.SubmitChanges();
        }
    }
}

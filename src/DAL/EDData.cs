/*
 * Reads and writes ED test records for a project: a paged list with mileage, result, validity and
 * workflow filters, a detail view joined with its test plan, construction company, equipment and
 * stamp images, and insert, update and delete. Each record in rstb_EvdData has a companion
 * rstb_EvdFlowData row, keyed by the same BasicInfoId, that holds the workflow flag and review
 * details. Reads go through rsview_EvdData, which exposes fields of both. Mileage, design and real
 * values are stored as integers scaled by 1000 and divided back for display. Insert and Update put
 * the workflow back to TestDataFlowFlag.待复核, while SetIsValid and ReView move it through
 * UpdateFlowFlag, which asks WorkflowHelper for the next state; all writes are committed through
 * SubmitChanges on the _ctx context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using TaldaFen.Common;
using TaldaFen.IDAL;
using TaldaFen.Models;

namespace TaldaFen.DAL
{
    /// <summary>
    /// Data-access class for ED test records; every query runs against the _ctx data context it
    /// inherits, and the acting user comes from SessionHelper.
    /// </summary>
    public class EDData : BaseDAL, IEDData
    {
        /// <summary>
        /// Returns one page of records for model.projId and sets total to the count of all matches
        /// before paging, so callers can build a pager. Filters are stacked onto the same
        /// IQueryable, so nothing reaches the database until Count and ToList.
        /// </summary>
        public List<EDDataQueryViewModel> ListByPage(EDDataQueryParamModel model, out int total)
        {
            // The project code links a project to its records: records are matched by SerialNo
            // starting with this code, not by a project id.
            string projectCode = _ctx.rstb_Project.Where(t => t.projectId == model.projId).Select(t => t.projectCode).FirstOrDefault();
            if (string.IsNullOrEmpty(projectCode))
            {
                // An unknown project, or one without a code, throws instead of returning an empty
                // page.
                throw new CustomDataNullException("projId");
            }

            var queryable = _ctx.rsview_EvdData.Where(t => t.SerialNo.StartsWith(projectCode));
            List<EDDataQueryViewModel> result;
            // The mileage filter is used only for a positive start; zero or a negative start
            // disables it.
            if (model.startMileage > 0)
            {
                // A missing end defaults to the start, which the next lines turn into a window one
                // unit wide.
                model.endMileage = !model.endMileage.HasValue ? model.startMileage : model.endMileage;

                var startMileage = model.startMileage * 1000;
                // Bounds are scaled by 1000 to match the stored integer PointMileage. If the end
                // is not greater than the start, the window is start to start plus one: start 12
                // with end null or 10 gives 12000..13000, while start 12 with end 15 gives
                // 12000..15000.
                var endMileage = model.endMileage > model.startMileage ? model.endMileage * 1000 : startMileage + 1000;

                // Both bounds are inclusive.
                queryable = queryable.Where(t => (t.PointMileage >= startMileage) && (t.PointMileage <= endMileage));
            }

            // A null result or isValid means no filter. The ?? 0 only unwraps the nullable, since
            // the branch already excludes null, and the value is cast to byte to match the column.
            if (model.result != null)
            {
                var result2 = model.result ?? 0;
                queryable = queryable.Where(t => (t.Result == (byte)result2));
            }

            if (model.isValid != null)
            {
                var isValid = model.isValid ?? 0;
                queryable = queryable.Where(t => (t.IsValid == (byte)isValid));
            }

            // A workflow filter is applied only for a positive value, so zero and null both return
            // every workflow state.
            if (model.flowFlag != null && (int?)model.flowFlag > 0)
            {
                queryable = queryable.Where(t => (t.flowFlag == (byte)model.flowFlag));
            }

            // Count runs as its own query on the fully filtered set, before ordering and paging.
            total = queryable.Count();

            result = new List<EDDataQueryViewModel>();
            // When nothing matches, an empty list is returned and the dictionary lookups are
            // skipped.
            if (total > 0)
            {
                // Valid records come first, then ascending workflow flag, then newest first.
                // pageIndex is 1-based: pageSize 20 with pageIndex 3 skips 40 rows and takes 20.
                // The anonymous projection limits the columns fetched.
                var data = queryable.OrderByDescending(t => t.IsValid)
                    .ThenBy(t => t.flowFlag)
                    .ThenByDescending(t => t.CreateTime)
                    .Skip(model.pageSize * (model.pageIndex - 1))
                    .Take(model.pageSize)
                    .Select(t => new
                    {
                        t.BasicInfoId,
                        t.SerialNo,
                        t.planCode,
                        t.testWay,
                        t.PointMileageFlag,
                        t.PointMileage,
                        t.Direction,
                        t.EvdDesign,
                        t.EvdReal,
                        t.Result,
                        t.GpsIsValid,
                        t.IsValid,
                        t.StartTime,
                        t.testName,
                        t.flowFlag
                    }).ToList();

                // These dictionaries turn stored codes into display text and are indexed by the
                // code's string form. GpsIsValid and IsValid share the same yes/no dictionary.
                var ktResult = CacheHelper.GetAppDict(AppDictType.KSResult);
                var yesOrNo = CacheHelper.GetAppDict(AppDictType.IsValid);
                var testWays = CacheHelper.GetAppDict(AppDictType.TestWay);

                foreach (var item in data)
                {
                    // EvdDesign and EvdReal are divided back by 1000 and shown with two decimals,
                    // so 45500 becomes "45.50". In the custom format #000+000.### the + is a
                    // literal, so a stored 12345678 becomes 12345.678 and prints as "012+345.678",
                    // prefixed by PointMileageFlag.
                    result.Add(new EDDataQueryViewModel
                    {
                        BasicInfoId = item.BasicInfoId,
                        Direction = item.Direction,
                        EvdDesign = (item.EvdDesign / 1000d).ToString("F2"),
                        EvdReal = (item.EvdReal / 1000d).ToString("F2"),
                        PointMileage = $"{item.PointMileageFlag}{(item.PointMileage / 1000d).ToString("#000+000.###")}",
                        SerialNo = item.SerialNo,
                        PlanCode = item.planCode,
                        TestName = item.testName,
                        TestWay = testWays[item.testWay.ToString()],
                        GpsIsValid = yesOrNo[item.GpsIsValid.ToString()],
                        Result = ktResult[item.Result.ToString()],
                        IsValid = yesOrNo[item.IsValid.ToString()],
                        StartTime = item.StartTime,
                        flowFlag = item.flowFlag
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the full detail of one record, which must belong to projectId or the call throws.
        /// Plan values such as position, layer, filling, standard and tester names and ids come
        /// from the plan named by the record's planCode, not from the record itself.
        /// </summary>
        public EDDataViewModel GetEvdDataView(Guid projectId, Guid basicInfoId, bool showStamp)
        {
            // Matching on both ids means a record cannot be read through another project's id.
            var tr = _ctx.rsview_EvdData.Where(t => t.BasicInfoId == basicInfoId && t.projectId == projectId).FirstOrDefault();
            if (tr == null)
            {
                throw new CustomDataNullException("basicInfoId");
            }

            var plan = _ctx.rsview_TTestPlan.Where(t => t.planCode == tr.planCode).FirstOrDefault();
            if (plan == null)
            {
                // A missing plan is replaced by an empty instance, so the plan-based assignments
                // below still run and the plan ids fall back to Guid.Empty.
                plan = new rsview_TTestPlan();
            }

            // The project's construction company (ComTypeTag.施工) supplies ProjectName and the
            // company id and name. If none is found, these become an empty string and Guid.Empty.
            var sgProjectCom = _ctx.rsview_XMProjectCom.Where(t => t.projectId == projectId && t.comTypeCode == ComTypeTag.施工).FirstOrDefault();
            // xmName is found through the plan's xmId; with no match it becomes an empty string.
            var xmName = _ctx.rstb_XMProject.Where(t => t.projectXMId == plan.xmId).Select(t => t.projectXMName).FirstOrDefault();

            // Unlike the list view, PointMileage here also appends Direction, and sgMileage shows
            // the plan's range as two chainage strings joined by "-". EvdDesign, EvdReal and
            // PointMileageNum are returned as numbers divided by 1000 rather than as text.
            var result = new EDDataViewModel
            {
                xmName = xmName ?? "",

                ProjectName = sgProjectCom == null ? "" : sgProjectCom.projectName,
                sgXmComId = sgProjectCom == null ? Guid.Empty : sgProjectCom.xmComId,
                sgXmComName = sgProjectCom == null ? "" : sgProjectCom.comXMName,

                MachineId = tr.MachineId,
                SerialNo = tr.SerialNo,
                PlanCode = tr.planCode,
                TestCode = tr.TestCode,
                BasicInfoId = basicInfoId,
                CreaterName = tr.CreaterName,
                CreateTime = tr.CreateTime,

                Direction = tr.Direction,
                GpsIsValid = tr.GpsIsValid,
                GpsLatitude = tr.GpsLatitude,
                GpsLongitude = tr.GpsLongitude,
                EvdDesign = tr.EvdDesign / 1000f,
                EvdReal = tr.EvdReal / 1000f,
                PointMileageFlag = tr.PointMileageFlag,
                PointMileage = $"{tr.PointMileageFlag}{(tr.PointMileage / 1000d).ToString("#000+000.###")}{tr.Direction}",
                PointMileageNum = tr.PointMileage / 1000f,
                Result = tr.Result,

                // 计划相关的值都从计划中获取
                sgMileage = $"{plan.mileageFlag}{(plan.startMileage / 1000d).ToString("#000+000.###")}-{plan.mileageFlag}{(plan.endMileage / 1000d).ToString("#000+000.###")}",
                Position = plan.position,
                Layer = plan.layer,
                TotalLayers = plan.totalLayer,
                FillingStyle = plan.fillingStyle,
                FillingThickness = plan.fillingThickness,
                TestHeight = plan.testHeight,
                compactionDescription = plan.compactionDescription,
                compactionMode = plan.compactionMode,
                ConstructDate = plan.constructionDate.ToString("yyyy-MM-dd"),

                StartTime = tr.StartTime,
                TestWay = tr.testWay,
                Humidity = tr.Humidity,
                Temperature = tr.Temperature,
                IsValid = tr.IsValid,
                S1 = tr.S1,
                S2 = tr.S2,
                S3 = tr.S3,
                SAverage = tr.SAverage,
                Bearing = tr.Bearing,
                TestStandard = plan.testStandard,
                Wopt = plan.waterContent,
                flowFlag = tr.flowFlag,
                TestName = plan.testName,
                TestId = plan.testId ?? Guid.Empty,
                TestName2 = plan.testName2,
                TestId2 = plan.testId2 ?? Guid.Empty,

                // 流程评审相关的信息
                ReviewId = tr.reviewId,
                ReviewName = tr.reviewName,
                ReviewTime = tr.reviewTime,
                ReviewMessage = tr.reviewMessage,

                // 印章在下面单独获取
                ReviewStamp = null,
                TestStamp = null,
                TestStamp2 = null,
            };

            // 仪器设备
            result.equipList = _ctx.rsview_EquipPackage.Where(t => t.packageNo.Equals(tr.MachineId)).Select(t => new TestEquipBaseViewModel
            {
                equipId = t.equipId,
                equipNo = t.equipNo,
                equipParam = t.equipParam,
                equipRange = t.equipRange,
                equipResolution = t.equipResolution,
                equipSpec = t.equipSpec,
                equipTypeId = t.equipTypeId,
                equipTypeName = t.equipTypeName
            }).ToList();

            // 图片资料
            if (showStamp)
            {
                // Stamp images are fetched only when showStamp is set, in one query for any file
                // whose hash matches the plan's two test stamps or the review stamp.
                var list = _ctx.rstb_sysUpFiles.Where(t => t.hash == plan.testStamp || t.hash == plan.testStamp2 || t.hash == tr.reviewStamp).Select(t => new
                {
                    t.hash,
                    t.fileData
                }).ToList();
                if (list.Count > 0)
                {
                    // Each row is checked against all three hashes, so a file used in several
                    // roles fills every matching slot; stamps without a matching file stay null.
                    foreach (var item in list)
                    {
                        if (item.hash == plan.testStamp) result.TestStamp = item.fileData.ToArray();
                        if (item.hash == plan.testStamp2) result.TestStamp2 = item.fileData.ToArray();
                        if (item.hash == tr.reviewStamp) result.ReviewStamp = item.fileData.ToArray();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Moves a record's workflow flag to the state WorkflowHelper returns for eventCode. With
        /// updateReviewInfo, the current user, their stamp hash, reviewMessage and the current time
        /// are stored as review info; without it, an existing row's review info is cleared. When
        /// this reaches SubmitChanges, the caller's other pending changes on _ctx are submitted as
        /// well.
        /// </summary>
        public void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage)
        {
            AccountSession user = null;
            string actionStamp = string.Empty;
            if (updateReviewInfo)
            {
                // The session and stamp are read only for a review. actionStamp becomes null when
                // the user has no rstb_PersonStamp row.
                user = SessionHelper.GetAccountSession();
                actionStamp = _ctx.rstb_PersonStamp.Where(t => t.personId == user.accountId).Select(t => t.hash).FirstOrDefault();
            }

            byte flowFlag = 0;

            // The workflow row is read directly from rstb_EvdFlowData by the record's BasicInfoId.
            var data = _ctx.rstb_EvdFlowData.Where(t => t.BasicInfoId == baseInfoId).FirstOrDefault();
            if (data != null)
            {
                flowFlag = WorkflowHelper.GetTestDataNextState(eventCode, data.flowFlag);

                // If the event leaves the state unchanged, nothing is written and SubmitChanges is
                // skipped, so pending changes made by the caller are not saved here either.
                if (data.flowFlag == flowFlag)
                {
                    // 状态没有修改，直接返回成功
                    return;
                }

                data.flowFlag = flowFlag;
                if (updateReviewInfo)
                {
                    data.reviewId = user.accountId;
                    data.reviewMessage = reviewMessage;
                    data.reviewName = user.accountName;
                    data.reviewStamp = actionStamp;
                    data.reviewTime = DateTime.Now;
                }
                else
                {
                    // A non-review transition clears the previous reviewer's details, so the
                    // detail view shows no review for the new state.
                    data.reviewId = null;
                    data.reviewMessage = null;
                    data.reviewName = null;
                    data.reviewStamp = null;
                    data.reviewTime = null;
                }
            }
            else
            {
                // With no workflow row yet, the transition starts from state 0 and a new row is
                // inserted; unlike the update path, this branch always submits.
                flowFlag = WorkflowHelper.GetTestDataNextState(eventCode, flowFlag);

                data = new rstb_EvdFlowData()
                {
                    BasicInfoId = baseInfoId,
                    flowFlag = flowFlag,
                };
                if (updateReviewInfo)
                {
                    data.reviewId = user.accountId;
                    data.reviewMessage = reviewMessage;
                    data.reviewName = user.accountName;
                    data.reviewStamp = actionStamp;
                    data.reviewTime = DateTime.Now;
                }
                _ctx.rstb_EvdFlowData.InsertOnSubmit(data);
            }
            _ctx.SubmitChanges();
        }

        /// <summary>
        /// Creates a record for the plan with serial model.SerialNo in projectId and returns its
        /// new BasicInfoId. The user's company must have a comCode, which is stamped on the record
        /// and must match later in Update and Delete.
        /// </summary>
        public Guid Insert(Guid projectId, EDDataBindingModel model)
        {
            var user = SessionHelper.GetAccountSession();
            if (string.IsNullOrEmpty(user.comCode))
            {
                throw new CustomException("所在单位没有上传检测数据的授权");
            }

            // The serial must name a plan in this project, otherwise the call throws naming
            // SerialNo.
            var plan = _ctx.rstb_TestPlan.Where(t => t.projectId == projectId && t.serialNo == model.SerialNo)
                .Select(t => new
                {
                    t.serialNo,
                    t.planCode
                }).FirstOrDefault();
            if (plan == null)
            {
                throw new CustomDataNullException("SerialNo");
            }

            // The id is generated here, not by the database, so it can key both inserted rows
            // before submission.
            Guid id = Guid.NewGuid();

            // SerialNo is the plan serial plus the TestModeCodeTag.ED suffix, and Update compares
            // against the same concatenation. Mileage and Evd values are multiplied by 1000 and
            // truncated by the int cast, so 12345.6789 is stored as 12345678. New records start
            // valid (IsValid 1) with CreaterName set to FactCode.Unknown.
            var newData = new rstb_EvdData()
            {
                BasicInfoId = id,
                SerialNo = plan.serialNo + TestModeCodeTag.ED,
                PlanCode = plan.planCode,
                TestCode = model.TestCode,
                MachineId = model.MachineId,
                PointMileageFlag = model.PointMileageFlag,
                PointMileage = (int)(model.PointMileageNum * 1000),
                Direction = model.Direction,
                Humidity = model.Humidity,
                Temperature = model.Temperature,
                GpsIsValid = model.GpsIsValid,
                GpsLatitude = model.GpsLatitude,
                GpsLongitude = model.GpsLongitude,
                StartTime = model.StartTime,
                TestWay = model.TestWay,
                EvdDesign = (int)(model.EvdDesign * 1000),
                EvdReal = (int)(model.EvdReal * 1000),
                Result = model.Result,
                S1 = model.S1,
                S2 = model.S2,
                S3 = model.S3,
                SAverage = model.SAverage,
                IsValid = (byte)1,
                ComCode = user.comCode,
                CreaterName = FactCode.Unknown,
                CreateTime = DateTime.Now,
                Bearing = model.Bearing.ToString(),
            };
            _ctx.rstb_EvdData.InsertOnSubmit(newData);

            // A companion workflow row in state 待复核 with empty review info is queued too. The
            // single SubmitChanges below commits both rows, so either both or neither is saved.
            var dataFlow = new rstb_EvdFlowData()
            {
                BasicInfoId = id,
                flowFlag = (byte)TestDataFlowFlag.待复核,
                reviewId = null,
                reviewName = null,
                reviewStamp = null,
                reviewMessage = null
            };
            _ctx.rstb_EvdFlowData.InsertOnSubmit(dataFlow);

            _ctx.SubmitChanges();

            return id;
        }

        /// <summary>
        /// Applies model to an existing record and returns one log entry per changed field, with
        /// old and new values as strings, for the caller to store. Only the owning company may
        /// edit, and any edit puts the workflow back to 待复核 with the reviewer fields cleared.
        /// </summary>
        public List<rstb_sysOperationLogDetails> Update(Guid projectId, Guid basicInfoId, EDDataBindingModel model)
        {
            var user = SessionHelper.GetAccountSession();
            if (string.IsNullOrEmpty(user.comCode))
            {
                throw new CustomException("所在单位没有上传检测数据的授权");
            }

            var data = _ctx.rstb_EvdData.Where(t => t.BasicInfoId == basicInfoId).FirstOrDefault();
            if (data == null)
            {
                throw new CustomDataNullException("basicInfoId");
            }

            // Ownership is decided by the comCode of the user's company, not by who created the
            // record.
            if (user.comCode != data.ComCode)
            {
                throw new CustomAuthorityException("不能修改其它单位的数据");
            }

            var dataFlow = _ctx.rstb_EvdFlowData.Where(t => t.BasicInfoId == basicInfoId).FirstOrDefault();
            if (dataFlow != null)
            {
                // Records in state 已编制报告 are locked; this throws before any field is touched.
                if (dataFlow.flowFlag == (byte)TestDataFlowFlag.已编制报告)
                {
                    throw new CustomException("数据因已编制报告而锁定");
                }

                dataFlow.flowFlag = (byte)TestDataFlowFlag.待复核;
                dataFlow.reviewId = null;
                dataFlow.reviewName = null;
                dataFlow.reviewStamp = null;
                dataFlow.reviewMessage = null;
            }
            else
            {
                // A record without a workflow row gets one in 待复核, so every edited record ends up
                // with one.
                dataFlow = new rstb_EvdFlowData()
                {
                    BasicInfoId = basicInfoId,
                    flowFlag = (byte)TestDataFlowFlag.待复核,
                    reviewId = null,
                    reviewName = null,
                    reviewStamp = null,
                    reviewMessage = null
                };
                _ctx.rstb_EvdFlowData.InsertOnSubmit(dataFlow);
            }

            var list = new List<rstb_sysOperationLogDetails>();

            // model.SerialNo holds the plan serial without the suffix, so it is compared after
            // appending TestModeCodeTag.ED. A new serial must match a plan in projectId, and
            // PlanCode follows it; otherwise CustomArgumentException is thrown.
            if (data.SerialNo != (model.SerialNo + TestModeCodeTag.ED))
            {
                var plan = _ctx.rsview_TTestPlan.Where(t => t.projectId == projectId && t.serialNo == model.SerialNo)
                    .Select(t => new
                    {
                        t.serialNo,
                        t.planCode
                    })
                    .FirstOrDefault();
                if (plan == null)
                {
                    throw new CustomArgumentException("SerialNo");
                }

                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "SerialNo",
                    fieldName = "检测流水号",
                    prevValue = data.SerialNo,
                    afterValue = model.SerialNo + TestModeCodeTag.ED
                });
                data.SerialNo = model.SerialNo + TestModeCodeTag.ED;
                data.PlanCode = plan.planCode;
            }

            if (data.MachineId != model.MachineId)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "MachineId",
                    fieldName = "检测设备编号",
                    prevValue = data.MachineId,
                    afterValue = model.MachineId
                });
                data.MachineId = model.MachineId;
            }

            // Bearing is stored as text, so it is compared and logged as model.Bearing.ToString().
            if (data.Bearing != (model.Bearing.ToString()))
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "Bearing",
                    fieldName = "荷载板半径(mm)",
                    prevValue = data.Bearing,
                    afterValue = model.Bearing.ToString()
                });
                data.Bearing = model.Bearing.ToString();
            }

            if (data.TestCode != model.TestCode)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "TestCode",
                    fieldName = "记录编号",
                    prevValue = data.TestCode,
                    afterValue = model.TestCode
                });
                data.TestCode = model.TestCode;
            }

            if (data.PointMileageFlag != model.PointMileageFlag)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "PointMileageFlag",
                    fieldName = "里程标识",
                    prevValue = data.PointMileageFlag,
                    afterValue = model.PointMileageFlag
                });
                data.PointMileageFlag = model.PointMileageFlag;
            }

            // Mileage is compared in stored units after the same ×1000 truncation as Insert. A
            // change below 0.001 therefore goes unseen, and the log shows integers such as
            // 12345678.
            var pointMileage = (int)(model.PointMileageNum * 1000);
            if (data.PointMileage != pointMileage)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "PointMileage",
                    fieldName = "里程",
                    prevValue = data.PointMileage.ToString(),
                    afterValue = pointMileage.ToString()
                });
                data.PointMileage = pointMileage;
            }

            if (data.Direction != model.Direction)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "Direction",
                    fieldName = "里程",
                    prevValue = data.Direction,
                    afterValue = model.Direction
                });
                data.Direction = model.Direction;
            }

            if (data.Humidity != model.Humidity)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "Humidity",
                    fieldName = "湿度",
                    prevValue = data.Humidity.ToString(),
                    afterValue = model.Humidity.ToString()
                });
                data.Humidity = model.Humidity;
            }

            if (data.Temperature != model.Temperature)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "Temperature",
                    fieldName = "温度",
                    prevValue = data.Temperature.ToString(),
                    afterValue = model.Temperature.ToString()
                });
                data.Temperature = model.Temperature;
            }

            // The coordinates are logged and written together with GpsIsValid, and only when that
            // flag differs.
            if (data.GpsIsValid != model.GpsIsValid)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "GpsIsValid",
                    fieldName = "GPS定位",
                    prevValue = $"{data.GpsIsValid},{data.GpsLatitude},{data.GpsLongitude}",
                    afterValue = $"{model.GpsIsValid},{model.GpsLatitude},{model.GpsLongitude}"
                });
                data.GpsIsValid = model.GpsIsValid;
                data.GpsLatitude = model.GpsLatitude;
                data.GpsLongitude = model.GpsLongitude;
            }

            if (data.StartTime != model.StartTime)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "StartTime",
                    fieldName = "实验时间",
                    prevValue = data.StartTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    afterValue = model.StartTime.ToString("yyyy-MM-dd HH:mm:ss")
                });
                data.StartTime = model.StartTime;
            }

            if (data.TestWay != model.TestWay)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "TestWay",
                    fieldName = "检测方式",
                    prevValue = data.TestWay.ToString(),
                    afterValue = model.TestWay.ToString()
                });
                data.TestWay = model.TestWay;
            }

            // EvdDesign and EvdReal are compared the same way, scaled and truncated, and logged as
            // stored integers.
            var evdDesign = (int)(model.EvdDesign * 1000);
            if (data.EvdDesign != evdDesign)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "EvdDesign",
                    fieldName = "设计值",
                    prevValue = data.EvdDesign.ToString(),
                    afterValue = evdDesign.ToString()
                });
                data.EvdDesign = evdDesign;
            }

            var evdReal = (int)(model.EvdReal * 1000);
            if (data.EvdReal != evdReal)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "EvdReal",
                    fieldName = "实际值",
                    prevValue = data.EvdReal.ToString(),
                    afterValue = evdReal.ToString()
                });
                data.EvdReal = evdReal;
            }

            if (data.Result != model.Result)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "Result",
                    fieldName = "实验结论",
                    prevValue = data.Result.ToString(),
                    afterValue = model.Result.ToString()
                });
                data.Result = model.Result;
            }

            if (data.S1 != model.S1)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "S1",
                    fieldName = "第1次沉陷值",
                    prevValue = data.S1.ToString(),
                    afterValue = model.S1.ToString()
                });
                data.S1 = model.S1;
            }

            if (data.S2 != model.S2)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "S2",
                    fieldName = "第2次沉陷值",
                    prevValue = data.S2.ToString(),
                    afterValue = model.S2.ToString()
                });
                data.S2 = model.S2;
            }

            if (data.S3 != model.S3)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "S3",
                    fieldName = "第3次沉陷值",
                    prevValue = data.S3.ToString(),
                    afterValue = model.S3.ToString()
                });
                data.S3 = model.S3;
            }

            if (data.SAverage != model.SAverage)
            {
                list.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "SAverage",
                    fieldName = "平均沉陷值",
                    prevValue = data.SAverage.ToString(),
                    afterValue = model.SAverage.ToString()
                });
                data.SAverage = model.SAverage;
            }

            // IsValid is reset to 1 and CreateTime refreshed on every call that gets this far,
            // even when the returned list is empty.
            data.IsValid = 1;
            data.CreateTime = DateTime.Now;

            // The field changes and the workflow reset are committed together.
            _ctx.SubmitChanges();

            return list;
        }

        /// <summary>
        /// Deletes a record and its workflow row. The user needs a comCode matching the record's
        /// company, the record must not be in state 已编制报告, and the user must be a person on the
        /// project whose code equals the first 11 characters of SerialNo.
        /// </summary>
        public void Delete(Guid basicInfoId)
        {
            var user = SessionHelper.GetAccountSession();
            if (string.IsNullOrEmpty(user.comCode))
            {
                throw new CustomException("所在单位没有上传检测数据的授权");
            }

            var data = _ctx.rstb_EvdData.Where(t => t.BasicInfoId == basicInfoId).FirstOrDefault();
            if (data == null)
            {
                throw new CustomDataNullException("basicInfoId");
            }

            if (user.comCode != data.ComCode)
            {
                throw new CustomAuthorityException("不能修改其它单位的数据");
            }

            var dataFlow = _ctx.rstb_EvdFlowData.Where(t => t.BasicInfoId == basicInfoId).FirstOrDefault();
            if (dataFlow != null)
            {
                if (dataFlow.flowFlag == (byte)TestDataFlowFlag.已编制报告) throw new CustomException("数据因已编制报告而锁定");
                // The workflow row is only queued for deletion here; if a later check throws,
                // SubmitChanges is not reached and nothing is removed.
                _ctx.rstb_EvdFlowData.DeleteOnSubmit(dataFlow);
            }

            // The project code is taken as the first 11 characters of the record's SerialNo and
            // matched against the user's project memberships.
            var person = _ctx.rsview_XMPersonJcbProject.Where(t => t.projectCode == data.SerialNo.Substring(0, 11)
                                                            && t.personId == user.accountId).FirstOrDefault();
            if (person == null)
            {
                throw new CustomAuthorityException("不能删除未参建项目的数据");
            }

            // The record and workflow deletions are committed together.
            _ctx.rstb_EvdData.DeleteOnSubmit(data);

            _ctx.SubmitChanges();
        }

        /// <summary>
        /// Sets the validity flag, returning true when it changed and false when it was already
        /// equal. A change first fires TestDataActionEventCode.RESULT through UpdateFlowFlag
        /// without review info, which clears any previous review details if the state moves.
        /// </summary>
        public bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model)
        {
            var data = _ctx.rstb_EvdData.Where(t => t.BasicInfoId == baseInfoId).FirstOrDefault();
            if (data.IsValid != model.isValid)
            {
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.RESULT, false, null);

                // UpdateFlowFlag may already have submitted the workflow change; this
                // SubmitChanges saves IsValid, and also covers the case where UpdateFlowFlag
                // returned early without submitting.
                data.IsValid = model.isValid;
                _ctx.SubmitChanges();

                return true;
            }

            // 没有修改
            return false;
        }

        /// <summary>
        /// Records a review decision: 复核驳回 maps to REVIEWBACK and 已复核 to REVIEWPASS, and both store
        /// the reviewer, their stamp and model.message. Any other flag throws. The method returns
        /// true whenever no exception occurs, even if the workflow state did not change.
        /// </summary>
        public bool ReView(Guid baseInfoId, TestDataReViewBindingModel model)
        {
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
    }
}

/*
 * Reads and writes YS test records through the shared `_ctx` data context inherited from
 * `BaseDAL`: a filtered, paged list, a detail view, insert, audited update, delete, a validity
 * toggle and a review step. Each record has a separate `rstb_YSFlowData` row with the same
 * `BasicInfoId` that holds its workflow state and review details. Insert creates that row as
 * pending review, Update resets it to pending review, Delete removes it, and `UpdateFlowFlag`
 * moves it through `WorkflowHelper`. Mileage and the Kys design and real values are stored as
 * integers scaled by 1000 and divided back by 1000 when read. Writes are queued on the context and
 * reach the database only at `SubmitChanges`.
 */
using TaldaFen.Common;
using TaldaFen.IDAL;
using TaldaFen.Models;
using System.Collections.Generic;
using System.Linq;

namespace TaldaFen.DAL
{
    /// <summary>
    /// Implements `IYSData` on top of `BaseDAL`, which supplies the `_ctx` context that every
    /// method queries and submits through.
    /// </summary>
    public class YSData : BaseDAL, IYSData
    {
        /// <summary>
        /// Returns one page of records for a project and sets `total` to the number of matching
        /// rows before paging, so callers can compute the page count.
        /// </summary>
        public List<YSDataQueryViewModel> ListByPage(YSDataQueryParamModel model, out int total)
        {   
            //项目编码
            string projectCode = _ctx.rstb_Project.Where(t=>t.projectId==model.projId).Select(t=>t.projectCode).FirstOrDefault();
            // An unknown `projId` gives no project code, so the method throws instead of running
            // the `StartsWith` filter with nothing to match.
            if (string.IsNullOrEmpty(projectCode))
            {
                throw new CustomDataNullException("projId");
            }

            // `serialNo` is declared here, but no filter below reads it.
            string serialNo = string.Empty;
            // Records belong to a project when their serial number begins with its project code.
            // Update and Delete rely on the same rule when they compare the first 11 characters
            // with a project code.
            var query = _ctx.rsview_YSData.Where(t=>t.SerialNo.StartsWith(projectCode));

            //里程
            if (model.startMileage>0)
            {
                // With no end mileage, the window defaults to a single kilometre starting at the
                // start value.
                model.endMileage = model.endMileage == null ? model.startMileage : model.endMileage;
                // Filter values are scaled by 1000 to match the stored integer mileage. For
                // example, start 12 with no end gives 12000 to 13000, and start 12 with end 15
                // gives 12000 to 15000.
                int? startMileage = model.startMileage*1000;
                // An end that is not greater than the start also falls back to start plus 1000, so
                // a reversed range never comes out empty.
                int? endMileage = model.endMileage > model.startMileage ? model.endMileage * 1000 : startMileage + 1000;
                // Both bounds are inclusive. A start of 0 or below, or none at all, skips mileage
                // filtering entirely.
                query = query.Where(t => t.PointMileage >=  startMileage && t.PointMileage <= endMileage);
            }
            // Only a supplied result narrows the query. The value is copied into a non-nullable
            // local so the comparison is against a plain int.
            if (model.result != null)
            {
                // The `?? 0` cannot apply here, because the null case is already excluded by the
                // check above.
                int result = model.result ?? 0;
                query = query.Where(t => t.Result == result);
            }
            // Filters by validity flag only when the caller sent one.
            if (model.isValid!=null)
            {
                int isValid = model.isValid ?? 0;
                query = query.Where(t => t.IsValid == isValid);
            }
            // A workflow state of 0 or less is treated like no filter.
            if (model.flowFlag!=null && model.flowFlag>0)
            {
                query = query.Where(t => t.flowFlag == model.flowFlag);
            }
            
            // The count runs on the fully filtered query before ordering and paging, so it counts
            // every matching row.
            total = query.Count();

            // When nothing matches, an empty list is returned and the paging query is never run.
            List<YSDataQueryViewModel> list = new List<YSDataQueryViewModel>();
            // Rows sort valid first, then by ascending workflow state, then newest first. The page
            // skips `pageSize*(pageIndex-1)`, so `pageIndex` is 1-based: page 3 of size 20 skips
            // 40 rows.
            if (total>0)
            {
                //分页数据
                var pageData = query.OrderByDescending(t=>t.IsValid).ThenBy(t=>t.flowFlag).ThenByDescending(t=>t.CreateTime).Skip(model.pageSize*(model.pageIndex - 1)).Take(model.pageSize).Select(t=> new
                {
                    t.BasicInfoId,
                    t.SerialNo,
                    t.planCode,
                    t.testWay,
                    t.PointMileageFlag,
                    t.PointMileage,
                    t.Direction,
                    t.KysDesign,
                    t.KysReal,
                    t.Result,
                    t.GpsIsValid,
                    t.IsValid,
                    t.StartTime,
                    t.testName,
                    t.flowFlag
                }).ToList();
                //试验数据
                var cbResult = CacheHelper.GetAppDict(AppDictType.KSResult);
                // `cbResult`, `cbValid` and `cbTestWay` are dictionaries from `CacheHelper`,
                // looked up by the numeric code turned into a string. They replace result,
                // validity, GPS validity and test-way codes with display text.
                var cbValid = CacheHelper.GetAppDict(AppDictType.IsValid);
                // The same `cbValid` dictionary serves both `GpsIsValid` and `IsValid`.
                var cbTestWay= CacheHelper.GetAppDict(AppDictType.TestWay);

                // Each row is converted for display. Kys values are divided by 1000 and printed
                // with two decimals. Mileage is prefixed with its flag and formatted as
                // `#000+000.###`, so a stored 1500500 becomes 1500.5 and prints as 001+500.5.
                foreach (var item in pageData)
                {
                    // The display-text columns hold strings taken from the cached dictionaries,
                    // not the raw codes.
                    list.Add(new YSDataQueryViewModel()
                    {
                        BasicInfoId = item.BasicInfoId,
                        Direction = item.Direction,
                        KysDesign = (item.KysDesign / 1000.000).ToString("F2"),
                        KysReal = (item.KysReal / 1000.000).ToString("F2"),
                        PointMileage = string.Format("{0}{1}",item.PointMileageFlag, (item.PointMileage/1000.000).ToString("#000+000.###")),
                        SerialNo = item.SerialNo,
                        PlanCode = item.planCode,
                        TestName = item.testName,
                        TestWay= cbTestWay[item.testWay.ToString()],
                        GpsIsValid = cbValid[item.GpsIsValid.ToString()],
                        Result = cbResult[item.Result.ToString()],
                        IsValid=cbValid[item.IsValid.ToString()],
                        StartTime = item.StartTime,
                        flowFlag = item.flowFlag
                    });
                }
            }

            // The list keeps the database order: valid first, then workflow state, then creation
            // time.
            return list;
        }


        /// <summary>
        /// Builds the full detail view of one record, with its test plan, construction unit,
        /// project node, equipment list and, optionally, stamp images.
        /// </summary>
        public YSDataViewModel GetYSDataViewModel(System.Guid projectId, System.Guid basicInfoId, bool showStamp)
        {
            //试验数据
            var testData = _ctx.rsview_YSData.Where(t=>t.BasicInfoId==basicInfoId && t.projectId==projectId).FirstOrDefault();
            // The record must match both the id and the project, so an id from another project is
            // reported as not found.
            if (testData==null)
            {
                // The parameter name `basicInfoId` is passed to the exception.
                throw new CustomDataNullException("basicInfoId");
            }

            //检测计划
            string planCode = testData.planCode;
            // The test plan is looked up by the plan code stored on the record.
            var testPlan = _ctx.rsview_TTestPlan.Where(t=>t.planCode==planCode).FirstOrDefault();
            // A missing plan is swapped for an empty entity, so the plan fields below read
            // defaults instead of throwing. The mileage range then formats from default values.
            if (testPlan==null)
            {
                // The blank plan also supplies the `xmId` used by the project-node lookup below.
                testPlan = new rsview_TTestPlan();
            }

            //项目及标段
            var comProject= _ctx.rsview_XMProjectCom.Where(t=>t.projectId==projectId && t.comTypeCode==ComTypeTag.施工).FirstOrDefault();

            //项目节点
            string xmName = _ctx.rstb_XMProject.Where(t => t.projectXMId == testPlan.xmId).Select(t=>t.projectXMName).FirstOrDefault();

            //实体数据
            YSDataViewModel viewmodel = new YSDataViewModel()
            {
                xmName= xmName ?? "",
                ProjectName = comProject==null?"": comProject.projectName,
                sgXmComId= comProject==null? System.Guid.Empty: comProject.xmComId,
                sgXmComName = comProject==null?"": comProject.comXMName,
                MachineId = testData.MachineId,
                SerialNo = testData.SerialNo,
                PlanCode = testData.planCode,
                TestCode = testData.TestCode,
                BasicInfoId = basicInfoId,
                CreaterName = testData.CreaterName,
                CreateTime = testData.CreateTime,
                Direction = testData.Direction,

                GpsIsValid = testData.GpsIsValid,
                GpsLatitude = testData.GpsLatitude,
                GpsLongitude = testData.GpsLongitude,
                KysDesign = testData.KysDesign / 1000.0f, //mm
                KysReal = testData.KysReal / 1000.0f, //mm

                PointMileageFlag = testData.PointMileageFlag,
                PointMileage = string.Format("{0}{1}{2}", testData.PointMileageFlag, (testData.PointMileage / 1000.0).ToString("#000+000.###"), testData.Direction),
                PointMileageNum = testData.PointMileage / 1000.0f,

                Result = testData.Result,
                //绑定检测计划
                sgMileage = string.Format("{0}{1}-{0}{2}",testPlan.mileageFlag, (testPlan.startMileage / 1000.0).ToString("#000+000.###"), (testPlan.endMileage / 1000.0).ToString("#000+000.###")),
                Position = testPlan.position,
                Layer = testPlan.layer,
                TotalLayers = testPlan.totalLayer,
                FillingStyle = testPlan.fillingStyle,
                FillingThickness = testPlan.fillingThickness,
                TestHeight = testPlan.testHeight,
                compactionDescription = testPlan.compactionDescription,
                compactionMode = testPlan.compactionMode,
                compactionNum = testPlan.compactionNum ?? 0,
                ConstructDate = testPlan.constructionDate.ToString("yyyy-MM-dd"),
                StartTime = testData.StartTime,
                TestWay = testData.testWay,
                Humidity = testData.Humidity,
                Temperature = testData.Temperature,
                IsValid = testData.IsValid,
                Mp = testData.Mp, //0.01g
                Mpr = testData.Mpr, //0.01g
                Mr = testData.Mr, //0.01g
                Mr3 = testData.Mr3,//g
                Mr4 = testData.Mr4,//g
                Mr5 = testData.Mr5,//g
                Msr = testData.Msr, //0.01g
                P0 = testData.P0,  //0.1%
                Pd = testData.Pd, //g/cm3
                Pdmax = testData.Pdmax, //g/cm3
                Psr = testData.Psr,  //0.1%
                Vp = testData.Vp, //0.1cm3
                W = testData.W, //0.1%
                TestStandard = testData.testStandard,
                Psm = testPlan.particleDensity,
                Wopt = testPlan.waterContent,
                flowFlag = testData.flowFlag,
                TestName = testData.testName,
                TestId = testData.testId??System.Guid.Empty,
                TestName2= testData.testName2,
                TestId2 = testData.testId2 ?? System.Guid.Empty,
                ReviewId = testData.reviewId,
                ReviewName = testData.reviewName,
                ReviewTime = testData.reviewTime,
                ReviewMessage = testData.reviewMessage,
                
            };

            //配套设备
            viewmodel.equipList = _ctx.rsview_EquipPackage.Where(t=>t.packageNo.Equals(testData.MachineId)).Select(t=>new TestEquipBaseViewModel() { 
               equipId=t.equipId,
               equipNo = t.equipNo,
               equipParam = t.equipParam, 
               equipRange = t.equipRange, 
               equipResolution = t.equipResolution,
               equipSpec = t.equipSpec, 
               equipTypeId = t.equipTypeId, 
               equipTypeName = t.equipTypeName 
            }).ToList();
            //电子印章
            if (showStamp)
            {
                //数据库获取印章
                var stamps = _ctx.rstb_sysUpFiles.Where(t => (t.hash == testData.testStamp || t.hash == testData.testStamp2 || t.hash == testData.reviewStamp)).Select(t => new { t.hash, t.fileData }).ToList();
                // When no file matches, the stamp properties are left unset.
                if (stamps.Count>0)
                {
                    // Each file is checked against all three hashes, so a stamp shared by several
                    // roles fills each matching slot.
                    foreach (var item in stamps)
                    {
                        // The file bytes are copied into an array for the view model.
                        if (item.hash == testData.testStamp) viewmodel.TestStamp = item.fileData.ToArray();
                        if (item.hash == testData.testStamp2) viewmodel.TestStamp2 = item.fileData.ToArray();
                        if (item.hash == testData.reviewStamp) viewmodel.ReviewStamp = item.fileData.ToArray();
                    }
                }
            }
            
            // The view model is returned whether or not any stamps were found.
            return viewmodel;
        }


        /// <summary>
        /// Moves a record's workflow state by applying `eventCode` through `WorkflowHelper`, and
        /// either records or clears the review details. It calls `SubmitChanges` itself, except
        /// when the state would not change.
        /// </summary>
        public void UpdateFlowFlag(System.Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage)
        {
            // The session user and their stamp hash are needed only when review details are
            // written.
            AccountSession user = null;
            string stamp = string.Empty;
            if (updateReviewInfo)
            {
                // Only the first matching stamp hash is used. When the person has none, a null
                // hash is stored.
                user = SessionHelper.GetAccountSession();
                stamp = _ctx.rstb_PersonStamp.Where(t => t.personId == user.accountId).Select(t=>t.hash).FirstOrDefault();
            }
            var info = _ctx.rstb_YSFlowData.Where(t => t.BasicInfoId == baseInfoId).FirstOrDefault();
            // A record with no flow row starts from state 0 before the event is applied.
            byte currState = 0;
            if (info!=null)
            {
                // The next state is computed from the event and the current stored state.
                currState = WorkflowHelper.GetTestDataNextState(eventCode, info.flowFlag);
                //与原始状态相同，则不改变状态
                if (info.flowFlag == currState)
                {
                    // Returning here skips `SubmitChanges`, so changes already queued on the
                    // shared context by the caller are not saved by this call.
                    return;
                }
                // After the state changes, the review fields are either filled from the current
                // user or cleared.
                info.flowFlag = currState;
                if (updateReviewInfo)
                {
                    info.reviewId = user.accountId;
                    info.reviewMessage = reviewMessage;
                    info.reviewName = user.accountName;
                    info.reviewStamp = stamp;
                    info.reviewTime = System.DateTime.Now;
                }
                else
                {
                    // Clearing the review fields means a state change without review, such as a
                    // validity change, removes any earlier reviewer, message, stamp and time.
                    info.reviewId = null;
                    info.reviewMessage = null;
                    info.reviewName = null;
                    info.reviewStamp = null;
                    info.reviewTime = null;
                }
            }
            else
            {
                // For a new flow row, the event is applied to state 0. The row is inserted even if
                // the resulting state is 0.
                currState = WorkflowHelper.GetTestDataNextState(eventCode, currState);
                info = new rstb_YSFlowData()
                {
                    BasicInfoId = baseInfoId,
                    flowFlag = currState,
                };
                //审查信息
                if (updateReviewInfo)
                {
                    // Review details on a new row are set only when requested. Otherwise they keep
                    // their defaults.
                    info.reviewId = user.accountId;
                    info.reviewMessage = reviewMessage;
                    info.reviewName = user.accountName;
                    info.reviewStamp = stamp;
                    info.reviewTime = System.DateTime.Now;
                }
                // The new flow row is queued here and written by the `SubmitChanges` below.
                _ctx.rstb_YSFlowData.InsertOnSubmit(info);
            }
            
            // This submit also saves any other changes pending on the shared context.
            _ctx.SubmitChanges();
        }


        /// <summary>
        /// Creates a record and its flow row, then returns the new id. The user's unit must be set,
        /// and `model.SerialNo` must match a test plan of the project.
        /// </summary>
        public System.Guid Insert(System.Guid projectId, YSDataBindingModel model)
        {
            //当前用户所在单位
            AccountSession user = SessionHelper.GetAccountSession();
            // A user without a unit code may not upload records. The unit code is stamped on the
            // record and later gates Update and Delete.
            if (string.IsNullOrEmpty(user.comCode))
            {
                throw new CustomException("所在单位没有上传检测数据的授权");
            }

            // The plan is looked up in `rstb_TestPlan` by project and serial number. Its serial
            // and plan code seed the new record.
            var planCode = _ctx.rstb_TestPlan.Where(t => t.projectId == projectId && t.serialNo == model.SerialNo).Select(t=>new { t.serialNo, t.planCode }).FirstOrDefault();
            if (planCode==null)
            {
                // An unmatched serial number throws before anything is queued.
                throw new CustomDataNullException("SerialNo");
            }
            // The id is generated here so the record and its flow row share it before either is
            // saved.
            System.Guid testInfoId = System.Guid.NewGuid();
            //试验数据
            rstb_YSData newData = new rstb_YSData()
            {
                BasicInfoId = testInfoId,
                MachineId = model.MachineId,
                SerialNo = planCode.serialNo +TestModeCodeTag.YS,
                PlanCode = planCode.planCode,
                TestCode = model.TestCode,
                PointMileageFlag = model.PointMileageFlag,
                PointMileage = (int)(model.PointMileageNum * 1000),
                Direction = model.Direction,
                Humidity = model.Humidity,
                Temperature = model.Temperature,
                GpsIsValid = model.GpsIsValid,
                GpsLatitude = model.GpsLatitude,
                GpsLongitude = model.GpsLongitude,
                KysDesign =(int)(model.KysDesign*1000),
                StartTime = model.StartTime,
                TestWay=model.TestWay,
                KysReal=(int)(model.KysReal*1000),
                Result=model.Result,

                Mp=model.Mp,
                Mpr=model.Mpr,
                Mr=model.Mr,
                Mr3=model.Mr3,
                Mr4=model.Mr4,
                Mr5=model.Mr5,
                Msr=model.Msr,
                P0=model.P0,
                Pd=model.Pd,
                Pdmax=model.Pdmax,
                Psr=model.Psr,
                Vp=model.Vp,
                W=model.W,
                IsValid = 1, //检测数据默认有效
                ComCode = user.comCode,
                CreaterName = FactCode.Unknown, //未知
                CreateTime =System.DateTime.Now
            };
            // The record is only queued here. Both rows are written together by the single
            // `SubmitChanges` below.
            _ctx.rstb_YSData.InsertOnSubmit(newData);



            // Every new record starts pending review, with no review details.
            rstb_YSFlowData ysInfo = new rstb_YSFlowData()
            {
                BasicInfoId = testInfoId,
                flowFlag = (byte)TestDataFlowFlag.待复核,
                reviewId=null,
                reviewName=null,
                reviewStamp=null,
                reviewMessage=null
            };
            _ctx.rstb_YSFlowData.InsertOnSubmit(ysInfo);

            //保存
            _ctx.SubmitChanges();

            // The returned id is the `BasicInfoId` shared by both new rows.
            return testInfoId;
        }



        /// <summary>
        /// Applies an edit to an existing record and returns one log entry per audited field that
        /// changed. The caller receives these entries, and the changes are saved here.
        /// </summary>
        public List<rstb_sysOperationLogDetails> Update(System.Guid projectId, System.Guid basicInfoId, YSDataBindingModel model)
        {
            //当前用户所在单位
            AccountSession user = SessionHelper.GetAccountSession();
            // Same unit-code requirement as Insert.
            if (string.IsNullOrEmpty(user.comCode))
            {
                throw new CustomException("所在单位没有上传检测数据的授权");
            }

            //待修改的检测数据
            var oldData = _ctx.rstb_YSData.Where(t => t.BasicInfoId == basicInfoId).FirstOrDefault();
            // An unknown id throws before any change is queued.
            if (oldData == null)
            {
                throw new CustomDataNullException("basicInfoId");
            }
            //验证编制单位
            if (user.comCode != oldData.ComCode)
            {
                throw new CustomAuthorityException("不能修改其它单位的数据");
            }
            //判断检测数据所属项目，用户是否参建
            var person = _ctx.rsview_XMPersonJcbProject.Where(t => t.projectCode == oldData.SerialNo.Substring(0, 11) && t.personId == user.accountId).FirstOrDefault();
            if (person == null)
            {
                throw new CustomAuthorityException("不能修改未参建项目的数据");
            }

            // Editing resets the workflow to pending review, unless a report has already been
            // compiled, which locks the record.
            var flowInfo = _ctx.rstb_YSFlowData.Where(t => t.BasicInfoId == basicInfoId).FirstOrDefault();
            if (flowInfo!=null)
            {
                //已编制报告，数据锁定
                if (flowInfo.flowFlag == (byte)TestDataFlowFlag.已编制报告)
                {
                    // The lock check runs before any field is touched, so a locked record is left
                    // unchanged.
                    throw new CustomException("数据因已编制报告而锁定");
                }
                // The review fields are cleared, and `reviewTime` is left as it was.
                flowInfo.flowFlag = (byte)TestDataFlowFlag.待复核;
                flowInfo.reviewId = null;
                flowInfo.reviewName = null;
                flowInfo.reviewStamp = null;
                flowInfo.reviewMessage = null;
            }
            else
            {
                //没有流程信息，添加新的流程信息
                flowInfo = new rstb_YSFlowData()
                {
                    BasicInfoId = basicInfoId,
                    flowFlag = (byte)TestDataFlowFlag.待复核,
                    reviewId = null,
                    reviewName = null,
                    reviewStamp = null,
                    reviewMessage = null
                };
                // Records without a flow row get one, pending review.
                _ctx.rstb_YSFlowData.InsertOnSubmit(flowInfo);
            }



            //日志详细记录
            List<rstb_sysOperationLogDetails> oldLogDetails = new List<rstb_sysOperationLogDetails>();

            //流水号，重新绑定检测计划
            if (oldData.SerialNo!=model.SerialNo+TestModeCodeTag.YS)
            {
                // This lookup uses `rsview_TTestPlan`, filtered by project and untagged serial.
                var planCode = _ctx.rsview_TTestPlan.Where(t => t.projectId == projectId && t.serialNo == model.SerialNo ).Select(t => new { t.serialNo, t.planCode }).FirstOrDefault();
                if (planCode == null)
                {
                    // An unmatched serial throws before `SubmitChanges`, so nothing queued is
                    // saved by this call.
                    throw new CustomArgumentException("SerialNo");
                }
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "SerialNo", fieldName = "检测流水号", prevValue = oldData.SerialNo, afterValue = model.SerialNo + TestModeCodeTag.YS });
                oldData.SerialNo = model.SerialNo + TestModeCodeTag.YS;
                oldData.PlanCode = planCode.planCode;
            }

                if (oldData.MachineId != model.MachineId)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "MachineId", fieldName = "检测设备编号", prevValue = oldData.MachineId, afterValue = model.MachineId });
                oldData.MachineId = model.MachineId;
            }
            if (oldData.TestCode != model.TestCode)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "TestCode", fieldName = "记录编号", prevValue = oldData.TestCode, afterValue = model.TestCode });
                oldData.TestCode = model.TestCode;
            }
            if (oldData.PointMileageFlag != model.PointMileageFlag)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "PointMileageFlag", fieldName = "里程标识", prevValue = oldData.PointMileageFlag, afterValue = model.PointMileageFlag });
                oldData.PointMileageFlag = model.PointMileageFlag;
            }
            //里程
            var newMileage = (int)(model.PointMileageNum * 1000);
            if (oldData.PointMileage != newMileage)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "PointMileage", fieldName = "里程", prevValue = oldData.PointMileage.ToString(), afterValue = newMileage.ToString() });
                oldData.PointMileage = (int)(model.PointMileageNum * 1000);
            }
            if (oldData.Direction != model.Direction)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "Direction", fieldName = "里程", prevValue = oldData.Direction, afterValue = model.Direction });
                oldData.Direction = model.Direction;
            }

            if (oldData.Humidity != model.Humidity)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "Humidity", fieldName = "湿度", prevValue = oldData.Humidity.ToString(), afterValue = model.Humidity.ToString() });
                oldData.Humidity = model.Humidity;
            }
            if (oldData.Temperature != model.Temperature)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "Temperature", fieldName = "温度", prevValue = oldData.Temperature.ToString(), afterValue = model.Temperature.ToString() });
                oldData.Temperature = model.Temperature;
            }
            if (oldData.GpsIsValid != model.GpsIsValid)
            {
                // The GPS coordinates are updated, and logged as one combined value, only when the
                // validity flag changes. New coordinates with the same flag are ignored.
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "GpsIsValid", fieldName = "GPS定位", prevValue = string.Format("{0},{1},{2}", oldData.GpsIsValid, oldData.GpsLatitude, oldData.GpsLongitude), afterValue = string.Format("{0},{1},{2}", model.GpsIsValid, model.GpsLatitude, model.GpsLongitude) });
                oldData.GpsIsValid = model.GpsIsValid;
                oldData.GpsLatitude = model.GpsLatitude;
                oldData.GpsLongitude = model.GpsLongitude;
            }
            if (oldData.StartTime != model.StartTime)
            {
                // Times are logged in `yyyy-MM-dd HH:mm:ss` form.
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "StartTime", fieldName = "实验时间", prevValue = oldData.StartTime.ToString("yyyy-MM-dd HH:mm:ss"), afterValue = model.StartTime.ToString("yyyy-MM-dd HH:mm:ss") });
                oldData.StartTime = model.StartTime;
            }
            if (oldData.TestWay != model.TestWay)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "TestWay", fieldName = "检测方式", prevValue = oldData.TestWay.ToString(), afterValue = model.TestWay.ToString() });
                oldData.TestWay = model.TestWay;
            }

            //设计值
            var newKysDesign = (int)(model.KysDesign*1000);
            if (oldData.KysDesign!=newKysDesign)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "KysDesign", fieldName = "设计值", prevValue = oldData.KysDesign.ToString(), afterValue = newKysDesign.ToString() });
                oldData.KysDesign = newKysDesign;
            }
            //实际值
            var newKysReal = (int)(model.KysReal * 1000);
            if (oldData.KysReal != newKysReal)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "KysReal", fieldName = "实际值", prevValue = oldData.KysReal.ToString(), afterValue = newKysReal.ToString() });
                oldData.KysReal = newKysReal;
            }
            if (oldData.Result!=model.Result)
            {
                oldLogDetails.Add(new rstb_sysOperationLogDetails() { fieldKey = "Result", fieldName = "实验结论", prevValue = oldData.Result.ToString(), afterValue = model.Result.ToString() });
                oldData.Result = model.Result;
            }

            // The lab measurements are overwritten without comparison or logging.
            oldData.Mp = model.Mp;
            oldData.Mpr = model.Mpr;
            oldData.Mr = model.Mr;
            oldData.Mr3 = model.Mr3;
            oldData.Mr4 = model.Mr4;
            oldData.Mr5 = model.Mr5;
            oldData.Msr = model.Msr;
            oldData.P0 = model.P0;
            oldData.Pd = model.Pd;
            oldData.Pdmax = model.Pdmax;
            oldData.Psr = model.Psr;
            oldData.Vp = model.Vp;
            oldData.W = model.W;
            // Every edit marks the record valid again and moves `CreateTime` to now.
            oldData.IsValid = 1; //默认有效
            oldData.CreateTime = System.DateTime.Now;

            // This one submit saves the record changes and the flow-row reset together.
            _ctx.SubmitChanges();

            // The returned list is empty when only unaudited fields changed.
            return oldLogDetails;
        }

        /// <summary>
        /// Deletes a record and its flow row. The user needs a unit code, must belong to the
        /// creating unit and must take part in the record's project, and the record must not be
        /// locked by a compiled report.
        /// </summary>
        public void Delete(System.Guid basicInfoId)
        {
            AccountSession user = SessionHelper.GetAccountSession();
            // Same unit-code requirement as Insert.
            if (string.IsNullOrEmpty(user.comCode))
            {
                throw new CustomException("所在单位没有上传检测数据的授权");
            }
            //查询待删除的数据
            var oldData = _ctx.rstb_YSData.Where(t => t.BasicInfoId == basicInfoId).FirstOrDefault();
            // An unknown id throws before any deletion is queued.
            if (oldData==null)
            {
                throw new CustomDataNullException("basicInfoId");
            }
            //验证编制单位
            if (user.comCode != oldData.ComCode)
            {
                throw new CustomAuthorityException("不能修改其它单位的数据");
            }

            //删除流程记录
            var flowInfo = _ctx.rstb_YSFlowData.Where(t => t.BasicInfoId == basicInfoId).FirstOrDefault();
            // `DeleteOnSubmit` only queues the removal. If the participation check below throws,
            // `SubmitChanges` is never reached in this method.
            if (flowInfo!=null)
            {
                //已编制报告，数据锁定
                if (flowInfo.flowFlag == (byte)TestDataFlowFlag.已编制报告)
                {
                    // The lock check runs before the flow row is queued for removal.
                    throw new CustomException("数据因已编制报告而锁定");
                }
                _ctx.rstb_YSFlowData.DeleteOnSubmit(flowInfo);
            }
            //判断检测数据所属项目，用户是否参建
            var person = _ctx.rsview_XMPersonJcbProject.Where(t => t.projectCode == oldData.SerialNo.Substring(0, 11) && t.personId == user.accountId).FirstOrDefault();
            if (person == null)
            {
                throw new CustomAuthorityException("不能删除未参建项目的数据");
            }

            _ctx.rstb_YSData.DeleteOnSubmit(oldData);
            // The record and its flow row are removed in one submit.
            _ctx.SubmitChanges();
        }

        /// <summary>
        /// Sets the validity flag and returns true only when it actually changes. An unchanged
        /// value returns false and writes nothing.
        /// </summary>
        public bool SetIsValid(System.Guid baseInfoId, TestDataIsValidBindingModel model)
        {
            var testData = _ctx.rstb_YSData.Where(t => t.BasicInfoId == baseInfoId).FirstOrDefault();
            if (testData.IsValid!=model.isValid)
            {
                // The RESULT workflow event is applied and the review details are cleared.
                // `UpdateFlowFlag` submits the flow change itself before the validity flag is
                // assigned.
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.RESULT, false, null);
                testData.IsValid = model.isValid;
                // This second submit saves the new validity flag.
                _ctx.SubmitChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Records a review decision. Only the rejected and reviewed states are accepted, and each
        /// maps to its workflow event with the reviewer's details and message.
        /// </summary>
        public bool ReView(System.Guid baseInfoId, TestDataReViewBindingModel model)
        {
            // A rejection target applies REVIEWBACK. The reviewer's identity, stamp, message and
            // time are stored through `UpdateFlowFlag`.
            if (model.flowFlag == (byte)TestDataFlowFlag.复核驳回)
            {
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.REVIEWBACK, true, model.message);
            }
            else if (model.flowFlag == (byte)TestDataFlowFlag.已复核)
            {
                // An approval target applies REVIEWPASS with the same reviewer details.
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.REVIEWPASS, true, model.message);
            }
            else
            {
                // Any other target state is refused with an exception.
                throw new CustomArgumentException("未知数据状态");
            }
            // True is returned even when `UpdateFlowFlag` found the state unchanged and saved
            // nothing.
            return true;
        }

    }
}

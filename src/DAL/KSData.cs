/*
 * Reads and writes KS test records: a filtered, paged list, a detail view with per-grade
 * summaries, equipment, stamp images and an optional curve image, photo lookups, and manual
 * insert, update and delete with a workflow row in rstb_KSFlowData. Mileage and K values are
 * stored as integers scaled by 1000; writes multiply by 1000 and reads divide by 1000 again. All
 * access goes through the _ctx data context, and each write method queues its changes and commits
 * them with SubmitChanges. Insert, Update and Delete check the session user's comCode before
 * touching data, while SetIsValid and ReView change workflow state only through UpdateFlowFlag,
 * which asks WorkflowHelper for the next state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using RsLib;
using TaldaFen.Common;
using TaldaFen.IDAL;
using TaldaFen.Models;
using TaldaFen.Models.sys;

namespace TaldaFen.DAL
{
    /// <summary>
    /// Every method shares the _ctx context inherited from BaseDAL, so entities loaded in one step
    /// and changed later are written by the next SubmitChanges on that context, whichever method
    /// calls it.
    /// </summary>
    public class KSData : BaseDAL, IKSData
    {
        /// <summary>
        /// Narrows a deferred query one optional filter at a time, counts the full match set, then
        /// fetches a single page. The out total is the count before paging, so the caller can size
        /// its pager. When nothing matches, no page query runs and an empty list is returned.
        /// </summary>
        public List<KSDataQueryViewModel> ListByPage(
            KSDataQueryParamModel model, out int total)
        {
            // Until ToList or Count runs, this stays a query; each Where added below is folded
            // into the same database query.
            var trows = _ctx.rsview_KSData
                .Where(t => t.projectId == model.projId);

            //机器编号
            if(!string.IsNullOrWhiteSpace(model.machineId))
            {
                // A blank or whitespace-only machineId means no machine filter.
                trows = trows.Where(t => t.MachineId == model.machineId);
            }

            //数据状态
            if (model.flowFlag > 0)
            {
                // A flowFlag of zero or less means records in any workflow state.
                trows = trows.Where(t => t.flowFlag == model.flowFlag);
            }

            //测点里程
            if(model.startMileage > 0)
            {
                // With no end mileage given, the end is set equal to the start, so the branch on
                // the next lines treats it as a single-point search.
                model.endMileage = model.endMileage == null ? model.startMileage : model.endMileage;
                // Converts the input to the stored scale, e.g. a start of 12 becomes 12000.
                var startMileage = model.startMileage * 1000;
                // When the end is not past the start, the range covers one input unit from the
                // start: start 12 with end null or 12 gives 12000 to 13000, while start 12 with
                // end 15 gives 12000 to 15000.
                var endMileage = model.endMileage > model.startMileage ? model.endMileage * 1000 : startMileage + 1000;
                // Both bounds are inclusive.
                trows = trows.Where(t => t.PointMileage >= startMileage && t.PointMileage <= endMileage);
            }

            //检测结论
            if(model.result != null)
            {
                // The null check above means the fallback to 0 is never taken; the unwrap only
                // hands the lambda a plain value.
                var result = model.result ?? 0;
                trows = trows.Where(t => t.Result == result);
            }

            //是否有效
            if (model.isValid != null)
            {
                var isValid = model.isValid ?? 0;
                // Same unwrap as for result: the fallback to 0 cannot be reached here.
                trows = trows.Where(t => t.IsValid == isValid);
            }

            // Counted after all filters but before Skip/Take, so total is the full number of
            // matching records, not the page size.
            total = trows.Count();

            var mdataList = new List<KSDataQueryViewModel>();

            if (total > 0)
            {
                // Valid records come first, then ascending flowFlag, then newest creation time.
                // pageIndex is 1-based: pageIndex 1 with pageSize 20 skips 0 and takes 20, and
                // pageIndex 3 skips 40.
                var rows = trows.OrderByDescending(t => t.IsValid)
                    .ThenBy(t => t.flowFlag)
                    .ThenByDescending(t => t.CreatTime)
                    .Skip(model.pageSize * (model.pageIndex - 1))
                    .Take(model.pageSize);


                // ToList runs the page query and fetches only these columns; the scaling,
                // formatting and dictionary lookups below then work on the fetched rows.
                var selectRows = rows.Select(t => new
                {
                    BasicInfoId = t.BasicInfoId,
                    SerialNo = t.SerialNo,
                    planCode = t.planCode,
                    MachineId = t.MachineId,
                    TestType = t.TestType,
                    testWay = t.testWay,
                    PointMileageFlag = t.PointMileageFlag,
                    PointMileage = t.PointMileage,
                    Direction = t.Direction,
                    Position = t.Position,
                    FillingStyle = t.FillingStyle,
                    KdjDesign = t.KdjDesign,
                    KdjReal = t.KdjReal,
                    Result = t.Result,
                    GpsIsValid = t.GpsIsValid,
                    IsValid = t.IsValid,
                    StartTime = t.StartTime,
                    ShangGangZheng = t.ShangGangZheng,
                    flowFlag = t.flowFlag
                }).ToList();

                // Each dictionary is looked up by the string form of a numeric code, e.g. Result 1
                // is looked up with key "1".
                var resultDict = CacheHelper.GetAppDict(AppDictType.KSResult);
                var isValidDict = CacheHelper.GetAppDict(AppDictType.IsValid);
                var ksTestTypeDict = CacheHelper.GetAppDict(AppDictType.KSTestType);
                var testWayDict = CacheHelper.GetAppDict(AppDictType.TestWay);

                foreach (var item in selectRows)
                {
                    // Values are scaled back for display. KdjDesign 95000 becomes "95.00".
                    // PointMileage 12345678 with flag "DK" becomes "DK012+345.678": the '+' is a
                    // literal splitting the last three integer digits, and ".###" drops trailing
                    // zeros, so 12345000 gives "DK012+345".
                    mdataList.Add(new KSDataQueryViewModel()
                    {
                        BasicInfoId = item.BasicInfoId,
                        Direction = item.Direction,
                        FillingStyle = item.FillingStyle,
                        KdjDesign = (item.KdjDesign / 1000d).ToString("F2"),
                        KdjReal = (item.KdjReal / 1000d).ToString("F2"),
                        MachineId = item.MachineId,
                        PointMileage = string.Format("{0}{1}", item.PointMileageFlag, (item.PointMileage / 1000d).ToString("#000+000.###")),
                        Position = item.Position,
                        SerialNo = item.SerialNo,
                        PlanCode = item.planCode,
                        ShangGangZheng = item.ShangGangZheng,
                        TestWay = testWayDict[item.testWay.ToString()],
                        TestType = ksTestTypeDict[item.TestType.ToString()],
                        GpsIsValid = isValidDict[item.GpsIsValid.ToString()],
                        Result = resultDict[item.Result.ToString()],
                        IsValid = isValidDict[item.IsValid.ToString()],
                        StartTime = item.StartTime,
                        flowFlag = item.flowFlag
                    });
                }
            }

            return mdataList;
        }

        /// <summary>
        /// Throws CustomDataNullException naming the failing argument when the project has no 施工
        /// company row, or when the record does not belong to that project. Stamp images are loaded
        /// only when showStamp is true, and the curve image only when showCurve is true.
        /// </summary>
        public KSDataViewModel GetKSDataViewModel(Guid projectId, Guid basicInfoId, bool showStamp, bool showCurve)
        {
            // The query has no ordering, so with several matching company rows, whichever one the
            // database returns first is used.
            var prow = _ctx.rsview_XMProjectCom.FirstOrDefault(t => t.projectId == projectId && t.comTypeCode == ComTypeTag.施工);

            if (prow == null)
            {
                throw new CustomDataNullException("projectId");
            }

            // Matching on projectId as well means a record id from another project is reported as
            // missing.
            var brow = _ctx.rsview_KSData.FirstOrDefault(t => t.BasicInfoId == basicInfoId && t.projectId == projectId);

            if (brow == null)
            {
                throw new CustomDataNullException("basicInfoId");
            }

            //基本信息
            KSDataViewModel kSDataView = new KSDataViewModel()
            {
                xmName = prow.projectXMName,
                projectName = prow.projectName,
                sgXmComName = prow.comXMName,
                testId = brow.testId ?? Guid.Empty,
                testName = brow.testName,
                testId2 = brow.testId2 ?? Guid.Empty,
                testName2 = brow.testName2,
                testStamp = null,
                testStamp2 = null,
                flowFlag = brow.flowFlag,
                reviewName = brow.reviewName,
                reviewStamp = null,
                reviewMessage = brow.reviewMessage,
                SerialNo = brow.SerialNo,
                PlanCode = brow.planCode,
                BasicInfoId = basicInfoId,
                Bearing = brow.TestType * 100,
                ComCode = brow.ComCode,
                CreaterName = brow.CreaterName,
                CreateTime = brow.CreatTime,
                Direction = brow.Direction,
                FillingThickness = brow.FillingThickness,
                GpsIsValid = brow.GpsIsValid,
                GpsLatitude = brow.GpsLatitude,
                GpsLongitude = brow.GpsLongitude,
                IsTesting = brow.IsTesting,
                KdjDesign = brow.KdjDesign / 1000f,
                KdjReal = brow.KdjReal / 1000f,
                Layers = brow.Layers,
                MachineId = brow.MachineId,
                PointMileageFlag = brow.PointMileageFlag,
                PointMileage = (brow.PointMileage / 1000d).ToString("#000+000.###"),
                PointMileageNum = brow.PointMileage / 1000f,
                Position = brow.Position,
                RecordCount = brow.RecordCount,
                Result = brow.Result,
                TotalLayers = brow.TotalLayers,
                FillingDiameter = brow.FillingDiameter,
                FillingStyle = brow.FillingStyle,
                ShangGangZheng = brow.ShangGangZheng,
                StartTime = brow.StartTime,
                TestHeight = brow.TestHeight,
                TestType = brow.TestType,
                TestWay = brow.testWay,
                UpdateTime = brow.UpdateTime,
                Humidity = brow.Humidity,
                Temperature = brow.Temperature,
                testStandard = brow.testStandard,
                IsValid = brow.IsValid
            };


            //详细数据
            var detailList = _ctx.rsdata_K3_DetailsData
                .Where(t => t.BasicInfoId == basicInfoId)
                .OrderBy(t => t.Id)
                .Select(t => new KSDetailsData()
                {
                    Id = t.Id,
                    RecordId = t.RecordId,
                    CreateTime = t.CreatTime,
                    Grade = t.Grade,
                    Press = t.Press,
                    RealPress = t.RealPres,
                    S1 = t.S1,
                    S2 = t.S2,
                    SampleCount = t.SampleCount,
                    SampleTime = t.SampleTime,
                    SAverage = t.SAverage,
                    OilPress = t.OilPress
                }).ToList();

            // Holds one summary row per grade; the curve below also draws from this list.
            var sumDataList = new List<KSDetailsData>();

            // LINQ-to-objects GroupBy yields keys in order of first appearance. Since detailList
            // is ordered by Id, grades come out in the order they were first recorded.
            var grades = detailList.GroupBy(t => t.Grade).Select(t => t.Key).ToArray();

            foreach (var grade in grades)
            {
                // The summary for a grade is its row with the highest Id. For example, grade 2
                // rows with Ids 10, 11 and 12 give row 12. The grade came from detailList, so a
                // row always exists.
                var sumData = detailList
                    .Where(t => t.Grade == grade)
                    .OrderByDescending(t => t.Id)
                    .FirstOrDefault();
                sumDataList.Add(sumData);
            }

            kSDataView.K3SummaryData = sumDataList;


            //设备包信息
            var equipPackageList = _ctx.rsview_EquipPackage
                    .Where(t => t.packageNo.Equals(brow.MachineId))
                    .Select(t => new TestEquipBaseViewModel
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


            kSDataView.equipList = equipPackageList;

            if (showStamp)
            {
                // One query fetches every file whose hash matches any of the three stamp hashes. A
                // stamp with no matching file keeps the null set in the initializer.
                var stampList = _ctx.rstb_sysUpFiles.Where(t => t.hash == brow.testStamp || t.hash == brow.testStamp2 || t.hash == brow.reviewStamp)
                    .Select(t => new { hash = t.hash, fileData = t.fileData })
                    .ToList();

                if (stampList.Count > 0)
                {
                    foreach (var item in stampList)
                    {
                        // These checks are independent, not else-if, so a file shared by several
                        // stamp slots fills each of them.
                        if (item.hash == brow.testStamp)
                            kSDataView.testStamp = item.fileData.ToArray();
                        if (item.hash == brow.testStamp2)
                            kSDataView.testStamp2 = item.fileData.ToArray();
                        if (item.hash == brow.reviewStamp)
                            kSDataView.reviewStamp = item.fileData.ToArray();
                    }
                }
            }


            //曲线数据
            if (showCurve)
            {
                // Rows are filled by column index below, so the column order here must match the
                // index assignments.
                DataTable kArray = new DataTable();
                kArray.Columns.Add("RecordId", typeof(int));
                kArray.Columns.Add("Grade", typeof(byte));
                kArray.Columns.Add("SampleTime", typeof(DateTime));
                kArray.Columns.Add("SampleCount", typeof(short));
                kArray.Columns.Add("OilPress", typeof(float));
                kArray.Columns.Add("Press", typeof(float));
                kArray.Columns.Add("RealPress", typeof(float));
                kArray.Columns.Add("S1", typeof(float));
                kArray.Columns.Add("S2", typeof(float));
                kArray.Columns.Add("SAverage", typeof(float));

                // The curve is drawn from the per-grade summaries, not from every detail row.
                foreach (var item in sumDataList)
                {
                    DataRow row = kArray.NewRow();
                    row[0] = item.RecordId;
                    row[1] = item.Grade;
                    row[2] = item.SampleTime;
                    row[3] = item.SampleCount;
                    row[4] = item.OilPress;
                    row[5] = item.Press;
                    row[6] = item.RealPress;
                    row[7] = item.S1;
                    row[8] = item.S2;
                    row[9] = item.SAverage;
                    kArray.Rows.Add(row);
                }

                // 1200 by 600 is the output image size. The second constructor argument is passed
                // through as written.
                KsDoc doc = new KsDoc(kArray, 2);
                doc.ImageWidth = 1200;
                doc.ImageHeight = 600;

                var imgData = doc.MakeKsImage();
                kSDataView.curveBytes = imgData;
            }

            return kSDataView;
        }

        /// <summary>
        /// Throws when no basic-info row exists. Otherwise it wraps all detail rows, ordered by Id,
        /// in a KsDoc. Unlike the curve in GetKSDataViewModel, this uses every detail row rather
        /// than one per grade.
        /// </summary>
        public KsDoc GetDataByInfoId(Guid basicInfoId)
        {
            // Count is used only as an existence check; the basic-info row itself is not needed.
            var brow_count = _ctx.rsdata_K3_BasicInfo.Count(t => t.BasicInfoId == basicInfoId);

            if (brow_count == 0)
            {
                throw new CustomDataNullException("BasicInfoId");
            }

            var rows = _ctx.rsdata_K3_DetailsData.Where(t => t.BasicInfoId == basicInfoId)
                .OrderBy(t => t.Id);

            // ToDataTable is given the context so it can run the ordered detail query.
            DataTable dcArray = rows.ToDataTable(_ctx);

            KsDoc ksdoc = new RsLib.KsDoc(dcArray);

            return ksdoc;
        }

        /// <summary>
        /// Same existence check as GetDataByInfoId. Returns every detail row ordered by Id, already
        /// mapped to KSDetailsData.
        /// </summary>
        public List<KSDetailsData> DetailsDataList(Guid basicInfoId)
        {
            var brow_count = _ctx.rsdata_K3_BasicInfo.Count(t => t.BasicInfoId == basicInfoId);

            if (brow_count == 0)
            {
                throw new CustomDataNullException("BasicInfoId");
            }

            // An existing record with no detail rows yields an empty list rather than an
            // exception.
            var records = _ctx.rsdata_K3_DetailsData.Where(t => t.BasicInfoId == basicInfoId)
                .OrderBy(t => t.Id)
                .Select(t => new KSDetailsData()
                {
                    Id = t.Id,
                    Grade = t.Grade,
                    Press = t.Press,
                    RealPress = t.RealPres,
                    SampleCount = t.SampleCount,
                    SampleTime = t.SampleTime,
                    OilPress = t.OilPress,
                    S1 = t.S1,
                    S2 = t.S2,
                    SAverage = t.SAverage,
                    CreateTime = t.CreatTime
                })
                .ToList();

            return records;
        }

        /// <summary>
        /// Returns photo metadata only, without file bytes, ordered by creation time; pileId is
        /// matched against the record id. Returns an empty list when the record has no photos.
        /// </summary>
        public List<ScenePhotosViewModel> ScenePhotos(Guid basicInfoId)
        {
            var photos = _ctx.rsview_KSPhotos
                .Where(t => t.pileId == basicInfoId)
                .OrderBy(t => t.createTime)
                .Select(t => new ScenePhotosViewModel()
                {
                    fileId = t.fileId,
                    hash = t.hash,
                    gpsIsValid = t.gpsIsValid,
                    latitude = t.latitude,
                    longitude = t.longitude,
                    pileNo = t.pileNo,
                    createName = t.createName,
                    createTime = t.createTime
                }).ToList();


            return photos;
        }

        /// <summary>
        /// Two steps: first confirm the requested hash is a photo of this record, then load the
        /// file by hash. The exception names "basicInfoId" when the pairing is missing and "hash"
        /// when the file row is missing.
        /// </summary>
        public UploadFileViewModel ScenePhoto(ScenePhotoSizeModel model)
        {
            var prow = _ctx.rsview_KSPhotos.FirstOrDefault(t => t.pileId == model.basicInfoId
                && t.hash == model.hash);
            if (prow == null)
            {
                throw new CustomDataNullException("basicInfoId");
            }
            var rows = _ctx.rsview_ScenePhotos.Where(t => t.hash == model.hash);

            var selectRow = rows.Select(t => new
            {
                hash = t.hash,
                fileData = t.fileData,
                fileExt = t.fileExt,
                fileSize = t.fileSize,
                fileName = t.fileName
            }).FirstOrDefault();

            if (selectRow == null)
            {
                throw new CustomDataNullException("hash");
            }

            // The file data is copied into a byte array so the returned model holds plain bytes.
            var fileData = selectRow.fileData.ToArray();

            UploadFileViewModel photo = new UploadFileViewModel()
            {
                hash = selectRow.hash,
                fileData = fileData,
                fileExt = selectRow.fileExt,
                fileName = selectRow.fileName,
                fileSize = selectRow.fileSize
            };

            return photo;
        }

        /// <summary>
        /// Moves the record's workflow state by asking WorkflowHelper for the state that follows
        /// eventCode. With updateReviewInfo, reviewer fields are taken from the session user and
        /// their stamp; without it, reviewer fields on an existing row are cleared. SubmitChanges
        /// at the end commits everything pending on _ctx, including changes a caller made before
        /// this call.
        /// </summary>
        public void UpdateFlowFlag(Guid baseInfoId, string eventCode, bool updateReviewInfo, string reviewMessage)
        {
            // The session user is loaded only when reviewer fields are written; otherwise it stays
            // null and is never read.
            AccountSession user = null;
            var testStamp = string.Empty;
            if (updateReviewInfo)
            {
                user = SessionHelper.GetAccountSession();

                // When the user has no stamp row, FirstOrDefault replaces the empty string with
                // null, and that null is stored as the review stamp.
                testStamp = _ctx.rstb_PersonStamp.Where(t => t.personId == user.accountId)
                    .Select(t => t.hash)
                    .FirstOrDefault();
            }

            var row = _ctx.rstb_KSFlowData.FirstOrDefault(t => t.basicInfoId == baseInfoId);

            byte nextState = 0;

            if (row != null)
            {
                nextState = WorkflowHelper.GetTestDataNextState(eventCode, row.flowFlag);

                // If the event does not change the state, the method returns before SubmitChanges,
                // so nothing pending is committed here, and review fields stay as they are.
                if (row.flowFlag == nextState)
                {
                    return;
                }

                row.flowFlag = nextState;

                if (updateReviewInfo)
                {
                    row.reviewId = user.accountId;
                    row.reviewMessage = reviewMessage;
                    row.reviewName = user.accountName;
                    row.reviewStamp = testStamp;
                    row.reviewTime = DateTime.Now;
                }
                else
                {
                    // Any state change made without reviewer info wipes the previous review, so
                    // old review text does not survive into the new state.
                    row.reviewId = null;
                    row.reviewMessage = null;
                    row.reviewName = null;
                    row.reviewStamp = null;
                    row.reviewTime = null;
                }
            }
            else
            {
                // With no workflow row yet, the next state is computed from state 0.
                nextState = WorkflowHelper.GetTestDataNextState(eventCode, nextState);

                row = new rstb_KSFlowData()
                {
                    basicInfoId = baseInfoId,
                    flowFlag = nextState
                };

                if (updateReviewInfo)
                {
                    row.reviewId = user.accountId;
                    row.reviewMessage = reviewMessage;
                    row.reviewName = user.accountName;
                    row.reviewStamp = testStamp;
                    row.reviewTime = DateTime.Now;
                }

                _ctx.rstb_KSFlowData.InsertOnSubmit(row);
            }

            _ctx.SubmitChanges();
        }

        /// <summary>
        /// Saves a manually entered record. The user's unit must have a comCode, and SerialNo must
        /// match a test plan of the project. The basic-info row, one detail row per entered summary
        /// and a workflow row in state 待复核 are committed together by one SubmitChanges. Returns the
        /// new record id.
        /// </summary>
        public Guid Insert(Guid projectId, KSDataBindingModel model)
        {
            AccountSession user = SessionHelper.GetAccountSession();
            if (string.IsNullOrEmpty(user.comCode))
            {
                throw new CustomException("所在单位没有上传检测数据的授权");
            }
            var planRow = _ctx.rstb_TestPlan
                .Where(t => t.projectId == projectId && t.serialNo == model.SerialNo)
                .Select(t => new { serialNo = t.serialNo, planCode = t.planCode })
                .FirstOrDefault();

            if (planRow == null)
            {
                throw new CustomDataNullException("SerialNo");
            }

            var infoId = Guid.NewGuid();

            // Values are scaled by 1000 and truncated by the int cast, e.g. a PointMileage of 12.5
            // is stored as 12500 and a KdjDesign of 95.5 as 95500.
            var basicrow = new rsdata_K3_BasicInfo()
            {
                BasicInfoId = infoId,
                SerialNo = planRow.serialNo + TestModeCodeTag.KS,
                PlanCode = planRow.planCode,
                MachineId = model.MachineId,
                PointMileageFlag = model.PointMileageFlag,
                PointMileage = (int)(model.PointMileage * 1000f),
                Direction = model.Direction,
                Humidity = model.Humidity,
                Temperature = model.Temperature,
                FillingThickness = model.FillingThickness,
                GpsIsValid = 0,
                GpsLatitude = 0,
                GpsLongitude = 0,
                IsTesting = 0,
                KdjDesign = (int)(model.KdjDesign * 1000f),
                Layers = model.Layers,
                TotalLayers = model.TotalLayers,
                FillingDiameter = model.FillingDiameter,
                FillingStyle = model.FillingStyle,
                Position = model.Position,
                StartTime = model.StartTime,
                TestHeight = model.TestHeight,
                TestType = model.TestType,
                TestWay = model.TestWay,
                ShangGangZheng = "",
                KdjReal = (int)(model.KdjReal * 1000f),
                Result = model.Result,
                RecordCount = (short)model.K3SummaryData.Count,
                LastRecordId = 0,
                IsValid = 1,
                ComCode = user.comCode,
                CreaterName = FactCode.Unknown,
                CreatTime = DateTime.Now,
                UpdateTime = DateTime.Now
            };

            _ctx.rsdata_K3_BasicInfo.InsertOnSubmit(basicrow);

            var detailRows = new List<rsdata_K3_DetailsData>();

            // Each entered summary becomes a single detail row with RecordId 1 and SampleCount 1,
            // and RealPres copies Press. Because the detail view keeps one row per grade, a grade
            // repeated in the input shows up there only once.
            foreach (var item in model.K3SummaryData)
            {
                detailRows.Add(new rsdata_K3_DetailsData()
                {
                    BasicInfoId = infoId,
                    RecordId = 1,
                    Grade = item.Grade,
                    OilPress = item.OilPress,
                    Press = item.Press,
                    RealPres = item.Press,
                    S1 = item.S1,
                    S2 = item.S2,
                    SAverage = item.SAverage,
                    CreaterName = FactCode.Unknown,
                    CreatTime = DateTime.Now,
                    SampleCount = 1,
                    SampleTime = DateTime.Now
                });
            }

            _ctx.rsdata_K3_DetailsData.InsertAllOnSubmit(detailRows);

            // A new manual record always starts in 待复核, with no reviewer.
            var flowRow = new rstb_KSFlowData()
            {
                basicInfoId = infoId,
                flowFlag = (byte)TestDataFlowFlag.待复核,
                reviewId = null,
                reviewName = null,
                reviewStamp = null,
                reviewMessage = null
            };

            _ctx.rstb_KSFlowData.InsertOnSubmit(flowRow);


            _ctx.SubmitChanges();

            return infoId;
        }

        /// <summary>
        /// Applies an edit to a manually entered record and returns one log entry per tracked field
        /// whose value changed. The list is empty when nothing tracked changed. Records of other
        /// units, records not created as manual, and records locked by 已编制报告 are rejected before
        /// any field is changed. The workflow is always reset to 待复核, and detail rows are replaced
        /// wholesale, all in one SubmitChanges.
        /// </summary>
        public List<rstb_sysOperationLogDetails> Update(Guid projectId, Guid basicInfoId, KSDataBindingModel model)
        {
            AccountSession user = SessionHelper.GetAccountSession();

            if (string.IsNullOrEmpty(user.comCode))
            {
                throw new CustomException("所在单位没有上传检测数据的授权");
            }

            var planRow = _ctx.rstb_TestPlan
                .Where(t => t.projectId == projectId && t.serialNo == model.SerialNo)
                .Select(t => new { serialNo = t.serialNo, planCode = t.planCode })
                .FirstOrDefault();

            if (planRow == null)
            {
                throw new CustomDataNullException("SerialNo");
            }

            var brow = _ctx.rsdata_K3_BasicInfo.FirstOrDefault(t => t.BasicInfoId == basicInfoId);
            if (brow == null)
            {
                throw new CustomDataNullException("basicInfoId");
            }

            // Only the unit that created the record may edit it; CustomAuthorityException is
            // thrown otherwise.
            if (user.comCode != brow.ComCode)
            {
                throw new CustomAuthorityException("不能修改其它单位的数据");
            }

            // Only the stored side is lowercased, so this check passes only when FactCode.Unknown
            // is itself lowercase, as Insert stores it unchanged.
            if (brow.CreaterName.ToLower() != FactCode.Unknown)
            {
                throw new CustomException("不能修改自动上传的数据");
            }

            var flowRow = _ctx.rstb_KSFlowData.FirstOrDefault(t => t.basicInfoId == basicInfoId);

            if (flowRow != null)
            {
                // Throwing before any assignment leaves the workflow row and fields unchanged when
                // the record is locked.
                if (flowRow.flowFlag == (byte)TestDataFlowFlag.已编制报告) { 
                    throw new CustomException("数据因已编制报告而锁定"); 
                }
                // Any edit sends the record back for review, even when no tracked field changed.
                flowRow.flowFlag = (byte)TestDataFlowFlag.待复核;

                flowRow.reviewId = null;
                flowRow.reviewName = null;
                flowRow.reviewStamp = null;
                flowRow.reviewMessage = null;
            }
            else
            {
                flowRow = new rstb_KSFlowData()
                {
                    basicInfoId = basicInfoId,
                    flowFlag = (byte)TestDataFlowFlag.待复核,
                    reviewId = null,
                    reviewName = null,
                    reviewStamp = null,
                    reviewMessage = null
                };

                _ctx.rstb_KSFlowData.InsertOnSubmit(flowRow);
            }

            var logDetail = new List<rstb_sysOperationLogDetails>();

            // Each block below compares the stored value with the new one, logs both as strings
            // and then assigns. Later blocks depend on brow holding the old value until its own
            // block runs.
            if (brow.SerialNo != planRow.serialNo + TestModeCodeTag.KS)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "SerialNo",
                    fieldName = "检测流水号",
                    prevValue = brow.SerialNo,
                    afterValue = planRow.serialNo + TestModeCodeTag.KS
                });

                brow.SerialNo = planRow.serialNo + TestModeCodeTag.KS;
            }
            if (brow.PlanCode != planRow.planCode)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "PlanCode",
                    fieldName = "委托编号",
                    prevValue = brow.PlanCode,
                    afterValue = planRow.planCode
                });

                brow.PlanCode = planRow.planCode;
            }
            if (brow.MachineId != model.MachineId)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "MachineId",
                    fieldName = "设备编号",
                    prevValue = brow.MachineId,
                    afterValue = model.MachineId
                });

                brow.MachineId = model.MachineId;
            }
            if(brow.PointMileageFlag != model.PointMileageFlag)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "PointMileageFlag",
                    fieldName = "里程标识",
                    prevValue = brow.PointMileageFlag,
                    afterValue = model.PointMileageFlag
                });

                brow.PointMileageFlag = model.PointMileageFlag;
            }
            // The comparison and log use the stored integer scale, e.g. an input of 12.5 is logged
            // as "12500".
            if (brow.PointMileage != (int)(model.PointMileage * 1000f))
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "PointMileage",
                    fieldName = "测点里程(mm)",
                    prevValue = brow.PointMileage.ToString(),
                    afterValue = ((int)(model.PointMileage * 1000f)).ToString()
                });

                brow.PointMileage = (int)(model.PointMileage * 1000f);
            }
            if (brow.Direction != model.Direction)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "Direction",
                    fieldName = "方位",
                    prevValue = brow.Direction,
                    afterValue = model.Direction
                });

                brow.Direction = model.Direction;
            }
            if (brow.Humidity != model.Humidity)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "Humidity",
                    fieldName = "湿度",
                    prevValue = brow.Humidity.ToString(),
                    afterValue = model.Humidity.ToString()
                });

                brow.Humidity = model.Humidity;
            }
            if (brow.Temperature != model.Temperature)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "Temperature",
                    fieldName = "温度",
                    prevValue = brow.Temperature.ToString(),
                    afterValue = model.Temperature.ToString()
                });

                brow.Temperature = model.Temperature;
            }
            if (brow.FillingStyle != model.FillingStyle)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "FillingStyle",
                    fieldName = "填料类型",
                    prevValue = brow.FillingStyle,
                    afterValue = model.FillingStyle
                });

                brow.FillingStyle = model.FillingStyle;
            }
            if (brow.FillingThickness != model.FillingThickness)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "FillingThickness",
                    fieldName = "填层厚度(cm)",
                    prevValue = brow.FillingThickness.ToString(),
                    afterValue = model.FillingThickness.ToString()
                });

                brow.FillingThickness = model.FillingThickness;
            }
            if (brow.FillingDiameter != model.FillingDiameter)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "FillingDiameter",
                    fieldName = "填料粒径(mm)",
                    prevValue = brow.FillingDiameter.ToString(),
                    afterValue = model.FillingDiameter.ToString()
                });

                brow.FillingDiameter = model.FillingDiameter;
            }
            if (brow.Position != model.Position)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "Position",
                    fieldName = "检测部位",
                    prevValue = brow.Position,
                    afterValue = model.Position
                });

                brow.Position = model.Position;
            }
            if (brow.Layers != model.Layers)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "Layers",
                    fieldName = "当前层数",
                    prevValue = brow.Layers.ToString(),
                    afterValue = model.Layers.ToString()
                });

                brow.Layers = model.Layers;
            }
            if (brow.TotalLayers != model.TotalLayers)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "TotalLayers",
                    fieldName = "总层数",
                    prevValue = brow.TotalLayers.ToString(),
                    afterValue = model.TotalLayers.ToString()
                });

                brow.TotalLayers = model.TotalLayers;
            }
            if (brow.TestHeight != model.TestHeight)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "TestHeight",
                    fieldName = "检测标高(m)",
                    prevValue = brow.TestHeight.ToString(),
                    afterValue = model.TestHeight.ToString()
                });

                brow.TestHeight = model.TestHeight;
            }
            // The comparison covers the full DateTime but the log shows only the date, so a change
            // of time alone logs two identical dates.
            if (brow.StartTime != model.StartTime)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "StartTime",
                    fieldName = "检测日期",
                    prevValue = brow.StartTime.ToString("yyyy-MM-dd"),
                    afterValue = model.StartTime.ToString("yyyy-MM-dd")
                });

                brow.StartTime = model.StartTime;
            }
            if (brow.TestType != model.TestType)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "TestType",
                    fieldName = "检测方法",
                    prevValue = brow.TestType.ToString(),
                    afterValue = model.TestType.ToString()
                });

                brow.TestType = model.TestType;
            }
            if (brow.TestWay != model.TestWay)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "TestWay",
                    fieldName = "检测方式",
                    prevValue = brow.TestWay.ToString(),
                    afterValue = model.TestWay.ToString()
                });

                brow.TestWay = model.TestWay;
            }
            if (brow.KdjDesign != (int)(model.KdjDesign * 1000f))
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "KdjDesign",
                    fieldName = "设计K值",
                    prevValue = brow.KdjDesign.ToString(),
                    afterValue = ((int)(model.KdjDesign * 1000f)).ToString()
                });

                brow.KdjDesign = (int)(model.KdjDesign * 1000f);
            }
            if (brow.KdjReal != (int)(model.KdjReal * 1000f))
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "KdjReal",
                    fieldName = "实测K值",
                    prevValue = brow.KdjReal.ToString(),
                    afterValue = ((int)(model.KdjReal * 1000f)).ToString()
                });

                brow.KdjReal = (int)(model.KdjReal * 1000f);
            }
            if (brow.Result != model.Result)
            {
                logDetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "Result",
                    fieldName = "检测结论",
                    prevValue = brow.Result.ToString(),
                    afterValue = model.Result.ToString()
                });

                brow.Result = model.Result;
            }

            // RecordCount and UpdateTime are always written and never logged.
            brow.RecordCount = (short)model.K3SummaryData.Count;
            brow.UpdateTime = DateTime.Now;

            // All old detail rows are deleted and the new ones inserted in the same SubmitChanges,
            // so details are replaced rather than merged.
            var oldDetails = _ctx.rsdata_K3_DetailsData
                .Where(t => t.BasicInfoId == basicInfoId)
                .ToList();

            _ctx.rsdata_K3_DetailsData.DeleteAllOnSubmit(oldDetails);

            var detailRows = new List<rsdata_K3_DetailsData>();

            // Detail rows are built exactly as in Insert: RecordId 1, SampleCount 1, RealPres
            // copied from Press.
            foreach (var item in model.K3SummaryData)
            {
                detailRows.Add(new rsdata_K3_DetailsData()
                {
                    BasicInfoId = basicInfoId,
                    RecordId = 1,
                    Grade = item.Grade,
                    OilPress = item.OilPress,
                    Press = item.Press,
                    RealPres = item.Press,
                    S1 = item.S1,
                    S2 = item.S2,
                    SAverage = item.SAverage,
                    CreaterName = FactCode.Unknown,
                    CreatTime = DateTime.Now,
                    SampleCount = 1,
                    SampleTime = DateTime.Now
                });
            }

            _ctx.rsdata_K3_DetailsData.InsertAllOnSubmit(detailRows);


            _ctx.SubmitChanges();

            return logDetail;
        }

        /// <summary>
        /// Deletes a manually entered record, its detail rows and its workflow row. It checks, in
        /// order, the user's comCode, that the record exists, that it belongs to the same unit,
        /// that it was entered manually, that it is not locked by 已编制报告, and that the user takes
        /// part in its project. Any failed check throws before SubmitChanges, so queued deletions
        /// are not committed by this call.
        /// </summary>
        public void Delete(Guid basicInfoId)
        {
            AccountSession user = SessionHelper.GetAccountSession();

            if (string.IsNullOrEmpty(user.comCode))
            {
                throw new CustomException("所在单位没有上传检测数据的授权");
            }


            var brow = _ctx.rsdata_K3_BasicInfo.FirstOrDefault(t => t.BasicInfoId == basicInfoId);
            if (brow == null)
            {
                throw new CustomDataNullException("basicInfoId");
            }

            if (user.comCode != brow.ComCode)
            {
                throw new CustomAuthorityException("不能修改其它单位的数据");
            }

            if (brow.CreaterName.ToLower() != FactCode.Unknown)
            {
                throw new CustomException("不能删除自动上传的数据");
            }

            var flowRow = _ctx.rstb_KSFlowData.FirstOrDefault(t => t.basicInfoId == basicInfoId);

            if (flowRow != null)
            {
                if (flowRow.flowFlag == (byte)TestDataFlowFlag.已编制报告) throw new CustomException("数据因已编制报告而锁定");
                // The workflow row is queued for deletion before the project check, but it is only
                // removed if the rest of the method reaches SubmitChanges.
                _ctx.rstb_KSFlowData.DeleteOnSubmit(flowRow);
            }

            // The project is identified by the first 11 characters of the serial number. A
            // SerialNo shorter than 11 characters makes Substring throw.
            var authrow = _ctx.rsview_XMPersonJcbProject.FirstOrDefault(t =>
                           t.projectCode == brow.SerialNo.Substring(0, 11)
                           && t.personId == user.accountId);
            if (authrow == null)
            {
                throw new CustomAuthorityException("不能删除未参建项目的数据");
            }

            _ctx.rsdata_K3_BasicInfo.DeleteOnSubmit(brow);

            // Detail rows are loaded and queued for deletion along with the basic-info row, and
            // all go out in one SubmitChanges.
            var records = _ctx.rsdata_K3_DetailsData.Where(t => t.BasicInfoId == basicInfoId).ToList();

            _ctx.rsdata_K3_DetailsData.DeleteAllOnSubmit(records);

            _ctx.SubmitChanges();
        }

        /// <summary>
        /// Changes IsValid only when the new value differs, returning true; it returns false when
        /// the value is already the same. The RESULT event goes through UpdateFlowFlag without
        /// reviewer info, which clears any earlier review on an existing workflow row.
        /// </summary>
        public bool SetIsValid(Guid baseInfoId, TestDataIsValidBindingModel model)
        {
            var brow = _ctx.rsdata_K3_BasicInfo.FirstOrDefault(t => t.BasicInfoId == baseInfoId);

            if (brow == null)
            {
                throw new CustomDataNullException("basicInfoId");
            }

            if (brow.IsValid != model.isValid)
            {
                // UpdateFlowFlag runs first and commits the workflow change on its own, unless the
                // state is unchanged; IsValid is set only afterwards.
                UpdateFlowFlag(baseInfoId, TestDataActionEventCode.RESULT, false, null);

                brow.IsValid = model.isValid;
                // A second SubmitChanges is needed because IsValid is assigned after
                // UpdateFlowFlag has committed.
                _ctx.SubmitChanges();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the requested target flag to a workflow event, 复核驳回 to REVIEWBACK and 已复核 to
        /// REVIEWPASS, and records the session user as reviewer with the given message. Any other
        /// flag throws CustomArgumentException. Returns true whenever no exception occurs, even if
        /// the workflow left the state unchanged.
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

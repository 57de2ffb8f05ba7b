/*
 * Builds a combined evaluation report for one inspection plan, reads it back and moves it through
 * its workflow. Each report is stored as three rows that share a resultId: rstb_Result holds the
 * header and signer names, rstb_TResult holds the test parameters and record codes copied from the
 * plan, and rstb_ResultStamp holds the signature images. TResultByPlanId takes a snapshot of the
 * plan, its project, its companies and its quota list, and merges per-point readings from
 * GetKSData, GetEDData and GetYSData into one row per mileage key; Insert and Update copy that
 * snapshot into the stored rows, and ResultByResultId rebuilds the same view model from them. The
 * workflow methods change resultFlag, fill in signer fields and stamps, and Submit and CommonFlow
 * move the underlying test data between TestDataFlowFlag.已复核 and TestDataFlowFlag.已编制报告. Each
 * write method queues its changes on the shared context _ctx and saves them with one SubmitChanges
 * call at its end.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using TaldaFen.IDAL;
using TaldaFen.Models;

namespace TaldaFen.DAL
{
    /// <summary>
    /// 综合检验报告数据操作
    /// </summary>
    public class TResult : BaseDAL, ITResult, IResult
    {
        #region 构造方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public TResult()
        {

        }
        #endregion

        #region 根据报检单ID查询综合评定信息
        /// <summary>
        /// 根据报检单ID查询综合评定信息
        /// </summary>
        /// <returns></returns>
        private TResultViewModel TResultByPlanId(Guid planId)
        {
            // Builds a report view model that is not saved, taken from the current state of plan
            // planId. Insert and Update both call it, so the plan-derived fields in a stored
            // report come from the database rather than from the binding model. A plan missing
            // from the rsview_TTestPlan view stops the whole build with CustomDataNullException.
            var plan = _ctx.rsview_TTestPlan.Where(t => t.planId == planId).FirstOrDefault();
            if (plan == null)
            {
                throw new CustomDataNullException(string.Format("(PlanId={0})", planId));
            }

            // Only the name fields are projected. A plan whose projectId has no row in
            // rsview_TProject is treated as missing data and throws, naming the project id rather
            // than the plan id.
            var projectResult = _ctx.rsview_TProject.Where(t => t.projectId == plan.projectId).Select(t => new {
                t.projectName,
                t.projectXMName,
                t.projectXMShortName
            }).FirstOrDefault();
            if (projectResult == null)
            {
                throw new CustomDataNullException(string.Format("(ProjectId={0})", plan.projectId));
            }

            // Each quota row names one test that the plan requires. The switch further down turns
            // its testQuotaCode into a record code and a design value, and may load per-point
            // readings.
            var quotaList = _ctx.rstb_TestPlanTestQuota.Where(t => t.planId == planId).Select(t => new
            {
                t.testQuotaCode,
                t.design,
                t.testNumber
            }).ToList();

            // One query fetches both companies named by jcComId and sgComId. The loop after the
            // model is built sorts their names back into jcXmComName and sgXmComName.
            var xmCompanyList = _ctx.rstb_XMCompany.Where(t => t.xmComId == plan.jcComId || t.xmComId == plan.sgComId).Select(t => new {
                t.xmComId,
                t.comTypeCode,
                t.comXMName
            }).ToList();

            // Mileages are stored as integers and divided by 1000 for display. The custom pattern
            // "#000+000.##" treats the plus sign as a literal: with flag F, a start of 12345600
            // and an end of 12400000 give "F012+345.6～F012+400", because ".##" drops the decimal
            // point when nothing follows it. Null waterContent and particleDensity become empty
            // strings, and null tester ids become Guid.Empty.
            TResultViewModel model = new TResultViewModel()
            {
                planId = planId,
                planCode = plan.planCode,
                serialNo = plan.serialNo,
                compactionMode = plan.compactionMode,
                dryDensity = plan.dryDensity,
                fillingDiameter = plan.fillingDiameter,
                fillingStyle = plan.fillingStyle,
                fillingThickness = plan.fillingThickness,
                layer = plan.layer,
                mileageFlag = plan.mileageFlag,
                startMileage = plan.startMileage,
                endMileage = plan.endMileage,
                planMileage = string.Format("{0}{1}～{0}{2}", plan.mileageFlag, (plan.startMileage / 1000d).ToString("#000+000.##"), (plan.endMileage / 1000d).ToString("#000+000.##")),
                sMaxDryDensity = plan.sMaxDryDensity,
                sMinDryDensity = plan.sMinDryDensity,
                testHeight = plan.testHeight,
                maxWaterContent = plan.waterContent == null ? "" : plan.waterContent,
                particleDensity = plan.particleDensity == null ? "" : plan.particleDensity,
                xmId = plan.xmId,
                projectId = plan.projectId,
                xmName = projectResult.projectXMName,
                projectName = projectResult.projectName,
                jcXmComId = plan.jcComId,
                sgXmComId = plan.sgComId,
                testId = plan.testId ?? Guid.Empty,
                testId2 = plan.testId2 ?? Guid.Empty,
                testName = plan.testName,
                testName2 = plan.testName2,
                testStandard = plan.testStandard
            };

            // A company id that matches neither plan id is ignored. If jcComId and sgComId are the
            // same id, the else-if fills only jcXmComName. A company missing from rstb_XMCompany
            // leaves its name field unset.
            foreach (var xmItem in xmCompanyList)
            {
                if (xmItem.xmComId == plan.jcComId)
                    model.jcXmComName = xmItem.comXMName;
                else if (xmItem.xmComId == plan.sgComId)
                    model.sgXmComName = xmItem.comXMName;
            }

            // This dictionary is shared by the per-test loaders and keyed by the formatted mileage
            // string. Readings from the K30, Evd and K tests taken at the same point and direction
            // therefore end up in one TResultData row instead of three.
            Dictionary<string, TResultData> dict = new Dictionary<string, TResultData>();

            // A new report picks up only test data that has reached TestDataFlowFlag.已复核. Data
            // already at 已编制报告 belongs to a report that was submitted, and it is read by
            // ResultByResultId instead.
            var dataFlowFlag = TestDataFlowFlag.已复核;
            foreach(var singleData in quotaList)
            {
                // A record code is the plan serialNo plus a two-letter suffix; for example, serial
                // S001 with quota K30 gives S001KS, which is also the SerialNo the loader filters
                // on. The Ev2, Dr and n quotas get only a code and a design value and add no
                // per-point rows, and any other code is skipped. A repeated quota code runs its
                // loader again, which overwrites the same keys with the same values.
                switch (singleData.testQuotaCode)
                {
                    case "K30":
                        model.ksTestCode = plan.serialNo + "KS";
                        model.ksDesign = singleData.design;
                        GetKSData(plan.serialNo + "KS", dataFlowFlag, ref dict);
                        break;
                    case "Evd":
                        model.edTestCode = plan.serialNo + "ED";
                        model.edDesign = singleData.design;
                        GetEDData(plan.serialNo + "ED", dataFlowFlag, ref dict);
                        break;
                    case "Ev2":
                        model.evTestCode = plan.serialNo + "EV";
                        model.evDesign = singleData.design;
                        break;
                    case "K":
                        model.ysTestCode = plan.serialNo + "YS";
                        model.ysDesign = singleData.design;
                        GetYSData(plan.serialNo + "YS", dataFlowFlag, ref dict);
                        break;
                    case "Dr":
                        model.xmTestCode = plan.serialNo + "XM";
                        model.xmDesign = singleData.design;
                        break;
                    case "n":
                        model.kxTestCode = plan.serialNo + "KX";
                        model.kxDesign = singleData.design;
                        break;
                }
            }

            // The list holds one entry per distinct mileage key. A point measured by only some of
            // the tests leaves the other tests' fields at their defaults.
            model.resultData = dict.Values.ToList();

            return model;
        }

        /// <summary>
        /// 获取初始综合评定地基系数数据
        /// </summary>
        /// <param name="serialNo">报检单号</param>
        /// <param name="flowFlag">数据流程状态</param>
        /// <param name="resultDict">明细数据字典集合（键：里程）</param>
        private void GetKSData(string serialNo, TestDataFlowFlag flowFlag, ref Dictionary<string, TResultData> resultDict)
        {
            string mileage = string.Empty;
            string ksReal = string.Empty;
            string ksDataId = string.Empty;

            // Loads the valid K30 readings (IsValid == 1) of record serialNo at flow state
            // flowFlag, sorted by PointMileage, and merges each one into resultDict. It writes
            // only ksDataId and ksReal, so running it before or after GetEDData and GetYSData
            // keeps their fields on shared keys intact.
            var result = _ctx.rsview_KSData.Where(t => t.SerialNo == serialNo && t.IsValid == 1 && t.flowFlag == (byte)flowFlag).OrderBy(t => t.PointMileage).Select(t => new {
                t.BasicInfoId,
                t.KdjReal,
                t.PointMileage,
                t.PointMileageFlag,
                t.Direction
            }).ToList();

            foreach(var data in result)
            {
                // The key format has to match GetEDData and GetYSData exactly, or readings at the
                // same point will not merge. For example, a stored 12345600 (12345.6 m) formats as "012+345.6",
                // with the flag in front and the direction after.
                mileage = string.Format("{0}{1}{2}", data.PointMileageFlag, (data.PointMileage / 1000d).ToString("000+000.##"), data.Direction);
                // KdjReal is divided by 1000 and formatted with the current culture's default
                // double format; for example, 190500 becomes "190.5".
                ksReal = (data.KdjReal / 1000d).ToString();
                ksDataId = data.BasicInfoId.ToString();

                // A new key creates the row. An existing key, whether from another test or from an
                // earlier K30 reading with the same point and direction, has its K30 fields
                // overwritten, so the later reading in query order wins.
                if (!resultDict.ContainsKey(mileage))
                {
                    resultDict.Add(mileage, new TResultData()
                    {
                        mileage = mileage,
                        ksDataId = ksDataId,
                        ksReal = ksReal
                    });
                }
                else
                {
                    resultDict[mileage].ksDataId = ksDataId;
                    resultDict[mileage].ksReal = ksReal;
                }
            }
        }

        /// <summary>
        /// 获取初始综合评定变形模量数据
        /// </summary>
        /// <param name="serialNo">报检单号</param>
        /// <param name="flowFlag">数据流程状态</param>
        /// <param name="resultDict">明细数据字典集合（键：里程）</param>
        private void GetEDData(string serialNo, TestDataFlowFlag flowFlag, ref Dictionary<string, TResultData> resultDict)
        {
            string mileage = string.Empty;
            string edReal = string.Empty;
            string edDataId = string.Empty;

            // Same filter, sort order and key format as GetKSData, but over rsview_EvdData, and it
            // fills only edDataId and edReal.
            var result = _ctx.rsview_EvdData.Where(t => t.SerialNo == serialNo && t.IsValid == 1 && t.flowFlag == (byte)flowFlag).OrderBy(t => t.PointMileage).Select(t => new {
                t.BasicInfoId,
                t.EvdReal,
                t.PointMileage,
                t.PointMileageFlag,
                t.Direction
            }).ToList();

            foreach (var data in result)
            {
                mileage = string.Format("{0}{1}{2}", data.PointMileageFlag, (data.PointMileage / 1000d).ToString("000+000.##"), data.Direction);
                // EvdReal is divided by 1000; for example, 45250 becomes "45.25".
                edReal = (data.EvdReal / 1000d).ToString();
                edDataId = data.BasicInfoId.ToString();

                // An existing key here comes from readings GetKSData or GetYSData already merged,
                // or from an earlier Evd reading with the same key, whose Evd fields are replaced.
                if (!resultDict.ContainsKey(mileage))
                {
                    resultDict.Add(mileage, new TResultData()
                    {
                        mileage = mileage,
                        edDataId = edDataId,
                        edReal = edReal
                    });
                }
                else
                {
                    resultDict[mileage].edReal = edReal;
                    resultDict[mileage].edDataId = edDataId;
                }
            }
        }

        /// <summary>
        /// 获取初始综合评定压实系数数据
        /// </summary>
        /// <param name="serialNo">报检单号</param>
        /// <param name="flowFlag">数据流程状态</param>
        /// <param name="resultDict">明细数据字典集合（键：里程）</param>
        private void GetYSData(string serialNo, TestDataFlowFlag flowFlag, ref Dictionary<string, TResultData> resultDict)
        {
            string mileage = string.Empty;
            string ysReal = string.Empty;
            string ysDataId = string.Empty;

            // Same filter, sort order and key format as GetKSData, but over rsview_YSData, and it
            // fills only ysDataId and ysReal.
            var result = _ctx.rsview_YSData.Where(t => t.SerialNo == serialNo && t.IsValid == 1 && t.flowFlag == (byte)flowFlag).OrderBy(t => t.PointMileage).Select(t => new {
                t.BasicInfoId,
                t.KysReal,
                t.PointMileage,
                t.PointMileageFlag,
                t.Direction
            }).ToList();

            foreach (var data in result)
            {
                mileage = string.Format("{0}{1}{2}", data.PointMileageFlag, (data.PointMileage / 1000d).ToString("000+000.##"), data.Direction);
                // KysReal is divided by 1000; for example, 953 becomes "0.953".
                ysReal = (data.KysReal / 1000d).ToString();
                ysDataId = data.BasicInfoId.ToString();

                // Only the YS fields of an existing row are touched, so K30 or Evd values already
                // merged at this point are kept.
                if (!resultDict.ContainsKey(mileage))
                {
                    resultDict.Add(mileage, new TResultData()
                    {
                        mileage = mileage,
                        ysDataId = ysDataId,
                        ysReal = ysReal
                    });
                }
                else
                {
                    resultDict[mileage].ysDataId = ysDataId;
                    resultDict[mileage].ysReal = ysReal;
                }
            }
        }
        #endregion

        #region 增删改查
        /// <summary>
        /// 综合评定分页查询
        /// </summary>
        /// <param name="param">查询条件</param>
        /// <param name="total">查询数量</param>
        /// <returns></returns>
        public List<ResultQueryViewModel> ListByPage(ResultQueryPageParam param, out int total)
        {
            // Always limited to one project. resultCode is matched exactly rather than by partial
            // search, and resultFlag filters only when the caller supplies one.
            var query = _ctx.rstb_Result.Where(t => t.projectId == param.projectId);
            if (!string.IsNullOrWhiteSpace(param.resultCode))
            {
                query = query.Where(t => t.resultCode == param.resultCode);
            }

            if (param.resultFlag.HasValue)
            {
                query = query.Where(t => t.resultFlag == param.resultFlag);
            }

            // Counts before paging, so total is the full number of matches across all pages. When
            // it is zero, the paging query is skipped and an empty list is returned.
            total = query.Count();
            List<ResultQueryViewModel> list = new List<ResultQueryViewModel>();
            if (total > 0)
            {
                // pageIndex starts at 1: pageIndex 3 with pageSize 20 skips 40 rows and takes the
                // next 20. Sorting is by resultFlag alone, so rows that share a flag come back in
                // whatever order the database returns them.
                var result = query.OrderBy(t => t.resultFlag).Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).Select(t => new
                {
                    t.resultId,
                    t.resultCode,
                    t.planCode,
                    t.startMileage,
                    t.endMileage,
                    t.resultFlag,
                    t.createName,
                    t.createTime
                }).ToList();

                foreach (var data in result)
                {
                    list.Add(new ResultQueryViewModel()
                    {
                        resultId = data.resultId,
                        resultCode = data.resultCode,
                        planCode = data.planCode,
                        startMileage = (data.startMileage / 1000d).ToString("#000+000.###"),
                        endMileage = (data.endMileage / 1000d).ToString("#000+000.###"),
                        resultFlag = (EnumResultFlag)data.resultFlag,
                        createName = data.createName,
                        createTime = data.createTime
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// 根据综合评定编号查询记录
        /// </summary>
        /// <param name="resultId">综合评定编号</param>
        /// <returns></returns>
        public TResultViewModel ResultByResultId(Guid projectId, Guid resultId)
        {
            // The header row must belong to projectId, and the detail and stamp rows must exist
            // for the same resultId. If any of the three is missing, the method throws
            // CustomDataNullException and returns no partial model.
            rstb_Result result = _ctx.rstb_Result.Where(t => t.resultId == resultId && t.projectId == projectId).FirstOrDefault();
            if (result == null)
            {
                throw new CustomDataNullException(string.Format("(ResultId={0})", resultId));
            }

            rstb_TResult detail = _ctx.rstb_TResult.Where(t => t.resultId == resultId).FirstOrDefault();
            if (detail == null)
            {
                throw new CustomDataNullException(string.Format("(ResultId={0})", resultId));
            }

            rstb_ResultStamp stamp = _ctx.rstb_ResultStamp.Where(t => t.resultId == resultId).FirstOrDefault();
            if (stamp == null)
            {
                throw new CustomDataNullException(string.Format("(ResultId={0})签章信息", resultId));
            }

            // Each signature Binary is copied out with ToArray, and a null stamp stays null.
            // planMileage is rebuilt from the stored mileages with the same pattern that
            // TResultByPlanId uses, so a saved report and a fresh snapshot display identically.
            TResultViewModel model = new TResultViewModel()
            {
                compactionMode = detail.compactionMode,
                createId = result.createId,
                createName = result.createName,
                createStamp = stamp.createStamp == null ? null : stamp.createStamp.ToArray(),
                createTime = result.createTime,
                dryDensity = detail.dryDensity,
                edDesign = detail.edDesign,
                edTestCode = detail.edTestCode,
                endMileage = result.endMileage,
                evDesign = detail.evDesign,
                evTestCode = detail.evTestCode,
                fillingDiameter = detail.fillingDiameter,
                fillingStyle = detail.fillingStyle,
                fillingThickness = detail.fillingThickness,
                jcXmComId = result.jcXmComId,
                jcXmComName = result.jcXmComName,
                ksDesign = detail.ksDesign,
                ksTestCode = detail.ksTestCode,
                kxDesign = detail.kxDesign,
                kxTestCode = detail.kxTestCode,
                layer = detail.layer,
                planMileage = string.Format("{0}{1}～{0}{2}", result.mileageFlag, (result.startMileage / 1000d).ToString("#000+000.##"), (result.endMileage / 1000d).ToString("#000+000.##")),
                mileageFlag = result.mileageFlag,
                particleDensity = detail.particleDensity,
                planCode = result.planCode,
                serialNo = result.serialNo,
                planId = result.planId,
                projectId = result.projectId,
                projectName = result.projectName,
                resultCode = result.resultCode,
                resultFlag = (EnumResultFlag)result.resultFlag,
                reviewId = result.reviewId,
                reviewName = result.reviewName,
                reviewStamp = stamp.reviewStamp == null ? null : stamp.reviewStamp.ToArray(),
                reviewTime = result.reviewTime,
                sgXmComId = result.sgXmComId,
                sgXmComName = result.sgXmComName,
                sMaxDryDensity = detail.sMaxDryDensity,
                sMinDryDensity = detail.sMinDryDensity,
                startMileage = result.startMileage,
                testHeight = detail.testHeight,
                testId = result.testId,
                testName = result.testName,
                testStamp = stamp.testStamp == null ? null : stamp.testStamp.ToArray(),
                testId2 = result.testId2 ?? Guid.Empty,
                testName2 = result.testName2,
                testStamp2 = stamp.testStamp2 == null ? null : stamp.testStamp2.ToArray(),
                testResult = result.testResult,
                testStandard = result.testStandard,
                verifyId = result.verifyId,
                verifyName = result.verifyName,
                verifyStamp = stamp.verifyStamp == null ? null : stamp.verifyStamp.ToArray(),
                verifyTime = result.verifyTime,
                maxWaterContent = detail.waterContent,
                xmDesign = detail.xmDesign,
                xmId = result.xmId,
                xmName = result.xmName,
                xmTestCode = detail.xmTestCode,
                ysDesign = detail.ysDesign,
                ysTestCode = detail.ysTestCode
            };

            // The stored record codes already carry their suffix (for example S001KS) and are
            // passed in directly as the serial filter. Only data at TestDataFlowFlag.已编制报告 is
            // read: Submit sets that state, and voiding through CommonFlow reverts it. A report
            // that has not been submitted, or has been voided, therefore shows no per-point rows.
            Dictionary<string, TResultData> dict = new Dictionary<string, TResultData>();

            // A null or empty code means the plan had no such quota when the report was built, so
            // that test is skipped. Loading in the order KS, YS, ED does not change any values,
            // because each loader writes only its own fields.
            if (!string.IsNullOrEmpty(detail.ksTestCode))
            {
                GetKSData(detail.ksTestCode, TestDataFlowFlag.已编制报告, ref dict);
            }

            if (!string.IsNullOrEmpty(detail.ysTestCode))
            {
                GetYSData(detail.ysTestCode, TestDataFlowFlag.已编制报告, ref dict);
            }

            if (!string.IsNullOrEmpty(detail.edTestCode))
            {
                GetEDData(detail.edTestCode, TestDataFlowFlag.已编制报告, ref dict);
            }

            model.resultData = dict.Values.ToList();

            return model;

        }

        /// <summary>
        /// 根据报检单号新建综合评定
        /// </summary>
        /// <param name="moduleCode">模块编号</param>
        /// <param name="model">综合评定模型</param>
        /// <returns></returns>
        public rstb_Result Insert(string moduleCode, TResultBindingModel model)
        {
            // The plan must exist in this project, and its serialNo must equal model.serialNo
            // under ordinal, case-sensitive string comparison. Otherwise the method throws
            // CustomDataNullException before anything else is read.
            var planResult = _ctx.rstb_TestPlan.Where(t => t.planId == model.planId && t.projectId == model.projectId).Select(t => t.serialNo).FirstOrDefault();
            if (string.IsNullOrEmpty(planResult) || !planResult.Equals(model.serialNo))
            {
                throw new CustomDataNullException("记录不存在");
            }

            // Only one live report is allowed per plan. Any existing row whose resultFlag is not
            // 作废 blocks a new one with CustomExistenceException, while voided reports do not.
            if (!_ctx.rstb_Result.Where(t => t.planId == model.planId && t.resultFlag != (byte)EnumResultFlag.作废).Count().Equals(0))
            {
                throw new CustomExistenceException("该检验批已经生成报告了");
            }

            // One query fetches both testers. If it returns no rows at all, tester 1 is reported
            // as missing, whichever id was actually unknown.
            var personResult = _ctx.rstb_Person.Where(t => t.personId == model.testId || t.personId == model.testId2).Select(t => new
            {
                t.personId,
                t.realName
            }).ToList();
            if (personResult.Count == 0)
            {
                throw new CustomArgumentException("检测员1不存在");
            }

            string testName = string.Empty;
            string testName2 = string.Empty;
            // If testId and testId2 name the same person, both names are filled from the same row.
            foreach(var single in personResult)
            {
                if (single.personId == model.testId)
                    testName = single.realName;

                if (single.personId == model.testId2)
                    testName2 = single.realName;
            }

            if (string.IsNullOrWhiteSpace(testName))
            {
                throw new CustomArgumentException("检测员1不存在");
            }

            // Tester 2 is optional: a null or Guid.Empty testId2 skips this check and leaves
            // testName2 as an empty string.
            if (model.testId2 != null && model.testId2 != Guid.Empty && string.IsNullOrWhiteSpace(testName2))
            {
                throw new CustomArgumentException("检测员2不存在");
            }

            // Stamps come from the rsview_PersonStamp view. A person with no row there fails the
            // same way as an unknown person, and the message says the stamp is missing or not
            // approved.
            var personStamp = _ctx.rsview_PersonStamp.Where(t => t.personId == model.testId || t.personId == model.testId2).Select(t => new
            {
                t.personId,
                t.fileData
            }).ToList();
            if (personStamp.Count == 0)
            {
                throw new CustomArgumentException("检测员1的签章信息不存在或未审核通过");
            }

            Binary testBinary = null;
            Binary testBinary2 = null;
            foreach (var single in personStamp)
            {
                if (single.personId == model.testId)
                    testBinary = single.fileData;

                if (single.personId == model.testId2)
                    testBinary2 = single.fileData;
            }

            if (null == testBinary)
            {
                throw new CustomArgumentException("检测员1的签章信息不存在或未审核通过");
            }

            if (model.testId2 != null && model.testId2 != Guid.Empty && (null == testBinary2))
            {
                throw new CustomArgumentException("检测员2的签章信息不存在或未审核通过");
            }

            // The session supplies the creator id and name, which are written both to the header
            // and to the workflow log row.
            var session = Common.SessionHelper.GetAccountSession();

            // Builds the plan snapshot and throws if the plan or its project row is missing. Its
            // header and parameter fields are copied into the new rows below, but its per-point
            // rows are not stored anywhere.
            TResultViewModel resultModel = TResultByPlanId(model.planId);
            // resultNum is the number of earlier voided reports plus one; a plan with two 作废
            // reports gets 3. Since the check above allows no live report, this works as the
            // report's sequence number within its plan.
            int resultNum = _ctx.rstb_Result.Where(t => t.planId == model.planId && t.resultFlag == (byte)EnumResultFlag.作废).Count() + 1;
            Guid resultId = Guid.NewGuid();
            // An empty or whitespace resultCode defaults to the plan serialNo, the same rule
            // Update applies before comparing.
            string resultCode = string.IsNullOrWhiteSpace(model.resultCode) ? model.serialNo : model.resultCode;

            // The new state comes from the workflow rules for this module's Add action, starting
            // from 新建. The same pair of states is written to the workflow log row below.
            int prevState = (int)EnumResultFlag.新建;
            int afterState = Common.WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Add, prevState);

            rstb_Result result = new rstb_Result()
            {
                resultId = resultId,
                createId = session.accountId,
                createName = session.accountName,
                createTime = DateTime.Now,
                endMileage = resultModel.endMileage,
                jcXmComId = resultModel.jcXmComId,
                jcXmComName = resultModel.jcXmComName,
                mileageFlag = resultModel.mileageFlag,
                planCode = resultModel.planCode,
                serialNo = resultModel.serialNo,
                resultCode = resultCode,
                planId = resultModel.planId,
                projectId = resultModel.projectId,
                projectName = resultModel.projectName,
                resultNum = resultNum,
                resultFlag = (byte)afterState,
                sgXmComId = resultModel.sgXmComId,
                sgXmComName = resultModel.sgXmComName,
                startMileage = resultModel.startMileage,
                testId = model.testId,
                testName = testName,
                testId2 = model.testId2,
                testName2 = testName2,
                testResult = model.testResult,
                testStandard = model.testStandard,
                xmId = resultModel.xmId,
                xmName = resultModel.xmName
            };
            // Nothing is written until SubmitChanges at the end, so the header, detail, stamp and
            // log rows are saved together in one LINQ to SQL submit, which runs as a single
            // transaction.
            _ctx.rstb_Result.InsertOnSubmit(result);

            rstb_TResult detail = new rstb_TResult()
            {
                resultId = resultId,
                compactionMode = resultModel.compactionMode,
                dryDensity = resultModel.dryDensity,
                edDesign = resultModel.edDesign,
                edTestCode = resultModel.edTestCode,
                evDesign = resultModel.evDesign,
                evTestCode = resultModel.evTestCode,
                fillingDiameter = resultModel.fillingDiameter,
                fillingStyle = resultModel.fillingStyle,
                fillingThickness = resultModel.fillingThickness,
                ksDesign = resultModel.ksDesign,
                ksTestCode = resultModel.ksTestCode,
                kxDesign = resultModel.kxDesign,
                kxTestCode = resultModel.kxTestCode,
                layer = resultModel.layer,
                particleDensity = resultModel.particleDensity,
                sMaxDryDensity = resultModel.sMaxDryDensity,
                sMinDryDensity = resultModel.sMinDryDensity,
                testHeight = resultModel.testHeight,
                waterContent = resultModel.maxWaterContent,
                xmDesign = resultModel.xmDesign,
                xmTestCode = resultModel.xmTestCode,
                ysDesign = resultModel.ysDesign,
                ysTestCode = resultModel.ysTestCode
            };
            _ctx.rstb_TResult.InsertOnSubmit(detail);

            // Only the tester stamps exist at creation. The create, review and verify stamps are
            // filled in later by Submit, VerifyPass and ApprovalPass.
            rstb_ResultStamp stamp = new rstb_ResultStamp()
            {
                resultId = resultId,
                testStamp = testBinary,
                testStamp2 = testBinary2
            };
            _ctx.rstb_ResultStamp.InsertOnSubmit(stamp);

            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(new rstb_sysWorkflowProcess()
            {
                ActionEventID = RsActionTag.Add,
                AssignPersonId = null,
                DataPrimaryKey = resultId.ToString(),
                DataState = afterState,
                FromState = prevState,
                OperateTime = DateTime.Now,
                OperateRemark = null,
                OperatorId = session.accountId,
                OperatorName = session.accountName,
                WorkflowCode = moduleCode
            });
            _ctx.SubmitChanges();
            // Returns the header entity just inserted, with the resultId that was generated above.
            return result;
        }

        /// <summary>
        /// 编辑综合评定
        /// </summary>
        /// <param name="moduleCode">模块编号</param>
        /// <param name="resultId">综合评定编号</param>
        /// <param name="model">编辑模型</param>
        public List<rstb_sysOperationLogDetails> Update(string moduleCode, Guid resultId, TResultBindingModel model)
        {
            // In this method, result holds the rstb_TResult parameter row and detail holds the
            // rstb_Result header row. Every comparison below depends on which of the two a field
            // belongs to.
            var result = _ctx.rstb_TResult.Where(t => t.resultId == resultId).FirstOrDefault();
            if (result == null)
            {
                throw new CustomDataNullException(string.Format("(ResultId={0})", resultId));
            }


            // The header must also belong to model.projectId, and the stamp row must exist, before
            // any field is compared.
            var detail = _ctx.rstb_Result.Where(t => t.resultId == resultId && t.projectId == model.projectId).FirstOrDefault();
            if (detail == null)
            {
                throw new CustomDataNullException(string.Format("(ResultId={0})", resultId));
            }

            var stamp = _ctx.rstb_ResultStamp.Where(t => t.resultId == resultId).FirstOrDefault();
            if (stamp == null)
            {
                throw new CustomDataNullException(string.Format("(ResultId={0})签章数据", resultId));
            }

            // Edit moves the report from its stored resultFlag to whatever state the module's
            // workflow gives for the Edit action. Both values are written to the workflow log at
            // the end.
            int prevState = detail.resultFlag;
            int afterState = Common.WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Edit, prevState);

            // A report stays bound to its plan: an edit that changes planId or serialNo is
            // refused.
            if (detail.planId != model.planId || detail.serialNo != model.serialNo)
            {
                throw new CustomArgumentException("检测报告不能更换对应报检单");
            }

            var session = Common.SessionHelper.GetAccountSession();
            // Reads the plan again, so each plan-derived field below is compared with the current
            // plan rather than with client data; model1 holds that snapshot and can throw if the
            // plan is gone.
            TResultViewModel model1 = TResultByPlanId(model.planId);
            // Each changed field adds a log entry with its before and after text and is then
            // overwritten; unchanged fields add nothing. The list is returned to the caller and is
            // not saved here.
            List<rstb_sysOperationLogDetails> logList = new List<rstb_sysOperationLogDetails>();

            string tmpResultCode = string.IsNullOrWhiteSpace(model.resultCode) ? model.serialNo : model.resultCode;

            // Compared after applying the default, so clearing resultCode on a report whose code
            // already equals the serial number logs nothing.
            if (detail.resultCode != tmpResultCode)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "resultCode",
                    fieldName = "报告编号",
                    prevValue = detail.resultCode,
                    afterValue = tmpResultCode
                });

                detail.resultCode = tmpResultCode;
            }

            // A new tester 1 must exist and must have a row in rsview_PersonStamp. Their stamp
            // replaces testStamp along with the name.
            if (detail.testId != model.testId)
            {
                string personRealName = _ctx.rstb_Person.Where(t => t.personId == model.testId).Select(t => t.realName).FirstOrDefault();
                if (string.IsNullOrWhiteSpace(personRealName))
                {
                    throw new CustomArgumentException("检测员1信息不存在");
                }

                Binary testBinary = _ctx.rsview_PersonStamp.Where(t => t.personId == model.testId).Select(t => t.fileData).FirstOrDefault();
                if (null == testBinary)
                {
                    throw new CustomArgumentException("检测员1签章信息不存在或未审核通过");
                }
                stamp.testStamp = testBinary;

                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "testName",
                    fieldName = "检测员1",
                    prevValue = detail.testName,
                    afterValue = personRealName
                });

                detail.testId = model.testId;
                detail.testName = personRealName;
            }

            // Clearing tester 2 with null or Guid.Empty logs the old name against an empty one and
            // sets testStamp2 to null. Naming a new tester 2 requires both a name and a stamp, or
            // the method throws before changing anything for tester 2.
            if (detail.testId2 != model.testId2)
            {
                Binary testBinary = null;
                string personRealName = string.Empty;
                if (model.testId2 != null && model.testId2 != Guid.Empty)
                {
                    personRealName = _ctx.rstb_Person.Where(t => t.personId == model.testId2).Select(t => t.realName).FirstOrDefault();
                    if (string.IsNullOrWhiteSpace(personRealName))
                    {
                        throw new CustomArgumentException("检测员2信息不存在");
                    }

                    testBinary = _ctx.rsview_PersonStamp.Where(t => t.personId == model.testId2).Select(t => t.fileData).FirstOrDefault();
                    if (null == testBinary)
                    {
                        throw new CustomArgumentException("检测员2签章信息不存在或未审核通过");
                    }
                }

                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "testName2",
                    fieldName = "检测员2",
                    prevValue = detail.testName2,
                    afterValue = personRealName
                });

                detail.testId2 = model.testId2;
                detail.testName2 = personRealName;
                stamp.testStamp2 = testBinary;
            }


            if (detail.testStandard != model.testStandard)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "testStandard",
                    fieldName = "检测依据",
                    prevValue = detail.testStandard,
                    afterValue = model.testStandard
                });

                detail.testStandard = model.testStandard;
            }

            if (detail.testResult != model.testResult)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "testResult",
                    fieldName = "检测结论",
                    prevValue = detail.testResult,
                    afterValue = model.testResult
                });

                detail.testResult = model.testResult;
            }

            // Mileage flag and range are taken from the plan snapshot, so they follow plan edits
            // made after the report was created.
            if (detail.mileageFlag != model1.mileageFlag)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "mileageFlag",
                    fieldName = "里程标识",
                    prevValue = detail.mileageFlag,
                    afterValue = model1.mileageFlag
                });

                detail.mileageFlag = model1.mileageFlag;
            }

            // The log text uses "000000.###" with no plus sign; for example, 12345600 is logged as
            // "012345.6".
            if (detail.startMileage != model1.startMileage)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "startMileage",
                    fieldName = "开始里程",
                    prevValue = (detail.startMileage / 1000d).ToString("000000.###"),
                    afterValue = (model1.startMileage / 1000d).ToString("000000.###")
                });

                detail.startMileage = model1.startMileage;
            }

            if (detail.endMileage != model1.endMileage)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "endMileage",
                    fieldName = "截止里程",
                    prevValue = (detail.endMileage / 1000d).ToString("000000.###"),
                    afterValue = (model1.endMileage / 1000d).ToString("000000.###")
                });

                detail.endMileage = model1.endMileage;
            }

            if (detail.projectName != model1.projectName)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "projectName",
                    fieldName = "工程名称",
                    prevValue = detail.projectName,
                    afterValue = model1.projectName
                });

                detail.projectName = model1.projectName;
            }

            // Every edit sends the report back through the workflow. The state is replaced, and
            // the review and verify signers, times and stamps are cleared, whether or not any
            // field changed. The create stamp and the tester stamps are kept.
            detail.resultFlag = (byte)afterState;
            detail.reviewId = null;
            detail.reviewName = null;
            detail.reviewTime = null;
            detail.verifyId = null;
            detail.verifyName = null;
            detail.verifyTime = null;
            stamp.reviewStamp = null;
            stamp.verifyStamp = null;

            // From here on, the rstb_TResult row is compared field by field with the plan
            // snapshot. layer, testHeight, fillingDiameter and fillingThickness are logged through
            // ToString, and the other fields are logged as they stand.
            if (result.layer != model1.layer)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "layer",
                    fieldName = "填土层数",
                    prevValue = result.layer.ToString(),
                    afterValue = model1.layer.ToString()
                });

                result.layer = model1.layer;
            }

            if (result.testHeight != model1.testHeight)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "testHeight",
                    fieldName = "填层标高",
                    prevValue = result.testHeight.ToString(),
                    afterValue = model1.testHeight.ToString()
                });

                result.testHeight = model1.testHeight;
            }

            if (result.compactionMode != model1.compactionMode)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "compactionMode",
                    fieldName = "压实方式",
                    prevValue = result.compactionMode,
                    afterValue = model1.compactionMode
                });

                result.compactionMode = model1.compactionMode;
            }

            if (result.dryDensity != model1.dryDensity)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "dryDensity",
                    fieldName = "最大干密度",
                    prevValue = result.dryDensity,
                    afterValue = model1.dryDensity
                });

                result.dryDensity = model1.dryDensity;
            }

            if (result.fillingStyle != model1.fillingStyle)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "fillingStyle",
                    fieldName = "填料类型",
                    prevValue = result.fillingStyle,
                    afterValue = model1.fillingStyle
                });

                result.fillingStyle = model1.fillingStyle;
            }

            if (result.fillingDiameter != model1.fillingDiameter)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "fillingDiameter",
                    fieldName = "填料粒径",
                    prevValue = result.fillingDiameter.ToString(),
                    afterValue = model1.fillingDiameter.ToString()
                });

                result.fillingDiameter = model1.fillingDiameter;
            }

            if (result.fillingThickness != model1.fillingThickness)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "fillingThickness",
                    fieldName = "填层厚度",
                    prevValue = result.fillingThickness.ToString(),
                    afterValue = model1.fillingThickness.ToString()
                });

                result.fillingThickness = model1.fillingThickness;
            }

            if (result.particleDensity != model1.particleDensity)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "particleDensity",
                    fieldName = "颗粒密度",
                    prevValue = result.particleDensity,
                    afterValue = model1.particleDensity
                });

                result.particleDensity = model1.particleDensity;
            }

            if (result.sMaxDryDensity != model1.sMaxDryDensity)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "sMaxDryDensity",
                    fieldName = "砂的最大干密度",
                    prevValue = result.sMaxDryDensity,
                    afterValue = model1.sMaxDryDensity
                });

                result.sMaxDryDensity = model1.sMaxDryDensity;
            }

            if (result.sMinDryDensity != model1.sMinDryDensity)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "sMinDryDensity",
                    fieldName = "砂的最小干密度",
                    prevValue = result.sMinDryDensity,
                    afterValue = model1.sMinDryDensity
                });

                result.sMinDryDensity = model1.sMinDryDensity;
            }

            // The stored waterContent is compared with model1.maxWaterContent, which
            // TResultByPlanId fills from the plan's waterContent, turning null into an empty
            // string.
            if (result.waterContent != model1.maxWaterContent)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "waterContent",
                    fieldName = "最优含水率",
                    prevValue = result.waterContent,
                    afterValue = model1.maxWaterContent
                });

                result.waterContent = model1.maxWaterContent;
            }

            // Each record code and design value follows the current quota list. A quota removed
            // from the plan since creation makes its code and design null here, and the change is
            // logged.
            if (result.xmDesign != model1.xmDesign)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "xmDesign",
                    fieldName = "相对密度规定值",
                    prevValue = result.xmDesign,
                    afterValue = model1.xmDesign
                });

                result.xmDesign = model1.xmDesign;
            }

            if (result.xmTestCode != model1.xmTestCode)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "xmTestCode",
                    fieldName = "相对密度记录编号",
                    prevValue = result.xmTestCode,
                    afterValue = model1.xmTestCode
                });

                result.xmTestCode = model1.xmTestCode;
            }

            if (result.ysDesign != model1.ysDesign)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "ysDesign",
                    fieldName = "压实系数规定值",
                    prevValue = result.ysDesign,
                    afterValue = model1.ysDesign
                });

                result.ysDesign = model1.ysDesign;
            }

            if (result.ysTestCode != model1.ysTestCode)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "ysTestCode",
                    fieldName = "压实系数记录编号",
                    prevValue = result.ysTestCode,
                    afterValue = model1.ysTestCode
                });

                result.ysTestCode = model1.ysTestCode;
            }

            if (result.ksDesign != model1.ksDesign)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "ksDesign",
                    fieldName = "地基系数规定值",
                    prevValue = result.ksDesign,
                    afterValue = model1.ksDesign
                });

                result.ksDesign = model1.ksDesign;
            }

            if (result.ksTestCode != model1.ksTestCode)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "ksTestCode",
                    fieldName = "地基系数记录编号",
                    prevValue = result.ksTestCode,
                    afterValue = model1.ksTestCode
                });

                result.ksTestCode = model1.ksTestCode;
            }

            if (result.evDesign != model1.evDesign)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "evDesign",
                    fieldName = "变形模量规定值",
                    prevValue = result.evDesign,
                    afterValue = model1.evDesign
                });

                result.evDesign = model1.evDesign;
            }

            if (result.evTestCode != model1.evTestCode)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "evTestCode",
                    fieldName = "变形模量记录编号",
                    prevValue = result.evTestCode,
                    afterValue = model1.evTestCode
                });

                result.evTestCode = model1.evTestCode;
            }

            if (result.edDesign != model1.edDesign)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "edDesign",
                    fieldName = "动态变形模量规定值",
                    prevValue = result.edDesign,
                    afterValue = model1.edDesign
                });

                result.edDesign = model1.edDesign;
            }

            if (result.edTestCode != model1.edTestCode)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "edTestCode",
                    fieldName = "动态变形模量记录编号",
                    prevValue = result.edTestCode,
                    afterValue = model1.edTestCode
                });

                result.edTestCode = model1.edTestCode;
            }

            if (result.kxDesign != model1.kxDesign)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "kxDesign",
                    fieldName = "孔隙率规定值",
                    prevValue = result.kxDesign,
                    afterValue = model1.kxDesign
                });

                result.kxDesign = model1.kxDesign;
            }

            if (result.kxTestCode != model1.kxTestCode)
            {
                logList.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "kxTestCode",
                    fieldName = "孔隙率记录编号",
                    prevValue = result.kxTestCode,
                    afterValue = model1.kxTestCode
                });

                result.kxTestCode = model1.kxTestCode;
            }

            // Logs the Edit transition with the pair of states computed above. It is saved
            // together with all field changes in the single SubmitChanges call below.
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(new rstb_sysWorkflowProcess()
            {
                ActionEventID = RsActionTag.Edit,
                AssignPersonId = null,
                DataPrimaryKey = resultId.ToString(),
                DataState = afterState,
                FromState = prevState,
                OperateTime = DateTime.Now,
                OperateRemark = null,
                OperatorId = session.accountId,
                OperatorName = session.accountName,
                WorkflowCode = moduleCode
            });

            _ctx.SubmitChanges();

            // Returns the list of changed fields, which is empty when nothing differed.
            return logList;
        }

        /// <summary>
        /// 删除综合评定
        /// </summary>
        /// <param name="moduleCode">模块编号</param>
        /// <param name="projectId">工程编号</param>
        /// <param name="resultId">综合评定编号</param>
        public void Delete(string moduleCode, Guid projectId, Guid resultId)
        {
            // The header row must exist in this project and the detail row must exist for the same
            // resultId; if either is missing, the method throws before anything is queued.
            var result = _ctx.rstb_Result.Where(t => t.resultId == resultId && t.projectId == projectId).FirstOrDefault();
            if (result == null)
            {
                throw new CustomDataNullException(string.Format("(ResultId={0})", resultId));
            }

            var detail = _ctx.rstb_TResult.Where(t => t.resultId == resultId).FirstOrDefault();
            if (detail == null)
            {
                throw new CustomDataNullException(string.Format("(ResultId={0})", resultId));
            }

            int prevState = result.resultFlag;
            int afterState = Common.WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Delete, prevState);

            // Deletes the header and detail rows, plus every workflow log row for this module
            // whose DataPrimaryKey holds this report id as text. The id is converted to a string
            // first because DataPrimaryKey is compared as a string.
            _ctx.rstb_Result.DeleteOnSubmit(result);
            _ctx.rstb_TResult.DeleteOnSubmit(detail);
            string resultKey = resultId.ToString();
            var workflowList = _ctx.rstb_sysWorkflowProcess.Where(t => t.WorkflowCode.Equals(moduleCode) && t.DataPrimaryKey.Equals(resultKey)).ToList();
            if (workflowList.Count > 0)
            {
                _ctx.rstb_sysWorkflowProcess.DeleteAllOnSubmit(workflowList);
            }
            // All deletions are saved in one SubmitChanges call.
            _ctx.SubmitChanges();
        }
        /// <summary>
        /// 查询基础信息
        /// </summary>
        /// <param name="resultId"></param>
        /// <returns></returns>
        public rstb_Result GetBaseModel(Guid resultId)
        {
            // Unlike the other readers, this one has no project filter and returns null, instead
            // of throwing, when the id is not found.
            return _ctx.rstb_Result.Where(t => t.resultId.Equals(resultId)).FirstOrDefault();
        }
        /// <summary>
        /// 查询综合评定记录的状态
        /// </summary>
        /// <param name="projectId">项目对应的编号</param>
        /// <param name="resultId">记录编号</param>
        /// <returns></returns>
        public int GetResultFlag(Guid projectId, Guid resultId)
        {
            // Projects only the flag byte. An empty array means the report is not in this project
            // and throws; otherwise the first flag is returned widened to int.
            byte[] stateArr = _ctx.rstb_Result.Where(t => t.resultId == resultId && t.projectId == projectId).Select(t => t.resultFlag).ToArray();
            if (stateArr.Length.Equals(0))
            {
                throw new CustomDataNullException(string.Format("(resultId={0})记录不存在", resultId));
            }

            return stateArr[0];
        }
        #endregion

        #region 流程相关的操作
        /// <summary>
        /// 插入/更新/删除流程操作记录
        /// </summary>
        /// <param name="model">流程的记录</param>
        private void WorkflowProcessUpsert(WorkflowProcessModel model)
        {
            // Builds a log row from the caller's model but sets OperateTime to the current local
            // time, ignoring any time in the model. It only queues an insert, and the caller's
            // SubmitChanges saves it.
            rstb_sysWorkflowProcess workflowProcess = new rstb_sysWorkflowProcess()
            {
                AssignPersonId = model.AssignPersonId,
                DataPrimaryKey = model.DataPrimaryKey,
                ActionEventID = model.ActionEventID,
                FromState = model.FromState,
                DataState = model.DataState,
                WorkflowCode = model.WorkflowCode,
                OperateRemark = model.OperateRemark,
                OperateTime = DateTime.Now,
                OperatorId = model.OperatorId,
                OperatorName = model.OperatorName
            };
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(workflowProcess);
        }
        /// <summary>
        /// 登记/修改/撤审
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int CommonFlow(WorkflowProcessModel model)
        {
            Guid resultId;
            // DataPrimaryKey must parse as a Guid; a blank or malformed key throws
            // CustomArgumentException before any query runs.
            if (string.IsNullOrWhiteSpace(model.DataPrimaryKey) || !Guid.TryParse(model.DataPrimaryKey, out resultId))
            {
                throw new CustomArgumentException("报告ID格式错误");
            }

            var result = _ctx.rstb_Result.Where(t => t.resultId == resultId).FirstOrDefault();
            if (result == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})记录不存在", resultId));
            }

            // The new state is model.DataState exactly as given; this method does no workflow
            // lookup of its own.
            result.resultFlag = (byte)model.DataState;

            // Voiding releases the report's test data. For each K30, Evd and K quota, valid
            // records currently at 已编制报告 return to 已复核, so a later Insert for the same plan can
            // pick them up again through TResultByPlanId.
            if ((byte)model.DataState == (byte)EnumResultFlag.作废)
            {
                var quotaList = _ctx.rstb_TestPlanTestQuota.Where(t => t.planId == result.planId).Select(t => new
                {
                    t.testQuotaCode,
                    t.design,
                    t.testNumber
                }).ToList();

                byte flowFlag = (byte)TestDataFlowFlag.已编制报告;

                List<Guid> idlist = new List<Guid>();
                foreach (var singleData in quotaList)
                {
                    switch (singleData.testQuotaCode)
                    {
                        case "K30":
                            // The view supplies the BasicInfoId list, and the matching rows in
                            // rstb_KSFlowData are the ones changed. idlist.Contains becomes an IN
                            // clause in the generated SQL, and an empty list matches no rows.
                            idlist = _ctx.rsview_KSData.Where(t => t.SerialNo == result.serialNo + "KS" && t.IsValid == 1 && t.flowFlag == (byte)flowFlag).Select(t => t.BasicInfoId).ToList();
                            var K30Result = _ctx.rstb_KSFlowData.Where(t => idlist.Contains(t.basicInfoId)).ToList();
                            foreach (var K30Item in K30Result)
                            {
                                K30Item.flowFlag = (byte)TestDataFlowFlag.已复核;
                            }
                            break;
                        case "Evd":
                            idlist = _ctx.rsview_EvdData.Where(t => t.SerialNo == result.serialNo + "ED" && t.IsValid == 1 && t.flowFlag == (byte)flowFlag).Select(t => t.BasicInfoId).ToList();
                            var EDResult = _ctx.rstb_EvdFlowData.Where(t => idlist.Contains(t.BasicInfoId)).ToList();
                            foreach (var EDItem in EDResult)
                            {
                                EDItem.flowFlag = (byte)TestDataFlowFlag.已复核;
                            }
                            break;
                        case "K":
                            idlist = _ctx.rsview_YSData.Where(t => t.SerialNo == result.serialNo + "YS" && t.IsValid == 1 && t.flowFlag == (byte)flowFlag).Select(t => t.BasicInfoId).ToList();
                            var YSResult = _ctx.rstb_YSFlowData.Where(t => idlist.Contains(t.BasicInfoId)).ToList();
                            foreach (var YSItem in YSResult)
                            {
                                YSItem.flowFlag = (byte)TestDataFlowFlag.已复核;
                            }
                            break;
                        // Ev2, Dr and n have no flow data to change here, and unknown codes are
                        // skipped.
                        default:
                            break;
                    }
                }
            }

            // The log row is saved together with the flag and test-data changes in one
            // SubmitChanges call.
            WorkflowProcessUpsert(model);
            _ctx.SubmitChanges();
            return model.DataState;
        }

        /// <summary>
        /// 编写报告
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Submit(WorkflowProcessModel model)
        {
            Guid resultId;
            if (string.IsNullOrWhiteSpace(model.DataPrimaryKey) || !Guid.TryParse(model.DataPrimaryKey, out resultId))
            {
                throw new CustomArgumentException("报告ID格式错误");
            }

            var result = _ctx.rstb_Result.Where(t => t.resultId == resultId).FirstOrDefault();
            if (result == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})记录不存在", resultId));
            }

            // Overwrites the creator set by Insert with the operator and the current local time,
            // so the report's author is whoever submits it.
            result.resultFlag = (byte)model.DataState;
            result.createId = model.OperatorId;
            result.createName = model.OperatorName;
            result.createTime = DateTime.Now;


            var stamp = _ctx.rstb_ResultStamp.Where(t => t.resultId == resultId).FirstOrDefault();
            if (stamp == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})记录不存在", resultId));
            }

            Person person = new Person();
            // The operator's stamp bytes are read through a new Person data object and stored as
            // createStamp, which ResultByResultId later returns as createStamp.
            byte[] stampbyteArray = person.GetPersonStamp(model.OperatorId);

            stamp.createStamp = stampbyteArray;

            var quotaList = _ctx.rstb_TestPlanTestQuota.Where(t => t.planId == result.planId).Select(t => new
            {
                t.testQuotaCode,
                t.design,
                t.testNumber
            }).ToList();

            // Mirrors the void path in CommonFlow: valid records at 已复核 move to 已编制报告, the state
            // ResultByResultId reads. After a Submit, the stored report can therefore show its
            // per-point rows.
            byte flowFlag = (byte)TestDataFlowFlag.已复核;

            List<Guid> idlist = new List<Guid>();
            foreach (var singleData in quotaList)
            {
                switch (singleData.testQuotaCode)
                {
                    case "K30":
                        // Records are found by the header serialNo plus suffix at call time, which
                        // matches the codes TResultByPlanId derives and Update copies into
                        // rstb_TResult.
                        idlist = _ctx.rsview_KSData.Where(t => t.SerialNo == result.serialNo + "KS" && t.IsValid == 1 && t.flowFlag == (byte)flowFlag).Select(t => t.BasicInfoId).ToList();
                        var K30Result = _ctx.rstb_KSFlowData.Where(t => idlist.Contains(t.basicInfoId)).ToList();
                        foreach(var K30Item in K30Result)
                        {
                            K30Item.flowFlag = (byte)TestDataFlowFlag.已编制报告;
                        }
                        break;
                    case "Evd":
                        idlist = _ctx.rsview_EvdData.Where(t => t.SerialNo == result.serialNo + "ED" && t.IsValid == 1 && t.flowFlag == (byte)flowFlag).Select(t => t.BasicInfoId).ToList();
                        var EDResult = _ctx.rstb_EvdFlowData.Where(t => idlist.Contains(t.BasicInfoId)).ToList();
                        foreach (var EDItem in EDResult)
                        {
                            EDItem.flowFlag = (byte)TestDataFlowFlag.已编制报告;
                        }
                        break;
                    case "K":
                        idlist = _ctx.rsview_YSData.Where(t => t.SerialNo == result.serialNo + "YS" && t.IsValid == 1 && t.flowFlag == (byte)flowFlag).Select(t => t.BasicInfoId).ToList();
                        var YSResult = _ctx.rstb_YSFlowData.Where(t => idlist.Contains(t.BasicInfoId)).ToList();
                        foreach (var YSItem in YSResult)
                        {
                            YSItem.flowFlag = (byte)TestDataFlowFlag.已编制报告;
                        }
                        break;
                    default:
                        break;
                }
            }

            WorkflowProcessUpsert(model);
            _ctx.SubmitChanges();
            return model.DataState;
        }

        /// <summary>
        /// 复核通过
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int VerifyPass(WorkflowProcessModel model)
        {
            Guid resultId;
            if (string.IsNullOrWhiteSpace(model.DataPrimaryKey) || !Guid.TryParse(model.DataPrimaryKey, out resultId))
            {
                throw new CustomArgumentException("报告ID格式错误");
            }

            var result = _ctx.rstb_Result.Where(t => t.resultId == resultId).FirstOrDefault();
            if (result == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})记录不存在", resultId));
            }

            // Records the operator as reviewer with the current local time, replacing any earlier
            // review. Update clears these fields again.
            result.resultFlag = (byte)model.DataState;
            result.reviewId = model.OperatorId;
            result.reviewName = model.OperatorName;
            result.reviewTime = DateTime.Now;

            var stamp = _ctx.rstb_ResultStamp.Where(t => t.resultId == resultId).FirstOrDefault();
            if (stamp == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})记录不存在", resultId));
            }
            Person person = new Person();
            byte[] personbyteArray = person.GetPersonStamp(model.OperatorId);

            // Stored as reviewStamp, which ResultByResultId returns under the same name.
            stamp.reviewStamp = personbyteArray;

            WorkflowProcessUpsert(model);
            _ctx.SubmitChanges();
            return model.DataState;
        }

        /// <summary>
        /// 批准通过
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int ApprovalPass(WorkflowProcessModel model)
        {
            Guid resultId;
            if (string.IsNullOrWhiteSpace(model.DataPrimaryKey) || !Guid.TryParse(model.DataPrimaryKey, out resultId))
            {
                throw new CustomArgumentException("报告ID格式错误");
            }

            var result = _ctx.rstb_Result.Where(t => t.resultId == resultId).FirstOrDefault();
            if (result == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})记录不存在", resultId));
            }

            // Fills the verify fields (verifyId, verifyName, verifyTime) with the operator and the
            // current local time, and sets the state to model.DataState unchanged.
            result.resultFlag = (byte)model.DataState;
            result.verifyId = model.OperatorId;
            result.verifyName = model.OperatorName;
            result.verifyTime = DateTime.Now;

            var stamp = _ctx.rstb_ResultStamp.Where(t => t.resultId == resultId).FirstOrDefault();
            if (stamp == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})记录不存在", resultId));
            }
            Person person = new Person();
            byte[] personbyteArray = person.GetPersonStamp(model.OperatorId);

            // Stored as verifyStamp. Like the other stamp writes, it is saved only by the
            // SubmitChanges call that follows the log row.
            stamp.verifyStamp = personbyteArray;

            WorkflowProcessUpsert(model);
            _ctx.SubmitChanges();
            return model.DataState;
        }
        #endregion
    }
}

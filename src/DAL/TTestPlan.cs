/*
 * Reads and writes inspection plan records. Each plan is made of a main rstb_TestPlan row, an
 * rstb_TTestPlan row under the same planId that holds fill and compaction details, and any number
 * of rstb_TestPlanTestQuota rows. Initialize gathers lookup data for a form. ListByPage,
 * InfoByPlanId and InfoBySerialNo read through the rsview_TTestPlan view and turn stored mileages
 * into display strings. Insert, Update and Delete queue their changes on the shared _ctx and write
 * them with one SubmitChanges call at the end. Insert and Update ask WorkflowHelper for the next
 * state and log the transition in rstb_sysWorkflowProcess, while Delete uses WorkflowHelper only
 * to decide whether deletion is allowed.
 */
using TaldaFen.Common;
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.DAL
{
    /// <summary>
    /// 综合抽检-报检单模块
    /// </summary>
    public class TTestPlan : BaseDAL, ITTestPlan
    {
        #region - Fields -

        /// <summary>
        /// Construction type code that scopes this class. Initialize filters quota modes by it,
        /// Insert accepts only a project that carries it, and every new plan row is stamped with
        /// it.
        /// </summary>
        private static readonly string buildTypeCode = "T";

        #endregion

        #region - ITTestPlan Members -

        /// <summary>
        /// 按工程ID加载初始化数据
        /// </summary>
        /// <param name="xmId">项目工程ID</param>
        /// <param name="projectId">工程ID</param>
        /// <returns></returns>
        public Dictionary<string, object> Initialize(Guid xmId, Guid projectId)
        {
            // The result holds three entries under fixed keys. Each value is already a
            // materialized list or cached dictionary, so nothing is read from the database after
            // the method returns.
            Dictionary<string, object> data = new Dictionary<string, object>();

            //试验检测配额
            #region

            var testquotaQuery = _ctx.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == xmId && t.BuildTypeCode == buildTypeCode);
            // Only quota modes of this project group and construction type are returned, ordered
            // by quota name. ToList runs the query here.
            var testquotaList = testquotaQuery.Select(t => new { t.TestQuotaCode, t.TestQuotaName, t.TestModeCode, t.TestModeName, t.design }).OrderBy(t => t.TestQuotaName).ToList();
            data.Add("testquota", testquotaList);

            #endregion

            //工点
            #region

            var xmProjectComQuery = _ctx.rsview_XMProjectCom.Where(t => t.xmId == xmId && t.projectId == projectId);
            // Participating units of the project, in the order the view returns them.
            var xmProjectComList = xmProjectComQuery.Select(t => new { t.xmComId, t.comTypeCode, t.comXMName }).ToList();
            data.Add("comlist", xmProjectComList);

            #endregion

            //桩位
            #region

            var positionDict = CacheHelper.GetAppDict(AppDictType.K30Position);
            // Pile positions come from the application dictionary cache, not from a query in this
            // method.
            data.Add("position", positionDict);

            #endregion

            return data;
        }

        /// <summary>
        /// 分页加载数据Model
        /// </summary>
        /// <param name="model"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<TTestPlanQueryViewModel> ListByPage(TestPlanQueryParamModel model, out int total)
        {
            // Stays empty and is returned as is when the filtered count is 0.
            List<TTestPlanQueryViewModel> data = new List<TTestPlanQueryViewModel>();

            // The session is read once and is used only for the permission filter below.
            var sessionInfo = SessionHelper.GetAccountSession();

            // Every list is scoped to one project group and one project before any optional filter
            // is added.
            var query = _ctx.rsview_TTestPlan.Where(t => t.xmId == model.xmId && t.projectId == model.projectId);
            if (!string.IsNullOrWhiteSpace(model.planCode))
            {
                // A single search term matches a substring of either the plan code or the internal
                // serial number. For example, "0007" finds a plan whose serial number ends in
                // 0007.
                query = query.Where(t => t.planCode.Contains(model.planCode) || t.serialNo.Contains(model.planCode));
            }
            if (model.planFlag != null)
            {
                // planFlag is nullable here; the cast to byte matches the stored column type.
                query = query.Where(t => t.planFlag == (byte)model.planFlag);
            }
            //校验登陆账号权限
            if (sessionInfo.isLimit)
            {
                // The status filter applies only to limited accounts. For the 施工 type the
                // always-true predicate leaves the query unchanged, so every status stays visible.
                if (sessionInfo.comType == ComTypeTag.施工)
                {
                    query = query.Where(t => true);
                }
                else if (sessionInfo.comType == ComTypeTag.监理)
                {
                    // 监理 accounts see every plan except voided and draft ones.
                    query = query.Where(t => t.planFlag != (byte)EnumPlanFlag.作废 && t.planFlag != (byte)EnumPlanFlag.草稿);
                }
                else if (sessionInfo.comType == ComTypeTag.检测)
                {
                    // 检测 accounts see only plans that are approved, accepted or rejected at
                    // acceptance.
                    query = query.Where(t => t.planFlag == (byte)EnumPlanFlag.审核通过 || t.planFlag == (byte)EnumPlanFlag.受理通过 || t.planFlag == (byte)EnumPlanFlag.受理驳回);
                }
                else
                {
                    // Any other unit type gets an always-false predicate, so total becomes 0 and
                    // an empty list is returned.
                    query = query.Where(t => false);
                }
            }

            //数据量
            total = query.Count();

            // total is counted on the fully filtered query before paging, so it is the number of
            // all matches and not the size of this page. Paging is skipped when nothing matches.
            if (total > 0)
            {
                //分页加载数据
                var pageQuery = query.OrderBy(t => t.startMileage).Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize);
                // pageIndex is 1-based and rows are ordered by start mileage. With pageSize 20 and
                // pageIndex 3, 40 rows are skipped and rows 41 to 60 are taken. Only the listed
                // columns are fetched.
                var resultList = pageQuery.Select(t => new { t.planId, t.testWay, t.planCode, t.serialNo, t.mileageFlag, t.startMileage, t.endMileage, t.constructionDate, t.position, t.layer, t.planFlag, t.createName, t.createTime }).ToList();

                foreach (var item in resultList)
                {
                    // The stored mileage is divided by 1000 and formatted with a literal plus sign
                    // inside six integer digits, with the mileage flag before both ends. For
                    // example, 12345 becomes 12.345 and formats as "000+012.345". Trailing
                    // fractional zeros are dropped, so 12000 gives "000+012".
                    string mileage = string.Format("{0}{1}-{0}{2}", item.mileageFlag, (item.startMileage / 1000d).ToString("#000+000.###"), (item.endMileage / 1000d).ToString("#000+000.###"));
                    TTestPlanQueryViewModel ml = new TTestPlanQueryViewModel();
                    ml.planId = item.planId;//报检单ID
                    ml.testWay = item.testWay;//报检单类型
                    ml.planCode = item.planCode;//报检单编号
                    ml.serialNo = item.serialNo;//内部编号
                    ml.mileage = mileage;//检测里程
                    // The date is turned into a plain text string here, so callers receive no time
                    // part.
                    ml.constructionDate = item.constructionDate.ToString("yyyy-MM-dd");//施工日期
                    ml.position = item.position;//施工部位
                    ml.layer = item.layer;//层数
                    // The stored byte is cast back to the plan status enum.
                    ml.planFlag = (EnumPlanFlag)item.planFlag;//状态
                    ml.createName = item.createName;//创建人
                    ml.createTime = item.createTime;//创建时间
                    data.Add(ml);
                }
            }

            return data;
        }

        /// <summary>
        /// 根据报检单ID获取相应的对象
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        public TTestPlanViewModel InfoByPlanId(Guid projectId, Guid planId)
        {
            // Both IDs are required. An empty Guid is rejected with ArgumentNullException before
            // any query runs.
            if (projectId == Guid.Empty) throw new ArgumentNullException("工程ID");
            if (planId == Guid.Empty) throw new ArgumentNullException("报检单ID");

            // The plan is filtered by project as well as by plan ID, so a plan that belongs to
            // another project is reported as missing.
            var planObj = _ctx.rsview_TTestPlan.Where(t => t.planId == planId && t.projectId == projectId).FirstOrDefault();
            if (planObj == null)
            {
                throw new CustomDataNullException("projectId,planId");
            }

            //数据加载--项目名称
            var projectObj = _ctx.rsview_TProject.Where(t => t.projectId == projectId).Select(t => new { t.projectName, t.projectXMName }).FirstOrDefault();
            // The project row must also exist, because its names fill the view model.
            if (projectObj == null)
            {
                throw new CustomDataNullException("projectId");
            }

            // Mileages are divided by 1000f and dates are formatted as yyyy-MM-dd. The three unit
            // names start as empty strings and are filled from rstb_XMCompany below.
            TTestPlanViewModel data = new TTestPlanViewModel()
            {
                xmName = projectObj.projectXMName,
                testWay = planObj.testWay,//报检单类型
                projectName = projectObj.projectName,//工程名称
                serialNo = planObj.serialNo,//内部编号
                planCode = planObj.planCode,//报检单编号
                mileageFlag = planObj.mileageFlag,//里程标识
                startMileage = planObj.startMileage / 1000f,//起始里程
                endMileage = planObj.endMileage / 1000f,//截止里程
                position = planObj.position,//施工部位
                layer = planObj.layer,//当前填土层数
                totalLayer = planObj.totalLayer,//总填土层数
                testHeight = planObj.testHeight,//填层标高
                fillingStyle = planObj.fillingStyle,//填料名称
                fillingDiameter = planObj.fillingDiameter,//填料最大粒径
                fillingThickness = planObj.fillingThickness,//填层厚度
                particleDensity = planObj.particleDensity,//颗粒密度
                waterContent = planObj.waterContent,//最优含水率
                dryDensity = planObj.dryDensity,//最大干密度
                sMaxDryDensity = planObj.sMaxDryDensity,//砂的最大干密度
                sMinDryDensity = planObj.sMinDryDensity,//砂的最小干密度
                compactionMode = planObj.compactionMode,//压实方式
                compactionNum = planObj.compactionNum,//压实遍数
                compactionDescription = planObj.compactionDescription,//压实状态描述
                constructionDate = planObj.constructionDate.ToString("yyyy-MM-dd"),//施工日期
                planFlag = (EnumPlanFlag)planObj.planFlag,//状态
                planRemark = planObj.planRemark,//备注说明
                createName = planObj.createName,//创建人
                createDate = planObj.createTime.ToString("yyyy-MM-dd"),//报检日期
                acceptName = planObj.acceptName,//接受签章
                acceptTime = planObj.acceptTime,//接受日期
                jcComId = planObj.jcComId,//检测单位ID
                jcComName = "",//检测单位名称
                jlComId = planObj.jlComId,//监理单位ID
                jlComName = "",//监理单位名称
                sgComId = planObj.sgComId,//施工单位ID
                sgComName = "",//施工单位名称
                verifyName = planObj.verifyName,//批准人
                verifyTime = planObj.verifyTime//批准日期
            };
            // The display string is built from the start and end mileage of the view model, which
            // are already in metres, so they are not divided again (as in ListByPage).
            data.mileage = string.Format("{0}{1}-{0}{2}", data.mileageFlag, ((double)data.startMileage).ToString("#000+000.###"), ((double)data.endMileage).ToString("#000+000.###"));// `起始里程`+连接符+`截止里程`
            //加载检测配额数据
            var testquotaList = _ctx.rstb_TestPlanTestQuota.Where(t => t.planId == planId).Select(t => new TestPlanTestQuotaViewModel { planTestId = t.planTestId, testQuotaCode = t.testQuotaCode, testQuotaName = t.testQuotaName, testModeCode = t.TestModeCode, testModeName = t.TestModeName, serialNo = planObj.serialNo + t.TestModeCode, design = t.design, testNumber = t.testNumber }).OrderBy(t => t.testQuotaName).ToList();
            // Each quota gets a serialNo made of the plan's serial number with TestModeCode
            // appended directly, with no separator. Quotas are ordered by quota name.
            data.testQuota = testquotaList;//试验检测配额
            //加载参建单位
            var xmProjectComList = _ctx.rstb_XMCompany.Where(t => t.xmComId == data.jcComId || t.xmComId == data.jlComId || t.xmComId == data.sgComId).Select(t => new { t.xmComId, t.comTypeCode, t.comXMName }).ToList();
            // Units are fetched by the three stored unit IDs. A name is assigned by the unit's
            // comTypeCode, not by which ID matched it. A type with no matching row keeps its empty
            // name, and if two rows share a type the later one wins.
            foreach (var item in xmProjectComList)
            {
                if (item.comTypeCode == ComTypeTag.检测) data.jcComName = item.comXMName;
                if (item.comTypeCode == ComTypeTag.监理) data.jlComName = item.comXMName;
                if (item.comTypeCode == ComTypeTag.施工) data.sgComName = item.comXMName;
            }
            return data;
        }

        /// <summary>
        /// 根据内部编号号获取相应的对象
        /// </summary>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public TTestPlanLiteViewModel InfoBySerialNo(string serialNo)
        {
            // The lookup uses the serial number alone, without a project filter, and takes the
            // first match. No match throws CustomDataNullException.
            var data = _ctx.rsview_TTestPlan.Where(t => t.serialNo == serialNo).FirstOrDefault();
            if (data == null)
            {
                throw new CustomDataNullException("serialNo");
            }

            // This lighter model carries projectId so the caller can tell which project the plan
            // belongs to. Mileages are divided by 1000f, as in InfoByPlanId.
            TTestPlanLiteViewModel model = new TTestPlanLiteViewModel()
            {
                projectId = data.projectId,//工程ID
                testWay = data.testWay,//报检单类型
                planCode = data.planCode,//报检单编号
                mileageFlag = data.mileageFlag,//里程标识
                startMileage = data.startMileage / 1000f,//起始里程
                endMileage = data.endMileage / 1000f,//截止里程
                position = data.position,//施工部位
                layer = data.layer,//当前填土层数
                totalLayer = data.totalLayer,//总填土层数
                testHeight = data.testHeight,//填层标高
                fillingStyle = data.fillingStyle,//填料名称
                fillingDiameter = data.fillingDiameter,//填料最大粒径
                fillingThickness = data.fillingThickness,//填层厚度
                particleDensity = data.particleDensity,//颗粒密度
                waterContent = data.waterContent,//最优含水率
                dryDensity = data.dryDensity,//最大干密度
                sMaxDryDensity = data.sMaxDryDensity,//砂的最大干密度
                sMinDryDensity = data.sMinDryDensity,//砂的最小干密度
                compactionMode = data.compactionMode,//压实方式
                compactionNum = data.compactionNum,//压实遍数
                compactionDescription = data.compactionDescription,//压实状态描述
                constructionDate = data.constructionDate.ToString("yyyy-MM-dd")//施工日期
            };
            // The display string is built from the already divided values in the same format as
            // the other readers.
            model.mileage = string.Format("{0}{1}-{0}{2}", model.mileageFlag, ((double)model.startMileage).ToString("#000+000.###"), ((double)model.endMileage).ToString("#000+000.###"));// `起始里程`+连接符+`截止里程`
            //加载检测配额数据
            var testquotaList = _ctx.rstb_TestPlanTestQuota.Where(t => t.planId == data.planId).Select(t => new TestPlanTestQuotaViewModel { planTestId = t.planTestId, testQuotaCode = t.testQuotaCode, testQuotaName = t.testQuotaName, testModeCode = t.TestModeCode, testModeName = t.TestModeName, serialNo = serialNo + t.TestModeCode, design = t.design, testNumber = t.testNumber }).OrderBy(t => t.testQuotaName).ToList();
            // Quota serial numbers are built from the argument, which equals the plan's stored
            // serialNo because the lookup matched it exactly.
            model.testQuota = testquotaList;//试验检测配额
            return model;
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="moduleCode"></param>
        /// <param name="xmId"></param>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public Guid Insert(string moduleCode, Guid xmId, Guid projectId, TTestPlanBindingModel model)
        {
            #region 数据校验

            // TryParse overwrites the initial value. A date that cannot be parsed in the current
            // culture throws CustomArgumentException before any database access.
            DateTime createDate = DateTime.Now;
            if (!DateTime.TryParse(model.createDate, out createDate))
            {
                throw new CustomArgumentException("createDate");
            }
            DateTime constructionDate = DateTime.Now;
            if (!DateTime.TryParse(model.constructionDate, out constructionDate))
            {
                throw new CustomArgumentException("constructionDate");
            }

            #endregion

            #region 加载实体

            // The project must belong to xmId and carry this class's construction type. Only its
            // code, used in the serial number, and its mileage flag are read.
            var projectObj = _ctx.rstb_Project.Where(t => t.xmId == xmId && t.projectId == projectId && t.buildTypeCode == buildTypeCode).Select(t => new { t.projectCode, t.projectLCFlag }).FirstOrDefault();
            if (projectObj == null)
            {
                throw new CustomDataNullException("projectId");
            }
            // These unit rows supply the three unit IDs stamped on the plan below.
            var comlist = _ctx.rsview_XMProjectCom.Where(t => t.xmId == xmId && t.projectId == projectId).Select(t => new { t.xmComId, t.comTypeCode }).ToList();
            // A project with no participating units cannot receive a plan.
            if (comlist.Count == 0)
            {
                throw new CustomDataNullException("projectId,comlist");
            }
            // Counts rows whose type is 施工, 检测 or 监理; rows of any other type are ignored.
            int compCount = 0;
            foreach (var item in comlist)
            {
                if (item.comTypeCode == ComTypeTag.施工)
                {
                    compCount++;
                }
                else if (item.comTypeCode == ComTypeTag.检测)
                {
                    compCount++;
                }
                else if (item.comTypeCode == ComTypeTag.监理)
                {
                    compCount++;
                }
            }
            // The plan needs exactly one unit of each of the three types. Two 施工 rows and one 监理
            // row give a count of 3 but only 2 distinct types, so they fail. One of each plus a
            // second 检测 gives a count of 4 and also fails.
            if (compCount != 3 || comlist.Where(t => t.comTypeCode == ComTypeTag.施工 || t.comTypeCode == ComTypeTag.检测 || t.comTypeCode == ComTypeTag.监理).Select(t => t.comTypeCode).Distinct().Count() != 3)
            {
                throw new CustomException("请完善当前工程的参建单位(施工/监理/检测)信息");
            }

            #endregion

            //计算流水号
            int serialNum = _ctx.rstb_TestPlan.Where(t => t.projectId == projectId).OrderByDescending(t => t.planNum).Select(t => t.planNum).FirstOrDefault();
            // The next number is the project's highest planNum plus one. When the project has no
            // plans, FirstOrDefault yields 0, so the first plan gets 1.
            serialNum++;
            // The serial number is the project code followed by the number padded to four digits.
            // For example, planNum 7 gives the project code plus "0007". From 10000 on the number
            // simply grows longer.
            string serialNo = string.Format("{0}{1}", projectObj.projectCode, serialNum.ToString("0000"));
            //计算报检单
            string planCode = string.Empty;
            // An empty plan code falls back to the generated serial number.
            if (string.IsNullOrEmpty(model.planCode))
            {
                planCode = serialNo;
            }
            else
            {
                // A supplied plan code must be unique across all plans, not only within this
                // project.
                int count = _ctx.rstb_TestPlan.Where(t => t.planCode == model.planCode).Count();
                if (count > 0)
                {
                    throw new CustomExistenceException("planCode");
                }
                planCode = model.planCode;
            }

            //报检单数据
            Guid planId = Guid.NewGuid();
            var sessionInfo = SessionHelper.GetAccountSession();
            // A new plan starts from state 0. The stored status is whatever WorkflowHelper returns
            // for the Add action from that state, narrowed to a byte.
            int planFlag = 0;
            int nextState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Add, planFlag);
            // The unit IDs start as Guid.Empty and are set by the loop below. testTarget uses the
            // same mileage format as the readers, but with float division and no leading optional
            // digit. Start and end mileage are stored undivided.
            rstb_TestPlan testPlanEntity = new rstb_TestPlan()
            {
                planId = planId,//报检单ID
                xmId = xmId,//项目工程ID 项目工程ID
                testWay = model.testWay,//报检单类型
                projectId = projectId,//工程ID
                buildTypeCode = buildTypeCode,//施工类型 施工类型代码
                planNum = serialNum,//流水号
                serialNo = serialNo,//内部编号
                planCode = planCode,//报检单编号
                mileageFlag = projectObj.projectLCFlag,//里程标识
                startMileage = model.startMileage,//起始里程
                endMileage = model.endMileage,//截止里程
                testTarget = string.Format("{0}{1}-{0}{2}", projectObj.projectLCFlag, (model.startMileage / 1000f).ToString("000+000.###"), (model.endMileage / 1000f).ToString("000+000.###")),//检测对象
                planFlag = (byte)nextState,//状态
                planRemark = model.planRemark,//备注说明
                jcComId = Guid.Empty,//检测单位ID
                jlComId = Guid.Empty,//监理单位ID
                sgComId = Guid.Empty,//施工单位ID
                createId = sessionInfo.accountId,//创建人ID
                createName = sessionInfo.accountName,//创建人
                createTime = createDate//创建时间
            };
            //参建单位
            foreach (var item in comlist)
            {
                // Because of the check above, each of the three unit IDs is set exactly once here.
                if (item.comTypeCode == ComTypeTag.施工)
                    testPlanEntity.sgComId = item.xmComId;
                if (item.comTypeCode == ComTypeTag.检测)
                    testPlanEntity.jcComId = item.xmComId;
                if (item.comTypeCode == ComTypeTag.监理)
                    testPlanEntity.jlComId = item.xmComId;
            }
            // The insert is only queued on the context. Nothing reaches the database until
            // SubmitChanges at the end.
            _ctx.rstb_TestPlan.InsertOnSubmit(testPlanEntity);

            //报检单综合抽检数据附加表
            rstb_TTestPlan ttestPlanEntity = new rstb_TTestPlan()
            {
                planId = planId,//报检单ID
                constructionDate = constructionDate,//施工日期
                compactionDescription = model.compactionDescription,//压实状态描述
                compactionMode = model.compactionMode,//压实方式
                compactionNum = model.compactionNum,//压实遍数,
                dryDensity = model.dryDensity,//最大干密度
                fillingDiameter = model.fillingDiameter,//填料最大粒径
                fillingStyle = model.fillingStyle,//填料名称
                fillingThickness = model.fillingThickness,//填层厚度
                layer = model.layer,//当前填土层数
                particleDensity = model.particleDensity,//颗粒密度
                position = model.position,//施工部位
                sMaxDryDensity = model.sMaxDryDensity,//砂的最大干密度
                sMinDryDensity = model.sMinDryDensity,//砂的最小干密度
                testHeight = model.testHeight,//填层标高
                totalLayer = model.totalLayer,//总填土层数
                waterContent = model.waterContent,//最优含水率
            };
            // The detail row uses the same planId as the main plan row, so each plan has one
            // detail row.
            _ctx.rstb_TTestPlan.InsertOnSubmit(ttestPlanEntity);

            //加载检测配额数据
            var testQuotaDict = CacheHelper.GetAppDict(AppDictType.TestQuota);
            // Both dictionaries come from the application cache and are used to check the codes
            // and to supply display names.
            var testModeDict = CacheHelper.GetAppDict(AppDictType.TestMode);
            List<rstb_TestPlanTestQuota> ml = new List<rstb_TestPlanTestQuota>();
            // Every quota code and mode code must exist in the cached dictionaries, otherwise
            // CustomArgumentException names the bad code. Names are taken from the dictionaries,
            // not from the input, and design is trimmed. Each quota row gets a fresh planTestId.
            foreach (TestPlanTestQuotaBindingModel tq in model.testQuota)
            {
                if (!testQuotaDict.ContainsKey(tq.testQuotaCode))
                {
                    throw new CustomArgumentException(string.Format("testQuotaCode={0}", tq.testQuotaCode));
                }
                if (!testModeDict.ContainsKey(tq.testModeCode))
                {
                    throw new CustomArgumentException(string.Format("testModeCode={0}", tq.testModeCode));
                }
                ml.Add(new rstb_TestPlanTestQuota()
                {
                    planTestId = Guid.NewGuid(),//报检单检测配额ID
                    planId = planId,//报检单ID
                    testQuotaCode = tq.testQuotaCode,//检测项目代码
                    testQuotaName = testQuotaDict[tq.testQuotaCode],//检测项目名称
                    TestModeCode = tq.testModeCode,//检测方式代码
                    TestModeName = testModeDict[tq.testModeCode],//检测方式名称
                    design = tq.design.Trim(),//检测设计配额值
                    testNumber = tq.testNumber//检测数量
                });
            }
            // An empty quota list queues no rows; the plan is still saved.
            if (ml.Count > 0)
            {
                _ctx.rstb_TestPlanTestQuota.InsertAllOnSubmit(ml);
            }

            //WorkflowHelper
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(new rstb_sysWorkflowProcess()
            {
                ActionEventID = RsActionTag.Add,
                AssignPersonId = null,
                DataPrimaryKey = planId.ToString(),
                DataState = nextState,
                FromState = planFlag,
                OperateTime = DateTime.Now,
                OperateRemark = null,
                OperatorId = sessionInfo.accountId,
                OperatorName = sessionInfo.accountName,
                WorkflowCode = moduleCode,
            });

            // One SubmitChanges writes the plan, its detail row, its quotas and the workflow
            // record together.
            _ctx.SubmitChanges();

            return planId;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="moduleCode"></param>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<rstb_sysOperationLogDetails> Update(string moduleCode, Guid projectId, Guid planId, TTestPlanBindingModel model)
        {
            #region 数据校验

            // Dates are checked first, as in Insert, so bad input fails before any row is loaded.
            DateTime createDate = DateTime.Now;
            if (!DateTime.TryParse(model.createDate, out createDate))
            {
                throw new CustomArgumentException("createDate");
            }
            DateTime constructionDate = DateTime.Now;
            if (!DateTime.TryParse(model.constructionDate, out constructionDate))
            {
                throw new CustomArgumentException("constructionDate");
            }

            #endregion
            //工程ID/报检单ID
            rstb_TestPlan planObj = _ctx.rstb_TestPlan.Where(t => t.planId == planId && t.projectId == projectId).FirstOrDefault();
            // The plan must belong to projectId, otherwise it is treated as missing.
            if (planObj == null)
            {
                throw new CustomDataNullException("projectId,planId");
            }

            //数据加载
            var tTestPlanObj = _ctx.rstb_TTestPlan.Where(t => t.planId == planId).FirstOrDefault();
            // A plan without its detail row cannot be updated.
            if (tTestPlanObj == null)
            {
                throw new CustomDataNullException("planId");
            }

            // The session supplies the operator recorded in the workflow row.
            var sessionInfo = SessionHelper.GetAccountSession();

            //操作记录
            List<rstb_sysOperationLogDetails> detailList = new List<rstb_sysOperationLogDetails>();

            #region 报检单数据比较

            // The new mileages are copied once and compared against the stored values below.
            int startMileage = model.startMileage;
            int endMileage = model.endMileage;

            //加载数据
            byte planPreFlag = planObj.planFlag;
            // The next state is computed from the current status before any field changes. The old
            // status is kept in planPreFlag so the workflow row can record the transition.
            int nextState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Edit, planPreFlag);
            planObj.planFlag = (byte)nextState;

            //类型
            if (planObj.planCode != model.planCode)
            {
                // The uniqueness check skips this plan itself, so saving the unchanged code never
                // fails.
                if (_ctx.rstb_TestPlan.Any(t => t.planCode == model.planCode && t.planId != planId))
                {
                    throw new CustomExistenceException("planCode");
                }
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "planCode", fieldName = "报检单编号", prevValue = planObj.planCode, afterValue = model.planCode });
                planObj.planCode = model.planCode;
            }
            // Each changed field follows the same pattern: a log entry with the old and new text
            // is added, then the entity is updated. Unchanged fields produce no entry.
            if (planObj.testWay != model.testWay)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "testWay", fieldName = "报检单类型", prevValue = planObj.testWay.ToString(), afterValue = model.testWay.ToString() });
                planObj.testWay = model.testWay;
            }
            //里程
            bool mileageChanged = planObj.startMileage != startMileage || planObj.endMileage != endMileage;
            // mileageChanged is captured before the assignments below, because after them the
            // stored and new values would compare equal and testTarget would never be rebuilt.
            if (planObj.startMileage != startMileage)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "startMileage", fieldName = "起始里程", prevValue = planObj.startMileage.ToString(), afterValue = startMileage.ToString() });
                planObj.startMileage = startMileage;
            }
            if (planObj.endMileage != endMileage)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "endMileage", fieldName = "截止里程", prevValue = planObj.endMileage.ToString(), afterValue = endMileage.ToString() });
                planObj.endMileage = endMileage;
            }
            if (mileageChanged)
            {
                // testTarget is rebuilt with the plan's stored mileage flag, not the project's
                // current flag.
                planObj.testTarget = string.Format("{0}{1}-{0}{2}", planObj.mileageFlag, (model.startMileage / 1000f).ToString("000+000.###"), (model.endMileage / 1000f).ToString("000+000.###"));
            }
            if (planObj.planRemark != model.planRemark)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "planRemark", fieldName = "备注说明", prevValue = planObj.planRemark, afterValue = model.planRemark });
                planObj.planRemark = model.planRemark;
            }
            string createTime = planObj.createTime.ToString("yyyy-MM-dd");
            // The comparison is between yyyy-MM-dd text and the raw input string. A value that
            // parses to the same day but is written differently counts as a change, and the stored
            // time of day is replaced by the parsed value.
            if (createTime != model.createDate)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "createDate", fieldName = "报检日期", prevValue = createTime, afterValue = model.createDate });
                planObj.createTime = createDate;
            }
            string dbconstructionDate = tTestPlanObj.constructionDate.ToString("yyyy-MM-dd");
            // The construction date is compared the same way, as text against the stored date
            // formatted yyyy-MM-dd.
            if (dbconstructionDate != model.constructionDate)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "constructionDate", fieldName = "施工日期", prevValue = dbconstructionDate, afterValue = model.constructionDate });
                tTestPlanObj.constructionDate = constructionDate;
            }
            if (tTestPlanObj.compactionDescription != model.compactionDescription)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "compactionDescription", fieldName = "压实状态描述", prevValue = tTestPlanObj.compactionDescription, afterValue = model.compactionDescription });
                tTestPlanObj.compactionDescription = model.compactionDescription;
            }
            if (tTestPlanObj.compactionMode != model.compactionMode)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "compactionMode", fieldName = "压实方式", prevValue = tTestPlanObj.compactionMode, afterValue = model.compactionMode });
                tTestPlanObj.compactionMode = model.compactionMode;
            }
            if (tTestPlanObj.compactionNum != model.compactionNum)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "compactionNum", fieldName = "压实遍数", prevValue = tTestPlanObj.compactionNum.ToString(), afterValue = model.compactionNum.ToString() });
                tTestPlanObj.compactionNum = model.compactionNum;
            }
            if (tTestPlanObj.dryDensity != model.dryDensity)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "dryDensity", fieldName = "最大干密度", prevValue = tTestPlanObj.dryDensity, afterValue = model.dryDensity });
                tTestPlanObj.dryDensity = model.dryDensity;
            }
            if (tTestPlanObj.fillingStyle != model.fillingStyle)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "fillingStyle", fieldName = "填料名称", prevValue = tTestPlanObj.fillingStyle, afterValue = model.fillingStyle });
                tTestPlanObj.fillingStyle = model.fillingStyle;
            }
            // Decimal fields are compared as text rounded to three places, so differences below
            // that are ignored. For example, 1.2344 and 1.2341 both give "1.234", so nothing is
            // logged or stored.
            if (tTestPlanObj.fillingDiameter.ToString("F3") != model.fillingDiameter.ToString("F3"))
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "fillingDiameter", fieldName = "填料最大粒径", prevValue = tTestPlanObj.fillingDiameter.ToString(), afterValue = model.fillingDiameter.ToString() });
                tTestPlanObj.fillingDiameter = model.fillingDiameter;
            }
            if (tTestPlanObj.fillingThickness.ToString("F3") != model.fillingThickness.ToString("F3"))
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "fillingThickness", fieldName = "填层厚度", prevValue = tTestPlanObj.fillingThickness.ToString(), afterValue = model.fillingThickness.ToString() });
                tTestPlanObj.fillingThickness = model.fillingThickness;
            }
            if (tTestPlanObj.layer != model.layer)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "layer", fieldName = "当前填土层数", prevValue = tTestPlanObj.layer.ToString(), afterValue = model.layer.ToString() });
                tTestPlanObj.layer = model.layer;
            }
            if (tTestPlanObj.totalLayer != model.totalLayer)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "totalLayer", fieldName = "总填土层数", prevValue = tTestPlanObj.totalLayer.ToString(), afterValue = model.totalLayer.ToString() });
                tTestPlanObj.totalLayer = model.totalLayer;
            }
            if (tTestPlanObj.position != model.position)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "position", fieldName = "施工部位", prevValue = tTestPlanObj.position, afterValue = model.position });
                tTestPlanObj.position = model.position;
            }
            // Fill level height uses the same three-place text comparison, so the stored value
            // keeps its extra digits when only those digits differ.
            if (tTestPlanObj.testHeight.ToString("F3") != model.testHeight.ToString("F3"))
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "testHeight", fieldName = "填层标高", prevValue = tTestPlanObj.testHeight.ToString(), afterValue = model.testHeight.ToString() });
                tTestPlanObj.testHeight = model.testHeight;
            }
            // These density and water fields are compared and logged as plain strings.
            if (tTestPlanObj.particleDensity != model.particleDensity)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "particleDensity", fieldName = "颗粒密度", prevValue = tTestPlanObj.particleDensity, afterValue = model.particleDensity });
                tTestPlanObj.particleDensity = model.particleDensity;
            }
            if (tTestPlanObj.sMaxDryDensity != model.sMaxDryDensity)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "sMaxDryDensity", fieldName = "砂的最大干密度", prevValue = tTestPlanObj.sMaxDryDensity, afterValue = model.sMaxDryDensity });
                tTestPlanObj.sMaxDryDensity = model.sMaxDryDensity;
            }
            if (tTestPlanObj.sMinDryDensity != model.sMinDryDensity)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "sMinDryDensity", fieldName = "砂的最小干密度", prevValue = tTestPlanObj.sMinDryDensity, afterValue = model.sMinDryDensity });
                tTestPlanObj.sMinDryDensity = model.sMinDryDensity;
            }
            if (tTestPlanObj.waterContent != model.waterContent)
            {
                detailList.Add(new rstb_sysOperationLogDetails { fieldKey = "waterContent", fieldName = "最优含水率", prevValue = tTestPlanObj.waterContent, afterValue = model.waterContent });
                tTestPlanObj.waterContent = model.waterContent;
            }

            #endregion

            #region 检测配额数据处理

            // Quotas are replaced as a whole: all existing rows are queued for deletion and the
            // submitted list is reinserted with new planTestIds. These changes are not added to
            // the returned change log.
            var testPlanQuotaList = _ctx.rstb_TestPlanTestQuota.Where(t => t.planId == planId).ToList();
            //先移除
            _ctx.rstb_TestPlanTestQuota.DeleteAllOnSubmit(testPlanQuotaList);
            //加载检测配额数据
            var testQuotaDict = CacheHelper.GetAppDict(AppDictType.TestQuota);
            var testModeDict = CacheHelper.GetAppDict(AppDictType.TestMode);
            List<rstb_TestPlanTestQuota> ml = new List<rstb_TestPlanTestQuota>();
            foreach (TestPlanTestQuotaBindingModel tq in model.testQuota)
            {
                if (!testQuotaDict.ContainsKey(tq.testQuotaCode))
                {
                    throw new CustomArgumentException(string.Format("testQuotaCode={0}", tq.testQuotaCode));
                }
                if (!testModeDict.ContainsKey(tq.testModeCode))
                {
                    throw new CustomArgumentException(string.Format("testModeCode={0}", tq.testModeCode));
                }
                ml.Add(new rstb_TestPlanTestQuota()
                {
                    planTestId = Guid.NewGuid(),//报检单检测配额ID
                    planId = planId,//报检单ID
                    testQuotaCode = tq.testQuotaCode,//检测项目代码
                    testQuotaName = testQuotaDict[tq.testQuotaCode],//检测项目名称
                    TestModeCode = tq.testModeCode,//检测方式代码
                    TestModeName = testModeDict[tq.testModeCode],//检测方式名称
                    design = tq.design.Trim(),//检测设计配额值
                    testNumber = tq.testNumber//检测数量
                });
            }
            // Submitting an empty quota list leaves the plan with no quotas.
            if (ml.Count > 0)
            {
                _ctx.rstb_TestPlanTestQuota.InsertAllOnSubmit(ml);
            }

            #endregion

            //WorkflowHelper
            _ctx.rstb_sysWorkflowProcess.InsertOnSubmit(new rstb_sysWorkflowProcess()
            {
                ActionEventID = RsActionTag.Edit,
                AssignPersonId = null,
                DataPrimaryKey = planId.ToString(),
                DataState = nextState,
                FromState = planPreFlag,
                OperateTime = DateTime.Now,
                OperateRemark = null,
                OperatorId = sessionInfo.accountId,
                OperatorName = sessionInfo.accountName,
                WorkflowCode = moduleCode,
            });

            // The field updates, the quota replacement and the workflow record are all written by
            // this one call.
            _ctx.SubmitChanges();

            // Only field-level changes are returned. The list is empty when no field changed, even
            // though the state transition and the quota replacement are still saved.
            return detailList;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="moduleCode"></param>
        /// <param name="projectId"></param>
        /// <param name="planId"></param>
        public void Delete(string moduleCode, Guid projectId, Guid planId)
        {
            //工程ID/报检单ID
            rstb_TestPlan planObj = _ctx.rstb_TestPlan.Where(t => t.planId == planId && t.projectId == projectId).FirstOrDefault();
            // The plan must belong to projectId.
            if (planObj == null)
            {
                throw new CustomDataNullException("projectId,planId");
            }

            //报检单ID
            var ttestPlanObj = _ctx.rstb_TTestPlan.Where(t => t.planId == planId).FirstOrDefault();
            // The detail row must exist, because it is deleted along with the plan.
            if (ttestPlanObj == null)
            {
                throw new CustomDataNullException("planId");
            }
            //验证当前状态
            int stateTag = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Delete, planObj.planFlag);
            // For the Delete action, a result of -1 is the only one that permits deletion. Any
            // other value rejects it with CustomException.
            if (stateTag != -1)
            {
                throw new CustomException("报检单当前状态无法删除");
            }

            //加载配额数据
            var testPlanQuotaList = _ctx.rstb_TestPlanTestQuota.Where(t => t.planId == planId).ToList();
            // Quota rows are queued for deletion first, then the detail row, then the main plan
            // row.
            _ctx.rstb_TestPlanTestQuota.DeleteAllOnSubmit(testPlanQuotaList);

            //执行删除操作
            _ctx.rstb_TTestPlan.DeleteOnSubmit(ttestPlanObj);
            _ctx.rstb_TestPlan.DeleteOnSubmit(planObj);

            // All three deletions are written by this one call.
            _ctx.SubmitChanges();
        }

        #endregion
    }
}

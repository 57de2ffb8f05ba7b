/*
 * Serves the HTTP API for test result reports under api/v1/TResult. It covers paging, viewing a
 * draft report built from a test plan or a saved report, create, update, delete, a chain of
 * workflow transitions, PDF download and log queries. Almost every action first checks the
 * caller's module permission for the project, then hands data work to a TResult instance or
 * queries RailwayDbDataContext directly, then writes an operation log. Each workflow action reads
 * the stored report with GetBaseModel, asks WorkflowHelper for the next state from that stored
 * flag, and sends both states in a WorkflowProcessModel. The static moduleCode serves as
 * permission module, workflow definition code and log module.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using System.Linq.Expressions;
using System.Data;

using iTextSharp.text;
using iTextSharp.text.pdf;
using TaldaFen.Models;
using TaldaFen.DAL;
using TaldaFen.Common;

namespace TaldaFen.Controllers.Result
{
    /// <summary>
    /// 记录模块
    /// </summary>
    [RoutePrefix("api/v1/TResult")]
    public class TResultController: BaseApiController
    {
        #region 模块基础数据
        /// <summary>
        /// Shared key for the whole controller. It is passed to every permission check, sent as
        /// WorkflowCode in every transition, and used as the module code in operation logs and as
        /// the prefix of error labels such as "TResult.Initialize". Changing it changes all of
        /// these at once.
        /// </summary>
        private static readonly string moduleCode = "TResult";
        /// <summary>
        /// Table name written into operation logs only. The controller's own queries name their
        /// tables directly through RailwayDbDataContext, so this value does not change what is read
        /// or written.
        /// </summary>
        private static readonly string tableName = "rstb_Result";
        #endregion

        /// <summary>
        /// 模块首页初始化
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            // Any exception, including one from the permission lookup, is caught and returned
            // through Ok as a SystemError labelled "TResult.Initialize". The HTTP status is then
            // 200, so callers must inspect the body rather than the status code.
            try
            {
                //模块权限
                List<string> a = AccountHandle.ModuleHandle(projectId, moduleCode);

                // Browse is the gate for the module page; without it no tag list is returned at
                // all. With it, the full list of permission tags the caller holds goes back
                // unchanged.
                if(a.Contains(RsTag.Browse) == false)
                {
                    //模块浏览是否有权限
                    return Ok(ResponseHelper.NoAuthority());
                }
                
                //返回
                Dictionary<string, object> data = new Dictionary<string, object>
                {
                    { "action", a }
                };

                // The data object has a single key, "action". The tags arrive in whatever order
                // ModuleHandle returned them.
                return Ok(ResponseHelper.OkData(data));
            }
            catch (Exception ex)
            {

                return Ok(ResponseHelper.SystemError(string.Format("{0}.{1}", moduleCode, "Initialize"), ex.Message));
            }
            
        }

        /// <summary>
        /// 分页查询，返回tab-grid绑定数据
        /// </summary>
        /// <param name="param">分页查询参数模型</param>
        /// <returns>tab-grid绑定数据</returns>
        [HttpGet]
        [Route("{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<ResultQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]ResultQueryPageParam param)
        {
            // Guard against an unbound parameter object. It runs outside the try and before
            // ModelState validation, so it yields a real 400 status, unlike the 200-wrapped errors
            // further down.
            if (param == null)
            {
                return BadRequest("缺少输入参数");
            }

            // Validation attributes on ResultQueryPageParam are enforced here. A failure returns
            // 400 with the model errors, still before any permission check or database access.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Permission and query failures inside this block come back as HTTP 200 with a
            // SystemError body labelled "TResult.ListByPage".
            try
            {
                //模块权限
                if (AccountHandle.ValidationModuleHandle(param.projectId, moduleCode, RsTag.Browse) == false)
                {
                    // Same 200-with-NoAuthority reply as Initialize, but here a single tag is
                    // checked instead of reading the whole tag list.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // Filled by the out parameter of TResult.ListByPage, then passed as the first
                // argument of returnOkListModel together with pageSize and pageIndex.
                int dataCount = 0;
                //业务逻辑
                TResult t = new TResult();
                // Filtering, sorting and paging all happen inside TResult.ListByPage; this action
                // only adds the paging metadata around the returned rows.
                List<ResultQueryViewModel> resultList = t.ListByPage(param, out dataCount);

                // Rebuilds the optional filters as a query string so the paging URL carries them.
                // The first parameter gets '?' and later ones '&'. Example: resultCode "R01" and
                // resultFlag 2 give "?resultCode=R01&resultFlag=2"; resultFlag alone gives
                // "?resultFlag=2"; no filters leave the string empty.
                string param_str = string.Empty;
                // Blank or whitespace-only codes count as no filter and are left out.
                if (!string.IsNullOrWhiteSpace(param.resultCode))
                {
                    param_str += string.Format("{0}resultCode={1}", (param_str.Length > 0)?"&":"?", param.resultCode);
                }
                
                // resultFlag is nullable; only a supplied value is appended, and it is formatted
                // as its underlying value.
                if (param.resultFlag.HasValue)
                {
                    param_str += string.Format("{0}resultFlag={1}", (param_str.Length > 0) ? "&" : "?", param.resultFlag);
                }

                // Only projectId is filled in here. The literal {0}/{1} added next stay as
                // placeholders in the same positions as pageSize and pageIndex in this action's
                // route, for example
                // "/api/v1/TResult/<projectId>/{0}/{1}/ListByPage?resultFlag=2".
                string url = string.Format("/api/v1/TResult/{0}/",param.projectId);
                url += "{0}/{1}/ListByPage" + param_str;
                // The total count, page size, page index, URL template and the rows of the current
                // page are handed together to the list model that the response wraps.
                returnOkListModel<List<ResultQueryViewModel>> result = new returnOkListModel<List<ResultQueryViewModel>>(dataCount, param.pageSize, param.pageIndex, url, resultList);
                return Ok(ResponseHelper<List<ResultQueryViewModel>>.OkListData(result));
            }
            catch (Exception ex)
            {

                // Any exception, including one raised while building the response model, is
                // reported under this label with ex.Message as the only detail.
                return Ok(ResponseHelper.SystemError(string.Format("{0}.{1}", moduleCode, "ListByPage"), ex.Message));
            }
            
        }
        
        /// <summary>
        /// 浏览报告
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="planCode">planCode从路由获取</param>
        /// <returns>实体模型</returns>
        [HttpGet]
        [Route("{projectId}/{planCode}/ResultByPlanCode")]
        [ResponseType(typeof(returnOkModel<TResultViewModel>))]
        public IHttpActionResult TResultByPlanCode([FromUri]Guid projectId, [FromUri]string planCode)
        {
            // The using block sits inside the try. Database failures and the generic exception
            // thrown by TResultByPlanId both become a SystemError body labelled
            // "TResult.TResultByPlanCode".
            try
            {
                //模块权限
                if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View) == false)
                {
                    // Viewing a single report needs View, a separate tag from the Browse the list
                    // needs. Missing it gives 200 with NoAuthority rather than the exception
                    // thrown by the other single-record actions.
                    return Ok(ResponseHelper.NoAuthority());
                }

                // A new data context is opened for this request and disposed when the block exits,
                // including on the early NotFound and error returns.
                using (RailwayDbDataContext dc = new RailwayDbDataContext())
                {
                    // The route value is matched against either planCode or serialNo of a plan in
                    // this project, so the endpoint accepts both identifiers. Only the plan id and
                    // its flag are fetched. If the two fields could match different plans,
                    // FirstOrDefault takes whichever row the database returns first.
                    var temp = dc.rstb_TestPlan.Where(t => t.projectId == projectId && (t.planCode == planCode || t.serialNo == planCode)).Select(t=>new { planId = t.planId, planFlag = t.planFlag }).FirstOrDefault();

                    // An unknown code in this project gives a plain 404 with no response envelope.
                    if (temp == null)
                    {
                        return NotFound();
                    }
                    // A report can only be drafted from a plan whose flag equals
                    // RsFlowStateTag.报检单.受理_完成. Any other state returns an operation-failed body
                    // with HTTP 200.
                    if (temp.planFlag != RsFlowStateTag.报检单.受理_完成)
                    {
                        return Ok(ResponseHelper.Error(ResponseCode.CodeEnum.操作失败, "报检单未受理"));
                    }

                    // Builds the draft report from current plan and test data. A null result means
                    // the plan view row or its project row was not found, and it also maps to 404.
                    TResultViewModel a = TResultByPlanId(temp.planId);
                    if (a == null)
                    {
                        return NotFound();
                    }

                    return Ok(ResponseHelper<TResultViewModel>.OkData(a));
                }
            }
            catch (Exception ex)
            {
                return Ok(ResponseHelper.SystemError(string.Format("{0}.{1}", moduleCode, "TResultByPlanCode"), ex.Message));
            }
        }

        /// <summary>
        /// Assembles a draft report for a plan from current data rather than from a saved report.
        /// Plan fields come from rsview_TTestPlan, names from rsview_TProject and rstb_XMCompany,
        /// required tests from rstb_TestPlanTestQuota, and measured rows from the KS, Evd and YS
        /// data views. Rows measured at the same point by different tests are merged into one
        /// resultData entry keyed by the formatted mileage. Returns null when the plan or its
        /// project is missing. Any exception is replaced by a new Exception with the message
        /// 浏览报告失败, without the original attached.
        /// </summary>
        private TResultViewModel TResultByPlanId(Guid planId)
        {
            try
            {
                // The session account is read once. Its comCode limits every measured-data query
                // below to rows of the caller's company, so two users of different companies can
                // see different data for the same plan.
                AccountSession user = SessionHelper.GetAccountSession();
                using (RailwayDbDataContext dc = new RailwayDbDataContext())
                {
                    //计划
                    rsview_TTestPlan plan = dc.rsview_TTestPlan.Where(t => t.planId == planId).FirstOrDefault();
                    if (plan == null)
                    {
                        // Null here makes TResultByPlanCode answer 404, even though the lighter
                        // plan query there did find a row.
                        return null;
                    }

                    //工程
                    var project = dc.rsview_TProject.Where(t => t.projectId == plan.projectId)
                        .Select(t => new
                        {
                            projectName = t.projectName,
                            projectXMName = t.projectXMName,
                            projectXMShortName = t.projectXMShortName
                        }).FirstOrDefault();
                    if (project == null)
                    {
                        // A plan whose project row is missing in rsview_TProject is treated the
                        // same as a missing plan.
                        return null;
                    }

                    //单位编码
                    var comlist = dc.rstb_XMCompany.Where(t => t.xmComId == plan.jcComId || t.xmComId == plan.sgComId)
                        .Select(t => new {
                            xmComId = t.xmComId,
                            comTypeCode = t.comTypeCode,
                            comXMName = t.comXMName
                        }).ToList();

                    //检查项目
                    var quota = dc.rstb_TestPlanTestQuota.Where(t => t.planId == planId)
                        .Select(t => new {
                            testQuotaCode = t.testQuotaCode,
                            design = t.design,
                            testNumber = t.testNumber
                        }).ToList();

                    // planMileage example: mileageFlag "DK", startMileage 1234567 and endMileage
                    // 1235000 become 1234.567 and 1235 after dividing by 1000. With the format
                    // "#000+000.##" these print as "001+234.57" and "001+235", giving
                    // "DK001+234.57～DK001+235". A null waterContent or particleDensity becomes an
                    // empty string.
                    TResultViewModel a = new TResultViewModel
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
                        maxWaterContent = (plan.waterContent == null)?"":plan.waterContent,
                        particleDensity = (plan.particleDensity == null)? "":plan.particleDensity,
                        xmId = plan.xmId,
                        projectId = plan.projectId,
                        xmName = project.projectXMName,
                        projectName = project.projectName,
                        jcXmComId = plan.jcComId,
                        sgXmComId = plan.sgComId,
                    };
                    // Each company row is matched back to its role by id. If jcComId and sgComId
                    // are the same id, the else-if fills only jcXmComName. A role with no matching
                    // company row keeps a null name.
                    foreach (var com in comlist)
                    {
                        if(com.xmComId == plan.jcComId)
                            a.jcXmComName = com.comXMName;
                        else if (com.xmComId == plan.sgComId)
                           a.sgXmComName = com.comXMName;
                    }

                    // The first 11 characters of the plan serial number are the prefix for every
                    // displayed test code below. A serial shorter than 11 characters makes
                    // Substring throw ArgumentOutOfRangeException, which surfaces as the generic
                    // 浏览报告失败 exception.
                    string code = plan.serialNo.Substring(0, 11);// 编码中截取，
                    // Keyed by the formatted point mileage (flag, station and direction). The K30,
                    // Evd and K branches all write into it, so one entry collects the ks, ed and
                    // ys values measured at the same point.
                    Dictionary<string, TResultData> diclist = new Dictionary<string, TResultData>();//数据列表

                    // Scratch values shared by the branch loops; they are overwritten for every
                    // data row.
                    string mileageStr = string.Empty;
                    string realStr = string.Empty;
                    string id = string.Empty;
                    // One pass per required test of the plan. Only K30, Evd and K load measured
                    // data. Ev2, Dr and n set just their test code and design value, and any other
                    // code is ignored. A quota listed twice runs its branch twice, resetting the
                    // same fields and re-merging the same rows.
                    foreach (var quo in quota)
                    {
                        switch (quo.testQuotaCode)
                        {
                            case "K30":  // 地基系数Ks
                                // Measured rows are looked up by the full plan serial number plus
                                // the test tag, not by the 11-character prefix used for the
                                // displayed code. Only rows with IsValid 1, flow state 试验员.录入_保存
                                // and the caller's company count, and they are ordered by
                                // PointMileage.
                                a.ksTestCode = code + TestModeCodeTag.KS;
                                a.ksDesign = quo.design;
                                //数据
                                var list_k30 = dc.rsview_KSData
                                    .Where(t => t.SerialNo == plan.serialNo + TestModeCodeTag.KS && t.IsValid == 1 && t.flowFlag == RsFlowStateTag.试验员.录入_保存 && t.ComCode == user.comCode)
                                    .OrderBy(t => t.PointMileage)
                                    .Select(t => new
                                    {
                                        BasicInfoId = t.BasicInfoId,
                                        KdjReal = t.KdjReal,
                                        PointMileage = t.PointMileage,
                                        PointMileageFlag = t.PointMileageFlag,
                                        Direction = t.Direction
                                    }).ToList();

                                foreach (var data in list_k30)
                                {
                                    // Key example: PointMileageFlag "DK", PointMileage 1234567 and
                                    // Direction "L" give "DK001+234.57L". Two rows of one test at
                                    // the same point and direction produce the same key.
                                    mileageStr =string.Format("{0}{1}{2}", data.PointMileageFlag, (data.PointMileage / 1000d).ToString("000+000.##"), data.Direction);
                                    // The stored value is divided by 1000 for display, so 190500
                                    // becomes "190.5". ToString uses the current culture's decimal
                                    // separator.
                                    realStr = ((double)data.KdjReal / 1000).ToString();
                                    id = data.BasicInfoId.ToString();
                                    // New point: the row is created with only the K30 fields, and
                                    // continue skips the update below.
                                    if (diclist.ContainsKey(mileageStr) == false)
                                    {
                                        diclist.Add(mileageStr
                                            , new TResultData {
                                                mileage = mileageStr,
                                                ksDataId = id,
                                                ksReal = realStr
                                            });
                                        continue;
                                    }
                                    // Existing point: the K30 fields are overwritten. For
                                    // duplicate keys the last row in mileage order wins, while
                                    // fields set by other tests stay untouched.
                                    diclist[mileageStr].ksDataId = id;
                                    diclist[mileageStr].ksReal = realStr;
                                }

                                break;
                            // Same merge pattern as K30, run against rsview_EvdData. It fills
                            // edDataId and edReal, with EvdReal also divided by 1000.
                            case "Evd":  // 地基承载力系数Ed
                                a.edTestCode = code + "ED";
                                a.edDesign = quo.design;
                                //数据
                                var list_ev2 = dc.rsview_EvdData
                                    .Where(t => t.SerialNo == plan.serialNo + TestModeCodeTag.ED && t.IsValid == 1 && t.flowFlag == RsFlowStateTag.试验员.录入_保存 && t.ComCode == user.comCode)
                                    .OrderBy(t => t.PointMileage)
                                    .Select(t => new
                                    {
                                        BasicInfoId = t.BasicInfoId,
                                        EvdReal = t.EvdReal,
                                        PointMileage = t.PointMileage,
                                        PointMileageFlag = t.PointMileageFlag,
                                        Direction = t.Direction
                                    }).ToList();

                                // Rows come in mileage order, so for a repeated key the last one
                                // wins here, as in the K30 loop.
                                foreach (var data in list_ev2)
                                {
                                    mileageStr = string.Format("{0}{1}{2}", data.PointMileageFlag, (data.PointMileage / 1000d).ToString("000+000.##"), data.Direction);
                                    realStr = ((double)data.EvdReal / 1000).ToString();
                                    id = data.BasicInfoId.ToString();
                                    // A point already added by the K30 branch gains its ed fields
                                    // here, so one row can carry both ks and ed values.
                                    if (diclist.ContainsKey(mileageStr) == false)
                                    {
                                        diclist.Add(mileageStr
                                            , new TResultData
                                            {
                                                mileage = mileageStr,
                                                edDataId = id,
                                                edReal = realStr
                                            });
                                        continue;
                                    }
                                    diclist[mileageStr].edReal = realStr;
                                    diclist[mileageStr].edDataId = id;
                                }
                                break;
                            // Ev2 records only its test code and design. This method puts no Ev2
                            // measurements into resultData.
                            case "Ev2":  // 地基承载力系数Ev2
                                a.evTestCode = code + "EV";
                                a.evDesign = quo.design;
                                break;
                            // Compaction coefficient: same pattern against rsview_YSData, filling
                            // ysDataId and ysReal from KysReal divided by 1000.
                            case "K":  // 压实系数K
                                a.ysTestCode = code + "YS";
                                a.ysDesign = quo.design;
                                //数据
                                var list_k = dc.rsview_YSData
                                    .Where(t => t.SerialNo == plan.serialNo + TestModeCodeTag.YS && t.IsValid == 1 && t.flowFlag == RsFlowStateTag.试验员.录入_保存 && t.ComCode == user.comCode)
                                    .OrderBy(t => t.PointMileage)
                                    .Select(t => new
                                    {
                                        BasicInfoId = t.BasicInfoId,
                                        KysReal = t.KysReal,
                                        PointMileage = t.PointMileage,
                                        PointMileageFlag = t.PointMileageFlag,
                                        Direction = t.Direction
                                    }).ToList();

                                foreach (var data in list_k)
                                {
                                    mileageStr = string.Format("{0}{1}{2}", data.PointMileageFlag, (data.PointMileage / 1000d).ToString("000+000.##"), data.Direction);
                                    realStr = ((double)data.KysReal / 1000).ToString();
                                    id = data.BasicInfoId.ToString();
                                    if (diclist.ContainsKey(mileageStr) == false)
                                    {
                                        diclist.Add(mileageStr
                                            , new TResultData
                                            {
                                                mileage = mileageStr,
                                                ysDataId = id,
                                                ysReal = realStr
                                            });
                                        continue;
                                    }
                                    diclist[mileageStr].ysDataId = id;
                                    diclist[mileageStr].ysReal = realStr;
                                }

                                break;
                            // Dr and n are handled like Ev2: test code and design only, no
                            // measured rows.
                            case "Dr":  // 相对密度Dr
                                a.xmTestCode = code+"XM";
                                a.xmDesign = quo.design;
                                break;
                            case "n":  // 空隙率n
                                a.kxTestCode = code + "KX";
                                a.kxDesign = quo.design;
                                break;
                            // Quota codes other than the six listed are skipped without any error.
                            default:
                                break;
                        }
                    }

                    // The list is not sorted here; its order is whatever the Dictionary
                    // enumeration yields.
                    a.resultData = diclist.Values.ToList();

                    return a;
                }
                
            }
            catch (Exception)
            {
                // Every failure, whether from the database, the session or Substring, becomes a
                // plain Exception with the message 浏览报告失败. TResultByPlanCode catches it and
                // reports that message.
                throw new Exception("浏览报告失败");
            }
        }

        /// <summary>
        /// 浏览报告
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">id从路由获取</param>
        /// <returns>实体模型</returns>
        [HttpGet]
        [Route("{projectId}/{resultId}")]
        [ResponseType(typeof(returnOkModel<TResultViewModel>))]
        public IHttpActionResult TResultByResultId([FromUri]Guid projectId, [FromUri]Guid resultId)
        {
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View) == false)
            {
                // Unlike the try-based actions, a missing View permission throws
                // CustomAuthorityException. No try/catch here turns it, or any data error, into a
                // response body.
                throw new CustomAuthorityException(RsTag.View);
            }

            //业务逻辑
            TResult t = new TResult();
            // Loads the saved report through TResult.ResultByResultId, not through this
            // controller's private method of the same name. Whatever it returns is wrapped in an
            // OK body without a null check.
            TResultViewModel m = t.ResultByResultId(projectId, resultId);

            return Ok(ResponseHelper<TResultViewModel>.OkData(m));
            
        }

        /// <summary>
        /// Rebuilds a saved report from stored rows. The header and workflow people come from
        /// rstb_Result, which must belong to projectId; test settings come from rstb_TResult,
        /// signature stamps from rstb_ResultStamp, and measured values from the KS, YS and Evd
        /// result-data tables. If any of the three single rows is missing it returns null rather
        /// than a partial model. Unlike TResultByPlanId it reads no live test data and applies no
        /// company filter. PdfDoc uses it.
        /// </summary>
        private TResultViewModel ResultByResultId(Guid projectId, Guid resultId)
        {
            using (RailwayDbDataContext dc = new RailwayDbDataContext())
            {
                // Filtering on projectId as well means a resultId belonging to another project
                // yields null.
                rstb_Result r = dc.rstb_Result.Where(t => t.resultId == resultId && t.projectId == projectId).FirstOrDefault();
                if (r == null)
                {
                    return null;
                }

                rstb_TResult d = dc.rstb_TResult.Where(t => t.resultId == resultId).FirstOrDefault();
                if (d == null)
                {
                    return null;
                }

                // A report with no stamp row counts as not found, even though each stamp column
                // may itself be null.
                rstb_ResultStamp stamp = dc.rstb_ResultStamp.Where(t => t.resultId == resultId).FirstOrDefault();
                if (stamp == null)
                {
                    return null;
                }

                // Binary stamp columns are copied to byte arrays, keeping null as null, and a null
                // testId2 becomes Guid.Empty. resultFlag is cast straight to EnumResultFlag, so an
                // unknown stored number still yields an enum value, just one with no name.
                TResultViewModel m = new TResultViewModel
                {
                    compactionMode = d.compactionMode,
                    createId = r.createId,
                    createName = r.createName,
                    createStamp = stamp.createStamp == null ? null : stamp.createStamp.ToArray(),
                    createTime = r.createTime,
                    dryDensity = d.dryDensity,
                    edDesign = d.edDesign,
                    edTestCode = d.edTestCode,
                    endMileage = r.endMileage,
                    evDesign = d.evDesign,
                    evTestCode = d.evTestCode,
                    fillingDiameter = d.fillingDiameter,
                    fillingStyle = d.fillingStyle,
                    fillingThickness = d.fillingThickness,
                    jcXmComId = r.jcXmComId,
                    jcXmComName = r.jcXmComName,
                    ksDesign = d.ksDesign,
                    ksTestCode = d.ksTestCode,
                    kxDesign = d.kxDesign,
                    kxTestCode = d.kxTestCode,
                    layer = d.layer,
                    planMileage = string.Format("{0}{1}～{0}{2}", r.mileageFlag, (r.startMileage / 1000d).ToString("#000+000.##"), (r.endMileage / 1000d).ToString("#000+000.##")),
                    mileageFlag = r.mileageFlag,
                    particleDensity = d.particleDensity,
                    planCode = r.planCode,
                    serialNo = r.serialNo,
                    planId = r.planId,
                    projectId = r.projectId,
                    projectName = r.projectName,
                    resultCode = r.resultCode,
                    resultFlag = (EnumResultFlag)r.resultFlag,
                    reviewId = r.reviewId,
                    reviewName = r.reviewName,
                    reviewStamp = stamp.reviewStamp == null ? null : stamp.reviewStamp.ToArray(),
                    reviewTime = r.reviewTime,
                    sgXmComId = r.sgXmComId,
                    sgXmComName = r.sgXmComName,
                    sMaxDryDensity = d.sMaxDryDensity,
                    sMinDryDensity = d.sMinDryDensity,
                    startMileage = r.startMileage,
                    testHeight = d.testHeight,
                    testId = r.testId,
                    testName = r.testName,
                    testStamp = stamp.testStamp == null ? null : stamp.testStamp.ToArray(),
                    testId2 = r.testId2 == null ? Guid.Empty : (Guid)r.testId2,
                    testName2 = r.testName2,
                    testStamp2 = stamp.testStamp2 == null ? null : stamp.testStamp2.ToArray(),
                    testResult = r.testResult,
                    testStandard = r.testStandard,
                    verifyId = r.verifyId,
                    verifyName = r.verifyName,
                    verifyStamp = stamp.verifyStamp == null ? null : stamp.verifyStamp.ToArray(),
                    verifyTime = r.verifyTime,
                    maxWaterContent = d.waterContent,
                    xmDesign = d.xmDesign,
                    xmId = r.xmId,
                    xmName = r.xmName,
                    xmTestCode = d.xmTestCode,
                    ysDesign = d.ysDesign,
                    ysTestCode = d.ysTestCode

                };

                // Same mileage-keyed merge as the draft view, but here the keys are the mileage
                // strings stored with each result row. They must match exactly, flag and direction
                // included, for the KS, YS and Evd values to share one row.
                Dictionary<string, TResultData> diclist = new Dictionary<string, TResultData>();//数据列表
                //地基系数数据
                var ks = dc.rstb_KSResultData.Where(t => t.resultId == resultId).ToList();

                // ksReal is stored as text and parsed as an int before being written back, which
                // turns "0190" into "190". Text that is not a whole number, such as "190.5" or an
                // empty string, makes int.Parse throw FormatException, and that exception goes to
                // the caller.
                int real = 0;
                foreach (var item in ks)
                {
                    real = int.Parse(item.ksReal);
                    // A later row with a mileage already seen overwrites the ks fields of that
                    // entry.
                    if (diclist.ContainsKey(item.mileage))
                    {
                        diclist[item.mileage].ksDataId = item.basicInfoId.ToString();
                        diclist[item.mileage].ksReal = real.ToString();
                    }
                    else
                    {
                        diclist.Add(item.mileage, new TResultData { mileage = item.mileage, ksDataId = item.basicInfoId.ToString(), ksReal = real.ToString() });
                    }
                }

                //压实系数数据
                var ys = dc.rstb_YSResultData.Where(t => t.resultId == resultId).ToList();

                // YS and Evd values are copied as stored strings, without parsing.
                foreach (var item in ys)
                {
                    if (diclist.ContainsKey(item.mileage))
                    {
                        diclist[item.mileage].ysDataId = item.basicInfoId.ToString();
                        diclist[item.mileage].ysReal = item.ysReal;
                    }
                    else
                    {
                        diclist.Add(item.mileage, new TResultData { mileage = item.mileage, ysDataId = item.basicInfoId.ToString(), ysReal = item.ysReal });
                    }
                }

                //地基承载力系数数据
                var ed = dc.rstb_EvdResultData.Where(t => t.resultId == resultId).ToList();

                foreach (var item in ed)
                {
                    if (diclist.ContainsKey(item.mileage))
                    {
                        diclist[item.mileage].edDataId = item.basicInfoId.ToString();
                        diclist[item.mileage].edReal = item.edReal;
                    }
                    else
                    {
                        diclist.Add(item.mileage, new TResultData { mileage = item.mileage, edDataId = item.basicInfoId.ToString(), edReal = item.edReal });
                    }
                }

                // Row order follows the Dictionary enumeration and is not sorted here.
                m.resultData = diclist.Values.ToList();

                return m;
            }
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="model">插入模型</param>
        /// <returns>插入是否成功</returns>
        [HttpPost]
        [Route("")]
        [ResponseType(typeof(returnOkModel<returnDataKey>))]
        public IHttpActionResult Insert([FromBody]TResultBindingModel model)
        {

            // Binding and validation failures return 400 before any permission check.
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            //模块权限
            if (AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.Add) == false)
            {
                // Add permission is checked against model.projectId, since this route carries no
                // project.
                throw new CustomAuthorityException(RsTag.Add);
            }

            //业务逻辑
            TResult t = new TResult();
            // TResult.Insert creates the report and returns the stored row; its resultId, planCode
            // and resultNum feed the log and the response. The log is written only after Insert
            // returns, so a failed insert leaves no log entry.
            rstb_Result m = t.Insert(moduleCode, model);

            operationLog log = new operationLog();
            // The new report's id becomes the log's primary key, tying the entry to this record.
            log.primaryKey = m.resultId.ToString();
            log.authorityTag = RsTag.Add;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            // Log text example: planCode "P-01" and resultNum 3 give "生成报告记录：P-01[3]".
            log.opContent = string.Format("生成报告记录：{0}[{1}]", m.planCode, m.resultNum);

            LogHelper.Operation(log);

            // The client gets back only the new key, wrapped in returnDataKey.
            return Ok(ResponseHelper<returnDataKey>.OkData(new returnDataKey(m.resultId)));
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="resultId">gid从路由获取</param>
        /// <param name="model">更新模型</param>
        /// <returns>更新是否成功</returns>
        [HttpPut]
        [Route("{projectId}/{resultId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Update([FromUri]Guid resultId, [FromBody]TResultBindingModel model)
        {
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            //模块权限
            if (AccountHandle.ValidationModuleHandle(model.projectId, moduleCode, RsTag.Edit) == false)
            {
                // Edit permission is checked for the projectId in the request body.
                throw new CustomAuthorityException(RsTag.Edit);
            }

            //业务逻辑
            TResult t = new TResult();
            // Update returns change records for individual fields. They are attached to the
            // operation log as fieldLogs, so the log keeps the field-level detail that TResult
            // reports.
            List<rstb_sysOperationLogDetails> logDetails = t.Update(moduleCode, resultId, model);

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.Edit;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("编辑报告记录");

            log.fieldLogs = logDetails;

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 删除报告记录
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <returns>删除是否成功</returns>
        [HttpDelete]
        [Route("{projectId}/{resultId}")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Delete([FromUri]Guid projectId, [FromUri]Guid resultId)
        {
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Delete) == false)
            {
                throw new CustomAuthorityException(RsTag.Delete);
            }

            //业务逻辑
            TResult t = new TResult();
            // Delete runs before logging. If it throws, no log is written and the exception
            // propagates out of the action.
            t.Delete(moduleCode, projectId, resultId);

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.Delete;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("删除报告记录");

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        #region "Flow"
        /// <summary>
        /// 报告审核管理——提交(创建人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>提交是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/Submit")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Submit([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowPersonAndMessageBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }

            // Among the workflow actions, only Submit also checks ModelState.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Submit) == false)
            {
                throw new CustomAuthorityException(RsTag.Submit);
            }

            // The session account is recorded as the operator of the workflow step.
            AccountSession account = SessionHelper.GetAccountSession();

            // The same TResult instance first reads the record and then performs the transition.
            TResult t = new TResult();
            // GetBaseModel must come first: its resultFlag is both the FromState of the step and
            // the input GetFlowNextState uses to compute DataState. Every transition action below
            // follows this order.
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                // A missing report throws CustomDataNullException, with the resultId in its
                // message.
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }

            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Submit, r.resultFlag);
            #endregion

            //Submit
            t.Submit(new WorkflowProcessModel
            {
                AssignPersonId = model.personId,
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.Submit,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = model.message,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            // Each transition is logged with the report id as primary key and the same permission
            // tag that was checked above. The log is written only after the transition call
            // returns.
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.Submit;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("提交正式报告");

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        //报告审核管理合格通过 verifyPass
        /// <summary>
        /// 报告审核管理——审核合格通过(审核人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">gid从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>审核合格通过是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/VerifyPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyPass([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowPersonBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Verify) == false)
            {
                // One Verify permission gates the pass, back and grant actions alike.
                throw new CustomAuthorityException(RsTag.Verify);
            }

            AccountSession account = SessionHelper.GetAccountSession();

            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }

            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.VerifyPass, r.resultFlag);
            #endregion

            // VerifyPass has its own TResult method. Its step carries the next assignee from
            // model.personId but no remark, and this action does not check ModelState.
            t.VerifyPass(new WorkflowProcessModel
            {
                AssignPersonId = model.personId,
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.VerifyPass,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = null,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.Verify;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("审核通过");

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }
        //报告审核管理不合格驳回
        /// <summary>
        /// 报告审核管理——审核不合格驳回(审核人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>审核不合格驳回是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/VerifyBack")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyBack([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowMessageBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Verify) == false)
            {
                throw new CustomAuthorityException(RsTag.Verify);
            }

            AccountSession account = SessionHelper.GetAccountSession();

            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }

            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.VerifyBack, r.resultFlag);
            #endregion

            // Rejections and hand-overs go through the shared CommonFlow. No assignee is set here;
            // the rejection message is sent as the remark.
            t.CommonFlow(new WorkflowProcessModel
            {
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.VerifyBack,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = model.message,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.Verify;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            // The rejection message is also copied into the operation log text.
            log.opContent = string.Format("审核驳回，{0}", model.message);

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 报告审核管理——审核转交(审核人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>审核转交是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/VerifyGrant")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult VerifyGrant([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowPersonAndMessageBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Verify) == false)
            {
                throw new CustomAuthorityException(RsTag.Verify);
            }

            AccountSession account = SessionHelper.GetAccountSession();

            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }

            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.VerifyGrant, r.resultFlag);
            #endregion

            // Grant sets the new assignee from model.personId and keeps the message as the remark.
            t.CommonFlow(new WorkflowProcessModel
            {
                AssignPersonId = model.personId,
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.VerifyGrant,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = model.message,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.Verify;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            // The log text names the operator's own account name, followed by the message. The
            // assignee id is recorded only in the workflow step.
            log.opContent = string.Format("审核转交{0}，{1}", account.accountName, model.message);

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }
        //报告审核管理批准通过 approvalPass
        /// <summary>
        /// 报告审核管理——批准合格通过(批准人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <returns>批准合格通过是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/ApprovalPass")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ApprovalPass([FromUri]Guid projectId, [FromUri]Guid resultId)
        {
            #region 参数验证
            // No request body here, so nothing needs validating before the APPROVAL permission
            // check.
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.APPROVAL) == false)
            {
                throw new CustomAuthorityException(RsTag.APPROVAL);
            }

            AccountSession account = SessionHelper.GetAccountSession();
            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }
            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.ApprovalPass, r.resultFlag);
            #endregion

            // Like VerifyPass it uses a dedicated TResult method, but it sends neither an assignee
            // nor a remark.
            t.ApprovalPass(new WorkflowProcessModel
            {
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.ApprovalPass,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = null,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.APPROVAL;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("批准通过");

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }
        //报告审核管理不批准驳回 approvalBack
        /// <summary>
        /// 报告审核管理——批准不合格驳回(批准人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>批准不合格驳回是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/ApprovalBack")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ApprovalBack([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowMessageBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.APPROVAL) == false)
            {
                throw new CustomAuthorityException(RsTag.APPROVAL);
            }

            AccountSession account = SessionHelper.GetAccountSession();

            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }

            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.ApprovalBack, r.resultFlag);
            #endregion

            // Same shape as VerifyBack, with the ApprovalBack action and APPROVAL permission.
            t.CommonFlow(new WorkflowProcessModel
            {
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.ApprovalBack,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = model.message,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.APPROVAL;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("批准驳回：{0}", model.message);

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 报告审核管理——批准转交(批准人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>批准转交是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/ApprovalGrant")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ApprovalGrant([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowPersonAndMessageBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }

            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.APPROVAL) == false)
            {
                throw new CustomAuthorityException(RsTag.APPROVAL);
            }

            AccountSession account = SessionHelper.GetAccountSession();

            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }
            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.ApprovalGrant, r.resultFlag);
            #endregion

            // Same as VerifyGrant under APPROVAL permission; the chosen person goes into
            // AssignPersonId.
            t.CommonFlow(new WorkflowProcessModel
            {
                AssignPersonId = model.personId,
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.ApprovalGrant,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = model.message,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.APPROVAL;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            // As with VerifyGrant, the name in the text is the operator's, not the assignee's.
            log.opContent = string.Format("批准转交{0}，{1}", account.accountName, model.message);

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 报告审核管理——作废申请(创建人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>作废申请是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/Invalid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult Invalid([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowMessageBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.INVALID) == false)
            {
                // The three void actions and the revoke all share the INVALID permission. They
                // differ only in the action tag sent to the workflow and in the log text.
                throw new CustomAuthorityException(RsTag.INVALID);
            }

            AccountSession account = SessionHelper.GetAccountSession();

            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }

            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.Invalid, r.resultFlag);
            #endregion

            // A void request goes through CommonFlow with the Invalid action. Which current states
            // allow it is decided by GetFlowNextState, not checked here.
            t.CommonFlow(new WorkflowProcessModel
            {
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.Invalid,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = model.message,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.INVALID;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("作废申请：{0}", model.message);

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 报告审核管理——审核人作废(审核人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>审核人作废是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/InvalidVerify")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult InvalidVerify([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowMessageBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.INVALID) == false)
            {
                throw new CustomAuthorityException(RsTag.INVALID);
            }

            AccountSession account = SessionHelper.GetAccountSession();

            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }

            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.InvalidVerify, r.resultFlag);
            #endregion

            // Identical to Invalid except for the InvalidVerify action and the log text. It checks
            // INVALID rather than Verify.
            t.CommonFlow(new WorkflowProcessModel
            {
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.InvalidVerify,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = model.message,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.INVALID;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("审核人作废：{0}", model.message);

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }
        /// <summary>
        /// 报告审核管理——批准人作废(批准人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>批准人作废是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/InvalidApproval")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult InvalidApproval([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowMessageBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }

            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.INVALID) == false)
            {
                throw new CustomAuthorityException(RsTag.INVALID);
            }

            AccountSession account = SessionHelper.GetAccountSession();
            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }

            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.InvalidApproval, r.resultFlag);
            #endregion

            // Same again for the approver's void, also under INVALID.
            t.CommonFlow(new WorkflowProcessModel
            {
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.InvalidApproval,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = model.message,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.INVALID;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("批准人作废：{0}", model.message);

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }
        /// <summary>
        /// 报告审核管理——撤销作废(创建人/审核人/批准人)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="model">输入参数模型</param>
        /// <returns>撤销作废是否成功</returns>
        [HttpPatch]
        [Route("{projectId}/{resultId}/InvalidRevoke")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult InvalidRevoke([FromUri]Guid projectId, [FromUri]Guid resultId, [FromBody]WorkflowMessageBindingModel model)
        {
            #region 参数验证
            if (model == null)
            {
                return BadRequest("缺少输入参数");
            }
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.INVALID) == false)
            {
                throw new CustomAuthorityException(RsTag.INVALID);
            }

            AccountSession account = SessionHelper.GetAccountSession();

            TResult t = new TResult();
            rstb_Result r = t.GetBaseModel(resultId);
            if (r == null)
            {
                throw new CustomDataNullException(string.Format("(resultId={0})的记录不存在", resultId));
            }

            //状态流转
            int toState = WorkflowHelper.GetFlowNextState(moduleCode, RsActionTag.InvalidRevoke, r.resultFlag);
            #endregion

            // Revoke uses the same permission with the InvalidRevoke action. Its target state
            // comes from the workflow definition for the report's current flag.
            t.CommonFlow(new WorkflowProcessModel
            {
                DataPrimaryKey = resultId.ToString(),
                ActionEventID = RsActionTag.InvalidRevoke,
                DataState = toState,
                FromState = r.resultFlag,
                OperateRemark = model.message,
                OperatorId = account.accountId,
                OperatorName = account.accountName,
                WorkflowCode = moduleCode//使用模块名称作为流程定义的编码
            });

            //日志
            operationLog log = new operationLog();
            log.primaryKey = resultId.ToString();
            log.authorityTag = RsTag.INVALID;
            log.moduleCode = moduleCode;
            log.tableName = tableName;
            log.opContent = string.Format("撤销作废：{0}", model.message);

            LogHelper.Operation(log);

            return Ok(ResponseHelper.Ok());
        }
        /// <summary>
        /// 获得记录操作流程
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <returns>记录操作流程列表</returns>
        [HttpGet]
        [Route("{projectId}/{resultId}/ActionEvent")]
        [ResponseType(typeof(returnOkModel<List<ActionEventModel>>))]
        public IHttpActionResult GetActionEvent([FromUri]Guid projectId, [FromUri]Guid resultId)
        {
            //当前登录用户
            Guid accountId = SessionHelper.GetAccountSession().accountId;

            ActionEvent t = new ActionEvent();
            // Lists the workflow actions available to the current account for this report, with
            // moduleCode passed for both of the first two arguments. No permission check is made
            // before this call.
            List<ActionEventModel> m = t.ListActionEventModelByBusiness(moduleCode, moduleCode, projectId, resultId, accountId);
            // A null result is replaced by an empty list, so the body always carries an array.
            if (m == null)
            {
                m = new List<ActionEventModel>();
            }
            return Ok(ResponseHelper<List<ActionEventModel>>.OkData(m));
        }

        /// <summary>
        /// 获得记录审核人列表(不包括当前用户)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <returns>人员列表</returns>
        [HttpGet]
        [Route("{projectId}/{resultId}/VerifyPersonList")]
        [ResponseType(typeof(returnOkModel<List<PersonIdNameViewModel>>))]
        public IHttpActionResult VerifyPersonList([FromUri]Guid projectId, [FromUri]Guid resultId)
        {
            // Candidates are people with Verify authority on this project, minus the caller.
            List<PersonIdNameViewModel> m = GetFlowPersonList(projectId, resultId, RsTag.Verify);         
            return Ok(ResponseHelper.OkData(m));
        }

        /// <summary>
        /// 获得记录批准人列表(不包括当前用户)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <returns>人员列表</returns>
        [HttpGet]
        [Route("{projectId}/{resultId}/ApprovalPersonList")]
        [ResponseType(typeof(returnOkModel<List<PersonIdNameViewModel>>))]
        public IHttpActionResult ApprovalPersonList([FromUri]Guid projectId, [FromUri]Guid resultId)
        {
            // Same lookup with APPROVAL authority.
            List<PersonIdNameViewModel> m = GetFlowPersonList(projectId, resultId, RsTag.APPROVAL);
            return Ok(ResponseHelper.OkData(m));
        }
    
        /// <summary>
        /// 获得记录指定功能流程人员列表(不包括当前用户)
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <param name="roleTag">功能标识</param>
        /// <returns>人员列表</returns>
        private List<PersonIdNameViewModel> GetFlowPersonList(Guid projectId, Guid resultId, string roleTag)
        {
            //账户
            Guid accountId = SessionHelper.GetAccountSession().accountId;

            Person p = new Person();
            // Candidates are chosen by module, role tag and project only.
            List<PersonIdNameViewModel> correctorList = p.GetBusinessByModuleAuthority(moduleCode, roleTag, projectId);
            List<PersonIdNameViewModel> list = new List<PersonIdNameViewModel>();

            foreach (var item in correctorList)
            {
                // Each personId is compared with the session accountId, so the caller never
                // appears in the list. The remaining people keep their original order.
                if (item.personId.Equals(accountId) == false)
                {
                    list.Add(item);
                }
            }
            // Returns a new list; correctorList itself is left as it was.
            return list;
        }

        /// <summary>
        /// 下载Pdf
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{resultId}/PdfDoc")]
        public HttpResponseMessage PdfDoc([FromUri]Guid projectId, [FromUri]Guid resultId)
        {
            // Failures here return bare status codes, not the JSON envelope the other actions use.
            try
            {
                //模块权限
                if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Print) == false)
                {
                    // Missing Print permission gives 401 with no body.
                    return new HttpResponseMessage(HttpStatusCode.Unauthorized);
                }

                // Uses this controller's private ResultByResultId for the header, people and
                // stamps. Null (no report in this project, or no TResult or stamp row) becomes
                // 404. The next statement then replaces resultData with the rows from
                // TResult.ResultByResultId, so the header and the data rows come from different
                // builders.
                TResultViewModel r = ResultByResultId(projectId, resultId);

                if (r == null)
                {
                    return new HttpResponseMessage(HttpStatusCode.NotFound);
                }
                //数据列表同浏览报告：已编制报告的试验数据
                r.resultData = new TResult().ResultByResultId(projectId, resultId).resultData;

                PdfDocHelper doc = new PdfDocHelper(72, 36, 36, 36);

                // The whole PDF is built in memory as one byte array from the view model.
                byte[] buffer = doc.MakeTResultDataDoc(r);
                // File name example: resultCode "R-001" gives "R-001-Report.pdf".
                string fileName = string.Format("{0}-Report.pdf", r.resultCode);

                return ResourceHelper.Download(fileName, buffer);
            }
            catch (Exception ex)
            {
                // SystemError is called with the label "TResult.PdfDoc" and its return value is
                // discarded; the client receives 400 with no body.
                ResponseHelper.SystemError(string.Format("{0}.{1}", moduleCode, "PdfDoc"), ex.Message);
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }

        }
        #endregion

        #region 日志查询
        /// <summary>
        /// 获得模块日志列表
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="id">id从路由获取</param>
        /// <returns>日志列表</returns>
        [HttpGet]
        [Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri]Guid projectId, Guid id)
        {
            //模块权限
            if (AccountHandle.ValidationModuleHandle(moduleCode, RsTag.View) == false)
            {
                // Permission uses the overload without a project, so the route's projectId plays
                // no part. Logs are then fetched by module code and the record id.
                throw new CustomAuthorityException(RsTag.View);
            }

            List<operationLogViewModel> m = LogHelper.ModuleLogList(moduleCode, id);
            return Ok(ResponseHelper<List<operationLogViewModel>>.OkData(m));
        }
        #endregion

        #region 流程日志
        /// <summary>
        /// 记录操作流程记录
        /// </summary>
        /// <param name="projectId">projectId从路由获取</param>
        /// <param name="resultId">resultId从路由获取</param>
        /// <returns>操作流程记录实体</returns>
        [HttpGet]
        [Route("{projectId}/{resultId}/WorkflowLog")]
        [ResponseType(typeof(returnOkModel<List<WorkflowProcessLiteViewModel>>))]
        public IHttpActionResult WorkflowLog([FromUri]Guid projectId, [FromUri]Guid resultId)
        {
            //模块权限
            if (AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View) == false)
            {
                throw new CustomAuthorityException(RsTag.View);
            }

            //获得流程日志记录
            WorkflowProcess c = new WorkflowProcess();
            // Steps are looked up by module code and the report id as a string, the same pair
            // every transition above sends as WorkflowCode and DataPrimaryKey.
            List<rsview_sysWorkflowProcessActionEvent> s = c.ListByWorkflowCodeAndDataPrimaryKey(moduleCode, resultId.ToString());


            List<WorkflowProcessLiteViewModel> m = new List<WorkflowProcessLiteViewModel>();
            // An empty result leaves m as an empty list. Otherwise each step is projected to the
            // lite model, with OperatorId renamed to OperationId.
            if (s.Count.Equals(0) == false)
            {

                m = s.Select(t => new WorkflowProcessLiteViewModel
                {
                    ActionEventID = t.ActionEventID,
                    ActionEventName = t.ActionEventName,
                    OperateRemark = t.OperateRemark,
                    OperationId = t.OperatorId,
                    OperateTime = t.OperateTime,
                    OperatorName = t.OperatorName
                }).ToList<WorkflowProcessLiteViewModel>();
            }

            return Ok(ResponseHelper<List<WorkflowProcessLiteViewModel>>.OkData(m));
        }
        #endregion
    }
}

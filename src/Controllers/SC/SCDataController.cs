/*
 * Serves the api/v1/ScData endpoints for ultrasonic test records: page setup, a paged list,
 * single-record reads, image and file downloads, and PATCH/PUT edits. Every action checks the
 * caller's module rights through AccountHandle before it loads or changes a record. Most record
 * actions also call DAL.SCData.GetProjectIdByInfoId to confirm that the record belongs to the
 * project in the route. Successful validity, review and section edits are then written to the
 * operation log through LogHelper.Operation, using the shared moduleCode and tableName. The
 * download actions load an SbDoc and turn one section, or the whole document, into bytes that
 * ResourceHelper.Download returns.
 */
using RsLib;
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;
using TaldaFen.Controllers.Sys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Net;


namespace TaldaFen.Controllers.SC
{
    [RoutePrefix("api/v1/ScData")]
    public class SCDataController : BaseApiController
    {
        #region 私有静态字段
        /// <summary>
        /// Module key used in every rights check and in every log entry written here. OperationLog
        /// passes the same key to ModuleLogList, so log reads match the log writes.
        /// </summary>
        private static readonly string moduleCode = "SCData";
        /// <summary>
        /// Table name stored in each operation log entry written by SetIsValid, ReView and
        /// UpdateSectionData.
        /// </summary>
        private static readonly string tableName = "rsdata_Sc_BasicInfo";
        #endregion

        #region *HttpGet 请求初始化获取页面相关信息(如权限，相关数据字典值等)
        /// <summary>
        /// 请求初始化获取页面相关信息(如权限，相关数据字典值等)
        /// </summary>
        /// <param name="projectId">项目Id</param>
        [HttpGet]
        [Route("{projectId}/Initialize")]
        public IHttpActionResult Initialize([FromUri]Guid projectId)
        {
            // ModuleHandle returns the rights tags the caller holds for this module in the
            // project. The whole set goes back to the client as "action", but Browse is needed to
            // get any response at all.
            var action = AccountHandle.ModuleHandle(projectId, moduleCode);
            if (!action.Contains(RsTag.Browse)) { throw new CustomAuthorityException(RsTag.Browse); }
            //获取数据字典
            var dicts = DictController.GetDictByTypeCode(
                string.Format("{0},{1},{2}", AppDictType.IsValid, AppDictType.TestWay, AppDictType.TestStandard));
            // Each dictionary group is read back by the same type code that was joined into the
            // comma-separated request string above.
            dynamic data = new Dictionary<string, object>() {
                {"action",action},//授权标签集合
                {"isValid", dicts[AppDictType.IsValid]},//是否有效字典
                {"testWay", dicts[AppDictType.TestWay]},//测试方式字典
                {"testStandard", dicts[AppDictType.TestStandard]}// 测试规程字典 
            };
            return Ok(ResponseHelper.OkData(data));
        }
        #endregion

        #region *HttpGet 获取超声检测分页列表
        /// <summary>
        /// 获取超声检测分析列表
        /// </summary>
        /// <param name="param">参数对象</param>
        /// <remarks>不传该参数有效性及数据标记默认为只读标记及有效的数据</remarks>
        [HttpGet]
        [Route("{projectId}/{pageSize}/{pageIndex}/ListByPage")]
        [ResponseType(typeof(returnOkListModel<List<ScDataQueryViewModel>>))]
        public IHttpActionResult ListByPage([FromUri]ScDataQueryParamModel param)
        {
            // Rejects a null param before the rights check, because that check reads projectId
            // from param.
            if (param == null) { throw new CustomArgumentException("缺少分页查询参数"); }
            if (!AccountHandle.ValidationModuleHandle(param.projectId, moduleCode, RsTag.Browse)) { throw new CustomAuthorityException(RsTag.Browse); }
            // Builds a query string that repeats the active filters in the paging URL. The first
            // filter gets "?" and later ones get "&": machineId "A1" with isValid 1 gives
            // "?machineId=A1&isValid=1".
            string urlparam = string.Empty;

            if (!string.IsNullOrWhiteSpace(param.machineId))
            {
                urlparam += string.Format("{0}machineId={1}", urlparam.Length > 0 ? "&" : "?", param.machineId);
            }
            // result and isValid are added only when supplied. Inside these branches the values
            // are already non-null, so the ?? fallbacks do not change the text.
            if (param.result != null)
            {
                urlparam += string.Format("{0}result={1}", urlparam.Length > 0 ? "&" : "?", param.result ?? 0);
            }
            if (param.isValid != null)
            {
                urlparam += string.Format("{0}isValid={1}", urlparam.Length > 0 ? "&" : "?", param.isValid ?? 1);
            }
            // flowFlag is left out when it is zero or negative, so such a value never shows up in
            // the paging URL.
            if (param.flowFlag != null && param.flowFlag > 0)
            {
                urlparam += string.Format("{0}flowFlag={1}", urlparam.Length > 0 ? "&" : "?", param.flowFlag);
            }
            //查询数据库
            int totalCount = 0;
            // The DAL receives the whole param object, so filtering does not depend on urlparam;
            // urlparam only shapes the returned URL. totalCount is filled through the out
            // parameter.
            var dal = new DAL.SCData();
            var data = dal.ListByPage(param, out totalCount);
            string url = string.Format("/api/v1/ScData/{0}/", param.projectId);
            // The verbatim string keeps {0} and {1} unformatted, in the pageSize/pageIndex
            // positions of the route. For example,
            // /api/v1/ScData/<projectId>/{0}/{1}/ListByPage?isValid=1 is passed with the page
            // figures to returnOkListModel.
            url = url + @"{0}/{1}/ListByPage" + urlparam;
            var model = new returnOkListModel<List<ScDataQueryViewModel>>(totalCount, param.pageSize, param.pageIndex, url, data);
            //返回结果
            return Ok(ResponseHelper<List<ScDataQueryViewModel>>.OkListData(model));
        }
        #endregion
        #region BaseInfo基础数据信息
        /// <summary>
        /// 数据文件基础信息
        /// </summary>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{baseInfoId}/BaseData")]
        public IHttpActionResult BaseData([FromUri]Guid baseInfoId)
        {
            var dal = new TaldaFen.DAL.SCData();
            // The route has no projectId, so the project is read from the record itself, and the
            // View right is checked against that project.
            if (!AccountHandle.ValidationModuleHandle(dal.GetProjectIdByInfoId(baseInfoId), moduleCode, RsTag.View)) { throw new CustomAuthorityException(RsTag.View); }
            Sb_BasicInfo sb_basicinfo = dal.GetScBaseData(baseInfoId);
            return Ok(ResponseHelper<Sb_BasicInfo>.OkData(sb_basicinfo));
        }
        #endregion

        #region 获取超声波剖面数数据
        /// <summary>
        /// 超声波剖面数据
        /// </summary>
        /// <param name="baseInfoId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{baseInfoId}/SectionData")]
        public IHttpActionResult SectionInfo([FromUri]Guid baseInfoId)
        {
            var dal = new TaldaFen.DAL.SCData();
            // Uses the same record-derived project check as BaseData, then returns the record's
            // section list.
            if (!AccountHandle.ValidationModuleHandle(dal.GetProjectIdByInfoId(baseInfoId), moduleCode, RsTag.View)) { throw new CustomAuthorityException(RsTag.View); }
            List<Sb_Section> sb_basicinfo = dal.GetScSectionData(baseInfoId);
            return Ok(ResponseHelper<List<Sb_Section>>.OkData(sb_basicinfo));
        }
        #endregion

        #region  通过项目Id，baseInfoId获取文件对象
        [HttpGet]
        [Route("{projectId}/{baseInfoId}")]
        public IHttpActionResult Info([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            // Empty GUIDs are rejected as argument errors before any rights check or database
            // call.
            if (projectId == Guid.Empty) { throw new CustomArgumentException("projectId"); }
            if (baseInfoId == Guid.Empty) { throw new CustomArgumentException("baseInfoId"); }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View)) { throw new CustomAuthorityException(RsTag.View); }
            //获取波列
            var dal = new TaldaFen.DAL.SCData();
            // A record from another project is reported as missing, so View rights in one project
            // cannot be used to read records of another.
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId) { throw new CustomDataNullException(nameof(baseInfoId)); }
            SbDoc sbDoc = dal.GetScDoc(baseInfoId);
            // The document is serialized first, so the response data is a JSON string rather than
            // a nested object.
            string jsonString = sbDoc.ToJson();
            return Ok(ResponseHelper.OkData(jsonString));
        }
        #endregion

        #region 通过项目Id，baseInfoId获取波列
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/{sectionIndex}/WaveTrain")]
        public HttpResponseMessage WaveTrain([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromUri]int sectionIndex)
        {
            // Unlike the JSON actions, failed argument and rights checks here return bare 404 and
            // 401 responses with no body. A project mismatch still throws.
            if (projectId == Guid.Empty || baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage() { StatusCode = HttpStatusCode.NotFound } ;
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage() { StatusCode = HttpStatusCode.Unauthorized };
            }
            //获取波列
            var dal = new DAL.SCData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            SbDoc sbDoc = dal.GetScDoc(baseInfoId);

            // sectionIndex is zero-based. With SectionCount 3, only 0, 1 and 2 are rendered; -1 or
            // 3 returns 404 before MakeWaveTrain is called.
            if (sectionIndex < 0 || sectionIndex >= sbDoc.SectionCount)
            {
                return new HttpResponseMessage() { StatusCode = HttpStatusCode.NotFound };
            }
            byte[] waveTrain = sbDoc.MakeWaveTrain(sectionIndex);
            // The download name is just the index, so section 2 becomes "2.png".
            string fileName = string.Format("{0}.png", sectionIndex);

            // ResourceHelper.Download wraps the rendered bytes in the response under that file
            // name.
            HttpResponseMessage result = ResourceHelper.Download(fileName, waveTrain);
            return result;
        }
        #endregion




        #region 波动曲线
        /// <summary>
        /// 获取某剖面面的波动曲线
        /// </summary>
        /// <param name="projectId">项目</param>
        /// <param name="baseInfoId">桩基检测记录</param>
        /// <param name="sectionIndex">要获取的剖面索引</param>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/{sectionIndex}/WaveStriograph")]
        public HttpResponseMessage WaveStriograph([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromUri]int sectionIndex)
        {
            // Uses the same guard order as WaveTrain: empty IDs give 404, missing View gives 401,
            // and a project mismatch throws.
            if (projectId == Guid.Empty || baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage() { StatusCode = HttpStatusCode.NotFound };
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage() { StatusCode = HttpStatusCode.Unauthorized };
            }
            //获取波列
            var dal = new DAL.SCData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            SbDoc sbDoc = dal.GetScDoc(baseInfoId);

            // Uses the same zero-based bound as WaveTrain: indexes outside 0 to SectionCount-1 get
            // 404.
            if (sectionIndex < 0 || sectionIndex >= sbDoc.SectionCount)
            {
                return new HttpResponseMessage() { StatusCode = HttpStatusCode.NotFound };
            }
            // Only the rendering differs from WaveTrain; both return a PNG named after the index.
            byte[] waveStriograph = sbDoc.MakeWaveStriograph(sectionIndex);
            string fileName = string.Format("{0}.png", sectionIndex);

            HttpResponseMessage result = ResourceHelper.Download(fileName, waveStriograph);
            return result;
        }
        #endregion

        #region 标准剖面文件
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/SBEData")]
        public HttpResponseMessage SBEData([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            // Exports the whole document, so this action needs no section index or range check.
            if (projectId == Guid.Empty || baseInfoId == Guid.Empty)
            {
                return new HttpResponseMessage() { StatusCode = HttpStatusCode.NotFound };
            }
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                return new HttpResponseMessage() { StatusCode = HttpStatusCode.Unauthorized };
            }
            DAL.SCData dal = new DAL.SCData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            //获取波列
            SbDoc sbDoc = dal.GetScDoc(baseInfoId);
            //将数据转换为sbe格式
            byte[] buffer = sbDoc.MakeSbeFile();
            //序列号-SC-桩号.sbe
            string fileName = string.Format("{0}{1}{2}.sbe", sbDoc.SerialNo, "-SC-", sbDoc.PileNo);
            // The file name joins serial number, "-SC-" and pile number: SerialNo "S01" with
            // PileNo "P7" gives "S01-SC-P7.sbe".
            HttpResponseMessage result = ResourceHelper.Download(fileName, buffer);
            return result;
        }
        #endregion

        #region 数据有效性
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/IsValid")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult SetIsValid([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataIsValidBindingModel model)
        {
            // The body is checked for null before the Edit rights check, so a missing body is
            // reported as an argument error.
            if (model == null) { throw new CustomArgumentException("缺少输入参数"); }

            //安全访问判断
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }

            //写入数据库
            var dal = new DAL.SCData();
            // Ownership is confirmed before the write, so a record outside this project is never
            // changed.
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // SetIsValid returns a flag, and a log entry is written only when it is true. A false
            // result leaves the log untouched, yet the response is still OK.
            var result = dal.SetIsValid(baseInfoId, model);

            //18/3/6增加操作日志记录
            if (result)
            {
                operationLog log = new operationLog();
                log.primaryKey = baseInfoId.ToString();
                log.authorityTag = RsTag.Edit;
                log.moduleCode = moduleCode;
                log.tableName = tableName;
                // The log text records the caller's explanation message, and primaryKey holds the
                // record ID as a string.
                log.opContent = string.Format("变更说明：{0}", model.message);
                LogHelper.Operation(log);
            }
            return Ok(ResponseHelper.Ok());
        }
        #endregion

        #region 复核
        [HttpPatch]
        [Route("{projectId}/{baseInfoId}/Review")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ReView([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]TestDataReViewBindingModel model)
        {
            if (model == null) { throw new CustomArgumentException("缺少复核参数"); }
            // Reviewing needs the Review right, not Edit, and the log entry below is tagged the
            // same way.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Review)) { throw new CustomAuthorityException(RsTag.Review); }
            var dal = new DAL.SCData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId) { throw new CustomDataNullException(nameof(baseInfoId)); }

            // Follows the SetIsValid pattern: the review comment is logged only when the DAL
            // reports success.
            var result = dal.ReView(baseInfoId, model);

            //18/3/6增加操作日志记录
            if (result)
            {
                operationLog log = new operationLog();
                log.primaryKey = baseInfoId.ToString();
                log.authorityTag = RsTag.Review;
                log.moduleCode = moduleCode;
                log.tableName = tableName;
                log.opContent = string.Format("复核意见：{0}", model.message);
                LogHelper.Operation(log);
            }
            return Ok(ResponseHelper.Ok());
        }
        #endregion

        #region 请求操作日志列表
        /// <summary>
        /// 请求日志列表
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="id">主键Id</param>
        [HttpGet]
        [Route("{projectId}/{id}/OperationLog")]
        [ResponseType(typeof(returnOkModel<List<operationLogViewModel>>))]
        public IHttpActionResult OperationLog([FromUri]Guid projectId, [FromUri]Guid id)
        {
            // Failed rights or ownership returns an OK-wrapped NoAuthority payload instead of
            // throwing. Because of ||, the ownership lookup runs only after the rights check
            // passes.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View) || new DAL.SCData().GetProjectIdByInfoId(id) != projectId) { return Ok(ResponseHelper.NoAuthority()); }
            // Logs are looked up by this module's key and the record ID, the same pair stored as
            // moduleCode and primaryKey when entries are written.
            var model = OperationLogController.ModuleLogList(moduleCode, id);
            return Ok(model);
        }
        #endregion
        #region 更新剖面文件信息
        [HttpPut]
        [Route("{projectId}/{baseInfoId}/SectionData")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateSectionData([FromUri]Guid projectId, [FromUri]Guid baseInfoId,[FromBody]ScSectionBindingModel model)
        {
            // A missing body is rejected before the rights and ownership checks run.
            if (model ==null) { throw new CustomArgumentException("缺少输入参数"); }

            //安全访问判断
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }

            //写入数据库
            var dal = new DAL.SCData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // The DAL applies the section change, and its boolean result decides whether a log
            // entry is written.
            var result = dal.UPdateSectionData(baseInfoId, model);

            //18/3/6增加操作日志记录
            if (result)
            {
                operationLog log = new operationLog();
                log.primaryKey = baseInfoId.ToString();
                log.authorityTag = RsTag.Edit;
                log.moduleCode = moduleCode;
                log.tableName = tableName;
                // The log records only the sectionId that was changed, not the new values.
                log.opContent = string.Format("修正剖面数据：{0}", model.sectionId);
                LogHelper.Operation(log);
            }
            return Ok(ResponseHelper.Ok());
        }
        #endregion
        #region 数据结论
        /// <summary>
        /// 检测人员 更新结论
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="baseInfoId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("{projectId}/{baseInfoId}/Result")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateResult([FromUri]Guid projectId, [FromUri]Guid baseInfoId, [FromBody]ScDataResultBindingModel model)
        {
            // Requires Edit, then the ownership check, after which the model goes to the DAL as
            // received. The DAL's result is not inspected, no log entry is written, and the
            // response is always OK once the checks pass.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.Edit))
            {
                throw new CustomAuthorityException(RsTag.Edit);
            }
            var dal = new DAL.SCData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            dal.UpdateResult(baseInfoId, model);
            return Ok(ResponseHelper.Ok());
        }
        #endregion

        #region 获取数据标记及复核信息
        /// <summary>
        /// 获取数据标记及复核信息
        /// </summary>
        /// <param name="projectId">项目Id</param>
        /// <param name="baseInfoId">基础信息表Id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{projectId}/{baseInfoId}/ReviewInfo")]
        [ResponseType(typeof(returnOkModel<TestDataReViewAndDataFlagMoreViewModel>))]
        public IHttpActionResult ReviewInfo([FromUri]Guid projectId, [FromUri]Guid baseInfoId)
        {
            // A missing View right throws here, unlike OperationLog, which answers with a
            // NoAuthority payload.
            if (!AccountHandle.ValidationModuleHandle(projectId, moduleCode, RsTag.View))
            {
                throw new CustomAuthorityException(RsTag.View);
            }
            var dal = new DAL.SCData();
            if (dal.GetProjectIdByInfoId(baseInfoId) != projectId)
            {
                throw new CustomDataNullException(nameof(baseInfoId));
            }
            // Returns the record's data flag and review details together in a single view model.
            var data = dal.GetDataFlagAndReviewInfo(baseInfoId);
            return Ok(ResponseHelper<TestDataReViewAndDataFlagMoreViewModel>.OkData(data));
        }
        #endregion


    }
}

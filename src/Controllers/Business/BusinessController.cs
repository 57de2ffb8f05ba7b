/*
 * Serves the business ledger API: an initialization call, a menu lookup and three paged ledger
 * lists, each bound to a project (xmId) given in the route. Each endpoint first checks that the
 * session holds the Browse right for this module, then creates a new DAL object for the request
 * and wraps its result with ResponseHelper. The three list endpoints follow the same order:
 * validate input, check rights, build a next-page URL template that carries the filter text, query
 * with the session's company type, and package the total count, paging values, template and rows
 * into a returnOkListModel.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Business
{
    [RoutePrefix("api/v1/Business")]
    public class BusinessController : BaseApiController
    {
        /// <summary>
        /// Module key passed to AccountHandle in every rights check below, so all endpoints here
        /// share one permission set.
        /// </summary>
        private static readonly String moduleCode = "Business";

        [HttpGet]
        [Route("{xmId}/Initialize")]
        public IHttpActionResult Initialize([FromUri] Guid xmId)
        {
            // The set of rights the session holds for this module is both checked and sent back to
            // the client under "action", so the caller learns which operations it may offer.
            var action = AccountHandle.ModuleHandle(BusinessController.moduleCode);
            #region 权限验证
            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            #endregion
            var param = new Dictionary<string, object>() {{ "action", action }};
            var dal = new DAL.XMProject();
            // Build types looked up for the project are returned next to the rights in the same
            // dictionary, under "buildtype".
            var data = dal.GetXMBuildTypeByXmId(xmId);
            param.Add("buildtype", data);
            return Ok(ResponseHelper.OkData(param));
        }

        [HttpGet]
        [Route("{xmId}/{projectId}/Menu")]
        public IHttpActionResult Menu([FromUri] Guid xmId, [FromUri] Guid projectId)
        {
            var action = AccountHandle.ModuleHandle(BusinessController.moduleCode);
            #region 权限验证
            if (!action.Contains(RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            #endregion
            var dal = new DAL.Business();
            // Menu entries depend on both the project and the projectId route value; the list is
            // returned as-is, with no paging.
            List<MenuViewModel> data = dal.Menu(xmId, projectId);
            return Ok(ResponseHelper<List<MenuViewModel>>.OkData(data));
        }

        /// <summary>
        /// 试验台账列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/{bdId}/{pageSize}/{pageIndex}/TListByPage")]
        [ResponseType(typeof(returnOkListModel<List<TBusinessQueryViewModel>>))]
        public IHttpActionResult TListByPage([FromUri] BusinessQueryParamModel param)
        {
            #region 输入参数验证
            // If model binding produced no object, the method returns 400 with this message before
            // any rights or data access.
            if (param == null)
            {
                return BadRequest("缺少输入参数");
            }
            #endregion
            #region 权限验证
            // When Browse is missing, this endpoint throws CustomAuthorityException, while
            // QListByPage and DListByPage return a NoAuthority body in a 200 response.
            if (!AccountHandle.ValidationModuleHandle(BusinessController.moduleCode, RsTag.Browse))
            {
                throw new CustomAuthorityException(RsTag.Browse);
            }
            #endregion
            #region 构建查询参数
            var accountSession = SessionHelper.GetAccountSession();
            // Filters are added only when non-blank, and the first one starts with "?":
            // projectCode "A1" and projectName "B" give "?projectCode=A1&projectName=B", while
            // projectName alone gives "?projectName=B".
            String query = String.Empty;
            if (!String.IsNullOrWhiteSpace(param.projectCode))
            {
                query = String.Format("?projectCode={0}", param.projectCode);
            }
            if (!String.IsNullOrWhiteSpace(param.projectName))
            {
                query += String.Format("{0}projectName={1}", (query.Length > 0 ? "&" : "?"), param.projectName);
            }
            // Only xmId and bdId are filled in here; the "{0}/{1}" pair stays literal in the
            // pageSize and pageIndex positions, e.g.
            // ".../Business/<xmId>/<bdId>/{0}/{1}/TListByPage?projectCode=A1".
            String nextPageQuery = String.Format("/api/v1/Business/{0}/{1}", param.xmId, param.bdId) + "/{0}/{1}/TListByPage" + query;
            #endregion

            #region 数据查询及处理
            var totalCount = 0;
            var dal = new DAL.Business();
            // The DAL returns the rows for this page and sets totalCount through the out
            // parameter; the session's company type is passed along with the query parameters.
            var data = dal.TListByPage(param, accountSession.comType, out totalCount);
            // The total count, the requested page size and index, the link template and the rows
            // all go into the list wrapper together.
            var returnData = new returnOkListModel<List<TBusinessQueryViewModel>>(totalCount, param.pageSize, param.pageIndex, nextPageQuery, data);
            return Ok(ResponseHelper<List<TBusinessQueryViewModel>>.OkListData(returnData));
            #endregion
        }

        /// <summary>
        /// 静测台账列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/{bdId}/{pageSize}/{pageIndex}/QListByPage")]
        [ResponseType(typeof(returnOkListModel<List<QBusinessQueryViewModel>>))]
        public IHttpActionResult QListByPage([FromUri] BusinessQueryParamModel param)
        {
            #region 输入参数验证
            if (param == null)
            {
                return BadRequest("缺少输入参数");
            }
            #endregion
            #region 权限验证
            if (!AccountHandle.ValidationModuleHandle(BusinessController.moduleCode, RsTag.Browse))
            {
                // A missing Browse right here produces ResponseHelper.NoAuthority() inside an OK
                // result rather than an exception.
                return Ok(ResponseHelper.NoAuthority());
            }
            #endregion
            #region 构建查询参数
            var accountSession = SessionHelper.GetAccountSession();
            String query = String.Empty;
            if (!String.IsNullOrWhiteSpace(param.projectCode))
            {
                query = String.Format("?projectCode={0}", param.projectCode);
            }
            if (!String.IsNullOrWhiteSpace(param.projectName))
            {
                query += String.Format("{0}projectName={1}", (query.Length > 0 ? "&" : "?"), param.projectName);
            }
            // Same template as the other lists; only the trailing route name differs, so next-page
            // links lead back to QListByPage.
            String nextPageQuery = String.Format("/api/v1/Business/{0}/{1}", param.xmId, param.bdId) + "/{0}/{1}/QListByPage" + query;
            #endregion

            #region 数据查询及处理
            var totalCount = 0;
            var dal = new DAL.Business();
            var data = dal.QListByPage(param, accountSession.comType, out totalCount);
            var returnData = new returnOkListModel<List<QBusinessQueryViewModel>>(totalCount, param.pageSize, param.pageIndex, nextPageQuery, data);
            return Ok(ResponseHelper<List<QBusinessQueryViewModel>>.OkListData(returnData));
            #endregion
        }


        /// <summary>
        /// 动测台账列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/{bdId}/{pageSize}/{pageIndex}/DListByPage")]
        [ResponseType(typeof(returnOkListModel<List<DProjectLedger>>))]
        public IHttpActionResult DListByPage([FromUri] BusinessQueryParamModel param)
        {
            #region 输入参数验证
            if (param == null)
            {
                return BadRequest("缺少输入参数");
            }
            #endregion
            #region 权限验证
            if (!AccountHandle.ValidationModuleHandle(BusinessController.moduleCode, RsTag.Browse))
            {
                return Ok(ResponseHelper.NoAuthority());
            }
            #endregion
            #region 构建查询参数
            var accountSession = SessionHelper.GetAccountSession();
            String query = String.Empty;
            if (!String.IsNullOrWhiteSpace(param.projectCode))
            {
                query = String.Format("?projectCode={0}", param.projectCode);
            }
            if (!String.IsNullOrWhiteSpace(param.projectName))
            {
                query += String.Format("{0}projectName={1}", (query.Length > 0 ? "&" : "?"), param.projectName);
            }
            // Template ends in DListByPage, so paging through this list stays on this endpoint.
            String nextPageQuery = String.Format("/api/v1/Business/{0}/{1}", param.xmId, param.bdId) + "/{0}/{1}/DListByPage" + query;
            #endregion

            #region 数据查询及处理
            var totalCount = 0;
            var dal = new DAL.Business();
            var data = dal.DListByPage(param, accountSession.comType, out totalCount);
            // Rows are DProjectLedger items, not a separate view model as in the other two lists.
            var returnData = new returnOkListModel<List<DProjectLedger>>(totalCount, param.pageSize, param.pageIndex, nextPageQuery, data);
            return Ok(ResponseHelper<List<DProjectLedger>>.OkListData(returnData));
            #endregion
        }
    }
}

/*
 * Declares the route prefix and the module code and table name constants for project parameters;
 * the class defines no actions of its own.
 */
using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.DAL;
using TaldaFen.Models;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Project
{
    /// <summary>
    /// 参数表接口
    /// </summary>
    [RoutePrefix("api/v1/Project")]
    public class ProjectController : BaseApiController
    {
        private static readonly string moduleCode = "Project";
        private static readonly string tableName = "rstb_Project";
    }
}

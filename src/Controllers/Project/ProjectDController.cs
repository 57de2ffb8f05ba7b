using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.DAL;
using TaldaFen.Models;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Project
{
    /// <summary>
    /// 打包工程
    /// </summary>
    [RoutePrefix("api/v1/ProjectD")]
    public class ProjectDController : BaseApiController
    {
    }
}

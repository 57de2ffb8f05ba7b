using TaldaFen.Common;
using TaldaFen.Controllers.Sys;
using TaldaFen.DAL;
using TaldaFen.Models;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Project
{
    /// <summary>
    /// 其他材料
    /// </summary>
    [RoutePrefix("api/v1/ProjectQ")]
    public class ProjectQController : BaseApiController
    {
    }
}

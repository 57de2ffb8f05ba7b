/*
 * Every Web API controller that derives from this class inherits its request-authorization,
 * custom-action and exception filters through these class attributes.
 */
using TaldaFen.Common;
using TaldaFen.Filters;
using TaldaFen.Models;
using System.Net.Http;
using System.Web.Http;

namespace TaldaFen.Controllers
{
    [RequestAuthorize(), CustomActionFilter(), WebApiExceptionFilter()]
    public class BaseApiController : ApiController
    {
    }
}

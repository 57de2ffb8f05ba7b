/*
 * Names the two directions a sample can belong to, request or response.
 */
using System.Web;

namespace TaldaFen.Areas.HelpPage
{
    public enum SampleDirection
    {
        Request = 0,
        Response
    }
}

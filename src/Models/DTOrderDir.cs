using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 排序方式
    /// </summary>
    public enum DTOrderDir
    {
        /// <summary>
        /// ASC is 0 and is the default when no direction is given.
        /// </summary>
        ASC,
        DESC
    }
}

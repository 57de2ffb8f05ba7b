/*
 * Declares paged result listing, which ITResult inherits.
 */
using TaldaFen.Models;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IResult
    {
        List<ResultQueryViewModel> ListByPage(ResultQueryPageParam param,out int total);
    }
}

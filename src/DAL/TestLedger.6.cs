using TaldaFen.IDAL;
using TaldaFen.Models;
using System.Data.Linq.SqlClient;
using System.Web;

namespace TaldaFen.DAL
{
    /// <summary>
    /// 试验台账数据层操作类
    /// </summary>
    public partial class TestLedger : BaseDAL, ITestLedger
    {
    }
}

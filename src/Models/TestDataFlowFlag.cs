/*
 * Lists the flow states of test data, each with an explicit number.
 */
using System.Web;

namespace TaldaFen.Models
{
    public enum TestDataFlowFlag
    {
        未判定 = 0,
        待复核 = 1,
        复核驳回 = 2,
        已复核 = 3,
        已编制报告 = 9,
    }
}

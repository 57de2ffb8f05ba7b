using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 方案编号
    /// </summary>
    public enum EnumPlanFlag
    {
        /// <summary>
        /// Values are explicit and not in order, so match stored codes by number, never by
        /// position; 作废 is 99.
        /// </summary>
        作废 = 99,
        草稿 = 11,
        审核驳回 = 14,
        受理驳回 = 16,
        已提交 = 23,
        审核通过 = 45,
        受理通过 = 56,
        报告发布 = 78,
        // Older names of the same states, still used by the Q plan list filters (as the T plan list filters them).
        驳回 = 草稿,
        待验证 = 受理通过,
        待验收 = 审核通过,
        验收未完成 = 受理驳回,
        无效 = 作废
    }
}

using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 检测报告状态
    /// </summary>
    public enum EnumResultFlag
    {
        /// <summary>
        /// Codes are explicit and stored by number; the 作废 steps sit at 91, 93 and 94, and 作废 is the
        /// same final state as 作废存档 (99, the state PdfDocHelper marks as voided). 新建 (0) is
        /// only the state before a report exists and is never stored.
        /// </summary>
        草稿 = 12,
        编制完成 = 23,
        审核驳回 = 31,
        审核通过 = 34,
        批准驳回 = 41,
        批准通过 = 45,
        报告发布 = 55,
        编制人作废 = 91,
        审核人作废 = 93,
        批准人作废 = 94,
        作废存档 = 99,
        新建 = 0,
        作废 = 99
    }
}

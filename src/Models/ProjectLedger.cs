/*
 * Holds a project's ledger fields as a Guid key and plain strings. A derived type adds eighteen
 * integer counters to carry statistics results. Everything is an auto-property with no validation
 * or logic, so values are only what the filling code assigns. Unset counters read as zero and
 * unset strings as null.
 */
using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 工程台账信息
    /// </summary>
    public class ProjectLedger
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        public Guid projectId { get; set; }
        /// <summary>
        /// 工程编码
        /// </summary>
        public string projectCode { get; set; }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string projectName { get; set; }
        /// <summary>
        /// 铁路里程
        /// </summary>
        public string qqlc { get; set; }
        /// <summary>
        /// 施工库编码
        /// </summary>
        public string sgbCode { get; set; }
        /// <summary>
        /// 监理库编码
        /// </summary>
        public string jlbCode { get; set; }
        /// <summary>
        /// 检测库编码
        /// </summary>
        public string jcbCode { get; set; }
        /// <summary>
        /// 图号
        /// </summary>
        public string drawNo { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

    }

    /// <summary>
    /// 统计工程数量的结果
    /// </summary>
    public class TProjectLedger : ProjectLedger
    {
        /// <summary>
        /// These are the first six counters. The next two groups of six reuse the same six prefixes
        /// in the same order, each with a suffix added, so the three groups stay parallel.
        /// </summary>
        public int ys { get; set; }
        public int kx { get; set; }
        public int xm { get; set; }
        public int ed { get; set; }
        public int ks { get; set; }
        public int ev { get; set; }
        /// <summary>
        /// The second group is the same six prefixes, each followed by "ed".
        /// </summary>
        public int ysed { get; set; }
        public int kxed { get; set; }
        public int xmed { get; set; }
        public int eded { get; set; }
        public int ksed { get; set; }
        public int eved { get; set; }
        /// <summary>
        /// The third group is the same six prefixes, each followed by "uq".
        /// </summary>
        public int ysuq { get; set; }
        public int kxuq { get; set; }
        public int xmuq { get; set; }
        public int eduq { get; set; }
        public int ksuq { get; set; }
        public int evuq { get; set; }
    }

}

namespace TaldaFen.Models
{
    /// <summary>
    /// 试验结论（库中 Result 字段：0-参照执行；1-合格；2-不合格）
    /// </summary>
    public enum TestResultTag : byte
    {
        /// <summary>
        /// 合格
        /// </summary>
        Q = 1,
        /// <summary>
        /// 不合格
        /// </summary>
        OF = 2
    }
}

namespace TaldaFen.Models
{
    /// <summary>
    /// 测点结论（库中 Result 字段：0-参照执行；1-合格；2-不合格）。
    /// 0 为未在规定时间内得出合格结论、参照执行的测点，台账中计入“其他”
    /// </summary>
    public enum PointResult : byte
    {
        /// <summary>
        /// 参照执行（超时）
        /// </summary>
        Timeout = 0,
        /// <summary>
        /// 不合格
        /// </summary>
        Unqualified = 2
    }
}

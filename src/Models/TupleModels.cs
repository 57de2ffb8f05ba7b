using System;

namespace TaldaFen.Models
{
    /// <summary>
    /// 两值组（如 模块ID、权限标签），按 Item1、Item2 输出
    /// </summary>
    public class df<T1, T2> : Tuple<T1, T2>
    {
        public df(T1 item1, T2 item2) : base(item1, item2) { }
    }

    /// <summary>
    /// 三值组（如 标段ID、标段编号、标段类型），按 Item1…Item3 输出
    /// </summary>
    public class cs<T1, T2, T3> : Tuple<T1, T2, T3>
    {
        public cs(T1 item1, T2 item2, T3 item3) : base(item1, item2, item3) { }
    }

    /// <summary>
    /// 六值组（如 建设类型、检测项目、检测方法的编码与名称），按 Item1…Item6 输出
    /// </summary>
    public class dm<T1, T2, T3, T4, T5, T6> : Tuple<T1, T2, T3, T4, T5, T6>
    {
        public dm(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6) : base(item1, item2, item3, item4, item5, item6) { }
    }

    /// <summary>
    /// 两值组（如 文件名、文件哈希），按 Item1、Item2 输出
    /// </summary>
    public class ds<T1, T2> : Tuple<T1, T2>
    {
        public ds(T1 item1, T2 item2) : base(item1, item2) { }
    }
}

using System;

namespace TaldaFen.IDAL
{
    /// <summary>
    /// 数据层基础接口：BaseDAL、BaseDataDAL 实现，各自持有数据上下文，用完须释放
    /// </summary>
    public interface IBaseDAL : IDisposable
    {
    }
}

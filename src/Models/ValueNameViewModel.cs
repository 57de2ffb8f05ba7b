using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// EasyUI 标签模型
    /// </summary>
    public class ValueNameViewModel
    {
        public string value { get; set; }

        public string name { get; set; }
    }

    /// <summary>
    /// EasyUI 树形组合标签模型
    /// </summary>
    public class ValueNameViewModel<T>
    {
        /// <summary>
        /// The non-generic and generic classes share the same name, and the generic version adds a
        /// child list of T for nested options.
        /// </summary>
        public string value { get; set; }

        public string name { get; set; }

        public List<T> child { get; set; }
    }

    /// <summary>
    /// EasyUI 返回 Group标签模型
    /// </summary>
    public class ValueNameParentViewModel
    {
        /// <summary>
        /// ID编码
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 父ID编码
        /// </summary>
        public string pId { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string name { get; set; }
    }

    public class GuidValueNameModel
    {
        /// <summary>
        /// This mirrors ValueNameViewModel but uses a Guid value, so the value serializes as a GUID
        /// string.
        /// </summary>
        public Guid value { get; set; }

        public string name { get; set; }
    }

    /// <summary>
    /// EasyUI 返回 Group标签模型
    /// </summary>
    public class GuidValueNameParentViewModel
    {
        /// <summary>
        /// ID编码
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// 父ID编码
        /// </summary>
        public Guid pId { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string name { get; set; }
    }
}

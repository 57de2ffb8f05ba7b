using System.Collections.Generic;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// zTree 树形视图 通用数据模型
    /// 无子级 ID编码 类型
    /// </summary>
    public class zTreeViewModel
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
        /// <summary>
        /// 是否打开节点
        /// </summary>
        public bool open { get; set; }
        
        /// <summary>
        /// 是否是父节点
        /// </summary>
        public bool isParent { get; set; }
    }

    /// <summary>
    /// zTree 树形视图 通用数据模型
    /// 所有子级 名称 类型
    /// </summary>
    public class zTreeStdViewModel<T>
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 子类列表
        /// </summary>
        public List<T> children { get; set; }

        /// <summary>
        /// 是否打开节点
        /// </summary>
        public bool open { get; set; }

        /// <summary>
        /// 是否是父节点
        /// </summary>
        public bool isParent { get; set; }
    }
}

using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 文档视图模型
    /// </summary>
    public class XMDocViewModel
    {
        /// <summary>
        /// 文档记录Id
        /// </summary>
        public Guid xmDocId { get; set; }
        /// <summary>
        /// 文件参数摘要hash，用作查询一条文件暂存记录
        /// </summary>
        public string hash { get; set; }
        /// <summary>
        /// 项目简称
        /// </summary>
        public string xmName { get; set; }
        /// <summary>
        /// 单位简称
        /// </summary>
        public string comName { get; set; }
        /// <summary>
        /// 文档类型简称
        /// </summary>
        public string docTypeName { get; set; }
        /// <summary>
        /// 文档名称
        /// </summary>
        public string docName { get; set; }
        /// <summary>
        /// 文档日期
        /// </summary>
        public string docDate { get; set; }
        /// <summary>
        /// 文档说明
        /// </summary>
        public string docRemark { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime { get; set; }
    }
}

using System;

namespace TaldaFen.Models
{
    /// <summary>
    /// 文档列表
    /// </summary>
    public class ComDocViewModel
    {
        /// <summary>
        /// 文档ID
        /// </summary>
        public Guid docId { get; set; }

        /// <summary>
        /// HASH值
        /// </summary>
        public string hash { get; set; }
        
        /// <summary>
        /// 上传单位
        /// </summary>
        public string comName { get; set; }

        /// <summary>
        /// 文档类型
        /// </summary>
        public string docTypeName { get; set; }

        /// <summary>
        /// 文档名称
        /// </summary>
        public string docName { get; set; }

        /// <summary>
        /// 文档起始日期
        /// </summary>
        public string docStartDate { get; set; }

        /// <summary>
        /// 文档截止日期
        /// </summary>
        public string docEndDate { get; set; }

        /// <summary>
        /// 文档说明
        /// </summary>
        public string docRemark { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime createTime { get; set; }
    }
}

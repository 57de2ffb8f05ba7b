using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 文档分页查询参数模型
    /// </summary>
    public class XMDocPageParam : PageParamModel
    {
        /// <summary>
        /// 单位Id
        /// </summary>
        [Display(Name = "单位ID")]
        public Guid comId { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        [Display(Name = "项目ID")]
        public Guid xmId { get; set; }
        /// <summary>
        /// 文档类型编码
        /// </summary>
        [Display(Name = "文档类型编码")]
        public byte docTypeId { get; set; }
        /// <summary>
        /// 文档名称
        /// </summary>
        [Display(Name = "文档名称")]
        public string docName { get; set; }
    }
}

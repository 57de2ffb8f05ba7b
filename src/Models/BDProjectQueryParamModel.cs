using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 标段查询请求参数
    /// </summary>
    public class BDProjectQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 项目Id
        /// </summary>
        [Display(Name = "项目Id")]
        public Guid xmId { get; set; }

        /// <summary>
        /// 标段类型编码
        /// </summary>
        [Display(Name = "标段类型编码")]
        [StringLength(2, MinimumLength = 2, ErrorMessage = "{0}的字符长度为{1}")]
        public string bdTypeCode { get; set; }

        /// <summary>
        /// 标段编码（标段名称）
        /// </summary>
        [Display(Name = "标段编码")]
        public string bdCode { get; set; }
    }
}

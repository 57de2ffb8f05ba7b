/*
 * Defines the filter for paging report templates by type code and name, and the row returned for
 * each template in a list. The binding and detail view types declare no members.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;


namespace TaldaFen.Models
{
    /// <summary>
    /// 检测报告模版分页数据对象
    /// </summary>
    public class ResultTemplatePageParamModel : PageParamModel
    {
        /// <summary>
        /// Neither filter has validation attributes, so both may be null or empty.
        /// </summary>
        [Display(Name = "模版分类编码")]
        public string templateTypeCode { get; set; }

        [Display(Name = "模版名称")]
        public string templateName { get; set; }
    }

    public class ResultTemplateBindingModel
    {
    }

    public class ResultTemplateQueryViewModel
    {
        /// <summary>
        /// 检测报告模版ID
        /// </summary>
        public Guid templateId { get; set; }

        /// <summary>
        /// 模版类型编码
        /// </summary>
        public string templateTypeCode { get; set; }

        /// <summary>
        /// 模版类型名称
        /// </summary>
        public string templateTypeName { get; set; }

        /// <summary>
        /// 模版名称
        /// </summary>
        public string templateName { get; set; }

        /// <summary>
        /// 模版描述
        /// </summary>
        public string templateDescription { get; set; }

        /// <summary>
        /// Template status held as an int, while most other status flags in these models are bytes.
        /// </summary>
        public int templateFlag { get; set; }
    }

    public class ResultTemplateViewModel
    {

    }


}

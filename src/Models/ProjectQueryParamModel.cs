/*
 * Holds project search input on top of the paging fields inherited from PageParamModel: a Guid
 * xmId plus projectCode and projectName strings, each labelled for display.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// The two strings stay null when a request does not supply them.
    /// </summary>
    public class ProjectQueryParamModel:PageParamModel
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        [Display(Name = "项目ID")] 
        public Guid xmId { get; set; }

        /// <summary>
        /// 工程编码
        /// </summary>
        [Display(Name = "工程编码")]
        public string projectCode { get; set; }

        /// <summary>
        /// 工程名称
        /// </summary>
        [Display(Name = "工程名称")]
        public string projectName { get; set; }
    }
}

/*
 * Holds one module Guid and one authority tag string, both marked Required for model validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// Required without AllowEmptyStrings rejects null, empty and whitespace-only authorityTag
    /// values.
    /// </summary>
    public class sysRoleModuleAuthorityTagBindingModel
    {
        /// <summary>
        /// 模块ID
        /// </summary>
        [Display(Name = "模块ID")]
        [Required(ErrorMessage = "缺少{0}")]
        public Guid moduleId { get; set; }

        /// <summary>
        /// 角色权限标识
        /// </summary>
        [Display(Name = "权限标识")]
        [Required(ErrorMessage = "缺少{0}")]
        public string authorityTag { get; set; }
    }
}

/*
 * Holds a module Guid with an authority tag string that has no validation attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// Because authorityTag carries no Required attribute, null or empty tags pass validation,
    /// unlike in sysRoleModuleAuthorityTagBindingModel.
    /// </summary>
    public class sysRoleModuleAuthorityTagsBindingModel
    {
        /// <summary>
        /// 模块ID
        /// </summary>
        [Display(Name = "模块ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少{0}")]
        public Guid moduleId { get; set; }

        /// <summary>
        /// 角色权限标识
        /// </summary>
        [Display(Name = "权限标识")]
        public string authorityTag { get; set; }
    }
}

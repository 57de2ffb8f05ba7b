/*
 * Holds the input for a role and declares DataAnnotations rules that model validation evaluates: a
 * group Guid, a name of at most 20 characters, a description of at most 50 characters and an order
 * number.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// roleDescription uses AllowEmptyStrings=true, so an empty description passes Required while
    /// null still fails. A 21-character roleName fails StringLength, with {0} filled by the Display
    /// name and {1} by 20.
    /// </summary>
    public class sysRoleBindingModel
    {
        /// <summary>
        /// 角色分组Id
        /// </summary>
        [Display(Name = "角色分组Id")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少{0}")]
        public Guid roleGroupId { get; set; }

        /// <summary>
        /// 角色名称
        /// </summary>
        [Display(Name = "角色名称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少{0}")]
        [StringLength(20, ErrorMessage = "{0}最大字符长度为{1}")]
        public string roleName { get; set; }

        /// <summary>
        /// 角色说明
        /// </summary>
        [Display(Name = "角色说明")]
        [Required(AllowEmptyStrings = true, ErrorMessage = "缺少{0}")]
        [StringLength(50, ErrorMessage = "{0}最大字符长度为{1}")]
        public string roleDescription { get; set; }

        /// <summary>
        /// 角色排序
        /// </summary>
        [Display(Name = "角色排序")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少{0}")]
        public int roleOrder { get; set; }
    }
}

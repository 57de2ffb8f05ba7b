/*
 * Holds the input for a role group and validates it with DataAnnotations: a letters-only code of
 * up to 10 characters, a name of up to 15 characters and an order number.
 */
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// The pattern ^[a-zA-Z]+$ accepts only ASCII letters across the whole code, so "Admin" passes
    /// while "ab1" and "ab c" fail.
    /// </summary>
    public class sysRoleGroupBindingModel
    {
        /// <summary>
        /// 分组编码
        /// </summary>
        [Display(Name = "分组编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少{0}")]
        [StringLength(10, ErrorMessage = "{0}最大字符长度为{1}")]
        [RegularExpression("^[a-zA-Z]+$", ErrorMessage = "{0}只能输入字母")]
        public string roleGroupCode { get; set; }

        /// <summary>
        /// 分组名称
        /// </summary>
        [Display(Name = "分组名称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少{0}")]
        [StringLength(15, ErrorMessage = "{0}最大字符长度为{1}")]
        public string roleGroupName { get; set; }

        /// <summary>
        /// 分组排序
        /// </summary>
        [Display(Name = "分组排序")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少{0}")]
        public int roleGroupOrder { get; set; }
    }
}

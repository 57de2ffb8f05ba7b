/*
 * Binds a validity change: Range lets isValid be only 0 or 1, so 2 fails. The optional message
 * passes when null and fails past 100 characters.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class TestDataIsValidBindingModel
    {
        /// <summary>
        /// 数据有效性(数字，0（无效），1（有效）)
        /// </summary>
        [Display(Name = "数据是否有效")]
        [Required(ErrorMessage = "缺少{0}")]
        [Range(0,1,ErrorMessage="{0}的取值范围[{1}-{2}]")]
        public byte isValid { get; set; }

        /// <summary>
        /// 消息说明(字母数在100个以内的一段话)
        /// </summary>
        [Display(Name = "变更说明")]
        [StringLength(100,ErrorMessage="{0}的最大字符长度为{1}")]
        public string message { get; set; }
    }
}

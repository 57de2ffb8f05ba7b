using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 修改登录密码参数
    /// </summary>
    public class ChangePwdModel
    {
        /// <summary>
        /// 当前登录密码
        /// </summary>
        [Display(Name="当前登录密码")]
        [Required(ErrorMessage="请输入{0}")]
        [StringLength(16,ErrorMessage="{0}的最大字符长度为{1}")]
        public string oldPwd { get; set; }

        /// <summary>
        /// 新登录密码
        /// </summary>
        [Display(Name="新登录密码")]
        [Required(ErrorMessage="请输入{0}")]
        [StringLength(16,ErrorMessage="{0}的最大字符长度为{1}")]
        public string newPwd { get; set; }
    }
}

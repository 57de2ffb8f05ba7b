/*
 * Binds a login form's username, password and verification code. Each must be non-empty and not
 * whitespace only, so model validation rejects a submission that is missing any of the three.
 */
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 登录页面数据模型
    /// </summary>
    public class LogonBindingModel
    {
        [Display(Name = "用户名")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入用户名")]
        public string username { get; set; }//登录名

        [Display(Name = "密码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入密码")]
        public string password { get; set; }//登录密码

        [Display(Name = "验证码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入验证码")]
        public string valicode { get; set; }//验证码
    }
}

/*
 * Defines the request and reply for issuing a ticket. TicketBindingModel binds a client id, user
 * credentials, a timestamp and a token. TicketResult returns a status code, the ticket, its
 * lifetime expire_in and an absolute expire_time.
 */
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 2.2 获取Token页面数据模型
    /// </summary>
    public class TicketBindingModel
    {
        [Display(Name = "客户端编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0} 参数错误")]
        public string appid { get; set; }//客户端编码

        [Display(Name = "用户名")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0} 参数错误")]
        public string username { get; set; }//登录名

        [Display(Name = "用户登录密码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0} 参数错误")]
        public string password { get; set; }//登陆密码

        [Display(Name = "时间戳")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0} 参数错误")]
        public long timestamp { get; set; }//时间戳

        [Display(Name = "验证码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0} 参数错误")]
        public string token { get; set; }//验证码
    }

    /// <summary>
    /// 2.2 获取Token返回数据模型
    /// </summary>
    public class TicketResult
    {
        public int code { get; set; } //返回状态码
        public string ticket { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        public long expire_in { get; set; }
        /// <summary>
        /// An absolute time held alongside the expire_in lifetime. The two are set separately, and
        /// nothing in this class derives one from the other.
        /// </summary>
        public System.DateTime expire_time { get; set; }
    }
}

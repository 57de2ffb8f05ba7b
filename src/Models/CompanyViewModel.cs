/*
 * Holds the fields of a company binding form and declares their validation with data annotations,
 * which model validation checks on the bound object. CompanyAccountBindingModel inherits every
 * field and rule and adds a required login account, so one form can submit both the company and
 * its contact's account.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 单位绑定页面数据模型
    /// </summary>
    public class CompanyBindingModel
    {
        /// <summary>
        /// Required with AllowEmptyStrings false rejects null, empty and whitespace-only input. The
        /// length rule then demands exactly two characters, so "1" or "123" fail.
        /// </summary>
        [Display(Name = "单位类型")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择单位类型")]
        [StringLength(2, MinimumLength = 2, ErrorMessage = "单位类型字符长度为{0}")]
        public string comTypeCode { get; set; }//单位类型编码

        [Display(Name = "单位名称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入单位名称")]
        [StringLength(50, ErrorMessage = "单位名称字符长度不能超过{0}")]
        public string comName { get; set; }//单位名称

        [Display(Name = "单位简称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入单位简称")]
        [StringLength(10, ErrorMessage = "单位简称字符长度不能超过{0}")]
        public string comShortName { get; set; }//单位简称

        [Display(Name = "单位地址")]
        [StringLength(50, ErrorMessage = "单位地址字符长度不能超过{0}")]
        public string comAddress { get; set; }//单位地址

        [Display(Name = "邮编")]
        [StringLength(10, ErrorMessage = "邮编字符长度不能超过{0}")]
        public string zipCode { get; set; }//邮编

        [Display(Name = "备注")]
        public string remark { get; set; }//备注

        [Display(Name = "联系人姓名")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入联系人姓名")]
        [StringLength(20, ErrorMessage = "联系人姓名字符长度不能超过{0}")]
        public string contactName { get; set; }//联系人姓名

        /// <summary>
        /// None of the contact fields from here on carry a required or length rule, so null or a
        /// string of any length passes validation.
        /// </summary>
        [Display(Name = "联系人身份证")]
        public string contactCard { get; set; }//联系人身份证

        [Display(Name = "联系人手机号")]
        public string contactMobile { get; set; }//联系人手机号

        [Display(Name = "联系人电话号码")]
        public string contactPhone { get; set; }//联系人电话号码

        [Display(Name = "联系人电子邮件")]
        public string contactEmail { get; set; }//联系人电子邮件
    }

    /// <summary>
    /// 单位绑定页面数据模型(含用户)
    /// </summary>
    public class CompanyAccountBindingModel : CompanyBindingModel
    {
        /// <summary>
        /// In this message {0} becomes the display name and {1} the maximum length of 50.
        /// </summary>
        [Display(Name = "联系人登录账户")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(50, ErrorMessage = "{0}字符长度不能超过{1}")]
        public string contactAccount { get; set; }//联系人登录账户
    }
}

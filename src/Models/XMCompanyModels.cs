/*
 * Query parameters, input models and output models for companies taking part in an xm.
 * XMCompanyBindingModel takes the company id and type together with the xm company fields.
 * XMCompanyBaseBindingModel takes only the xm company fields, and its short name cap differs. The
 * query view model returns bdCodeList as one string, while XMCompanyViewModel returns it as a list
 * of ValueNameViewModel entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web.Http;

namespace TaldaFen.Models
{
    #region 参数定义

    public class XMCompanyQueryParamModel : PageParamModel
    {
        /// <summary>
        /// Required cannot fail on a non-nullable Guid, so this attribute does not reject an
        /// omitted xmId.
        /// </summary>
        [Display(Name = "项目ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid xmId { get; set; }
        [Display(Name = "单位类型编码")]
        public string comTypeCode { get; set; }
        [Display(Name = "单位名称")]
        public string comName { get; set; }
    }
    #endregion

    #region

    public class XMCompanyBindingModel
    {
        /// <summary>
        /// Required rejects null or empty values first. StringLength with a minimum and maximum of
        /// 2 then needs exactly two characters, so 01 passes while 1 and 001 fail.
        /// </summary>
        [Display(Name = "单位类型编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        [StringLength(2, MinimumLength = 2, ErrorMessage = "{0}的字符长度为{1}")]
        public string comTypeCode { get; set; }

        /// <summary>
        /// As with xmId, Required cannot fail on this non-nullable Guid.
        /// </summary>
        [Display(Name = "单位ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid comId { get; set; }

        [Display(Name = "参建单位项目部全称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(100, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string xmComName { get; set; }

        /// <summary>
        /// Capped at 20 characters here but at 50 in XMCompanyBaseBindingModel, so a short name
        /// accepted there can fail here.
        /// </summary>
        [Display(Name = "参建单位项目部简称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string xmComShortName { get; set; }

        [Display(Name = "参建单位项目部地址")]
        [StringLength(100, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string xmComAddress { get; set; }

        [Display(Name = "项目部联系人姓名")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string contactName { get; set; }

        [Display(Name = "项目部联系人电话")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string contactMobile { get; set; }

        /// <summary>
        /// remark has no length or format attribute, so any text, including null, passes.
        /// </summary>
        [Display(Name = "备注说明")]
        public string remark { get; set; }

        /// <summary>
        /// Required rejects a null list, but an empty list passes, and no attribute checks the
        /// Guids inside it.
        /// </summary>
        [Display(Name = "参建项目的标段")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public List<Guid> bdList { get; set; }
    }

    /// <summary>
    /// Same xm company fields and bdList as XMCompanyBindingModel, without comTypeCode or comId;
    /// xmComShortName here allows up to 50 characters.
    /// </summary>
    public class XMCompanyBaseBindingModel
    {
        [Display(Name = "参建单位项目部全称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(100, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string xmComName { get; set; }

        [Display(Name = "参建单位项目部简称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string xmComShortName { get; set; }

        [Display(Name = "参建单位项目部地址")]
        [StringLength(100, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string xmComAddress { get; set; }

        [Display(Name = "项目部联系人姓名")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string contactName { get; set; }

        [Display(Name = "项目部联系人电话")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string contactMobile { get; set; }

        [Display(Name = "备注说明")]
        public string remark { get; set; }

        [Display(Name = "参建项目的标段")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public List<Guid> bdList { get; set; }
    }

    public class XMCompanyQueryViewModel
    {
        public Guid xmComId { get; set; }
        public Guid comId { get; set; }
        public string comTypeName { get; set; }
        public string comName { get; set; }
        public string xmComName { get; set; }

        public string contactName { get; set; }

        public string contactMobile { get; set; }
        /// <summary>
        /// bdCodeList is a single string here, while XMCompanyViewModel holds it as a list of
        /// ValueNameViewModel entries.
        /// </summary>
        public string bdCodeList { get; set; }

        public DateTime createTime { get; set; }

    }


    public class XMCompanyViewModel
    {
        public string comTypeCode { get; set; }
        public string comTypeName { get; set; }
        public Guid comId { get; set; }
        public string comName { get; set; }
        public string comShortName { get; set; }
        public string xmComName { get; set; }
        public string xmComShortName { get; set; }
        public string xmComAddress { get; set; }
        public string contactName { get; set; }
        public string contactMobile { get; set; }
        /// <summary>
        /// Nullable doubles, so coordinates can be absent; neither binding model in this file takes
        /// them as input.
        /// </summary>
        public double? longitude { get; set; }
        public double? latitude { get; set; }
        public List<ValueNameViewModel> bdCodeList { get; set; }
        public string createName { get; set; }
        public DateTime createTime { get; set; }
        public string remark { get; set; }
    }
    #endregion
}

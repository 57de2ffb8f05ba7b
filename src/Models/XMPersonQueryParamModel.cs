using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 项目参建人员信息查询参数模型
    /// </summary>
    public class XMPersonQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 项目Id
        /// </summary>
        [Display(Name = "项目ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid xmId { get; set; }
        /// <summary>
        /// 单位类型编码(参见CommonCode.ComTypeCode)
        /// </summary>
        [Display(Name = "单位类型编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public string comTypeCode { get; set; }
        /// <summary>
        /// 单位Id
        /// </summary>
        [Display(Name = "单位ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid comId { get; set; }
        /// <summary>
        /// 项目人员姓名查询条件
        /// </summary>
        [Display(Name = "参建人员姓名")]
        public string realName { get; set; }
    }
}

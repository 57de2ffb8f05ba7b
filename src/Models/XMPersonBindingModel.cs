using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 企业添加项目人员模型
    /// </summary>
    public class XMPersonBindingModel
    {
        /// <summary>
        /// 单位ID
        /// </summary>
        [Display(Name = "单位ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid comId { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        [Display(Name = "项目ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid xmId { get; set; }
        /// <summary>
        /// 项目部Id
        /// </summary>
        [Display(Name = "项目部ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid xmComId { get; set; }
        /// <summary>
        /// 人员Id
        /// </summary>
        [Display(Name = "人员ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid personId { get; set; }
        /// <summary>
        /// 项目角色Id
        /// </summary>
        [Display(Name = "人员项目角色ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid roleId { get; set; }
        /// <summary>
        /// 参建标段编码集合
        /// </summary>
        [Display(Name = "参建标段")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public List<Guid> bdList { get; set; }
    }
    /// <summary>
    /// 企业修改项目人员模型
    /// </summary>
    public class XMPersonBaseBindingModel
    {
        /// <summary>
        /// 项目部Id
        /// </summary>
        [Display(Name = "项目部ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid xmComId { get; set; }
        /// <summary>
        /// 项目角色Id
        /// </summary>
        [Display(Name = "项目角色ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid roleId { get; set; }
        /// <summary>
        /// 参建标段Id集合
        /// </summary>
        [Display(Name = "参建标段")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public List<Guid> bdList { get; set; }
    }
    /// <summary>
    /// 企业修改项目人员参建标段模型
    /// </summary>
    public class XMPersonBdBindingModel
    {
        /// <summary>
        /// 项目部Id
        /// </summary>
        [Display(Name = "项目部ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid xmComId { get; set; }
        /// <summary>
        /// 参建标段Id集合
        /// </summary>
        [Display(Name = "参建标段")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public List<Guid> bdList { get; set; }
    }
}

using RsLib;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 标段信息
    /// </summary>
    public class BDProjectBindingModel
    {
        /// <summary>
        /// 所属项目ID
        /// </summary>
        [Display(Name = "项目ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择项目")]
        public System.Guid xmId { get; set; }

        /// <summary>
        /// 标段类型
        /// </summary>
        [Display(Name = "标段类型编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择标段类型")]
        [StringLength(2, MinimumLength = 2, ErrorMessage = "{0}字符长度为{1}")]
        public string bdTypeCode { get; set; }

        /// <summary>
        /// 标段编码（标段名称）
        /// </summary>
        [Display(Name = "标段编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}最大字符长度为{1}")]
        public string bdCode { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [Display(Name = "标段说明")]
        [StringLength(100, ErrorMessage = "{0}最大字符长度为{1}")]
        public string bdName { get; set; }

        /// <summary>
        /// 是否设置GPS位置
        /// </summary>
        [Display(Name = "是否设置GPS位置")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte gpsIsValid { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [Display(Name = "经度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(-180, 180, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public double longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [Display(Name = "纬度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(-90, 90, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public double latitude { get; set; }
    }

    /// <summary>
    /// 标段基础信息
    /// </summary>
    public class BDProjectBaseBindingModel
    {
        /// <summary>
        /// 标段编码（标段名称）
        /// </summary>
        [Display(Name = "标段编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(20, ErrorMessage = "{0}最大字符长度为{1}")]
        public string bdCode { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [Display(Name = "标段说明")]
        [StringLength(100, ErrorMessage = "{0}最大字符长度为{1}")]
        public string bdName { get; set; }

        /// <summary>
        /// 是否设置GPS位置
        /// </summary>
        [Display(Name = "是否设置GPS位置")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public byte gpsIsValid { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [Display(Name = "经度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(-180, 180, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public double longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [Display(Name = "纬度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(-90, 90, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public double latitude { get; set; }
    }
}

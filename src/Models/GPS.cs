using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 经纬度数据模型
    /// </summary>
    public class GPS
    {
        /// <summary>
        /// 经度
        /// </summary>
        [Display(Name = "经度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(-180,180,ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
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

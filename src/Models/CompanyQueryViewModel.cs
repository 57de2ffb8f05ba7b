using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;


namespace TaldaFen.Models
{
    /// <summary>
    /// Read-only listing shape for companies. It carries no validation rules.
    /// </summary>
    public class CompanyQueryViewModel
    {
        /// <summary>
        /// 单位ID
        /// </summary>
        [Display(Name = "单位ID")]
        public Guid comId { get; set; }

        /// <summary>
        /// 单位类型编码
        /// </summary>
        [Display(Name = "单位类型编码")]
        public string comTypeCode { get; set; }

        /// <summary>
        /// 单位类型名称
        /// </summary>
        [Display(Name = "单位类型名称")]
        public string comTypeName { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        [Display(Name = "单位名称")]
        public string comName { get; set; }

        /// <summary>
        /// 单位地址
        /// </summary>
        [Display(Name = "单位地址")]
        public string comAddress { get; set; }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        [Display(Name = "联系人姓名")]
        public string contactName { get; set; }

        /// <summary>
        /// 联系人手机
        /// </summary>
        [Display(Name = "联系人手机")]
        public string mobile { get; set; }

        /// <summary>
        /// 单位状态
        /// </summary>
        [Display(Name = "单位状态")]
        public byte comFlag { get; set; }
    }
}

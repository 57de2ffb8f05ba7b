/*
 * Models test equipment for output and takes verification details as input. TestEquipViewModel is
 * the full record, with its verification dates as strings. TestEquipBaseViewModel keeps only the
 * id, type and measuring properties. TestEquipVerifyInfoParam is checked with DataAnnotations
 * before use.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class TestEquipViewModel
    {
        public string comName { get; set; }
        public int equipTypeId { get; set; }
        public string equipTypeName { get; set; }
        public string equipNo { get; set; }
        public string equipSpec { get; set; }
        public string equipParam { get; set; }
        public string equipRange { get; set; }
        public string equipResolution { get; set; }
        public string equipFactName { get; set; }
        public string equipArchiveNo { get; set; }
        public string equipRemark { get; set; }
        public byte equipVerifyFlag { get; set; }
        /// <summary>
        /// Verification dates are strings in this output model, unlike the DateTime values in
        /// TestEquipVerifyInfoParam.
        /// </summary>
        public string equipVerifyStartDate { get; set; }
        public string equipVerifyEndDate { get; set; }
        public string equipVerifyNo { get; set; }
        public string equipVerifyFactName { get; set; }
        public int isVerifyOut { get; set; }
        public byte equipFlag { get; set; }

        /// <summary>
        /// isAccepted is a byte, with acceptedMessage as its accompanying text.
        /// </summary>
        public byte isAccepted { get; set; }
        public string acceptedMessage { get; set; }
    }

    public class TestEquipBaseViewModel {
        public Guid equipId { get; set; }

        public int equipTypeId { get; set; }
        public string equipTypeName { get; set; }
        public string equipNo { get; set; }
        public string equipSpec { get; set; }
        public string equipParam { get; set; }
        public string equipRange { get; set; }
        public string equipResolution { get; set; }
    }

    public class TestEquipVerifyInfoParam
    {
        /// <summary>
        /// Range with typeof(DateTime) parses the two bound strings as dates. The field is a
        /// non-nullable DateTime with no Required, so an omitted value stays DateTime.MinValue,
        /// falls below the lower bound and fails.
        /// </summary>
        [Display(Name = "检定开始日期")]
        [DataType(DataType.Date)]
        [Range(typeof(DateTime), "1980-1-1", "2999-1-1", ErrorMessage = "{0}的范围是{1:yyyy-MM-dd}到{2:yyyy-MM-dd}")]
        public DateTime equipVerifyStartDate { get; set; }

        /// <summary>
        /// Same bounds as the start date; nothing compares the two, so an end date before the start
        /// date passes.
        /// </summary>
        [Display(Name = "检定结束日期")]
        [DataType(DataType.Date)]
        [Range(typeof(DateTime), "1980-1-1", "2999-1-1", ErrorMessage = "{0}的范围是{1:yyyy-MM-dd}到{2:yyyy-MM-dd}")]
        public DateTime equipVerifyEndDate { get; set; }

        /// <summary>
        /// Required, with empty strings not allowed by default, rejects null, empty and
        /// whitespace-only values; StringLength then caps the value at 50 characters.
        /// </summary>
        [Display(Name = "检定证书编号")]
        [Required(ErrorMessage = "缺少参数-检定证书编号")]
        [StringLength(50, ErrorMessage = "检定证书编号长度不能超过50个字符")]
        public string equipVerifyNo { get; set; }

        [Display(Name = "检定单位名称")]
        [Required(ErrorMessage = "缺少参数-检定单位名称")]
        [StringLength(50, ErrorMessage = "检定单位名称长度不能超过50个字符")]
        public string equipVerifyFactName { get; set; }
    }
}

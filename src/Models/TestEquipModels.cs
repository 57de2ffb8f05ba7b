/*
 * Defines the data for test equipment records. These are a paged filter by type and number, a
 * validated entity with the equipment fields, and an extension adding calibration dates,
 * certificate number and calibrating body. The last type is the row returned by paged queries,
 * with validity, acceptance and id fields.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;


namespace TaldaFen.Models
{
    public class TestEquipPageParam : PageParamModel
    {
        /// <summary>
        /// A plain int, so an omitted type binds as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        [Display(Name = "检测设备类型")]
        public int equipTypeId { get; set; }

        [Display(Name = "检测设备编号")]
        public string equipNo { get; set; }
    }

    public class TestEquipEntity
    {
        [Display(Name = "设备类型")]
        [Required(ErrorMessage = "请选择设备类型")]
        public int equipTypeId { get; set; }
        
        /// <summary>
        /// Required rejects null, empty and whitespace-only text; StringLength caps it at 50
        /// characters, so 51 fails.
        /// </summary>
        [Display(Name = "设备编号")]
        [Required(ErrorMessage = "请输入设备编号")]
        [StringLength(50, ErrorMessage = "{0}字符数最多不超过{1}")]
        public string equipNo { get; set; }

        [Display(Name = "设备型号")]
        [Required(ErrorMessage = "请选择{0}")]
        [StringLength(50, ErrorMessage = "{0}字符数最多不超过{1}")]
        public string equipSpec { get; set; }

        /// <summary>
        /// Each optional text field below shares the 50-character cap; null passes.
        /// </summary>
        [Display(Name = "设备规格")]
        [StringLength(50, ErrorMessage = "{0}字符数最多不超过{1}")]
        public string equipParam { get; set; }

        [Display(Name = "示值范围/最大量程")]
        [StringLength(50, ErrorMessage = "{0}字符数最多不超过{1}")]
        public string equipRange { get; set; }

        [Display(Name = "分辨力/精度")]
        [StringLength(50, ErrorMessage = "{0}字符数最多不超过{1}")]
        public string equipResolution { get; set; }

        [Display(Name = "设备生产厂商名称")]
        [StringLength(50, ErrorMessage = "{0}字符数最多不超过{1}")]
        public string equipFactName { get; set; }

        [Display(Name = "管理档案编号")]
        [StringLength(50, ErrorMessage = "{0}字符数最多不超过{1}")]
        public string equipArchiveNo { get; set; }

        /// <summary>
        /// No length cap, unlike the other text fields.
        /// </summary>
        [Display(Name = "备注")]
        public string equipRemark { get; set; }

        /// <summary>
        /// Accepts only 0 or 1; per the error text, 0 means no calibration is needed and 1 means it
        /// is.
        /// </summary>
        [Display(Name = "设备是否需要检定")]
        [Required(ErrorMessage = "请选择设备是否需要检定")]
        [Range(0, 1, ErrorMessage = "设备是否需要检定状态输入错误，0无须检定  1需要检定")]
        public byte equipVerifyFlag { get; set; }
    }

    /// <summary>
    /// Adds calibration details; all four may be null, since none is required.
    /// </summary>
    public class TestEquipExtEntity : TestEquipEntity
    {
        /// <summary>
        /// Range with typeof(DateTime) parses both bounds from the strings, so 1979-12-31 fails and
        /// 1980-01-01 passes; null passes, leaving the date optional.
        /// </summary>
        [Display(Name = "检定开始日期")]
        [DataType(DataType.Date)]
        [Range(typeof(DateTime), "1980-1-1", "2999-1-1", ErrorMessage = "{0}的范围是{1:yyyy-MM-dd}到{2:yyyy-MM-dd}")]
        public DateTime? equipVerifyStartDate { get; set; }

        [Display(Name = "检定结束日期")]
        [DataType(DataType.Date)]
        [Range(typeof(DateTime), "1980-1-1", "2999-1-1", ErrorMessage = "{0}的范围是{1:yyyy-MM-dd}到{2:yyyy-MM-dd}")]
        public DateTime? equipVerifyEndDate { get; set; }

        /// <summary>
        /// Over 50 characters fails with a fixed message instead of the {0}/{1} template used
        /// above.
        /// </summary>
        [Display(Name = "检定证书编号")]
        [StringLength(50, ErrorMessage = "检定证书编号长度不能超过50个字符")]
        public string equipVerifyNo { get; set; }

        [Display(Name = "检定单位名称")]
        [StringLength(50, ErrorMessage = "检定单位名称长度不能超过50个字符")]
        public string equipVerifyFactName { get; set; }
    }

    /// <summary>
    /// 查询操作返回数据（分页返回）
    /// </summary>
    public class TestEquipQueryViewModel
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public string equipNo { get; set; }

        public string comName { get; set; }
        

        /// <summary>
        /// 设备类型
        /// </summary>
        public string equipTypeName { get; set; }


        /// <summary>
        /// 设备型号
        /// </summary>
        public string equipSpec { get; set; }

        /// <summary>
        /// An int flag, while equipFlag and isAccepted below are bytes.
        /// </summary>
        public int isVerifyOut { get; set; }

        /// <summary>
        /// 状态 0 无效  1 有效
        /// </summary>
        public byte equipFlag { get; set; }

        /// <summary>
        /// 是否报检 0 未报检 1 报检
        /// </summary>
        public byte isAccepted { get; set; }

        public Guid equipId { get; set; }
    }
}

/*
 * Validates a ledger entry submitted from a form. LedgerBaseEntity holds the fields every ledger
 * shares: two owning ids, codes, test number and date, small numeric flags, and tester and
 * equipment details. LedgerK3Entity adds the K-value test fields. Model validation checks each
 * attribute on the bound object, and the subclass rules run together with the inherited ones.
 */
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 基本信息 
    /// </summary>
    public class LedgerBaseEntity
    {
        [Display(Name = "项目ID")]
        [Required(ErrorMessage = "请输入项目ID")]
        public System.Guid projectXMId { get; set; }//所属项目id

        [Display(Name = "工程ID")]
        [Required(ErrorMessage = "请输入工程ID")]
        public System.Guid projectId { get; set; }//工程id

        /// <summary>
        /// At most two characters with no minimum, unlike testModeCode, so a one-character code
        /// passes.
        /// </summary>
        [Display(Name = "建筑类型编码")]
        [Required(ErrorMessage = "请输入建筑类型编码")]
        [StringLength(2, ErrorMessage = "建筑类型编码字符数不超过{0}")]
        public string projectBuildTypeCode { get; set; }//建筑类型编码

        /// <summary>
        /// Exactly two characters are required, so "A" or "ABC" fail.
        /// </summary>
        [Display(Name = "检测方法编码")]
        [Required(ErrorMessage = "请输入检测方法编码")]
        [StringLength(2, MinimumLength = 2, ErrorMessage = "检测方法编码字符数为{0}")]
        public string testModeCode { get; set; }  //检测方法编码

        [Display(Name = "检测编号")]
        [StringLength(50, ErrorMessage = "检测编号字符数不超过{0}")]
        public string testNo { get; set; }//检测编号

        /// <summary>
        /// The pattern checks only the shape: four digits, hyphen, two digits, hyphen, two digits.
        /// Month and day ranges are not checked. A null or empty value passes, because
        /// RegularExpressionAttribute treats it as valid.
        /// </summary>
        [Display(Name = "检测日期")]
        [RegularExpression("^(\\d{4})(-)(\\d{2})(-)(\\d{2})$", ErrorMessage = "检测日期格式错误")]
        public string testDate { get; set; }//检测日期

        [Display(Name = "桩号/墩台号/测点号")]
        [StringLength(20, ErrorMessage = "桩号/墩台号/测点号字符数不超过{0}")]
        public string testPileNo { get; set; }//桩号/墩台号

        [Display(Name = "检测结论")]
        [Required(ErrorMessage = "请选择检测结论")]
        [Range(0, 1, ErrorMessage = "检测结论的取值范围[{0}-{1}]")]
        public byte ifResult { get; set; }//是否兼容(0-否 1-是)

        [Display(Name = "报检单")]
        [Required(ErrorMessage = "请选择报检单")]
        [Range(0, 1, ErrorMessage = "报检单的取值范围[{0}-{1}]")]
        public byte ifReport { get; set; }//有无报检单 转字典 0-无 1-有

        /// <summary>
        /// ifNotice accepts 0, 1 or 2, and ifUpload below accepts 0 to 3, while the other flags
        /// accept only 0 or 1.
        /// </summary>
        [Display(Name = "通知单")]
        [Required(ErrorMessage = "请选择通知单")]
        [Range(0, 2, ErrorMessage = "通知单的取值范围[{0}-{1}]")]
        public byte ifNotice { get; set; }//有无通知单 转字典 0-无 1-有

        [Display(Name = "归档")]
        [Required(ErrorMessage = "请选择归档")]
        [Range(0, 1, ErrorMessage = "归档的取值范围[{0}-{1}]")]
        public byte ifFile { get; set; }//是否已归档标识 转字典 0-无 1-有

        [Display(Name = "数据上传")]
        [Required(ErrorMessage = "请选择数据上传")]
        [Range(0, 3, ErrorMessage = "数据上传的取值范围[{0}-{1}]")]
        public byte ifUpload { get; set; }//是否上传到路局 转字典 0-无需上传 1-未上传 2-已上传 

        [Display(Name = "检测方式")]
        [Required(ErrorMessage = "请选择检测方式")]
        [Range(0, 1, ErrorMessage = "检测方式的取值范围[{0}-{1}]")]
        public byte testWay { get; set; }//检测方式 转字典 0-自检 1-委托检测

        [Display(Name = "检测人员")]
        [StringLength(20, ErrorMessage = "检测人员字符数不超过{0}")]
        public string testPerson { get; set; }//检测人

        [Display(Name = "仪器型号")]
        [StringLength(50, ErrorMessage = "仪器型号字符数不超过{0}")]
        public string testEquipSpec { get; set; }//仪器型号

        [Display(Name = "仪器编号")]
        [StringLength(50, ErrorMessage = "仪器编号字符数不超过{0}")]
        public string testEquipNo { get; set; }//仪器编号

        [Display(Name = "台账备注")]
        public string ledgerRemark { get; set; }//台账备注
    }

    /// <summary>
    /// 动检台账数据模型
    /// </summary>
    public class LedgerK3Entity : LedgerBaseEntity
    {
        /// <summary>
        /// {1} in these messages is the maximum length, so this one reads 8.
        /// </summary>
        [Display(Name = "长度")]
        [StringLength(8, ErrorMessage = "长度的字符位数不超过[{1}]")]
        public string testLength { get; set; }// 长度 转字典项

        [Display(Name = "测点里程")]
        [StringLength(8, ErrorMessage = "测点里程的字符位数不超过[{1}]")]
        public string pointMileage { get; set; }//测点里程

        /// <summary>
        /// At least one and at most two characters. The message's [{2}-{1}] fills in as [1-2],
        /// since {2} is the minimum and {1} the maximum.
        /// </summary>
        [Display(Name = "方位代码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择 方位")]
        [StringLength(2, MinimumLength = 1, ErrorMessage = "方位代码字符位数范围[{2}-{1}]")]
        public string directionCode { get; set; }//方位代码
        [Display(Name = "检测部位代码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择 检测部位代码")]
        public byte testPositionId { get; set; }//检测部位
        [Display(Name = "检测标高")]
        [StringLength(10, ErrorMessage = "检测标高的字符位数不超过[{1}]")]
        public string testHeight { get; set; }//检测标高
        /// <summary>
        /// totalLayers and layers are strings of up to two characters here, while
        /// KSBaseInfoViewModel keeps the layer counts as bytes.
        /// </summary>
        [Display(Name = "总层数")]
        [StringLength(2, ErrorMessage = "总层数的字符位数不超过[{1}]")]
        public string totalLayers { get; set; }//总层数
        [Display(Name = "本层层数")]
        [StringLength(2, ErrorMessage = "本层层数的字符位数不超过[{1}]")]
        public string layers { get; set; }// 本层层数
        [Display(Name = "填料类型")]
        [StringLength(50, ErrorMessage = "填料类型的字符位数不超过[{1}]")]
        public string fillingStyle { get; set; }// 填料类型
        [Display(Name = "填层厚度")]
        [StringLength(10, ErrorMessage = "填料类型的字符位数不超过[{1}]")]
        public string fillingThickness { get; set; }//填层厚度
        /// <summary>
        /// kdjDesignValue and kdjRealValue are floats here, whereas LedgerK3ViewModel holds them as
        /// strings, so values moving between the two models need a conversion.
        /// </summary>
        [Display(Name = "设计K值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入 设计K值")]
        public float kdjDesignValue { get; set; }//设计K值	
        [Display(Name = "实测K值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入 实测K值")]
        public float kdjRealValue { get; set; }//实测K值	
        [Display(Name = "承压板代码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择 承压板")]
        public byte bearingId { get; set; }//承压板ID
    }
}

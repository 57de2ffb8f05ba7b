/*
 * Shapes a ledger for listing and editing. LedgerPageParam adds a required project id to the
 * inherited paging parameters. LedgerViewModel carries the editable ledger fields with the same
 * rules as LedgerBaseEntity, but replaces the project ids, codes, test number and equipment with
 * the ledger's own id. LedgerK3ViewModel adds the K-value fields plus a display name beside each
 * code.
 */
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class LedgerPageParam : PageParamModel
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "缺少工程ID参数")]
        public System.Guid projectId { get; set; }//工程id
    }
    /// <summary>
    /// 编辑台帐信息 检测内容独立
    /// </summary>
    public class LedgerViewModel
    {
        /// <summary>
        /// No rule checks ledgerId, so an unbound id stays Guid.Empty.
        /// </summary>
        [Display(Name = "台帐ID")]
        public System.Guid ledgerId { get; set; }//台账id

        [Display(Name = "检测日期")]
        [RegularExpression("^(\\d{4})(-)(\\d{2})(-)(\\d{2})$", ErrorMessage = "检测日期格式错误")]
        public string testDate { get; set; }//检测日期

        /// <summary>
        /// The display name adds 里程, but the 20-character limit matches
        /// LedgerBaseEntity.testPileNo.
        /// </summary>
        [Display(Name = "桩号/墩台号/测点号/里程")]
        [StringLength(20, ErrorMessage = "桩号/墩台号/测点号/里程 字符数不超过{0}")]
        public string testPileNo { get; set; }//桩号/墩台号

        [Display(Name = "检测结论")]
        [Required(ErrorMessage = "请选择检测结论")]
        [Range(0, 1, ErrorMessage = "检测结论的取值范围[{0}-{1}]")]
        public byte ifResult { get; set; }//是否兼容(0-否 1-是)

        [Display(Name = "报检单")]
        [Required(ErrorMessage = "请选择报检单")]
        [Range(0, 1, ErrorMessage = "报检单的取值范围[{0}-{1}]")]
        public byte ifReport { get; set; }//有无报检单 转字典 0-无 1-有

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
    }

    /// <summary>
    /// 动检台账数据模型
    /// </summary>
    public class LedgerK3ViewModel : LedgerViewModel
    {
        /// <summary>
        /// None of the K-value properties here carry validation rules, so this model accepts
        /// whatever it is given. The input checks for these fields are declared on LedgerK3Entity.
        /// </summary>
        [Display(Name = "长度")]
        public string testLength { get; set; }// 长度 转字典项
        [Display(Name = "测点里程")]
        public string pointMileage { get; set; }//测点里程
        [Display(Name = "方位代码")]
        public string directionCode { get; set; }//方位代码       
        /// <summary>
        /// Each code field is paired with a name field (directionName, testPositionName,
        /// bearingName) that holds the text shown beside the code.
        /// </summary>
        [Display(Name = "方位名称")]
        public string directionName { get; set; }
        [Display(Name = "检测部位代码")]
        public byte testPositionId { get; set; }//检测部位  
        [Display(Name = "检测部位名称")]
        public string testPositionName { get; set; }
        [Display(Name = "检测标高")]
        public string testHeight { get; set; }//检测标高
        /// <summary>
        /// Only layers appears here; unlike LedgerK3Entity, this model has no totalLayers.
        /// </summary>
        [Display(Name = "本层层数")]
        public string layers { get; set; }// 本层层数
        [Display(Name = "填料类型")]
        public string fillingStyle { get; set; }// 填料类型
        [Display(Name = "填层厚度")]
        public string fillingThickness { get; set; }//填层厚度
        /// <summary>
        /// The K values are strings here, so they hold the text as displayed rather than the float
        /// stored in LedgerK3Entity.
        /// </summary>
        [Display(Name = "设计K值")]
        public string kdjDesignValue { get; set; }//设计K值	
        [Display(Name = "实测K值")]
        public string kdjRealValue { get; set; }//实测K值	
        [Display(Name = "承压板代码")]
        public byte bearingId { get; set; }//承压板ID
        [Display(Name = "承压板名称")]
        public string bearingName { get; set; }
    }

}

using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 工作流操作界面绑定_备注
    /// </summary>
    public class WorkflowMessageBindingModel
    {
        /// <summary>
        /// 提交时填写的备注
        /// </summary>
        [Display(Name = "备注说明")]
        [Required(ErrorMessage = "缺少{0}参数")]
        [StringLength(100, ErrorMessage = "备注说明最大字符数为[100]")]
        public string message { get; set; }
    }
}

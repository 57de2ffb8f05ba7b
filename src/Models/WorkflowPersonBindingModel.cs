using System;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 工作流操作界面绑定_下一步操作人
    /// </summary>
    public class WorkflowPersonBindingModel
    {
        /// <summary>
        /// 下一步操作人ID或组织机构ID
        /// </summary>
        [Display(Name = "下个步骤操作人ID")]
        [Required(ErrorMessage = "缺少{0}参数")]
        public Guid personId { get; set; }
    }
}

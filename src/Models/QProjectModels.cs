/*
 * Extends the base project binding, query and view models with a start mileage, a length and
 * per-method pile test counts. The binding model validates input on the way in; the query and view
 * models carry the same figures out for lists and details. lc and length change type between them,
 * so values must be converted when copied across.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;


namespace TaldaFen.Models
{
    public class QProjectBindingModel : ProjectBindingModel
    {
        /// <summary>
        /// Range accepts 0 through 999999999, so a negative start mileage fails validation.
        /// </summary>
        [Display(Name = "起始里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int lc { get; set; }

        [Display(Name = "长度")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int length { get; set; }

        [Display(Name = "总桩数量")]
        public int total { get; set; }

        [Display(Name = "静载数量")]
        public int jz { get; set; }

        [Display(Name = "低应变数量")]
        public int dy { get; set; }

        [Display(Name = "高应变数量")]
        public int gy { get; set; }

        [Display(Name = "声测数量")]
        public int sc { get; set; }

        [Display(Name = "钻芯数量")]
        public int zx { get; set; }

        /// <summary>
        /// The only fractional figure among the counts; it stays float in all three models.
        /// </summary>
        [Display(Name = "钻芯延米")]
        public float zxExt { get; set; }
    }

    public class QProjectQueryViewModel : ProjectQueryViewModel
    {
        /// <summary>
        /// lc is a string here but an int in the binding model, so it needs an explicit conversion;
        /// length widens implicitly from int to float.
        /// </summary>
        public string lc { get; set; }
        public float length { get; set; }
        public int total { get; set; }
        public int jz { get; set; }
        public int dy { get; set; }
        public int gy { get; set; }
        public int sc { get; set; }
        public int zx { get; set; }
        public float zxExt { get; set; }
    }

    public class QProjectViewModel : ProjectViewModel
    {
        public string lc { get; set; }
        public float length { get; set; }
        public int total { get; set; }
        public int jz { get; set; }
        public int dy { get; set; }
        public int gy { get; set; }
        public int sc { get; set; }
        public int zx { get; set; }
        public float zxExt { get; set; }
    }
}

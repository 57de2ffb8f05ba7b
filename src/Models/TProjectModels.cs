/*
 * Defines the query parameters, the input model and two output models for T projects. Each extends
 * a shared project type and adds start and end mileage plus six per-test counts. The input model
 * takes mileage as ints, while the full view model holds it as strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web.Http;

namespace TaldaFen.Models
{
    #region 参数模型

    /// <summary>
    /// Adds optional xmId, projectCode and projectName filters to the paging fields; none of them
    /// has a validation attribute.
    /// </summary>
    public class TProjectQueryParamModel : PageParamModel
    {

        [Display(Name = "项目ID")]
        public Guid xmId { get; set; }

        [Display(Name = "工程编码")]
        public string projectCode { get; set; }

        [Display(Name = "工程名称")]
        public string projectName { get; set; }

    }
    #endregion

    #region ViewModel
    public class TProjectBindingModel : ProjectBindingModel
    {
        /// <summary>
        /// Range limits lc to 0 through 999999999. Required cannot fail on a non-nullable int, so
        /// an omitted value stays 0 and passes.
        /// </summary>
        [Display(Name = "起始里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入0}")]
        [Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int lc { get; set; }

        /// <summary>
        /// Same limits as lc; no attribute checks that endlc is not below lc.
        /// </summary>
        [Display(Name = "截止里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入0}")]
        [Range(0, 999999999, ErrorMessage = "{0}的取值范围为[{1}-{2}]")]
        public int endlc { get; set; }

        /// <summary>
        /// The six count fields have no Range, so negative counts pass validation.
        /// </summary>
        [Display(Name = "压实系数K数量")]
        public int ys { get; set; }

        [Display(Name = "地基系数K30数量")]
        public int ks { get; set; }

        [Display(Name = "相对密度Dr数量")]
        public int xm { get; set; }

        [Display(Name = "变形模量Ev2数量")]
        public int ev { get; set; }

        [Display(Name = "动态变形模量Evd数量")]
        public int ed { get; set; }

        [Display(Name = "孔隙率n数量")]
        public int kx { get; set; }
    }

    public class TProjectQueryViewModel : ProjectQueryViewModel
    {
        public string qqlc { get; set; }
        public float length { get; set; }
        public int ys { get; set; }
        public int ks { get; set; }
        public int xm { get; set; }
        public int ev { get; set; }
        public int ed { get; set; }
        public int kx { get; set; }
    }

    /// <summary>
    /// Here lc and endlc are strings rather than the ints of the binding model, so their text form
    /// is set by whatever code fills this model.
    /// </summary>
    public class TProjectViewModel : ProjectViewModel
    {
        public string lc { get; set; }
        public string endlc { get; set; }
        public string qqlc { get; set; }
        public int ys { get; set; }
        public int ks { get; set; }
        public int xm { get; set; }
        public int ev { get; set; }
        public int ed { get; set; }
        public int kx { get; set; }
    }
    #endregion
}

/*
 * Extends ProjectEntity with total pile count and per-method test counts: low strain, sonic
 * transmission, core drilling, high strain and static load. Every property rejects negative values
 * through a Range attribute, and the matching error message names the field.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class ProjectQLEntity : ProjectEntity
    {
        /// <summary>
        /// None of these attributes ties the per-method counts to totalPiles. For example, dyPiles
        /// = 12 with totalPiles = 10 passes the checks declared here.
        /// </summary>
        [Display(Name = "总桩数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "总桩数不能小于0")]
        public int totalPiles { get; set; }

        [Display(Name = "低应变法根数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "低应变法根数不能小于0")]
        public int dyPiles { get; set; }

        [Display(Name = "声波透射法根数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "声波透射法根数不能小于0")]
        public int scPiles { get; set; }

        [Display(Name = "钻芯法根数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "钻芯法根数不能小于0")]
        public int zxPiles { get; set; }

        [Display(Name = "钻芯法延米数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "钻芯法延米数不能小于0")]
        public int zxExtPiles { get; set; }

        [Display(Name = "高应变法根数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "高应变法根数不能小于0")]
        public int gyPiles { get; set; }

        [Display(Name = "静载试验根数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "静载试验根数不能小于0")]
        public int jzPiles { get; set; }
    }
}

/*
 * Adds pile-related fields to the shared ProjectEntity base. The DataAnnotations attributes give
 * each field its Chinese display label, and some of them add range checks that model validation
 * enforces. Each Range message fills {0} and {1} with the declared bounds, so the pile-type
 * message reads as 0 to 5.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class ProjectDJEntity : ProjectEntity
    {
        [Display(Name = "总桩数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "总桩数不能小于0")]
        public int totalPiles { get; set; }

        /// <summary>
        /// Type ids 0 through 5 inclusive pass validation, so for example 6 or -1 is rejected.
        /// </summary>
        [Display(Name = "桩型")]
        [Range(0, 5, ErrorMessage = "桩型为{0}-{1}之间")]
        public int pileTypeId { get; set; }

        /// <summary>
        /// Diameter, length and spacing have no Range attribute, so a negative value still passes
        /// validation.
        /// </summary>
        [Display(Name = "桩径")]
        public int pileDiameter { get; set; }

        [Display(Name = "桩长")]
        public int pileLength { get; set; }

        /// <summary>
        /// Layout form ids 0 through 4 are accepted, and a value of 5 fails validation.
        /// </summary>
        [Display(Name = "布桩形式")]
        [Range(0, 4, ErrorMessage = "布桩形式为{0}-{1}之间")]
        public int pileXSId { get; set; }

        [Display(Name = "桩间距")]
        public int pileDistance { get; set; }

        [Display(Name = "低应变法根数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "低应变法根数不能小于0")]
        public int dyPiles { get; set; }

        [Display(Name = "单桩静载根数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "单桩静载根数不能小于0")]
        public int dzPiles { get; set; }

        [Display(Name = "复合地基根数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "复合地基根数不能小于0")]
        public int fhPiles { get; set; }

        [Display(Name = "钻芯法根数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "钻芯法根数不能小于0")]
        public int zxPiles { get; set; }

        [Display(Name = "钻芯法延米数")]
        [Range(0, Int32.MaxValue, ErrorMessage = "钻芯法延米数不能小于0")]
        public int zxExtPiles { get; set; }

    }

}

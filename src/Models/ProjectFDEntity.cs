/*
 * Extends ProjectEntity with length, center mileage, and counts for radar lines, rebound zones and
 * core drilling. None of these int properties has a Range attribute, so any int value, negative
 * included, passes validation.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class ProjectFDEntity : ProjectEntity
    {
        [Display(Name = "长度")]
        public int length { get; set; }

        [Display(Name = "中心里程")]
        public int centerMileage { get; set; }

        [Display(Name = "雷达测线条数")]
        public int lines { get; set; }

        /// <summary>
        /// The label marks this as radar survey-line metres, whatever the property name suggests.
        /// </summary>
        [Display(Name = "雷达测线米")]
        public int design { get; set; }

        [Display(Name = "回弹法测区")]
        public int reboundDesign { get; set; }

        [Display(Name = "钻芯法根数")]
        public int zxPiles { get; set; }

        [Display(Name = "钻芯法延米数")]
        public int zxExtPiles { get; set; }

    }

}

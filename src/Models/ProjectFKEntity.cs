/*
 * Extends ProjectEntity with total pile count, center mileage, and low-strain and
 * sonic-transmission test counts. Every field carries only a display label and no range limit.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class ProjectFKEntity : ProjectEntity
    {
        [Display(Name = "总桩数")]
        public int totalPiles { get; set; }

        [Display(Name = "中心里程")]
        public int centerMileage { get; set; }

        [Display(Name = "低应变法根数")]
        public int dyPiles { get; set; }

        [Display(Name = "声波透射法根数")]
        public int scPiles { get; set; }
    }

}

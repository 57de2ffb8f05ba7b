/*
 * Extends ProjectEntity with length, center mileage and two anchor-rod test counts. These are
 * plain int properties with display labels and no range checks.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class ProjectFMEntity : ProjectEntity
    {
        [Display(Name = "长度")]
        public int length { get; set; }

        [Display(Name = "中心里程")]
        public int centerMileage { get; set; }

        [Display(Name = "锚杆抗拔根数")]
        public int mbPiles { get; set; }

        [Display(Name = "锚杆长度及密实度根数")]
        public int mcPiles { get; set; }
    }

}

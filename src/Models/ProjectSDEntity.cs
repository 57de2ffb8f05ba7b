/*
 * Extends ProjectEntity with the same length, mileage, radar, rebound and core-drilling properties
 * as ProjectFDEntity, plus two anchor-rod counts. The properties are declared again here rather
 * than inherited from that class, and none has a range check.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class ProjectSDEntity : ProjectEntity
    {
        [Display(Name = "长度")]
        public int length { get; set; }

        [Display(Name = "中心里程")]
        public int centerMileage { get; set; }

        [Display(Name = "雷达测线条数")]
        public int lines { get; set; }

        [Display(Name = "雷达测线米")]
        public int design { get; set; }

        [Display(Name = "回弹法测区")]
        public int reboundDesign { get; set; }

        [Display(Name = "钻芯法根数")]
        public int zxPiles { get; set; }

        [Display(Name = "钻芯法延米数")]
        public int zxExtPiles { get; set; }

        /// <summary>
        /// These anchor-rod counts use the same property names and labels as those on
        /// ProjectFMEntity.
        /// </summary>
        [Display(Name = "锚杆抗拔根数")]
        public int mbPiles { get; set; }

        [Display(Name = "锚杆长度及密实度根数")]
        public int mcPiles { get; set; }
    }

}

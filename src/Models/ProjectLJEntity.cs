/*
 * Extends ProjectEntity with inspection batch count, start mileage, length, and test point counts
 * for the compaction, K30 and Evd measurements. Each property carries a Range attribute, so
 * validation rejects any negative value.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class ProjectLJEntity : ProjectEntity
    {
        [Display(Name = "检验批数量")]
        [Range(0, Int32.MaxValue, ErrorMessage = "检验批数量不能小于0")]
        public int totlePiles { get; set; }

        /// <summary>
        /// Range(0, Int32.MaxValue) only rules out negatives, because an int can never exceed the
        /// upper bound. A start mileage of -5 fails validation, while 0 passes.
        /// </summary>
        [Display(Name = "起点里程")]
        [Range(0, Int32.MaxValue, ErrorMessage = "起点里程不能小于0")]
        public int startMileage { get; set; }

        [Display(Name = "长度")]
        [Range(0, Int32.MaxValue, ErrorMessage = "长度不能小于0")]
        public int totalLength { get; set; }

        [Display(Name = "压实系数K测点数量")]
        [Range(0, Int32.MaxValue, ErrorMessage = "压实系数K测点数量不能小于0")]
        public int ysPiles { get; set; }

        [Display(Name = "地基系数K30测点数量")]
        [Range(0, Int32.MaxValue, ErrorMessage = "地基系数K30测点数量不能小于0")]
        public int k3Piles { get; set; }

        [Display(Name = "动态变形模量Evd测点数量")]
        [Range(0, Int32.MaxValue, ErrorMessage = "动态变形模量Evd测点数量不能小于0")]
        public int edPiles { get; set; }
    }

}

using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 公告实体类
    /// </summary>
    public class AnnouncementEntity
    {
        /// <summary>
        /// 公告标题
        /// </summary>
        [Display(Name="公告标题")]
        [Required(ErrorMessage="请输入公告标题")]
        [StringLength(50,ErrorMessage = "公告标题字符数不能超过{1}")]
        public string announceTitle { get; set; }
        /// <summary>
        /// 公告内容
        /// </summary>
        [Display(Name="公告内容")]
        [Required(ErrorMessage ="请输入公告内容")]
        public string announceContent { get; set; }
        /// <summary>
        /// 公告过期时间
        /// </summary>
        [Display(Name="过期日期")]
        [DataType(DataType.Date)]
        public DateTime? announceExpireTime { get; set; }
    }

    /// <summary>
    /// 公告分页查询条件
    /// </summary>
    public class AnnouncementPageParam:PageParamModel
    {
        /// <summary>
        /// 公告标题
        /// </summary>
        [Display(Name="公告标题")]
        public string announceTitle { get; set; }
    }
}

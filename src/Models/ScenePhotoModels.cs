/*
 * Carries a photo's display width and height, keyed by test record and file hash, and the list row
 * for a scene photo with its optional GPS position, pile number and creator.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 照片调试尺寸提交数据对象
    /// </summary>
    public class ScenePhotoSizeModel
    {
        [Display(Name = "实验记录ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public Guid basicInfoId { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only text; there is no length or format
        /// check.
        /// </summary>
        [Display(Name = "文件hash值")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        public string hash { get; set; }

        /// <summary>
        /// No range is set on width or height, so zero or negative sizes pass validation.
        /// </summary>
        [Display(Name = "照片宽度大小")]
        public int width { get; set; }

        [Display(Name = "照片高度大小")]
        public int height { get; set; }

    }

    public class ScenePhotosViewModel
    {
        public Guid fileId { get; set; }

        public string hash { get; set; }

        public byte gpsIsValid { get; set; }

        /// <summary>
        /// Latitude and longitude may each be null; nothing here ties them to gpsIsValid.
        /// </summary>
        public double? latitude { get; set; }

        public double? longitude { get; set; }

        public string pileNo { get; set; }

        public string createName { get; set; }

        public DateTime createTime { get; set; }
    }
}

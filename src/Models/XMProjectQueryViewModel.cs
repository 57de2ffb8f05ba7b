using System;

namespace TaldaFen.Models
{
    /// <summary>
    /// 项目视图模型(列表)
    /// </summary>
    public class XMProjectQueryViewModel
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public Guid xmId { get; set; }
        /// <summary>
        /// 项目编码
        /// </summary>
        public string xmCode { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string xmName { get; set; }
        /// <summary>
        /// 项目简称
        /// </summary>
        public string xmShortName { get; set; }
        /// <summary>
        /// 项目标记
        /// 描述项目当前进度，具体参加CommonCode.ProjectFlag
        /// </summary>
        public byte xmFlag { get; set; }
        /// <summary>
        /// 录入日期
        /// </summary>
        public DateTime createTime { get; set; }
    }
}

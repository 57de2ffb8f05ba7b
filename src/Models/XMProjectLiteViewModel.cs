using System;
using System.Collections.Generic;

namespace TaldaFen.Models
{
    /// <summary>
    /// 项目信息精简视图模型
    /// </summary>
    public class XMProjectLiteViewModel
    {
        /// <summary>
        /// 项目编码
        /// </summary>
        public string xmCode { get; set; }
        /// <summary>
        /// 标列表
        /// </summary>
        public List<BDProjectLiteViewModel> bdList { get; set; }
        /// <summary>
        /// 建筑分类检测指标列表
        /// </summary>
        public List<BuildTestQuotaModeViewModel> testList { get; set; }
    }
    /// <summary>
    /// 项目详情视图模型
    /// </summary>
    public class XMProjectViewModel
    {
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
        /// 项目概况
        /// </summary>
        public string xmSurvey { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string xmRemark { get; set; }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string createName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime { get; set; }
        /// <summary>
        /// 标信息集合
        /// </summary>
        public List<BDProjectLiteViewModel> bdList { get; set; }
        /// <summary>
        /// 建筑分类检测指标集合
        /// </summary>
        public List<BuildTestQuotaModeViewModel> testList { get; set; }
    }
}

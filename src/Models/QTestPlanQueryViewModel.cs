using RsLib;
using System;

namespace TaldaFen.Models
{
    /// <summary>
    /// 桩基检测委托查询返回列表
    /// </summary>
    public class QTestPlanQueryViewModel
    {
        /// <summary>
        /// 数据ID
        /// </summary>
        public Guid planId { get; set; }

        /// <summary>
        /// 报检单类型
        /// </summary>
        public byte testWay { get; set; }

        /// <summary>
        /// 委托编号
        /// </summary>
        public string planCode { get; set; }

        /// <summary>
        /// 检测编号
        /// </summary>
        public string serialNo { get; set; }

        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 墩台号
        /// </summary>
        public string pierNo { get; set; }

        /// <summary>
        /// 试验方法代码
        /// </summary>
        public string testModeCode { get; set; }

        /// <summary>
        /// 试验方法名称
        /// </summary>
        public string testModeName { get; set; }

        /// <summary>
        /// 桩身类型
        /// </summary>
        public string pileType { get; set; }

        /// <summary>
        /// 绑定状态(待确定，已确认，已驳回)
        /// </summary>
        public EnumPlanFlag planFlag { get; set; }

        /// <summary>
        /// 录入人姓名
        /// </summary>
        public string createName { get; set; }

        /// <summary>
        /// 录入时间
        /// </summary>
        public DateTime createTime { get; set; }
    }
}

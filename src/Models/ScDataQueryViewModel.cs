using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 声透数据查询视图模型
    /// </summary>
    public class ScDataQueryViewModel
    {
        /// <summary>
        /// 基础信息ID
        /// </summary>
        public Guid baseInfoId { get; set; }
        /// <summary>
        /// 检测编号
        /// </summary>
        public string serialNo { get; set; }
        /// <summary>
        /// 仪器ID
        /// </summary>
        public string machineId { get; set; }
        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }
        /// <summary>
        /// 墩台编号
        /// </summary>
        public string pierNo { get; set; }
        /// <summary>
        /// 桩编号
        /// </summary>
        public string pileNo { get; set; }
        /// <summary>
        /// 检测时间
        /// </summary>
        public DateTime testTime { get; set; }

        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime uploadTime { get; set; }

        /// <summary>
        /// 检测结果
        /// </summary>
        public byte result { get; set; }

        /// <summary>
        ///     数据有效性(0：无效；1：有效)
        /// </summary>
        public byte isValid { get; set; }

        /// <summary>
        /// 结果上传标志（0：未知；1：待上传；2：已上传）
        /// </summary>
        public byte flowFlag { get; set; }

        /// <summary>
        /// GPS是否有效
        /// </summary>
        public byte gpsIsValid { get; set; }
    }
}

using System;
using System.Web;
namespace TaldaFen.Models
{
    /// <summary>
    /// 高应变数据列表
    /// </summary>
    public class GYDataQueryViewModel
    {
        /// <summary>
        /// 实验记录ID
        /// </summary> 
        public Guid baseInfoId { get; set; }

        /// <summary>
        /// 实验编号
        /// </summary>
        public string serialNo { get; set; }

        /// <summary>
        /// 检测设备编号
        /// </summary>
        public string machineId { get; set; }

        /// <summary>
        /// 里程编号
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 桩号
        /// </summary>
        public string pierNo { get; set; }

        /// <summary>
        /// 桩号
        /// </summary>
        public string pileNo { get; set; }

        /// <summary>
        /// 测试时间
        /// </summary>
        public DateTime testTime { get; set; }

        /// <summary>
        /// 数据上传时间
        /// </summary>
        public DateTime uploadTime { get; set; }

        /// <summary>
        /// 实验结论
        /// </summary>
        public byte result { get; set; }

        /// <summary>
        /// 数据是否有效
        /// </summary>
        public byte isValid { get; set; }

        /// <summary>
        /// 数据的复核状态
        /// </summary>
        public byte flowFlag { get; set; }

        /// <summary>
        /// GPS是否有效
        /// </summary>
        public byte gpsIsValid { get; set; }
    }
}

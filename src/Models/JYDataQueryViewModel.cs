using System;
using System.Web;
using RsLib.RsDataDb;

namespace TaldaFen.Models
{
    /// <summary>
    /// 检验工程查询视图层基础类
    /// </summary>
    public class JYDataQueryViewModel
    {
        /// <summary>
        /// 数据ID
        /// </summary>
        public Guid BaseInfoId { get; set; }
        /// <summary>
        /// 试验编号
        /// </summary>
        public string SerialNo { get; set; }
        /// <summary>
        /// 机器编号
        /// </summary>
        public string MachineId { get; set; }
        /// <summary>
        /// 里程
        /// </summary>
        public string Mileage { get; set; }
        /// <summary>
        /// 桩号
        /// </summary>
        public string PileNo { get; set; }
        /// <summary>
        /// 开始试压时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime UploadTime { get; set; }
        /// <summary>
        /// 检测结论
        /// </summary>
        public byte result { get; set; }
        /// <summary>
        /// 数据是否有效
        /// </summary>
        public byte IsValid { get; set; }
        /// <summary>
        /// 数据的流转状态
        /// </summary>
        public byte FlowFlag { get; set; }
        /// <summary>
        /// Gps是否有效
        /// </summary>
        public byte GpsIsValid { get; set; }
    }
}

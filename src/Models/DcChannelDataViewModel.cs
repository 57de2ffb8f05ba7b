using System;
using System.Web;
namespace TaldaFen.Models
{
    /// <summary>
    /// 复合地基测道数据
    /// </summary>
    public class DcChannelDataViewModel
    {
        /// <summary>
        /// 测道ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public byte SignalType { get; set; }

        /// <summary>
        /// 采样间隔
        /// </summary>
        public float SampleInterval { get; set; }

        /// <summary>
        /// 采样增益
        /// </summary>
        public int SampleGain { get; set; }


        /// <summary>
        /// 采样长度
        /// </summary>
        public int SampleLength { get; set; }

        /// <summary>
        /// 传感器灵敏系数
        /// </summary>
        public float SensorSensitive { get; set; }

        /// <summary>
        /// 低通滤波频率
        /// </summary>
        public int FilterFrequency { get; set; }

        /// <summary>
        /// 采样时间
        /// </summary>
        public DateTime SampleTime { get; set; }

        /// <summary>
        /// 测试数据
        /// </summary>
        public byte[] ChannelData { get; set; }
    }
}

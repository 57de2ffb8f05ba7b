using System;
using System.Web;
using RsLib.RsDataDb;

namespace TaldaFen.Models
{
    /// <summary>
    /// 静载数据轻量化视图模型
    /// </summary>
    public class JZDataLiteViewModel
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
        /// 桩号
        /// </summary>
        public string PileNo { get; set; }

        /// <summary>
        /// 试验设备编号
        /// </summary>
        public string MachineId { get; set; }

        /// <summary>
        /// 试验类型
        /// </summary>
        public string TestType { get; set; }

        /// <summary>
        /// 最大试验荷载
        /// </summary>
        public float MaxLoad { get; set; }

        /// <summary>
        /// 开始试验时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 是否正在试验
        /// </summary>
        public byte IsTesting { get; set; }

        /// <summary>
        /// 采样记录数
        /// </summary>
        public int RecordCount { get; set; }

        /// <summary>
        /// Gps模块是否正常
        /// </summary>
        public byte GpsIsValid { get; set; }

        /// <summary>
        /// Gps纬度信息
        /// </summary>
        public double GpsLatitude { get; set; }

        /// <summary>
        /// Gps经度信息
        /// </summary>
        public double GpsLongitude { get; set; }

        /// <summary>
        /// 上梗正轭轴
        /// </summary>
        public string ShangGangZheng { get; set; }

        /// <summary>
        /// 数据创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 数据创建的人员姓名
        /// </summary>
        public string CreaterName { get; set; }

        /// <summary>
        /// 测试参数
        /// </summary>
        public string SourceParam { get; set; }

        /// <summary>
        /// 数据处理参数
        /// </summary>
        public string CurrentParam { get; set; }

        /// <summary>
        /// 数据处理过程中的数据
        /// </summary>
        public string CurrentData { get; set; }

        /// <summary>
        /// 数据是否有效
        /// </summary>
        public byte IsValid { get; set; }
    }
}

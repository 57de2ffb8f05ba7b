using System;
using System.Web;
namespace TaldaFen.Models
{
    /// <summary>
    /// 动测数据列表
    /// </summary>
    public class DYDataQueryViewModel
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

        /// <summary>
        /// 桩长
        /// </summary>
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        public string pileDiameter { get; set; }

        /// <summary>
        /// 成桩方法 1冲击成孔 2旋挖钻成孔 3沉管成孔
        /// </summary>
        public string pileTong { get; set; }

        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string testName { get; set; }

        /// <summary>
        /// 数据上传方式 2数据线上传(未知) 1无纸化上传 3存储卡上传 4手输初始数据上传  5数据线初始数据上传 6存储卡数据上传
        /// </summary>
        public string uploadMode { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 地基静载数据
    /// </summary>
    public class EDDataViewModel 
    {
        /// <summary>
        /// 施工标段名称
        /// </summary>
        public string xmName { get; set; }
        /// <summary>
        /// Record key of the test, as a non-nullable Guid. An unset value reads as Guid.Empty, not
        /// null.
        /// </summary>
        public Guid BasicInfoId { get; set; }

        /// <summary>
        /// 检测设备编号
        /// </summary>
        public string MachineId { get; set; }

        /// <summary>
        /// 实验编号（现场唯一标志）
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// 桩号
        /// </summary>
        public string PlanCode { get; set; }

        /// <summary>
        /// 施工里程
        /// </summary>
        public string sgMileage { get; set; }

        /// <summary>
        /// 检测方式
        /// </summary>
        public byte TestWay { get; set; }

        /// <summary>
        /// 测点里程标识
        /// </summary>
        public string PointMileageFlag { get; set; }

        /// <summary>
        /// 数值部分里程
        /// </summary>
        public float PointMileageNum { get; set; }

        /// <summary>
        /// 测点里程（量测地基承载力的试坑桩号）
        /// </summary>
        public string PointMileage { get; set; }

        /// <summary>
        /// 方位
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// 静载实验点位
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// 压实层数
        /// </summary>
        public byte Layer { get; set; }
        /// <summary>
        /// 总层数
        /// </summary>
        public byte TotalLayers { get; set; }

        /// <summary>
        /// 填筑方式
        /// </summary>
        public string FillingStyle { get; set; }

        /// <summary>
        /// 地基承载力设计值
        /// </summary>
        public float EvdDesign { get; set; }

        /// <summary>
        /// 平均静载值
        /// </summary>
        public float EvdReal { get; set; }

        /// <summary>
        /// 实验结论
        /// </summary>
        public byte Result { get; set; }

        /// <summary>
        /// GPS定位是否有效
        /// </summary>
        public byte GpsIsValid { get; set; }

        /// <summary>
        /// GPS纬度
        /// </summary>
        public double? GpsLatitude { get; set; }

        /// <summary>
        /// GPS经度
        /// </summary>
        public double? GpsLongitude { get; set; }

        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string TestName { get; set; }

        /// <summary>
        /// 数据是否有效
        /// </summary>
        public byte IsValid { get; set; }

        /// <summary>
        /// 试验时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 数据的校验状态
        /// </summary>
        public byte flowFlag { get; set; }

        /// <summary>
        /// 检测记录编号
        /// </summary>
        public string TestCode { get; set; }

        /// <summary>
        /// sgXmComId is non-nullable, so a missing company shows as Guid.Empty. TestId and TestId2
        /// are also non-nullable, while ReviewId, ReviewTime and the review fields may be null, so
        /// only the review stage can be absent from a record.
        /// </summary>
        public Guid sgXmComId { get; set; }
        /// <summary>
        /// Bearing is a string here but a short in EDDataBindingModel, so values need converting
        /// between the two.
        /// </summary>
        public string sgXmComName { get; set; }
        /// <summary>
        /// PointMileage is kept as text alongside PointMileageFlag and PointMileageNum. Nothing in
        /// this model keeps the three consistent, so update them together.
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 设备列表
        /// </summary>
        public List<TestEquipBaseViewModel> equipList { get; set; }

        /// <summary>
        /// 现场环境温度
        /// </summary>
        public int Temperature { get; set; }

        /// <summary>
        /// 现场环境湿度
        /// </summary>
        public int Humidity { get; set; }

        /// <summary>
        /// 施工日期
        /// </summary>
        public string ConstructDate { get; set; }

        /// <summary>
        /// 压实机械  出厂型号
        /// </summary>
        public string compactionMode { get; set; }

        /// <summary>
        /// 机械功率（吨级）
        /// </summary>
        public string compactionDescription { get; set; }

        /// <summary>
        /// 检测高程
        /// </summary>
        public float TestHeight { get; set; }

        /// <summary>
        /// 压实厚度
        /// </summary>
        public float FillingThickness { get; set; }

        /// <summary>
        /// 判断依据
        /// </summary>
        public string TestStandard { get; set; }

        /// <summary>
        /// 最佳含水率
        /// </summary>
        public string Wopt { get; set; }

        /// <summary>
        /// 荷载板半径
        /// </summary>
        public string Bearing { get; set; }

        /// <summary>
        /// 第1次冲击沉降量
        /// </summary>
        public float S1 { get; set; }

        /// <summary>
        /// 第2次冲击沉降量
        /// </summary>
        public float? S2 { get; set; }

        /// <summary>
        /// 第3次冲击沉降量
        /// </summary>
        public float? S3 { get; set; }

        /// <summary>
        /// 平均冲击沉降量
        /// </summary>
        public float SAverage { get; set; }

        /// <summary>
        /// 试验员姓名
        /// </summary>
        public string CreaterName { get; set; }

        /// <summary>
        /// 试验日期
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 试验员签名Id
        /// </summary>
        public Guid TestId { get; set; }

        /// <summary>
        /// 试验员签名
        /// </summary>
        public byte[] TestStamp { get; set; }

        /// <summary>
        /// 试验复核员姓名
        /// </summary>
        public string TestName2 { get; set; }

        /// <summary>
        /// 试验复核员签名Id
        /// </summary>
        public Guid TestId2 { get; set; }

        /// <summary>
        /// 试验复核员签名
        /// </summary>
        public byte[] TestStamp2 { get; set; }

        /// <summary>
        /// 数据审查者ID
        /// </summary>
        public Guid? ReviewId { get; set; }

        /// <summary>
        /// 审查者姓名
        /// </summary>
        public string ReviewName { get; set; }

        /// <summary>
        /// 数据审查时间
        /// </summary>
        public DateTime? ReviewTime { get; set; }

        /// <summary>
        /// 审查者签名
        /// </summary>
        public byte[] ReviewStamp { get; set; }

        /// <summary>
        /// 审查意见
        /// </summary>
        public string ReviewMessage { get; set; }
    }
}

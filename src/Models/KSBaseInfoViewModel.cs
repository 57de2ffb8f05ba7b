/*
 * Carries one K30 test record's header: where and how the test was run, the design and measured
 * K30 values, the GPS fix, the environment readings and the bookkeeping times. K3SummaryData holds
 * the KSDetailsData sample rows that belong to the record, and KSDataViewModel extends this class
 * with report fields.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.Models
{
    public class KSBaseInfoViewModel
    {
        public Guid BasicInfoId { get; set; }//基本信息ID

        public string MachineId { get; set; }//仪器型号序列号

        public string SerialNo { get; set; }//项目编号

        public string PlanCode { get; set; }//施工计划编号

        public byte TestType { get; set; }//检测类型   

        public byte TestWay { get; set; }//检测方法

        public string PointMileageFlag { get; set; }//测点里程标识     

        public string PointMileage { get; set; }//测点里程      

        /// <summary>
        /// Numeric counterpart of the PointMileage text. Nothing in this class keeps the two
        /// consistent, so whoever fills the model sets both.
        /// </summary>
        public float PointMileageNum { get; set; }//测点里程

        public string Direction { get; set; }//方位     

        /// <summary>
        /// Layers and TotalLayers are bytes, so each holds 0 to 255. No rule here keeps Layers at
        /// or below TotalLayers.
        /// </summary>
        public byte Layers { get; set; }//第几层
        public byte TotalLayers { get; set; }//共几层

        public string Position { get; set; }//部位代码      

        public float TestHeight { get; set; }

        /// <summary>
        /// 填层厚度
        /// </summary>
        public float FillingThickness { get; set; }

        /// <summary>
        /// 填料类型
        /// </summary>
        public string FillingStyle { get; set; }

        public float FillingDiameter { get; set; }

        public int Bearing { get; set; }//承压板面积

        public short RecordCount { get; set; }//检测次数

        public DateTime StartTime { get; set; }//开始时间   

        public byte IsTesting { get; set; }//检测中，等于 0 没检测中 等于 1 检测中

        public float KdjDesign { get; set; }//设计K30值

        public float KdjReal { get; set; }//实测K30值

        public byte Result { get; set; }//检测结果

        public byte GpsIsValid { get; set; }//GPS有效性（0：不定位；1：已定位）

        public double GpsLongitude { get; set; }//经度

        public double GpsLatitude { get; set; }//纬度

        public DateTime CreateTime { get; set; }//入库时间

        public string CreaterName { get; set; }//入库人

        public string ShangGangZheng { get; set; }//检测报告上岗证（模板上显示的）

        public DateTime UpdateTime { get; set; }

        public string ComCode { get; set; }//单位编码

        public int Humidity { get; set; }//湿度

        public int Temperature { get; set; }//温度

        /// <summary>
        /// Sample rows of this record. Each KSDetailsData carries its own RecordId and Grade, and
        /// nothing in this class ties the rows to BasicInfoId.
        /// </summary>
        public List<KSDetailsData> K3SummaryData { get; set; }//检测数据

        public byte IsValid { get; set; }//是否有效（0：无效；1：有效）
    }
}

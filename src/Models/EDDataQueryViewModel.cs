using System;
using System.Web;


namespace TaldaFen.Models
{
    /// <summary>
    /// Row in the plate-load list. Unlike EDDataViewModel, the code fields here are strings
    /// (TestWay, Result, GpsIsValid, IsValid, EvdDesign, EvdReal), so they cannot be compared
    /// numerically without parsing. flowFlag is an int here but a byte in the other models.
    /// </summary>
    public class EDDataQueryViewModel
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        public Guid BasicInfoId { get; set; }

        /// <summary>
        /// 实验编号（现场唯一标志）
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// 桩号
        /// </summary>
        public string PlanCode { get; set; }

        /// <summary>
        /// 检测方式
        /// </summary>
        public string TestWay { get; set; }

        /// <summary>
        /// 测点里程（量测地基承载力的试坑桩号）
        /// </summary>
        public string PointMileage { get; set; }

        /// <summary>
        /// 方位
        /// </summary>
        public string Direction { get; set; }
        /// <summary>
        /// 地基承载力设计值
        /// </summary>
        public string EvdDesign { get; set; }

        /// <summary>
        /// 平均静载值
        /// </summary>
        public string EvdReal { get; set; }
        /// <summary>
        /// 实验结论
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// GPS定位标志
        /// </summary>
        public string GpsIsValid { get; set; }

        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string TestName { get; set; }

        /// <summary>
        /// 数据有效性标志
        /// </summary>
        public string IsValid { get; set; }


        /// <summary>
        /// 试验时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 数据检查状态（信息流通状态，id为1，2，3，表明数据检查过程的不同阶段）
        /// </summary>
        public int flowFlag { get; set; }
    }
}

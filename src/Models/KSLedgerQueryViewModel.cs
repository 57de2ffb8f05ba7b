using System;

namespace TaldaFen.Models
{
    /// <summary>
    /// K检测台账查询返回列表
    /// </summary>
    public class KSLedgerQueryViewModel
    {
        /// <summary>
        /// 委托Id
        /// </summary>
        public Guid planId { get; set; }

        /// <summary>
        /// 数据Id
        /// </summary>
        public Guid dataId { get; set; }

        /// <summary>
        /// 报检里程
        /// </summary>
        public string planMileage { get; set; }

        /// <summary>
        /// 上传日期
        /// </summary>
        public string testDate { get; set; }

        /// <summary>
        /// 检测点里程
        /// </summary>
        public string pointMileage { get; set; }

        /// <summary>
        /// 部位方向
        /// </summary>
        public string direction { get; set; }

        /// <summary>
        /// 设计K值
        /// </summary>
        public string design { get; set; }

        /// <summary>
        /// 实测K值
        /// </summary>
        public string real { get; set; }

        /// <summary>
        /// 合格状态
        /// </summary>
        public byte result { get; set; }

        /// <summary>
        /// 检测类型
        /// </summary>
        public byte testWay { get; set; }

        /// <summary>
        /// 加载方式
        /// </summary>
        public int operationMode { get; set; }

        /// <summary>
        /// 检测人姓名
        /// </summary>
        public string testName { get; set; }

        /// <summary>
        /// 检测设备ID
        /// </summary>
        public string machineId { get; set; }

        /// <summary>
        /// Unlike the design and real K values, which are strings, bearing is a plain int. It
        /// therefore reads 0 when no value was set, and a caller cannot tell that apart from a real
        /// zero.
        /// </summary>
        public int bearing { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        public int temperature { get; set; }

        /// <summary>
        /// 湿度
        /// </summary>
        public int Humidity{ get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }


    }
}

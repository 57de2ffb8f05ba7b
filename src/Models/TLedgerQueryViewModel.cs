using System;

namespace TaldaFen.Models
{
    /// <summary>
    /// 桩基检测台账查询返回列表
    /// </summary>
    public class TLedgerQueryViewModel
    {
        /// <summary>
        /// 委托Id
        /// </summary>
        public Guid planId { get; set; }

        /// <summary>
        /// 委托编号
        /// </summary>
        public string planCode { get; set; }

        /// <summary>
        /// 检测编号
        /// </summary>
        public string serialNo { get; set; }

        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 抽检日期
        /// </summary>
        public string testDate { get; set; }

        /// <summary>
        /// 里程（数值形式）
        /// </summary>
        public float extMileage { get; set; }

        /// <summary>
        /// 施工审批表是否接收 0否 1是
        /// </summary>
        public byte ifPlan { get; set; }

        /// <summary>
        /// 抽检通知单是否接收 0否 1是
        /// </summary>
        public byte ifNotice { get; set; }

        /// <summary>
        /// 地质报告是否接收 0否 1是
        /// </summary>
        public byte ifFile { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string sgBdCode { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 有损应变/动测 结果-异常数量
        /// </summary>
        public int ysed { get; set; }

        /// <summary>
        /// 有损应变/动测 结果-完好数量
        /// </summary>
        public int ysuq { get; set; }

        /// <summary>
        /// 孔壁声波 结果-异常数量
        /// </summary>
        public int kxed { get; set; }

        /// <summary>
        /// 孔壁声波 结果-完好数量
        /// </summary>
        public int kxuq { get; set; }

        /// <summary>
        /// 钻孔取芯 结果-异常数量
        /// </summary>
        public int ksed { get; set; }

        /// <summary>
        /// 钻孔取芯 结果-完好数量
        /// </summary>
        public int ksuq { get; set; }

        /// <summary>
        /// 低应变法 结果-异常数量
        /// </summary>
        public int eded { get; set; }

        /// <summary>
        /// 低应变法 结果-完好数量
        /// </summary>
        public int eduq { get; set; }

        /// <summary>
        /// 桩径声波透射 结果-异常数量
        /// </summary>
        public int xmed { get; set; }

        /// <summary>
        /// 桩径声波透射 结果-完好数量
        /// </summary>
        public int xmuq { get; set; }

        /// <summary>
        /// 大直径超声波 结果-异常数量
        /// </summary>
        public int eved { get; set; }

        /// <summary>
        /// 大直径超声波 结果-完好数量
        /// </summary>
        public int evuq { get; set; }
    }
}

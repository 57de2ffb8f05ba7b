namespace TaldaFen
{
    /// <summary>
    /// 流程状态标签：按单据/角色给出库中保存的状态码，供查询时与状态字段比较
    /// </summary>
    public class RsFlowStateTag
    {
        /// <summary>
        /// 报检单状态（rstb_TestPlan.planFlag）
        /// </summary>
        public class 报检单
        {
            /// <summary>
            /// 受理完成
            /// </summary>
            public const byte 受理_完成 = (byte)Models.EnumPlanFlag.受理通过;
        }

        /// <summary>
        /// 试验员经手的试验数据状态（rstb_*FlowData.flowFlag）
        /// </summary>
        public class 试验员
        {
            /// <summary>
            /// 录入保存：试验员录入的数据已复核，可编入报告
            /// </summary>
            public const byte 录入_保存 = (byte)Models.TestDataFlowFlag.已复核;
        }
    }
}

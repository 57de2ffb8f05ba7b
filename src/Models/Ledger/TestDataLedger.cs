using System;
using System.Web;

namespace TaldaFen.Models.Ledger
{
    /// <summary>
    /// 实验台账数据视图模型
    /// </summary>
    public class TestDataLedger
    {
        /// <summary>
        /// 实验日期
        /// </summary>
        public string TestDate { get; set; }

        /// <summary>
        /// 抽样编号
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// 上传模式
        /// </summary>
        public string UploadMode { get; set; }

        /// <summary>
        /// 实验名称
        /// </summary>
        public string TestName { get; set; }

        /// <summary>
        /// 记录表编号
        /// </summary>
        public Guid BasicInfoId { get; set; }

        /// <summary>
        /// 实验结论（0-参照执行；1-合格；2-不合格）
        /// </summary>
        public byte Result { get; set; }
    }
}

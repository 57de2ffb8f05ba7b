using System;

namespace TaldaFen.Models
{
    /// <summary>
    /// 标段列表
    /// </summary>
    public class BDProjectQueryViewModel
    {
        /// <summary>
        /// 标段ID
        /// </summary>
        public Guid bdId { get; set; }

        /// <summary>
        /// 标段类型编码
        /// </summary>
        public string bdTypeCode { get; set; }

        /// <summary>
        /// 标段类型名称
        /// </summary>
        public string bdTypeName { get; set; }

        /// <summary>
        /// 标段编码（标段名称）
        /// </summary>
        public string bdCode { get; set; }

        /// <summary>
        /// 所属项目ID
        /// </summary>
        public Guid xmId { get; set; }

        /// <summary>
        /// 所属项目名称
        /// </summary>
        public string xmName { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string comName { get; set; }

        /// <summary>
        /// 是否设置gps位置
        /// </summary>
        public byte gpsIsValid { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime { get; set; }
    }

    /// <summary>
    /// 标段列表(简化)
    /// </summary>
    public class BDProjectLiteViewModel
    {
        /// <summary>
        /// 标段ID
        /// </summary>
        public Guid bdId { get; set; }

        /// <summary>
        /// 标段类型编码
        /// </summary>
        public string bdTypeCode { get; set; }

        /// <summary>
        /// 标段类型名称
        /// </summary>
        public string bdTypeName { get; set; }

        /// <summary>
        /// 标段编码（标段名称）
        /// </summary>
        public string bdCode { get; set; }
    }
}

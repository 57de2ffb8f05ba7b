using System;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 工程查询视图模型
    /// </summary>
    public class ProjectQueryViewModel
    {
        /// <summary>
        /// 工程ID
        /// </summary>
        public Guid projectId { get; set; }
        /// <summary>
        /// 工程编号
        /// </summary>
        public string projectCode { get; set; }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string projectName { get; set; }
        /// <summary>
        /// 施工单位简称
        /// </summary>
        public string sgb { get; set; }
        /// <summary>
        /// 监理单位简称
        /// </summary>
        public string jlb { get; set; }
        /// <summary>
        /// 检测单位简称
        /// </summary>
        public string jcb { get; set; }
        /// <summary>
        /// 图纸号
        /// </summary>
        public string drawNo { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
    }

    /// <summary>
    /// 工程视图模型
    /// </summary>
    public class ProjectViewModel
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public Guid xmId { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string xmName { get; set; }
        /// <summary>
        /// 工程编号
        /// </summary>
        public string projectCode { get; set; }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string projectName { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// These three strings have no meaning stated in this code and are passed through as
        /// stored.
        /// </summary>
        public string bywCode { get; set; }
        public string bywName { get; set; }
        public string lcFlag { get; set; }
        /// <summary>
        /// 图纸号
        /// </summary>
        public string drawNo { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime { get; set; }
        /// <summary>
        /// Each unit is held as an ID and code pair. Non-nullable Guids are Guid.Empty when unset,
        /// while the nullable ones (jdb, sjb, zxb) may be null, so code reading them has to handle
        /// both.
        /// </summary>
        public Guid jsb { get; set; }
        public string jsbCode { get; set; }
        public Guid jlb { get; set; }
        public string jlbCode { get; set; }
        /// <summary>
        /// Nullable, so an absent unit shows as null rather than Guid.Empty.
        /// </summary>
        public Guid? jdb { get; set; }
        public string jdbCode { get; set; }
        public Guid jcb { get; set; }
        public string jcbCode { get; set; }
        public Guid? sjb { get; set; }
        public string sjbCode { get; set; }
        public Guid? zxb { get; set; }
        public string zxbCode { get; set; }
        /// <summary>
        /// Not nullable, like jsb, jlb and jcb.
        /// </summary>
        public Guid sgb { get; set; }
        public string sgbCode { get; set; }
    }
}

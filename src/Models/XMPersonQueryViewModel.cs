using System;

namespace TaldaFen.Models
{
    /// <summary>
    /// 人员查询列表视图模型
    /// </summary>
    public class XMPersonQueryViewModel
    {
        /// <summary>
        /// 项目参建用户关系Id
        /// </summary>
        public Guid xmPersonId { get; set; }
        /// <summary>
        /// 人员Id
        /// </summary>
        public Guid personId { get; set; }
        /// <summary>
        /// 单位类型名称
        /// </summary>
        public string comTypeName { get; set; }
        /// <summary>
        /// 参建单位部门名称
        /// </summary>
        public string xmComName { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string realName { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 项目角色名称
        /// </summary>
        public string roleName { get; set; }
        /// <summary>
        /// 参建标段名称
        /// </summary>
        public string bdCode { get; set; }
        /// <summary>
        /// 录入日期
        /// </summary>
        public DateTime createTime { get; set; }
    }
    /// <summary>
    /// 项目人员信息视图模型
    /// </summary>
    public class XMPersonViewModel
    {
        /// <summary>
        /// 单位类型编码
        /// </summary>
        public string comTypeCode { get; set; }
        /// <summary>
        /// 单位类型名称
        /// </summary>
        public string comTypeName { get; set; }
        /// <summary>
        /// 项目部Id
        /// </summary>
        public Guid xmComId { get; set; }
        /// <summary>
        /// 项目部名称
        /// </summary>
        public string xmComName { get; set; }
        /// <summary>
        /// 参建项目Id
        /// </summary>
        public Guid xmId { get; set; }
        /// <summary>
        /// 参建项目名称
        /// </summary>
        public string xmName { get; set; }
        /// <summary>
        /// 参建人ID
        /// </summary>
        public Guid personId { get; set; }
        /// <summary>
        /// 参建人员类型
        /// </summary>
        public string personType { get; set; }
        /// <summary>
        /// 项目人员照片
        /// </summary>
        public string photo { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string realName { get; set; }
        /// <summary>
        /// 移动电话
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 固定电话
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string email { get; set; }
        /// <summary>
        /// 项目角色Id
        /// </summary>
        public Guid roleId { get; set; }
        /// <summary>
        /// 项目角色名称
        /// </summary>
        public string roleName { get; set; }
        /// <summary>
        /// 参建标段编码
        /// </summary>
        public System.Collections.Generic.List<ValueNameViewModel> bdCode { get; set; }
        /// <summary>
        /// 录入人姓名
        /// </summary>
        public string createName { get; set; }
        /// <summary>
        /// 录入时间
        /// </summary>
        public DateTime createTime { get; set; }
    }
}

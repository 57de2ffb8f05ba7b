using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// 监测查询参数
    /// </summary>
    public class MonitorQueryParamModel
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        [Display(Name = "项目ID")]
        [Required(ErrorMessage = "请输入{0}")]
        public Guid xmId { get; set; }

        /// <summary>
        /// 检测方法编码
        /// </summary>
        [Display(Name = "测试方法编码")]
        public string testMode { get; set; }

        /// <summary>
        /// 当前时间之前的小时数
        /// </summary>
        [Display(Name = "当前时间之前的小时数")]
        public int? hour { get; set; }
    }

    /// <summary>
    /// 监测视图模型
    /// </summary>
    public class MonitorViewModel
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
        /// 瞬时冲击
        /// </summary>
        public List<KSTestLiteInfo> KSTestData { get; set; }
        /// <summary>
        /// 二次脉冲
        /// </summary>
        public List<EDTestLiteInfo> EDTestData { get; set; }
        /// <summary>
        ///  单桩抗压静载（管桩）
        /// </summary>
        public List<YSTestLiteInfo> YSTestData { get; set; }
       
        /// <summary>
        ///  单桩抗压静载（钻孔桩）
        /// </summary>
        public List<JZTestLiteInfo> JZTestData { get; set; }
        /// <summary>
        /// 低应变
        /// </summary>
        public List<DYTestLiteInfo> DYTestData { get; set; }
        /// <summary>
        /// 高应变
        /// </summary>
        public List<DYTestLiteInfo> GYTestData { get; set; }

        /// <summary>
        /// 声透
        /// </summary>
        public List<SCTestLiteInfo> SCTestData { get; set; }
    }
    /// <summary>
    /// 项目简单信息
    /// </summary>
    public class ProjectLiteInfo
    {
        /// <summary>
        /// 子项目ID
        /// </summary>
        public Guid projectId { get; set; }
        /// <summary>
        /// 子项目名称
        /// </summary>
        public string projectName { get; set; }
    }
    /// <summary>
    /// 检测轻量型信息
    /// </summary>
    public class TestLiteInfo
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public Guid projectId { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string projectName { get; set; }
        /// <summary>
        /// 施工图类型
        /// </summary>
        public string buildTypeCode { get; set; }
        
        /// <summary>
        /// 报检单ID
        /// </summary>
        public Guid planId { get; set; }
        /// <summary>
        /// 检测编号
        /// </summary>
        public string serialNo { get; set; }
        /// <summary>
        /// 委托编号
        /// </summary>
        public string planCode { get; set; }
        
        /// <summary>
        /// 检测仪器
        /// </summary>
        public string machineId { get; set; }

        /// <summary>
        /// 是否正在检测中（0：无；1：有）
        /// </summary>
        public byte isTesting { get; set; }

        /// <summary>
        /// GPS是否有效（0：无效；1：有效）
        /// </summary>
        public byte GpsIsValide { get; set; }
        /// <summary>
        /// GPS经度
        /// </summary>
        public double GpsLongitude { get; set; }
        /// <summary>
        /// GPS纬度
        /// </summary>
        public double GpsLatitude { get; set; }
    }
    /// <summary>
    /// 压实业务
    /// </summary>
    public class YSTestLiteInfo:TestLiteInfo
    {
        /// <summary>
        /// Property names become the field names in serialized output. The spelling basicInfoId
        /// here differs from baseInfoId in the static load and low strain types, so any renaming
        /// has to keep callers and views matching.
        /// </summary>
        public Guid basicInfoId { get; set; }
        /// <summary>
        /// Mileage is text here, unlike the int mileage in the inspection request binding model, so
        /// it is shown as given rather than computed with.
        /// </summary>
        public string mileage { get; set; }
        public byte testWay { get; set; }
        /// <summary>
        /// No value meaning is stated for result in this type; only the instant impact type
        /// documents 0 as a pass.
        /// </summary>
        public byte result { get; set; }
    }
    /// <summary>
    /// 瞬时冲击业务
    /// </summary>
    public class KSTestLiteInfo:TestLiteInfo
    {
        /// <summary>
        /// This type has the same shape as the compaction and secondary pulse types but is kept
        /// separate, so each list in MonitorViewModel has its own element type.
        /// </summary>
        public Guid basicInfoId { get; set; }
        public string mileage { get; set; }
        public byte testWay { get; set; }

        /// <summary>
        /// 检测结果（0：合格；其他：失败）
        /// </summary>
        public byte result { get; set; }
    }
    /// <summary>
    /// 二线脉冲业务
    /// </summary>
    public class EDTestLiteInfo:TestLiteInfo
    {
        /// <summary>
        /// Same fields as the compaction type, using the basicInfoId spelling.
        /// </summary>
        public Guid basicInfoId { get; set; }
        public string mileage { get; set; }
        public byte testWay { get; set; }
        public byte result { get; set; }
    }
    /// <summary>
    /// 静载业务
    /// </summary>
    public class JZTestLiteInfo : TestLiteInfo
    {
        /// <summary>
        /// Static load and low strain types use baseInfoId. A pier and pile number pair takes the
        /// place of mileage.
        /// </summary>
        public Guid baseInfoId { get; set; }
        public string pierNo { get; set; }
        public string pileNo { get; set; }
        public byte result { get; set; }
        /// <summary>
        /// recordCount is an int count of records, and maxLoad is a float. No unit is stated in
        /// this code.
        /// </summary>
        public int recordCount { get; set; }
        public string testType { get; set; }
        public float maxLoad { get; set; }
        /// <summary>
        /// startTime is not nullable, so a row that never had it set carries DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime startTime { get; set; }
    }

    /// <summary>
    /// Besides low strain, this type also serves as the element of GYTestData in MonitorViewModel,
    /// so a field added here appears in both lists.
    /// </summary>
    public class DYTestLiteInfo : TestLiteInfo
    {
        public Guid baseInfoId { get; set; }
        public string pierNo { get; set; }
        public string pileNo { get; set; }
        /// <summary>
        /// No value meaning is stated for result in this type.
        /// </summary>
        public byte result { get; set; }
        /// <summary>
        /// testTime is not nullable and defaults to DateTime.MinValue when unset.
        /// </summary>
        public DateTime testTime { get; set; }
    }

    /// <summary>
    /// Sonic transmission reuses every low strain field, including testTime and result, and adds
    /// only the section count.
    /// </summary>
    public class SCTestLiteInfo : DYTestLiteInfo
    {
        /// <summary>
        /// As a byte, sectionCount can hold 0 to 255, and it is 0 when unset.
        /// </summary>
        public byte sectionCount { get; set; }
    }
}

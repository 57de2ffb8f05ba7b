/*
 * Holds the data behind a K30 report page and a tree view of records. KSDataViewModel adds to the
 * inherited record header the project and contractor names, the test standard, the equipment list
 * and the curve image bytes. It also adds the names and signature images of up to two testers and
 * one reviewer, the workflow flag and the review message. zTreeKSLiteDataViewModel keeps only the
 * fields a tree node needs to label and mark one record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// K30页面数据模型
    /// </summary>
    public class KSDataViewModel : KSBaseInfoViewModel
    {
        #region 基本信息        
        public string xmName { get; set; }//项目名称
        public string projectName { get; set; }//工程名称
        public string sgXmComName { get; set; }//施工单位名称
        public string testStandard { get; set; }//检测依据
        public List<TestEquipBaseViewModel> equipList { get; set; }//仪器设备
        #endregion
        #region 检测结论图片
        public byte[] curveBytes { get; set; }  //K-s-N曲线图
        public Guid testId { get; set; }//检测人1ID
        public string testName { get; set; }//姓名
        public byte[] testStamp { get; set; }//签名         
        public string testName2 { get; set; }//姓名
        public Guid testId2 { get; set; }//检测人2ID
        public byte[] testStamp2 { get; set; }//签名        
        /// <summary>
        /// flowFlag is a byte here but an int in KSDataQueryViewModel, so copying it from there
        /// needs an explicit cast.
        /// </summary>
        public byte flowFlag { get; set; }//检测状态   
        public string reviewName { get; set; }//姓名
        public byte[] reviewStamp { get; set; }//签名
        #endregion
        #region 工作流状态跟踪
        public string reviewMessage { get; set; }//审核意见
        #endregion
    }

    /// <summary>
    /// K30 树形视图 精简数据模型
    /// </summary>
    public class zTreeKSLiteDataViewModel
    {
        public string name { get; set; }//节点名称
        public Guid BasicInfoId { get; set; }//基本信息ID
        public string Direction { get; set; }//方位
        public string PointMileage { get; set; }//测点里程
        public byte TestWay { get; set; }//检测方法
        public byte Layers { get; set; }//第几层
        public byte Result { get; set; }//检测结果
        public byte IsValid { get; set; }//是否有效（0：无效；1：有效）
    }
}

/*
 * Flattens a K30 record into text for a query result list. Type, method, K values, result and the
 * validity flags arrive as strings, unlike the byte and float fields of KSBaseInfoViewModel, so
 * any conversion from those numbers happens where the model is filled. flowFlag adds the workflow
 * state as an int.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    public class KSDataQueryViewModel
    {
        public Guid BasicInfoId { get; set; }//基本信息ID
        public string SerialNo { get; set; }//项目编号       
        public string PlanCode { get; set; }//施工计划编号
        public string MachineId { get; set; }//仪器型号序列号
        public string TestType { get; set; }//检测类型   
        public string TestWay { get; set; }//检测方法
        public string PointMileage { get; set; }//测点里程   
        public string Direction { get; set; }//方位
        public string Position { get; set; }//部位
        public string FillingStyle { get; set; }//填料类型     
        public string KdjDesign { get; set; }//设计K30值
        public string KdjReal { get; set; }//实测K30值      
        public string Result { get; set; }//检测结果      
        public string GpsIsValid { get; set; }//GPS有效性（0：不定位；1：已定位）
        public string ShangGangZheng { get; set; }//检测报告上岗证（模板上显示的）
        public string IsValid { get; set; }//是否有效（0：无效；1：有效）
        public DateTime StartTime { get; set; }//开始时间
        [Display(Name = "流程状态")]
        public int flowFlag { get; set; }//流程状态
    }
}

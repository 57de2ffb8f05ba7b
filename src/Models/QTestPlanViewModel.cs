using RsLib;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 桩基检测委托单
    /// </summary>
    public class QTestPlanViewModel
    {
        /// <summary>
        /// 工点类型
        /// </summary>
        public byte testWay { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string xmName { get; set; }

        /// <summary>
        /// 工点名称
        /// </summary>
        public string projectName { get; set; }

        /// <summary>
        /// 委托单编号
        /// </summary>
        public string planCode { get; set; }

        /// <summary>
        /// 委托编号
        /// </summary>
        public string serialNo { get; set; }

        /// <summary>
        /// 里程
        /// </summary>
        public string mileage { get; set; }

        /// <summary>
        /// 里程数值
        /// </summary>
        public float mileageNum { get; set; }

        /// <summary>
        /// 里程标识
        /// </summary>
        public string mileageFlag { get; set; }

        /// <summary>
        /// 墩台号
        /// </summary>
        public string pierNo { get; set; }

        /// <summary>
        /// 试验方法代码
        /// </summary>
        public string testModeCode { get; set; }

        /// <summary>
        /// 试验方法名称
        /// </summary>
        public string testModeName { get; set; }

        /// <summary>
        /// 桩型
        /// </summary>
        public string pileType { get; set; }

        /// <summary>
        /// 地质概况
        /// </summary>
        public string geologyDoc { get; set; }

        /// <summary>
        /// 工程概况
        /// </summary>
        public string projectDoc { get; set; }

        /// <summary>
        /// 桩位图
        /// </summary>
        public string pileDoc { get; set; }

        /// <summary>
        /// 状态标识(待确定 未通过 已通过)
        /// </summary>
        public EnumPlanFlag planFlag { get; set; }

        /// <summary>
        /// 报检单说明
        /// </summary>
        public string planRemark { get; set; }

        /// <summary>
        /// 报检单详情：桩号
        /// </summary>
        public List<TestPlanPileViewModel> testPile { get; set; }

        /// <summary>
        /// 录入人姓名
        /// </summary>
        public string createName { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        public string createDate { get; set; }

        /// <summary>
        /// 施工单位ID
        /// </summary>
        public Guid sgComId { get; set; }

        /// <summary>
        /// 施工单位名称
        /// </summary>
        public string sgComName { get; set; }

        /// <summary>
        /// 监理单位ID
        /// </summary>
        public Guid jlComId { get; set; }

        /// <summary>
        /// 监理单位名称
        /// </summary>
        public string jlComName { get; set; }

        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string verifyName { get; set; }

        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime? verifyTime { get; set; }

        /// <summary>
        /// 检测单位ID
        /// </summary>
        public Guid jcComId { get; set; }

        /// <summary>
        /// 检测单位名称
        /// </summary>
        public string jcComName { get; set; }

        /// <summary>
        /// 审批人姓名
        /// </summary>
        public string acceptName { get; set; }

        /// <summary>
        /// 审批日期
        /// </summary>
        public DateTime? acceptTime { get; set; }
    }

    /// <summary>
    /// 报检单-桩信息
    /// </summary>
    public class TestPlanPileViewModel
    {
        /// <summary>
        /// 项目Id
        /// </summary>
        public int ID { get; set; }
        
        /// <summary>
        /// 桩号
        /// </summary>
        public string pileNo { get; set; }

        /// <summary>
        /// 桩顶标高
        /// </summary>
        public string pileTopHeight { get; set; }

        /// <summary>
        /// 桩底标高
        /// </summary>
        public string pileBottomHeight { get; set; }

        /// <summary>
        /// 桩长
        /// </summary>
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        public string pileDiameter { get; set; }

        /// <summary>
        /// 砼强度
        /// </summary>
        public string pileTong { get; set; }

        /// <summary>
        /// 承载力
        /// </summary>
        public string pileLoad { get; set; }

        /// <summary>
        /// 灌注日期
        /// </summary>
        public string constructionDate { get; set; }

        /// <summary>
        /// 桩型
        /// </summary>
        public string pileType { get; set; }
    }
}

using System.ComponentModel.DataAnnotations;
using System.Web;


namespace TaldaFen.Models
{
    /// <summary>
    ///     项目查询信息
    /// </summary>
    /// 项目查询视图模型
    public class DProjectQueryViewModel : ProjectQueryViewModel
    {
        /// <summary>
        ///     工点里程
        /// </summary>
        public string qqlc { get; set; }

        /// <summary>
        /// 桩长
        /// </summary>
        public float length { get; set; }

        /// <summary>
        /// 总桩数量
        /// </summary>
        public int total { get; set; }

        /// <summary>
        /// 桩型
        /// </summary>
        public string pileType { get; set; }
                /// <summary>
        /// 桩布置形式
        /// </summary>
        public string bzxs { get; set; }
        /// <summary>
        /// 桩长
        /// </summary>
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        public string pileDiameter { get; set; }
        /// <summary>
        /// 桩间距
        /// </summary>
        public string pileSpacing { get; set; }
        /// <summary>
        /// 低应变数量
        /// </summary>
        public int dy { get; set; }
        /// <summary>
        /// 静载桩数量
        /// </summary>
        public int dz { get; set; }
        /// <summary>
        /// 复合地基桩数量
        /// </summary>
        public int fh { get; set; }
        /// <summary>
        /// 钻芯
        /// </summary>
        public int zx { get; set; }
        /// <summary>
        /// 钻芯延米数
        /// </summary>
        public float zxExt { get; set; }
    }
    /// <summary>
    /// 项目视图模型
    /// </summary>
    public class DProjectViewModel : ProjectViewModel
    {
        /// <summary>
        ///     起始里程
        /// </summary>
        public string lc { get; set; }
        /// <summary>
        /// 截止里程
        /// </summary>
        public string endlc { get; set; }
        /// <summary>
        ///     工点里程
        /// </summary>
        public string qqlc { get; set; }

        /// <summary>
        /// 总桩数量
        /// </summary>
        public int total { get; set; }

        /// <summary>
        /// 桩型
        /// </summary>
        public string pileType { get; set; }
        /// <summary>
        /// 桩布置形式
        /// </summary>
        public string bzxs { get; set; }
        /// <summary>
        /// 桩长
        /// </summary>
        public string pileLength { get; set; }

        /// <summary>
        /// 桩径
        /// </summary>
        public string pileDiameter { get; set; }
        /// <summary>
        /// 桩间距
        /// </summary>
        public string pileSpacing { get; set; }
        /// <summary>
        /// 低应变数量
        /// </summary>
        public int dy { get; set; }
        /// <summary>
        /// 静载桩数量
        /// </summary>
        public int dz { get; set; }
        /// <summary>
        /// 复合地基桩数量
        /// </summary>
        public int fh { get; set; }
        /// <summary>
        /// 钻芯
        /// </summary>
        public int zx { get; set; }
        /// <summary>
        /// 钻芯延米数
        /// </summary>
        public float zxExt { get; set; }

    }
}

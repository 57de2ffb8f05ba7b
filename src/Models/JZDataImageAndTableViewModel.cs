using System.Web;
using RsLib.RsDataDb;
using System.Data;

namespace TaldaFen.Models
{
    /// <summary>
    /// 静载数据的图片和数据表信息；
    /// QsImage：桩身位移曲线图片；
    /// SlgtImage：桩身截面应力图片；
    /// SlgQImage：桩身数据列表；
    /// </summary>
    public class JZDataImageAndTableViewModel
    {
        /// <summary>
        /// 灌桩参数
        /// </summary>
        public DataTable GatherTable { get; set; }

        /// <summary>
        /// 加载记录
        /// </summary>
        public DataTable LoadTable { get; set; }

        /// <summary>
        /// 卸载记录
        /// </summary>
        public DataTable UnloadTable { get; set; }

        /// <summary>
        /// 等待记录
        /// </summary>
        public DataTable ChangeTable { get; set; }

        /// <summary>
        /// 源始数据列表
        /// </summary>
        public DataTable SourceTable { get; set; }

        /// <summary>
        /// 桩身位移曲线图片
        /// </summary>
        public byte[] QsImage { get; set; }

        /// <summary>
        /// 桩身截面应力图片
        /// </summary>
        public byte[] SlgtImage { get; set; }

        /// <summary>
        /// 桩身数据列表
        /// </summary>
        public byte[] SlgQImage { get; set; }
    }
}

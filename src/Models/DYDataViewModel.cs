using System.Web;
namespace TaldaFen.Models
{
    /// <summary>
    /// 动测数据
    /// </summary>
    public class DYDataViewModel
    {
        /// <summary>
        /// 动测实验基础数据ID标识，同时也是工程ID
        /// </summary>
        public int BasicInfoId { get; set; }

        /// <summary>
        /// 检测设备编号
        /// </summary>
        public string MachineId { get; set; }

        /// <summary>
        /// 实验编号
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// 桩号
        /// </summary>
        public string PileNo { get; set; }
    }
}

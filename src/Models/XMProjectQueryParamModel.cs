namespace TaldaFen.Models
{
    /// <summary>
    /// 项目分页查询参数
    /// </summary>
    public class XMProjectQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 项目编码
        /// </summary>
        public string xmCode { get; set; }
        /// <summary>
        /// 项目名称关键字
        /// </summary>
        public string xmName { get; set; }
    }
}

namespace TaldaFen.Models
{
    /// <summary>
    /// Paging comes from PageParamModel. Neither filter has validation attributes, so both may
    /// arrive null or empty.
    /// </summary>
    public class CompanyQueryParamModel : PageParamModel
    {
        /// <summary>
        /// 单位类型编码
        /// </summary>
        public string comTypeCode { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string comName { get; set; }
    }
}

using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    ///     测试单位视图模型
    /// </summary>
    public class ApiTestComViewModel
    {
        /// <summary>
        ///     计量单位ID
        /// </summary>
        public Guid comId { get; set; }

        /// <summary>
        ///     计量单位名称
        /// </summary>
        public string comName { get; set; }

        /// <summary>
        ///     单位类型(1:施工单位；2：监理单位；3：建设单位；4：检测单位；5：设计单位)
        /// </summary>
        public byte comFlag { get; set; }
        /// <summary>
        ///     检测数据上传账户编码
        /// </summary>
        public string accountCode { get; set; }
        /// <summary>
        ///     检测数据上传账户状态
        /// </summary>
        public byte accountStatus { get; set; }
    }
    /// <summary>
    ///     测试单位绑定模型
    /// </summary>
    public class ApiTestComBindingModel
    {
        /// <summary>
        ///     单位ID
        /// </summary>
        /// <remarks>
        /// 数据接口专用
        /// </remarks>
        [
            Display(Name = "单位ID"),
            Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空")
        ]
        public Guid comId { get; set; }
        /// <summary>
        ///     检测数据上传账户编码
        /// </summary>
        /// <remarks>
        /// 数据接口专用
        /// </remarks>
        [
            Display(Name = "检测数据上传账户编码"),
            Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空"),
            StringLength(16, ErrorMessage = "{0}的最大字符长度为{1}"),
            RegularExpression("[a-zA-Z0-9]+", ErrorMessage = "{0}只能包含字母及数字")
        ]
        public string accountCode { get; set; }
        /// <summary>
        /// 检测数据上传账户密钥
        /// </summary>
        /// <remarks>
        /// 数据接口专用
        /// </remarks>
        [
            Display(Name = "检测数据上传账户密钥"),
            StringLength(10, ErrorMessage = "{0}最大字符长度为{1}")
        ]
        public string accountSecret { get; set; }
    }
    /// <summary>
    ///     第三方客户端视图模型
    /// </summary>
    public class ApiClientViewModel
    {
        /// <summary>
        ///     数据接口AppID
        /// </summary>
        public string appCode { get; set; }

        /// <summary>
        ///     数据接口App单位名称
        /// </summary>
        public string appName { get; set; }

        /// <summary>
        ///     数据接口账户状态
        /// </summary>
        public byte appStatus { get; set; }
    }

    /// <summary>
    ///     第三方客户端绑定模型
    /// </summary>
    public class ApiClientBindingModel
    {
        /// <summary>
        ///     数据接口AppID
        /// </summary>
        /// <remarks>
        ///     数据接收接口专用
        /// </remarks>
        [
            Display(Name = "数据接口AppID"),
            Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空"),
            StringLength(16, ErrorMessage = "{0}最大字符长度为{1}"),
            RegularExpression("[a-zA-Z0-9]+", ErrorMessage = "{0}只能为字母和数字")
        ]
        public string appCode { get; set; }

        /// <summary>
        ///     数据接口App单位名称
        /// </summary>
        /// <remarks>
        ///     数据接收接口专用
        /// </remarks>
        [
            Display(Name = "数据接口App单位名称"),
            Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空"),
            StringLength(50, ErrorMessage = "{0}最大字符长度为{1}")
        ]
        public string appName { get; set; }

        /// <summary>
        ///     数据接收接口账户密钥
        /// </summary>
        /// <remarks>
        ///     数据接收接口专用
        /// </remarks>
        [
            Display(Name = "数据接收接口App密钥"),
            StringLength(10, ErrorMessage = "{0}最大字符长度为{1}")
        ]
        public string appSecret { get; set; }
    }
}

using System;

namespace TaldaFen.Models
{
    /// <summary>
    /// 账户会话信息
    /// </summary>
    [Serializable]
    public class AccountSession
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public Guid accountId { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountName { get; set; }
        /// <summary>
        /// The class is marked Serializable, so this value is serialized along with the rest of the
        /// session whenever the session is stored out of process.
        /// </summary>
        public string accessKey { get; set; }
        /// <summary>
        /// 单位类型
        /// </summary>
        public string comType { get; set; }
        /// <summary>
        /// 单位编码
        /// </summary>
        public string comCode { get; set; }
        /// <summary>
        /// 单位ID
        /// </summary>
        public Guid comId { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string comName { get; set; }
        /// <summary>
        /// 角色ID
        /// </summary>
        public Guid[] roleId { get; set; }
        /// <summary>
        /// Both flags default to false when a session is built without setting them.
        /// </summary>
        public bool isLimit { get; set; }
        public bool isMaster { get; set; }
    }
}

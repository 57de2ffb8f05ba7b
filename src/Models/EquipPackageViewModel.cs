using System;
using System.Collections.Generic;
using System.Web;
using RsLib.RsDataDb;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 设备成套的信息
    /// </summary>
    public class EquipPackageViewModel
    {
        /// <summary>
        /// 成套设备ID
        /// </summary>
        public Guid packageId { get; set; }
        /// <summary>
        /// 成套设备类型
        /// </summary>
        public byte packageTypeId { get; set; }
        /// <summary>
        /// 成套设备编号
        /// </summary>
        public string packageNo { get; set; }
        /// <summary>
        /// 成套状态；1：已成套；0：未成套
        /// </summary>
        public byte packageFlag { get; set; }
        /// <summary>
        /// 备注说明
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 设备成套对应的设备列表
        /// </summary>
        public List<TestEquipBaseViewModel> equipList { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    /// <summary>
    /// 设备成套绑定的数据基础类
    /// </summary>
    public class EquipPackageBaseBindingModel
    {
        /// <summary>
        /// 成套设备类型
        /// </summary>
        [Display(Name="成套设备类型ID")]
        [Required(ErrorMessage = "请输入{0}")]
        public byte packageTypeId { get; set; }

        /// <summary>
        /// 成套设备编号
        /// </summary>
        [Display(Name = "成套设备管理编号")]
        [Required(AllowEmptyStrings=false,ErrorMessage = "请输入{0}")]
        [StringLength(50,ErrorMessage="{0}最大字符数为[{1}]")]
        public string packageNo { get; set; }

        /// <summary>
        /// 备注说明
        /// </summary>
        [Display(Name = "备注说明")]
        [StringLength(100,ErrorMessage="{0}最大字符数为[{1}]")]
        public string remark { get; set; }
    }

    /// <summary>
    /// 设备成套绑定参数
    /// </summary>
    public class EquipPackageBindingModel : EquipPackageBaseBindingModel
    {
        /// <summary>
        /// 匹配的设备ID
        /// </summary>
        [Display(Name = "成套设备的配件ID")]
        public List<Guid> equipIdList { get; set; }
    }

    /// <summary>
    /// 修改成套设备中配件的参数
    /// </summary>
    public class EquipPackagePartBindingModel
    {
        /// <summary>
        /// 成套设备ID
        /// </summary>
        [Display(Name = "成套设备ID")]
        public Guid packageId { get; set; }

        /// <summary>
        /// 成套设备的配件ID集合
        /// </summary>
        [Display(Name = "成套设备的配件ID")]
        public List<Guid> equipIdList { get; set; }
    }
}

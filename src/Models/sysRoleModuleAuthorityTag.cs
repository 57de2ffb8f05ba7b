using System;
using System.Collections.Generic;

namespace TaldaFen.Models
{
    /// <summary>
    /// One module's entry in a role's permission list. A role holds one of these per module, each
    /// with any number of tag strings.
    /// </summary>
    public class sysRoleModuleAuthorityTag
    {
        public System.Guid moduleId { get; set; }

        /// <summary>
        /// May be null or empty when nothing initialises it. Nothing here removes duplicate tags.
        /// </summary>
        public List<string> authorityTag { get; set; }
    }

    /// <summary>
    /// sysRole视图模型
    /// </summary>
    public class sysRoleViewModel
    {
        /// <summary>
        /// 角色id
        /// </summary>
        public Guid roleId { get; set; }

        /// <summary>
        /// 角色分组Id
        /// </summary>
        public Guid roleGroupId { get; set; }

        /// <summary>
        /// 权限组名称
        /// </summary>
        public string roleGroupName { get; set; }

        /// <summary>
        /// 角色
        /// </summary>
        public string roleName { get; set; }

        /// <summary>
        /// 角色描述
        /// </summary>
        public string roleDescription { get; set; }

        /// <summary>
        /// 角色排序
        /// </summary>
        public int roleOrder { get; set; }

        /// <summary>
        /// 角色模块权限授权标识
        /// </summary>
        public List<sysRoleModuleAuthorityTag> moduleAuthorityTag { get; set; }
    }
}

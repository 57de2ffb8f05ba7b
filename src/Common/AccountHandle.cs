/*
 * Answers permission questions for the account held in the current session: which authority tags a
 * module grants it, or whether it holds one given tag. Each method reads the session account
 * first. No account yields an empty list or false, and an account whose isLimit is false gets
 * every tag of the module (or true) with no role check. Limited accounts are checked against
 * role-to-module grants: the project-less overloads use all session roles, and the Guid overloads
 * use one role resolved per project. Each database call opens and disposes its own data context.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.Common
{
    /// <summary>
    /// 账户权限操作逻辑相关操作
    /// </summary>
    public class AccountHandle
    {
        /// <summary>
        /// 根据模块编码获取相关权限类型
        /// </summary>
        /// <param name="moduleCode">模块编码</param>
        /// <returns></returns>
        public static List<string> ModuleHandle(string moduleCode)
        {
            // Any failure, including query errors, is rethrown as a System.Exception that carries
            // only the original message text.
            try
            {
                // The context is disposed by the using block on every path, including the early
                // returns below.
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    AccountSession user = SessionHelper.GetAccountSession();
                    // With no session account there is nothing to grant, so an empty list is
                    // returned rather than null and callers can iterate without a null check.
                    if (user == null)
                    {
                        return new List<string>();
                    }

                    // Unrestricted accounts get every tag defined for the module, whatever their
                    // roles.
                    if (user.isLimit == false)
                    {
                        return db.rsview_sysModuleAuthority.Where(t => t.moduleCode == moduleCode).Select(t => t.authorityTag).ToList();
                    }
                    else
                    {
                        // Contains becomes an IN list over the session roles, so a tag granted by
                        // any one role is included. There is no Distinct: if roles A and B both
                        // grant "edit", the list holds "edit" twice. An empty role array matches
                        // no rows and gives an empty list.
                        return db.rsview_sysRoleModuleAuthority.Where(t => t.moduleCode == moduleCode && user.roleId.Contains(t.roleId)).Select(t => t.authorityTag).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 验证并返回模块操作权限（用于页面标签控制）
        /// </summary>
        /// <param name="moduleCode">模块编码</param>
        /// <param name="moduleTag">权限标签</param>
        /// <returns></returns>
        public static bool ValidationModuleHandle(string moduleCode, string moduleTag)
        {
            // The session is checked before any database work, so the unrestricted and no-session
            // cases cost no query.
            AccountSession user = SessionHelper.GetAccountSession();
            if (user == null)
            {
                return false;
            }
            else if (user.isLimit == false)
            {
                // Returns true without looking at moduleCode or moduleTag, so even an unknown
                // module passes for an unrestricted account.
                return true;//无限制
            }
            else
            {
                // Checking for an empty role array first avoids opening a context for a query that
                // could match nothing.
                if (user.roleId.Length == 0)
                {
                    return false;//没有角色肯定无权操作
                }
                else
                {
                    using (RailwayDbDataContext db = new RailwayDbDataContext())
                    {
                        // One grant row from any session role is enough. For example, with roles
                        // {A, B} where only B has this module and tag, the count is 1 and the
                        // method returns true.
                        int recordCount = db.rsview_sysRoleModuleAuthority.Count(t => user.roleId.Contains(t.roleId) && t.moduleCode == moduleCode && t.authorityTag == moduleTag);
                        if (recordCount > 0)
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
        }


        /// <summary>
        /// 根据模块编码获取相关权限类型
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="moduleCode">模块编码</param>
        /// <returns></returns>
        public static List<string> ModuleHandle(Guid projectId, string moduleCode)
        {
            // As in the other overload, failures surface as a plain Exception with the original
            // message.
            try
            {
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    AccountSession user = SessionHelper.GetAccountSession();
                    if (user == null)
                    {
                        return new List<string>();
                    }

                    // projectId plays no part for unrestricted accounts; they get the module's
                    // full tag list.
                    if (user.isLimit == false)
                    {
                        return db.rsview_sysModuleAuthority.Where(t => t.moduleCode == moduleCode).Select(t => t.authorityTag).ToList();
                    }
                    else
                    {
                        // Guid.Empty marks "no role found" and stays unchanged when no branch
                        // below assigns a role.
                        Guid roleId = Guid.Empty;
                        // For isMaster accounts the first session role is used whatever the
                        // project. An empty roleId array throws here, and the catch rethrows it.
                        if (user.isMaster)
                        {
                            roleId = user.roleId[0];//站点用户，只有一个角色    
                        }
                        else
                        {
                            // comType is upper-cased so the match ignores case. A code outside
                            // these seven leaves roleId empty, and a null comType throws.
                            switch (user.comType.ToUpper())
                            {
                                case "SG":
                                    // FirstOrDefault takes the first matching person-project row's
                                    // role, or Guid.Empty when the person has no row for this
                                    // project.
                                    roleId = db.rsview_XMPersonSgbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                    break;
                                case "SJ":
                                    roleId = db.rsview_XMPersonSjbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                    break;
                                case "JS":
                                    roleId = db.rsview_XMPersonJsbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                    break;
                                case "JC":
                                    roleId = db.rsview_XMPersonJcbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                    break;
                                case "JD":
                                    roleId = db.rsview_XMPersonJdbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                    break;
                                case "JL":
                                    roleId = db.rsview_XMPersonJlbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                    break;
                                case "ZX":
                                    roleId = db.rsview_XMPersonZxbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                    break;
                            }
                        }
                        // With no resolved role, an empty list is returned and the grant view is
                        // not queried.
                        if (roleId == Guid.Empty)
                        {
                            return new List<string>();
                        }
                        // Unlike the project-less overload, only the single resolved role is
                        // consulted.
                        return db.rsview_sysRoleModuleAuthority.Where(t => t.moduleCode == moduleCode && t.roleId == roleId).Select(t => t.authorityTag).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 验证并返回模块操作权限（用于页面标签控制）
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <param name="moduleCode">模块编码</param>
        /// <param name="moduleTag">权限标签</param>
        /// <returns></returns>
        public static bool ValidationModuleHandle(Guid projectId, string moduleCode, string moduleTag)
        {
            // Same session gate as the project-less overload; only limited accounts reach the role
            // lookup.
            AccountSession user = SessionHelper.GetAccountSession();
            if (user == null)
            {
                return false;
            }
            else if (user.isLimit == false)
            {
                // Unrestricted accounts pass for any project, module and tag.
                return true;//无限制
            }
            else
            {
                // The context is opened before the isMaster branch, so it exists even when no
                // query runs.
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    Guid roleId = Guid.Empty;
                    if (user.isMaster)
                    {
                        // There is no empty-array guard here and no try/catch, so an empty roleId
                        // array throws straight to the caller.
                        roleId = user.roleId[0];//站点用户，只有一个角色    
                    }
                    else
                    {
                        // Same comType dispatch as ModuleHandle(Guid, string); both switches must
                        // be changed together to keep lists and checks consistent.
                        switch (user.comType.ToUpper())
                        {
                            case "SG":
                                roleId = db.rsview_XMPersonSgbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                break;
                            case "SJ":
                                roleId = db.rsview_XMPersonSjbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                break;
                            case "JS":
                                roleId = db.rsview_XMPersonJsbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                break;
                            case "JC":
                                roleId = db.rsview_XMPersonJcbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                break;
                            case "JD":
                                roleId = db.rsview_XMPersonJdbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                break;
                            case "JL":
                                roleId = db.rsview_XMPersonJlbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                break;
                            case "ZX":
                                roleId = db.rsview_XMPersonZxbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
                                break;
                        }
                    }
                    // A person with no role in this project, or with an unmatched comType, is
                    // refused.
                    if (roleId == Guid.Empty)
                    {
                        return false;//没有角色肯定无权操作
                    }
                    // Counts grant rows for the one resolved role; any match grants access.
                    int recordCount = db.rsview_sysRoleModuleAuthority.Count(t => t.roleId == roleId && t.moduleCode == moduleCode && t.authorityTag == moduleTag);
                    if (recordCount > 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
        }
    }

}

/*
 * Reads account, role, person and stamp data through the inherited context. Single-record lookups
 * return the first match, or null if none. GetBusinessByModuleAuthority goes from a module
 * permission to roles, then to the people who hold those roles in one project. GetPersonStamp
 * throws a CustomException when no stamp data exists.
 */
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.DAL
{
    public class Person : BaseDAL, IPerson
    {
        public Person()
        {
        }

        /// <summary>
        /// 获取账户信息
        /// </summary>
        public rsview_sysAccountPerson AccountPerson(string accountName)
        {
            // FirstOrDefault gives null when no account has this name.
            return _ctx.rsview_sysAccountPerson.Where(t => t.accountName == accountName).FirstOrDefault();
        }

        /// <summary>
        /// 获取账户角色信息
        /// </summary>
        public List<rsview_sysAccountRole> AccountRole(Guid accountId)
        {
            return _ctx.rsview_sysAccountRole.Where(t => t.accountId == accountId).ToList();
        }

        /// <summary>
        /// 获取模块权限标识对应的所有者
        /// </summary>
        public List<PersonIdNameViewModel> GetBusinessByModuleAuthority(string ModuleCode, string AuthorityTag, Guid ProjectId)
        {
            // Roles are collected across all projects; the project filter is applied only in the
            // next query.
            List<Guid> roleIdList = _ctx.rsview_sysRoleModuleAuthority.Where(t => t.moduleCode.Equals(ModuleCode) && t.authorityTag.Equals(AuthorityTag)).Select(t => t.roleId).ToList();
            // No Distinct is applied, so a person who holds two qualifying roles in the project
            // appears twice.
            List<PersonIdNameViewModel> assignablePerson = _ctx.rsview_XMPersonJcbProject.Where(t =>
                t.projectId == ProjectId &&
                roleIdList.Contains(t.roleId)

                ).Select(t => new PersonIdNameViewModel
                {
                    personId = t.personId,
                    realName = t.realName
                }).ToList();

            return assignablePerson;
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        public rstb_Person PersonModel(Guid personId)
        {
            // Returns null when no person has this id.
            return _ctx.rstb_Person.Where(t => t.personId == personId).FirstOrDefault();
        }


        /// <summary>
        /// 获取人员印章二进制流
        /// </summary>
        public byte[] GetPersonStamp(Guid personId)
        {
            var stampData = _ctx.rsview_PersonStamp.Where(t => t.personId == personId).Select(t=>t.fileData).FirstOrDefault();
            // A missing stamp row is reported as an error instead of returning null.
            if (null==stampData)
            {
                throw new CustomException("获取人员签章信息失败，请确认数据是否已经上传");
            }
            // Converts the stored binary value into a byte array for the caller.
            return stampData.ToArray();
        }
    }
}

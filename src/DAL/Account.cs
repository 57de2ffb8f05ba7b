/*
 * Serves account data for the signed-in user and for person records: paged reads of the account
 * log, a password change, a profile view, the alias and tag set for push delivery, and two
 * field-by-field updates of a person row. The password, profile and push methods read the current
 * account from the session and use its accountId as the person key, so they need a populated
 * session. All reads and writes go through the _ctx context inherited from BaseDAL. The writing
 * methods load one entity, change its properties in memory and call SubmitChanges at most once at
 * the end. A missing row is reported as CustomDataNullException and a wrong current password as
 * CustomArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using TaldaFen.IDAL;
using TaldaFen.Models;
using TaldaFen.Utility;
using TaldaFen.Common;

namespace TaldaFen.DAL
{
    /// <summary>
    /// 账户数据操作类
    /// </summary>
    public partial class Account : BaseDAL, IAccount
    {

        /// <summary>
        /// 获取日志浏览(分页)
        /// </summary>
        /// <param name="model">分页参数</param>
        /// <returns>日志数据(分页)</returns>
        public List<rstb_sysAccountLog> LogListByPage(PageParamModel model)
        {
            // Newest entries come first, and page numbers start at 1, so the skip is pageSize ×
            // (pageIndex − 1). For example, pageSize 20 and pageIndex 3 skip 40 rows and return
            // rows 41–60. ToList materializes the page, so a page past the end gives an empty
            // list.
            return _ctx.rstb_sysAccountLog.OrderByDescending(t => t.operationTime).Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize).ToList();
        }

        /// <summary>
        /// 获取日志浏览(分页)
        /// </summary>
        /// <param name="model">分页参数</param>
        /// <param name="accountId">用户ID</param>
        /// <returns>日志数据(分页)</returns>
        public List<rstb_sysAccountLog> LogListByPage(PageParamModel model, Guid accountId)
        {
            // Paging works as in the overload above, but the rows are filtered to one account
            // before ordering, so page numbers count only that account's entries.
            return _ctx.rstb_sysAccountLog.Where(t => t.accountId == accountId).OrderByDescending(t => t.operationTime).Skip(model.pageSize * (model.pageIndex - 1)).Take(model.pageSize).ToList();
        }

        /// <summary>
        /// 修改账户密码
        /// </summary>
        /// <param name="model">修改密码数据模型</param>
        public void ChangePassword(ChangePwdModel model)
        {
            // The account to change comes from the session, not from the model, so only the
            // signed-in user's password is changed here.
            var user = SessionHelper.GetAccountSession();
            var account = _ctx.rstb_sysAccountLocal.Where(t => t.accountId == user.accountId).FirstOrDefault();
            if (account == null)
            {
                throw new CustomDataNullException("用户信息不存在");
            }
            // The stored password is the encrypted form, so the old password is checked by
            // encrypting it with the stored salt and comparing the two ciphertexts with ordinal
            // string equality.
            string desPwd = SecurityEncryption.DESEncrypt(model.oldPwd, account.accountSalt);
            if (!desPwd.Equals(account.accountPwd))
            {
                throw new CustomArgumentException("当前密码错误");
            }
            // A new 8-character salt is made on every change, so the stored ciphertext differs
            // even when the new password equals the old one. Password and salt must be replaced
            // together, or the check above fails on the next change.
            string newSalt = StringHandle.GetRandomStr(8);
            string newPwd = SecurityEncryption.DESEncrypt(model.newPwd, newSalt);
            account.accountPwd = newPwd;
            account.accountSalt = newSalt;
            // Nothing is written before this call. Both exceptions above are thrown before any
            // property is modified.
            _ctx.SubmitChanges();
        }

        /// <summary>
        /// 查找登录人个人资料
        /// </summary>
        /// <returns>个人资料模型</returns>
        public PersonViewModel Info()
        {
            var user = SessionHelper.GetAccountSession();
            // This session account id also serves as the person id in every lookup below,
            // including the role query.
            var personId = user.accountId;//获取用户ID
            rsview_PersonAccount tmp;
            // This list stays empty for accounts without a company, because resumes are loaded
            // only in the company branch.
            List<JobResumeViewModel> jobList = new List<JobResumeViewModel>();

            // A non-empty company id selects the branch that reads the joined person/account view
            // plus job resumes. An empty id selects the branch that rebuilds the same view shape
            // from the person table and the two account tables.
            if (!user.comId.Equals(Guid.Empty))
            {
                //外来施工人员
                tmp = _ctx.rsview_PersonAccount.Where(t => t.personId == personId).FirstOrDefault();
                if (tmp == null)
                {
                    throw new CustomDataNullException("personId");
                }
                List<rstb_PersonJobResume> workList = _ctx.rstb_PersonJobResume.Where(t => t.personId == personId).ToList();//简历信息
                foreach (rstb_PersonJobResume item in workList)
                {
                    // Dates are shown as yyyy-MM-dd strings. A null end date becomes an empty
                    // string because of the null test, so the 1970-01-01 fallback is never used.
                    jobList.Add(new JobResumeViewModel()
                    {
                        itemId = item.itemId,
                        workCompany = item.workCompany,
                        workEndDate = item.workEndDate == null ? "" : item.workEndDate.GetValueOrDefault(new DateTime(1970, 1, 1)).ToString("yyyy-MM-dd"),
                        workPosition = item.workPosition,
                        workProf = item.workProf,
                        workPunished = item.workPunished,
                        workReward = item.workReward,
                        workStartDate = item.workStartDate.ToString("yyyy-MM-dd"),
                    });
                }
            }
            else
            {
                //铁总系统人员
                var p = _ctx.rstb_Person.Where(t => t.personId == personId).FirstOrDefault();
                if (p == null)
                {
                    throw new CustomDataNullException("personId");
                }
                // Both account tables are filtered to the same id before the join, so the join
                // gives at most the matching pair. If either row is missing, the result is null
                // and the exception below follows.
                var view = (from rstb_sysAccountLocal in _ctx.rstb_sysAccountLocal.Where(t => t.accountId == personId)
                            join rstb_sysAccount in _ctx.rstb_sysAccount.Where(t => t.accountId == personId)
                            on rstb_sysAccountLocal.accountId equals rstb_sysAccount.accountId
                            select new
                            {
                                accountName = rstb_sysAccountLocal.accountName,
                                accountFlag = rstb_sysAccount.accountFlag
                            }).FirstOrDefault();
                if (view == null)
                {
                    throw new CustomDataNullException("accountId");
                }
                // The company fields are set to Guid.Empty and empty strings, so the shared
                // mapping below can treat both branches alike.
                tmp = new rsview_PersonAccount()
                {
                    acceptedFlag = p.acceptedFlag,
                    acceptedMessage = p.acceptedMessage,
                    accountFlag = view.accountFlag,
                    accountName = view.accountName,
                    birthDay = p.birthDay,
                    cardNo = p.cardNo,
                    comId = Guid.Empty,
                    comName = "",
                    comTypeCode = "",
                    comTypeName = "",
                    createName = p.createName,
                    createTime = p.createTime,
                    eduEndYear = p.eduEndYear,
                    eduLevel = p.eduLevel,
                    eduProfessional = p.eduProfessional,
                    eduSchool = p.eduSchool,
                    email = p.email,
                    mobile = p.mobile,
                    personFlag = p.personFlag,
                    personType = p.personType,
                    phone = p.phone,
                    photo = p.photo,
                    position = p.position,
                    profTitle = p.profTitle,
                    qq = p.qq,
                    realName = p.realName,
                    remark = p.remark,
                    sex = p.sex,
                    workDate = p.workDate,
                    workNo = p.workNo,
                    workScope = p.workScope
                };
            }
            //获取权限
            var role = _ctx.rsview_sysAccountRole.Where(t => t.accountId == personId).Select(t => new
            {
                roleId = t.roleId,
                roleName = t.roleName
            }).FirstOrDefault();
            //返回ViewModel
            PersonBaseViewModel personBase = new PersonBaseViewModel()
            {
                realName = tmp.realName,
                photo = tmp.photo,
                email = tmp.email,
                mobile = tmp.mobile,
                phone = tmp.phone,
                sex = StringHandle.getSex(tmp.sex ?? 0),
                personType = tmp.personType,
                comTypeCode = tmp.comTypeCode,
                comTypeName = tmp.comTypeName,
                comId = tmp.comId,
                comName = tmp.comName,
                workNo = tmp.workNo,
                workScope = tmp.workScope,
                personFlag = tmp.personFlag,
                remark = tmp.remark,
                createName = tmp.createName,
                createTime = tmp.createTime
            };
            // Null birth or work dates become empty strings, and other dates are formatted
            // yyyy-MM-dd. For example, a birthDay of 1985-03-07 00:00 becomes 1985-03-07. The
            // graduation year is passed through unchanged.
            PersonExtViewModel personExt = new PersonExtViewModel()
            {
                cardNo = tmp.cardNo,
                birthDay = tmp.birthDay == null ? "" : (tmp.birthDay ?? new DateTime(1970, 1, 1)).ToString("yyyy-MM-dd"),
                eduEndDate = tmp.eduEndYear,
                workDate = tmp.workDate == null ? "" : (tmp.workDate ?? new DateTime(1970, 1, 1)).ToString("yyyy-MM-dd"),
                eduLevel = tmp.eduLevel,
                eduProfessional = tmp.eduProfessional,
                eduSchool = tmp.eduSchool,
                position = tmp.position,
                profTitle = tmp.profTitle
            };
            // Only the first role row is used. With no role row, the id is Guid.Empty and the name
            // is empty, and a null account flag maps to 0.
            PersonAccountViewModel account = new PersonAccountViewModel()
            {
                accountName = tmp.accountName,
                roleId = (role == null) ? Guid.Empty : role.roleId,
                roleName = (role == null) ? "" : role.roleName,
                accountFlag = tmp.accountFlag ?? 0
            };
            // The account, base and extended parts are combined with the resume list. In the base
            // part, a null sex is passed to getSex as 0.
            PersonViewModel view2 = new PersonViewModel()
            {
                account = account,
                personBase = personBase,
                personExt = personExt,
                jobs = jobList
            };
            return view2;
        }


        /// <summary>
        /// 获取账户项目和标段的推送信息
        /// </summary>
        /// <returns>推送信息模型</returns>
        public AccountPushInfo AccountPushInfo()
        {
            var user = SessionHelper.GetAccountSession();
            // The session account id is used for the work-info lookup, for the section assignments
            // and as the alias.
            var personId = user.accountId;//获取用户ID

            // WorkInfo supplies the person's project entries. Each entry adds its project id,
            // project company id and project role id as tags.
            List<PersonWorkInfoViewModel> personWorkInfoViewModelList = WorkInfo(personId);

            //获取对应的人员项目信息
            var personXMBDList = (from p in _ctx.rstb_XMPersonBD.Where(p => p.personId == personId)
                       join b in _ctx.rstb_BDProject on p.bdId equals b.bdId
                       select new
                       {
                           // Section ids come from the person's section assignments joined to the
                           // section table. An assignment without a matching section row adds no
                           // tag.
                           bdId = b.bdId,
                           bdCode = b.bdCode
                       }).ToList();

            //构建数据
            var tag = new List<string>();
            foreach (var item in personWorkInfoViewModelList)
            {
                // Guids are written in N format (32 hex digits, no hyphens). The Contains checks
                // keep each project, project company and project role id from being added twice,
                // even when several entries share it.
                if (!tag.Contains(item.xmId.ToString("N").ToLower()))
                {
                    tag.Add(item.xmId.ToString("N").ToLower());
                }
                if (!tag.Contains(item.xmComId.ToString("N").ToLower()))
                {
                    tag.Add(item.xmComId.ToString("N").ToLower());
                }
                if (!tag.Contains(item.xmRoleId.ToString("N").ToLower()))
                {
                    tag.Add(item.xmRoleId.ToString("N").ToLower());
                }
            }

            //加载当前登录用户的单位对应的推送分类
            tag.Add(user.comType);
            // The company type is added exactly as the session holds it. Neither it, the company
            // id nor the section ids below are checked with Contains, so the list can hold
            // repeats, for example a company id already added from a work entry.
            tag.Add(user.comId.ToString("N").ToLower());


            //加载每个标段的推送分类
            foreach (var item in personXMBDList)
            {
                tag.Add(item.bdId.ToString("N").ToLower());
            }
            
            // The alias is the person id in the same N lower-case form as the tags.
            var model = new AccountPushInfo()
            {
                alias = personId.ToString("N").ToLower(),
                tags = tag
            };

            return model;
        }

        /// <summary>
        /// 更新单位或个人基本属性
        /// </summary>
        /// <param name="entity">单位或个人基本属性数据模型</param>
        /// <param name="id">被修改人员的ID</param>
        /// <returns>日志变更描述</returns>
        public List<rstb_sysOperationLogDetails> UpdateBaseData(PersonBaseBindingModel entity, Guid id)
        {
            // The person is chosen by the id argument, not by the session account.
            var p = _ctx.rstb_Person.Where(t => t.personId == id).FirstOrDefault();
            if (p == null)
            {
                throw new CustomDataNullException("personId");
            }
            // Every field below follows one pattern. When the stored and incoming values differ, a
            // detail row records the key, display name, old value and new value, and the entity is
            // updated; equal values produce nothing.
            List<rstb_sysOperationLogDetails> logDetails = new List<rstb_sysOperationLogDetails>();
            // String != compares by value, and null and "" count as different, so changing null to
            // an empty string is logged as a change.
            if (p.realName != entity.realName)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "realName",
                    fieldName = "真实姓名",
                    prevValue = p.realName,
                    afterValue = entity.realName
                });
                p.realName = entity.realName;
            }
            // setSex turns the incoming text into the stored byte. Because the stored sex is
            // nullable, a null stored value always counts as different. The log shows the old
            // value through getSex and the new value as the raw input text.
            byte newSex = StringHandle.setSex(entity.sex);
            if (p.sex != newSex)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "sex",
                    fieldName = "性别",
                    prevValue = StringHandle.getSex(p.sex ?? 0),
                    afterValue = entity.sex
                });
                p.sex = newSex;
            }
            if (p.phone != entity.phone)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "phone",
                    fieldName = "电话号码",
                    prevValue = p.phone,
                    afterValue = entity.phone
                });
                p.phone = entity.phone;
            }
            if (p.email != entity.email)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "email",
                    fieldName = "电子邮件",
                    prevValue = p.email,
                    afterValue = entity.email
                });
                p.email = entity.email;
            }
            if (p.mobile != entity.mobile)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "mobile",
                    fieldName = "手机号码",
                    prevValue = p.mobile,
                    afterValue = entity.mobile
                });
                p.mobile = entity.mobile;
            }
            if (p.personType != entity.personType)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "personType",
                    fieldName = "人员类别",
                    prevValue = p.personType,
                    afterValue = entity.personType
                });
                p.personType = entity.personType;
            }
            // Binding properties with a person prefix map to unprefixed columns, for example
            // personRemark to remark and personWorkNo to workNo.
            if (p.remark != entity.personRemark)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "remark",
                    fieldName = "备注",
                    prevValue = p.remark,
                    afterValue = entity.personRemark
                });
                p.remark = entity.personRemark;
            }
            if (p.workNo != entity.personWorkNo)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "workNo",
                    fieldName = "上岗证号码",
                    prevValue = p.workNo,
                    afterValue = entity.personWorkNo
                });
                p.workNo = entity.personWorkNo;
            }
            if (p.workScope != entity.personWorkScope)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "workScope",
                    fieldName = "从事工作项目",
                    prevValue = p.workScope,
                    afterValue = entity.personWorkScope
                });
                p.workScope = entity.personWorkScope;
            }
            // Changes are submitted only when at least one field differed, so an unchanged form
            // causes no write, and the returned empty list shows there is nothing to log.
            if (logDetails.Count > 0)
            {
                _ctx.SubmitChanges();
            }
            // The detail rows are built here but not added to the context, so this method does not
            // store them.
            return logDetails;
        }

        /// <summary>
        /// 更新个人扩展属性
        /// </summary>
        /// <param name="entity">个人扩展属性数据模型</param>
        /// <param name="personId">被修改人员的ID</param>
        /// <returns>日志变更描述</returns>
        public List<rstb_sysOperationLogDetails> UpdateExtData(PersonExtBindingModel entity, Guid personId)
        {
            // The person is chosen by the argument, as in UpdateBaseData.
            var p = _ctx.rstb_Person.Where(t => t.personId == personId).FirstOrDefault();
            if (p == null)
            {
                throw new CustomDataNullException("personId");
            }
            List<rstb_sysOperationLogDetails> logDetails = new List<rstb_sysOperationLogDetails>();
            // Blank or whitespace input clears the date. Other text goes through DateTime.Parse,
            // which throws on text it cannot parse, before anything is submitted.
            var newBirthDay = !string.IsNullOrWhiteSpace(entity.personBirthDay) ? DateTime.Parse(entity.personBirthDay) : (DateTime?)null;
            // This is a nullable comparison: null against null is equal, and null against a date
            // differs, so both clearing and setting a birthday are logged.
            if (p.birthDay != newBirthDay)
            {
                // The old value is formatted yyyy-MM-dd, but the new value is logged as typed, so
                // an input of 1990/5/1 stays 1990/5/1 in the log.
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "birthDay",
                    fieldName = "生日",
                    prevValue = p.birthDay == null ? "" : (p.birthDay ?? DateTime.Parse("1970-1-1")).ToString("yyyy-MM-dd"),
                    afterValue = entity.personBirthDay
                });
                p.birthDay = newBirthDay;
            }
            if (p.cardNo != entity.cardNo)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "cardNo",
                    fieldName = "身份证号码",
                    prevValue = p.cardNo,
                    afterValue = entity.cardNo
                });
                p.cardNo = entity.cardNo;
            }
            // The graduation value is compared and stored as given, with no parsing or formatting.
            if (p.eduEndYear != entity.personEduEndDate)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "eduEndYear",
                    fieldName = "毕业年份",
                    prevValue = p.eduEndYear,
                    afterValue = entity.personEduEndDate
                });
                p.eduEndYear = entity.personEduEndDate;
            }
            if (p.eduLevel != entity.personEduLevel)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "eduLevel",
                    fieldName = "文化程度",
                    prevValue = p.eduLevel,
                    afterValue = entity.personEduLevel
                });
                p.eduLevel = entity.personEduLevel;
            }
            if (p.eduProfessional != entity.personEduProfessional)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "eduProfessional",
                    fieldName = "专业",
                    prevValue = p.eduProfessional,
                    afterValue = entity.personEduProfessional
                });
                p.eduProfessional = entity.personEduProfessional;
            }
            if (p.eduSchool != entity.personEduSchool)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "eduSchool",
                    fieldName = "毕业院校",
                    prevValue = p.eduSchool,
                    afterValue = entity.personEduSchool
                });
                p.eduSchool = entity.personEduSchool;
            }
            if (p.position != entity.personPosition)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "position",
                    fieldName = "职务",
                    prevValue = p.position,
                    afterValue = entity.personPosition
                });
                p.position = entity.personPosition;
            }
            if (p.profTitle != entity.personProfTitle)
            {
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "profTitle",
                    fieldName = "职称",
                    prevValue = p.profTitle,
                    afterValue = entity.personProfTitle
                });
                p.profTitle = entity.personProfTitle;
            }
            // This date is parsed after the earlier fields are already assigned. If parsing throws
            // here, those assignments stay on the loaded entity in memory but this call does not
            // submit them.
            var newWorkDate = !string.IsNullOrWhiteSpace(entity.personWorkDate) ? DateTime.Parse(entity.personWorkDate) : (DateTime?)null;
            if (p.workDate != newWorkDate)
            {
                // As with the birthday, the stored date is logged as yyyy-MM-dd and the new one as
                // the raw input string.
                logDetails.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "workDate",
                    fieldName = "开始工作日期",
                    prevValue = p.workDate == null ? "" : (p.workDate ?? DateTime.Parse("1970-1-1")).ToString("yyyy-MM-dd"),
                    afterValue = entity.personWorkDate
                });
                p.workDate = newWorkDate;
            }
            // The same rule as in UpdateBaseData applies: SubmitChanges runs only when at least
            // one field changed.
            if (logDetails.Count > 0)
            {
                _ctx.SubmitChanges();
            }
            return logDetails;
        }

    }
}

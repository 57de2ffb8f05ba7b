/*
 * Shapes person data for output in two forms. PersonListViewModel is one flat row that mixes
 * person, account and company fields. PersonViewModel nests the detail in separate parts: base,
 * extended, account and stamp objects, plus a list of job resume entries. Dates in the extended
 * and resume parts are plain strings, while creation times are DateTime values. The two small
 * types at the end pair a person id with a name, and link a person to an xm, its company and a
 * role.
 */
using System;
using System.Collections.Generic;

namespace TaldaFen.Models
{
    /// <summary>
    /// personFlag and accountFlag are separate byte values, one for the person and one for the
    /// account, so each can be read on its own.
    /// </summary>
    public class PersonListViewModel
    {
        public string accountRealName { get; set; }
        public string accountName { get; set; }
        public string accountSex { get; set; }
        public string personType { get; set; }
        public Guid comId { get; set; }
        public string comName { get; set; }
        public byte personFlag { get; set; }
        public byte accountFlag { get; set; }
        public Guid personId { get; set; }
    }

    public class PersonViewModel
    {
        public PersonBaseViewModel personBase { get; set; }
        public PersonExtViewModel personExt { get; set; }
        /// <summary>
        /// Zero or more resume entries; nothing in this type sets or keeps their order.
        /// </summary>
        public List<JobResumeViewModel> jobs { get; set; }
        public PersonAccountViewModel account { get; set; }
        public PersonStampViewModel stamp { get; set; }
    }

    public class PersonBaseViewModel
    {
        public string realName { get; set; }
        public string sex { get; set; }
        public string photo { get; set; }
        public string comTypeCode { get; set; }
        public string comTypeName { get; set; }
        public Guid comId { get; set; }
        public string comName { get; set; }
        public string personType { get; set; }
        public string mobile { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string workNo { get; set; }
        public string workScope { get; set; }
        public string remark { get; set; }
        public byte personFlag { get; set; }

        public string createName { get; set; }
        /// <summary>
        /// createTime is a non-nullable DateTime, so a value that is never set reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime createTime { get; set; }
    }

    public class PersonExtViewModel
    {
        /// <summary>
        /// All dates here are strings, so this type does no date parsing, format check or range
        /// check.
        /// </summary>
        public string birthDay { get; set; }
        public string cardNo { get; set; }
        public string eduEndDate { get; set; }
        public string workDate { get; set; }
        public string eduLevel { get; set; }
        public string eduSchool { get; set; }
        public string eduProfessional { get; set; }
        public string profTitle { get; set; }
        public string position { get; set; }
    }

    public class PersonAccountViewModel
    {
        public string accountName { get; set; }
        public Guid roleId { get; set; }
        public string roleName { get; set; }
        public byte accountFlag { get; set; }
    }

    public class JobResumeViewModel
    {
        public Guid itemId { get; set; }
        /// <summary>
        /// Start and end dates are free strings, and nothing here keeps the end after the start.
        /// </summary>
        public string workStartDate { get; set; }
        public string workEndDate { get; set; }
        public string workCompany { get; set; }
        public string workProf { get; set; }
        public string workPosition { get; set; }
        public string workReward { get; set; }
        public string workPunished { get; set; }
    }

    public class PersonStampViewModel
    {
        /// <summary>
        /// hash is only carried as a string next to the creator name and time; this type neither
        /// computes nor checks it.
        /// </summary>
        public string hash { get; set; }
        public string createName { get; set; }
        public DateTime createTime { get; set; }
    }

    public class PersonIdNameViewModel
    {
        public Guid personId { get; set; }

        public string realName { get; set; }
    }

    /// <summary>
    /// comId and xmComId are separate Guids, so a company id and an xm company id can differ for
    /// the same record.
    /// </summary>
    public class PersonWorkInfoViewModel
    {
        public Guid xmId { get; set; }
        public string xmName { get; set; }
        public Guid comId { get; set; }
        public Guid xmComId { get; set; }
        public string xmComName { get; set; }
        public Guid xmRoleId { get; set; }
        public string xmRoleName { get; set; }
    }
}

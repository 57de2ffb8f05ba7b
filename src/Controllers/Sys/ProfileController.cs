/*
 * Serves the current user's profile under api/v1/Profile, with one endpoint to change the
 * password, three to read person, work and push data, and two to update base and extended person
 * data. Each action creates a new Account object and hands the work to it. The update actions take
 * the person id from the account session rather than the request. When Account reports changed
 * fields, they write one operation log keyed on that id, using the static module and table names.
 * A null body is rejected with CustomArgumentException before any data access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using TaldaFen.Models;
using TaldaFen.Common;
using System.ComponentModel.DataAnnotations;
using TaldaFen.DAL;

namespace TaldaFen.Controllers.Sys
{
    /// <summary>
    /// 个人资料控制器类
    /// </summary>
    [RoutePrefix("api/v1/Profile")]
    public class ProfileController : BaseApiController
    {
        /// <summary>
        /// Shared by both update actions as the module code and table name of every operation log
        /// this controller writes.
        /// </summary>
        private static readonly string moduleCode = "Profile";
        private static readonly string tableName = "rstb_Person";

        /// <summary>
        /// 修改个人信息 密码修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("ChangePassword")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult ChangePassword([FromBody]ChangePwdModel model)
        {
            // A request without a bindable body arrives as null, so this check keeps
            // ChangePassword from running on nothing.
            if (model == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

            Account accountDal = new Account();
            // The call's outcome is not inspected, so the endpoint answers Ok whenever
            // ChangePassword returns without throwing.
            accountDal.ChangePassword(model);


            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 获取个人基本信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("")]
        [ResponseType(typeof(PersonViewModel))]
        public IHttpActionResult Info()
        {
            Account accountDal = new Account();
            PersonViewModel data = accountDal.Info();

            return Ok(ResponseHelper<PersonViewModel>.OkData(data));
        }

        /// <summary>
        /// 个人工作信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("WorkInfo")]
        public IHttpActionResult WorkInfo()
        {
            // The id comes from the session and not from the request, so a caller can only list
            // the projects of the account it is logged in as.
            AccountSession session = SessionHelper.GetAccountSession();
            Guid personId = session.accountId;

            Account accountDal = new Account();
            List<PersonWorkInfoViewModel> data = accountDal.WorkInfo(personId);

            // Only the project name, company name and role name are returned. Because the result
            // is an anonymous type, the non-generic ResponseHelper is used and no ResponseType is
            // declared.
            var dataList = data.Select(t=>new {
                xmName = t.xmName,
                xmComName = t.xmComName,
                xmRoleName = t.xmRoleName
            }).ToList();

            return Ok(ResponseHelper.OkData(dataList));
        }

        /// <summary>
        /// 推送Id
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("PushInfo")]
        [ResponseType(typeof(returnOkModel<AccountPushInfo>))]
        public IHttpActionResult PushInfo()
        {
            Account accountDal = new Account();
            AccountPushInfo data = accountDal.AccountPushInfo();

            return Ok(ResponseHelper<AccountPushInfo>.OkData(data));
        }

        /// <summary>
        /// 修改基本信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("BaseData")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateBaseData([FromBody]PersonBaseBindingModel entity)
        {
            if (entity == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }

            Guid personId = SessionHelper.GetAccountSession().accountId;
            Account accountDal = new Account();

            // Returns one detail entry per changed field, so an empty list means the update
            // changed nothing.
            List<rstb_sysOperationLogDetails> logDetails = accountDal.UpdateBaseData(entity, personId);
            #region 记录修改日志
            // A log is written only when at least one field changed. For example, if two fields
            // changed, the log carries both details under primaryKey set to the person id's string
            // form.
            if (logDetails.Count > 0)
            {
                var log = new operationLog
                {
                    authorityTag = RsTag.Edit,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    primaryKey = personId.ToString(),
                    fieldLogs = logDetails,
                    opContent = "更新个人基本信息"
                };
                LogHelper.Operation(log);
            }
            #endregion

            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 修改扩展信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [HttpPut]
        [Route("ExtData")]
        [ResponseType(typeof(returnModel))]
        public IHttpActionResult UpdateExtData([FromBody]PersonExtBindingModel entity)
        {
            if (entity == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            Guid personId = SessionHelper.GetAccountSession().accountId;
            Account accountDal = new Account();

            // Follows the same flow as UpdateBaseData for the extended data, differing only in the
            // binding model, the Account method and the log text.
            List<rstb_sysOperationLogDetails> logDetails = accountDal.UpdateExtData(entity,personId);
            #region 记录修改日志
            if (logDetails.Count > 0)
            {
                var log = new operationLog
                {
                    authorityTag = RsTag.Edit,
                    moduleCode = moduleCode,
                    tableName = tableName,
                    primaryKey = personId.ToString(),
                    opContent = "更新个人扩展信息",
                    fieldLogs = logDetails
                };
                // As in UpdateBaseData, this runs after the update has returned, so no log is
                // written if the update throws.
                LogHelper.Operation(log);
            }
            #endregion

            return Ok(ResponseHelper.Ok());
        }
    }




}

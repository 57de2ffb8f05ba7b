/*
 * Handles sign-in and sign-out for the portal API and serves captcha images. The app ticket
 * endpoint and the web logon endpoint both pass credentials to ValidUserLogin. It looks up the
 * account, checks the salted password and the account state, writes a login log entry and builds
 * an AccountSession. The caller then stores that session, and the ticket path also issues a ticket
 * from it. Logout logs the event and clears any stored session, and the captcha endpoint saves the
 * generated code in the session as well as returning the image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Imaging;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

using Newtonsoft.Json;


using TaldaFen.Filters;

using TaldaFen.Models;
using TaldaFen.Utility;
using TaldaFen.DAL;
using TaldaFen.Common;

namespace TaldaFen.Controllers.Sys
{
    [RoutePrefix("api/v1/Portal")]
    [CustomActionFilter]
    [WebApiExceptionFilter]
    public class PortalController : ApiController
    {
        /// <summary>
        /// Client identifiers accepted by the ticket endpoint; the incoming appid is upper-cased
        /// before lookup, so these entries must stay upper-case to match.
        /// </summary>
        private static readonly string[] appId = { "FENLERIOIOS", "FENLERIONDROID" };
        /// <summary>
        /// 检验登录用户是否为有效用户
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        AccountSession ValidUserLogin(string username, string password, out returnModel errstr)
        {
            // Returns the session with errstr null on success, or null with errstr set on failure;
            // both callers test errstr rather than the return value. An unknown user and a wrong
            // password produce the same login-failure code.
            using (Person bll = new Person())
            {

                rsview_sysAccountPerson accountPersonModel = bll.AccountPerson(username);
                // An unknown username returns before any log entry is built, so no login log is
                // written for it.
                if (accountPersonModel == null)
                {
                    errstr = ResponseHelper.ErrorByCode(ResponseCode.CodeEnum.用户登录验证失败);
                    return null;
                }
                rstb_sysAccountLog accountLogModel = new rstb_sysAccountLog
                {
                    accountId = accountPersonModel.accountId,
                    accountName = accountPersonModel.realName,
                    operationIp = StringHandle.GetIP(),
                };
                //验证登录密码
                password = SecurityEncryption.DESEncrypt(password, accountPersonModel.accountSalt);
                // The submitted password is encrypted with the account's own salt and compared to
                // the stored value by case-sensitive string equality.
                if (!accountPersonModel.accountPwd.Equals(password))
                {
                    accountLogModel.operationContent = "登录密码错误";
                    LogHelper.Logon(accountLogModel);
                    errstr = ResponseHelper.ErrorByCode(ResponseCode.CodeEnum.用户登录验证失败);
                    return null;
                }
                //验证账户状态
                if (accountPersonModel.accountFlag != 1)
                {
                    // Only accountFlag 1 counts as active; any other value is logged and reported
                    // as a locked account, and this is checked only after the password matches.
                    accountLogModel.operationContent = "登录账户被锁定状态";
                    LogHelper.Logon(accountLogModel);
                    errstr = ResponseHelper.ErrorByCode(ResponseCode.CodeEnum.用户账户锁定);
                    return null;
                }
                //登录角色
                rstb_Person personModel = bll.PersonModel(accountPersonModel.accountId);
                // The display name falls back to the account name when no person record exists for
                // the account.
                accountPersonModel.realName = personModel == null ? accountPersonModel.accountName : personModel.realName;
                List<rsview_sysAccountRole> accountRole = bll.AccountRole(accountPersonModel.accountId);

                // Nullable company fields default to Guid.Empty or empty strings. isLimit is true
                // unless the stored flag is exactly 1. isMaster is true when any role has a roleId
                // equal to its roleGroupId; e.g. roles (A,B) and (C,C) give true.
                AccountSession session = new AccountSession
                {
                    accessKey = password,
                    accountId = accountPersonModel.accountId,
                    accountName = accountPersonModel.realName,
                    comId = accountPersonModel.comId ?? Guid.Empty,
                    comType = accountPersonModel.comTypeCode ?? "",
                    comCode = accountPersonModel.comCode ?? "",
                    comName = accountPersonModel.comName ?? "",
                    roleId = accountRole.Select(t => t.roleId).ToArray(),
                    isLimit = accountPersonModel.isLimit == 1 ? false : true,
                    isMaster = accountRole.Count(t => t.roleId == t.roleGroupId) > 0 ? true : false

                };
                accountLogModel.operationContent = "App登录成功";
                LogHelper.Logon(accountLogModel);
                // errstr must be null here because both callers treat a non-null errstr as
                // failure.
                errstr = null;
                return session;
            }
        }
        /// <summary>
        /// 验证请求人身份认证
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("ticket"), ResponseType(typeof(TicketResult))]
        public IHttpActionResult BasicAuth(TicketBindingModel model)
        {
            //验证输入参数
            if (model == null)
            {
                // A missing body is thrown as an exception, unlike the later checks, which return
                // HTTP 200 with an error code in the body.
                throw new CustomArgumentException("缺少输入参数");
            }

            //检验请求AppId
            if (!appId.Contains(model.appid.ToUpper()))
            {
                return Ok(ResponseHelper.ErrorByCode(ResponseCode.CodeEnum.未授权客户端));
            }
            // The window is 600 either side of server time, i.e. ten minutes in seconds; with a
            // server timestamp of 5000, values 4400 through 5600 inclusive pass.
            long ts = DateTimeDiff.ConvertTimeStampByDateTime(DateTime.Now);
            //时间戳差取值-10分到+10分
            if (model.timestamp > ts + (60 * 10) || model.timestamp < ts - (60 * 10))
            {
                return Ok(ResponseHelper.ErrorByCode(ResponseCode.CodeEnum.用户登录验证失败));
            }
            //检验请求Token
            //::{0}::{1}::
            String validateToken = SecurityEncryption.EncodeMD5(string.Format("::{0}::{1}::", model.appid, model.timestamp));
            // The token must equal the MD5 of "::appid::timestamp::" built from the appid exactly
            // as sent, not upper-cased, so the client must hash the same casing it sends.
            if (!model.token.Equals(validateToken))
            {
                return Ok(ResponseHelper.ErrorByCode(ResponseCode.CodeEnum.用户登录验证失败));
            }
            //验证账户用户密码
            AccountSession accountSession = ValidUserLogin(model.username, model.password, out returnModel errmodel);
            // Credentials are checked only after the client, timestamp and token checks pass, so a
            // rejected client writes no login log.
            if (errmodel != null)
            {
                return Ok(errmodel);
            }
            //生成请求Ticket
            var result = AuthorizeHelper.CreateTicket(accountSession);
            SessionHelper.CreateAccountSession(accountSession);
            return Ok(result);
        }
        /// <summary>
        /// 系统登录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [HttpPost, Route("logon")]
        public IHttpActionResult Logon(LogonBindingModel entity)
        {
            if (entity == null)
            {
                throw new CustomArgumentException("缺少输入参数");
            }
            //验证用户有效性
            AccountSession accountSession = ValidUserLogin(entity.username, entity.password, out returnModel returnModel);
            if (returnModel != null)
            {
                return Ok(returnModel);
            }
            // This path skips the client and timestamp checks. The session is stored first so that
            // SessionID can be read back and returned as the accessKey.
            SessionHelper.CreateAccountSession(accountSession);
            string accessKey = SessionHelper.SessionID;
            return Ok(ResponseHelper.OkData(new Dictionary<string, string>() {
                {"accessKey",accessKey},
                {"accountKey",accountSession.accountId.ToString()},
                {"accountName",accountSession.accountName},
            }));
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <returns></returns>
        [HttpPut, Route("logout"), RequestAuthorize]
        public IHttpActionResult Logout()
        {
            // Logging is wrapped so that a missing session or a logging failure cannot stop the
            // logout; the response is OK either way.
            try
            {
                rstb_sysAccountLog logmodel = new rstb_sysAccountLog
                {
                    accountId = SessionHelper.GetAccountSession().accountId,
                    operationIp = StringHandle.GetIP(),
                    operationContent = "Web登录退出"
                };
                LogHelper.Logon(logmodel);
            }
            catch
            {
            }

            // The session is removed only when one exists, so calling logout twice is harmless.
            if (SessionHelper.CheckAccountSession())
            {
                //清除Session缓存
                SessionHelper.RemoveAccountSession();
            }
            return Ok(ResponseHelper.Ok());
        }

        /// <summary>
        /// 获取验证码图片
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [HttpGet, Route("validcode")]
        public HttpResponseMessage ValidateCode([FromUri]ValidCodeParam param)
        {
            if (param == null)
            {
                param = new ValidCodeParam()
                {
                    width = 100,
                    height = 40,
                    fontsize = 20
                };
            }
            #region 随机生成验证码图片
            // Zero is treated as unset in each dimension, so a query with only width=150 keeps
            // height 40 and fontsize 20.
            int width = param.width == 0 ? 100 : param.width;
            int height = param.height == 0 ? 40 : param.height;
            int fontsize = param.fontsize == 0 ? 20 : param.fontsize;
            string valideCode = string.Empty;
            // Produces a four-character code through the out parameter, along with the image bytes
            // that are sent back.
            byte[] bytes = TaldaFen.Utility.ValidateCode.CreateValidateGraphic(out valideCode, 4, width, height, fontsize);
            long imgLength = bytes.Length;
            // The code is kept in the session so that a later request can compare the user's input
            // against it.
            SessionHelper.SetValiCode(valideCode);

            #endregion

            #region 验证码图片流写入响应包

            var result = new HttpResponseMessage(HttpStatusCode.OK);
            result.Content = new ByteArrayContent(bytes);
            var contentDisposition = new ContentDispositionHeaderValue("inline");
            result.Content.Headers.ContentType = new MediaTypeHeaderValue("image/jpeg");
            result.Content.Headers.ContentDisposition = contentDisposition;
            result.Content.Headers.Expires = new DateTimeOffset(DateTime.Now).AddMinutes(30);
            //缓存HTTPS必须配置
            result.Headers.CacheControl = new CacheControlHeaderValue() { Public = true, MaxAge = new TimeSpan(0, 30, 0) };
            return result;
            #endregion
        }
    }


    /// <summary>
    /// Query parameters for the captcha image; the Range attributes declare the allowed pixel
    /// sizes, while zero values are replaced by defaults in ValidateCode.
    /// </summary>
    public class ValidCodeParam
    {
        [Display(Name = "验证码图片宽度")]
        [Range(50, 300, ErrorMessage = "验证码图片宽度像素范围{0}-{1}")]
        public int width { get; set; }
        [Display(Name = "验证码图片高度")]
        [Range(20, 100, ErrorMessage = "验证码图片高度像素范围{0}-{1}")]
        public int height { get; set; }
        [Display(Name = "验证码字体大小")]
        [Range(5, 50, ErrorMessage = "验证码字体大小像素范围{0}-{1}")]
        public int fontsize { get; set; }
    }
}

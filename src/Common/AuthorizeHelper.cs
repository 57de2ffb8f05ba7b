/*
 * Issues and checks forms-authentication tickets that carry the whole serialized session account.
 * CreateTicket turns the AccountSession into JSON, DES-encrypts it into the ticket's user data and
 * returns the forms-encrypted ticket with its expiry. ValidateTicket reverses those steps, checks
 * the account against the database and, on success, writes the account back into the session. A
 * change to the serialization or DES step on one side needs the same change on the other.
 */
using Newtonsoft.Json;
using TaldaFen.Models;
using TaldaFen.Utility;
using System;
using System.Linq;
using System.Web.Security;

namespace TaldaFen.Common
{
    /// <summary>
    /// 授权处理核心类
    /// </summary>
    public class AuthorizeHelper
    {
        /// <summary>
        /// Cookie保存时间(即：登录状态保持时间)
        /// </summary>
        private readonly static int EXPIRE_DAY = 2;//2天

        /// <summary>
        /// 创建失效时间为2天的票据
        /// </summary>
        /// <param name="model">账户信息</param>
        /// <returns></returns>
        public static TicketResult CreateTicket(AccountSession model)
        {
            //创建失效时间为2天的票据
            DateTime expiration = DateTime.Now.AddDays(EXPIRE_DAY);

            // The ticket name holds only the accessKey; the full account travels in userData.
            string name = string.Format("{0}", model.accessKey);
            // Roles and flags such as isLimit are stored in the ticket, and ValidateTicket
            // restores them from there rather than rereading them.
            string userData = JsonConvert.SerializeObject(model);
            userData = SecurityEncryption.DESEncrypt(userData);

            FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(
                version: 0,                                  //版本号
                name: name,                                  //票据持有者名称
                issueDate: DateTime.Now,                     //创建时间
                expiration: expiration,                     //有效时间
                isPersistent: true,                          //Cookie是否会被持久化
                userData: userData,                          //用户定义的数据
                cookiePath: FormsAuthentication.FormsCookiePath
                );

            string encryptedTicket = FormsAuthentication.Encrypt(ticket);

            // expire_in and expire_time come from the same expiration value, so both describe one
            // instant.
            return new TicketResult()
            {
                code = 0,
                ticket = encryptedTicket,
                expire_in = DateTimeDiff.ConvertTimeStampByDateTime(expiration),
                expire_time = expiration
            };
        }

        /// <summary>
        /// 验证票据
        /// </summary>
        /// <param name="encryptTicket"></param>
        /// <returns></returns>
        public static bool ValidateTicket(string encryptTicket)
        {
            // A null ticket, a failed decryption, bad JSON, a database error or any other
            // exception ends in false.
            try
            {
                //获取身份验证的票据
                var ticket = FormsAuthentication.Decrypt(encryptTicket);
                if (ticket.Expired)
                {
                    //票据过期
                    return false;
                }

                //解密UserData
                var userData = ticket.UserData;
                userData = SecurityEncryption.DESDecrypt(userData);
                AccountSession oUser = JsonConvert.DeserializeObject<AccountSession>(userData);
                using (RailwayDbDataContext db = new RailwayDbDataContext())
                {
                    //数据库判断账户是否正确
                    var u = db.rstb_sysAccountLocal.Where(t => t.accountId == oUser.accountId).FirstOrDefault();
                    if (u == null)
                    {
                        return false;
                    }
                    string accessKey = oUser.accessKey;
                    // A case-sensitive string comparison between the stored accountPwd and the
                    // ticket's accessKey.
                    if (!u.accountPwd.Equals(accessKey))
                    {
                        return false;
                    }
                }

                // The session is written only after both checks pass, using the account data taken
                // from the ticket.
                SessionHelper.CreateAccountSession(oUser);

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

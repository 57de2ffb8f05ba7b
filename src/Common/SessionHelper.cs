/*
 * Keeps per-user state in the ASP.NET session under two keys: "local_user" for the signed-in
 * AccountSession and "vali_code" for a verification code string. Read methods swallow every
 * exception and report absence instead: false, null or an empty string. Write and remove methods
 * rethrow any failure as a new plain Exception that carries only the original message.
 * CreateAccountSession must run before GetAccountSession or CheckAccountSession can see a user,
 * and RemoveAccountSession undoes it.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.Common
{
    public class SessionHelper
    {

        /// <summary>
        /// 获取SessionID
        /// </summary>
        /// <returns></returns>
        public static string SessionID
        {
            get
            {
                // Unlike the other members there is no try/catch here, so a missing HttpContext or
                // session throws to the caller.
                return HttpContext.Current.Session.SessionID;
            }
        }

        /// <summary>
        /// 检查帐户Session
        /// </summary>
        /// <returns></returns>
        public static bool CheckAccountSession()
        {
            try
            {
                // A missing session, or any exception while reading it, counts the same as no
                // user: false.
                var obj = HttpContext.Current.Session["local_user"];
                if (obj == null)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 创建帐户Session
        /// </summary>
        /// <param name="model"></param>
        public static void CreateAccountSession(AccountSession model)
        {
            try
            {
                HttpContext.Current.Session["local_user"] = model;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 获取帐户Session
        /// </summary>
        /// <returns></returns>
        public static AccountSession GetAccountSession()
        {
            try
            {
                var obj = HttpContext.Current.Session["local_user"];
                if (obj == null)
                {
                    return null;
                }

                // The "as" cast yields null when the stored object is not an AccountSession, so
                // callers cannot tell that case apart from no login.
                return obj as AccountSession;
            }
            catch
            {
                return null;
            }
        }



        /// <summary>
        /// 清除帐户Session
        /// </summary>
        public static void RemoveAccountSession()
        {
            try
            {
                var obj = HttpContext.Current.Session["local_user"];
                if (obj != null)
                {
                    HttpContext.Current.Session.Remove("local_user");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static void SetValiCode(string code)
        {
            try
            {
                HttpContext.Current.Session["vali_code"] = code;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static string GetValiCode()
        {
            try
            {
                var obj = HttpContext.Current.Session["vali_code"];
                if (obj == null)
                {
                    return string.Empty;
                }
                // Any stored object is returned through ToString; a missing code gives
                // string.Empty rather than null.
                return obj.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}

/*
 * Builds the uniform result objects returned to callers: a code from ResponseCode.CodeEnum paired
 * with a message. Success results take their message from the ResponseCode.Message dictionary.
 * Error results take their message from model-state errors, from the caller, or from
 * ResponseCode.ResponseMessage. SystemError first writes a log entry through LogHelper and then
 * returns an internal-error result. All members are static and keep no state between calls.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http.ModelBinding;

namespace TaldaFen.Common
{
    /// <summary>
    /// The generic variant wraps typed payloads; the non-generic ResponseHelper below holds untyped
    /// and error results.
    /// </summary>
    public class ResponseHelper<T>
    {
        /// <summary>
        /// 操作成功结果
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static returnOkModel<T> OkData(T data)
        {
            returnOkModel<T> r = new returnOkModel<T>();
            r.code = ResponseCode.CodeEnum.操作成功;
            // The indexer throws KeyNotFoundException if ResponseCode.Message has no entry for the
            // success code.
            r.message = ResponseCode.Message[ResponseCode.CodeEnum.操作成功];
            r.data = data;

            return r;
        }


        /// <summary>
        /// Nothing is allocated here: the caller's object is modified in place and the same
        /// instance is returned. A null argument therefore throws at the first assignment.
        /// </summary>
        public static returnOkListModel<T> OkListData(returnOkListModel<T> data)
        {
            data.code = ResponseCode.CodeEnum.操作成功;
            data.message = ResponseCode.Message[data.code];

            return data;
        }
    }

    public class ResponseHelper
    {
        /// <summary>
        /// 操作成功结果
        /// </summary>
        /// <returns></returns>
        public static returnModel Ok()
        {
            returnModel r = new returnModel();
            r.code = ResponseCode.CodeEnum.操作成功;
            r.message = ResponseCode.Message[ResponseCode.CodeEnum.操作成功];

            return r;
        }


        /// <summary>
        /// Unlike the other builders, this writes a literal 0 and a literal message rather than
        /// reading them from ResponseCode. The result is a plain dictionary with the keys "code",
        /// "message" and "data".
        /// </summary>
        public static Dictionary<string, object> OkData(object data)
        {
            Dictionary<string, object> r = new Dictionary<string, object>();
            r.Add("code", 0);
            r.Add("message", "操作成功");
            r.Add("data", data);

            return r;
        }

        /// <summary>
        /// 参数错误
        /// </summary>
        /// <param name="modelState"></param>
        /// <returns></returns>
        public static returnModel Error(ModelStateDictionary modelState)
        {
            // The code is always 参数错误. Only the message depends on what the model state holds.
            ResponseCode.CodeEnum code = ResponseCode.CodeEnum.参数错误;
            List<string> errors = new List<string>();
            foreach (var key in modelState.Keys)
            {
                var state = modelState[key];
                foreach (var error in state.Errors)
                {
                    // Formatting with "{0}" turns a null ErrorMessage into an empty string, so an
                    // error with no text adds a blank line to the joined message.
                    errors.Add(string.Format("{0}", error.ErrorMessage));
                }
            }

            returnModel r = new returnModel();
            r.code = code;
            // Every error under every key is joined with Environment.NewLine. For example, errors
            // "A" and "B" give "A", a newline, then "B". With zero errors the default message for
            // 参数错误 is used instead.
            r.message = errors.Count > 0 ? string.Join(Environment.NewLine, errors) : ResponseCode.Message[code];
            return r;
        }

        /// <summary>
        /// 错误
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static returnModel Error(ResponseCode.CodeEnum code, string message)
        {
            returnModel r = new returnModel();
            r.code = code;
            r.message = message;

            return r;
        }

        public static returnModel ErrorByCode(ResponseCode.CodeEnum code)
        {
            string message = ResponseCode.ResponseMessage(code);
            returnModel r = new returnModel();
            r.code = code;
            r.message = message;
            return r;
        }

        public static returnModel ErrorByCodeParam(ResponseCode.CodeEnum code, string param)
        {
            string message = ResponseCode.ResponseMessage(code, param);
            returnModel r = new returnModel();
            r.code = code;
            r.message = message;
            return r;
        }

        public static returnModel NoAuthority()
        {
            // A shortcut for ErrorByCode, so the message comes from ResponseCode.ResponseMessage
            // for 用户无操作权限.
            return ResponseHelper.ErrorByCode(ResponseCode.CodeEnum.用户无操作权限);
        }

        /// <summary>
        /// 系统错误
        /// </summary>
        /// <param name="moduleAction"></param>
        /// <param name="exMessage"></param>
        /// <returns></returns>
        public static returnModel SystemError(string moduleAction, string exMessage)
        {
            // Logging sits inside try/catch with an empty handler, so a failing log write cannot
            // prevent the internal-error result from being returned.
            try
            {
                string messagex = string.Format("[{0}]出错信息：{1}", moduleAction, exMessage);
                LogHelper.ErrorInsert(messagex);
            }
            catch { }

            // The caller receives the raw exception text as the message; the moduleAction prefix
            // goes only to the log.
            return ResponseHelper.Error(ResponseCode.CodeEnum.内部错误, exMessage);
        }

        /// <summary>
        /// 系统错误
        /// </summary>
        /// <param name="moduleAction"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static returnModel SystemError(string moduleAction, Exception ex)
        {
            try
            {
                // This overload also puts the stack trace in the log entry, but the returned
                // result carries only ex.Message.
                string messagex = string.Format("[{0}]出错信息：{1},StackTrace:{2}", moduleAction, ex.Message, ex.StackTrace);
                LogHelper.ErrorInsert(messagex);
            }
            catch { }

            return ResponseHelper.Error(ResponseCode.CodeEnum.内部错误, ex.Message);
        }
    }
}

/*
 * Turns any exception thrown by a Web API action into a logged error and a JSON body of the form
 * {"code":n,"message":text}. OnException first writes the exception's type, message and stack
 * trace to the log. It then picks an HTTP status and response code by exception type, testing the
 * more specific types before the CustomException base. FormatReturnMessage builds the body text
 * that every branch uses.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http.Filters;

namespace TaldaFen.Filters
{
    public class WebApiExceptionFilterAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext actionExecutedContext)
        {
            string message = actionExecutedContext.Exception.GetType().ToString() + "：" + actionExecutedContext.Exception.Message + "——堆栈信息：" + actionExecutedContext.Exception.StackTrace;
            Common.LogHelper.ErrorInsert(message);
            // The order of these type tests matters: every Custom* exception is also a
            // CustomException, so moving that branch earlier would send all of them to 200 with
            // 操作失败.
            if (actionExecutedContext.Exception is NotImplementedException)
            {
                actionExecutedContext.Response = new HttpResponseMessage(HttpStatusCode.NotImplemented);
                actionExecutedContext.Response.Content = new StringContent(FormatReturnMessage(ResponseCode.CodeEnum.内部错误, "方法不被支持"));
                actionExecutedContext.Response.ReasonPhrase = "This Func is Not Supported";
            }
            else if (actionExecutedContext.Exception is TimeoutException)
            {
                actionExecutedContext.Response = new HttpResponseMessage(HttpStatusCode.RequestTimeout);
                actionExecutedContext.Response.Content = new StringContent(FormatReturnMessage(ResponseCode.CodeEnum.内部错误, "请求超时"));
            }
            //自定义异常,数据为空强制返回404
            else if (actionExecutedContext.Exception is CustomDataNullException)
            {
                actionExecutedContext.Response = new HttpResponseMessage(HttpStatusCode.NotFound);
                actionExecutedContext.Response.Content = new StringContent(FormatReturnMessage(ResponseCode.CodeEnum.数据不存在, actionExecutedContext.Exception.Message));
            }
             //自定义异常
            else if (actionExecutedContext.Exception is CustomArgumentException)
            {
                actionExecutedContext.Response = new HttpResponseMessage(HttpStatusCode.BadRequest);
                actionExecutedContext.Response.Content = new StringContent(FormatReturnMessage(ResponseCode.CodeEnum.参数错误, actionExecutedContext.Exception.Message));
            }
            //自定义异常
            else if (actionExecutedContext.Exception is CustomExistenceException)
            {
                // An existing record is reported with 201 Created and code -12, with the exception
                // message as the text.
                actionExecutedContext.Response = new HttpResponseMessage(HttpStatusCode.Created);
                actionExecutedContext.Response.Content = new StringContent(FormatReturnMessage(ResponseCode.CodeEnum.数据已存在, actionExecutedContext.Exception.Message));
            }
            //自定义异常
            else if (actionExecutedContext.Exception is CustomAuthorityException)
            {
                actionExecutedContext.Response = new HttpResponseMessage(HttpStatusCode.Forbidden);
                // The message is wrapped, so an exception with message "EDIT" yields
                // {"code":-4,"message":"无操作权限(EDIT)"} with status 403.
                actionExecutedContext.Response.Content = new StringContent(FormatReturnMessage(ResponseCode.CodeEnum.用户无操作权限, string.Format("无操作权限({0})", actionExecutedContext.Exception.Message)));
            }
            else if (actionExecutedContext.Exception is CustomException)
            {
                // Any other CustomException is answered with 200 OK, so clients must read code -5
                // in the body to see the failure.
                actionExecutedContext.Response = new HttpResponseMessage(HttpStatusCode.OK);
                actionExecutedContext.Response.Content = new StringContent(FormatReturnMessage(ResponseCode.CodeEnum.操作失败, actionExecutedContext.Exception.Message));
            }
            else
            {
                actionExecutedContext.Response = new HttpResponseMessage(HttpStatusCode.InternalServerError);
                actionExecutedContext.Response.Content = new StringContent(FormatReturnMessage(ResponseCode.CodeEnum.内部错误, actionExecutedContext.Exception.Message));
            }
            base.OnException(actionExecutedContext);
        }

        private string FormatReturnMessage(ResponseCode.CodeEnum code, string message)
        {
            // JsonConvert.ToString quotes and escapes the message, so quotes or newlines in
            // exception text still give valid JSON. For code 数据不存在 and message "x" the result is
            // {"code":-6,"message":"x"}.
            return "{" + string.Format("\"code\":{0},\"message\":{1}", (int)code, Newtonsoft.Json.JsonConvert.ToString(message)) + "}";
        }
    }
}

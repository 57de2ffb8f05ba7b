/*
 * Action filter that times each Web API action and writes one log4net INFO line after it runs. The
 * Stopwatch started before the action is kept in the request's Properties and read back
 * afterwards, so timing data never lives on the filter instance.
 */
using TaldaFen.Common;
using System.Diagnostics;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace TaldaFen.Filters
{
    /// <summary>
    /// 接口执行记录：每个请求执行完毕后，把请求方法、地址、控制器/操作、耗时和响应状态写入log4net(INFO)
    /// </summary>
    public class CustomActionFilterAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// 请求属性中保存计时器的键
        /// </summary>
        private const string STOPWATCH_KEY = "CustomActionFilter::Stopwatch";

        /// <summary>
        /// 执行前：开始计时
        /// </summary>
        /// <param name="actionContext"></param>
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            // The Stopwatch is stored per request because one filter attribute instance can serve
            // many requests at once.
            actionContext.Request.Properties[STOPWATCH_KEY] = Stopwatch.StartNew();
            base.OnActionExecuting(actionContext);
        }

        /// <summary>
        /// 执行后：记录耗时与结果
        /// </summary>
        /// <param name="actionExecutedContext"></param>
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            var request = actionExecutedContext.Request;
            object obj;
            // If the before-step never ran for this request, the key is absent and 0 ms is logged.
            long elapsed = request.Properties.TryGetValue(STOPWATCH_KEY, out obj) ? ((Stopwatch)obj).ElapsedMilliseconds : 0;
            var action = actionExecutedContext.ActionContext.ActionDescriptor;
            // An action that threw has no response yet; the exception filter answers it and logs it.
            string status = actionExecutedContext.Response != null ? ((int)actionExecutedContext.Response.StatusCode).ToString() : "exception";
            // Example line: GET /api/Plan?id=1 [Plan.Get] 35ms 200.
            LogHelper.INFO(string.Format("{0} {1} [{2}.{3}] {4}ms {5}", request.Method, request.RequestUri.PathAndQuery,
                action.ControllerDescriptor.ControllerName, action.ActionName, elapsed, status));
            base.OnActionExecuted(actionExecutedContext);
        }
    }
}

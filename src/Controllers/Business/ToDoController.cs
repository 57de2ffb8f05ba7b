using TaldaFen.Common;
using TaldaFen.Controllers.Project;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace TaldaFen.Controllers.Business
{
    [RoutePrefix("api/v1/ToDo")]
    public class ToDoController : BaseApiController
    {
        [HttpGet]
        [Route("Initialize")]
        public IHttpActionResult Initialize()
        {
            var param = new Dictionary<string, object>();
            var data = XMProjectController.LiteListByXMIdAndName(2);
            param.Add("xmlist", data);
            return Ok(ResponseHelper.OkData(param));
        }

        /// <summary>
        /// 待办试桩任务列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("PlanList")]
        [ResponseType(typeof(returnOkModel<List<TestPlanToDoViewModel>>))]
        public IHttpActionResult PlanList()
        {
            var dal = new DAL.ToDo();
            // The route has no project segment, so the task list is read without a project filter.
            var data = dal.TestPlanToDoList();
            return Ok(ResponseHelper<List<TestPlanToDoViewModel>>.OkData(data));
        }

        /// <summary>
        /// 待办试桩任务列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{xmId}/PlanList")]
        [ResponseType(typeof(returnOkModel<List<TestPlanToDoViewModel>>))]
        public IHttpActionResult PlanList([FromUri] Guid xmId)
        {
            var dal = new DAL.ToDo();
            // The xmId taken from the route limits the task list to that project.
            var data = dal.TestPlanToDoList(xmId);
            return Ok(ResponseHelper<List<TestPlanToDoViewModel>>.OkData(data));
        }
    }
}

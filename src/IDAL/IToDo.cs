/*
 * Declares test-plan to-do lists, either across everything or limited to one xmId.
 */
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IToDo
    {
        /// <summary>
        /// 全局检测计划待办任务
        /// </summary>
        /// <returns></returns>
        List<TestPlanToDoViewModel> TestPlanToDoList();

        /// <summary>
        /// 工程检测计划待办任务
        /// </summary>
        /// <returns></returns>
        List<TestPlanToDoViewModel> TestPlanToDoList(Guid xmId);
    }
}

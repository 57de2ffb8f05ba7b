/*
 * Declares a single monitoring query that turns a MonitorQueryParamModel into a MonitorViewModel.
 */
using TaldaFen.Models;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IMonitor
    {
        MonitorViewModel TestingAndHours(MonitorQueryParamModel model);
    }
}

/*
 * Gives each data-access object its own database context, created at construction and released by
 * Dispose.
 */
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Web;

namespace TaldaFen.DAL
{
    public class BaseDAL : IBaseDAL, IDisposable
    {
        protected RailwayDbDataContext _ctx
        {
            get;
            set;
        }

        public BaseDAL()
        {
            if (_ctx == null)
            {
                _ctx = new RailwayDbDataContext();
            }
        }

        /// <summary>
        /// Callers should dispose each instance to release its context.
        /// </summary>
        public void Dispose()
        {
            if (_ctx != null)
                _ctx.Dispose();
        }
    }
}

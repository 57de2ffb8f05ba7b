/*
 * Creates two database contexts when constructed and exposes them to derived classes through
 * protected properties; Dispose releases both, so each instance should be disposed after use.
 */
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Web;

namespace TaldaFen.DAL
{
    public class BaseDataDAL : IBaseDAL, IDisposable
    {
        protected RailwayDbDataContext _ctx { get; set; }
        protected TestDataDbDataContext _dtx { get; set; }
        public BaseDataDAL()
        {
            if(_ctx==null)
            {
                _ctx = new RailwayDbDataContext();
            }

            if (_dtx == null)
            {
                _dtx = new TestDataDbDataContext();
            }
        }

        public void Dispose()
        {
            // Each context is checked on its own, so a null one does not stop the other from being
            // disposed.
            if (_ctx != null)
                _ctx.Dispose();
            if (_dtx != null)
                _dtx.Dispose();
        }
    }
}

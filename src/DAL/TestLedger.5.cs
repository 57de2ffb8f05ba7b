using System;
using System.Collections.Generic;
using TaldaFen.IDAL;
using TaldaFen.Models.Ledger;

namespace TaldaFen.DAL
{
    public partial class TestLedger : BaseDAL, ITestLedger
    {
        /// <summary>
        /// Every ledger method ignores projectId and returns a new empty list, never null, so
        /// callers can iterate without null checks and may modify the list without affecting other
        /// calls.
        /// </summary>
        public List<QJZLedger> QJZLedger(Guid projectId)
        {
            return new List<QJZLedger>();
        }

        /// <summary>
        /// QDYLedger and QSCLedger both return QWZXLedger rows, so callers cannot tell the two
        /// apart by element type.
        /// </summary>
        public List<QWZXLedger> QDYLedger(Guid projectId)
        {
            return new List<QWZXLedger>();
        }

        public List<QWZXLedger> QSCLedger(Guid projectId)
        {
            return new List<QWZXLedger>();
        }

        public List<QGYLedger> QGYLedger(Guid projectId)
        {
            return new List<QGYLedger>();
        }

        public List<QZXLedger> QZXLedger(Guid projectId)
        {
            return new List<QZXLedger>();
        }

        public List<DDZLedger> DDZLedger(Guid projectId)
        {
            return new List<DDZLedger>();
        }

        /// <summary>
        /// DFHLedger shares the DDZLedger row type with DDZLedger.
        /// </summary>
        public List<DDZLedger> DFHLedger(Guid projectId)
        {
            return new List<DDZLedger>();
        }

        public List<DDYLedger> DDYLedger(Guid projectId)
        {
            return new List<DDYLedger>();
        }

        public List<DZXLedger> DZXLedger(Guid projectId)
        {
            return new List<DZXLedger>();
        }
    }
}

/*
 * Fetches ledger rows for one project by wrapping its id in a query parameter object and
 * delegating to the parameter-based overload.
 */
using TaldaFen.IDAL;
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;

namespace TaldaFen.DAL
{
    public partial class TestLedger : BaseDAL, ITestLedger
    {
        public List<TTestLedger> KSLedger(Guid projectId)
        {
            int count = 0;
            KSLedgerQueryParamModel param = new KSLedgerQueryParamModel();
            param.projectId = projectId;
            // The out count is discarded; callers get only the list.
            return KSLedger(param, out count);
        }
    }
}

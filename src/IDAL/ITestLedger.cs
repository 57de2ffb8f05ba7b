/*
 * Declares per-project test ledgers. Only KSLedger also has a paged overload that reports
 * totalRows; the rest take just a project id.
 */
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface ITestLedger
    {
        List<TTestLedger> KSLedger(KSLedgerQueryParamModel model, out int totalRows);

        List<TTestLedger> KSLedger(Guid projectId);

        List<TTestLedger> YSLedger(Guid projectId);

        List<TTestLedger> EDLedger(Guid projectId);

        List<QJZLedger> QJZLedger(Guid projectId);

        /// <summary>
        /// QDYLedger and QSCLedger share the QWZXLedger row type.
        /// </summary>
        List<QWZXLedger> QDYLedger(Guid projectId);

        List<QWZXLedger> QSCLedger(Guid projectId);

        List<QGYLedger> QGYLedger(Guid projectId);

        List<QZXLedger> QZXLedger(Guid projectId);

        /// <summary>
        /// DDZLedger and DFHLedger share the DDZLedger row type.
        /// </summary>
        List<DDZLedger> DDZLedger(Guid projectId);

        List<DDZLedger> DFHLedger(Guid projectId);

        List<DDYLedger> DDYLedger(Guid projectId);

        List<DZXLedger> DZXLedger(Guid projectId);
    }
}

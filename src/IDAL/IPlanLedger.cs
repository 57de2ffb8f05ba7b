/*
 * Declares plan ledgers in Q, T and D variants. Each variant has a whole-project list and a paged
 * list that reports the unpaged count through totalRows.
 */
using TaldaFen.Models;
using TaldaFen.Models.Ledger;
using System;
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.IDAL
{
    public interface IPlanLedger
    {
        List<QPlanLedger> QList(Guid projectId);

        List<QPlanLedger> QList(PlanLedgerQueryParamModel model, out int totalRows);

        List<TPlanLedger> TList(Guid projectId);

        List<TPlanLedger> TList(PlanLedgerQueryParamModel model, out int totalRows);

        List<DPlanLedger> DList(Guid projectId);

        List<DPlanLedger> DList(PlanLedgerQueryParamModel model, out int totalRows);
    }
}

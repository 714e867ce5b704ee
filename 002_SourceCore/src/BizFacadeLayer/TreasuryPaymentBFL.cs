using System;
using System.Data;
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Cheques, cash and transfers received or paid (TreasuryPayment, read through V_TreasuryPayment). A cheque handed to a
    // bank for collection has AssignmentAccountId and AssignmentDate; it is collected (IsPass) or returned (IsReturn) on PassDate.
    public class TreasuryPaymentBFL : BusinessFacadeLayerBase
    {
        public TreasuryPaymentBFL() : base(typeof(TreasuryPaymentTable))
        {
        }

        /// <summary>
        /// The cheques-in-collection report of a month, in table ReportPass: the payments that meet a condition (SQL text over
        /// V_TreasuryPayment) and were with a bank for collection in the month, with the amounts PreviousRemain (in collection at
        /// the end of previousMonthEnd), AssignedInMonth, PassedInMonth, ReturnedInMonth and Remain (in collection at the end of monthEnd).
        /// </summary>
        public DataSet ReportPass(DateTime previousMonthEnd, DateTime monthEnd, string whereClause)
        {
            // Whether a cheque was in collection at the end of day @pN.
            Func<int, string> inCollection = n => "(p.AssignmentDate < @p" + n + " AND NOT (COALESCE(p.IsPass, FALSE) OR COALESCE(p.IsReturn, FALSE)) "
                + "OR p.AssignmentDate < @p" + n + " AND p.PassDate >= @p" + n + ")";
            Func<string, string> amount = condition => "(CASE WHEN " + condition + " THEN p.DocPrice ELSE 0 END)::bigint";
            string inMonth = "p.{0} >= @p0 AND p.{0} < @p1";
            DataTable report = ExecuteDataTable("SELECT * FROM (SELECT p.*, "
                + amount(inCollection(0)) + " AS \"PreviousRemain\", "
                + amount(string.Format(inMonth, "AssignmentDate")) + " AS \"AssignedInMonth\", "
                + amount("COALESCE(p.IsPass, FALSE) AND " + string.Format(inMonth, "PassDate")) + " AS \"PassedInMonth\", "
                + amount("COALESCE(p.IsReturn, FALSE) AND " + string.Format(inMonth, "PassDate")) + " AS \"ReturnedInMonth\", "
                + amount(inCollection(1)) + " AS \"Remain\" "
                + "FROM V_TreasuryPayment p WHERE p.AssignmentAccountId IS NOT NULL AND p.AssignmentDate IS NOT NULL"
                + (string.IsNullOrWhiteSpace(whereClause) ? "" : " AND (" + whereClause + ")") + ") r "
                + "WHERE \"PreviousRemain\" <> 0 OR \"AssignedInMonth\" <> 0 OR \"PassedInMonth\" <> 0 OR \"ReturnedInMonth\" <> 0 OR \"Remain\" <> 0 "
                + "ORDER BY AssignmentDate, DocNo", previousMonthEnd.Date.AddDays(1), monthEnd.Date.AddDays(1));
            report.TableName = "ReportPass";
            DataSet data = new DataSet("dsData");
            data.Tables.Add(report);
            return data;
        }
    }
}

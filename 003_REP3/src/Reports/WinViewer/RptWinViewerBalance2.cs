/*
 * Adapts the RptWinViewerBalance4 viewer into a two-column balance report. It drops the debit and
 * credit price columns from the grid and loads center lists through FinReportsBFL. It titles the
 * report from the current account level and picks a report layout from the selected option keys.
 * Drilling down opens a new viewer one level deeper, or the general ledger once the selection is
 * at the last level.
 */
using System;
using System.Collections;

using System.Windows.Forms;

using Janus.Windows.GridEX;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Utils;
using Stimulsoft.Report;

using MGS.Infra.UI.Controls.Ultra.Grid;

using Dalvonor.Treasury.BizFacadeLayer;


namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    /// <summary>
    /// Summary description for RptWinViewerBalance2.
    /// </summary>
    public class RptWinViewerBalance2 : RptWinViewerBalance4
    {
        public RptWinViewerBalance2()
        {
        }
        public override void InitGrid(UltraGrid gr)
        {
            // The base grid is built first, so both columns must already exist when they are
            // looked up by key and removed.
            base.InitGrid(gr);
            gr.Columns.RemoveAt(gr.Columns.ThisKeyPosition("SumDebitPrice"));
            gr.Columns.RemoveAt(gr.Columns.ThisKeyPosition("SumCreditPrice"));
        }
        public override System.Data.DataTable GetFinCenterTypeItems(long FinAccTypeID)
        {
            System.Data.DataTable Items = new System.Data.DataTable();

            Cursor.Current = Cursors.WaitCursor;
            // The base call still runs, but its result is not used; the items returned come only
            // from GetFinCentersList, which takes the type ID as a string.
            base.GetFinCenterTypeItems(FinAccTypeID);

            FinReportsBFL objBFL = new FinReportsBFL();
            Items = objBFL.GetFinCentersList(FinAccTypeID.ToString());
           
            Cursor.Current = Cursors.Default;
            return Items;
        }
        public override void SetReportTitle(){
            // Levels is zero-based, so level 1 reads Levels[0]; at level 0 or below the title is
            // left unchanged.
            if (FinAccLevel > 0)
            ReportTitle = " نمايش گزارش تراز" + App.finAccSysInfo.Levels[FinAccLevel - 1].LevelName + " دو ستوني ";
        }
        public override bool GoInnerLevel(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, Form frmParent, ArrayList SelectedFinTypes, bool IncludeFinTypes)
        {
            // This sets FinAccLastLevel from the selected codes, so it must run before the check
            // below.
            AppointmentFinAccLastLevel(SelectedFinCodes);
            if (FinAccLastLevel){
                GoGeneralLedger(SelectedFinCodes,SelectedFinCenters,FinPeriod,StartTransNo,EndTransNo,frmParent,SelectedFinTypes,IncludeFinTypes);
                // Returning false tells the caller that no deeper balance viewer was opened.
                return false;
            }
            FinRptBalance2 rp = new FinRptBalance2();
            FinReportViewerWin frm = new FinReportViewerWin();
            rp.winViewer.SelectedOptionsKey = SelectedOptionsKey;
               
            frm.MdiParent = frmParent;
            // The child report starts one level deeper, so a level-2 viewer opens a level-3 one,
            // with the same selections, transaction range and period.
            rp.FinAccLevel = FinAccLevel + 1;
            frm.rptTrans = rp;
            frm.SelectedFinCenters = SelectedFinCenters;
          
            ArrayList arr = new ArrayList();
            frm.SelectedFinCodes = SelectedFinCodes;
            frm.SelectedFinTransType = SelectedFinTypes;
            frm.IncludeTransType = IncludeFinTypes;
               

            frm.StartTransNo = StartTransNo;
            frm.EndTransNo = EndTransNo;
            frm.FinPeriod = FinPeriod;
            frm.Show();
            return true;
        }
        public override void SetDefaultOptions()
        {
            if (SeprateForEveryIndepAcc)
            {
                SelectedOptionsKey.Add(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey);
            }
            if (SeprateForEveryCenterAcc)
            {
                SelectedOptionsKey.Add(ReportOptionsInfo.GetAccByCentersInfo().strKey);
            }
        }
        public override string GetReportFileName()
        {
            // This key is checked first, so if both keys are selected, the separate-account layout
            // wins; if neither is selected, an empty name is returned.
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
            {
                return "Balance2SeprateAcc.rdlc";
            }
            else if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey))
            {
                return "Balance2ByCenter.rdlc";
            }
            return "";
        }

    }
}

/*
 * A financial transaction report that turns on the account list, the remainder option, the report
 * conditions and the set-default button, allows more than one range to be selected, and shows its
 * result in a transaction viewer. SetOptions rebuilds the report's option list from the grouping
 * mode and the three single-selection flags. It reads them only when called, so set them first.
 */
using System.Windows.Forms;
using MGS.Infra.UI;
using MGS.Infra.UI.Utils;
using Dalvonor.Treasury.UI.Reports;
using Dalvonor.Treasury.UI.Reports.WinViewer;

using Stimulsoft.Report;

namespace Dalvonor.Treasury.UI
{
	public class ChartSearchReport : Dalvonor.Treasury.UI.Reports.FinRptTransBase
    {
        public bool OnlySelectOneAcc
        {
            get { return _OnlySelectOneAcc; }
            set { _OnlySelectOneAcc = value; }
        } bool _OnlySelectOneAcc = false;

        public bool OnlySelectOneCenter
        {
            get { return _OnlySelectOneCenter; }
            set { _OnlySelectOneCenter = value; }
        } bool _OnlySelectOneCenter = false;

        public bool OnlySelectOneRange
        {
            get { return _OnlySelectOneRange; }
            set { _OnlySelectOneRange = value; }
        } bool _OnlySelectOneRange = false;

        /// <summary>
        /// Grouping dimension that SetOptions checks against the single-selection flags; the
        /// members have the explicit values 1 and 2.
        /// </summary>
        public enum GroupByModes
        {
            ByAccCode = 1,
            ByCenter = 2
        }

        public GroupByModes GroupByMode
        {
            get { return _GroupByMode; }
            set { _GroupByMode = value; }
        } GroupByModes _GroupByMode = GroupByModes.ByAccCode;

        public ChartSearchReport()
            : base()
        {
            RptItemsStatus.ShowFinAccLists = true;
            RptItemsStatus.ShowFinAccRemainderOption = true;
            RptItemsStatus.ShowRptConditions = true;
            RptItemsStatus.ShowSetDefaultButton = true;

            MultiSelectRange = true;

            RptTransBaseWinViewer WinViewer = new RptTransBaseWinViewer();
            winViewer = WinViewer;
        }

        public void SetOptions()
        {
            // Clearing first keeps repeated calls from piling up duplicate options.
            RptOptionsList.Clear();

            // The debit/credit option appears only when the selection is narrowed to one item of
            // the grouping dimension or to one range. For example, ByCenter with only
            // OnlySelectOneAcc set leaves it out.
            if (GroupByMode == GroupByModes.ByAccCode)
                if (OnlySelectOneAcc || OnlySelectOneRange)
                    RptOptionsList.Add(ReportOptionsInfo.GetShowDebitCreditForChart());

            if (GroupByMode == GroupByModes.ByCenter)
                if (OnlySelectOneCenter || OnlySelectOneRange)
                    RptOptionsList.Add(ReportOptionsInfo.GetShowDebitCreditForChart());

            // The balance and positive-debit options are added in every case, so the list ends
            // with two or three entries.
            RptOptionsList.Add(ReportOptionsInfo.GetShowBalanceForChart());

            RptOptionsList.Add(ReportOptionsInfo.GetShowDebitValueInPositiveForChart());
        }
	}
}

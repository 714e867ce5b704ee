/*
 * Holds the event handlers of a payment form, organised as a master grid of payments (gridPayment,
 * fed by gridBindManager) with a detail grid (fed by gridBindManagerDocs) of the temp documents
 * that have an item pointing at the current payment. The search button builds a combined Criteria
 * from the filter controls, reloads the master grid and then refreshes the detail grid for
 * whichever row is current. Selection changes in the master grid refresh the detail grid the same
 * way. The print button turns the selected payments into a DataSet and shows them in a Stimulsoft
 * report loaded from a configured folder.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Janus.Data;
using Janus.Windows.GridEX;

using MGS.Data;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.UI.Controls;
using Dalvonor.Treasury.BizFacadeLayer;

using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Utils;
using MGS.Infra.Tiers;
using MGS.Infra.Common.Utils;

using SHCtrl;
using SHSaramadLock.Device;
using Shaar.ActiveLock1;
using Shaar.ActiveLock3;
using SHSaramadLock.Schema;

using Stimulsoft.Base;
using Stimulsoft.Report;

using Shaar.General.UtilProject;
using System.Configuration;
using System.IO;

#endregion

namespace Dalvonor.Treasury.UI
{
    public partial class frmReceive : Form
    {
        #region Events Function

        private void gridPayment_SelectionChanged(object sender, EventArgs e)
        {
            // Three cases reach the detail grid: no current row, a current row whose payment id
            // cell is null, or a usable id; only the last queries real documents.
            if (gridPayment.GetRow() != null)
            {

                if ((gridPayment.GetRows().Length > 0) && (gridPayment.GetRow().Cells[TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName].Value != null))
                {
                   

                    // The id is converted to Int64 and formatted with the invariant culture so the
                    // number written into the SQL text does not depend on the user's regional
                    // settings.
                    gridBindManagerDocs
                        .LoadData
                        (
                            Criteria.CreateCriteriaBySQLText
                            (
                                 " TreasuryTempDocID In (Select TreasuryTempDocID From TreasuryTempDocItems Where TreasuryPaymentId =" + Convert.ToInt64(gridPayment.GetRow().Cells[TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName].Value).ToString(CultureInfo.InvariantCulture) + ")"
                            )
                        );

                }
                else gridBindManagerDocs.LoadData(Criteria.EqualCriteria
                       (TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName, 0));
            }
            else gridBindManagerDocs.LoadData(Criteria.EqualCriteria
                       (TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName, 0));

        }

        private void gridPayment_FilterApplied(object sender, EventArgs e)
        {
        }

        private void gridPayment_FieldChooserClosed(object sender, EventArgs e)
        {
        }

        #endregion
        #region Action Event
        private void btnSearchPayment_Click(object sender, EventArgs e)
        {
            // The base filter is always applied: DocDate between the two date pickers, the chosen
            // fund, the current financial period from App.finAccSysInfo and PaymentType 1; each
            // optional filter below is ANDed onto it.
            MGS.Data.Criteria _Criteria = Criteria.AndCriteria
                    (
                        Criteria.BetweenCriteria
                        (
                                TreasuryPaymentTableBase.DocDate.ColumnName,
                                dtFromDateSrch.GregorianValue,
                                dtToDateSrch.GregorianValue
                        ),
                       Criteria.AndCriteria
                        (                      
                         Criteria.AndCriteria
                        (
                                Criteria.EqualCriteria
                                        (
                                         TreasuryFundTableBase.FundId.ColumnName,
                                         cmbFund.SelectedValue
                                        ),
                                Criteria.EqualCriteria
                                        (
                                         TreasuryPaymentTableBase.FinPeriodId.ColumnName,
                                    App.finAccSysInfo.CurrentFinPeriodID
                                        )
                            ),
                            Criteria.EqualCriteria
                                        (
                                         TreasuryPaymentTableBase.PaymentType.ColumnName,
                                    1
                                        )
                            )
                    );
            if (!string.IsNullOrEmpty(txtFromDocNoSrch.Text))
            {
                // A missing upper bound is copied from the lower one, which turns the range into
                // an exact match; From "120" with an empty To searches DocNo between "120" and
                // "120".
                if (string.IsNullOrEmpty(txtToDocNoSrch.Text))
                    txtToDocNoSrch.Text = txtFromDocNoSrch.Text;
                _Criteria = Criteria.AndCriteria
                    (
                            _Criteria,
                            Criteria.BetweenCriteria
                            (
                                    TreasuryPaymentTableBase.DocNo.ColumnName,
                                    txtFromDocNoSrch.Text,
                                    txtToDocNoSrch.Text
                            )
                    );
            }
            if (!string.IsNullOrEmpty(txtFromPriceSrch.Text))
            {
                // The same single-value rule applies to prices, and both bounds are converted to
                // Int64 before they go into the range.
                if (string.IsNullOrEmpty(txtToPriceSrch.Text))
                    txtToPriceSrch.Text = txtFromPriceSrch.Text;
                _Criteria = Criteria.AndCriteria
                    (
                            _Criteria,
                            Criteria.BetweenCriteria
                            (
                                    TreasuryPaymentTableBase.DocPrice.ColumnName,
                                    Convert.ToInt64(txtFromPriceSrch.Text),
                                    Convert.ToInt64(txtToPriceSrch.Text)
                            )
                    );
            }
            // The document type combo filters only when its SelectedValue is not DBNull.
            if (cmbDocTypeSrch.SelectedValue != System.DBNull.Value)
            {
                _Criteria = Criteria.AndCriteria
                    (
                            _Criteria,
                            Criteria.EqualCriteria
                            (
                                    TreasuryPaymentTableBase.DocTypeId.ColumnName,
                                    cmbDocTypeSrch.SelectedValue
                            )
                    );
            }
            // The account-code filter is skipped when the masked text is empty or exactly "000",
            // and otherwise matches FinAccCompleteCode exactly.
            if
                (
                    (!string.IsNullOrEmpty(finAccCodeMaskSrch.TextWithMask)) &&
                    (finAccCodeMaskSrch.TextWithMask != "000")
                )
            {
                _Criteria = Criteria.AndCriteria
                    (
                            _Criteria,
                            Criteria.EqualCriteria
                            (
                                    TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName,
                                    finAccCodeMaskSrch.TextWithMask
                            )
                    );
            }
            if (!string.IsNullOrEmpty(txtDocDescSrch.Text))
            {
                // The subject text is wrapped in % on both sides, so it matches anywhere inside
                // DocSubject.
                _Criteria = Criteria.AndCriteria
                    (
                            _Criteria,
                            Criteria.LikeCriteria
                            (
                                    TreasuryPaymentTableBase.DocSubject.ColumnName,
                                    "%" + txtDocDescSrch.Text + "%"
                            )
                    );
            }
            gridBindManager.LoadData(_Criteria);

            // After the reload the current row may differ from before, so the detail grid is
            // refreshed here with the same query as in gridPayment_SelectionChanged.
            if (gridPayment.GetRow() != null)
                gridBindManagerDocs
                    .LoadData
                    (
                         Criteria.CreateCriteriaBySQLText
                         (
                              " TreasuryTempDocID In (Select TreasuryTempDocID From TreasuryTempDocItems Where TreasuryPaymentId =" + Convert.ToInt64(gridPayment.GetRow().Cells[TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName].Value).ToString(CultureInfo.InvariantCulture) + ")"
                         )
                     );
            else gridBindManagerDocs.LoadData(Criteria.EqualCriteria
                       (TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName, 0));
        }

        private void btnChopReceive_Click(object sender, EventArgs e)
        {
            // TempID collects the TreasuryPaymentId values of the selected grid items.
            ArrayList TempID = new ArrayList();
            for (int i = 0; i < gridPayment.SelectedItems.Count; i++)
            {
                // Only RowType.Record items are used, so other selected rows in the grid such as
                // group rows add no value.
                if (gridPayment.SelectedItems[i].RowType == RowType.Record)
                {
                    TempID.Add(gridPayment.SelectedItems[i].GetRow().Cells[TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName].Value);
                }
            }

            // The selected payments are fetched again through TreasuryPaymentBFL by an IN
            // criterion on their ids, rather than read from the grid cells.
            DataTable dt = new TreasuryPaymentBFL().GetByCriteria(Criteria.InCriteria(TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName, TempID.ToArray())).ToDataTable();

            DataSet ds = new DataSet("dsData");
            // A copy is added because a DataTable can belong to only one DataSet at a time; the
            // name "dsData" must match the data source name that ReportReceive.mrt uses.
            ds.Tables.Add(dt.Copy());

           // Only the directory part of the GeneralReportsPath setting is used, so the setting
           // must end in a file name or separator: "C:\Reports\x.mrt" gives
           // "C:\Reports\ReportReceive.mrt", while "C:\Reports" would give "C:\ReportReceive.mrt".
           string sReportPath = Uri.UnescapeDataString(ConfigurationManager.AppSettings["GeneralReportsPath"]);
           StiReport Report = new StiReport();
            Report.RegData("dsData", ds);
            Report.RegReportDataSources();
            Report.RegBusinessObject("dsData", ds);
            Report.Load(Path.GetDirectoryName(sReportPath) + "\\ReportReceive.mrt");

            // ReportDate is set to the current date converted by
            // GeneralModules.ConvertToSolarDate.
            Report.Dictionary.Variables["ReportDate"].Value = GeneralModules.ConvertToSolarDate(DateTime.Now);

            // The report is compiled, rendered and then shown, in that order.
            Report.Compile();
            Report.Render(true);
            Report.Show();
        }
        #endregion

        #region Release Resources.
        protected override void Dispose(bool disposing)
        {
            // The form's components container is disposed only on an explicit Dispose call, not
            // during finalization, before the base Form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

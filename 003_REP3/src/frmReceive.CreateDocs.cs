/*
 * Builds a two-line treasury accounting document for the payment row selected in gridPayment and
 * appends both lines to gridDocs. The method first decides whether to start a new document or add
 * to the one being edited, and fills the header fields only for a new one. It then reads the
 * treasury configuration row for the requested operation type and the treasury account the payment
 * was assigned to. From these it builds a credit line and a debit line for the same amount. Each
 * operation type resolves the account on each line in its own way, usually trying a derived
 * account code before falling back to the configured one.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MGS.Infra.UI.Utils;
using MGS.Data;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.UI.Common;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI;
using Janus.Data;
using MGS.Infra.UI.Controls;

namespace Dalvonor.Treasury.UI
{
    public partial class frmReceive : Form
    {
        /// <summary>
        /// docTypeEnum selects the treasury configuration row, is stored as the item type on both
        /// lines, and picks the branch of both account switches. It also decides whether the
        /// document date comes from the payment or from the clock. Every cell read below comes from
        /// gridPayment.GetRow(), so a payment row must be selected before this runs.
        /// </summary>
        private void createDocs(Dalvonor.Treasury.UI.Common.GeneralEnum.TreasuryOprationType docTypeEnum)
        {
            // Counts the temp document items already stored for this payment in the current
            // financial period. If there are none, a new document is always started. If items
            // exist, the user is asked whether to start a new document: Yes calls AddNew and No
            // calls Edit, so the new lines are added to the existing document.
            if (new TreasuryTempDocItemsBFL().GetByCriteria(Criteria.AndCriteria(Criteria.EqualCriteria(TreasuryTempDocItemsTableBase.FinPeriodId.ColumnName, App.finAccSysInfo.CurrentFinPeriodID), Criteria.EqualCriteria(TreasuryTempDocItemsTableBase.TreasuryPaymentId.ColumnName, gridPayment.GetRow().Cells[TreasuryTempDocItemsTableBase.TreasuryPaymentId.ColumnName].Value))).Rows.Count > 0)
            {
                if (MGS.Infra.UI.Messages.MessageBox.ShowMessage("سند جدید درج شود ؟", "هشدار", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    gridBindManagerDocs.AddNew();
                }
                else
                    gridBindManagerDocs.Edit();
            }
            else
                gridBindManagerDocs.AddNew();
            // The header fields are filled only for a new document. In Edit mode the existing
            // header is kept, but the two lines built below are still appended.
            if (gridBindManagerDocs.EditMode == MGS.Infra.UI.EditModeStyle.AddNew)
            {

                this.txtTransactionTitle.Text = "سند خزانه داری";
                // The payment's CreateDate is the default transaction date. The next check
                // replaces it with the current date and time for ProcessPass and FinishPass only.
                this.dtTransactionDate.GregorianValue = Convert.ToDateTime(gridPayment.GetRow().Cells[TreasuryPaymentTableBase.CreateDate.ColumnName].Value);
                if (docTypeEnum == GeneralEnum.TreasuryOprationType.ProcessPass || docTypeEnum == GeneralEnum.TreasuryOprationType.FinishPass)
                {
                    this.dtTransactionDate.GregorianValue = DateTime.Now;
                }
                this.txtFinPeriodId.Text = App.finAccSysInfo.CurrentFinPeriodID.ToString();
                this.txtTreasuryPaymentId.Text = Convert.ToInt64(gridPayment.GetRow().Cells[TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName].Value).ToString();
                // The document type is always written as 1, whatever docTypeEnum is.
                this.txtDocType.Text = 1.ToString();
                // Loads every temp document in the current financial period so the next document
                // number can be worked out across the whole period, not just this payment.
                var dr = new TreasuryTempDocsBFL().GetByCriteria(Criteria.EqualCriteria(TreasuryTempDocsTableBase.FinPeriodId.ColumnName, App.finAccSysInfo.CurrentFinPeriodID)).ToDataTable().AsEnumerable();
                // The number starts at 1 and is used as is when the period has no documents yet.
                Int64 max = 1;
                if (dr.Count() > 0)
                {

                    // The next number is the highest TreasuryTempDocNo in the period plus one. For
                    // example, existing numbers 3, 5 and 7 give 8. Gaps are not reused, so after 3
                    // and 7 the result is still 8.
                    var row = dr.Max(r => Convert.ToInt64(r["TreasuryTempDocNo"]));
                    max = row + 1;

                }
                this.txtTransactionNo.Text = max.ToString();
            }
            TreasuryConfigBFL treasuryConfig = new TreasuryConfigBFL();
            DataTableBase treasuryConfigDT = treasuryConfig.GetByCriteria(Criteria.EqualCriteria(TreasuryConfigTableBase.TreasuryOprationType.ColumnName, (int)docTypeEnum));


            // The table behind gridDocs. Both new rows are created from it so they share its
            // columns, but neither is added until both are complete.
            DataTable docsDT = this.gridDocs.GetDataSource();
            DataRow newDocsDR = docsDT.NewRow();

            // A payment with no assignment account cannot be booked, because the treasury account
            // lookup below depends on it. Both binding managers are rolled back, so the AddNew or
            // Edit started above is undone and nothing is added to gridDocs.
            if (gridPayment.GetRow().Cells["AssignmentAccountId"].Value == DBNull.Value)
            {

                MGS.Infra.UI.Messages.MessageBox.ShowMessage("لطفا اطلاعات واگذاری به بانک را تکمیل نمایید");
                gridBindManagerDocs.RejectChanges();
                gridBindManager.RejectChanges();
            }
            else
            {
                // The account's Persian name is appended to both line descriptions. It stays empty
                // when the payment has no account code or no payment type description.
                string persianNameFinAccCode = string.Empty;
                if ((gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value != DBNull.Value)
                    && (gridPayment.GetRow().Cells[TreasuryPaymentTableBase.PaymentTypeDes.ColumnName].Value != null))
                {
                    FinAccCodesBFL fincode = new FinAccCodesBFL();
                    // Takes the first matching row from the account codes table, so the payment's
                    // account code is expected to exist there.
                    persianNameFinAccCode = fincode.GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName,gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value)).Rows[0][FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();

                }
                // Loads the treasury account the payment was assigned to. Its bank account code
                // and id feed the CashFund debit line, the ProcessPass debit lookup, the
                // FinishPass credit lookup and the FinishPass debit line.
                DataTableBase dt = new TreasuryAccountBFL().GetByCriteria(Criteria.EqualCriteria(TreasuryAccountTableBase.TreasuryAccountId.ColumnName, gridPayment.GetRow().Cells[TreasuryPaymentTableBase.AssignmentAccountId.ColumnName].Value));
                // The first row is the credit line. The payment id is stored as the text of its
                // Int64 value.
                newDocsDR[TreasuryTempDocItemsTableBase.TreasuryPaymentId.ColumnName] = Convert.ToInt64(gridPayment.GetRow().Cells[TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName].Value).ToString();
                newDocsDR[TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName] = (int)docTypeEnum;
                // The description joins the document type text, the document number, a middle
                // part, the Persian document date and the account's Persian name, separated by
                // spaces. The middle part adds a fixed word and the payment's DocDesc only when
                // the payment's account code starts with 110 or 310. Otherwise it is a single
                // space. The debit line at 212 builds the same text.
                newDocsDR[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName] =
                    gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocTypeDsc.ColumnName].Value.ToString()
                    + " " + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocNo.ColumnName].Value.ToString()
                    + (((gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().StartsWith("110")) || (gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().StartsWith("310"))) ? ((" بابت "+gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocDesc.ColumnName].Value.ToString())) : ((" "))) 
                    + " " + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.PersianDocDate.ColumnName].Value.ToString()
                    + " " + persianNameFinAccCode;
                // The full DocPrice goes to the credit side and the debit side is zero. The debit
                // line below mirrors this with the same amount, so the two lines balance.
                newDocsDR[TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName] = Convert.ToInt64(gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocPrice.ColumnName].Value);
                newDocsDR[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName] = 0;
                switch (docTypeEnum)
                {
                    // CashFund and ToTheFund credit the payment's own account code and id
                    // unchanged.
                    case GeneralEnum.TreasuryOprationType.CashFund:
                        newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString();
                        newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value;
                        break;
                    case GeneralEnum.TreasuryOprationType.ToTheFund:

                        newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString();
                        newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value;
                        break;
                    // Builds a candidate code from the configured credit code, a hyphen and the
                    // last hyphen-separated segment of the payment's account code. For example, a
                    // configured code 2100 and a payment code 1100-05-12 give 2100-12. If that
                    // code exists it is used. Otherwise the configured credit code and
                    // TreasuryCreditFinAccId are used.
                    case GeneralEnum.TreasuryOprationType.ProcessPass:

                        #region جدید -> در تسویه گردشی اگر حساب مربوطه در تنظیمات پیکربندی موجود باشد برا درج در حساب بستانکار پیکربندی
                        DataTableBase dt1 = new FinAccCodesBFL().GetByCriteria(
                           Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, (treasuryConfigDT.Rows[0]["FinAccCompleteCodeCredit"].ToString() + "-" + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-')[gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-').Length - 1].ToString()).Trim())
                           );
                        // No matching code means the derived sub-account is not defined, so the
                        // line falls back to the configuration's own credit account.
                        if (dt1.Rows.Count == 0)
                        {
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.FinAccCompleteCodeCredit.ColumnName].ToString();
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName];
                        }
                        else
                        {
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dt1.Rows[0][FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dt1.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName];
                        }
                        break;
                    #endregion
                    // ReturnFund resolves its credit account the same way as ProcessPass: the
                    // configured credit code plus the last segment of the payment's account code,
                    // falling back to the configured credit account.
                    case GeneralEnum.TreasuryOprationType.ReturnFund:

                        #region جدید -> در برگشت تنخواه نصیبی در صورت بودن کد مالی در تنظیمات پیکربندی
                        DataTableBase dtrf = new FinAccCodesBFL().GetByCriteria(
                          Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, (treasuryConfigDT.Rows[0]["FinAccCompleteCodeCredit"].ToString() + "-" + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-')[gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-').Length - 1].ToString()).Trim())
                          );

                        if (dtrf.Rows.Count == 0)
                        {
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.FinAccCompleteCodeCredit.ColumnName].ToString();
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName];
                        }
                        else
                        {
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dtrf.Rows[0][FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dtrf.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName];
                        }
                        break;
                    #endregion
                    // ReturnBank, CashPayment, DocPayment, DocPaymentReturn, MinesAccount and
                    // ReturnDocPaymentToCustomer set no account on the credit line, so its
                    // FinAccCompleteCode and FinAccId stay at the table's defaults.
                    case GeneralEnum.TreasuryOprationType.ReturnBank:

                        break;
                    // ReturnCustomer uses the same derived credit lookup, again taking the last
                    // segment of the payment's account code.
                    case GeneralEnum.TreasuryOprationType.ReturnCustomer:

                        #region جدید -> در برگشت به مشتری اگر حساب مالی باشد برای درج در حساب بستانکار مرتبط
                        DataTableBase dt2 = new FinAccCodesBFL().GetByCriteria(
                     Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, (treasuryConfigDT.Rows[0]["FinAccCompleteCodeCredit"].ToString() + "-" + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-')[gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-').Length - 1].ToString()).Trim())
                     );
                        if (dt2.Rows.Count == 0)
                        {
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.FinAccCompleteCodeCredit.ColumnName].ToString();
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName];
                        }
                        else
                        {
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dt2.Rows[0][FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dt2.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName];
                        }
                        break;
                    #endregion
                    case GeneralEnum.TreasuryOprationType.CashPayment:

                        break;
                    case GeneralEnum.TreasuryOprationType.DocPayment:

                        break;
                    case GeneralEnum.TreasuryOprationType.DocPaymentReturn:

                        break;
                    // FinishPass differs from the other derived lookups. The suffix is the last
                    // segment of the assigned treasury account's bank code, not of the payment's
                    // account code.
                    case GeneralEnum.TreasuryOprationType.FinishPass:
                        #region جدید -> در کارگزینی تسویه امانی اگر کد حساب در تنظیمات باشد در بستانکار و الا بستانکار پیکربندی
                        DataTableBase dtb = new FinAccCodesBFL().GetByCriteria(
                        Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, (treasuryConfigDT.Rows[0]["FinAccCompleteCodeCredit"].ToString() + "-" + dt.Rows[0][TreasuryAccountTableBase.FinAccCompleteCodeBank.ColumnName].ToString().Split('-')[dt.Rows[0][TreasuryAccountTableBase.FinAccCompleteCodeBank.ColumnName].ToString().Split('-').Length - 1].ToString()).Trim())
                        );
                        if (dtb.Rows.Count == 0)
                        {
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.FinAccCompleteCodeCredit.ColumnName].ToString();
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName];
                        }
                        else
                        {
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dtb.Rows[0][FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                            newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dtb.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName];
                        }
                        break;
                    #endregion
                    case GeneralEnum.TreasuryOprationType.MinesAccount:

                        break;
                    case GeneralEnum.TreasuryOprationType.ReturnDocPaymentToCustomer:

                        break;
                }

                // Reads FinAccHaveDocument for the account chosen on the credit line.
                // FirstOrDefault yields null when no code row matches. Null, DBNull and false all
                // leave isAttach false.
                var check = new FinAccCodesBFL().GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccID.ColumnName, newDocsDR[TreasuryTempDocItemsTableBase.FinAccId.ColumnName])).Rows.Cast<DataRow>().Select(r => r[FinAccCodesTableBase.FinAccHaveDocument.ColumnName]).FirstOrDefault();
                var isAttach = false;
                if (check != DBNull.Value && check != null)
                {
                    if (Convert.ToBoolean(check)) isAttach = true;
                }
                // Accounts flagged as needing a document get the payment's document number and
                // date copied into the line's Atf fields.
                if (isAttach)
                {
                    newDocsDR[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfNo.ColumnName] = gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocNo.ColumnName].Value;
                    newDocsDR[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfDate.ColumnName] = gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocDate.ColumnName].Value;
                }

                // The second row is the debit line. It is built from the same payment row and
                // added to the same table.
                DataRow newDocsDR2 = docsDT.NewRow();
                newDocsDR2[TreasuryTempDocItemsTableBase.TreasuryPaymentId.ColumnName] = Convert.ToInt64(gridPayment.GetRow().Cells[TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName].Value).ToString();
                // The debit account id defaults to the configured TreasuryDebitFinAccId. Operation
                // types that the switch below does not handle keep this id but get no
                // FinAccCompleteCode.
                newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName];
                newDocsDR2[TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName] = (int)docTypeEnum;

                newDocsDR2[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName] =
                    gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocTypeDsc.ColumnName].Value.ToString()
                    + " " + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocNo.ColumnName].Value.ToString()
                    + (((gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().StartsWith("110")) || (gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().StartsWith("310"))) ? ((" بابت " + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocDesc.ColumnName].Value.ToString())) : ((" ")))
                    + " " + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.PersianDocDate.ColumnName].Value.ToString()
                    + " " + persianNameFinAccCode;

                // This mirrors the credit line: credit is zero and debit is the full DocPrice.
                newDocsDR2[TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName] = 0;
                newDocsDR2[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName] = Convert.ToInt64(gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocPrice.ColumnName].Value);
                switch (docTypeEnum)
                {
                    // CashFund debits the bank account of the assigned treasury account. It
                    // credits the payment's own account, per the first switch.
                    case GeneralEnum.TreasuryOprationType.CashFund:
                        newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dt.Rows[0][TreasuryAccountTableBase.FinAccCompleteCodeBank.ColumnName].ToString();
                        newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dt.Rows[0][TreasuryAccountTableBase.FinAccIdBank.ColumnName];
                        break;
                    // ToTheFund debits the configured debit code plus the last segment of the
                    // payment's account code, if that code exists. Otherwise it uses the
                    // configured debit code and TreasuryDebitFinAccId.
                    case GeneralEnum.TreasuryOprationType.ToTheFund:

                        #region جدید -> در تسویه امانی-تسویه وامی اگر کد حساب در تنظیمات باشد در بدهکار و الا بدهکار پیکربندی
                        DataTableBase dts = new FinAccCodesBFL().GetByCriteria(
                         Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, (treasuryConfigDT.Rows[0]["FinAccCompleteCodeDebit"].ToString() + "-" + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-')[gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-').Length - 1].ToString()).Trim())
                         );
                        if (dts.Rows.Count == 0)
                        {
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.FinAccCompleteCodeDebit.ColumnName].ToString();
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName];
                        }
                        else
                        {
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dts.Rows[0][FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dts.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName];
                        }
                        break;
                    #endregion
                    // ProcessPass builds its debit candidate from the configured debit code and
                    // the last segment of the treasury account's bank code. For example, a
                    // configured code 1300 and a bank code 1100-02-04 give 1300-04.
                    case GeneralEnum.TreasuryOprationType.ProcessPass:

                        #region جدید -> در تسویه گردشی اگر حساب مربوطه در تنظیمات پیکربندی موجود باشد برا درج در حساب بدهکار پیکربندی
                        DataTableBase dt4 = new FinAccCodesBFL().GetByCriteria(
                        Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, (treasuryConfigDT.Rows[0]["FinAccCompleteCodeDebit"].ToString() + "-" + dt.Rows[0][TreasuryAccountTableBase.FinAccCompleteCodeBank.ColumnName].ToString().Split('-')[dt.Rows[0][TreasuryAccountTableBase.FinAccCompleteCodeBank.ColumnName].ToString().Split('-').Length - 1].ToString()).Trim())
                        );
                        // The fallback here overwrites both code and id from the configuration,
                        // even though the id was already set at 209.
                        if (dt4.Rows.Count == 0)
                        {
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.FinAccCompleteCodeDebit.ColumnName].ToString();
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName];
                        }
                        else
                        {
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dt4.Rows[0][FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dt4.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName];
                        }
                        break;
                    #endregion
                    // ReturnFund mirrors its credit lookup on the debit side, using
                    // FinAccCompleteCodeDebit and the payment's account code suffix.
                    case GeneralEnum.TreasuryOprationType.ReturnFund:

                        #region جدید -> در برگشت تنخواه نصیبی در صورت بودن کد مالی در تنظیمات پیکربندی
                        DataTableBase dtrfb = new FinAccCodesBFL().GetByCriteria(
                       Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, (treasuryConfigDT.Rows[0]["FinAccCompleteCodeDebit"].ToString() + "-" + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-')[gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-').Length - 1].ToString()).Trim())
                       );
                        if (dtrfb.Rows.Count == 0)
                        {
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.FinAccCompleteCodeDebit.ColumnName].ToString();
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName];
                        }
                        else
                        {
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dtrfb.Rows[0][FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dtrfb.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName];
                        }
                        break;

                    #endregion
                    // ReturnBank and the other unhandled types below keep the default debit id
                    // from 209 and get no debit account code.
                    case GeneralEnum.TreasuryOprationType.ReturnBank:

                        break;
                    // ReturnCustomer uses the configured debit code plus the payment's account
                    // code suffix, falling back to the configured debit account.
                    case GeneralEnum.TreasuryOprationType.ReturnCustomer:

                        #region جدید -> در برگشت به مشتری اگر حساب بدهکار باشد پیکربندی
                        DataTableBase dt5 = new FinAccCodesBFL().GetByCriteria(
                    Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, (treasuryConfigDT.Rows[0]["FinAccCompleteCodeDebit"].ToString() + "-" + gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-')[gridPayment.GetRow().Cells[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName].Value.ToString().Split('-').Length - 1].ToString()).Trim())
                    );
                        if (dt5.Rows.Count == 0)
                        {
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.FinAccCompleteCodeDebit.ColumnName].ToString();
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = treasuryConfigDT.Rows[0][TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName];
                        }
                        else
                        {
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dt5.Rows[0][FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                            newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dt5.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName];
                        }
                        break;
                    #endregion
                    case GeneralEnum.TreasuryOprationType.CashPayment:

                        break;
                    case GeneralEnum.TreasuryOprationType.DocPayment:

                        break;
                    case GeneralEnum.TreasuryOprationType.DocPaymentReturn:

                        break;
                    // FinishPass debits the assigned treasury account's bank account directly,
                    // without a derived lookup.
                    case GeneralEnum.TreasuryOprationType.FinishPass:
                        newDocsDR2[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = dt.Rows[0][TreasuryAccountTableBase.FinAccCompleteCodeBank.ColumnName].ToString();
                        newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = dt.Rows[0][TreasuryAccountTableBase.FinAccIdBank.ColumnName];
                        break;
                    case GeneralEnum.TreasuryOprationType.MinesAccount:

                        break;
                    case GeneralEnum.TreasuryOprationType.ReturnDocPaymentToCustomer:

                        break;
                }

                // Unlike the credit line check, this reads Rows[0] directly. The debit account id
                // is therefore expected to match a row in the account codes table.
                check = new FinAccCodesBFL().GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccID.ColumnName, newDocsDR2[TreasuryTempDocItemsTableBase.FinAccId.ColumnName])).Rows[0][FinAccCodesTableBase.FinAccHaveDocument.ColumnName];
                isAttach = false;
                if (check != DBNull.Value && check != null)
                {
                    if (Convert.ToBoolean(check)) isAttach = true;
                }
                // As on the credit line, accounts flagged as needing a document take the payment's
                // document number and date.
                if (isAttach)
                {
                    newDocsDR2[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfNo.ColumnName] = gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocNo.ColumnName].Value;
                    newDocsDR2[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfDate.ColumnName] = gridPayment.GetRow().Cells[TreasuryPaymentTableBase.DocDate.ColumnName].Value;
                }
                // The debit row is added before the credit row, so it appears first among the new
                // lines in gridDocs.
                docsDT.Rows.Add(newDocsDR2);
                docsDT.Rows.Add(newDocsDR);
                // Rebinding the grid to the same table makes both new lines visible. They remain
                // uncommitted changes tracked by gridBindManagerDocs until that binding is saved
                // or rejected elsewhere.
                gridDocs.SetDataSource(docsDT);
            }
        }
    }
}

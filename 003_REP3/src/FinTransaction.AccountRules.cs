/*
 * Applies per-account rules to the rows grid of the transaction form. Each grid row caches its
 * account record in the FinAccCodeInfo cell and its center's name in FinAccCenterInfo. The
 * SetEditableCols overloads fill these caches and make the document, quantity and currency columns
 * selectable or not from the account's flags; two of them also clear values the account does not
 * allow. The range checks read the same cached record to test a row's amounts against the
 * account's per-row minimum and maximum and its debit and credit limits. The insert and delete
 * helpers change rows only outside read-only mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MGS.Infra.Tiers;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Utils;
using MGS.Data;
using Janus.Windows.GridEX;
using MGS.Infra.Common.Utils;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using MGS.Infra.UI.Messages;
using Dalvonor.Treasury.Data;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;

namespace Dalvonor.Treasury.UI
{
    public partial class FinTransaction : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs with an editing-cell event. With no account, the document, quantity and currency
        /// columns are made unselectable. With an account, its flags decide which columns are
        /// selectable, and setting e.Cancel stops the edit of a column the account does not allow.
        /// Unlike the other overloads, it never clears cell values.
        /// </summary>
        private void SetEditableCols(DataRow accCode, Janus.Windows.GridEX.EditingCellEventArgs e)
        {
            // Without an account record, every optional column is locked.
            if (accCode == null)
            {
                if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocNo")).Selectable = false;
                if (gridRows.Columns.ThisKeyPosition("DocDate") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocDate")).Selectable = false;
                if (gridRows.Columns.ThisKeyPosition("DocQty") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocQty")).Selectable = false;
                if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyPrice")).Selectable = false;
                if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyID")).Selectable = false;

            }
            else
            {
                // A null document flag counts as false here, so the document columns are locked
                // unless the flag is true.
                if (accCode[FinAccCodesTableBase.FinAccHaveDocument.ColumnName] != DBNull.Value
                    && Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveDocument.ColumnName]))
                {
                    if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocNo")).Selectable = true;
                    if (gridRows.Columns.ThisKeyPosition("DocDate") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocDate")).Selectable = true;
                }
                else
                {
                    if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocNo")).Selectable = false;
                    if (gridRows.Columns.ThisKeyPosition("DocDate") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocDate")).Selectable = false;
                   
                    if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                        if (gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocNo")) == e.Column
                            || gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocDate")) == e.Column)
                        {
                            // Returning at the first cancelled column means the center, quantity
                            // and currency flags are not applied in this call.
                            e.Cancel = true;
                            return;
                        }
                }

                // A null or true center flag changes nothing. A false one only blocks an edit of
                // AccCenter; the column's selectability is left as it was.
                if (accCode[FinAccCodesTableBase.FinAccHaveCenter.ColumnName] != DBNull.Value)
                {
                    if (Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveCenter.ColumnName]))
                    {
                    }
                    else
                    {
                        if (gridRows.Columns.ThisKeyPosition("AccCenter") >= 0)
                            if (gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("AccCenter")) == e.Column)
                            {
                                e.Cancel = true;
                                return;
                            }
                    }
                }
                // A null quantity flag leaves DocQty as it was.
                if (accCode[FinAccCodesTableBase.FinAccHaveQty.ColumnName] != DBNull.Value)
                {
                    if (Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveQty.ColumnName]))
                    {
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocQty")).Selectable = true;
                    }
                    else
                    {
                        if (gridRows.Columns.ThisKeyPosition("DocQty") >= 0)
                        {
                            gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocQty")).Selectable = false;
                            if (gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocQty")) == e.Column)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                // A null currency flag leaves both currency columns as they were. A false one
                // locks both and cancels an edit of either.
                if (accCode[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName] != DBNull.Value)
                {
                    if (Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName]))
                    {
                        if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                            gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyPrice")).Selectable = true;
                        if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
                            gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyID")).Selectable = true;
                    }
                    else
                    {
                        if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                            gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyPrice")).Selectable = false;
                        if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
                        {
                            gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyID")).Selectable = false;
                            if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                                if (gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyPrice")) == e.Column
                                    || gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyID")) == e.Column)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                        }
                    }
                }
                GridEXRow  gRow = gridRows.GetRow(gridRows.Row);
            }
        }

        /// <summary>
        /// Works on the grid's current row and does nothing when there is none (Row below zero). It
        /// fills the account cache from FinAccID when the cache is empty and caches the center
        /// name. It then sets column selectability from the account's flags and clears the cells of
        /// features the account lacks.
        /// </summary>
        private void SetEditableCols()
        {

            if (gridRows.Row < 0) return;
            FinAccCodesBFL accCodesBFL = new FinAccCodesBFL();
            DataRow accCode = null;
            GridEXRow gRow = gridRows.GetRow(gridRows.Row);
            // The account is fetched only when the cache cell is empty, so later calls on the same
            // row reuse it without a query.
            if (gRow.Cells["FinAccCodeInfo"].Value == null || gRow.Cells["FinAccCodeInfo"].Value == DBNull.Value)
            {
                if (gRow.Cells["FinAccID"].Value != null && gRow.Cells["FinAccID"].Value != DBNull.Value)
                {
                    MGS.Data.Identity accCodeID = new MGS.Data.Identity(FinAccCodesTableBase.FinAccID);
                    accCodeID.Columns[0].Value = gRow.Cells["FinAccID"].Value;
                    accCode = (DataRow)accCodesBFL.GetByID(accCodeID);
                    if (accCode != null)
                    {
                        // When no account is found for the ID, the cache stays empty and the row
                        // is treated below as having no account.
                        gRow.Cells["FinAccCodeInfo"].Value = accCode;
                    }
                }
            }
            // A cached record is used whether it was just fetched or stored by an earlier call.
            if (gRow.Cells["FinAccCodeInfo"].Value != null && gRow.Cells["FinAccCodeInfo"].Value != DBNull.Value)
            {
                accCode = (System.Data.DataRow)gRow.Cells["FinAccCodeInfo"].Value;
                if (gRow.Cells["AccCenter"].Value != null && gRow.Cells["AccCenter"].Value != DBNull.Value)
                {
                    // Caches the center's Persian name, not its record, and only once per row. An
                    // unknown center leaves this cache empty.
                    if (gRow.Cells["FinAccCenterInfo"].Value == null || gRow.Cells["FinAccCenterInfo"].Value == DBNull.Value)
                    {
                        FinAccCentersBFL bizFinAccCentersBFL = new FinAccCentersBFL();
                        MGS.Data.Identity finAccID = new MGS.Data.Identity(FinAccCentersTableBase.FinAccCenterID);
                        finAccID.Columns[0].Value = gRow.Cells["AccCenter"].Value;
                        System.Data.DataRow FinAccCenter = (DataRow)bizFinAccCentersBFL.GetByID(finAccID);

                        if (FinAccCenter != null)
                            gRow.Cells["FinAccCenterInfo"].Value = FinAccCenter[FinAccCentersTableBase.FinAccCenterPersianName.ColumnName].ToString();
                    }
                }
            }
            // With no account, the optional columns are locked but their current values are kept.
            if (accCode == null)
            {
                if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocNo")).Selectable = false;
                if (gridRows.Columns.ThisKeyPosition("DocDate") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocDate")).Selectable = false;

                if (gridRows.Columns.ThisKeyPosition("DocQty") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocQty")).Selectable = false;

                if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyPrice")).Selectable = false;

                if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyID")).Selectable = false;
            }
            else
            {
                bool haveProp = false;
                // Each flag is acted on only when it is not null. A null flag leaves that column's
                // selectability and value untouched.
                if (accCode[FinAccCodesTableBase.FinAccHaveDocument.ColumnName] != DBNull.Value)
                {
                    haveProp = Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveDocument.ColumnName]);
                    if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocNo")).Selectable = haveProp;
                    if (gridRows.Columns.ThisKeyPosition("DocDate") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocDate")).Selectable = haveProp;
                    // Locking the columns alone would keep old values, so the document number and
                    // date are also cleared when the account takes no document.
                    if (haveProp==false )
                    {
                        if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                            gRow.Cells["DocNo"].Value = DBNull.Value;
                        if (gridRows.Columns.ThisKeyPosition("DocDate") >= 0)
                            gRow.Cells["DocDate"].Value = DBNull.Value;
                    }
                }
                if (accCode[FinAccCodesTableBase.FinAccHaveCenter.ColumnName] != DBNull.Value)
                {
                    haveProp = Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveCenter.ColumnName]);
                    // AccCenter's selectability is not changed here. A false center flag only
                    // clears the chosen center, and only when the column exists.
                    if (gridRows.Columns.ThisKeyPosition("AccCenter") >= 0)
                    if (haveProp == false)
                    {
                        gRow.Cells["AccCenter"].Value = DBNull.Value;
                    }
                }
                if (accCode[FinAccCodesTableBase.FinAccHaveQty.ColumnName] != DBNull.Value)
                {
                    haveProp = Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveQty.ColumnName]);
                    if (gridRows.Columns.ThisKeyPosition("DocQty") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocQty")).Selectable = haveProp;
                    if (gridRows.Columns.ThisKeyPosition("DocQty") >= 0)
                        if (haveProp == false)
                        {
                            gRow.Cells["DocQty"].Value = DBNull.Value;
                        }
                }
                if (accCode[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName] != DBNull.Value)
                {
                    haveProp = Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName]);
                    if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyPrice")).Selectable = haveProp;
                    if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyID")).Selectable = haveProp;
                    if (haveProp == false)
                    {
                        if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                            gRow.Cells["CurrencyPrice"].Value = DBNull.Value;
                        if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
                            gRow.Cells["CurrencyID"].Value = DBNull.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rules as the parameterless overload, but finds the account by the
        /// complete code passed in rather than from FinAccID, and caches no center name. When the
        /// code matches an account, its record replaces the cache. When it does not, the old cache
        /// stays in the cell, yet the columns are locked as for a row with no account.
        /// </summary>
        private void SetEditableCols(string strCompleteCode)
        {

            if (gridRows.Row < 0) return;
            FinAccCodesBFL accCodesBFL = new FinAccCodesBFL();
            DataRow accCode = null;
            GridEXRow gRow = gridRows.GetRow(gridRows.Row);

            // This lookup runs on every call, unlike the cached lookup of the parameterless
            // overload.
            accCode = accCodesBFL.GetFinAccInfoByCompleteCode(strCompleteCode);
            if (accCode != null)
            {
                gRow.Cells["FinAccCodeInfo"].Value = accCode;
            }


            if (accCode == null)
            {
                if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocNo")).Selectable = false;
                if (gridRows.Columns.ThisKeyPosition("DocDate") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocDate")).Selectable = false;

                if (gridRows.Columns.ThisKeyPosition("DocQty") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocQty")).Selectable = false;

                if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyPrice")).Selectable = false;

                if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
                    gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyID")).Selectable = false;
            }
            else
            {
                bool haveProp = false;
                if (accCode[FinAccCodesTableBase.FinAccHaveDocument.ColumnName] != DBNull.Value)
                {
                    haveProp = Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveDocument.ColumnName]);
                    if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocNo")).Selectable = haveProp;
                    if (gridRows.Columns.ThisKeyPosition("DocDate") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocDate")).Selectable = haveProp;
                    if (haveProp == false)
                    {
                        if (gridRows.Columns.ThisKeyPosition("DocNo") >= 0)
                            gRow.Cells["DocNo"].Value = DBNull.Value;
                        if (gridRows.Columns.ThisKeyPosition("DocDate") >= 0)
                            gRow.Cells["DocDate"].Value = DBNull.Value;
                    }
                }
                if (accCode[FinAccCodesTableBase.FinAccHaveCenter.ColumnName] != DBNull.Value)
                {
                    haveProp = Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveCenter.ColumnName]);
                    if (haveProp == false)
                    {
                        // Here the center cell is cleared without first checking that an AccCenter
                        // column exists.
                        gRow.Cells["AccCenter"].Value = DBNull.Value;
                    }
                }
                if (accCode[FinAccCodesTableBase.FinAccHaveQty.ColumnName] != DBNull.Value)
                {
                    haveProp = Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveQty.ColumnName]);
                    if (gridRows.Columns.ThisKeyPosition("DocQty") >= 0)
                    {
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("DocQty")).Selectable = haveProp;
                        if (haveProp == false)
                        {
                            gRow.Cells["DocQty"].Value = DBNull.Value;
                        }
                    }
                }
                if (accCode[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName] != DBNull.Value)
                {
                    haveProp = Convert.ToBoolean(accCode[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName]);
                    if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyPrice")).Selectable = haveProp;
                    if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
                        gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("CurrencyID")).Selectable = haveProp;
                    if (haveProp == false)
                    {
                        if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0)
                        {
                            gRow.Cells["CurrencyPrice"].Value = DBNull.Value;
                        }
                        if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
                        {
                            gRow.Cells["CurrencyID"].Value = DBNull.Value;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Builds the info text from the cached account's complete description and then, on a new
        /// line, the cached center name. Either part is skipped when its cache is empty, so a row
        /// with only a center shows text that starts with a line break.
        /// </summary>
        private void UpdateMoreInfoBox(GridEXRow gRow)
        {
            txtShowMoreInfo.Text = "";
            if (gRow.Cells["FinAccCodeInfo"].Value != null && gRow.Cells["FinAccCodeInfo"].Value != DBNull.Value)
            {
                txtShowMoreInfo.Text += ((System.Data.DataRow)gRow.Cells["FinAccCodeInfo"].Value)[FinAccCodesTableBase.FinAccCompleteDesc.ColumnName].ToString();
            }
            if (gRow.Cells["FinAccCenterInfo"].Value != null && gRow.Cells["FinAccCenterInfo"].Value != DBNull.Value)
            {
                txtShowMoreInfo.Text += System.Environment.NewLine + gRow.Cells["FinAccCenterInfo"].Value.ToString() ;
            }
        }

        /// <summary>
        /// Returns false only when the account has a positive per-row maximum and the row's credit
        /// plus debit is above it. Rows without a cached account, or with a maximum of zero or
        /// null, pass. With a maximum of 500, a credit of 0 and a debit of 600, the sum 600 is
        /// above 500 and the check fails. The sum covers only this row's two amount cells.
        /// </summary>
        private bool IsMaxRowValValid(GridEXRow gr)
        {
            if (gr.Cells["FinAccCodeInfo"].Value != null && gr.Cells["FinAccCodeInfo"].Value != DBNull.Value)
            {
                DataRow FinAccInfo;
                float SumCreditPriceBeforeThisRow = 0;
                FinAccInfo = (DataRow)gr.Cells["FinAccCodeInfo"].Value;
                if (FinAccInfo[FinAccCodesTableBase.FinAccMaxValRow.ColumnName] != DBNull.Value
                    && Convert.ToSingle(FinAccInfo[FinAccCodesTableBase.FinAccMaxValRow.ColumnName]) > 0)
                {
                    // A null amount is skipped, so an empty cell counts as zero.
                    if (gr.Cells["TreasuryTempDocItemCreditPrice"] != null && gr.Cells["TreasuryTempDocItemCreditPrice"].Value != DBNull.Value)
                        SumCreditPriceBeforeThisRow += Convert.ToSingle(gr.Cells["TreasuryTempDocItemCreditPrice"].Value);
                    if (gr.Cells["TreasuryTempDocItemDebitPrice"] != null && gr.Cells["TreasuryTempDocItemDebitPrice"].Value != DBNull.Value)
                        SumCreditPriceBeforeThisRow += Convert.ToSingle(gr.Cells["TreasuryTempDocItemDebitPrice"].Value);
                    if (Convert.ToSingle(FinAccInfo[FinAccCodesTableBase.FinAccMaxValRow.ColumnName]) < SumCreditPriceBeforeThisRow)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors the maximum check and fails only when a positive per-row minimum is greater than
        /// the row's credit plus debit. With a minimum of 100 and a debit of 40 the row fails. A
        /// minimum of zero or null lets any amount pass.
        /// </summary>
        private bool IsMinRowValValid(GridEXRow gr)
        {
            if (gr.Cells["FinAccCodeInfo"].Value != null && gr.Cells["FinAccCodeInfo"].Value != DBNull.Value)
            {
                DataRow FinAccInfo;
                float SumCreditPriceBeforeThisRow = 0;
                FinAccInfo = (DataRow)gr.Cells["FinAccCodeInfo"].Value;
                if (FinAccInfo[FinAccCodesTableBase.FinAccMinValRow.ColumnName] != DBNull.Value
                    && Convert.ToSingle(FinAccInfo[FinAccCodesTableBase.FinAccMinValRow.ColumnName]) > 0)
                {
                    if (gr.Cells["TreasuryTempDocItemCreditPrice"] != null && gr.Cells["TreasuryTempDocItemCreditPrice"].Value != DBNull.Value)
                        SumCreditPriceBeforeThisRow += Convert.ToSingle(gr.Cells["TreasuryTempDocItemCreditPrice"].Value);
                    if (gr.Cells["TreasuryTempDocItemDebitPrice"] != null && gr.Cells["TreasuryTempDocItemDebitPrice"].Value != DBNull.Value)
                        SumCreditPriceBeforeThisRow += Convert.ToSingle(gr.Cells["TreasuryTempDocItemDebitPrice"].Value);
                    if (Convert.ToSingle(FinAccInfo[FinAccCodesTableBase.FinAccMinValRow.ColumnName]) > SumCreditPriceBeforeThisRow)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds the SumDebitPriceBeforeThisRow value returned by GetTransRowMoreInfo to this row's
        /// debit and compares the total with the account's debit limit. A limit of 1000, a returned
        /// sum of 800 and a row debit of 300 give 1100, so the check fails. The row passes when the
        /// limit is zero or null, the result is empty, or the returned sum or the row debit is
        /// null.
        /// </summary>
        private bool IsDebitLimitValValid(GridEXRow gr)
        {
            if (gr.Cells["FinAccCodeInfo"].Value != null && gr.Cells["FinAccCodeInfo"].Value != DBNull.Value)
            {
                FinTransactionRowBFL finTransactionRowBFL = new FinTransactionRowBFL();
                DataRow FinAccInfo;
                FinAccInfo = (DataRow)gr.Cells["FinAccCodeInfo"].Value;

                if (FinAccInfo[FinAccCodesTableBase.FinAccDebitLimit.ColumnName] != DBNull.Value
                    && Convert.ToSingle(FinAccInfo[FinAccCodesTableBase.FinAccDebitLimit.ColumnName]) > 0)
                {
                    // The query takes the number parsed from txtTransactionNo, the current grid
                    // row's position plus one, the account's complete code and the current period.
                    // A non-numeric transaction number makes Convert.ToInt64 throw.
                    DataTable dtSumBeforeThisRow = finTransactionRowBFL.GetTransRowMoreInfo(
                        Convert.ToInt64(txtTransactionNo.Text),
                        gridRows.GetRow().Position + 1,
                        FinAccInfo[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString(),
                        App.finAccSysInfo.CurrentFinPeriodID
                        );
                    if (dtSumBeforeThisRow.Rows.Count > 0
                        && dtSumBeforeThisRow.Rows[0]["SumDebitPriceBeforeThisRow"] != DBNull.Value
                        && gr.Cells["TreasuryTempDocItemDebitPrice"] != null
                        && gr.Cells["TreasuryTempDocItemDebitPrice"].Value != DBNull.Value)
                    {
                        if (Convert.ToSingle(dtSumBeforeThisRow.Rows[0]["SumDebitPriceBeforeThisRow"])
                            + Convert.ToSingle(gr.Cells["TreasuryTempDocItemDebitPrice"].Value) > Convert.ToSingle(FinAccInfo[FinAccCodesTableBase.FinAccDebitLimit.ColumnName]))
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the same test as the debit limit, using SumCreditPriceBeforeThisRow and this row's
        /// credit against the credit limit. A limit of 2000, a returned 1500 and a row credit of
        /// 600 give 2100, so the check fails.
        /// </summary>
        private bool IsCreditLimitValValid(GridEXRow gr)
        {
            if (gr.Cells["FinAccCodeInfo"].Value != null && gr.Cells["FinAccCodeInfo"].Value != DBNull.Value)
            {
                FinTransactionRowBFL finTransactionRowBFL = new FinTransactionRowBFL();
                DataRow FinAccInfo;
                FinAccInfo = (DataRow)gr.Cells["FinAccCodeInfo"].Value;

                if (FinAccInfo[FinAccCodesTableBase.FinAccCreditLimit.ColumnName] != DBNull.Value
                    && Convert.ToSingle(FinAccInfo[FinAccCodesTableBase.FinAccCreditLimit.ColumnName]) > 0)
                {
                    DataTable dtSumBeforeThisRow = finTransactionRowBFL.GetTransRowMoreInfo(
                        Convert.ToInt64(txtTransactionNo.Text),
                        gridRows.GetRow().Position + 1,
                        FinAccInfo[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString(),
                        App.finAccSysInfo.CurrentFinPeriodID
                        );
                    if (dtSumBeforeThisRow.Rows.Count > 0
                        && dtSumBeforeThisRow.Rows[0]["SumCreditPriceBeforeThisRow"] != DBNull.Value
                        && gr.Cells["TreasuryTempDocItemCreditPrice"] != null
                        && gr.Cells["TreasuryTempDocItemCreditPrice"].Value != DBNull.Value)
                    {
                        if (Convert.ToSingle(dtSumBeforeThisRow.Rows[0]["SumCreditPriceBeforeThisRow"])
                            + Convert.ToSingle(gr.Cells["TreasuryTempDocItemCreditPrice"].Value) > Convert.ToSingle(FinAccInfo[FinAccCodesTableBase.FinAccCreditLimit.ColumnName]))
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Does nothing in read-only mode. After deleting, it recalculates the debit and credit
        /// totals so they match the remaining rows.
        /// </summary>
        private void DeleteSelectedRows()
        {
            if (BindManager.EditMode == EditModeStyle.ReadOnlyMode)
                return;
            gridRows.Delete();
            CalculateSumDebitCreditPrice();
        }

        /// <summary>
        /// Inserts an empty row at the current grid index. Its FinTransactionsDRow gets a value
        /// halfway between the GRIDROW values around the insert point. It is linked to the header
        /// through the header ID of BindManager's current record. The data source is then set again
        /// and the grid moves to the new row.
        /// </summary>
        private void InsertNewRows()
        {
            if (BindManager.EditMode == EditModeStyle.ReadOnlyMode)
                return;
            int insertPossition = gridRows.Row;
            DataTable transactionRows = gridRows.GetDataSource();
            double AfterGrid, BeforeGrid;

            // On a record row, the new value falls between the previous row and this one: GRIDROW
            // 3 and 4 give 3.5. The first row, with GRIDROW 1, uses 0 as its lower bound and gives
            // 0.5.
            if (gridRows.GetRow(gridRows.Row).RowType == RowType.Record)
            {
                AfterGrid = Convert.ToDouble(gridRows.GetRow(gridRows.Row).Cells["GRIDROW"].Value);
                if (gridRows.Row >= 1)
                    BeforeGrid = Convert.ToDouble(gridRows.GetRow(gridRows.Row - 1).Cells["GRIDROW"].Value);
                else
                    BeforeGrid = AfterGrid - 1;
            }
            else if (gridRows.Row > 0)
            {
                // On a row that is not a record, the value is the previous row's GRIDROW rounded
                // up plus one, so 3.5 gives 5. Before equals After, so the middle is also 5.
                AfterGrid = Math.Ceiling(Convert.ToDouble(gridRows.GetRow(gridRows.Row - 1).Cells["GRIDROW"].Value)) + 1;
                BeforeGrid = AfterGrid;
            }
            else
                AfterGrid = BeforeGrid = 0;

            // Keeps the lower bound at zero: a first row with GRIDROW 0.5 gives a middle of 0.25
            // instead of a value based on -0.5.
            if (BeforeGrid < 0)
                BeforeGrid = 0;
            double middleGrid = (BeforeGrid + AfterGrid) / 2;



            DataRow transactionRow = transactionRows.NewRow();
            transactionRow[FinTransactionRowTableBase.FinTransactionsDRow.ColumnName] = middleGrid;
            transactionRow[FinTransactionRowTableBase.FinTransactionsHID.ColumnName] = BindManager.CurrentRow[FinTransactionsHTableBase.FinTransactionsHID.ColumnName];
            // The new row is placed in the table at the grid's current index, and MoveTo then
            // selects it there.
            transactionRows.Rows.InsertAt(transactionRow, insertPossition);
            gridRows.SetDataSource(transactionRows);
            gridRows.MoveTo(insertPossition);
        }
    }

}

/*
 * Supports a transaction-entry form by working on its item grid (gridRows), the BindManager that
 * holds the current document header, and the date, number and title fields. Grid helpers renumber
 * rows, shift row values, compute in-between GRIDROW ordering values, run text search and cache
 * each row's account record in its FinAccCodeInfo cell. TextSearch and SetRow_Column share the
 * SearchRowPos, SearchColPos and nextrow fields, so a search resumes where the last hit was
 * recorded. The goto, move and automatic-creation paths all end in LoadTransaction or BindManager
 * calls. IsAddNewAutomatically is raised only while CreateTransactionDocAutomatically runs, and
 * AddNewTransQuastion then skips its dialogs.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using MGS.Infra;
using MGS.Data;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Utils;
using MGS.Infra.Common.Utils;
using MGS.Infra.Tiers;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Controls.Ultra.Grid;

using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;

using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
#endregion

namespace Dalvonor.Treasury.UI
{
    public partial class FinTransaction : System.Windows.Forms.Form
    {
        /// <summary>
        /// Classifies the current grid row as having a debit, a credit or both, from its two price
        /// cells.
        /// </summary>
        private void SetDebitCreditEditable()
        {
            // With no current row, such as an empty grid, there is nothing to classify.
            if (gridRows.Row < 0) return;

            bool Isdebit = true;
            bool IsCredit = true;
            bool ddEdit = true;
            bool ccEdit = true;

            // A price counts only when it is not null, not DBNull, not empty text and greater than
            // zero, so "0" or "-5" leaves Isdebit false.
            if ((gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemDebitPrice"].Value == null ||
                     gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemDebitPrice"].Value == System.DBNull.Value ||
                    gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemDebitPrice"].Value.ToString() == "")
                    || Convert.ToDouble(gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemDebitPrice"].Value) <= 0) Isdebit = false;

            if ((gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemCreditPrice"].Value == null ||
                     gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemCreditPrice"].Value == System.DBNull.Value ||
                    gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemCreditPrice"].Value.ToString() == "")
                    || Convert.ToDouble(gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemCreditPrice"].Value) <= 0) IsCredit = false;

            // Only a one-sided row changes a flag: debit 100 with credit 0 turns ccEdit off,
            // credit only turns ddEdit off, and both or neither leave both true.
            if (Isdebit && !IsCredit) ccEdit = false;
            if (!Isdebit & IsCredit) ddEdit = false;
        }

        /// <summary>
        /// Renumbers the row-number column of every live row in grid order, starting at 1, and
        /// pushes the table back to the grid.
        /// </summary>
        public void ReBuildRowIndexs(bool messageBox)
        {
            DataTable rows = gridRows.GetDataSource();
            int i = 1;
            // Deleted rows are skipped because their values cannot be written, so rows A, deleted
            // B and C become 1 and 2 with no gap.
            foreach (DataRow dr in rows.Rows)
                if (dr.RowState != DataRowState.Deleted)
                    dr[FinTransactionRowTableBase.FinTransactionsDRow.ColumnName] = i++;
            gridRows.SetDataSource(rows);

            // The confirmation message appears only when the caller asks for it, so silent
            // renumbering can run as part of other steps.
            if (messageBox)
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("عمليات مرتب سازي سند به اتمام رسيد.", "پيغام", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Makes sure the current row's FinAccCodeInfo cell holds the account record matching its
        /// FinAccID and returns whether one is available; a cached record is reused to avoid a
        /// database call.
        /// </summary>
        private bool LoadCurrentRowFinAccInfo()
        {
            bool found = false;
            if (gridRows.Row < 0) return found;
            GridEXRow CurrentRow = gridRows.GetRow(gridRows.Row);

            if (CurrentRow.Cells["FinAccCodeInfo"].Value == null || CurrentRow.Cells["FinAccCodeInfo"].Value == System.DBNull.Value)
                found = LoadCurrentRowFinAccInfoFromDB();
            else
            {
                DataRow FinAccCode = (DataRow)CurrentRow.Cells["FinAccCodeInfo"].Value;
                // The cache is stale when the user has changed the row's account since it was
                // filled, so the record is fetched again for the new FinAccID.
                if (FinAccCode["FinAccID"].ToString() != CurrentRow.Cells["FinAccID"].Value.ToString())
                    found = LoadCurrentRowFinAccInfoFromDB();
                else
                    found = true;
            }
            return found;
        }
        /// <summary>
        /// Fetches the account record by the current row's FinAccID through the business layer and
        /// stores it in the FinAccCodeInfo cell; an empty FinAccID or an unknown ID returns false
        /// and leaves the cell as it was.
        /// </summary>
        private bool LoadCurrentRowFinAccInfoFromDB()
        {
            bool found = false;
            GridEXRow CurrentRow = gridRows.GetRow(gridRows.Row);

            if (CurrentRow.Cells["FinAccID"].Value != null && CurrentRow.Cells["FinAccID"].Value != System.DBNull.Value)
            {
                FinAccCodesBFL FinAccCodesData = new FinAccCodesBFL();
                DataRow FinAccCode = null;
                Identity Identity = new Identity(FinAccCodesTableBase.FinAccID);
                Identity.Columns[0].Value = CurrentRow.Cells["FinAccID"].Value;
                FinAccCode = (DataRow)FinAccCodesData.GetByID(Identity);
                if (FinAccCode != null)
                {
                    CurrentRow.Cells["FinAccCodeInfo"].Value = FinAccCode;
                    found = true;
                }
            }
            return found;
        }
        /// <summary>
        /// Searches visible grid cells for text, comparing trimmed values either for equality
        /// (EntireSearch) or as a substring, and returns the row index of the first hit or -1. The
        /// scan starts at row StartPos and at column SearchColPos, inclusive, so after a hit a
        /// caller that wants the next one must advance the position first or it finds the same cell
        /// again.
        /// </summary>
        private int TextSearch(string textForSearch, string textForReplace, int StartPos, bool EntireSearch, FrmQuickSearch.Direct direction)
        {
            GridEXRow LookRow;
            if (direction == FrmQuickSearch.Direct.Down)
            {
                nextrow = false;
                for (int obsInx = StartPos; obsInx < gridRows.RowCount; obsInx++)
                {
                    LookRow = gridRows.GetRow(obsInx);
                    // Down-searching scans columns from SearchColPos up to the second-to-last cell
                    // of the row.
                    for (int i = SearchColPos; i < LookRow.Cells.Count - 1; i++)
                    {
                        if (EntireSearch && LookRow.Cells[i].Value != null && LookRow.Cells[i].Column.Visible && LookRow.Cells[i].Value.ToString().Trim() == textForSearch.Trim())
                        {
                            SetRow_Column(obsInx, i, false);
                            return SearchRowPos;
                        }
                        else if (!EntireSearch && LookRow.Cells[i].Value != null && LookRow.Cells[i].Column.Visible && LookRow.Cells[i].Value.ToString().Trim().IndexOf(textForSearch.Trim()) != -1)
                        {
                            SetRow_Column(obsInx, i, false);
                            return SearchRowPos;
                        }
                    }
                    // Once a row has no hit, later rows are scanned from their first column rather
                    // than from the stored column.
                    nextrow = true;
                    SearchColPos = 0;
                }
            }
            else
            {
                // Upward search walks rows from StartPos back to 0 and columns from SearchColPos
                // back to 0.
                for (int obsInx = StartPos; obsInx >= 0; obsInx--)
                {
                    LookRow = gridRows.GetRow(obsInx);
                    for (int i = SearchColPos; i >= 0; i--)
                    {
                        if (EntireSearch && LookRow.Cells[i].Value != null && LookRow.Cells[i].Column.Visible && LookRow.Cells[i].Value.ToString().Trim() == textForSearch.Trim())
                        {
                            SetRow_Column(obsInx, i, false);
                            return SearchRowPos;
                        }
                        else if (!EntireSearch && LookRow.Cells[i].Value != null && LookRow.Cells[i].Column.Visible
                            && LookRow.Cells[i].Value.ToString().Trim().IndexOf(textForSearch.Trim()) != -1)
                        {
                            SetRow_Column(obsInx, i, false);
                            return SearchRowPos;
                        }
                    }
                    nextrow = true;
                    // Each earlier row is then scanned from its last cell, which includes the
                    // final cell that the downward search leaves out.
                    SearchColPos = LookRow.Cells.Count - 1;
                }
            }
            return -1;
        }
        /// <summary>
        /// Moves the grid to the found cell, selects its text and records the position in
        /// SearchRowPos and SearchColPos, which TextSearch returns and later searches start from.
        /// </summary>
        private void SetRow_Column(int RowNo, int ColNo, bool Gonext)
        {
            gridRows.MoveTo(RowNo);
            gridRows.Col = ColNo;
            gridRows.SelectCurrentCellText();
            SearchRowPos = RowNo;
            SearchColPos = ColNo;
            nextrow = Gonext;
        }
        /// <summary>
        /// Pushes cell values one row down from StartRow to the end of the grid: rows a,b,c,d with
        /// StartRow 1 become a,b,b,c. StartRow keeps its own values and the last row's old values
        /// are dropped.
        /// </summary>
        private void ShiftRows(int StartRow)
        {
            int Count = gridRows.RowCount - 1;
            GridEXRow CurrentRow;
            GridEXRow PrevRow;
            // MoveNext works from the grid's current position, so the current row must already be
            // StartRow for each write to land on the row after the one read.
            PrevRow = gridRows.GetRow(StartRow);
            object[] PrevValues = GetRowValues(PrevRow);
            for (int row = StartRow; row < Count; row++)
            {
                gridRows.MoveNext();
                CurrentRow = gridRows.GetRow();
                // The row's values are captured before it is overwritten so they can be written
                // into the next row on the following pass.
                object[] CurrValues = GetRowValues(CurrentRow);
                // Every cell except the last one is copied.
                for (int col = 0; col < PrevRow.Cells.Count - 1; col++)
                    gridRows.SetValue(col, PrevValues[col]);
                PrevRow = CurrentRow;
                PrevValues = CurrValues;
            }
        }
        /// <summary>
        /// Copies every cell value of a grid row, including the last cell, into a new array indexed
        /// by column position.
        /// </summary>
        private static object[] GetRowValues(GridEXRow row)
        {
            object[] values = new object[row.Cells.Count];
            for (int col = 0; col < values.Length; col++)
                values[col] = row.Cells[col].Value;
            return values;
        }
        /// <summary>
        /// Looks up a transaction by number, date or reference number as chosen in the quick-search
        /// dialog and loads it; GetTransID returning -1 means no match and shows a not-found
        /// message.
        /// </summary>
        public void GotoTransactionByFrmGoto(FrmQuickSearch.FindEventArgs e)
        {
            FinTransactionsHBFL FinTransBL = new FinTransactionsHBFL();
            long TransID;
            long CurrFinPeriod = App.finAccSysInfo.CurrentFinPeriodID;
            switch (e.typemove)
            {
                case FrmQuickSearch.GotoType.BytransNo:
                    // Only empty text is rejected with a message; any other text must parse as a
                    // 64-bit integer for Convert.ToInt64.
                    if (e.TransNo != "")
                    {
                        TransID = FinTransBL.GetTransID(Convert.ToInt64(e.TransNo), CurrFinPeriod);
                        if (TransID == -1)
                        {
                            System.Windows.Forms.MessageBox.Show("سند مورد نظر يافت نشد.");
                        }
                        else
                            LoadTransaction(TransID);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("شماره سند نامعتبر است.");
                    }
                    break;
                case FrmQuickSearch.GotoType.BytransDate:
                    // DateTime(1,1,1) is DateTime.MinValue and stands for no date entered.
                    if (e.TransDate != new DateTime(1, 1, 1))
                    {
                        TransID = FinTransBL.GetTransID(e.TransDate, CurrFinPeriod, false);
                        if (TransID == -1)
                        {
                            System.Windows.Forms.MessageBox.Show("سند مورد نظر يافت نشد.");
                        }
                        else
                            LoadTransaction(TransID);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("تاريخ سند نامعتبر است.");
                    }
                    break;
                case FrmQuickSearch.GotoType.BytransReferNo:
                    if (e.TransRefNo != "")
                    {
                        // Unlike the number and date lookups, the reference-number lookup passes
                        // no financial period.
                        TransID = FinTransBL.GetTransID(Convert.ToInt64(e.TransRefNo));
                        if (TransID == -1)
                        {
                            System.Windows.Forms.MessageBox.Show("سند مورد نظر يافت نشد.");
                        }
                        else
                            LoadTransaction(TransID);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("شماره عطف نامعتبر است.");
                    }
                    break;
            }
        }
        /// <summary>
        /// Returns a GRIDROW ordering value that falls between the nearest set GRIDROW values above
        /// and below the given row; the row's own value is not used. Neighbours 3 and 4 give 3.5; a
        /// previous value of 5 with nothing below gives 6.
        /// </summary>
        private double GetGridRowVal(int row)
        {
            double PrevPos = 0;
            double NextPos = 0;
            // Out-of-range rows are clamped to the grid. On an empty grid row stays -1, the
            // previous value is 0 and the next is -1, so the result is (0 + 2) / 2 = 1.
            if (row >= gridRows.RowCount) row = gridRows.RowCount - 1;
            if (row < 0 && gridRows.RowCount > 0) row = 0;
            PrevPos = GetPrevGridRowVal(row);
            NextPos = GetNextGridRowVal(row);
            // With no later value the upper bound is taken as the previous value plus 2, which
            // puts the result one above it.
            if (NextPos == -1) NextPos = PrevPos + 2;
            return (PrevPos + NextPos) / 2;
        }

        /// <summary>
        /// Walks upward from the row above the given one and returns the first non-DBNull GRIDROW
        /// value, or 0 when none is found.
        /// </summary>
        private double GetPrevGridRowVal(int row)
        {
            row--;
            while (row >= 0)
            {
                GridEXRow gridRow = gridRows.GetRow(row);
                if (gridRow.Cells["GRIDROW"].Value != System.DBNull.Value)
                {
                    return Convert.ToDouble(gridRow.Cells["GRIDROW"].Value);
                }
                row--;
            }
            return 0;
        }

        /// <summary>
        /// Walks downward from the row below the given one and returns the first set GRIDROW value,
        /// or -1 when none is found, which GetGridRowVal reads as the end of the grid.
        /// </summary>
        private double GetNextGridRowVal(int row)
        {
            row++;
            while (row < gridRows.RowCount)
            {
                GridEXRow gridRow = gridRows.GetRow(row);
                if (gridRow.Cells["GRIDROW"].Value != System.DBNull.Value && gridRow.Cells["GRIDROW"].Value != null)
                {
                    return Convert.ToDouble(gridRow.Cells["GRIDROW"].Value);
                }
                row++;
            }
            return -1;
        }
        /// <summary>
        /// Asks the user for a new date, and optionally a position, for the current transaction,
        /// computes the target number and calls MoveTransTo, then requeries and reloads the same
        /// transaction. Returns false if either dialog is cancelled and true otherwise, even when
        /// no branch makes a move.
        /// </summary>
        private bool MoveTransToNewPlace()
        {
            // A blank number field is treated as number 0.
            transFromNo = txtTransactionNo.Text.Trim() != "" ? Convert.ToDecimal(txtTransactionNo.Text) : 0;
            long CurrFinPeriod = App.finAccSysInfo.CurrentFinPeriodID;
            int currTransID = (BindManager.CurrentRow != null) ? Convert.ToInt32(BindManager.CurrentRow[FinTransactionsHTableBase.FinTransactionsHID.ColumnName]) : 0;
            DateTime currDate = dtTransactionDate.GregorianValue;
            bool dateIsGreater = false;

            FinTransactionsHBFL FinTransactionBL = new FinTransactionsHBFL();
            FinAccTransGetDate FinGetDate = new FinAccTransGetDate();
            if (FinGetDate.ShowDialog() == DialogResult.OK)
            {
                // dateIsGreater is true when the chosen date is the same as or earlier than the
                // current date, and it picks both the target number and the flag passed to
                // MoveTransTo in the cross-date cases.
                if (currDate >= FinGetDate.dtTransSelectDate)
                    dateIsGreater = true;
                else
                    dateIsGreater = false;

                dtTransactionDate.GregorianValue = FinGetDate.dtTransSelectDate;

                // transToNo starts as the last transaction number on the chosen date, with -1
                // (none) mapped to 0.
                transToNo = FinTransactionBL.GetLastTransNoOnDate(FinGetDate.dtTransSelectDate, CurrFinPeriod);
                if (transToNo == -1) transToNo = 0;

                if (FinGetDate.IsLastTransOfDay)
                {
                    txtTransactionNo.Text = "0";
                    // On the same date the direction decides the flag: from 10 with last number 15
                    // calls MoveTransTo(id, 10, 15, date, period, false). When number and date are
                    // both unchanged no branch runs.
                    if (transFromNo > transToNo && currDate == FinGetDate.dtTransSelectDate)
                    {
                        FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo, currDate, CurrFinPeriod, true);
                        BindManager.Requery();
                        LoadTransaction(currTransID);
                    }
                    else if (transFromNo < transToNo && currDate == FinGetDate.dtTransSelectDate)
                    {
                        FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo, currDate, CurrFinPeriod, false);
                        BindManager.Requery();
                        LoadTransaction(currTransID);
                    }
                    else if ((transFromNo != transToNo || currDate != FinGetDate.dtTransSelectDate) && dateIsGreater)
                    {
                        // For an earlier or same target date the number passed is one past that
                        // day's last number, for example 16 when the last is 15.
                        FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo + 1, FinGetDate.dtTransSelectDate, CurrFinPeriod, dateIsGreater);
                        BindManager.Requery();
                        LoadTransaction(currTransID);
                    }
                    else if ((transFromNo != transToNo || currDate != FinGetDate.dtTransSelectDate) && !dateIsGreater)
                    {
                        FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo, FinGetDate.dtTransSelectDate, CurrFinPeriod, dateIsGreater);
                        BindManager.Requery();
                        LoadTransaction(currTransID);
                    }
                }
                else
                {
                    FinTransSelectPlace FinTransPlace = new FinTransSelectPlace();
                    FinTransPlace.selectedDate = FinGetDate.dtTransSelectDate;
                    if (FinTransPlace.ShowDialog() == DialogResult.OK)
                    {
                        txtTransactionNo.Text = "0";
                        // insertBeforeTransID of -1 means no transaction was chosen, and the move
                        // uses the day's last number from above.
                        if (FinTransPlace.insertBeforeTransID != -1)
                        {
                            Identity Identity = new Identity(FinTransactionsHTableBase.FinTransactionsHID);
                            Identity.Columns[0].Value = FinTransPlace.insertBeforeTransID;
                            DataRow transHeader = (DataRow)FinTransactionBL.GetByID(Identity);
                            if (transHeader != null)
                            {
                                // The target number comes from the chosen transaction: its own
                                // number when moving to an earlier or same date, or one less when
                                // moving later, so inserting before number 20 on a later date
                                // gives 19.
                                if (dateIsGreater)
                                {
                                    transToNo = Convert.ToDecimal(transHeader[FinTransactionsHTableBase.FinTransactionsNo.ColumnName].ToString());
                                    txtTransactionNo.Text = transToNo.ToString();
                                }
                                else
                                {
                                    transToNo = Convert.ToDecimal(transHeader[FinTransactionsHTableBase.FinTransactionsNo.ColumnName].ToString()) - 1;
                                    txtTransactionNo.Text = transToNo.ToString();
                                }
                                if (transFromNo > transToNo && currDate == FinGetDate.dtTransSelectDate)
                                {
                                    FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo, currDate, CurrFinPeriod, true);
                                    BindManager.Requery();
                                    LoadTransaction(currTransID);
                                }
                                else if (transFromNo < transToNo && currDate == FinGetDate.dtTransSelectDate)
                                {
                                    // Moving forward on the same day passes one less than the
                                    // target, for example from 10 before number 20 passes 19.
                                    FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo - 1, currDate, CurrFinPeriod, false);
                                    BindManager.Requery();
                                    LoadTransaction(currTransID);
                                }
                                else if (transFromNo != transToNo || currDate != FinGetDate.dtTransSelectDate)
                                {
                                    FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo, FinGetDate.dtTransSelectDate, CurrFinPeriod, dateIsGreater);
                                    BindManager.Requery();
                                    LoadTransaction(currTransID);
                                }
                            }
                        }
                        else
                        {
                            if (transFromNo > transToNo && currDate == FinGetDate.dtTransSelectDate)
                            {
                                FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo, currDate, CurrFinPeriod, true);
                                BindManager.Requery();
                                LoadTransaction(currTransID);
                            }
                            else if (transFromNo < transToNo && currDate == FinGetDate.dtTransSelectDate)
                            {
                                FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo - 1, currDate, CurrFinPeriod, false);
                                BindManager.Requery();
                                LoadTransaction(currTransID);
                            }
                            else if ((transFromNo != transToNo || currDate != FinGetDate.dtTransSelectDate) && dateIsGreater)
                            {
                                FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo + 1, FinGetDate.dtTransSelectDate, CurrFinPeriod, dateIsGreater);
                                BindManager.Requery();
                                LoadTransaction(currTransID);
                            }
                            else if ((transFromNo != transToNo || currDate != FinGetDate.dtTransSelectDate) && !dateIsGreater)
                            {
                                FinTransactionBL.MoveTransTo(currTransID, transFromNo, transToNo, FinGetDate.dtTransSelectDate, CurrFinPeriod, dateIsGreater);
                                BindManager.Requery();
                                LoadTransaction(currTransID);
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Sets the form's date and transaction number for a new document from the user's choice of
        /// date and position; returns false when either dialog is cancelled. The number "0" is used
        /// when the document goes at the end of the day or no transaction is picked.
        /// </summary>
        private bool AddNewTransQuastion()
        {
            // During automatic creation the caller has already supplied date, title and rows, so
            // no dialog is shown.
            if (IsAddNewAutomatically)
                return true;

            FinTransactionsHBFL FinTransBL = new FinTransactionsHBFL();
            FinAccTransGetDate FinTransDate = new FinAccTransGetDate();
            if (FinTransDate.ShowDialog() == DialogResult.OK)
            {
                dtTransactionDate.GregorianValue = FinTransDate.dtTransSelectDate;
                if (FinTransDate.IsLastTransOfDay)
                {
                    txtTransactionNo.Text = "0";
                }
                else
                {
                    FinTransSelectPlace FinTransPlace = new FinTransSelectPlace();
                    FinTransPlace.selectedDate = FinTransDate.dtTransSelectDate;
                    if (FinTransPlace.ShowDialog() == DialogResult.OK)
                    {
                        txtTransactionNo.Text = "0";
                        if (FinTransPlace.insertBeforeTransID != -1)
                        {
                            Identity Identity = new Identity(FinTransactionsHTableBase.FinTransactionsHID);
                            Identity.Columns[0].Value = FinTransPlace.insertBeforeTransID;
                            DataRow transHeader = (DataRow)FinTransBL.GetByID(Identity);

                            if (transHeader != null)
                            {
                                // Inserting before a chosen transaction puts that transaction's
                                // number in the number field.
                                txtTransactionNo.Text =transHeader[FinTransactionsHTableBase.FinTransactionsNo.ColumnName] .ToString();
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Positions BindManager on the document with the given ID and recalculates the debit and
        /// credit totals for the loaded rows.
        /// </summary>
        public void LoadTransaction(long TransID)
        {
            Identity Identity = new Identity(TreasuryTempDocsTableBase.TreasuryTempDocID);
            Identity.Columns[0].Value = Convert.ToInt64(TransID);
            BindManager.MoveByID(Identity);
            CalculateSumDebitCreditPrice();
        }

        /// <summary>
        /// Finds the grid row whose item ID matches, moves to it and focuses the grid; if no row
        /// matches nothing changes.
        /// </summary>
        public void SelectThisTransRow(long TransRowID)
        {
            for (int row = 0; row < gridRows.RowCount; row++)
            {
                GridEXRow thisRow = gridRows.GetRow(row);
                long thisRowID = Convert.ToInt64(thisRow.Cells[TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName].Value);
                if (thisRowID == TransRowID)
                {
                    gridRows.MoveTo(row);
                    this.gridRows.Focus();
                    break;
                }
            }
        }

        /// <summary>
        /// Starts a new document and fills its date, title and rows from the caller.
        /// IsAddNewAutomatically stays true across AddNew and the filling steps so
        /// AddNewTransQuastion returns true without prompting during them.
        /// </summary>
        private void CreateTransactionDocAutomatically(DateTime date, string transactionTitle, int transactionType, System.Data.DataTable dt)
        {
            IsAddNewAutomatically = true;

            BindManager.AddNew();
            dtTransactionDate.GregorianValue = date;
            txtTransactionTitle.Text = transactionTitle;
            txtTransactionNo.Text = "0";
            // The caller's table becomes the grid's data source, and the totals are recalculated
            // from it.
            gridRows.SetDataSource(dt);
            CalculateSumDebitCreditPrice();

            IsAddNewAutomatically = false;
        }

        /// <summary>
        /// Opens the form with a ready-made document, but only when the date lies in the current
        /// financial period; otherwise it shows a message and disposes the form without showing it.
        /// </summary>
        public void Show(DateTime date, string transactionTitle, int transactionType, System.Data.DataTable dt)
        {
            if (!FinPeriodHelper.IsDateValidInCurrentPeriod(date))
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("تاريخ وارد شده در محدوده دوره مالي نميباشد.");
                this.Dispose();
            }
            else
            {
                // The form is shown first and only then filled by the automatic-creation step.
                this.Show();
                CreateTransactionDocAutomatically(date, transactionTitle, transactionType, dt);
            }
        }

        private void ctMenu_Popup(object sender, System.EventArgs e)
        {
            // In New or Edit mode every item is enabled except Paste, which depends on the
            // clipboard; in browse mode only Copy and SelectAll stay enabled.
            if (BindManager.EditMode == EditModeStyle.New || BindManager.EditMode == EditModeStyle.Edit)
            {
                //گزینه های در حال ویرایش بودن سند
                if (IsValidClipboardData())
                {
                    SetMenuItemEnable(true, true, true, true, true, true, true);
                }
                else
                {
                    SetMenuItemEnable(true, true, false, true, true, true, true);
                }
            }
            else
            {
                //در زمان در حال مرور بودن سند فقط این گزینه ها فعال می شوند
                SetMenuItemEnable(false, true, false, false, false, true, false);
            }
        }
        /// <summary>
        /// Menu items are looked up by their name keys, and the arguments follow the order Cut,
        /// Copy, Paste, Delete, Insert, SelectAll, Sort.
        /// </summary>
        private void SetMenuItemEnable(bool Cut, bool Copy, bool Paste, bool Delete, bool Insert, bool SelectAll, bool Sort)
        {
            ctMenu.MenuItems["Cut"].Enabled = Cut;
            ctMenu.MenuItems["Copy"].Enabled = Copy;
            ctMenu.MenuItems["Paste"].Enabled = Paste;
            ctMenu.MenuItems["Delete"].Enabled = Delete;
            ctMenu.MenuItems["Insert"].Enabled = Insert;
            ctMenu.MenuItems["SelectAll"].Enabled = SelectAll;
            ctMenu.MenuItems["Sort"].Enabled = Sort;
        }
        /// <summary>
        /// Accepts the clipboard as pasteable rows only when it holds text whose first line has at
        /// least two tab-separated fields. "a\tb\r\nc\td" passes and "abc" fails; later lines are
        /// not checked.
        /// </summary>
        private bool IsValidClipboardData()
        {
            //اگر داخل کلیپ بورد لیست رکوردها نباشد چک لیست بعدی انجام نخواهد شد
            if (!Clipboard.ContainsText())
                return false;

            string ClipboardValue = Clipboard.GetText(TextDataFormat.UnicodeText);

            //چک کردن دسته بودن رکوردها
            string[] separator = { "\r\n" };
            // Lines are split on CRLF with empty lines dropped, so text using only "\n" counts as
            // a single row.
            string[] rows = ClipboardValue.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            if (rows.Length == 0)
                return false;

            //چک کردن ستون بودن فیلدها
            string[] separator2 = { "\t" };
            string[] cols = rows[0].Split(separator2, StringSplitOptions.None);
            if (cols.Length < 2)
                return false;

            return true;
        }
    }
}

/*
 * Drives the treasury program's voucher and document screens end to end, through their real forms
 * and a live database. Each test opens a screen from the main menu, types into its grids and
 * fields with the UserActions helpers, presses its buttons, and then checks both the messages the
 * screen raised and the rows it stored. The static constructor opens the main window and makes
 * sure a small chart of accounts and one cost center exist before any test runs. Each instance
 * draws a random tag that serves as the voucher title or description, so the SQL checks in Rows,
 * Ledger and the assertions see only that test's data. Document and LedgerVoucher write draft
 * documents and ledger vouchers straight to the tables, so a test can start from stored data
 * instead of typing it in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.UI;
using MGS.Data;
using MGS.Infra.Tiers;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Utils;
using Xunit;
using static Dalvonor.Treasury.Tests.Jobs.UserActions;

namespace Dalvonor.Treasury.Tests.Jobs
{
    // Jobs 13–23 (the voucher and document screens of the menu اسناد) on a chart of their own in the current period:
    // 86-01-001 and 86-01-003 plain accounts, 86-01-002 with cost center and quantity, center 861; each test names its
    // vouchers by a tag of its own.
    public class VoucherJobTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own tag. Eight hex
        /// digits of a GUID are unlikely to repeat between runs, which lets queries filter on the
        /// tag instead of emptying the tables first.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Runs once, before the first test of the class. The main window is opened first; the
        /// screens opened later appear among its MdiChildren, which ClosingVoucher relies on.
        /// </summary>
        static VoucherJobTests()
        {
            ProgramStart.MainWindow();
            // The top account 86 is inserted directly because Account needs an existing parent to
            // select from. ON CONFLICT DO NOTHING lets a rerun pass over the code that is already
            // there.
            QueryBFL.ExecuteNonQuery("INSERT INTO FinAccCodes (FinAccCode, FinAccPersianName, FinAccEssence, FinAccIsBlock) VALUES ('86', 'آزمون اسناد', 1, false) "
                + "ON CONFLICT DO NOTHING");
            // Order matters here: each Account call finds its parent by complete code, so 86-01
            // must exist before its three children. The tests later look the children up as
            // 86-01-001 and so on, so the complete code is formed from the parent's code and the
            // child's code.
            Account("01", "86", "گروه آزمون", false);
            Account("001", "86-01", "صندوق آزمون", false);
            // Only 86-01-002 takes a cost center and quantity. The first test and
            // AccountWithoutCenterRefusesOne depend on this difference between the accounts.
            Account("002", "86-01", "فروش آزمون", true);
            Account("003", "86-01", "بانک آزمون", false);
            // The center type and center 861 are inserted only when 861 is missing, so reruns add
            // no further types. The new center takes MAX(FinAccCenterTypeID), which picks up the
            // type inserted in the same batch.
            if (QueryBFL.ExecuteScalar("SELECT 1 FROM FinAccCenters WHERE FinAccCenterCode = '861'") == null)
                QueryBFL.ExecuteNonQuery("INSERT INTO FinAccCenterType (FinAccCenterTypeDesc) VALUES ('آزمون'); INSERT INTO FinAccCenters (FinAccCenterTypeID, "
                    + "FinAccCenterCode, FinAccCenterPersianName, FinAccCenterIsBlock) SELECT MAX(FinAccCenterTypeID), '861', 'مرکز آزمون', false FROM FinAccCenterType");
        }

        private static void Account(string code, string parent, string name, bool centerAndQty)
        {
            QueryBFL.ExecuteNonQuery("INSERT INTO FinAccCodes (FinAccCode, FinAccPersianName, FinAccEssence, FinAccIsBlock, FinAccParentID, FinAccHaveCenter, FinAccHaveQty, "
                + "FinAccHaveDocument, FinAccHaveCurrency) SELECT @p0, @p1, 1, false, FinAccID, @p2, @p2, false, false FROM FinAccCodes WHERE FinAccCompleteCode = @p3 "
                + "ON CONFLICT DO NOTHING", code, name, centerAndQty, parent);
        }

        /// <summary>
        /// Types a balanced two-row voucher and saves it. It then checks that re-entering unchanged
        /// values keeps view mode, that amounts typed with separators are read as numbers, and that
        /// cancel throws away a row with a bad amount. Finally it deletes the voucher, checking the
        /// bind manager's EditMode between the steps.
        /// </summary>
        [Fact]
        public void VoucherTypedInFinTransactionIsSavedEditedAndDeleted()
        {
            Form form = NewVoucher(tag);
            UltraGrid grid = Field<UltraGrid>(form, "gridRows");
            // The first row's account code is left with Tab: the code is written and the description's cell is next.
            int debit = NewRow(grid);
            Assert.True(Cell(grid, debit, "FinAccCode", "86-01-001", tab: true));
            Assert.Equal("86-01-001", grid.GetRow(debit).Cells["FinAccCode"].Value);
            Assert.Equal("FinTransactionsDDesc", grid.CurrentColumn.Key);
            Cell(grid, debit, "FinTransactionsDDesc", "نقد");
            // The 750 credit on the next row balances this 750 debit, so the save below has no
            // reason to complain. The center and quantity cells are filled only on the credit row,
            // because only 86-01-002 takes them.
            Assert.True(Cell(grid, debit, "TreasuryTempDocItemDebitPrice", "750"));
            int credit = TypeRow(grid, "86-01-002", "فروش", null, "750");
            Assert.True(Cell(grid, credit, "AccCenter", "مرکز آزمون"));
            Assert.True(Cell(grid, credit, "DocQty", "3"));
            DataBindManager vouchers = Field<DataBindManager>(form, "BindManager");
            // Before the first save the manager is still in NewRow mode; a successful SaveChanges
            // moves it to View.
            Assert.Equal(MGS.Infra.UI.EditModeStyle.NewRow, vouchers.EditMode);

            // Run hands back the messages the screen raised during the action, so an empty list
            // means the save passed without any warning.
            Assert.Empty(Run(vouchers.SaveChanges));
            Assert.Equal(MGS.Infra.UI.EditModeStyle.View, vouchers.EditMode);
            // Rows gives code:debit:credit:center for each row, in FinTransactionsDRow order. The
            // debit row has no center, so COALESCE leaves its last field empty.
            Assert.Equal("86-01-001:750:0:;86-01-002:0:750:861", Rows());
            // Cells edited to the values they hold (a text cell, an account code's editor) leave the voucher in view mode.
            Cell(grid, 0, "FinTransactionsDDesc", "نقد");
            Cell(grid, 0, "FinAccCode", "86-01-001");
            Assert.Equal(MGS.Infra.UI.EditModeStyle.View, vouchers.EditMode);
            // The 3 typed in DocQty is stored in FinTransactionsDQty. It is read from the one item
            // of this voucher where the quantity is not null.
            Assert.Equal(3m, Scalar("SELECT i.FinTransactionsDQty FROM TreasuryTempDocItems i JOIN TreasuryTempDocs d ON d.TreasuryTempDocID = i.TreasuryTempDocID "
                + "WHERE d.TreasuryTempDocDesc = @p0 AND i.FinTransactionsDQty IS NOT NULL", tag));

            // Amounts typed with their group separators are read as numbers; one entered and left as it shows leaves view mode on.
            Assert.True(Cell(grid, 0, "TreasuryTempDocItemDebitPrice", "1,200"));
            // With both amounts raised to 1200 the voucher stays balanced, so the second save also
            // returns no message and rewrites both rows.
            Assert.True(Cell(grid, 1, "TreasuryTempDocItemCreditPrice", "1,200"));
            Assert.Empty(Run(vouchers.SaveChanges));
            Assert.Equal("86-01-001:1200:0:;86-01-002:0:1200:861", Rows());
            Assert.True(Cell(grid, 0, "TreasuryTempDocItemDebitPrice", "1,200"));
            // Row 1's description was stored as فروش by TypeRow, so this is another unchanged
            // value.
            Assert.True(Cell(grid, 1, "FinTransactionsDDesc", "فروش"));
            Assert.Equal(MGS.Infra.UI.EditModeStyle.View, vouchers.EditMode);
            // "xyz" as the amount of a row started in the new-record line stays in its cell, and no other row can be chosen;
            // انصراف drops the row and leaves the voucher in view mode with its stored rows.
            Run(vouchers.Edit);
            // The UltraGrid hosts exactly one DataGridView; Single throws if there is none or more
            // than one. NewRowIndex is that grid's new-record line.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            Assert.True(Cell(grid, view.NewRowIndex, "FinTransactionsDDesc", "رد"));
            // Typing the description started a row, which pushed the new-record line down by one.
            // The started row is therefore at NewRowIndex - 1, and its amount gets the bad text.
            Cell(grid, view.NewRowIndex - 1, "TreasuryTempDocItemDebitPrice", "xyz");
            // Cell returns false because the invalid amount keeps the focus in its cell, so
            // another row's cell cannot be reached.
            Assert.False(Cell(grid, 0, "FinTransactionsDDesc", "نقد"));
            // btnCancel is found by name among all the navigator's descendants. It is clicked
            // inside Run, so any message it raises is collected, and none may appear.
            Button cancel = (Button)Field<Control>(form, "ultraNavigator").Controls.Find("btnCancel", true)[0];
            Assert.Empty(Run(() => { cancel.Focus(); cancel.PerformClick(); }));
            Assert.Equal(MGS.Infra.UI.EditModeStyle.View, vouchers.EditMode);
            // Three lines remain: the two stored rows and the new-record line. The started row is
            // gone.
            Assert.Equal(3, view.Rows.Count);

            Run(vouchers.Delete);
            // Delete removes the header, so no TreasuryTempDocs row with this tag as its
            // description remains.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TreasuryTempDocs WHERE TreasuryTempDocDesc = @p0", tag));
            Run(form.Close);
        }

        /// <summary>
        /// A voucher with a 100 debit and a 90 credit is refused and not stored. F8 on the credit
        /// then makes it balance, and the second save passes.
        /// </summary>
        [Fact]
        public void UnbalancedVoucherIsRefused()
        {
            Form form = NewVoucher(tag);
            UltraGrid grid = Field<UltraGrid>(form, "gridRows");
            TypeRow(grid, "86-01-001", "نقد", "100", null);
            int credit = TypeRow(grid, "86-01-003", "بانک", null, "90");

            // Assert.Contains with a predicate passes if any collected message contains the
            // refusal text.
            Assert.Contains(Run(Field<DataBindManager>(form, "BindManager").SaveChanges), m => m.Contains("سند تراز نيست"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TreasuryTempDocs WHERE TreasuryTempDocDesc = @p0", tag));
            // F8 on a row's amount gives the row what balances the voucher.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            // F8 acts on the current cell, so the credit cell of that row is made current first.
            view.CurrentCell = view.Rows[credit].Cells["TreasuryTempDocItemCreditPrice"];
            // OnKeyDown is protected, so it is reached by reflection on the grid itself. Invoke
            // dispatches virtually, so an override in the grid runs as it would for a real key
            // press.
            Run(() => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.F8) }));
            // Worked through: the debit total is 100 and no other row has a credit, so the credit
            // row is set to 100 in place of 90.
            Assert.Equal(100m, Convert.ToDecimal(grid.GetRow(credit).Cells["TreasuryTempDocItemCreditPrice"].Value));
            Assert.Empty(Run(Field<DataBindManager>(form, "BindManager").SaveChanges));
            Run(form.Close);
        }

        [Fact]
        public void RowWithBothDebitAndCreditIsRefused()
        {
            Form form = NewVoucher(tag);
            UltraGrid grid = Field<UltraGrid>(form, "gridRows");
            int row = TypeRow(grid, "86-01-001", "نقد", "100", null);
            TypeRow(grid, "86-01-003", "بانک", null, "100");

            // The grid refuses a credit on a row that already holds a debit, so Cell returns
            // false.
            Assert.False(Cell(grid, row, "TreasuryTempDocItemCreditPrice", "100"));
            // The grid's check is bypassed by writing both amounts into the bound DataRow as
            // floats. Debit 200 and credit 100 here, plus the other row's 100 credit, make totals
            // of 200 on each side. The voucher is therefore balanced, and only the rule against a
            // row with both amounts can refuse the save.
            DataRow both = ((DataRowView)grid.GetRow(row).DataRow).Row;
            both["TreasuryTempDocItemDebitPrice"] = 200f;
            both["TreasuryTempDocItemCreditPrice"] = 100f;
            Assert.Contains(Run(Field<DataBindManager>(form, "BindManager").SaveChanges), m => m.Contains("هم مبلغ بدهکار دارد و هم مبلغ بستانکار"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TreasuryTempDocs WHERE TreasuryTempDocDesc = @p0", tag));
            Run(form.Close);
        }

        [Fact]
        public void StandardTitleIsAddedAndPicked()
        {
            // The title starts empty, so whatever ends up in it must come from the dialog.
            Form form = NewVoucher("");
            Control title = Field<Control>(form, "txtTransactionTitle");
            // F4 on the title box opens the standard descriptions dialog. The handler passed to
            // Run works on the dialog while it is open.
            Run(() => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(title, new object[] { new KeyEventArgs(Keys.F4) }), dialog =>
            {
                DataGridView descs = (DataGridView)dialog.Controls.Find("gridDescs", true)[0];
                // The new-record line is made current and edited as a user would type into it;
                // EndEdit commits the text before btnSave is pressed.
                descs.CurrentCell = descs.Rows[descs.NewRowIndex].Cells[0];
                descs.BeginEdit(true);
                descs.EditingControl.Text = tag;
                descs.EndEdit();
                Click(dialog, "btnSave");
                // After the save, the row holding the tag is found and made current, and btnSelect
                // then copies it into the voucher title.
                descs.CurrentCell = descs.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == tag).Cells[0];
                Click(dialog, "btnSelect");
            });

            Assert.Equal(tag, title.Text);
            // The count must be exactly one, so the description was stored once, with
            // GeneralStandardType 2.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM GeneralStandardDesc WHERE GeneralStandardDescription = @p0 AND GeneralStandardType = 2", tag));
            Run(form.Close);
        }

        [Fact]
        public void VoucherDateIsTypedInTheSolarCalendarWithinThePeriod()
        {
            ProgramStart.Open("mnuFinTransaction");
            Form form = App.fintransactiondlg;
            DataBindManager vouchers = Field<DataBindManager>(form, "BindManager");
            // AddNew opens the date dialog. The first date lies outside the current period, so it
            // is refused and the dialog stays open. The next day is accepted, so it is inside the
            // period.
            List<string> messages = Run(vouchers.AddNew, dialog =>
            {
                Field<MGS.Infra.UI.Controls.DateTimePicker>(dialog, "dtDate").Value = "1404/12/29";
                Click(dialog, "btnOK");
                Field<MGS.Infra.UI.Controls.DateTimePicker>(dialog, "dtDate").Value = "1405/01/01";
                Click(dialog, "btnOK");
            });
            // Exactly one message is collected: the refusal of the first date. The accepted date
            // closes the dialog without a message.
            Assert.Equal(new[] { "تاريخ وارد شده در محدوده دوره مالي نميباشد." }, messages);
            Field<Control>(form, "txtTransactionTitle").Text = tag;
            UltraGrid grid = Field<UltraGrid>(form, "gridRows");
            TypeRow(grid, "86-01-001", "نقد", "10", null);
            TypeRow(grid, "86-01-003", "بانک", null, "10");

            Assert.Empty(Run(vouchers.SaveChanges));
            // The solar date typed in the dialog is stored in TreasuryTempDocDate as a Gregorian
            // DateTime, and the form shows it back as the solar string.
            Assert.Equal(new DateTime(2026, 3, 21), Scalar("SELECT TreasuryTempDocDate FROM TreasuryTempDocs WHERE TreasuryTempDocDesc = @p0", tag));
            Assert.Equal("1405/01/01", Field<MGS.Infra.UI.Controls.DateTimePicker>(form, "dtTransactionDate").Value);
            // The saved voucher is deleted again so it does not stay in the table.
            Run(vouchers.Delete);
            Run(form.Close);
        }

        [Fact]
        public void AccountWithoutCenterRefusesOne()
        {
            Form form = NewVoucher(tag);
            UltraGrid grid = Field<UltraGrid>(form, "gridRows");
            int plain = TypeRow(grid, "86-01-001", "نقد", "100", null);
            int withCenter = TypeRow(grid, "86-01-002", "فروش", null, "100");

            // 86-01-001 has no cost center, so the grid refuses one there.
            Assert.False(Cell(grid, plain, "AccCenter", "مرکز آزمون"));
            Assert.True(Cell(grid, withCenter, "AccCenter", "مرکز آزمون"));
            ((DataRowView)grid.GetRow(plain).DataRow).Row["FinAccCenterID"] = ((DataRowView)grid.GetRow(withCenter).DataRow).Row["FinAccCenterID"];
            Assert.Contains(Run(Field<DataBindManager>(form, "BindManager").SaveChanges), m => m.Contains("مرکز پذير نيست"));
            Run(form.Close);
        }

        // Unticked, the search lists each voucher once; ticked ("نمايش جزئيات رديفهاي اسناد"), each of its rows with the row's
        // columns. Details opens the voucher chosen, with its own totals under the rows.
        [Fact]
        public void SearchFindsAVoucherAndOpensItInFinTransaction()
        {
            // Two drafts share the tag, with amounts 120 and 300, and each has a debit item on
            // 86-01-001 and a credit item on 86-01-003.
            long first = Document(tag, 120), doc = Document(tag, 300);
            Form form = ProgramStart.Open("mnuSearchTransaction");
            Field<Control>(form, "txtTransactionTitle").Text = tag;
            ListBox type = Field<ListBox>(form, "lstTransactionType"), status = Field<ListBox>(form, "lstStatus");
            // The type item whose value is 1 is selected; Document writes DocType 1.
            type.SetSelected(Enumerable.Range(0, type.Items.Count).First(i => Convert.ToInt32(((MGS.Infra.UI.Controls.ListBox.ComboItem)type.Items[i]).Value) == 1), true);
            Run(() => Click(form, "btnSearchNow"));
            Janus.Windows.GridEX.GridEX grid = Field<Janus.Windows.GridEX.GridEX>(form, "gridRows");
            // With details unticked, the search lists one line per voucher, so the two drafts give
            // two lines.
            Assert.Equal(2, grid.RowCount);
            // Ticking is done inside Run because the grid is filled again. The four lines are
            // sorted as strings, so the check does not depend on the grid's order.
            Run(() => Field<CheckBox>(form, "chkSearchResultType").Checked = true);
            Assert.Equal(new[] { "86-01-001 120 0", "86-01-001 300 0", "86-01-003 0 120", "86-01-003 0 300" }, Enumerable.Range(0, grid.RowCount)
                .Select(i => grid.GetRow(i)).Select(r => r.Cells["FinAccCode"].Value + " " + ((DataRowView)r.DataRow)["TreasuryTempDocItemDebitPrice"] + " "
                + ((DataRowView)r.DataRow)["TreasuryTempDocItemCreditPrice"]).OrderBy(r => r));

            // Each voucher's line is selected on its own before Details is pressed. FinTransaction
            // must then show that voucher and its credit total formatted with PriceValFormat, 120
            // for the first and 300 for the second.
            foreach (long voucher in new[] { first, doc })
            {
                grid.SelectedItems.Clear();
                grid.SelectedItems.Add(Enumerable.Range(0, grid.RowCount).First(i => Convert.ToInt64(grid.GetRow(i).Cells["TreasuryTempDocID"].Value) == voucher));
                Run(() => Click(form, "btnDetail"));
                Assert.Equal(voucher, Convert.ToInt64(Field<DataBindManager>(App.fintransactiondlg, "BindManager").CurrentRow["TreasuryTempDocID"]));
                Assert.Equal((voucher == first ? 120 : 300).ToString(App.finAccSysInfo.PriceValFormat), Field<Control>(App.fintransactiondlg, "lblTotalCreditPrice").Text);
            }
            // The voucher window is still open after the second Details and shows the second
            // voucher's title, the tag.
            Assert.True(App.fintransactiondlg.Visible);
            Assert.Equal(tag, Field<Control>(App.fintransactiondlg, "txtTransactionTitle").Text);
            Run(App.fintransactiondlg.Close);
            // The English title and the status are those of the voucher a document was issued as.
            QueryBFL.ExecuteNonQuery("INSERT INTO FinTransactionsH (FinTransactionsHID, FinPeriodID, FinTransactionsNo, FinTransactionsDate, FinTransactionsHReferNo, "
                + "FinTransactionsHEnglishTitle, FinTransactionsHStatus, FinTransactionType) VALUES (@p0, @p1, 0, @p2, 0, @p3, 1, 1)", (float)first,
                (double)App.finAccSysInfo.CurrentFinPeriodID, DateTime.Today, "en" + tag);
            QueryBFL.ExecuteNonQuery("UPDATE TreasuryTempDocs SET FinTempDocID = TreasuryTempDocID WHERE TreasuryTempDocID = @p0", first);
            Field<Control>(form, "txtTransactionEnglishTitle").Text = "en" + tag;
            Run(() => Click(form, "btnSearchNow"));
            // The details box is still ticked, so each voucher appears once per row; Distinct
            // reduces the lines to voucher IDs.
            Assert.Equal(new[] { first }, Enumerable.Range(0, grid.RowCount).Select(i => Convert.ToInt64(grid.GetRow(i).Cells["TreasuryTempDocID"].Value)).Distinct());
            Field<Control>(form, "txtTransactionEnglishTitle").Text = "";
            // The English title is cleared and status value 1 is selected, the status the header
            // was given, so again only the first draft must match.
            status.SetSelected(Enumerable.Range(0, status.Items.Count).First(i => Convert.ToInt32(((MGS.Infra.UI.Controls.ListBox.ComboItem)status.Items[i]).Value) == 1), true);
            Run(() => Click(form, "btnSearchNow"));
            Assert.Equal(new[] { first }, Enumerable.Range(0, grid.RowCount).Select(i => Convert.ToInt64(grid.GetRow(i).Cells["TreasuryTempDocID"].Value)).Distinct());
            // The header is deleted and the link cleared, so the first draft is a plain draft
            // again.
            QueryBFL.ExecuteNonQuery("DELETE FROM FinTransactionsH WHERE FinTransactionsHID = @p0", (float)first);
            QueryBFL.ExecuteNonQuery("UPDATE TreasuryTempDocs SET FinTempDocID = NULL WHERE TreasuryTempDocID = @p0", first);
            Run(form.Close);
        }

        [Fact]
        public void ReceivedChequeIssuesItsTreasuryDocument()
        {
            // Each setup insert runs only when its row is missing. The fund and the bank are added
            // only when their tables are empty, and both the bank account 860001 and operation
            // type 1 point at 86-01-003.
            QueryBFL.ExecuteNonQuery("INSERT INTO TreasuryFund (FundCode, FundDesc, FundStatus) SELECT '86', 'صندوق آزمون', true WHERE NOT EXISTS (SELECT 1 FROM TreasuryFund)");
            QueryBFL.ExecuteNonQuery("INSERT INTO TreasuryBank (TreasuryBankCode, TreasuryBankDesc) SELECT '86', 'بانک آزمون' WHERE NOT EXISTS (SELECT 1 FROM TreasuryBank)");
            QueryBFL.ExecuteNonQuery("INSERT INTO TreasuryAccount (TreasuryBankId, AccountNumber, FinAccIdBank, FinAccIdPayment) SELECT (SELECT MAX(TreasuryBankId) "
                + "FROM TreasuryBank), '860001', FinAccID, FinAccID FROM FinAccCodes WHERE FinAccCompleteCode = '86-01-003' AND NOT EXISTS (SELECT 1 FROM "
                + "TreasuryAccount WHERE AccountNumber = '860001')");
            QueryBFL.ExecuteNonQuery("INSERT INTO TreasuryConfig (TreasuryOprationType, TreasuryDebitFinAccId, TreasuryCreditFinAccId) SELECT 1, FinAccID, FinAccID "
                + "FROM FinAccCodes WHERE FinAccCompleteCode = '86-01-003' AND NOT EXISTS (SELECT 1 FROM TreasuryConfig WHERE TreasuryOprationType = 1)");
            Form form = ProgramStart.Open("mnuReceive");
            GridBindManager payments = Field<GridBindManager>(form, "gridBindManager");
            UltraGrid grid = Field<UltraGrid>(form, "gridPayment");
            // A cheque's number and amount typed in the payment at this row (the amount first), with the other cells.
            void Fill(int row, string number, string price)
            {
                // The Cell results are ignored here; the saves that follow show whether the
                // payment was accepted.
                Cell(grid, row, "DocPrice", price);
                Cell(grid, row, "DocTypeId", "چک");
                Cell(grid, row, "DocNo", number);
                Cell(grid, row, "DocDate", MGS.Infra.Common.Utils.DateHelper.ToShortDateString(DateTime.Today));
                Cell(grid, row, "CreateDate", MGS.Infra.Common.Utils.DateHelper.ToShortDateString(DateTime.Today));
                Cell(grid, row, "DocSubject", "دریافت");
                Cell(grid, row, "FinAccCompleteCode", "86-01-001");
                Cell(grid, row, "AssignmentAccountId", "860001");
            }
            // AddNew starts a payment, and Fill types it at the grid's current row.
            Run(payments.AddNew);
            Fill(grid.Row, tag, "4200");
            Assert.Empty(Run(payments.SaveChanges));
            // The grid moves to its last row, the payment just saved, before that payment is sent
            // to the fund.
            grid.MoveTo(grid.RowCount - 1);
            Run(() => Click(form, "btnToTheFund"));
            // btnToTheFund fills gridBindManagerDocs with a document for the payment, and saving
            // it must raise no message.
            Assert.Empty(Run(Field<DataBindManager>(form, "gridBindManagerDocs").SaveChanges));

            // The items are joined to the payment by its DocNo, the tag, and ordered by credit, so
            // the debit item with credit 0 comes first. The amounts are cast to float8 so they
            // compare as doubles.
            DataTable items = QueryBFL.ExecuteDataTable("SELECT a.FinAccCompleteCode, i.TreasuryTempDocItemDebitPrice::float8, i.TreasuryTempDocItemCreditPrice::float8, "
                + "i.TreasuryTempDocItemType, i.TreasuryTempDocItemDesc FROM TreasuryTempDocItems i JOIN TreasuryPayment p ON p.TreasuryPaymentId = i.TreasuryPaymentId JOIN FinAccCodes a "
                + "ON a.FinAccID = i.FinAccId WHERE p.DocNo = @p0 ORDER BY i.TreasuryTempDocItemCreditPrice", tag);
            Assert.Equal(2, items.Rows.Count);
            Assert.Equal(4200.0, items.Rows[0][1]);
            // The credit item is on 86-01-001, the account typed in the payment, with item type 1.
            // Its description joins the document type, the cheque number, two spaces, the date and
            // the fund's name.
            Assert.Equal(new object[] { "86-01-001", 0.0, 4200.0, 1, "چک " + tag + "  " + MGS.Infra.Common.Utils.DateHelper.ToShortDateString(DateTime.Today)
                + " صندوق آزمون" }, items.Rows[1].ItemArray);
            // A payment typed in the new-record line: its amount, refused at first, keeps the cell until it is typed again, and the
            // save stores the payment with the period that the form gives a new record.
            Run(payments.Edit);
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            Cell(grid, view.NewRowIndex, "DocPrice", "15x00");
            Assert.False(Cell(grid, 0, "DocSubject", "دریافت"));
            // The row started in the new-record line is now at NewRowIndex - 1, and Fill types
            // every cell again, including the amount 1500.
            Fill(view.NewRowIndex - 1, tag + "b", "1500");
            Assert.Empty(Run(payments.SaveChanges));
            // The stored FinPeriodId must be the current period's ID.
            Assert.Equal(App.finAccSysInfo.CurrentFinPeriodID, Convert.ToInt64(Scalar("SELECT FinPeriodId FROM TreasuryPayment WHERE DocNo = @p0", tag + "b")));
            Run(form.Close);
        }

        [Fact]
        public void TreasuryDocumentsAreIssuedIntoTheLedger()
        {
            // A draft with 500 on each side is written under the tag.
            long doc = Document(tag, 500);
            ProgramStart.Open("mnuFinTransaction");
            // The voucher window is opened on the draft now, so the later checks can see how it
            // shows the issued number.
            Run(() => App.fintransactiondlg.LoadTransaction(doc));
            Form form = ProgramStart.Open("mnuSearchDocs");
            Run(() => Click(form, "btnSearch"));
            Janus.Windows.GridEX.GridEX grid = Field<Janus.Windows.GridEX.GridEX>(form, "grdHeader");
            grid.SelectedItems.Clear();
            // Every header line with the draft's ID is selected before OK.
            for (int i = 0; i < grid.RowCount; i++)
                if (Convert.ToInt64(grid.GetRow(i).Cells["TreasuryTempDocID"].Value) == doc)
                    grid.SelectedItems.Add(i);

            Assert.Contains(Run(() => Click(form, "btnOK")), m => m.Contains("با موفقیت"));
            // Worked through: 500 debit plus 500 credit gives 1000. The ledger rows are looked up
            // under a header ID equal to the draft's ID.
            Assert.Equal(1000.0, Scalar("SELECT SUM(FinTransactionsDDebitPrice + FinTransactionsDCreditPrice)::float8 FROM FinTransactionRow WHERE FinTransactionsHID = @p0", doc));
            // A count of 0 shows that the draft has its FinTempDocID set after issuing.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TreasuryTempDocs WHERE TreasuryTempDocID = @p0 AND FinTempDocID IS NULL", doc));
            Run(form.Close);
            // The voucher window's navigator, moved away and back onto the voucher, shows the number it was issued under.
            string issuedNo = Convert.ToString(Scalar("SELECT FinTransactionsNo::bigint FROM FinTransactionsH WHERE FinTransactionsHID = @p0", doc));
            DataRow loaded = Field<DataBindManager>(App.fintransactiondlg, "BindManager").CurrentRow;
            Control navigator = Field<Control>(App.fintransactiondlg, "ultraNavigator");
            // Previous and then Next return to the same voucher. If Previous could not move,
            // because it was the first voucher, Next went one ahead, and the extra Previous brings
            // it back.
            SetupScreen.Press(navigator, "btnPrevious");
            bool moved = Field<DataBindManager>(App.fintransactiondlg, "BindManager").CurrentRow != loaded;
            SetupScreen.Press(navigator, "btnNext");
            if (!moved)
                SetupScreen.Press(navigator, "btnPrevious");
            Assert.Equal(issuedNo, Field<Control>(App.fintransactiondlg, "txtTransactionNo").Text);
            // The voucher window that was open, reached from the search's details, shows the number the voucher was issued under.
            Form search = ProgramStart.Open("mnuSearchTransaction");
            Field<Control>(search, "txtTransactionTitle").Text = tag;
            Run(() => Click(search, "btnSearchNow"));
            Run(() => Click(search, "btnDetail"));
            Assert.Equal(issuedNo, Field<Control>(App.fintransactiondlg, "txtTransactionNo").Text);
            Run(App.fintransactiondlg.Close);
            Run(search.Close);
        }

        [Fact]
        public void VouchersOfTheExternalDatabaseAreTransferredAndMarked()
        {
            // The connection string is read from the app settings. The sqlite_master query below
            // shows that a SQLite database answers on it.
            using (OdbcConnection sanad = new OdbcConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionStringToAccess"]))
            {
                sanad.Open();
                // The Sanad table is created from db/sanad.sql only when it is missing. The path
                // is resolved four levels above the test output directory.
                if (new OdbcCommand("SELECT COUNT(*) FROM sqlite_master WHERE name = 'Sanad'", sanad).ExecuteScalar().ToString() == "0")
                    new OdbcCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../db/sanad.sql")), sanad).ExecuteNonQuery();
                // Rows still at '0' are set to '1', so the two rows inserted next are the only
                // ones at '0'. The form that follows opens on the tag, which relies on this.
                new OdbcCommand("UPDATE Sanad SET ExpStatus = '1' WHERE ExpStatus = '0'", sanad).ExecuteNonQuery();
                // Two rows of 610 each, a debit on 86/01/001 and a credit on 86/01/003, given as
                // separate code parts. The second row names a cost centre that the ledger does not
                // have.
                new OdbcCommand("INSERT INTO Sanad (SanadNum, Row, SanadDate, KolCode, MoeenCode, "
                    + "TafziliCode, SanadDescription, BedehAmount, BestanAmount, \"From\", CodeItem1) VALUES ('" + tag + "', 1, '00/01/01', '86', '01', '001', '" + tag + "', 610, 0, "
                    + "'انبار', NULL), ('" + tag + "', 2, '00/01/01', '86', '01', '003', '" + tag + "', 0, 610, 'انبار', 'no centre')", sanad).ExecuteNonQuery();
            }
            Form form = ProgramStart.Open("mnuTempTransactions");
            Assert.Equal(tag, Field<Control>(form, "txtTempTransactionNo").Text);
            // A row naming a cost centre that the ledger lacks stops the transfer, and no part of the voucher stays in the ledger.
            Assert.DoesNotContain(Run(() => Click(form, "btnMoveTempTrans")), m => m.Contains("با موفقيت"));
            // The tag is also each row's description, so a count of 0 shows that no row reached
            // the ledger.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM FinTransactionRow WHERE FinTransactionsDDesc = @p0", tag));
            Run(form.Close);
            using (OdbcConnection sanad = new OdbcConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionStringToAccess"]))
            {
                sanad.Open();
                // Clearing the centre removes the only obstacle, and the form is opened again so
                // it reads the rows afresh.
                new OdbcCommand("UPDATE Sanad SET CodeItem1 = NULL WHERE SanadNum = '" + tag + "'", sanad).ExecuteNonQuery();
            }
            form = ProgramStart.Open("mnuTempTransactions");

            Assert.Contains(Run(() => Click(form, "btnMoveTempTrans")), m => m.Contains("با موفقيت"));
            // Worked through: 610 debit plus 610 credit gives 1220 under the header the transfer
            // created.
            long voucher = Convert.ToInt64(Scalar("SELECT MAX(FinTransactionsHID)::bigint FROM FinTransactionRow WHERE FinTransactionsDDesc = @p0", tag));
            Assert.Equal(1220.0, Scalar("SELECT SUM(FinTransactionsDDebitPrice + FinTransactionsDCreditPrice)::float8 FROM FinTransactionRow WHERE FinTransactionsHID = @p0", voucher));
            using (OdbcConnection sanad = new OdbcConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionStringToAccess"]))
            {
                sanad.Open();
                // The minimum ExpStatus of the two rows is '2', so both rows were marked.
                Assert.Equal("2", new OdbcCommand("SELECT MIN(ExpStatus) FROM Sanad WHERE SanadNum = '" + tag + "'", sanad).ExecuteScalar());
            }
            Run(form.Close);
            Form vouchers = ProgramStart.Open("mnuFinTransaction");
            // The loaded draft's TreasuryTempDocID equals the ledger header's ID, so the transfer
            // stored the draft under the same ID.
            App.fintransactiondlg.LoadTransaction(voucher);
            Assert.Equal(voucher, Convert.ToInt64(Field<DataBindManager>(App.fintransactiondlg, "BindManager").CurrentRow["TreasuryTempDocID"]));
            Run(App.fintransactiondlg.Close);
        }

        [Fact]
        public void ImportOfAMalformedFileReportsItsErrors()
        {
            // The export data of the current period is used only to get the exact tables and
            // columns the import expects; its rows are cleared below.
            DataSet vouchers = new FinTransactionsHBFL().GetAllTransDepandedForExport(1, 1, App.finAccSysInfo.CurrentFinPeriodID);
            DataRow row = vouchers.Tables[0].NewRow();
            row["FinTransactionsNo"] = 1;
            row["FinTransactionsDate"] = DateTime.Today;
            // 86-99 followed by three hex characters of the tag is not in the chart, so the import
            // must report the account.
            row["FinAccCompleteCode"] = "86-99-" + tag.Substring(0, 3);
            // A single row with a 70 debit and no credit cannot balance, which gives the second
            // error.
            row["FinTransactionsDDebitPrice"] = 70.0;
            row["FinTransactionsDCreditPrice"] = 0.0;
            // The row was made with NewRow before Clear, and adding it after Clear leaves it as
            // the only row.
            vouchers.Tables[0].Rows.Clear();
            vouchers.Tables[0].Rows.Add(row);
            vouchers.Tables[1].Rows.Clear();
            // The values are given in column order, for the account of the row above.
            vouchers.Tables[1].Rows.Add(0.0, row["FinAccCompleteCode"], "ناشناخته", null, 7);
            string file = Path.Combine(Path.GetTempPath(), "import-" + tag + ".xml");
            vouchers.WriteXml(file);
            DataTable errors = null;

            Form form = ProgramStart.Open("mnuImportTransaction");
            Run(() => Click(form, "btnImport"), dialog => ChooseFile(Field<FileDialog>(form, "openFileDialog1"), file));
            // btnSave starts the background worker, and Wait lets it finish. The error dialog that
            // follows is read through its _ErrorData table and then closed.
            Run(() => { Click(form, "btnSave"); Wait(Field<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker1")); },
                dialog => { errors = Field<DataTable>(dialog, "_ErrorData"); dialog.Close(); });

            string[] texts = errors.Rows.Cast<DataRow>().Select(r => r["ErrorDesc"].ToString()).ToArray();
            Assert.Contains(texts, t => t.Contains("86-99-" + tag.Substring(0, 3)));
            Assert.Contains(texts, t => t.Contains("تراز نیست"));
            Run(form.Close);
        }

        [Fact]
        public void ExportedVouchersImportBack()
        {
            // Both vouchers are dated on the period's last day. Number gives their ledger numbers,
            // which bound the export search.
            DateTime last = App.finAccSysInfo.CurrentFinPeriodEndDate;
            long first = LedgerVoucher(tag + "-1", last, 330), second = LedgerVoucher(tag + "-2", last, 440);
            string file = Path.Combine(Path.GetTempPath(), "export-" + tag + ".xml");
            Form export = ProgramStart.Open("mnuExportTransaction");
            // The licence check in the criteria window's constructor leaves it empty one time in nine (the lock stand-in refuses):
            // then it is closed and the search pressed again, as a user would.
            for (int i = 0; i < 9 && Field<Janus.Windows.GridEX.GridEX>(export, "gridRows").RowCount == 0; i++)
                Run(() => Click(export, "btnSearch"), dialog =>
                {
                    // A dialog with no controls is closed without OK. The grid then stays empty,
                    // and the loop presses Search again, up to nine times.
                    if (dialog.Controls.Count == 0)
                    {
                        dialog.Close();
                        return;
                    }
                    Field<CheckBox>(dialog, "chkDocNo").Checked = true;
                    Field<Janus.Windows.GridEX.EditControls.NumericEditBox>(dialog, "txtFromTransNo").Value = Number(first);
                    Field<Janus.Windows.GridEX.EditControls.NumericEditBox>(dialog, "txtToTransNo").Value = Number(second);
                    Click(dialog, "btnOK");
                });
            Run(() => Click(export, "btnExport"), dialog => ChooseFile(Field<FileDialog>(export, "saveFileDialog1"), file));
            Run(export.Close);
            // The ledger lines of both vouchers are captured before they are deleted, as title,
            // date, code and amounts.
            string before = Ledger();
            new FinTransactionsHBFL().DeleteTrans(Key(first));
            new FinTransactionsHBFL().DeleteTrans(Key(second));

            Form import = ProgramStart.Open("mnuImportTransaction");
            Run(() => Click(import, "btnImport"), dialog => ChooseFile(Field<FileDialog>(import, "openFileDialog1"), file));
            List<string> messages = Run(() => { Click(import, "btnSave"); Wait(Field<System.ComponentModel.BackgroundWorker>(import, "backgroundWorker1")); });

            Assert.Contains(messages, m => m.Contains("با موفقیت"));
            // The import must bring back the same titles, dates, accounts and amounts, in the same
            // row order.
            Assert.Equal(before, Ledger());
            Run(import.Close);
        }

        [Fact]
        public void SettledDocumentsLeaveTheOpenDocuments()
        {
            long voucher = LedgerVoucher(tag, DateTime.Today, 95);
            // Both rows of the voucher get the tag as their document number, plus a date, so they
            // appear among the open documents.
            QueryBFL.ExecuteNonQuery("UPDATE FinTransactionRow SET FinTransactionsDDocNo = @p1, FinTransactionsDDate = @p2 WHERE FinTransactionsHID = @p0",
                (double)voucher, tag, DateTime.Today);
            Form form = ProgramStart.Open("mnuTransDocAnalyze");
            UltraGrid grid = Field<UltraGrid>(form, "gridOpenDocs");
            // mine is a function, so each call reads the grid afresh; after the analysis it must
            // find nothing.
            Func<int[]> mine = () => Enumerable.Range(0, grid.RowCount).Where(i => grid.GetRow(i).Cells["DocNo"].Value.ToString() == tag).ToArray();
            grid.SelectedItems.Clear();
            foreach (int i in mine())
                grid.SelectedItems.Add(i);

            // Two lines must be selected, the debit and the credit of the voucher.
            Assert.Equal(2, grid.SelectedItems.Count);
            Run(() => Click(form, "btnAnalyzeSelectedDocs"));
            Assert.Empty(mine());
            // A count of 0 means every row of the voucher now has a non-empty
            // FinTransactionsDDocAnalyze.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM FinTransactionRow WHERE FinTransactionsHID = @p0 AND COALESCE(FinTransactionsDDocAnalyze, '') = ''", (double)voucher));
            Run(form.Close);
        }

        // A temporary account that takes a cost centre, with turnover on two centres, is closed per centre into the closing account.
        [Fact]
        public void TemporaryAccountsAreClosedIntoTheClosingAccount()
        {
            // The first code from 100 to 999 not yet used under 86-01 is taken, so each run closes
            // a fresh account with no earlier turnover. Substring(6) strips the 86-01- prefix for
            // Account.
            string code = "86-01-" + Scalar("SELECT min(c)::text FROM generate_series(100, 999) c WHERE '86-01-' || c NOT IN (SELECT FinAccCompleteCode FROM FinAccCodes)");
            Account(code.Substring(6), "86-01", "هزينه آزمون", true);
            // Center 862 is added with the same type as 861, only when it is missing.
            QueryBFL.ExecuteNonQuery("INSERT INTO FinAccCenters (FinAccCenterTypeID, FinAccCenterCode, FinAccCenterPersianName, FinAccCenterIsBlock) SELECT "
                + "FinAccCenterTypeID, '862', 'مرکز دوم', false FROM FinAccCenters WHERE FinAccCenterCode = '861' AND NOT EXISTS (SELECT 1 FROM FinAccCenters "
                + "WHERE FinAccCenterCode = '862')");
            // The rows are added to a ledger voucher written with amount 0. Worked through: center
            // 861 has 500 debit and 200 credit, a 300 debit balance. Center 862 has a 100 credit
            // balance. The 200 credit on 86-01-003 is on an account that is not chosen.
            QueryBFL.ExecuteNonQuery("INSERT INTO FinTransactionRow (FinTransactionsHID, FinAccID, FinAccCenterID, FinTransactionsDRow, FinTransactionsDDesc, "
                + "FinTransactionsDDebitPrice, FinTransactionsDCreditPrice) SELECT @p0, a.FinAccID, c.FinAccCenterID, 3, @p1, v.d, v.k FROM (VALUES (@p2, '861', 500, 0), "
                + "(@p2, '861', 0, 200), (@p2, '862', 0, 100), ('86-01-003', '', 0, 200)) v(acc, center, d, k) JOIN FinAccCodes a ON a.FinAccCompleteCode = v.acc "
                + "LEFT JOIN FinAccCenters c ON c.FinAccCenterCode = v.center",
                (double)LedgerVoucher(tag, DateTime.Today, 0), tag, code);
            Form form = ClosePeriod("mnuCloseTemporary", code);
            Field<Dalvonor.Treasury.UI.Controls.FinAccCodeMask>(form, "finAccCodeMask").TextWithMask = "86-01-001";
            Field<Control>(form, "txtCloseDesc").Text = "سود و زيان";

            // Worked through: each center is closed by its opposite, a 300 credit on 861 and a 100
            // debit on 862. The remaining 200 debit goes to 86-01-001, so each side totals 300.
            Assert.Equal(code + ":0:300:861;" + code + ":100:0:862;86-01-001:200:0:", ClosingVoucher(form));
        }

        [Fact]
        public void PermanentAccountsAreClosedByAClosingVoucher()
        {
            LedgerVoucher(tag, DateTime.Today, 180);
            // Choosing 86 takes in all its accounts, including those that earlier tests left with
            // balances.
            Form form = ClosePeriod("mnuClosePermanent", "86");

            string[] rows = ClosingVoucher(form).Split(';');
            // 86-01-001 is closed with a credit, so its debit field is 0; 86-01-003 is closed with
            // a non-zero debit.
            Assert.Contains(rows, r => r.StartsWith("86-01-001:0:"));
            Assert.Contains(rows, r => r.StartsWith("86-01-003:") && !r.StartsWith("86-01-003:0:"));
            // The debit and credit columns of all rows must sum to the same amount.
            Assert.Equal(rows.Sum(r => double.Parse(r.Split(':')[1])), rows.Sum(r => double.Parse(r.Split(':')[2])));
        }

        // FinClosePeriod from the menu with an account chosen (as the account list adds it), a date, title and rows' description.
        private Form ClosePeriod(string menuItem, string code)
        {
            Form form = ProgramStart.Open(menuItem);
            DataTable chosen = Field<DataTable>(form, "dtSelectedAccCode");
            chosen.Rows.Add(code, "", Scalar("SELECT FinAccID FROM FinAccCodes WHERE FinAccCompleteCode = @p0", code).ToString());
            Field<MGS.Infra.UI.Controls.DateTimePicker>(form, "dtTransDate").GregorianValue = DateTime.Today;
            Field<Control>(form, "txtTransactionTitle").Text = tag;
            Field<Control>(form, "txtRowsDesc").Text = "بستن حساب ها";
            return form;
        }

        // Presses OK of FinClosePeriod, saves the voucher it prepares in FinTransaction and gives that voucher's rows.
        private string ClosingVoucher(Form form)
        {
            Assert.Empty(Run(() => Click(form, "btnOK")));
            Form voucher = ProgramStart.MainWindow().MdiChildren.OfType<FinTransaction>().Last();
            float debit = Field<UltraGrid>(voucher, "gridRows").GetDataSource().Rows.Cast<DataRow>().Sum(r => (float)r["TreasuryTempDocItemDebitPrice"]);
            Assert.Equal(((decimal)debit).ToString(App.finAccSysInfo.PriceValFormat), Field<Control>(voucher, "lblTotalDebitPrice").Text);
            Assert.Empty(Run(Field<DataBindManager>(voucher, "BindManager").SaveChanges));
            Run(voucher.Close);
            Run(form.Close);
            return Rows();
        }

        // A ledger voucher of the current period on a date (86-01-001 debit, 86-01-003 credit), as an import writes one.
        private static long LedgerVoucher(string title, DateTime date, int amount)
        {
            FinTransactionsHBFL vouchers = new FinTransactionsHBFL();
            DataRow header = vouchers.Data.NewRow();
            header["FinPeriodID"] = App.finAccSysInfo.CurrentFinPeriodID;
            header["FinTransactionsNo"] = 0;
            header["FinTransactionsDate"] = date;
            header["FinTransactionsHTitle"] = title;
            header["FinTransactionType"] = 1;
            header["FinTransactionsHStatus"] = 0;
            Identity id = null;
            vouchers.Insert(new FreeDataRow(header), ref id);
            QueryBFL.ExecuteNonQuery("INSERT INTO FinTransactionRow (FinTransactionsHID, FinAccID, FinTransactionsDRow, FinTransactionsDDesc, FinTransactionsDDebitPrice, "
                + "FinTransactionsDCreditPrice) SELECT @p0, FinAccID, FinAccCode::real, @p1, CASE WHEN FinAccCode = '001' THEN @p2 ELSE 0 END, "
                + "CASE WHEN FinAccCode = '001' THEN 0 ELSE @p2 END FROM FinAccCodes WHERE FinAccCompleteCode IN ('86-01-001', '86-01-003')",
                Convert.ToDouble(id.Columns[0].Value), title, (float)amount);
            return Convert.ToInt64(id.Columns[0].Value);
        }

        /// <summary>
        /// Returns the FinTransactionsNo the ledger gave the header with this ID.
        /// </summary>
        private static long Number(long voucher)
        {
            return Convert.ToInt64(Scalar("SELECT FinTransactionsNo::bigint FROM FinTransactionsH WHERE FinTransactionsHID = @p0", (double)voucher));
        }

        /// <summary>
        /// Builds the key that DeleteTrans expects, with FinTransactionsHID set to the voucher's
        /// ID.
        /// </summary>
        private static Identity Key(long voucher)
        {
            Identity key = new Identity(Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionsHID);
            key.Columns[0].Value = voucher;
            return key;
        }

        // This test's ledger vouchers: title, date, and code:debit:credit of each row.
        private string Ledger()
        {
            return string.Join(";", QueryBFL.ExecuteDataTable("SELECT h.FinTransactionsHTitle || ' ' || h.FinTransactionsDate::date || ' ' || a.FinAccCompleteCode "
                + "|| ':' || r.FinTransactionsDDebitPrice || ':' || r.FinTransactionsDCreditPrice FROM FinTransactionsH h JOIN FinTransactionRow r ON "
                + "r.FinTransactionsHID = h.FinTransactionsHID JOIN FinAccCodes a ON a.FinAccID = r.FinAccID WHERE h.FinTransactionsHTitle LIKE @p0 "
                + "ORDER BY h.FinTransactionsHTitle, r.FinTransactionsDRow", tag + "%").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        // Lets a background worker of a screen finish (its completion comes through the screen's messages).
        private static void Wait(System.ComponentModel.BackgroundWorker worker)
        {
            // At most 100 waits of 50 ms, about five seconds. The messages are pumped between
            // waits so the worker's completion can reach the screen, and once more after the loop.
            for (int i = 0; i < 100 && worker.IsBusy; i++)
            {
                System.Threading.Thread.Sleep(50);
                Pump();
            }
            Pump();
        }

        // A draft treasury document of the current period (86-01-001 debit, 86-01-003 credit), as FinTransaction saves one.
        private static long Document(string title, int amount)
        {
            long doc = Convert.ToInt64(QueryBFL.ExecuteScalar("INSERT INTO TreasuryTempDocs (TreasuryTempDocNo, TreasuryTempDocDesc, TreasuryTempDocDate, FinPeriodId, DocType) "
                + "VALUES ('0', @p0, @p1, @p2, 1) RETURNING TreasuryTempDocID", title, DateTime.Today, (double)App.finAccSysInfo.CurrentFinPeriodID));
            QueryBFL.ExecuteNonQuery("INSERT INTO TreasuryTempDocItems (TreasuryTempDocID, FinAccId, TreasuryTempDocItemDesc, TreasuryTempDocItemType, "
                + "TreasuryTempDocItemDebitPrice, TreasuryTempDocItemCreditPrice, FinTransactionsDRow) SELECT @p0, FinAccID, @p1, 0, "
                + "CASE WHEN FinAccCode = '001' THEN @p2 ELSE 0 END, CASE WHEN FinAccCode = '001' THEN 0 ELSE @p2 END, FinAccCode::real FROM FinAccCodes "
                + "WHERE FinAccCompleteCode IN ('86-01-001', '86-01-003')", doc, title, (float)amount);
            return doc;
        }

        // FinTransaction from the menu with a new voucher on today's date (the date dialog answered) titled as asked.
        private static Form NewVoucher(string title)
        {
            ProgramStart.Open("mnuFinTransaction");
            Form form = App.fintransactiondlg;
            Run(Field<DataBindManager>(form, "BindManager").AddNew, dialog => Click(dialog, "btnOK"));
            Field<Control>(form, "txtTransactionTitle").Text = title;
            return form;
        }

        // Types a voucher row: its account code (through FinAccCodeMask), description and one of the amounts.
        private static int TypeRow(UltraGrid grid, string code, string desc, string debit, string credit)
        {
            int row = NewRow(grid);
            Assert.True(Cell(grid, row, "FinAccCode", code));
            Cell(grid, row, "FinTransactionsDDesc", desc);
            if (debit != null)
                Assert.True(Cell(grid, row, "TreasuryTempDocItemDebitPrice", debit));
            if (credit != null)
                Assert.True(Cell(grid, row, "TreasuryTempDocItemCreditPrice", credit));
            return row;
        }

        // The rows of this test's document: code:debit:credit:center per row, in their order.
        private string Rows()
        {
            return string.Join(";", QueryBFL.ExecuteDataTable("SELECT a.FinAccCompleteCode || ':' || i.TreasuryTempDocItemDebitPrice || ':' || i.TreasuryTempDocItemCreditPrice "
                + "|| ':' || COALESCE(c.FinAccCenterCode, '') FROM TreasuryTempDocItems i JOIN TreasuryTempDocs d ON d.TreasuryTempDocID = i.TreasuryTempDocID "
                + "JOIN FinAccCodes a ON a.FinAccID = i.FinAccId LEFT JOIN FinAccCenters c ON c.FinAccCenterID = i.FinAccCenterID WHERE d.TreasuryTempDocDesc = @p0 "
                + "ORDER BY i.FinTransactionsDRow", tag).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        private static object Scalar(string sql, params object[] args)
        {
            return QueryBFL.ExecuteScalar(sql, args);
        }
    }
}

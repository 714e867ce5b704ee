/*
 * Drives the treasury program's setup screens through their controls and checks the results with
 * SQL reads of the tables those screens write. Each test opens a screen by its menu name through
 * ProgramStart. It types into grid cells or presses navigator buttons via SetupScreen and
 * UserActions, then reads the stored row back through Scalar, keyed by a code or name built from
 * the per-instance tag. Presses that raise message boxes are wrapped in ShownMessages scopes,
 * whose Texts and All are asserted on. Tests that need GL accounts first add them on the chart
 * screen and resolve their IDs through SetupScreen.Account.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dalvonor.Treasury.UI;
using Janus.Windows.GridEX;
using MGS.Infra.Tiers;
using Xunit;

namespace Dalvonor.Treasury.Tests.Jobs
{
    // The setup lists of the "اطلاعات پايه" menu that keep their rows in a grid: categories, cost centres, banks, funds.
    public class SetupTests
    {
        /// <summary>
        /// Random.Next excludes its upper bound, so the tag is a four-digit string from 1000 to
        /// 9998. Substring(2) keeps its last two digits and Substring(1) its last three: for
        /// example, "4827" gives "27" and "827".
        /// </summary>
        private readonly string tag = new Random().Next(1000, 9999).ToString();

        // New on the list's navigator, the cells typed by column key, then Save.
        private static void AddRow(Form form, string navigator, string grid, params object[] keysAndValues)
        {
            // The same navigator bar is used both to start the row and to confirm it, so the
            // grid's current row between the two presses is the newly added one.
            Control bar = SetupScreen.Get<Control>(form, navigator);
            SetupScreen.Press(bar, "btnAddNew");
            GridEXRow row = SetupScreen.Get<GridEX>(form, grid).GetRow();
            // Arguments alternate column key and value, so an odd count fails on the last key when
            // it reads i + 1.
            for (int i = 0; i < keysAndValues.Length; i += 2)
                row.Cells[(string)keysAndValues[i]].Value = keysAndValues[i + 1];
            SetupScreen.Press(bar, "btnOk");
        }

        private static object Scalar(string sql, params object[] args)
        {
            return QueryBFL.ExecuteScalar(sql, args);
        }

        [Fact]
        public void CategoriesAreAddedEditedAndDeleted()
        {
            // The form is opened by its menu item name rather than constructed directly.
            Form form = ProgramStart.Open("mnuFinAccCategory");
            AddRow(form, "gridEditor", "gridResult", "CategoryPersianName", "طبقه " + tag, "CategoryEnglishName", "Category " + tag);
            Assert.Equal("Category " + tag, Scalar("SELECT CategoryEnglishName FROM FinAccCategory WHERE CategoryPersianName = @p0", "طبقه " + tag));

            GridEX grid = SetupScreen.Get<GridEX>(form, "gridResult");
            // The row is found by the tagged Persian name and made current, because btnEdit and
            // btnDelete act on the grid's current row.
            grid.MoveTo(grid.GetRows().First(r => Equals(r.Cells["CategoryPersianName"].Value, "طبقه " + tag)).Position);
            // Edit, OK and Delete are looked up on the form here, while the add went through the
            // navigator bar.
            SetupScreen.Press(form, "btnEdit");
            grid.GetRow().Cells["CategoryEnglishName"].Value = "Renamed " + tag;
            SetupScreen.Press(form, "btnOk");
            Assert.Equal("Renamed " + tag, Scalar("SELECT CategoryEnglishName FROM FinAccCategory WHERE CategoryPersianName = @p0", "طبقه " + tag));

            // The delete raises a message box, so it runs inside a ShownMessages scope that takes
            // it.
            using (new ShownMessages())
                SetupScreen.Press(form, "btnDelete");
            // SELECT 1 yields null when no row matches, so Null proves the row is gone.
            Assert.Null(Scalar("SELECT 1 FROM FinAccCategory WHERE CategoryPersianName = @p0", "طبقه " + tag));
            form.Close();
        }

        // A click on a row's header (scrolled into view), as the user picks the row to delete.
        private static void ClickRowHeader(GridEX grid, int row)
        {
            // Single throws unless the GridEX hosts exactly one DataGridView.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            // The mouse wheel scrolls the row into view (up while it is above the shown rows).
            for (int i = 0; i < 100; i++)
            {
                // With cutOverflow false, the rectangle has zero height when no part of the row is
                // displayed.
                Rectangle shown = view.GetRowDisplayRectangle(row, false);
                // A row only counts as shown when it also clears the horizontal scroll bar's
                // height at the bottom of the client area.
                if (shown.Height > 0 && shown.Bottom <= view.ClientSize.Height - SystemInformation.HorizontalScrollBarHeight)
                    break;
                // OnMouseWheel is protected, so it is called by reflection. A delta of 120 goes to
                // a row with zero height and -120 to one that is partly cut off. The loop gives up
                // after 100 steps without failing.
                typeof(DataGridView).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, shown.Height == 0 ? 120 : -120) });
            }
            // Column index -1 addresses the row header cell.
            Rectangle header = view.GetCellDisplayRectangle(-1, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, header.X + header.Width / 2, header.Y + header.Height / 2, 0);
            // Down must come before up for the pair to act as one left click at the header's
            // centre.
            foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { e });
        }

        [Fact]
        public void CostCentresAreKeptPerCentreType()
        {
            // INSERT ... SELECT inserts nothing if no centre type has that description. The
            // pre-made centre, coded "X" plus the tag's last two digits, is the one deleted later.
            Scalar("INSERT INTO FinAccCenters (FinAccCenterTypeID, FinAccCenterCode, FinAccCenterPersianName) SELECT FinAccCenterTypeID, @p0, @p1 "
                + "FROM FinAccCenterType WHERE FinAccCenterTypeDesc = 'پروژه'", "X" + tag.Substring(2), "حذف " + tag);
            Form form = ProgramStart.Open("mnuFinAccCenters");
            // Index 1 is expected to be the project type; the assertion after the first save
            // checks that the new centre was stored with it.
            SetupScreen.Get<ComboBox>(form, "cmbCenterType").SelectedIndex = 1;
            Control bar = SetupScreen.Get<Control>(form, "gridEditor");
            GridEX grid = SetupScreen.Get<GridEX>(form, "gridCenters");
            SetupScreen.Press(bar, "btnAddNew");
            grid.GetRow().Cells["FinAccCenterPersianName"].Value = "پروژه " + tag;
            using (ShownMessages messages = new ShownMessages())
            {
                // A one-digit code is expected to be refused, with a message naming the code
                // column.
                UserActions.Cell(grid, grid.Row, "AccCenterCode", "9");
                SetupScreen.Press(bar, "btnOk");
                Assert.Contains("«کد مرکز»", messages.All);
            }
            // The refused code is replaced by the tag's last three digits before the next save.
            UserActions.Cell(grid, grid.Row, "AccCenterCode", tag.Substring(1));
            // Enter in the row's last cell starts an empty row, which the save leaves out.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            // A key pressed in the grid; the rows the grid shows for the stored project centres, with the new-record row.
            void Key(Keys key) => typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { key });
            // The count of stored project centres plus one, for the new-record row, must equal the
            // grid's row count. This holds only if the grid lists exactly those centres and no
            // leftover blank line.
            int Shown() => Convert.ToInt32(Scalar("SELECT COUNT(*) FROM FinAccCenters c JOIN FinAccCenterType t ON t.FinAccCenterTypeID = c.FinAccCenterTypeID "
                + "WHERE t.FinAccCenterTypeDesc = 'پروژه'")) + 1;
            // The current cell is set to the last visible cell, so Enter runs off the end of the
            // row.
            view.CurrentCell = view.Rows[grid.Row].Cells.Cast<DataGridViewCell>().Last(c => c.Visible);
            Key(Keys.Enter);
            using (ShownMessages messages = new ShownMessages())
            {
                SetupScreen.Press(bar, "btnOk");
                // An empty text list shows the blank row started by Enter raised no validation
                // message.
                Assert.Empty(messages.Texts);
            }
            // The centre was stored with the type chosen in the combo, not just under any type.
            Assert.Equal("پروژه", Scalar("SELECT t.FinAccCenterTypeDesc FROM FinAccCenters c JOIN FinAccCenterType t "
                + "ON t.FinAccCenterTypeID = c.FinAccCenterTypeID WHERE c.FinAccCenterPersianName = @p0", "پروژه " + tag));
            // ویرایش, Enter from the last centre onto the next line: a centre typed there and left with Tab is saved, and the grid
            // lists the saved centres.
            SetupScreen.Press(bar, "btnEdit");
            // The last GridEX row is the last stored centre, so Enter here moves onto the
            // following line.
            view.CurrentCell = view.Rows[grid.RowCount - 1].Cells.Cast<DataGridViewCell>().Last(c => c.Visible);
            Key(Keys.Enter);
            // The row Enter lands on is kept, because Tab later moves the current row away from
            // it.
            int added = grid.Row;
            UserActions.Cell(grid, added, "AccCenterCode", "7" + tag.Substring(2));
            UserActions.Cell(grid, added, "FinAccCenterPersianName", "دوم " + tag);
            // Three Tabs leave the typed row before the save.
            for (int i = 0; i < 3; i++)
                Key(Keys.Tab);
            using (ShownMessages messages = new ShownMessages())
            {
                SetupScreen.Press(bar, "btnOk");
                Assert.Empty(messages.Texts);
            }
            Assert.NotNull(Scalar("SELECT 1 FROM FinAccCenters WHERE FinAccCenterPersianName = @p0", "دوم " + tag));
            // the saved centres and the new-record row
            Assert.Equal(Shown(), view.Rows.Count);
            // A centre typed in the next line with its code cell entered and left empty is refused; after انصراف it is gone, and
            // a save after it does not write it.
            SetupScreen.Press(bar, "btnEdit");
            view.CurrentCell = view.Rows[grid.RowCount - 1].Cells.Cast<DataGridViewCell>().Last(c => c.Visible);
            Key(Keys.Enter);
            // The code cell is entered and left empty, which the save must refuse.
            UserActions.Cell(grid, grid.Row, "AccCenterCode", "");
            UserActions.Cell(grid, grid.Row, "FinAccCenterPersianName", "انصراف " + tag);
            using (ShownMessages messages = new ShownMessages())
            {
                SetupScreen.Press(bar, "btnOk");
                Assert.NotEmpty(messages.Texts);
            }
            // The refused save wrote nothing.
            Assert.Null(Scalar("SELECT 1 FROM FinAccCenters WHERE FinAccCenterPersianName = @p0", "انصراف " + tag));
            SetupScreen.Press(bar, "btnCancel");
            // After cancel, the count is back to stored centres plus the new-record row, so the
            // refused line was dropped from the grid.
            Assert.Equal(Shown(), view.Rows.Count);
            SetupScreen.Press(bar, "btnEdit");
            SetupScreen.Press(bar, "btnOk");
            // A later edit and save with no changes still leaves it unwritten.
            Assert.Null(Scalar("SELECT 1 FROM FinAccCenters WHERE FinAccCenterPersianName = @p0", "انصراف " + tag));

            // The pre-inserted centre is selected the way a user would, by clicking its row
            // header.
            ClickRowHeader(grid, grid.GetRows().First(r => Equals(r.Cells["FinAccCenterPersianName"].Value, "حذف " + tag)).Position);
            using (new ShownMessages())
                SetupScreen.Press(form, "btnDelete");
            Assert.Null(Scalar("SELECT 1 FROM FinAccCenters WHERE FinAccCenterPersianName = @p0", "حذف " + tag));
            // Only the selected centre was deleted; the centre added in this test remains.
            Assert.NotNull(Scalar("SELECT 1 FROM FinAccCenters WHERE FinAccCenterPersianName = @p0", "پروژه " + tag));

            // After switching to the first type, the project centre must drop out of the grid's
            // list.
            SetupScreen.Get<ComboBox>(form, "cmbCenterType").SelectedIndex = 0;
            Assert.DoesNotContain(SetupScreen.Get<GridEX>(form, "gridCenters").GetRows(),
                r => Equals(r.Cells["FinAccCenterPersianName"].Value, "پروژه " + tag));
            form.Close();
        }

        [Fact]
        public void BanksAndFundsAreAdded()
        {
            Form banks = ProgramStart.Open("mnuBankInfo");
            AddRow(banks, "ultraNavigator", "gridResult", "TreasuryBankCode", "B" + tag, "TreasuryBankDesc", "بانک " + tag, "FirstCashPrice", 5000);
            // The expected value is a long because the object overload compares boxed values by
            // type as well, so the column must come back as a 64-bit integer.
            Assert.Equal(5000L, Scalar("SELECT FirstCashPrice FROM TreasuryBank WHERE TreasuryBankCode = @p0", "B" + tag));
            banks.Close();

            Form funds = ProgramStart.Open("mnuFundInfo");
            AddRow(funds, "ultraNavigator", "gridResult", "FundCode", "F" + tag, "FundDesc", "صندوق " + tag, "FirstCashPrice", 700, "CashPrice", 700,
                "FundStatus", true);
            Assert.Equal("صندوق " + tag, Scalar("SELECT FundDesc FROM TreasuryFund WHERE FundCode = @p0", "F" + tag));
            // Text that is not a number, typed as the opening balance, is refused on save: nothing is written, the rows stay.
            GridEX grid = SetupScreen.Get<GridEX>(funds, "gridResult");
            SetupScreen.Press(funds, "btnEdit");
            // The position is looked up after btnEdit, and it is also the row number quoted in the
            // expected message.
            int row = grid.GetRows().First(r => Equals(r.Cells["FundCode"].Value, "F" + tag)).Position;
            UserActions.Cell(grid, row, "FundDesc", "دوم " + tag);
            // Non-numeric text goes into the opening-balance column while the description is also
            // changed.
            UserActions.Cell(grid, row, "FirstCashPrice", "abc");
            using (ShownMessages messages = new ShownMessages())
            {
                SetupScreen.Press(funds, "btnOk");
                // The message counts rows from one, so position 3 gives row 4 in the text.
                Assert.Equal("مقدار ستون «موجودی ابتدای دوره صندوق» در ردیف " + (row + 1) + " معتبر نیست.", messages.All);
            }
            // The unchanged description shows the whole save was refused, not just the bad cell.
            Assert.Equal("صندوق " + tag, Scalar("SELECT FundDesc FROM TreasuryFund WHERE FundCode = @p0", "F" + tag));
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            // The grid still holds every fund plus the new-record row, so no row was removed by
            // the refusal.
            Assert.Equal(Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TreasuryFund")) + 1, view.Rows.Count);
            SetupScreen.Press(funds, "btnCancel");
            // انصراف drops a line typed in the new-record row, its unusable opening balance still in the cell.
            SetupScreen.Press(funds, "btnEdit");
            // Typing into the new-record row turns it into a data row and a new empty row appears
            // after it.
            UserActions.Cell(grid, view.NewRowIndex, "FundCode", "H" + tag);
            // Because of that, NewRowIndex - 1 now addresses the line just typed.
            UserActions.Cell(grid, view.NewRowIndex - 1, "FirstCashPrice", "xyz");
            using (ShownMessages messages = new ShownMessages())
            {
                SetupScreen.Press(funds, "btnCancel");
                Assert.Empty(messages.Texts);
            }
            // The bind manager is read from a private field, and View mode shows the cancel left
            // edit mode.
            Assert.Equal(MGS.Infra.UI.EditModeStyle.View, UserActions.Field<MGS.Infra.UI.Utils.GridBindManager>(funds, "gridBindManager").EditMode);
            // The typed line was dropped, so the count is back to stored funds plus one.
            Assert.Equal(Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TreasuryFund")) + 1, view.Rows.Count);
            funds.Close();
        }

        [Fact]
        public void BankWithoutNameIsRefused()
        {
            Form form = ProgramStart.Open("mnuBankInfo");
            using (ShownMessages messages = new ShownMessages())
            {
                // The row gets a code but no name, so OK must raise exactly one message.
                AddRow(form, "ultraNavigator", "gridResult", "TreasuryBankCode", "N" + tag);
                // The row number in the text is the current row plus one.
                Assert.Equal("لطفا مقدار ستون «نام بانک» را در ردیف " + (SetupScreen.Get<GridEX>(form, "gridResult").Row + 1) + " وارد کنید.",
                    messages.Texts.Single());
            }
            // Cancel leaves the refused row, and nothing with the code was written.
            SetupScreen.Press(form, "btnCancel");
            Assert.Null(Scalar("SELECT 1 FROM TreasuryBank WHERE TreasuryBankCode = @p0", "N" + tag));
            form.Close();
        }

        // In a cell of a GL account column: the code box opens, its "..." button shows the chart, the account is picked.
        private static void PickAccount(GridEX grid, string column, string completeCode)
        {
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            // The column is made current first, so BeginEdit opens that column's cell.
            grid.CurrentColumn = grid.RootTable.Columns[column];
            view.BeginEdit(true);
            // The short wait lets the editor control appear inside the grid before it is looked
            // up.
            ShownMessages.Wait(200);
            Dalvonor.Treasury.UI.Controls.FinAccCodeMask box = view.Controls.OfType<Dalvonor.Treasury.UI.Controls.FinAccCodeMask>().Single();
            // The handler is registered before the button press that opens the chart dialog;
            // registering it afterwards would miss the dialog.
            ShownMessages.WhenShown<Dalvonor.Treasury.UI.Controls.FinAccSelectAcc>(chart =>
            {
                SetupScreen.Get<FinAccCodesTree>(chart, "finAccCodesTree").SelectFinAccNode(completeCode);
                ShownMessages.Wait();
                SetupScreen.Get<Button>(chart, "btnOK").PerformClick();
            });
            SetupScreen.Press(box, "btnShowFinAccCodes");
            // UpdateData commits the picked code from the editing cell into the grid's data before
            // the next column is edited or saved.
            grid.UpdateData();
        }

        [Fact]
        public void BankAccountIsAddedWithItsGlAccountsPickedFromTheChart()
        {
            FinAccCode chart = (FinAccCode)ProgramStart.Open("mnuFinAccCode");
            string root = SetupScreen.Branch(chart);
            // Only "002" is added under the branch; "-01-001" is also picked below, so the branch
            // is expected to hold it already.
            SetupScreen.AddAccount(chart, root + "-01", "002", "پرداختنی " + root);
            chart.Close();
            // RETURNING gives the new bank's ID, which selects the bank in the combo and is
            // compared with the stored account row.
            object bank = Scalar("INSERT INTO TreasuryBank (TreasuryBankCode, TreasuryBankDesc) VALUES (@p0, @p1) RETURNING TreasuryBankId",
                "A" + tag, "بانک " + tag);

            Form form = ProgramStart.Open("mnuAccountOfBankInfo");
            SetupScreen.Get<ComboBox>(form, "cmbBankInfo").SelectedValue = bank;
            SetupScreen.Press(form, "btnAddNew");
            GridEX grid = SetupScreen.Get<GridEX>(form, "gridResult");
            grid.GetRow().Cells["TreasuryBranchCode"].Value = "1" + tag;
            grid.GetRow().Cells["AccountNumber"].Value = "0101" + tag;
            // Each GL column is filled through the chart dialog rather than by typing the code.
            PickAccount(grid, "FinAccCodeBank", root + "-01-001");
            PickAccount(grid, "FinAccCodePayment", root + "-01-002");
            SetupScreen.Press(form, "btnOk");

            // The stored IDs must match the accounts picked by complete code.
            Assert.Equal(SetupScreen.Account(root + "-01-001", "FinAccID"), Scalar("SELECT FinAccIdBank FROM TreasuryAccount WHERE AccountNumber = @p0", "0101" + tag));
            Assert.Equal(SetupScreen.Account(root + "-01-002", "FinAccID"), Scalar("SELECT FinAccIdPayment FROM TreasuryAccount WHERE AccountNumber = @p0", "0101" + tag));
            Assert.Equal(bank, Scalar("SELECT TreasuryBankId FROM TreasuryAccount WHERE AccountNumber = @p0", "0101" + tag));
            form.Close();
        }

        [Fact]
        public void TreasuryOperationIsGivenItsDebitAndCreditAccounts()
        {
            FinAccCode chart = (FinAccCode)ProgramStart.Open("mnuFinAccCode");
            string root = SetupScreen.Branch(chart);
            SetupScreen.AddAccount(chart, root + "-01", "002", "صندوق فرعی " + root);
            chart.Close();

            Form form = ProgramStart.Open("mnuConfigInfo");
            SetupScreen.Press(form, "btnAddNew");
            GridEX grid = SetupScreen.Get<GridEX>(form, "gridResult");
            // Unlike the bank account test, the GL codes here are typed straight into the cells.
            grid.GetRow().Cells["TreasuryOprationType"].Value = 2;
            grid.GetRow().Cells["FinAccCodeDebit"].Value = root + "-01-001";
            grid.GetRow().Cells["FinAccCodeCredit"].Value = root + "-01-002";
            SetupScreen.Press(form, "btnOk");

            // The expected 2 is an int, so the stored type must come back as a 32-bit integer. The
            // row is found by the two account IDs resolved from the typed codes.
            Assert.Equal(2, Scalar("SELECT TreasuryOprationType FROM TreasuryConfig WHERE TreasuryDebitFinAccId = @p0 AND TreasuryCreditFinAccId = @p1",
                SetupScreen.Account(root + "-01-001", "FinAccID"), SetupScreen.Account(root + "-01-002", "FinAccID")));
            form.Close();
        }

        [Fact]
        public void StatusPanelShowsTheLastVoucherOfEachState()
        {
            // The next free voucher number in the current period, or 1 when the period has none.
            long last = Convert.ToInt64(Scalar("SELECT COALESCE(MAX(FinTransactionsNo), 0) + 1 FROM FinTransactionsH WHERE FinPeriodID = @p0",
                App.finAccSysInfo.CurrentFinPeriodID));
            // Two vouchers are inserted: number last with status 1 and number last + 1, dated a
            // day later, with status 0.
            Scalar("INSERT INTO FinTransactionsH (FinPeriodID, FinTransactionsNo, FinTransactionsDate, FinTransactionsHReferNo, "
                + "FinTransactionsHStatus, FinTransactionType) VALUES (@p0, @p1, '2026-06-01', 0, 1, 1), (@p0, @p2, '2026-06-02', 0, 0, 1)",
                App.finAccSysInfo.CurrentFinPeriodID, last, last + 1);
            MainForm main = ProgramStart.MainWindow();
            // LoadData refreshes the panel so it reads the vouchers just inserted.
            SetupScreen.Get<Dalvonor.Treasury.UI.Controls.FinAccSystemInfo>(main, "finAccSystemInfo").LoadData();

            GridEX panel = SetupScreen.Get<GridEX>(main, "TransSysInfo");
            // Rows 1 and 2 show the status-0 voucher's number and date in column 2; rows 5 and 6
            // show the status-1 voucher's.
            Assert.Equal((last + 1).ToString(), panel.GetRow(1).Cells[2].Value);
            Assert.Equal("1405/03/12", panel.GetRow(2).Cells[2].Value);
            Assert.Equal(last.ToString(), panel.GetRow(5).Cells[2].Value);
            Assert.Equal("1405/03/11", panel.GetRow(6).Cells[2].Value);
        }
    }
}

/*
 * Drives the account chart screens through their own controls, as a user would, and checks the
 * outcome by querying the database directly. SetupScreen finds controls by name anywhere inside a
 * window, presses buttons, types text, picks an unused first-level code and builds a three-level
 * branch through the chart form. Each test builds its own branch under a fresh root code, so tests
 * never depend on accounts that already exist. Accounts are read back by their complete code,
 * whose levels are joined with "-". ShownMessages waits after each action, and in a using block it
 * collects the message texts shown during that block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dalvonor.QUARERIO.SharedGeneralLedger;
using Dalvonor.Treasury.UI;
using MGS.Infra.Tiers;
using Xunit;

namespace Dalvonor.Treasury.Tests.Jobs
{
    // What the setup screens' tests do as a user: find a control, press a button, read a record.
    public static class SetupScreen
    {
        /// <summary>
        /// Find with true searches nested containers too. First throws InvalidOperationException
        /// when no control has exactly this name, and the cast throws when the control is of
        /// another type, so a renamed or retyped control fails the test here.
        /// </summary>
        public static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First(c => c.Name == name);
        }

        public static void Press(Control root, string name)
        {
            // PerformClick raises Click only when the button can be selected, so a disabled button
            // does nothing. The short wait that follows gives the screen time to react before the
            // next step.
            Get<Button>(root, name).PerformClick();
            ShownMessages.Wait(100);
        }

        public static void Type(Control root, string name, string text)
        {
            // Text is set directly, so this works on any control; it raises TextChanged but no key
            // events.
            Get<Control>(root, name).Text = text;
        }

        // A first-level account code that no account has yet.
        public static string FreeRootCode()
        {
            // Range(10, 90) gives the two-digit codes "10" to "99", checked one at a time until
            // one has no parentless account. ExecuteScalar returns null when no row matches. If
            // all 90 codes are taken, First throws.
            return Enumerable.Range(10, 90).Select(i => i.ToString())
                .First(c => QueryBFL.ExecuteScalar("SELECT 1 FROM FinAccCodes WHERE FinAccParentID IS NULL AND FinAccCode = @p0", c) == null);
        }

        public static object Account(string completeCode, string column)
        {
            // The column name is pasted into the SQL text, while the code is passed as a
            // parameter. An account that does not exist gives null, which the tests use to check
            // that nothing was saved or that a deletion happened.
            return QueryBFL.ExecuteScalar("SELECT " + column + " FROM FinAccCodes WHERE FinAccCompleteCode = @p0", completeCode);
        }

        // Adds an account on the chart as a user does: New, the parent picked from the list (the tree follows it), code
        // and name typed, Save.
        public static void AddAccount(FinAccCode form, string parent, string code, string name)
        {
            Press(form, "btnAddNew");
            // A null parent adds a first-level account. Otherwise the parent is chosen by its
            // FinAccID, looked up from its complete code, and the longer wait lets the tree follow
            // the pick.
            if (parent != null)
            {
                Get<ComboBox>(form, "cmbFinAccParentCode").SelectedValue = Account(parent, "FinAccID");
                ShownMessages.Wait(1200);
            }
            Type(form, "txtFinAccCode", code);
            Type(form, "txtFinAccPersianName", name);
            Press(form, "btnOk");
            // This wait lets the save finish before the next account is added or read back.
            ShownMessages.Wait();
        }

        // A first-level account with a sub-account and its last-level account (codes root-01-001), made on the chart.
        public static string Branch(FinAccCode form)
        {
            // Each call names its parent by complete code. For root "10" the accounts are "10",
            // "10-01" and "10-01-001". The root is put into the first and last names so that each
            // branch's names are unique.
            string root = FreeRootCode();
            AddAccount(form, null, root, "دارایی " + root);
            AddAccount(form, root, "01", "دارایی جاری");
            AddAccount(form, root + "-01", "001", "صندوق " + root);
            return root;
        }

        // A voucher of the current period (status 0 draft, 1 final) with one row on an account.
        public static void VoucherRow(string completeCode, long number, int status)
        {
            // The header is made in the current period, and RETURNING hands back its new id for
            // the row. The reference number is fixed at 0 and the type at 1.
            object voucher = QueryBFL.ExecuteScalar("INSERT INTO FinTransactionsH (FinPeriodID, FinTransactionsNo, FinTransactionsDate, "
                + "FinTransactionsHReferNo, FinTransactionsHStatus, FinTransactionType) VALUES (@p0, @p1, '2026-05-01', 0, @p2, 1) "
                + "RETURNING FinTransactionsHID", App.finAccSysInfo.CurrentFinPeriodID, number, status);
            // A single row, row number 1, with a debit of 1000 and no credit, posted on the
            // account found by its complete code.
            QueryBFL.ExecuteNonQuery("INSERT INTO FinTransactionRow (FinAccID, FinTransactionsHID, FinTransactionsDRow, FinTransactionsDDesc, "
                + "FinTransactionsDDebitPrice, FinTransactionsDCreditPrice) VALUES (@p0, @p1, 1, 'row', 1000, 0)",
                Account(completeCode, "FinAccID"), voucher);
        }
    }

    /// <summary>
    /// Each test opens its screen through ProgramStart.Open with a menu name, makes its own data,
    /// and closes the forms it opened.
    /// </summary>
    public class AccountTests
    {
        [Fact]
        public void AccountsAreAddedAtEachLevelEditedBlockedShownAndPrinted()
        {
            FinAccCode form = (FinAccCode)ProgramStart.Open("mnuFinAccCode");
            string root = SetupScreen.Branch(form);
            // The stored complete description joins the names of the three levels, root first,
            // with " - " between them.
            Assert.Equal("دارایی " + root + " - دارایی جاری - صندوق " + root, SetupScreen.Account(root + "-01-001", "FinAccCompleteDesc"));

            // The edit applies to the account selected after the last save. The asserts read that
            // account as root-01-001.
            SetupScreen.Press(form, "btnEdit");
            SetupScreen.Type(form, "txtFinAccPersianName", "صندوق مرکزی");
            // Setting the status picker to "True" blocks the account, as the FinAccIsBlock assert
            // confirms after saving.
            SetupScreen.Get<MGS.Infra.UI.Controls.StatusChanger>(form, "statusChangerMGS").SelectedValue = "True";
            SetupScreen.Press(form, "btnOk");
            Assert.Equal("صندوق مرکزی", SetupScreen.Account(root + "-01-001", "FinAccPersianName"));
            Assert.Equal(true, SetupScreen.Account(root + "-01-001", "FinAccIsBlock"));

            SetupScreen.Press(form, "btnShowStatus");
            // The status text must report level 3, the last-level account's depth.
            Assert.Contains("سطح حساب: 3", SetupScreen.Get<MGS.Infra.UI.Controls.TextBox>(form, "txtShowStatus").Text);

            // The root is selected before printing, so the report should cover the root and its
            // two descendants.
            form.SelectFinAccNode(root);
            ShownMessages.Wait();
            // The print menu is a private field, so it is read by reflection. Its first item
            // starts the report.
            ContextMenu print = (ContextMenu)typeof(FinAccCode).GetField("cntxMenuPrintType",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            print.MenuItems[0].PerformClick();
            // The newest report viewer among the main window's MDI children is taken. Its three
            // rows match the three accounts of the branch.
            GeneralReportViewer viewer = (GeneralReportViewer)ProgramStart.MainWindow().MdiChildren.Last(f => f is GeneralReportViewer);
            Assert.Equal(3, viewer.DataForView.Count);
            viewer.Close();
            form.Close();
        }

        [Fact]
        public void IndependentAccountIsDefinedLinkedToAnAccountAndRemoved()
        {
            FinAccCode form = (FinAccCode)ProgramStart.Open("mnuFinAccCode");
            string root = SetupScreen.Branch(form);
            // A code that no account has yet: every account with an independent code's code is one of its links.
            string code = Enumerable.Range(100, 900).Select(i => i.ToString()).First(c =>
                QueryBFL.ExecuteScalar("SELECT 1 FROM FinAccIndependentCodes WHERE FinInDepCode = @p0 UNION SELECT 1 FROM FinAccCodes WHERE FinAccCode = @p0", c) == null);
            // Tab 1 holds the lists of independent codes and their links.
            SetupScreen.Get<Janus.Windows.UI.Tab.UITab>(form, "uiTab").SelectedIndex = 1;
            Control independents = SetupScreen.Get<Control>(form, "finAccCodesIndependList");
            SetupScreen.Press(independents, "btnAddNew");
            // After Add New, GetRow returns the grid's current row, which is the new entry. Its
            // cells are filled by column key.
            Janus.Windows.GridEX.GridEXRow row = SetupScreen.Get<Janus.Windows.GridEX.GridEX>(independents, "gridCodes").GetRow();
            row.Cells["FinAccCode"].Value = code;
            row.Cells["FinInDepFarsiName"].Value = "شخص " + code;
            SetupScreen.Press(independents, "btnOk");
            // Reading the id back proves that the save reached the database.
            object id = QueryBFL.ExecuteScalar("SELECT FinAccIndependentID FROM FinAccIndependentCodes WHERE FinInDepCode = @p0", code);
            Assert.NotNull(id);

            // Selecting the new code's row makes the links list work on this code.
            SetupScreen.Get<MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid>(independents, "gridCodes").FindThisRow("FinAccCode", code);
            Control links = SetupScreen.Get<Control>(form, "finAccInDependCodesList");
            SetupScreen.Press(links, "btnAddNewIndeptAcc");
            // Single throws unless exactly one selection dialog is open.
            Form select = Application.OpenForms.OfType<Dalvonor.Treasury.UI.Controls.FinAccCodeForIndependSelect>().Single();
            SetupScreen.Get<FinAccCodesTree>(select, "finAccCodesTree").SelectFinAccNode(root + "-01");
            ShownMessages.Wait();
            // Single also requires that linking shows exactly one message, the one naming root-01
            // as the account the code was added to.
            using (ShownMessages messages = new ShownMessages())
            {
                SetupScreen.Press(select, "btnAdd");
                Assert.Equal("کد تفصيلي به سرفصل " + root + "-01 افزوده شد.", messages.Texts.Single());
            }
            // Linking makes an account under root-01 whose code is the independent code and whose
            // name is the code's name. For example, root "10" with code "100" gives "10-01-100".
            Assert.Equal("شخص " + code, SetupScreen.Account(root + "-01-" + code, "FinAccPersianName"));
            // The window manager deactivates the dialog when the user goes back to the chart; the list reloads then.
            typeof(Form).GetMethod("OnDeactivate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(select, new object[] { EventArgs.Empty });
            select.Close();
            Janus.Windows.GridEX.GridEX linked = SetupScreen.Get<Janus.Windows.GridEX.GridEX>(links, "gridCodes");
            // The second cell of the first linked row holds the complete code of the linked
            // account.
            Assert.Equal(root + "-01", linked.GetRow(0).Cells[1].Value);

            // The messages shown during deletion are captured but not checked.
            using (new ShownMessages())
                SetupScreen.Press(independents, "btnDelete");
            // Deleting the independent code also removes the account that its link created.
            Assert.Null(SetupScreen.Account(root + "-01-" + code, "FinAccID"));
            Assert.Null(QueryBFL.ExecuteScalar("SELECT 1 FROM FinAccIndependentCodes WHERE FinInDepCode = @p0", code));
            form.Close();
        }

        [Fact]
        public void AccountIsFoundByCodeNameAndFlagsOpenedOnTheChartAndGivenACategory()
        {
            FinAccCode chart = (FinAccCode)ProgramStart.Open("mnuFinAccCode");
            string root = SetupScreen.Branch(chart);
            // The chart is closed so that the search screen is the only one open.
            chart.Close();
            Form search = ProgramStart.Open("mnuFinSearchAccCode");
            SetupScreen.Type(search, "txtFinAccCode", "001");
            SetupScreen.Type(search, "txtFinAccPersianName", "صندوق " + root);
            // Requiring an account that has a center must find nothing, because the accounts made
            // here have none.
            SetupScreen.Get<CheckBox>(search, "chkFinAccHaveCenter").Checked = true;
            SetupScreen.Press(search, "btnSearchNow");
            Janus.Windows.GridEX.GridEX found = SetupScreen.Get<Janus.Windows.GridEX.GridEX>(search, "AccGrid");
            Assert.Equal(0, found.RecordCount);
            SetupScreen.Get<CheckBox>(search, "chkFinAccHaveCenter").Checked = false;
            ComboBox status = SetupScreen.Get<ComboBox>(search, "cmbStatus");
            // FindStringExact matches the whole item text, so the inactive status is chosen and
            // not the active one, whose text is contained in it.
            status.SelectedIndex = status.FindStringExact("غير فعال");
            SetupScreen.Press(search, "btnSearchNow");
            Assert.Equal(0, found.RecordCount);
            status.SelectedIndex = status.FindStringExact("فعال");
            ListBox currency = SetupScreen.Get<ListBox>(search, "lstDefaultCurrency");
            // The first currency is selected, and its id is written straight onto the account, so
            // the currency filter matches the account. The cast works because the list holds
            // ListBox.ComboItem items.
            currency.SetSelected(0, true);
            QueryBFL.ExecuteNonQuery("UPDATE FinAccCodes SET CurrencyID = @p1 WHERE FinAccCompleteCode = @p0", root + "-01-001",
                ((MGS.Infra.UI.Controls.ListBox.ComboItem)currency.SelectedItem).Value);
            SetupScreen.Press(search, "btnSearchNow");
            Assert.Equal(root + "-01-001", found.GetRow(0).Cells["FinAccCompleteCode"].Value);

            // Viewing the found account opens the chart on it. The chart form is then read from
            // App.finAccCodedlg.
            SetupScreen.Press(search, "btnViewFinAcc");
            ShownMessages.Wait();
            chart = App.finAccCodedlg;
            Assert.Equal("صندوق " + root, SetupScreen.Get<Control>(chart, "txtFinAccPersianName").Text);
            search.Close();

            // The root plus four hex digits of a new GUID keeps the category name unique between
            // runs.
            string category = "طبقه " + root + " " + Guid.NewGuid().ToString("N").Substring(0, 4);
            QueryBFL.ExecuteNonQuery("INSERT INTO FinAccCategory (CategoryPersianName) VALUES (@p0)", category);
            SetupScreen.Press(chart, "btnFinAccCats");
            Form categories = Application.OpenForms.OfType<FinAccCategorySelected>().Single();
            CheckedListBox list = SetupScreen.Get<CheckedListBox>(categories, "lstCategories");
            // The index of the item whose text equals the new category is found. First throws if
            // the dialog does not list it.
            list.SetItemChecked(Enumerable.Range(0, list.Items.Count).First(i => list.Items[i].ToString() == category), true);
            using (ShownMessages messages = new ShownMessages())
                SetupScreen.Press(categories, "btnSave");
            // The join reads back the name of the category now linked to root-01-001.
            Assert.Equal(category, QueryBFL.ExecuteScalar("SELECT c.CategoryPersianName FROM FinAccCodeCategory fc JOIN FinAccCategory c "
                + "ON c.FinAccCategoryID = fc.FinAccCategoryID WHERE fc.FinAccID = @p0", SetupScreen.Account(root + "-01-001", "FinAccID")));
            categories.Close();
            chart.Close();
        }

        [Fact]
        public void LastLevelAccountIsRecodedAndItsVoucherRowsMoved()
        {
            FinAccCode chart = (FinAccCode)ProgramStart.Open("mnuFinAccCode");
            string root = SetupScreen.Branch(chart);
            chart.Close();
            // A draft voucher, status 0, posts one row on the account that is about to be recoded.
            SetupScreen.VoucherRow(root + "-01-001", 1, 0);
            Form change = ProgramStart.Open("mnuFinAccCodeChange");
            SetupScreen.Get<Dalvonor.Treasury.UI.Controls.FinAccCodeMask>(change, "txtOldCode").TextWithMask = root + "-01-001";
            SetupScreen.Get<Dalvonor.Treasury.UI.Controls.FinAccCodeMask>(change, "txtNewCode").TextWithMask = root + "-01-002";
            using (ShownMessages messages = new ShownMessages())
            {
                SetupScreen.Press(change, "btnChange");
                // Last is used because other messages may come before the success message.
                Assert.Equal("عملیات تغییر سرفصل ، با موفقیت ، انجام شد", messages.Texts.Last());
            }
            Assert.Equal("صندوق " + root, SetupScreen.Account(root + "-01-002", "FinAccPersianName"));
            // count(*) comes back as a long, which is why the asserts use 1L and 0L. The row must
            // now belong to the new code and none to the old one.
            Assert.Equal(1L, QueryBFL.ExecuteScalar("SELECT count(*) FROM FinTransactionRow WHERE FinAccID = @p0",
                SetupScreen.Account(root + "-01-002", "FinAccID")));
            Assert.Equal(0L, QueryBFL.ExecuteScalar("SELECT count(*) FROM FinTransactionRow WHERE FinAccID = @p0",
                SetupScreen.Account(root + "-01-001", "FinAccID")));
            change.Close();
        }

        [Fact]
        public void AccountBelowTheLastLevelOrWithASiblingsCodeIsRefused()
        {
            FinAccCode form = (FinAccCode)ProgramStart.Open("mnuFinAccCode");
            string root = SetupScreen.Branch(form);
            using (ShownMessages messages = new ShownMessages())
            {
                // An account with an empty code under the last level is refused with the
                // code-length message. Cancel then discards the unsaved entry before the duplicate
                // root is tried.
                SetupScreen.AddAccount(form, root + "-01-001", "", "زیر آخرین سطح");
                SetupScreen.Press(form, "btnCancel");
                SetupScreen.AddAccount(form, null, root, "تکراری");
                SetupScreen.Press(form, "btnCancel");
                Assert.Contains("طول کد سرفصل با کدینگ سیستم مطابقت ندارد.", messages.Texts[0]);
                Assert.Contains("کد سرفصل تکراری است.", messages.Texts[1]);
            }
            // The LIKE pattern counts the root and every account under it. Three means neither
            // refused account was saved.
            Assert.Equal(3L, QueryBFL.ExecuteScalar("SELECT count(*) FROM FinAccCodes WHERE FinAccCompleteCode = @p0 OR FinAccCompleteCode LIKE @p0 || '-%'", root));
            form.Close();
        }

        [Fact]
        public void AccountWithSubAccountsOrVoucherRowsIsNotDeletedNorGivenSubAccounts()
        {
            FinAccCode form = (FinAccCode)ProgramStart.Open("mnuFinAccCode");
            string root = SetupScreen.Branch(form);
            // A final voucher, status 1, puts rows on root-01-001 so that it cannot be deleted.
            SetupScreen.VoucherRow(root + "-01-001", 1, 1);
            using (ShownMessages messages = new ShownMessages())
            {
                SetupScreen.AddAccount(form, root + "-01-001", "", "زیر حساب");
                SetupScreen.Press(form, "btnCancel");
                form.SelectFinAccNode(root + "-01");
                ShownMessages.Wait();
                SetupScreen.Press(form, "btnDelete");
                form.SelectFinAccNode(root + "-01-001");
                ShownMessages.Wait();
                SetupScreen.Press(form, "btnDelete");
                // Only the even entries are checked: adding under an account with vouchers,
                // deleting root-01, which has sub-accounts, and deleting root-01-001, which has
                // vouchers. The odd entries are shown in between and not checked.
                Assert.Equal("با این سرفصل سند زده شده است.", messages.Texts[0]);
                Assert.Contains("سرفصل زیرمجموعه دارد و قابل حذف نیست.", messages.Texts[2]);
                Assert.Contains("با این سرفصل سند صادر شده و قابل حذف نیست.", messages.Texts[4]);
            }
            Assert.Equal(3L, QueryBFL.ExecuteScalar("SELECT count(*) FROM FinAccCodes WHERE FinAccCompleteCode = @p0 OR FinAccCompleteCode LIKE @p0 || '-%'", root));
            form.Close();
        }

        [Fact]
        public void AccountWithoutNameIsRefused()
        {
            FinAccCode form = (FinAccCode)ProgramStart.Open("mnuFinAccCode");
            // Only a free code is needed here, so no branch is built.
            string root = SetupScreen.FreeRootCode();
            using (ShownMessages messages = new ShownMessages())
            {
                SetupScreen.AddAccount(form, null, root, "");
                SetupScreen.Press(form, "btnCancel");
                Assert.Equal("لطفا «شرح فارسي سرفصل» را وارد کنید.", messages.Texts.Single());
            }
            // A null FinAccID shows that the nameless account was never saved.
            Assert.Null(SetupScreen.Account(root, "FinAccID"));
            form.Close();
        }
    }
}

/*
 * Drives the shared general-ledger screens of the program through their controls and checks what
 * they write to the database. The constructor gives each test instance its own entity, field rows
 * and three accounts, all keyed on one random number, so tests can share a database without
 * reading each other's rows. Seeding helpers (Document, TempVoucher, Branches) insert source
 * documents, pending vouchers and branch transfer settings directly with SQL. The UI helpers
 * (Host, Click, Press, EditCell, Formula, ChooseFile) open a menu item, act on its controls and
 * pump the message loop after each step. Each test then asserts on grid contents, the messages
 * shown and rows read back with QueryBFL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dalvonor.QUARERIO.SharedGeneralLedger;
using Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs;
using Dalvonor.Treasury.UI;
using Janus.Windows.GridEX;
using MGS.Infra.Tiers;
using MGS.Infra.UI.Controls.Ultra.Grid;
using Xunit;

namespace Dalvonor.Treasury.Tests.Jobs
{
    // The shared general-ledger controls of 001, opened from the main window's Tools menu in their host window. The
    // documents of other systems are described by an entity of their own per test (a warehouse receipt whose items carry
    // an account code and a price), made here because no screen of this program defines one.
    public class SharedLedgerTests
    {
        /// <summary>
        /// Random.Next's upper bound is exclusive, so the id lies in 1000..999999. The seed comes
        /// from a fresh Guid, so instances created in the same clock tick still draw different ids.
        /// Every other key in the class is derived from it: field ids are entity * 10 + 1..7 and
        /// branch ids entity * 10 and entity * 10 + 1. For example, 4321 gives fields 43211..43217
        /// and branches 43210 and 43211.
        /// </summary>
        private readonly long entity = new Random(Guid.NewGuid().GetHashCode()).Next(1000, 1000000);
        private readonly string name;
        private readonly string debit, credit;

        public SharedLedgerTests()
        {
            // With entity 4321 the name is "T4321". It serves as the entity's name, the root
            // account code, each document's second group value, the temporary voucher title and
            // the prefix of every center type, currency and transfer table this instance makes.
            name = "T" + entity;
            // The header query keeps the @ParamFinTempDocIDs placeholder. The entity's system name
            // 'SHWHS' is the choice NewTemplate passes to Host, and it is the system name the
            // grouped voucher must carry.
            Sql("INSERT INTO FinEntityInfo (FinEntityID, FinEntityName, FinEntitySysName, FinEntitySelect, FinEntityIDField, FinEntityDateField, "
                + "FinEntityUpdateBaseTable, FinEntityClearBaseTable, FinEntitySelectBaseTableHeader, FinEntityBaseTableName) VALUES (@p0, @p1, 'SHWHS', '', 'FinTempDocID', "
                + "'FinTempDocDate', '', '', 'SELECT * FROM FinTempDocs WHERE FinTempDocID IN (@ParamFinTempDocIDs)', 'FinTempDocs')", entity, name);
            // The item table row reuses the entity id as its own id. That is why field rows below
            // put @p0 in the item column to belong to the items, and NULL to belong to the header.
            Sql("INSERT INTO FinEntityInfoItems VALUES (@p0, @p0, 'FinTempDocItems', 'اقلام', 'FinTempDocID', "
                + "'SELECT * FROM FinTempDocItems WHERE FinTempDocID = @ParamID')", entity);
            // Ids 1, 4, 6 and 7 (plus entity * 10) are header fields and 2, 3 and 5 are item
            // fields. Templates refer to them by id: a caption typed in brackets in a formula is
            // saved as @Param_<id>, so "[شرح رسيد]" becomes @Param_43211 for entity 4321.
            Sql("INSERT INTO FinEntityInfoFields VALUES (@p0 * 10 + 1, @p0, NULL, 'FinTempDocDesc', 'شرح رسيد', 3), "
                + "(@p0 * 10 + 2, @p0, @p0, 'FinTempDocItemPrice', 'مبلغ', 4), (@p0 * 10 + 3, @p0, @p0, 'FinTempDocItemAccCode', 'کد حساب', 5), "
                + "(@p0 * 10 + 4, @p0, NULL, 'FinTempDocGroup1', 'انبار', 1), (@p0 * 10 + 5, @p0, @p0, 'FinTempDocItemDesc', 'شرح قلم', 3), "
                + "(@p0 * 10 + 6, @p0, NULL, 'FinTempDocGroup2', 'نوع', 2), (@p0 * 10 + 7, @p0, NULL, 'FinTempDocGroup3', 'محل', 2)", entity);
            // ExecuteScalar returns the new FinAccID as an object, and it is passed unchanged as
            // the parent of the two child accounts.
            object root = QueryBFL.ExecuteScalar("INSERT INTO FinAccCodes (FinAccCode, FinAccPersianName, FinAccEssence, FinAccIsBlock) "
                + "VALUES (@p0, @p0, 1, false) RETURNING FinAccID", name);
            // The tests read the complete codes of these children as the parent code, a hyphen and
            // the child code. That is the form stored in debit and credit below and matched
            // against FinAccCompleteCode in the account search and ledger queries.
            Sql("INSERT INTO FinAccCodes (FinAccCode, FinAccPersianName, FinAccEssence, FinAccIsBlock, FinAccParentID) VALUES ('01', 'موجودي', 1, false, @p0), "
                + "('02', 'خريد', 2, false, @p0)", root);
            // For entity 4321 the debit account is "T4321-01" and the credit account is
            // "T4321-02". Document and TempVoucher post to them, and the grouping and ledger
            // assertions expect them.
            debit = name + "-01";
            credit = name + "-02";
        }

        [Fact]
        public void TemplateIsDefinedWithItsFormulas()
        {
            // NewTemplate has already given the template its title formula. That formula is the
            // first value checked in the saved row at the end of the test.
            FinTempDocSettings settings = (FinTempDocSettings)NewTemplate("mnuFinTempDocSettings");
            UltraGrid items = (UltraGrid)settings.Controls.Find("grdDetails", true)[0];
            // With no fill, the cell's editor is only opened and committed. This turns the grid's
            // new-record line into a real item row before the other cells are set; the mode saved
            // for it is 0.
            EditCell(items, "FinEntityInfoTemplateItemModeDesc", null);
            EditCell(items, "FinEntityItemID", editor => ((ComboBox)editor).SelectedIndex = ((ComboBox)editor).FindStringExact("اقلام"));
            // The formula text is assigned to the editor directly rather than typed into its
            // dialog, so it must already be in the stored @Param_<field id> form. For entity 4321
            // this is "@Param_43212 * 2 ".
            EditCell(items, "FinEntityInfoTemplateItemPriceFormulaDesc", editor => ((FinTempDocFormulaEditor)editor).FormulaValue = "@Param_" + (entity * 10 + 2) + " * 2 ");
            EditCell(items, "FinEntityInfoTemplateItemDescFormulaDesc", editor => ((FinTempDocFormulaEditor)editor).FormulaValue = "@Param_" + (entity * 10 + 5) + " ");
            EditCell(items, "AccFinEntityFieldDesc", editor => ((ComboBox)editor).SelectedIndex = ((ComboBox)editor).FindStringExact("کد حساب"));
            // The criterion field chosen next is FinTempDocGroup2, which Document fills with name.
            // Without a document of this entity, the value combo would hold no entry for
            // FindStringExact(name) to find.
            Document("E", 5);
            UltraGrid criteria = (UltraGrid)settings.Controls.Find("grdCriteria", true)[0];
            EditCell(criteria, "FinEntityFieldID", editor => ((ComboBox)editor).SelectedIndex = ((ComboBox)editor).FindStringExact("نوع"));
            EditCell(criteria, "FinEntityFieldCriteriaValueDesc", editor => ((ComboBox)editor).SelectedIndex = ((ComboBox)editor).FindStringExact(name));
            // The criterion's operation cell is opened and committed without choosing a value, so
            // the editor's default is what gets saved.
            EditCell(criteria, "FinEntityFieldCriteriaOperation", null);
            Click(settings, "btnOk");
            // The saved template's item is edited and saved again.
            EditCell(items, "FinEntityInfoTemplateItemPriceFormulaDesc", editor => ((FinTempDocFormulaEditor)editor).FormulaValue = "@Param_" + (entity * 10 + 2) + " * 3 ");
            // The second save must store the edited price formula on the template saved by the
            // first click. The query below expects "* 3" in the first row it reads.
            Click(settings, "btnOk");

            DataTable saved = QueryBFL.ExecuteDataTable("SELECT t.FinEntityInfoTemplateFormulaDesc, i.FinEntityInfoTemplateItemPriceFormula, i.FinEntityInfoTemplateItemMode, "
                + "i.FinEntityInfoTemplateItemAccCodeField FROM FinEntityInfoTemplates t JOIN FinEntityInfoTemplateItems i ON i.FinEntityInfoTemplateID = t.FinEntityInfoTemplateID "
                + "WHERE t.FinEntityID = @p0", entity);
            // The expected values are: the title formula with its caption replaced by field entity
            // * 10 + 1, the re-saved price formula, mode 0, and entity * 10 + 3 as the
            // account-code field (the "کد حساب" field chosen above).
            Assert.Equal(new object[] { "N'رسيد ' + @Param_" + (entity * 10 + 1) + " ", "@Param_" + (entity * 10 + 2) + " * 3 ", 0, entity * 10 + 3 }, saved.Rows[0].ItemArray);
            // The criterion stores name both as its value and as its description, because group
            // values are plain text.
            Assert.Equal(new object[] { name, name }, QueryBFL.ExecuteDataTable("SELECT c.FinEntityFieldCriteriaValue, c.FinEntityFieldCriteriaValueDesc FROM FinEntityInfoTemplates t "
                + "JOIN FinEntityInfoTemplateCriteria c ON c.FinEntityInfoTemplateID = t.FinEntityInfoTemplateID WHERE t.FinEntityID = @p0", entity).Rows[0].ItemArray);
        }

        [Fact]
        public void TemplateIsDefinedOnTheSecondSettingsScreen()
        {
            Control settings = NewTemplate("mnuFinTempDocSettings2");
            // "انبار" is the caption of FinTempDocGroup1, field entity * 10 + 4. This is the id
            // the query below expects in the template's first group field.
            ComboBox group = (ComboBox)settings.Controls.Find("cmbGroups1", true)[0];
            group.SelectedIndex = group.FindStringExact("انبار");
            Click(settings, "btnOk");

            Assert.Equal(entity * 10 + 4, QueryBFL.ExecuteScalar("SELECT FinEntityInfoTemplateGroupField1 FROM FinEntityInfoTemplates WHERE FinEntityID = @p0", entity));
        }

        [Fact]
        public void PriceFormulaThatDoesNotParseIsRefused()
        {
            // The item row is created by choosing its item table first, so the price cell has
            // fields to offer.
            UltraGrid items = (UltraGrid)NewTemplate("mnuFinTempDocSettings").Controls.Find("grdDetails", true)[0];
            EditCell(items, "FinEntityItemID", editor => ((ComboBox)editor).SelectedIndex = ((ComboBox)editor).FindStringExact("اقلام"));
            FinTempDocFormulaEditor price = null;
            EditCell(items, "FinEntityInfoTemplateItemPriceFormulaDesc", editor =>
            {
                price = (FinTempDocFormulaEditor)editor;
                // Click returns the messages shown while the dialog is open. The doubled operator
                // must produce exactly one refusal, and Formula then cancels the dialog that OK
                // left open.
                Assert.Equal(new[] { "فرمول مبلغ باید عبارت محاسبه ای از فیلدها، اعداد، عملگرها و پرانتز باشد" },
                    Click(editor, "btnEdit", form => Formula(form, "[مبلغ] * * 2")));
            });

            // A cancelled formula dialog leaves both the editor's value and the grid cell empty.
            // An empty string, not null, is expected in each.
            Assert.Equal("", price.FormulaValue);
            Assert.Equal("", items.GetRow().Cells["FinEntityInfoTemplateItemPriceFormulaDesc"].Value);
        }

        [Fact]
        public void ChangingACriterionsFieldClearsItsValue()
        {
            UltraGrid criteria = (UltraGrid)NewTemplate("mnuFinTempDocSettings").Controls.Find("grdCriteria", true)[0];
            EditCell(criteria, "FinEntityFieldID", editor => ((ComboBox)editor).SelectedIndex = ((ComboBox)editor).FindStringExact("نوع"));
            // The value and its description are written straight into the cells, as if one had
            // been chosen, so the next step has something to clear.
            criteria.GetRow().Cells["FinEntityFieldCriteriaValue"].Value = "1";
            criteria.GetRow().Cells["FinEntityFieldCriteriaValueDesc"].Value = "کالا";
            EditCell(criteria, "FinEntityFieldID", editor => ((ComboBox)editor).SelectedIndex = ((ComboBox)editor).FindStringExact("محل"));

            // "محل" is field entity * 10 + 7. The cell holds the new field id, while the value is
            // reset to DBNull and the description to an empty string.
            Assert.Equal(entity * 10 + 7, Convert.ToInt64(criteria.GetRow().Cells["FinEntityFieldID"].Value));
            Assert.Equal(DBNull.Value, criteria.GetRow().Cells["FinEntityFieldCriteriaValue"].Value);
            Assert.Equal("", criteria.GetRow().Cells["FinEntityFieldCriteriaValueDesc"].Value);
        }

        [Fact]
        public void DocumentsAreGroupedIntoATemporaryVoucher()
        {
            // Both documents use group "A". Each holds a debit and a credit item of its own price,
            // so 100 and 250 together post 350 to each side.
            long first = Document("A", 100), second = Document("A", 250);
            // Host selects this instance's entity by name in the choice combo, so the search lists
            // only its documents.
            FinTempDocsManager manager = (FinTempDocsManager)Host("mnuFinTempDocsManager", name).Hosted;
            Click(manager, "btnSearch");
            UltraGrid documents = (UltraGrid)manager.Controls.Find("grdHeader", true)[0];
            Assert.Equal(2, documents.RowCount);
            // Only visible columns with these two captions are read, in grid order. The number
            // column's values come back as float, which is why the ids are cast below.
            GridEXColumn[] shown = documents.RootTable.Columns.Where(c => c.Visible && (c.Caption == "شماره" || c.Caption == "شرح رسيد")).ToArray();
            Assert.Equal(new object[] { (float)first, "رسيد 100", (float)second, "رسيد 250" }, documents.GetRows().SelectMany(r => shown.Select(c => r.Cells[c].Value)));
            // Row = 0 makes the first document current, and SelectedItems.Add(1) adds the second,
            // so both are grouped by the one click.
            documents.Row = 0;
            documents.SelectedItems.Add(1);
            Assert.Contains("عملیات گروه بندی اسناد با موفقیت انجام شد", Click(manager, "btnRegisterAcc"));

            DataTable voucher = QueryBFL.ExecuteDataTable("SELECT h.FinTransactionsTempHSysName, r.FinAccCode, r.FinTransactionsTempDDebitPrice, r.FinTransactionsTempDCreditPrice "
                + "FROM FinTempDocs d JOIN FinTransactionsTempH h ON h.FinTransactionsTempHID = d.FinTransactionsTempHID "
                + "JOIN FinTransactionsTempRow r ON r.FinTransactionsTempHID = h.FinTransactionsTempHID WHERE d.FinTempDocID = @p0 ORDER BY r.FinTransactionsTempDRow", first);
            // The voucher holds two rows in row order, each carrying the header's system name. The
            // debit row gets 350 = 100 + 250 and the credit row the same sum, so a single row per
            // account is expected and not one per document.
            Assert.Equal(new object[] { "SHWHS", debit, 350f, 0f, "SHWHS", credit, 0f, 350f }, voucher.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            // Both documents must point to one temporary voucher header.
            Assert.Equal(1L, QueryBFL.ExecuteScalar("SELECT COUNT(DISTINCT FinTransactionsTempHID) FROM FinTempDocs WHERE FinTempDocID IN (@p0, @p1)", first, second));
        }

        [Fact]
        public void GroupedDocumentIsNotDeleted()
        {
            long grouped = Document("B", 40), loose = Document("C", 60);
            // The database function groups the first document without the screen; the document id
            // is passed as text. Only the loose document remains ungrouped.
            Sql("SELECT CLR_InsertToFinTransactionsTemp_Runner('', 'SHWHS', '', @p0, @p1, NULL, NULL, 0, true, false)", entity, grouped.ToString());
            FinTempDocsManager manager = (FinTempDocsManager)Host("mnuFinTempDocsManager", name).Hosted;
            ((CheckBox)manager.Controls.Find("chkNotGrouped", true)[0]).Checked = false;
            Click(manager, "btnSearch");
            UltraGrid documents = (UltraGrid)manager.Controls.Find("grdHeader", true)[0];

            documents.Row = 0;
            // Deleting the grouped document must be refused with a message.
            Assert.Contains("شما قادر به حذف اسناد گروه بندی شده نمی باشید", Click(manager, "btnDelete"));
            documents.Row = 1;
            // The loose document in row 1 is deleted with no check on the messages. The two
            // queries below confirm that exactly one row survives and that it is the grouped one.
            Click(manager, "btnDelete");
            Assert.Equal(1L, Convert.ToInt64(QueryBFL.ExecuteScalar("SELECT COUNT(*) FROM FinTempDocs WHERE FinTempDocID IN (@p0, @p1)", grouped, loose)));
            Assert.Equal(grouped, Convert.ToInt64(QueryBFL.ExecuteScalar("SELECT FinTempDocID FROM FinTempDocs WHERE FinTempDocID IN (@p0, @p1)", grouped, loose)));
        }

        // The other system left the debit row without an account: the user types its code into the cell, saves and registers.
        [Fact]
        public void OtherSystemsVoucherIsRegisteredInTheLedger()
        {
            // The earlier voucher is moved a day back so the two have different dates. The ledger
            // sum at the end is filtered to the later voucher, so the earlier one's 5 must not
            // count.
            long earlier = TempVoucher(5), voucher = TempVoucher(75);
            Sql("UPDATE FinTransactionsTempH SET FinTransactionsTempHDate = FinTransactionsTempHDate - interval '1 day' WHERE FinTransactionsTempHID = @p0", earlier);
            // Clearing the code of row 1 (the debit row) leaves the account blank, as the method's
            // comment describes. The test then types it back in.
            Sql("UPDATE FinTransactionsTempRow SET FinAccCode = '' WHERE FinTransactionsTempHID = @p0 AND FinTransactionsTempDRow = 1", voucher);
            Form form = ProgramStart.Open("mnuTransactionOtherSystems");
            Click(form, "btnShow");
            UltraGrid vouchers = (UltraGrid)form.Controls.Find("grdHeader", true)[0];
            // The list sorted newest first, as by a click on its header: the changes are saved to the voucher chosen.
            vouchers.RootTable.SortKeys.Add(new GridEXSortKey(vouchers.RootTable.Columns["FinTransactionsTempHID"], Janus.Windows.GridEX.SortOrder.Descending));
            // FindIndex runs over the sorted rows, so the index matches the position shown after
            // the sort.
            vouchers.Row = vouchers.GetRows().ToList().FindIndex(r => Convert.ToInt64(r.Cells["FinTransactionsTempHID"].Value) == voucher);
            UltraGrid rows = (UltraGrid)form.Controls.Find("grdDetails", true)[0];
            // UserActions.Cell types into row 0 and reports whether the grid accepted the text.
            // The next line checks that the typed code stuck.
            Assert.True(UserActions.Cell(rows, 0, "FinAccCode", debit));
            Assert.Equal(debit, rows.GetRow(0).Cells["FinAccCode"].Value);
            // Two rows typed in the new-record line: the first ends on moving to the second, the second as the button is clicked.
            DataGridView view = rows.Controls.OfType<DataGridView>().Single();
            foreach (string[] typed in new[] { new[] { debit, "FinTransactionsTempDDebitPrice" }, new[] { credit, "FinTransactionsTempDCreditPrice" } })
            {
                // Typing a code into the new-record line creates a row. That row then sits at
                // NewRowIndex - 1, which is where the description and amount are typed next.
                Assert.True(UserActions.Cell(rows, view.NewRowIndex, "FinAccCode", typed[0]));
                Assert.True(UserActions.Cell(rows, view.NewRowIndex - 1, "FinTransactionsTempDDesc", "adj"));
                Assert.True(UserActions.Cell(rows, view.NewRowIndex - 1, typed[1], "10"));
            }
            // "abc" as the pending row's amount: ثبت تغییرات shows the refusal and writes nothing, until the amount is typed again.
            UserActions.Cell(rows, view.NewRowIndex - 1, "FinTransactionsTempDCreditPrice", "abc");
            Assert.Equal(new[] { "مقدار ستون «بستانکار» در ردیف 4 معتبر نیست." }, Click(form, "btnSave"));
            // The failed save writes neither typed row, not even the valid first one. Saving is
            // all or nothing for the whole grid.
            Assert.Equal(0L, QueryBFL.ExecuteScalar("SELECT COUNT(*) FROM FinTransactionsTempRow WHERE FinTransactionsTempHID = @p0 AND FinTransactionsTempDDesc = 'adj'", voucher));
            UserActions.Cell(rows, view.NewRowIndex - 1, "FinTransactionsTempDCreditPrice", "10");
            Assert.Contains("تغییرات مورد نظر اعمال شد", Click(form, "btnSave"));
            // The grid has two original rows plus two typed ones.
            Assert.Equal(4, rows.RowCount);
            Assert.Contains("عملیات مورد نظر با موفقیت انجام شد", Click(form, "btnRegister"));

            // After saving and registering, both typed rows are stored on the chosen voucher.
            Assert.Equal(2L, QueryBFL.ExecuteScalar("SELECT COUNT(*) FROM FinTransactionsTempRow WHERE FinTransactionsTempHID = @p0 AND FinTransactionsTempDDesc = 'adj'", voucher));
            // The debit total for the debit account in the ledger is 75 from the original row plus
            // 10 from the first typed row, which gives 85. The join through FinTransactionsHID
            // only counts vouchers that have been registered.
            Assert.Equal(85f, QueryBFL.ExecuteScalar("SELECT SUM(r.FinTransactionsDDebitPrice) FROM FinTransactionsTempH h JOIN FinTransactionRow r "
                + "ON r.FinTransactionsHID = h.FinTransactionsHID JOIN FinAccCodes a ON a.FinAccID = r.FinAccID WHERE h.FinTransactionsTempHID = @p0 "
                + "AND a.FinAccCompleteCode = @p1", voucher, debit));
            form.Close();
        }

        [Fact]
        public void VouchersSourceDocumentsAreTraced()
        {
            // The two documents are linked to the voucher directly by the update below, not by
            // grouping. Each document carries its price on both its items.
            long voucher = TempVoucher(10), first = Document("D", 10), second = Document("D", 20);
            Sql("UPDATE FinTempDocs SET FinTransactionsTempHID = @p0 WHERE FinTempDocID IN (@p1, @p2)", voucher, first, second);
            // The choice is the voucher id as text; Host matches it against every column of the
            // choice rows.
            FinAccDocsTracking tracking = (FinAccDocsTracking)Host("mnuFinAccDocsTracking", voucher.ToString()).Hosted;
            UltraGrid documents = (UltraGrid)tracking.Controls.Find("grdHeader", true)[0];
            // Ids are sorted before comparing, because the test does not depend on the order of
            // the grid's rows.
            Assert.Equal(new[] { first, second }, documents.GetRows().Select(r => Convert.ToInt64(r.Cells["FinTempDocID"].Value)).OrderBy(id => id));

            documents.Row = documents.GetRows().ToList().FindIndex(r => Convert.ToInt64(r.Cells["FinTempDocID"].Value) == second);
            UltraGrid items = (UltraGrid)tracking.Controls.Find("grdDetails", true)[0];
            // The second document's two items both carry 20, its debit and its credit item.
            Assert.Equal(new object[] { 20f, 20f }, items.GetRows().Select(r => r.Cells["FinTempDocItemPrice"].Value));
        }

        [Fact]
        public void DataIsExportedToAFileAndImportedAtTheOtherBranch()
        {
            // Branches returns this branch's id. The other branch is always the next id.
            long here = Branches(), there = here + 1;
            // Two center types, name + "1" and name + "2", match the select query that Branches
            // registers. They are the only rows this test exports.
            long[] types = new[] { "1", "2" }.Select(n => Convert.ToInt64(QueryBFL.ExecuteScalar("INSERT INTO FinAccCenterType (FinAccCenterTypeDesc) "
                + "VALUES (@p0) RETURNING FinAccCenterTypeID", name + n))).ToArray();
            string file = Path.Combine(Path.GetTempPath(), name + ".xml");
            Control export = Host("mnuGeneralExportData", here.ToString()).Hosted;
            ((ComboBox)export.Controls.Find("cmbDestinationBranch", true)[0]).SelectedValue = there;
            // The save dialog is answered with the file path, and timers run until the file
            // exists. The success message must be among those shown.
            Assert.Contains("عملیات مورد نظر ، انجام شد", Click(export, "btnSave", dialog => ChooseFile(dialog, file), () => File.Exists(file)));
            // Mode 1 log rows record what was sent to the other branch: one per exported center
            // type.
            Assert.Equal(2L, QueryBFL.ExecuteScalar("SELECT COUNT(*) FROM Transfer_Logs WHERE Transfer_BranchID = @p0 AND Transfer_SysTableName = @p1 "
                + "AND Transfer_LogMode = 1", there, name));

            // Deleting the exported types forces the import to insert them again, not to find them
            // through the exist query.
            Sql("DELETE FROM FinAccCenterType WHERE FinAccCenterTypeID = ANY(@p0)", types);
            Control import = Host("mnuGeneralImportData", there.ToString()).Hosted;
            Click(import, "btnPath", dialog => ChooseFile(dialog, file));
            Click(import, "btnSave");
            // The import runs in the background; the wait ends when its work panel is hidden.
            Assert.Contains("عملیات انتقال اطلاعات با موفقیت انجام شد.", Click(import, "btnStart", null, () => !import.Controls.Find("pnlWork", true)[0].Visible));
            DataTable matched = QueryBFL.ExecuteDataTable("SELECT l.Transfer_LogPkID, t.FinAccCenterTypeDesc FROM Transfer_Logs l JOIN FinAccCenterType t "
                + "ON t.FinAccCenterTypeID = l.Transfer_LogPkMatchID WHERE l.Transfer_BranchID = @p0 AND l.Transfer_SysTableName = @p1 AND l.Transfer_LogMode = 2 ORDER BY 1",
                there, name);
            // Each mode 2 log row pairs an exported id (read back as decimal) with a newly
            // inserted type of the same description, in order of the exported id.
            Assert.Equal(new object[] { (decimal)types[0], name + "1", (decimal)types[1], name + "2" }, matched.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
        }

        [Fact]
        public void ImportOfAFileWithErrorsIsReportedAndWritesNothing()
        {
            long here = Branches(), there = here + 1;
            // The file is built by hand in the shape the import reads: an info table of key/value
            // pairs naming the source and destination branches, and a table named after the
            // registered transfer table.
            DataSet sent = new DataSet();
            DataTable info = sent.Tables.Add("DataSetInfoTable");
            info.Columns.Add("DataSetInfoColKeyName");
            info.Columns.Add("DataSetInfoColKeyValue");
            foreach (object[] pair in new[] { new object[] { "SourceBranchID", here }, new object[] { "SourceBranchDesc", "مبدا" },
                new object[] { "DestinationBranchID", there }, new object[] { "DestinationBranchDesc", "مقصد" } })
                info.Rows.Add(pair);
            DataTable types = sent.Tables.Add(name);
            types.Columns.Add("FinAccCenterTypeID");
            types.Columns.Add("FinAccCenterTypeDesc");
            types.Rows.Add(1, name + "1");
            // The second row has no description. The insert query registered in Branches inserts
            // nothing for an empty description, and the import reports this record as failed.
            types.Rows.Add(2, null);
            string file = Path.Combine(Path.GetTempPath(), name + "-errors.xml");
            sent.WriteXml(file);

            Control import = Host("mnuGeneralImportData", there.ToString()).Hosted;
            Click(import, "btnPath", dialog => ChooseFile(dialog, file));
            Click(import, "btnSave");
            // The work panel hides when the import stops, whether it succeeds or fails.
            List<string> shown = Click(import, "btnStart", null, () => !import.Controls.Find("pnlWork", true)[0].Visible);

            Assert.Contains("سیستم در انتقال انواع مرکز >نوع مرکز NULL < دچار مشکل شد", shown);
            // After the failure the import window is still open.
            Assert.True(import.FindForm().Visible);
            // Neither record is stored, including the valid first one, so the import writes all of
            // the file or none of it.
            Assert.Equal(0L, QueryBFL.ExecuteScalar("SELECT COUNT(*) FROM FinAccCenterType WHERE FinAccCenterTypeDesc LIKE @p0", name + "%"));
            // Nor is the first record's match logged.
            Assert.Equal(0L, QueryBFL.ExecuteScalar("SELECT COUNT(*) FROM Transfer_Logs WHERE Transfer_BranchID = @p0 AND Transfer_SysTableName = @p1", there, name));
        }

        [Fact]
        public void FoundAccountsArePickedIntoTheList()
        {
            Control host = Host("mnuGeneralRecordsSearch", null).Hosted;
            GeneralRecordsSearch search = host.Controls.OfType<GeneralRecordsSearch>().Single();
            ((ComboBox)search.Controls.Find("cmbSearchBy", true)[0]).SelectedIndex = 0;
            search.Controls.Find("txtSearchKey", true)[0].Text = name;
            Click(search, "btnSearch");
            // Ordinal and culture order agree here: "T4321" sorts before "T4321-01" and
            // "T4321-02".
            Assert.Equal(new[] { name, debit, credit }, search.getgridCodes.GetRows().Select(r => (string)r.Cells["FinAccCompleteCode"].Value).OrderBy(c => c));

            UltraGrid found = search.getgridCodes;
            // Only the debit account is made current, so only it is added to the picked list.
            found.Row = found.GetRows().ToList().FindIndex(r => (string)r.Cells["FinAccCompleteCode"].Value == debit);
            Click(search, "btnAddRecords");
            GeneralShowRecords picked = host.Controls.OfType<GeneralShowRecords>().Single();
            Assert.Equal(new object[] { debit }, picked.Grid.GetRows().Select(r => r.Cells["FinAccCompleteCode"].Value));
        }

        [Fact]
        public void IndependentAccountIsPicked()
        {
            // The new independent code is named after name so the dialog's search narrows to it
            // and row 0 is this account.
            Sql("INSERT INTO FinAccIndependentCodes (FinInDepCode, FinInDepFarsiName, FinInDepIsBlock) VALUES (@p0, 'پيمانکار', false)", name);
            FinAccIndepCodeMask mask = (FinAccIndepCodeMask)Host("mnuFinAccIndepCodeMask", null).Hosted;
            Click(mask, "btnShowFinAccCodes", dialog =>
            {
                dialog.Controls.Find("txtSearch", true)[0].Text = name;
                ((UltraGrid)dialog.Controls.Find("grdCodes", true)[0]).Row = 0;
                // Press, not Click, is used because the dialog is already being answered inside
                // the outer Click.
                Press(dialog, "btnOK");
            });

            Assert.Equal(name, mask.IndepCode);
            Assert.Equal("پيمانکار", mask.IndepName);
        }

        [Fact]
        public void CurrencyIsDefinedOnTheMultiPageForm()
        {
            Form form = ProgramStart.Open("mnuCurrencies");
            // btnAddNew clears the form for a new currency before the two names are typed.
            Click(form, "btnAddNew");
            form.Controls.Find("CurrencyPersianName", true)[0].Text = name;
            form.Controls.Find("CurrencyEnglishName", true)[0].Text = "Test " + name;
            Click(form, "btnOk");

            // A currency added on this form is stored with CurrencyDefineBySystem false.
            Assert.Equal(1L, QueryBFL.ExecuteScalar("SELECT COUNT(*) FROM GeneralCurrencyInfo WHERE CurrencyPersianName = @p0 AND CurrencyEnglishName = @p1 "
                + "AND NOT CurrencyDefineBySystem", name, "Test " + name));
            Click(form, "btnAddNew");
            form.Controls.Find("CurrencyEnglishName", true)[0].Text = "Nameless " + name;
            // Leaving the Persian name empty is refused with a message, and the query below
            // confirms nothing was written.
            Assert.Contains("لطفا «نام ارز» را وارد کنید.", Click(form, "btnOk"));
            Assert.Equal(0L, QueryBFL.ExecuteScalar("SELECT COUNT(*) FROM GeneralCurrencyInfo WHERE CurrencyEnglishName = @p0", "Nameless " + name));
            // The refused record is cancelled, which leaves the form without a pending new row.
            Click(form, "btnCancel");
        }

        // This branch and the other one, and the center types that the ledger system (SHTAS) sends between them.
        private long Branches()
        {
            // The two branches are entity * 10 and entity * 10 + 1, each named after name.
            Sql("INSERT INTO Transfer_Branchs VALUES (@p0, @p1), (@p0 + 1, @p2)", entity * 10, "شعبه " + name, "شعبه ديگر " + name);
            // The transfer table is named after name, so log rows and the import file's table are
            // this instance's alone. The queries use @FinAccCenterTypeDesc@ as a placeholder and
            // compare descriptions, so existence and matching go by description. The insert
            // returns no id for an empty description.
            Sql("INSERT INTO Transfer_SysTables (Transfer_SysTableName, Transfer_SysTableSystem, Transfer_SysTableViewName, Transfer_SysTableDesc, "
                + "Transfer_TableSelectQuery, Transfer_TableSelectQueryOrderBy, Transfer_TablePK, Transfer_TableExistQuery, Transfer_TableInsertQuery, "
                + "Transfer_TableUpdateQuery, Transfer_TableMessageQuery, Transfer_SysTableAddLog) VALUES (@p0, 'SHTAS', 'FinAccCenterType', 'انواع مرکز', "
                + "@p1, 'ORDER BY FinAccCenterTypeID', 'FinAccCenterTypeID', "
                + "'SELECT FinAccCenterTypeID FROM FinAccCenterType WHERE FinAccCenterTypeDesc = N''@FinAccCenterTypeDesc@''', "
                + "'INSERT INTO FinAccCenterType (FinAccCenterTypeDesc) SELECT N''@FinAccCenterTypeDesc@'' WHERE N''@FinAccCenterTypeDesc@'' <> '''' RETURNING FinAccCenterTypeID', "
                + "'UPDATE FinAccCenterType SET FinAccCenterTypeDesc = N''@FinAccCenterTypeDesc@'' WHERE FinAccCenterTypeID = @Param_ID', "
                + "'نوع مرکز @FinAccCenterTypeDesc@', true)", name, "WHERE FinAccCenterTypeDesc LIKE '" + name + "%'");
            // This branch's id; the tests take the other branch as this plus one.
            return entity * 10;
        }

        // A warehouse receipt of the other system, of this test's type: a debit and a credit item of one price.
        private long Document(string group, float price)
        {
            // The description joins "رسيد " to the price as it formats, so 100f gives "رسيد 100",
            // the text the grouping test reads back. The second group is always name, which the
            // template criterion test relies on.
            long id = Convert.ToInt64(QueryBFL.ExecuteScalar("INSERT INTO FinTempDocs (FinEntityID, FinTempDocDesc, FinTempDocDate, FinTempDocGroup1, FinTempDocGroup2) "
                + "VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING FinTempDocID", entity, "رسيد " + price, DateTime.Today, group, name));
            // @p3 is used for both items, so a document always balances: item type 1 is posted to
            // the debit account and item type 2 to the credit account.
            Sql("INSERT INTO FinTempDocItems (FinTempDocID, FinTempDocItemAccCode, FinTempDocItemDesc, FinTempDocItemPrice, FinTempDocItemType) "
                + "VALUES (@p0, @p1, 'ورود کالا', @p3, 1), (@p0, @p2, 'ورود کالا', @p3, 2)", id, debit, credit, price);
            return id;
        }

        // A voucher of the warehouse system in the current period, waiting to be registered.
        private long TempVoucher(float price)
        {
            // The main window is opened before App.finAccSysInfo is read for the current period.
            ProgramStart.MainWindow();
            long id = Convert.ToInt64(QueryBFL.ExecuteScalar("INSERT INTO FinTransactionsTempH (FinPeriodID, FinTransactionsTempHDate, FinTransactionsTempHTitle, "
                + "FinTransactionsTempHType, FinTransactionsTempHSysName, FinTransactionsTempHSysDesc) VALUES (@p0, @p1, @p2, 1, 'SHWHS', 'سیستم انبار') "
                + "RETURNING FinTransactionsTempHID", App.finAccSysInfo.CurrentFinPeriodID, DateTime.Today, name));
            // Row 1 is the debit of the given price and row 2 the credit of the same price. The
            // other-systems test clears row 1's code and types into it again.
            Sql("INSERT INTO FinTransactionsTempRow (FinTransactionsTempHID, FinAccCode, FinTransactionsTempDRow, FinTransactionsTempDDesc, "
                + "FinTransactionsTempDDebitPrice, FinTransactionsTempDCreditPrice) VALUES (@p0, @p1, 1, 'خريد', @p3, 0), (@p0, @p2, 2, 'خريد', 0, @p3)",
                id, debit, credit, price);
            return id;
        }

        // Opens a template settings screen on this test's entity, starts a new template and gives it a title through the formula editor.
        private Control NewTemplate(string menuItem)
        {
            // The choice is the system name, which limits the entity combo to entities of 'SHWHS'
            // such as this one.
            Control settings = Host(menuItem, "SHWHS").Hosted;
            ComboBox entities = (ComboBox)settings.Controls.Find("cmbFinEntities", true)[0];
            entities.SelectedIndex = entities.FindStringExact(name);
            Click(settings, "btnAddNew");
            // The title formula uses a bracketed caption. The saved template stores it as N'رسيد '
            // + @Param_<entity * 10 + 1>.
            Click(settings.Controls.Find("ctrlDescFormula", true)[0], "btnEdit", form => Formula(form, "رسيد [شرح رسيد]"));
            return settings;
        }

        private static ControlHostForm Host(string menuItem, string choice)
        {
            // The cast assumes the menu item opens a ControlHostForm; every caller reads its
            // Hosted control.
            ControlHostForm host = (ControlHostForm)ProgramStart.Open(menuItem);
            if (choice != null)
            {
                ComboBox choices = (ComboBox)host.Controls.Find("cmbChoice", true)[0];
                // A row matches when any of its columns, converted to text, equals the choice, so
                // either an id or a name works. If none matches, FindIndex gives -1 and the combo
                // is left with no selection.
                choices.SelectedIndex = choices.Items.Cast<DataRowView>().ToList().FindIndex(r => r.Row.ItemArray.Any(v => Convert.ToString(v) == choice));
                // DoEvents lets the selection handlers load the hosted control before the caller
                // looks for its children.
                Application.DoEvents();
            }
            return host;
        }

        // Types the path into a file dialog and presses its Open/Save button.
        private static void ChooseFile(Form dialog, string path)
        {
            // The search goes only two levels deep, to the dialog's children and their children,
            // which is where the file-name box is taken from.
            Control[] all = dialog.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToArray();
            // The exact type test skips controls derived from ComboBox. The first plain, editable
            // combo is taken as the file-name box.
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        // Lets the program's timers and background work run until the condition holds.
        private static void Wait(Func<bool> done)
        {
            // The condition gets 20 seconds. If it still fails, Wait returns quietly and the
            // caller's next assertion reports it.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                // The short sleep keeps the loop from spinning between message pumps.
                Thread.Sleep(20);
            }
        }

        // Presses a button and answers the windows it opens (message boxes with Yes, other dialogs by answer); with until,
        // the program's timers run until it holds. Returns the messages shown.
        private static List<string> Click(Control root, string button, Action<Form> answer = null, Func<bool> until = null)
        {
            // As under Application.Run, work handed back to the window's thread (a BackgroundWorker's completion) runs on it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Dialogs.Answering runs the press and the wait, handing each window that opens to the
            // answer. Its return value is passed through unchanged.
            return Dialogs.Answering(() =>
            {
                // The wait runs inside Answering, so dialogs raised by timers or background work
                // are answered too.
                Press(root, button);
                if (until != null)
                    Wait(until);
            }, answer);
        }

        private static void Press(Control root, string button)
        {
            // Find searches all descendants and takes the first match; a missing name throws here.
            Button pressed = (Button)root.Controls.Find(button, true)[0];
            // (a grid that refuses its typed text keeps the focus, and the click does not reach the button)
            pressed.Focus();
            // The click happens only when the button could take the focus from the control being
            // edited.
            if (pressed.Focused)
                pressed.PerformClick();
            // DoEvents lets the click's effects run before the caller inspects the screen.
            Application.DoEvents();
        }

        // Types a formula into the formula editor and presses OK; a refused formula leaves the editor, which is cancelled.
        private static void Formula(Form editor, string text)
        {
            // Setting Text bypasses typing, so the editor sees the whole formula at once.
            editor.Controls.Find("txtFormula", true)[0].Text = text;
            Press(editor, "btnOK");
            // When OK accepts the formula, the dialog's result is already set. Setting Cancel on a
            // refused one closes the modal dialog, so the caller's Click can return.
            if (editor.DialogResult == DialogResult.None)
                editor.DialogResult = DialogResult.Cancel;
        }

        // Edits a cell of the grid's current (or new) row with its custom editor, as a double-click on the cell does.
        private static void EditCell(UltraGrid grid, string column, Action<Control> fill)
        {
            // The UltraGrid wraps exactly one DataGridView; Single throws if there is none or more
            // than one.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            if (grid.Row < 0)
                grid.MoveToNewRecord();
            grid.CurrentColumn = grid.RootTable.Columns[column];
            // BeginEdit(true) opens the column's editor with its text selected, as a double-click
            // does.
            view.BeginEdit(true);
            Application.DoEvents();
            // The editing control is taken to be the last visible child of the view that is not a
            // scroll bar.
            Control editor = view.Controls.Cast<Control>().LastOrDefault(c => c.Visible && !(c is ScrollBar));
            if (fill != null)
                fill(editor);
            // UpdateData commits the cell, so a new-record line becomes a real row and its
            // handlers run.
            grid.UpdateData();
            Application.DoEvents();
        }

        private static void Sql(string sql, params object[] args)
        {
            // Arguments bind in order to @p0, @p1 and so on; one argument can appear several times
            // in the SQL, as @p0 does in the constructor.
            QueryBFL.ExecuteNonQuery(sql, args);
        }
    }
}

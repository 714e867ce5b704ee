/*
 * Exercises the voucher, treasury-document, temporary-voucher, document-analysis and payment
 * facades through their public calls, then checks the results with direct SQL. xUnit creates a
 * fresh instance for each test, so the constructor picks a year, creates a period spanning it and
 * adds two accounts under a tagged root. Vouchers built by the Voucher helper debit A and credit
 * B, and the facade numbers them by date within the period. The export and import tests write XML
 * to the temp folder and import it into a second period over the same year, created by NewPeriod.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using MGS.Infra.Tiers;
using Xunit;

namespace Dalvonor.Treasury.Tests.BizFacadeLayer
{
    // Vouchers and treasury documents, each test in a fiscal period of its own (a year long ago, so that none of them
    // becomes the current period), on accounts R > A, B of its own.
    public class VoucherTests
    {
        private readonly FinTransactionsHBFL vouchers = new FinTransactionsHBFL();
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly DateTime day;
        private readonly long period, a, b;

        public VoucherTests()
        {
            // The year falls between 1900 and 1989 inclusive, on 1 March; the offsets used below,
            // from −10 to +30 days, stay inside that calendar year, which NewPeriod spans.
            day = new DateTime(1900 + new Random(Guid.NewGuid().GetHashCode()).Next(0, 90), 3, 1);
            period = NewPeriod();
            // The root has no parent and a tagged code, so the complete codes of A and B are
            // unique to this test.
            long root = Id("INSERT INTO FinAccCodes (FinAccCode, FinAccPersianName, FinAccEssence, FinAccIsBlock) VALUES (@p0, 'ریشه', 1, false) "
                + "RETURNING FinAccID", "V" + tag);
            a = Account(root, "01");
            b = Account(root, "02");
        }

        [Fact]
        public void VouchersAreNumberedByDateAndCloseUpOnDelete()
        {
            // The vouchers are inserted out of date order; numbers follow the date, so early,
            // middle and late end up as 1, 2 and 3.
            long late = Voucher(day.AddDays(2), 100), early = Voucher(day, 100), middle = Voucher(day.AddDays(1), 100);

            Assert.Equal(new long[] { 1, 2, 3 }, new[] { early, middle, late }.Select(Number).ToArray());
            // Day+1 holds only the middle voucher, so both lookups give 2. The +5 hours shows that
            // a time within the day still matches, and a day before any voucher gives −1.
            Assert.Equal(2, vouchers.GetFirstTransNoOnDate(day.AddDays(1), period));
            Assert.Equal(2, vouchers.GetLastTransNoOnDate(day.AddDays(1).AddHours(5), period));
            Assert.Equal(-1, vouchers.GetLastTransNoOnDate(day.AddDays(-1), period));
            Assert.Equal(middle, vouchers.GetTransID(2, period));
            // Looking up by date on day+2 returns the late voucher's header ID.
            Assert.Equal(late, vouchers.GetTransID(day.AddDays(2), period, false));
            Assert.Equal(day.AddDays(2), vouchers.GetTransDateByNo(3, period));

            // Moves number 3 (late) to position 1 with date day, which pushes early and middle to
            // 2 and 3.
            vouchers.MoveTransTo((int)late, 3, 1, day, period, true);
            Assert.Equal(new long[] { 1, 2, 3 }, new[] { late, early, middle }.Select(Number).ToArray());

            // Deleting number 2 closes the gap: middle drops from 3 to 2. The last number in the
            // period is then 2, and its date, day+1, comes back through the ref argument.
            vouchers.DeleteTrans(Key(early));
            DateTime last = DateTime.MinValue;
            Assert.Equal(2, vouchers.GetLastTransNo(period, FinTransactionsHBFL.FinTransStatusType.All, ref last));
            Assert.Equal(day.AddDays(1), last);
            // All vouchers here carry status 0, and for them the Registered filter gives 0.
            Assert.Equal(0, vouchers.GetLastTransNo(period, FinTransactionsHBFL.FinTransStatusType.Registered, ref last));
            Assert.Equal(new long[] { 1, 2 }, new[] { late, middle }.Select(Number).ToArray());
        }

        [Fact]
        public void IssuedTreasuryDocumentIsTheLedgerVoucherAndFollowsItsEdits()
        {
            // This voucher at day+5 sits after the document's first date and before its edited
            // date, which is why the document's number later moves from 1 to 2.
            Voucher(day.AddDays(5), 10);
            TreasuryTempDocsBFL docs = Docs();
            DataTable table = NewDocument(docs, day, 700, 700);
            // The issued document's ID is also its voucher header ID, as the first assertion
            // checks.
            long doc = Convert.ToInt64(table.Rows[0]["TreasuryTempDocID"]);
            // 700 debit against 500 credit: this is the unbalanced document that InsertToTempDoc
            // refuses.
            DataTable unbalanced = NewDocument(Docs(), day, 700, 500);

            Assert.Equal(doc, Convert.ToInt64(table.Rows[0]["FinTransactionsHID"]));
            Assert.False(vouchers.InsertToTempDoc(period, new ArrayList { Convert.ToInt64(unbalanced.Rows[0]["TreasuryTempDocID"]) }, 1));
            // The balanced document goes in once; a second call for the same ID returns false.
            Assert.True(vouchers.InsertToTempDoc(period, new ArrayList { doc }, 1));
            Assert.False(vouchers.InsertToTempDoc(period, new ArrayList { doc }, 1));
            Assert.Equal(1, Number(doc));
            Assert.Equal("1", Scalar("SELECT TreasuryTempDocNo FROM TreasuryTempDocs WHERE TreasuryTempDocID = @p0", doc));
            // Both voucher rows use the item IDs as FinTransactionsDID and the document ID as
            // their header, so the join counts 2.
            Assert.Equal(2L, Id("SELECT COUNT(*) FROM FinTransactionRow r JOIN TreasuryTempDocItems i ON i.TreasuryTempDocItemID = r.FinTransactionsDID "
                + "WHERE r.FinTransactionsHID = @p0 AND i.TreasuryTempDocID = @p0", doc));

            // The edit starts from a fresh read of header and items. The items table is linked for
            // SaveChanges by storing it in the header table's ExtendedProperties under the
            // relation.
            table = (DataTable)docs.GetByCriteria(Criteria.EqualCriteria("TreasuryTempDocID", doc));
            DataTable items = (DataTable)new TreasuryTempDocItemsBFL().GetByCriteria(Criteria.EqualCriteria("TreasuryTempDocID", doc));
            table.ExtendedProperties[docs.Relations[0]] = items;
            table.Rows[0]["TreasuryTempDocDate"] = day.AddDays(9);
            foreach (DataRow item in items.Rows)
                item[Convert.ToSingle(item["TreasuryTempDocItemDebitPrice"]) > 0 ? "TreasuryTempDocItemDebitPrice" : "TreasuryTempDocItemCreditPrice"] = 900f;
            docs.SaveChanges(table);

            // Now dated day+9, after the day+5 voucher, the document's voucher is number 2.
            Assert.Equal(2, Number(doc));
            Assert.Equal(1800.0, Convert.ToDouble(Scalar("SELECT SUM(FinTransactionsDDebitPrice + FinTransactionsDCreditPrice) FROM FinTransactionRow WHERE FinTransactionsHID = @p0", doc)));
            // Deleting the document also removes its voucher header.
            docs.Delete(Key(doc));
            Assert.Equal(0L, Id("SELECT COUNT(*) FROM FinTransactionsH WHERE FinTransactionsHID = @p0", doc));
        }

        [Fact]
        public void SearchFindsDocumentsByRowTextAndTotals()
        {
            NewDocument(Docs(), day, 250, 250);
            // The filter mixes header, item and total columns: a document number above −1, item
            // text containing the tag, a debit total of at least 250, and this period only.
            string where = "TreasuryTempDocs.TreasuryTempDocNo > -1 AND TreasuryTempDocItemDesc LIKE '%" + tag + "%' AND SumDebitPrice >= 250 "
                + "AND TreasuryTempDocs.FinPeriodID IN (" + period + ")";

            Assert.Equal(1, new TreasuryTempDocsBFL().GetHeaderDetailForSearch(where).Rows.Count);
            Assert.Equal(2, new TreasuryTempDocsBFL().GetHeaderForSearch(where).Rows.Count);
            // A filter naming an unknown column returns a row whose first value is −1, with no
            // exception.
            Assert.Equal(-1, Convert.ToInt32(new TreasuryTempDocsBFL().GetHeaderForSearch("NoSuchColumn = 1").Rows[0][0]));
        }

        [Fact]
        public void ExportedVouchersImportIntoAnotherPeriodOnce()
        {
            // Two vouchers, numbered 1 and 2, are exported by that number range.
            long first = Voucher(day, 120), second = Voucher(day.AddDays(1), 80);
            string file = Path.Combine(Path.GetTempPath(), "vouchers-" + tag + ".xml");
            DataSet export = vouchers.GetAllTransDepandedForExport(1, 2, period);
            // Writing the file and reading it back through DataSet XML lets the namespace and
            // table count be checked before importing.
            export.WriteXml(file);
            DataSet read = new DataSet();
            read.ReadXml(file);
            // The target is a second period covering the same year.
            long target = NewPeriod();

            Assert.Equal(FinTransactionsHBFL.ExportNamespace, read.Namespace);
            Assert.Equal(2, read.Tables.Count);
            // The first import returns no error rows and recreates both vouchers, whose debit
            // totals come back by number as 120 and 80.
            Assert.Empty(vouchers.ImportTransactionsFromXmlFile(file, 3, target).Rows);
            Assert.Equal(new[] { 120.0, 80.0 }, ExecuteColumn("SELECT SUM(r.FinTransactionsDDebitPrice)::float8 FROM FinTransactionsH h JOIN FinTransactionRow r "
                + "ON r.FinTransactionsHID = h.FinTransactionsHID WHERE h.FinPeriodID = @p0 GROUP BY h.FinTransactionsNo ORDER BY h.FinTransactionsNo", target));
            // Importing the same file again rejects both vouchers, and each error row carries the
            // text matched here.
            Assert.Equal(2, vouchers.ImportTransactionsFromXmlFile(file, 3, target).Rows.Cast<DataRow>().Count(r => r["ErrorDesc"].ToString().Contains("قبلا")));
            File.Delete(file);
        }

        [Fact]
        public void ImportLeavesOutUnbalancedVouchersAndUnknownAccounts()
        {
            Voucher(day, 60);
            Voucher(day, 70);
            DataSet export = vouchers.GetAllTransDepandedForExport(1, 2, period);
            // Raising row 0's debit to 61 unbalances its voucher, and row 2 gets an account code
            // that no account has.
            export.Tables[0].Rows[0]["FinTransactionsDDebitPrice"] = 61.0;
            export.Tables[0].Rows[2]["FinAccCompleteCode"] = "NO-" + tag;
            string file = Path.Combine(Path.GetTempPath(), "vouchers-" + tag + ".xml");
            export.WriteXml(file);
            long target = NewPeriod();

            string[] errors = vouchers.ImportTransactionsFromXmlFile(file, 3, target).Rows.Cast<DataRow>().Select(r => r["ErrorDesc"].ToString()).ToArray();

            Assert.Contains(errors, e => e.Contains("تراز نیست"));
            Assert.Contains(errors, e => e.Contains("NO-" + tag));
            // Neither voucher reaches the target period.
            Assert.Equal(0L, Id("SELECT COUNT(*) FROM FinTransactionsH WHERE FinPeriodID = @p0", target));
            File.Delete(file);
        }

        [Fact]
        public void TemporaryVouchersTransferOnlyWhenEveryCodeIsKnown()
        {
            FinTransactionsTempHBFL temps = new FinTransactionsTempHBFL();
            // Each temporary voucher debits 10 to the given code and credits 10 to B's code; bad
            // uses a code that matches no account.
            long good = TempVoucher(Code(a)), bad = TempVoucher("X-" + tag);
            string message = null;

            // The batch containing the unknown code returns only that code's row. The batch with
            // good alone returns no errors and links the temporary header to voucher number 1.
            DataTable refused = temps.TransferFinTransactionsTemp(new ArrayList { good, bad }, period, ref message);
            DataTable errors = temps.TransferFinTransactionsTemp(new ArrayList { good }, period, ref message);

            Assert.Equal("X-" + tag, refused.Rows.Cast<DataRow>().Single()["FinAccCode"]);
            Assert.Empty(errors.Rows);
            long voucher = Id("SELECT FinTransactionsHID FROM FinTransactionsTempH WHERE FinTransactionsTempHID = @p0", good);
            Assert.Equal(1, Number(voucher));
            // The transferred temporary voucher cannot be deleted in a batch, but the
            // untransferred one can.
            Assert.False(temps.DeleteBatch(new ArrayList { good }));
            Assert.True(temps.DeleteBatch(new ArrayList { bad }));
        }

        [Fact]
        public void PassedDocumentsLeaveTheOpenDocuments()
        {
            long voucher = Voucher(day, 40);
            // Gives A's row of the voucher a document number (the tag) and a document date, which
            // makes it the period's one open document.
            QueryBFL.ExecuteNonQuery("UPDATE FinTransactionRow SET FinTransactionsDDocNo = @p1, FinTransactionsDDate = @p2 WHERE FinTransactionsHID = @p0 "
                + "AND FinAccID = @p3", (double)voucher, tag, day, (double)a);
            FinTransAnalyzeBFL analysis = new FinTransAnalyzeBFL();

            Assert.Single(analysis.GetAllOpenDocs(period).Rows);
            Assert.Single(analysis.GetTransInfoDetail(a, tag, day, period).Rows);
            // After passing, the same account, number and date no longer appear among the open
            // documents.
            analysis.PassThisDoc(a, tag, day, period);
            Assert.Empty(analysis.GetAllOpenDocs(period).Rows);
        }

        [Fact]
        public void RowInfoSumsTheAccountBeforeARow()
        {
            Voucher(day, 30);
            Voucher(day.AddDays(1), 45);

            // For row 1 of voucher 2 on A, the debit before it is voucher 1's 30; voucher 2's own
            // 45 is not counted.
            DataTable before = new FinTransactionRowBFL().GetTransRowMoreInfo(2, 1, Code(a), period);

            Assert.Equal(30.0, before.Rows[0]["SumDebitPriceBeforeThisRow"]);
            // With the second flag false the code is found; with it set, the same vouchers give
            // false.
            Assert.True(vouchers.ExistsTransByThisFinAccCompletedCode(Code(a), false, false));
            Assert.False(vouchers.ExistsTransByThisFinAccCompletedCode(Code(a), true, false));
        }

        [Fact]
        public void PassReportFollowsChequesThroughTheMonth()
        {
            DateTime monthEnd = day.AddDays(30);
            // A 500 cheque assigned 10 days before the month and passed on day 5, and a 200 cheque
            // assigned on day 3 and never passed.
            Payment(day.AddDays(-10), day.AddDays(5), 500);
            Payment(day.AddDays(3), null, 200);

            DataTable report = new TreasuryPaymentBFL().ReportPass(day, monthEnd, "DocSubject = '" + tag + "'").Tables[0];

            // The 500 cheque was outstanding at the month's start and passed within it, leaving 0;
            // the 200 cheque arrived within the month unpassed, so all 200 remains.
            Assert.Equal(new[] { 500L, 0L }, report.Rows.Cast<DataRow>().Select(r => (long)r["PreviousRemain"]).ToArray());
            Assert.Equal(new[] { 500L, 0L }, report.Rows.Cast<DataRow>().Select(r => (long)r["PassedInMonth"]).ToArray());
            Assert.Equal(new[] { 0L, 200L }, report.Rows.Cast<DataRow>().Select(r => (long)r["Remain"]).ToArray());
        }

        private long NewPeriod()
        {
            // Creates a calendar-year period for day's year with status 1 and the tagged
            // description; each call makes another period over the same dates.
            return Id("INSERT INTO FinPeriodInfo (FinPeriodStartDate, FinPeriodEndDate, FinPeriodDesc, FinPeriodStatus, FinPeriodYear) "
                + "VALUES (@p0, @p1, @p2, 1, @p3) RETURNING FinPeriodID", new DateTime(day.Year, 1, 1), new DateTime(day.Year, 12, 31), tag, day.Year);
        }

        private static long Id(string sql, params object[] args)
        {
            return Convert.ToInt64(QueryBFL.ExecuteScalar(sql, args));
        }

        private static object Scalar(string sql, params object[] args)
        {
            return QueryBFL.ExecuteScalar(sql, args);
        }

        private static double[] ExecuteColumn(string sql, params object[] args)
        {
            return QueryBFL.ExecuteDataTable(sql, args).Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0])).ToArray();
        }

        private long Account(long parent, string code)
        {
            return Id("INSERT INTO FinAccCodes (FinAccCode, FinAccPersianName, FinAccEssence, FinAccIsBlock, FinAccParentID) "
                + "VALUES (@p0, @p1, 1, false, @p2) RETURNING FinAccID", code, "حساب " + code, (double)parent);
        }

        private static string Code(long account)
        {
            return (string)Scalar("SELECT FinAccCompleteCode FROM FinAccCodes WHERE FinAccID = @p0", (double)account);
        }

        private static Identity Key(long id)
        {
            // Keys on FinTransactionsHID; it serves both DeleteTrans and the treasury-document
            // delete, because a document's ID is its voucher header ID.
            Identity key = new Identity(FinTransactionsHTableBase.FinTransactionsHID);
            key.Columns[0].Value = id;
            return key;
        }

        private static long Number(long voucher)
        {
            return Id("SELECT FinTransactionsNo FROM FinTransactionsH WHERE FinTransactionsHID = @p0", (double)voucher);
        }

        // A voucher numbered by its date: A debit / B credit.
        private long Voucher(DateTime date, int amount)
        {
            DataRow header = vouchers.Data.NewRow();
            header["FinPeriodID"] = period;
            // A number of 0 leaves numbering to the facade, which places the voucher by its date.
            header["FinTransactionsNo"] = 0;
            header["FinTransactionsDate"] = date;
            header["FinTransactionsHTitle"] = "سند " + tag + " " + amount;
            header["FinTransactionType"] = 1;
            header["FinTransactionsHStatus"] = 0;
            Identity id = null;
            // Insert fills id through ref with the new header's identity, and the two rows below
            // use it.
            vouchers.Insert(new FreeDataRow(header), ref id);
            FinTransactionRowBFL rows = new FinTransactionRowBFL();
            for (int i = 0; i < 2; i++)
            {
                DataRow row = rows.Data.NewRow();
                row["FinTransactionsHID"] = id.Columns[0].Value;
                row["FinAccID"] = i == 0 ? a : b;
                row["FinTransactionsDRow"] = i + 1;
                row["FinTransactionsDDesc"] = "ردیف";
                row["FinTransactionsDDebitPrice"] = i == 0 ? amount : 0;
                row["FinTransactionsDCreditPrice"] = i == 0 ? 0 : amount;
                rows.Insert(new FreeDataRow(row));
            }
            return Convert.ToInt64(id.Columns[0].Value);
        }

        private static TreasuryTempDocsBFL Docs()
        {
            TreasuryTempDocsBFL docs = new TreasuryTempDocsBFL();
            // The relation to items is keyed on an int TreasuryTempDocID column; callers reach it
            // as Relations[0] to attach an items table before SaveChanges.
            docs.Relations.Add(new FacadeRelation(new TreasuryTempDocItemsBFL(), new Identity(new DataColumn("TreasuryTempDocID", typeof(int)))));
            return docs;
        }

        // A treasury document saved as FinTransaction saves it: a header and two rows (A debit, B credit) through the relation.
        private DataTable NewDocument(TreasuryTempDocsBFL docs, DateTime date, int debit, int credit)
        {
            // The condition "1 = 0" fetches no rows, only empty tables with the right schema.
            DataTable table = (DataTable)docs.GetByCriteria(Criteria.CreateCriteriaBySQLText("1 = 0"));
            DataTable items = (DataTable)new TreasuryTempDocItemsBFL().GetByCriteria(Criteria.CreateCriteriaBySQLText("1 = 0"));
            table.ExtendedProperties[docs.Relations[0]] = items;
            DataRow doc = table.NewRow();
            // The number stays "0" until InsertToTempDoc issues the document, after which it reads
            // "1" in the second test.
            doc["TreasuryTempDocNo"] = "0";
            doc["TreasuryTempDocDate"] = date;
            doc["TreasuryTempDocDesc"] = "سند خزانه " + tag;
            doc["FinPeriodId"] = period;
            table.Rows.Add(doc);
            for (int i = 0; i < 2; i++)
            {
                DataRow item = items.NewRow();
                // Items take the header's TreasuryTempDocID as it stands before saving, so the
                // pair is linked through the relation when saved.
                item["TreasuryTempDocID"] = doc["TreasuryTempDocID"];
                item["FinAccId"] = i == 0 ? a : b;
                item["TreasuryTempDocItemDesc"] = "ردیف " + tag;
                item["TreasuryTempDocItemDebitPrice"] = i == 0 ? debit : 0;
                item["TreasuryTempDocItemCreditPrice"] = i == 0 ? 0 : credit;
                items.Rows.Add(item);
            }
            docs.SaveChanges(table);
            return table;
        }

        private long TempVoucher(string code)
        {
            // The header is inserted first; its rows name accounts by code and not by ID, and the
            // transfer resolves those codes.
            long id = Id("INSERT INTO FinTransactionsTempH (FinPeriodID, FinTransactionsTempHDate, FinTransactionsTempHTitle, FinTransactionsTempHType, "
                + "FinTransactionsTempHSysName, FinTransactionsTempHSysDesc) VALUES (@p0, @p1, @p2, 1, 'SYS', 'سیستم') RETURNING FinTransactionsTempHID",
                (double)period, day, tag);
            QueryBFL.ExecuteNonQuery("INSERT INTO FinTransactionsTempRow (FinTransactionsTempHID, FinAccCode, FinTransactionsTempDRow, FinTransactionsTempDDesc, "
                + "FinTransactionsTempDDebitPrice, FinTransactionsTempDCreditPrice) VALUES (@p0, @p1, 1, 'ردیف', 10, 0), (@p0, @p2, 2, 'ردیف', 0, 10)",
                (double)id, code, Code(b));
            return id;
        }

        private void Payment(DateTime assigned, DateTime? passed, long price)
        {
            // DocNo and DocSubject both receive the tag (@p2), and the report filters on
            // DocSubject. IsPass follows whether a pass date was given, and PassDate stays null
            // otherwise.
            QueryBFL.ExecuteNonQuery("INSERT INTO TreasuryPayment (FinPeriodId, PaymentType, DocTypeId, DocDate, DocNo, FinAccId, DocSubject, DocPrice, FundId, "
                + "AssignmentAccountId, AssignmentDate, IsPass, PassDate) VALUES (@p0, 1, 1, @p1, @p2, @p3, @p2, @p4, 1, 1, @p1, @p5, @p6)",
                (double)period, assigned, tag, (double)a, price, passed.HasValue, passed.HasValue ? (object)passed.Value : null);
        }
    }
}

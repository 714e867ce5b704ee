/*
 * Reassigns a financial account from an old complete code to a new one. It validates the pair,
 * creates any missing levels of the new hierarchical code by copying attributes from the old
 * account, and then repoints transaction detail rows from the old account ID to the new one.
 * Complete codes are dash-separated segments, one per level, and the helpers work on codes
 * normalized by GetValidCompleteCode. The Change button first runs IsValidCodes, which stops at
 * the first failing rule, then CreateCompleteCode builds or finds the target leaf, and finally
 * FinTransactionRowBFL.ChangeTransDetailAccID performs the transfer. Each helper creates its own
 * business-facade instance and queries by complete code.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MGS.Data;
using MGS.Infra.UI.Messages;

using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.UI.Controls;

using MessageBox = MGS.Infra.UI.Messages.MessageBox;


namespace Dalvonor.Treasury.UI
{
    public class FinAccCodeChange : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Label label1;
        private Button btnExit;
        private Label label3;
        /// <summary>
        /// The two masked boxes feed every check, and their TextWithMask is always passed through
        /// GetValidCompleteCode before it is used.
        /// </summary>
        private FinAccCodeMask txtOldCode;
        private FinAccCodeMask txtNewCode;
        private GroupBox groupBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FinAccCodeChange()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Normalizes a masked code by splitting on dashes, trimming each segment, dropping empty
        /// segments and rejoining the rest with single dashes. For example, " 10 - 02 --" becomes
        /// "10-02". Input with no non-blank segment gives an empty string, which IsValidCodes
        /// treats as a missing old code.
        /// </summary>
        private string GetValidCompleteCode(string sourceCompleteCode)
        {
            string res = string.Empty;
            int count = 0;
            string[] codes = sourceCompleteCode.Split('-');
            for (int i = 0; i < codes.Length; i++)
            {
                if (codes[i].Trim() != string.Empty)
                {
                    // The separator depends on the count of kept segments rather than on the index
                    // i, so skipped empty segments never produce a leading or doubled dash.
                    if (count > 0)
                        res += "-";
                    count++;
                    res += codes[i].Trim();
                }
            }
            return res;
        }
        /// <summary>
        /// Reports whether the account has no children. A subquery selects the FinAccID of rows
        /// with this complete code, and the outer query looks for rows whose FinAccParentID is in
        /// that set. A code that matches no row also yields true, because the subquery is then
        /// empty.
        /// </summary>
        private bool IsLastLevel(string completeCode)
        {
            FinAccCodesBFL finBfl = new FinAccCodesBFL();
            Criteria cr = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, completeCode);
            Query q;
            QueryParameter qp = new QueryParameter(FinAccCodesTableBase.FinAccID.ColumnName);
            QueryParameterCollection qpc = new QueryParameterCollection();
            qpc.Add(qp);
            q = Query.SelectQuery(FinAccCodesTableBase.DataTableName, qpc, cr);
            Criteria cr1 = Criteria.InCriteria(FinAccCodesTableBase.FinAccParentID.ColumnName, q);

            DataTable dt = (DataTable)finBfl.GetByCriteria(cr1);

            if (dt.Rows.Count > 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Checks the code against the level layout in App.finAccSysInfo. The nth non-empty segment
        /// must be no longer than Levels[n-1].LevelLen, and there may be no more segments than
        /// LevelCount. With level lengths 2 and 3, "10-123" passes, while "10-1234" and "10-123-4"
        /// fail. An empty code passes, because no segment is checked.
        /// </summary>
        private bool IsValidLevelLength(string completeCode)
        {
            string[] codes = completeCode.Split('-');
            int count = 0;
            for (int i = 0; i < codes.Length; i++)
            {
                if (codes[i].Trim() != string.Empty)
                {
                    count++;
                    if (count <= App.finAccSysInfo.LevelCount)
                    {
                        // Length is measured on the untrimmed segment, so the check relies on the
                        // code having been normalized first.
                        if (codes[i].Length > App.finAccSysInfo.Levels[count - 1].LevelLen)
                            return false;

                    }
                    else
                    {
                        return false;
                    }

                }
            }
            return true;
        }
        /// <summary>
        /// Returns every prefix of the code, one per level, so "10-02-005" yields "10", "10-02" and
        /// "10-02-005". Each entry extends the previous one through arl[i - 1], which lines up with
        /// i only when no empty segment is skipped. Both callers pass codes already normalized by
        /// GetValidCompleteCode.
        /// </summary>
        private ArrayList GetAllCompleteCodes(string completeCode)
        {
            string[] codes = completeCode.Split('-');
            ArrayList arl = new ArrayList();
            for (int i = 0; i < codes.Length; i++)
            {
                if (codes[i].Trim() != string.Empty)
                {
                    if (arl.Count > 0)
                        arl.Add(arl[i - 1].ToString() + "-" + codes[i]);
                    else
                        arl.Add(codes[i]);
                }
            }
            return arl;
        }
        /// <summary>
        /// Returns the text after the final dash, so "10-02-005" gives "005". A code with no dash,
        /// or one that ends in a dash, comes back unchanged.
        /// </summary>
        private string GetLastPart(string completeCode)
        {
            int lastIndexOfMine = completeCode.LastIndexOf('-');
            if (lastIndexOfMine >= 0 && lastIndexOfMine < (completeCode.Length - 1))
            {
                return completeCode.Substring(lastIndexOfMine + 1);
            }
            return completeCode;
        }
        /// <summary>
        /// Walks the prefixes of the new code from the top level down and returns the ID of the
        /// deepest level. It returns -1 when either code is empty or a template row cannot be
        /// found. Prefixes accepted by FinAccCodeInfo.IsValid are looked up and reused; the others
        /// are inserted as new rows under the level handled just before them.
        /// </summary>
        private long CreateCompleteCode(string oldCompleteCode, string newCompleteCode)
        {
            ArrayList arlOld = GetAllCompleteCodes(oldCompleteCode);
            ArrayList arlNew = GetAllCompleteCodes(newCompleteCode);

            FinAccCodeInfo finAccCodeInfo = new FinAccCodeInfo();

            FinAccCodesBFL finAccCodesBfl = new FinAccCodesBFL();
            Criteria cr = null;
            DataTable dt = new DataTable();

            // The value -1 means no parent has been found yet, so a level inserted while it still
            // holds -1 gets a null parent.
            long lastParentId = -1;

            // Both codes must yield at least one level; otherwise the method returns -1 without
            // querying the database.
            if (arlOld.Count > 0 && arlNew.Count > 0)
            {
                for (int i = 0; i < arlNew.Count; i++)
                {
                    if (!finAccCodeInfo.IsValid(arlNew[i].ToString()))
                    {
                        // The template row is the old code's prefix at the same depth, or the old
                        // leaf when the new code is deeper. Example: old "10-02", new "11-05-007",
                        // with only "11" already present. "11" is reused, and "11-05" copies from
                        // "10-02". "11-05-007" also copies from "10-02", because index 2 falls
                        // back to old index 1.
                        int oldIndex = arlOld.Count - 1;
                        if (i < arlOld.Count)
                            oldIndex = i;

                        cr = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, arlOld[oldIndex].ToString());
                        dt = (DataTable)finAccCodesBfl.GetByCriteria(cr);
                        if (dt.Rows.Count > 0)
                        {
                            FinAccCodesTable finAccCodesTable = new FinAccCodesTable();
                            FreeDataRow fdr;
                            fdr = ((DataRowBase)((Dalvonor.Treasury.Data.Base.FinAccCodesTableBase)finAccCodesTable).NewRow()).GetFreeDataRow();
                            DataRow lastDataRow = dt.Rows[0];
                            Identity ider = new Identity();

                            // Only the last segment is stored as FinAccCode. Names, essence, block
                            // flag, currency, attribute flags, value range, limits and minor code
                            // all come from the template row.
                            fdr[FinAccCodesTableBase.FinAccCode.ColumnName] = GetLastPart(arlNew[i].ToString());
                            fdr[FinAccCodesTableBase.FinAccCompleteDesc.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccCompleteDesc.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccPersianName.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccPersianName.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccEssence.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccEssence.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccIsBlock.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccIsBlock.ColumnName];
                            fdr[FinAccCodesTableBase.CurrencyID.ColumnName] = lastDataRow[FinAccCodesTableBase.CurrencyID.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccEnglishName.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccEnglishName.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccHaveDocument.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccHaveDocument.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccHaveQty.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccHaveQty.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccHaveTime.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccHaveTime.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccHaveCenter.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccHaveCenter.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccMinValRow.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccMinValRow.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccMaxValRow.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccMaxValRow.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccDebitLimit.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccDebitLimit.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccCreditLimit.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccCreditLimit.ColumnName];
                            fdr[FinAccCodesTableBase.FinAccMinorCode.ColumnName] = lastDataRow[FinAccCodesTableBase.FinAccMinorCode.ColumnName];
                            // A top-level insert still sees lastParentId as -1 and is stored with
                            // a null parent.
                            if (lastParentId > 0)
                                fdr[FinAccCodesTableBase.FinAccParentID.ColumnName] = lastParentId;
                            else
                                fdr[FinAccCodesTableBase.FinAccParentID.ColumnName] = DBNull.Value;
                            // The identity returned by Insert becomes the parent of the next
                            // level, which is why prefixes must be processed from shortest to
                            // longest.
                            finAccCodesBfl.Insert(fdr, out ider);
                            lastParentId = System.Convert.ToInt64(ider.Columns[0].Value);
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        // This branch reads Rows[0] directly, so it depends on a prefix accepted
                        // by IsValid having a row with exactly this complete code.
                        cr = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, arlNew[i].ToString());
                        dt = (DataTable)finAccCodesBfl.GetByCriteria(cr);
                        lastParentId = long.Parse(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName].ToString());
                    }


                }
                return lastParentId;

            }
            else
            {
                return -1;
            }

        }
        /// <summary>
        /// Applies the rules in order, and at the first failure shows a message, focuses the
        /// offending box and returns false. The old code must be non-empty and accepted by
        /// FinAccCodeInfo.IsValid, the new code must fit the level layout, and the old account must
        /// have no children. Later checks query ExistsTransByThisFinAccCompletedCode for the old
        /// code with different flag pairs, and two of them end in Yes/No prompts, so a true result
        /// can depend on user confirmation.
        /// </summary>
        private bool IsValidCodes()
        {
            string oldCompleteCode = GetValidCompleteCode(txtOldCode.TextWithMask);
            string newCompleteCode = GetValidCompleteCode(txtNewCode.TextWithMask);

            oldCompleteCode = GetValidCompleteCode(txtOldCode.TextWithMask);
            FinAccCodeInfo finAccCodeInfo = new FinAccCodeInfo();
            if (oldCompleteCode == string.Empty || (!finAccCodeInfo.IsValid(oldCompleteCode)))
            {
                MessageBox.ShowMessage("لطفا در وارد کردن کد سرفصل قدیم ، دقت کنید", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                txtOldCode.Focus();
                return false;
            }
            // Only segment lengths and level count are checked for the new code here; it may or
            // may not already exist.
            if (!IsValidLevelLength(newCompleteCode))
            {
                MessageBox.ShowMessage("طول کدینگ کد سرفصل جدید ، با کدینگ سیستم مطابقت ندارد", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                txtNewCode.Focus();
                return false;
            }

            if (!IsLastLevel(oldCompleteCode))
            {
                MessageBox.ShowMessage("سرفصل قدیم ، در آخرین سطح نبوده و قابل تغییر نیست", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                txtOldCode.Focus();
                return false;
            }


            var finTransactionsHBfl = new FinTransactionsHBFL();

            // With flags (true, false), a positive answer blocks the change outright, with no
            // prompt.
            if (finTransactionsHBfl.ExistsTransByThisFinAccCompletedCode(oldCompleteCode, true, false))
            {
                MessageBox.ShowMessage("سرفصل قدیم ، سند ثبت شده دارد و قابل تغییر نیست", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                txtOldCode.Focus();
                return false;
            }
            ArrayList arl = GetAllCompleteCodes(newCompleteCode);
            // A new code with one level, or with none, is refused when the (false, true) query
            // finds transactions for the old code.
            if (arl.Count <= 1)
            {
                if (finTransactionsHBfl.ExistsTransByThisFinAccCompletedCode(oldCompleteCode, false, true))
                {
                    MessageBox.ShowMessage("سر فصل قدیم ، سند خورده است.\nاین سرفصل ، نمی تواند به بالاترین سطح منتقل شود", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    txtOldCode.Focus();
                    return false;
                }
            }
            
            // When the (false, false) query finds transactions, the change is refused if the new
            // code exists and has children. Any other target needs the user to confirm.
            if (finTransactionsHBfl.ExistsTransByThisFinAccCompletedCode(oldCompleteCode, false, false))
            {
                if ((!IsLastLevel(newCompleteCode)) && finAccCodeInfo.IsValid(newCompleteCode))
                {
                    MessageBox.ShowMessage("سرفصل قدیم سند خورده است و سرفصل جدید ، در آخرین سطح نیست", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    txtNewCode.Focus();
                    return false;
                }
                if (MessageBox.ShowMessage("سرفصل قدیم ، سند خورده است.\nآیا مطمئن هستید؟", "هشدار", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    txtOldCode.Focus();
                    return false;
                }
            }
            



            // If the new code already exists, the user must agree to merging the two accounts, and
            // MachCompleteCodes must find matching attribute flags. Messages from that comparison
            // are shown because showMessages is passed as true.
            if (finAccCodeInfo.IsValid(newCompleteCode))
            {
                if (MessageBox.ShowMessage("سرفصل جدید ، در سیستم وجود دارد\nآیا سیستم ، اسناد موجود در هر دو سر فصل را ادغام کند؟", "هشدار", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    txtOldCode.Focus();
                    return false;
                }
                if (!MachCompleteCodes(oldCompleteCode, newCompleteCode, true))
                {
                    return false;
                }
            }
            

            return true;
        }

        /// <summary>
        /// Returns the FinAccID of the first row with this complete code, or -1 when none matches.
        /// btnChange_Click uses a positive result as the sign that the old account exists.
        /// </summary>
        private long GetFinAccID(string completeCode)
        {
            FinAccCodesBFL finAccCodesBtl = new FinAccCodesBFL();
            Criteria cr = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, completeCode);
            DataTable dt = (DataTable)finAccCodesBtl.GetByCriteria(cr);
            if (dt.Rows.Count > 0)
            {
                long finAccID = long.Parse(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName].ToString());
                return finAccID;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns true only when both codes have rows and their first rows agree on the center,
        /// currency, document, quantity and time flags, which are compared in that order. The first
        /// mismatch returns false and shows a message only if showMessages is set. A missing row
        /// returns false silently whatever showMessages is.
        /// </summary>
        private bool MachCompleteCodes(string oldCompleteCode, string newCompleteCode, bool showMessages)
        {
            FinAccCodesBFL finAccCodesBtl = new FinAccCodesBFL();
            Criteria cr = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, oldCompleteCode);
            DataTable dtOld = (DataTable)finAccCodesBtl.GetByCriteria(cr);

            cr = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, newCompleteCode);
            DataTable dtNew = (DataTable)finAccCodesBtl.GetByCriteria(cr);
            if (dtNew.Rows.Count <= 0 || dtOld.Rows.Count <= 0)
            {
                return false;
            }
            else if (Convert.ToBoolean(dtOld.Rows[0][FinAccCodesTableBase.FinAccHaveCenter.ColumnName]) != Convert.ToBoolean(dtNew.Rows[0][FinAccCodesTableBase.FinAccHaveCenter.ColumnName]))
            {
                if (showMessages)
                {
                    MessageBox.ShowMessage("سرفصلهای فوق ، از لحاظ مرکز پذیر بودن ، با هم مطابقت ندارند", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                return false;
            }
            else if (Convert.ToBoolean(dtOld.Rows[0][FinAccCodesTableBase.FinAccHaveCurrency.ColumnName]) != Convert.ToBoolean(dtNew.Rows[0][FinAccCodesTableBase.FinAccHaveCurrency.ColumnName]))
            {
                if (showMessages)
                {
                    MessageBox.ShowMessage("سرفصلهای فوق ، از لحاظ ارز پذیر بودن ، با هم مطابقت ندارند", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                return false;
            }
            else if (Convert.ToBoolean(dtOld.Rows[0][FinAccCodesTableBase.FinAccHaveDocument.ColumnName]) != Convert.ToBoolean(dtNew.Rows[0][FinAccCodesTableBase.FinAccHaveDocument.ColumnName]))
            {
                if (showMessages)
                {
                    MessageBox.ShowMessage("سرفصلهای فوق ، از لحاظ مدرک پذیر بودن ، با هم مطابقت ندارند", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                return false;
            }
            else if (Convert.ToBoolean(dtOld.Rows[0][FinAccCodesTableBase.FinAccHaveQty.ColumnName]) != Convert.ToBoolean(dtNew.Rows[0][FinAccCodesTableBase.FinAccHaveQty.ColumnName]))
            {
                if (showMessages)
                {
                    MessageBox.ShowMessage("سرفصلهای فوق ، از لحاظ تعداد پذیر بودن ، با هم مطابقت ندارند", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                return false;
            }
            else if (Convert.ToBoolean(dtOld.Rows[0][FinAccCodesTableBase.FinAccHaveTime.ColumnName]) != Convert.ToBoolean(dtNew.Rows[0][FinAccCodesTableBase.FinAccHaveTime.ColumnName]))
            {
                if (showMessages)
                {
                    MessageBox.ShowMessage("سرفصلهای فوق ، از لحاظ زمان پذیر بودن ، با هم مطابقت ندارند", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                return false;
            }
            return true;


        }
        /// <summary>
        /// Runs the validation, then re-reads and normalizes both boxes, because IsValidCodes does
        /// not return the codes. Nothing happens when the old code has no row. Otherwise
        /// CreateCompleteCode supplies the target ID, creating any missing levels first, and
        /// ChangeTransDetailAccID repoints detail rows from the old ID to it. A transfer result
        /// other than 1, or a target ID that is not positive, shows an error.
        /// </summary>
        private void btnChange_Click(object sender, System.EventArgs e)
        {
            if (IsValidCodes())
            {
                string oldCompleteCode = GetValidCompleteCode(txtOldCode.TextWithMask);
                string newCompleteCode = GetValidCompleteCode(txtNewCode.TextWithMask);
                long oldFinAccId = GetFinAccID(oldCompleteCode);
                long newFinAccId = GetFinAccID(newCompleteCode);

                if (oldFinAccId > 0)
                {
                    newFinAccId = CreateCompleteCode(oldCompleteCode, newCompleteCode);
                    if (newFinAccId > 0)
                    {
                        FinTransactionRowBFL finTransactionDetailBfl = new FinTransactionRowBFL();
                        int res = finTransactionDetailBfl.ChangeTransDetailAccID(oldFinAccId, newFinAccId);
                        if (res == 1)
                        {
                            MessageBox.ShowMessage("عملیات تغییر سرفصل ، با موفقیت ، انجام شد", "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.ShowMessage("مشکلی در تعریف کد سرفصل جدید ، ایجاد شده است", "خطا", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.ShowMessage("مشکلی در تعریف کد سرفصل جدید ، ایجاد شده است", "خطا", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Closes the form without changing anything.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container-held components are released only when disposing is true; the base class
            // then frees the form's own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the right-to-left layout: two FinAccCodeMask boxes, each given a fresh
        /// FinAccCodeInfo with an empty code, FinID -1 and last-level search enabled, placed in one
        /// group box with the Change and Exit buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FinAccCodeInfo finAccCodeInfo1 = new Dalvonor.Treasury.UI.FinAccCodeInfo();
            FinAccCodeInfo finAccCodeInfo2 = new Dalvonor.Treasury.UI.FinAccCodeInfo();
            this.btnChange = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOldCode = new Dalvonor.Treasury.UI.Controls.FinAccCodeMask();
            this.txtNewCode = new Dalvonor.Treasury.UI.Controls.FinAccCodeMask();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(142, 93);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(107, 26);
            this.btnChange.TabIndex = 2;
            this.btnChange.Text = "تغییر ";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(255, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "کد قدیم :";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(29, 93);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(108, 26);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "انصراف";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(255, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "کد جدید :";
            // 
            // txtOldCode
            // 
            this.txtOldCode.AutoTrim = false;
            finAccCodeInfo1.CompleteCode = "";
            finAccCodeInfo1.FinAccDataRow = null;
            finAccCodeInfo1.FinID = -1;
            this.txtOldCode.FinAccItem = finAccCodeInfo1;
            this.txtOldCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtOldCode.HasLastLevelSearchOption = true;
            this.txtOldCode.Location = new System.Drawing.Point(95, 20);
            this.txtOldCode.MaskType = MGS.Infra.UI.Controls.InputMaskType.None;
            this.txtOldCode.Name = "txtOldCode";
            this.txtOldCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtOldCode.Size = new System.Drawing.Size(154, 21);
            this.txtOldCode.TabIndex = 7;
            this.txtOldCode.TextWithMask = "";
            this.txtOldCode.TextWithOutMask = "";
            // 
            // txtNewCode
            // 
            this.txtNewCode.AutoTrim = false;
            finAccCodeInfo2.CompleteCode = "";
            finAccCodeInfo2.FinAccDataRow = null;
            finAccCodeInfo2.FinID = -1;
            this.txtNewCode.FinAccItem = finAccCodeInfo2;
            this.txtNewCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtNewCode.HasLastLevelSearchOption = true;
            this.txtNewCode.Location = new System.Drawing.Point(95, 54);
            this.txtNewCode.MaskType = MGS.Infra.UI.Controls.InputMaskType.None;
            this.txtNewCode.Name = "txtNewCode";
            this.txtNewCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNewCode.Size = new System.Drawing.Size(154, 21);
            this.txtNewCode.TabIndex = 8;
            this.txtNewCode.TextWithMask = "";
            this.txtNewCode.TextWithOutMask = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtOldCode);
            this.groupBox1.Controls.Add(this.txtNewCode);
            this.groupBox1.Controls.Add(this.btnChange);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 127);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "انتخاب سرفصلها";
            // 
            // FinAccCodeChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 147);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinAccCodeChange";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "تغییر  سرفصلهای حسابداری";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

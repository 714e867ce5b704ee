/*
 * Links one independent code under a heading chosen in the account tree by inserting a new account
 * row whose parent is that heading. The caller sets SelectedFinAccIndependCode before the form is
 * shown; Load looks it up and disables the add button when no row is found. The button and a
 * double-click in the tree both run AddToSelectedFinAcc. The form stays open after each insert, so
 * the same code can be added under several headings in turn.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MGS.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI.Controls
{
    /// <summary>
    /// پيوند يک کد تفصيلي به سرفصل ها: سرفصل در درخت انتخاب مي شود و کد تفصيلي زير آن ثبت مي شود
    /// </summary>
    public partial class FinAccCodeForIndependSelect : Form
    {
        private FinAccCodesBFL fl = new FinAccCodesBFL();
        /// <summary>
        /// Row of the independent code, read once in Load; null when the code is not found.
        /// </summary>
        private DataRow indepCode;

        public string SelectedFinAccIndependCode = "";

        public FinAccCodeForIndependSelect()
        {
            InitializeComponent();
        }

        private void FinAccCodeForIndependSelect_Load(object sender, EventArgs e)
        {
            indepCode = new FinAccIndependentCodesBFL().GetByIndepCode(SelectedFinAccIndependCode);
            if (indepCode != null)
                lblIndepCode.Text = "کد تفصيلي: " + indepCode[FinAccIndependentCodesTableBase.FinInDepCode.ColumnName] + " - "
                    + indepCode[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName];
            btnAdd.Enabled = indepCode != null;
            finAccCodesTree.CreateRootTreeNode();
        }

        private void AddToSelectedFinAcc()
        {
            DataRow parent = finAccCodesTree.SelectedFinCode;
            // A double-click still reaches this point when indepCode is null, because only the
            // button is disabled; both cases show the same prompt.
            if (indepCode == null || parent == null)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("لطفا سرفصل مورد نظر را انتخاب نماييد.");
                return;
            }
            // Trimmed once and used for both the duplicate check and the stored code, so a padded
            // code matches an existing unpadded one.
            string code = indepCode[FinAccIndependentCodesTableBase.FinInDepCode.ColumnName].ToString().Trim();
            object parentID = parent[FinAccCodesTableBase.FinAccID.ColumnName];
            Criteria linked = Criteria.AndCriteria(
                Criteria.EqualCriteria(FinAccCodesTableBase.FinAccParentID.ColumnName, parentID),
                Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCode.ColumnName, code));
            // A row with the same parent and code means the link already exists, so nothing is
            // inserted.
            if (fl.GetRecordCount(linked) > 0)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("اين کد تفصيلي براي سرفصل انتخاب شده تعريف شده است.");
                return;
            }

            DataRow link = new FinAccCodesTable().ADODataTable.NewRow();
            // The new row copies essence and currency from the heading, along with its
            // have-document, quantity, time, currency and center flags. Name and block flag come
            // from the independent code instead.
            foreach (DataColumnBase column in new DataColumnBase[] { FinAccCodesTableBase.FinAccEssence, FinAccCodesTableBase.CurrencyID,
                FinAccCodesTableBase.FinAccHaveDocument, FinAccCodesTableBase.FinAccHaveQty, FinAccCodesTableBase.FinAccHaveTime,
                FinAccCodesTableBase.FinAccHaveCurrency, FinAccCodesTableBase.FinAccHaveCenter })
                link[column.ColumnName] = parent[column.ColumnName];
            link[FinAccCodesTableBase.FinAccCode.ColumnName] = code;
            link[FinAccCodesTableBase.FinAccPersianName.ColumnName] = indepCode[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName];
            link[FinAccCodesTableBase.FinAccEnglishName.ColumnName] = indepCode[FinAccIndependentCodesTableBase.FinInDepEnglishName.ColumnName];
            link[FinAccCodesTableBase.FinAccIsBlock.ColumnName] = indepCode[FinAccIndependentCodesTableBase.FinInDepIsBlock.ColumnName];
            link[FinAccCodesTableBase.FinAccParentID.ColumnName] = parentID;
            try
            {
                Identity id;
                fl.Insert(new FreeDataRow(link), out id);
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("کد تفصيلي به سرفصل " + parent[FinAccCodesTableBase.FinAccCompleteCode.ColumnName] + " افزوده شد.");
            }
            catch (Exception ex)
            {
                // Insert failures are shown to the user, and the form stays open for another try.
                MGS.Infra.UI.Messages.MessageBox.ShowMessage(ex);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddToSelectedFinAcc();
        }

        private void finAccCodesTree_FinAccDoubleClick(object sender, FinAccCodesTree.FinAccEventArgs e)
        {
            AddToSelectedFinAcc();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

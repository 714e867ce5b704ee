/*
 * Edits which categories one account belongs to. The caller sets SelectedFinAccID; Load shows the
 * account and calls LoadData, which lists every category by Persian name and checks those already
 * linked. Save compares the checks with the link rows that LoadData kept in accCategories, adds or
 * deletes rows in that same table, saves it in one call, and then reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MGS.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using ComboItem = MGS.Infra.UI.Controls.ComboBox.ComboItem;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// طبقات يک سرفصل: طبقه هايي که سرفصل در آن ها قرار دارد علامت مي خورند و با ذخيره در FinAccCodeCategory ثبت مي شوند
    /// </summary>
    public partial class FinAccCategorySelected : Form
    {
        private FinAccCodeCategoryBFL fl = new FinAccCodeCategoryBFL();
        /// <summary>
        /// Link rows of the selected account from the last LoadData; btnSave_Click edits this
        /// table, so LoadData must run before a save.
        /// </summary>
        private DataTable accCategories;

        /// <summary>
        /// Stays -1 until the caller sets it before the form loads.
        /// </summary>
        public long SelectedFinAccID = -1;

        public FinAccCategorySelected()
        {
            InitializeComponent();
        }

        private void FinAccCategorySelected_Load(object sender, EventArgs e)
        {
            Identity id = new Identity(FinAccCodesTableBase.FinAccID);
            id.Columns[0].Value = SelectedFinAccID;
            DataRowBase finAcc = new FinAccCodesBFL().GetByID(id);
            if (finAcc != null)
                lblFinAcc.Text = "سرفصل: " + finAcc[FinAccCodesTableBase.FinAccCompleteCode.ColumnName] + " - " + finAcc[FinAccCodesTableBase.FinAccPersianName.ColumnName];
            LoadData();
        }

        private void LoadData()
        {
            accCategories = (DataTable)fl.GetByCriteria(Criteria.EqualCriteria(FinAccCodeCategoryTableBase.FinAccID.ColumnName, SelectedFinAccID));
            // Both sides are compared as text of the long value, so a stored 5 matches category 5
            // whatever numeric type the column holds.
            HashSet<string> assigned = new HashSet<string>();
            foreach (DataRow row in accCategories.Rows)
                assigned.Add(Convert.ToInt64(row[FinAccCodeCategoryTableBase.FinAccCategoryID.ColumnName]).ToString());

            OrderBy orderBy = new OrderBy(new OrderByItem(FinAccCategoryTableBase.CategoryPersianName.ColumnName, OrderingType.Ascending));
            DataTable categories = (DataTable)new FinAccCategoryBFL().GetByCriteria(null, orderBy);
            lstCategories.Items.Clear();
            foreach (DataRow row in categories.Rows)
            {
                long categoryID = Convert.ToInt64(row[FinAccCategoryTableBase.FinAccCategoryID.ColumnName]);
                lstCategories.Items.Add(new ComboItem(row[FinAccCategoryTableBase.CategoryPersianName.ColumnName].ToString(), categoryID),
                    assigned.Contains(categoryID.ToString()));
            }
        }

        /// <summary>
        /// Only the differences are written. Example: with links {2, 5} and checks {5, 7}, a row is
        /// added for 7, the row for 2 is marked deleted, and 5 is left untouched.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Dictionary<long, DataRow> assigned = new Dictionary<long, DataRow>();
            foreach (DataRow row in accCategories.Rows)
                assigned[Convert.ToInt64(row[FinAccCodeCategoryTableBase.FinAccCategoryID.ColumnName])] = row;

            for (int i = 0; i < lstCategories.Items.Count; i++)
            {
                long categoryID = Convert.ToInt64(((ComboItem)lstCategories.Items[i]).Value);
                bool isChecked = lstCategories.GetItemChecked(i);
                if (isChecked && !assigned.ContainsKey(categoryID))
                {
                    DataRow row = accCategories.NewRow();
                    row[FinAccCodeCategoryTableBase.FinAccCategoryID.ColumnName] = categoryID;
                    row[FinAccCodeCategoryTableBase.FinAccID.ColumnName] = SelectedFinAccID;
                    accCategories.Rows.Add(row);
                }
                else if (!isChecked && assigned.ContainsKey(categoryID))
                {
                    // Delete marks the row for removal rather than dropping it from the table, so
                    // SaveChanges can issue the delete.
                    assigned[categoryID].Delete();
                }
            }

            try
            {
                fl.SaveChanges(accCategories);
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("طبقات سرفصل ذخيره شد.");
            }
            catch (Exception ex)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage(ex);
            }
            // The reload runs after both success and failure, so the checks and accCategories
            // match the database again.
            LoadData();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * Shows the standard descriptions of one type and lets the user filter, add, edit and delete them,
 * then returns the chosen text. The caller sets GSDescType before showing the dialog and reads
 * GSText after an OK result. LoadData fills the grid and sets each row's Tag to its DataRow.
 * SaveDescs copies the grid text back into that same table before saving. Both Select and Save go
 * through SaveDescs, so a selection is returned only after pending edits are stored.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MGS.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// شرح هاي استاندارد عنوان سند يا شرح رديف سند: انتخاب يکي از آن ها، و افزودن، ويرايش و حذف آن ها
    /// </summary>
    public partial class FinGeneralStandardDesc : Form
    {
        /// <summary>
        /// Each value's integer is both the query filter and the type written into new records, so
        /// the numbers must match the stored type codes.
        /// </summary>
        public enum FormShowType
        {
            TransDetailDesc = 1,
            TransHeaderDesc = 2
        }

        private GeneralStandardDescBFL fl = new GeneralStandardDescBFL();
        /// <summary>
        /// Holds the records loaded by LoadData. Grid rows point into it through Tag, and it
        /// gathers the adds, edits and deletions that SaveDescs sends.
        /// </summary>
        private DataTable descs;

        public FormShowType GSDescType = FormShowType.TransDetailDesc;
        public string GSText = "";

        public FinGeneralStandardDesc()
        {
            InitializeComponent();
        }

        private void FinGeneralStandardDesc_Load(object sender, EventArgs e)
        {
            this.Text = GSDescType == FormShowType.TransHeaderDesc ? "شرح هاي استاندارد عنوان سند" : "شرح هاي استاندارد رديف سند";
            LoadData();
        }

        // The grid is filled by hand (each row's Tag is its record): a grid bound to the table loses the rows typed into its
        // new-record row on Mono.
        private void LoadData()
        {
            OrderBy orderBy = new OrderBy(new OrderByItem(GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName, OrderingType.Ascending));
            // Loads only descriptions whose type column equals (int)GSDescType, ordered by their
            // text ascending.
            descs = (DataTable)fl.GetByCriteria(Criteria.EqualCriteria(GeneralStandardDescTableBase.GeneralStandardType.ColumnName, (int)GSDescType), orderBy);
            gridDescs.Rows.Clear();
            foreach (DataRow row in descs.Rows)
                gridDescs.Rows[gridDescs.Rows.Add(row[GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName])].Tag = row;
            FilterDescs();
        }

        private void FilterDescs()
        {
            string text = txtSearch.Text.Trim();
            foreach (DataGridViewRow row in gridDescs.Rows)
            {
                // The new-record row and the current row are never hidden. A match is a
                // case-sensitive substring test on the trimmed search text, and an empty search
                // shows every row.
                if (!row.IsNewRow && row != gridDescs.CurrentRow)
                    row.Visible = text.Length == 0 || Convert.ToString(row.Cells[0].Value).Contains(text);
            }
        }

        // A click on a cell starts its edit (Mono's grid starts none on a key in a whole-row selection).
        private void gridDescs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !gridDescs.IsCurrentCellInEditMode)
                gridDescs.BeginEdit(true);
        }

        private void gridDescs_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Only loaded or saved rows carry a DataRow. Marking it deleted makes the next save
            // remove it, while a row that was typed but never saved just leaves the grid.
            if (e.Row.Tag is DataRow)
                ((DataRow)e.Row.Tag).Delete();
        }

        private bool SaveDescs()
        {
            // Commits a cell still in edit so that its text is read below.
            gridDescs.EndEdit();
            foreach (DataGridViewRow row in gridDescs.Rows)
            {
                string text = Convert.ToString(row.Cells[0].Value).Trim();
                DataRow record = row.Tag as DataRow;
                if (row.IsNewRow || (record == null && text == ""))
                    continue;
                // A saved record whose text was cleared stops the save and nothing is sent, though
                // earlier rows may already have been changed in descs.
                if (text == "")
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("متن شرح استاندارد را وارد نماييد.");
                    return false;
                }
                if (record == null)
                {
                    record = descs.NewRow();
                    record[GeneralStandardDescTableBase.GeneralStandardType.ColumnName] = (int)GSDescType;
                    record[GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName] = text;
                    descs.Rows.Add(record);
                    // Tagging the row makes a second save update this record instead of adding it
                    // again.
                    row.Tag = record;
                }
                else if (Convert.ToString(record[GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName]) != text)
                    record[GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName] = text;
            }
            // With no added, changed or deleted records there is nothing to send, and this counts
            // as success.
            if (descs.GetChanges() == null)
                return true;
            try
            {
                fl.SaveChanges(descs);
                return true;
            }
            catch (Exception ex)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage(ex);
                return false;
            }
        }

        private void SelectCurrent()
        {
            DataGridViewRow current = gridDescs.CurrentRow;
            // A failed save keeps the dialog open and makes no selection.
            if (current == null || current.IsNewRow || !SaveDescs())
                return;
            GSText = Convert.ToString(current.Cells[0].Value).Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FilterDescs();
        }

        private void gridDescs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && !gridDescs.Rows[e.RowIndex].IsNewRow)
                SelectCurrent();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectCurrent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveDescs())
                LoadData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing GSText means a cancelled dialog returns no text.
            GSText = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

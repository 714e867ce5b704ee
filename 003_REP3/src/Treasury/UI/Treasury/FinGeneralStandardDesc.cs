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
        public enum FormShowType
        {
            TransDetailDesc = 1,
            TransHeaderDesc = 2
        }

        private GeneralStandardDescBFL fl = new GeneralStandardDescBFL();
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

        private void LoadData()
        {
            OrderBy orderBy = new OrderBy(new OrderByItem(GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName, OrderingType.Ascending));
            descs = (DataTable)fl.GetByCriteria(Criteria.EqualCriteria(GeneralStandardDescTableBase.GeneralStandardType.ColumnName, (int)GSDescType), orderBy);
            descs.Columns[GeneralStandardDescTableBase.GeneralStandardType.ColumnName].DefaultValue = (int)GSDescType;
            gridDescs.AutoGenerateColumns = false;
            colDescription.DataPropertyName = GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName;
            gridDescs.DataSource = descs;
            FilterDescs();
        }

        private void FilterDescs()
        {
            string text = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "").Replace("]", "").Replace("%", "").Replace("*", "");
            descs.DefaultView.RowFilter = text.Length == 0 ? "" :
                GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName + " LIKE '%" + text + "%'";
        }

        private bool SaveDescs()
        {
            gridDescs.EndEdit();
            if (descs.GetChanges() == null)
                return true;
            foreach (DataRow row in descs.Rows)
            {
                if (row.RowState != DataRowState.Deleted && row[GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName].ToString().Trim() == "")
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("متن شرح استاندارد را وارد نماييد.");
                    return false;
                }
            }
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
            DataRowView current = gridDescs.CurrentRow == null ? null : gridDescs.CurrentRow.DataBoundItem as DataRowView;
            if (current == null || !SaveDescs())
                return;
            GSText = current[GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName].ToString();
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
            GSText = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

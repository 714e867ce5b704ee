/*
 * Shows the errors of an operation in a grid. The caller sets DescText, ErrorType and ErrorData
 * before the form loads. On load the error kind builds the grid's columns, and then the error
 * table is bound to the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.ErrorFrom
{
    // The list of errors of an operation: a description above a grid whose layout the error kind sets.
    public partial class ErrorForm : Form
    {
        private ErrorFormType _ErrorType = new ErrorFormType();
        private DataTable _ErrorData = new DataTable();

        public ErrorForm()
        {
            InitializeComponent();
        }

        public string DescText
        {
            get { return lblDesc.Text; }
            set { lblDesc.Text = value; }
        }

        public ErrorFormType ErrorType
        {
            get { return _ErrorType; }
            // A null value becomes an empty default, so ErrorForm_Load never has to test ErrorType
            // or ErrorData for null.
            set { _ErrorType = value ?? new ErrorFormType(); }
        }

        public DataTable ErrorData
        {
            get { return _ErrorData; }
            set { _ErrorData = value ?? new DataTable(); }
        }

        private void ErrorForm_Load(object sender, EventArgs e)
        {
            // Clearing first leaves only the columns that the chosen error kind adds.
            grdErrors.Columns.Clear();
            _ErrorType.InitGrid(grdErrors);
            grdErrors.SetDataSource(_ErrorData);
            // An empty description hides the label entirely rather than showing a blank line.
            lblDesc.Visible = !string.IsNullOrEmpty(lblDesc.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

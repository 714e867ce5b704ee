/*
 * Holds part of a Windows Forms form class: its control fields, its working state and how it is
 * built and torn down. The constructor first creates an empty clipboard table, then lays out the
 * controls, then creates a quick-search form if none is live, and finally builds the context menu.
 * Dispose releases the designer's component container before handing off to the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography.X509Certificates;

using MGS.Infra.Common.Utils;
using MGS.Infra.UI.Utils;
using MGS.Infra.Tiers;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.UI.Messages;
using SHCtrl;
using Stimulsoft.Report;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;
using Dalvonor.Treasury.Data;
using MGS.Security.Common.Share;
using MGS.Infra.UI;

namespace Dalvonor.Treasury.UI
{
    public partial class FinTransaction : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ContextMenu ctMenu;
        private DataBindManager BindManager;
        private MGS.Infra.UI.Controls.GroupBox groupHeaders;
        private UltraGrid gridRows;
        private System.Windows.Forms.ImageList imlButtons;
        private UltraNavigator ultraNavigator;
        private System.Windows.Forms.Button btnExit;
        private bool ArrowKey = false;
        /// <summary>
        /// Search position counters start at row and column zero.
        /// </summary>
        private int SearchRowPos = 0;
        private int SearchColPos = 0;
        private System.ComponentModel.IContainer components;
        private bool nextrow = false;
        private bool IsAddNewAutomatically = false;
        private System.Windows.Forms.Button btnMoveTrans;
        private System.Windows.Forms.Button btnSearchTransaction;
        private MGS.Infra.UI.Controls.TextBox txtTransactionNo;
        private MGS.Infra.UI.Controls.DateTimePicker dtTransactionDate;
        private MGS.Infra.UI.Controls.TextBox txtTransactionTitle;
        private MGS.Infra.UI.Controls.Label label11;
        private MGS.Infra.UI.Controls.Label label12;
        private MGS.Infra.UI.Controls.Label label13;
        private FrmQuickSearch frmQuickSrch;
        /// <summary>
        /// Both bounds start at zero until something assigns them.
        /// </summary>
        private decimal transFromNo = 0;
        private decimal transToNo = 0;
        private MGS.Infra.UI.Controls.GroupBox groupBox1;
        private MGS.Infra.UI.Controls.Label label7;
        private MGS.Infra.UI.Controls.Label label8;
        private MGS.Infra.UI.Controls.Label label9;
        private MGS.Infra.UI.Controls.Label label10;
        private MGS.Infra.UI.Controls.Label lblRemainderCredit;
        private MGS.Infra.UI.Controls.Label lblRemainderDebit;
        private MGS.Infra.UI.Controls.Label lblTotalDebitPrice;
        private MGS.Infra.UI.Controls.Label lblTotalCreditPrice;
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.Button btnPrint;
        private DataTable dtClipboard;
        /// <summary>
        /// Change flags begin false for a newly built form.
        /// </summary>
        private bool currencyPriceColChanged = false;
        private bool currencyIDColChanged = false;
        private System.Windows.Forms.TextBox txtShowMoreInfo;
        private MGS.Infra.UI.Controls.Label label1;
        private MGS.Infra.UI.Controls.ComboBox cmbDocType;

        public FinTransaction()
        {
            #region Init. Data Member
            // The table starts with no columns and no rows, and exists before any control is
            // created.
            dtClipboard = new DataTable();
            #endregion


            #region Inits grid

            InitializeComponent();

            // A new search form is made when the field is null or the previous instance was
            // disposed, so a closed search window is never reused.
            if (this.frmQuickSrch== null || this.frmQuickSrch.IsDisposed)
                this.frmQuickSrch =
                    new FrmQuickSearch();

            // Runs last, after InitializeComponent has created the controls and the search form
            // exists.
            InitialContextMenu();
            #endregion        
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not from the
            // finalizer path where disposing is false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form always runs, whatever the flag, so its own window and child controls
            // are released too.
            base.Dispose(disposing);
        }
    }
}

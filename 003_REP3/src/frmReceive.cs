/*
 * A Windows Forms screen for receipt payments of a treasury fund. One grid lists the payments of
 * type Receive for the fund chosen in cmbFund and the current financial period. A second set of
 * bound text boxes and a grid shows the temporary treasury documents linked to the current
 * payment. The constructor wires everything in a fixed order: it binds the document controls,
 * attaches the item relation and navigators, hooks the command events, builds the grids and
 * combos, and only then loads data. The command events block adding without a fund, lock the fund
 * combo between some commands, and, on a document delete, set which action buttons are enabled.
 */
namespace Dalvonor.Treasury.UI
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
    using System.Windows.Forms;

    using Janus.Windows.GridEX;
	using MGS.Data;
	using MGS.Infra.UI;
	using MGS.Infra.UI.Controls;
	using MGS.Infra.UI.Controls.Ultra;
	using MGS.Infra.UI.Controls.Ultra.Grid;
	using MGS.Infra.UI.Messages;
	using MGS.Infra.UI.Utils;


    public partial class frmReceive : System.Windows.Forms.Form
    {
		/// <summary>
		/// Drives gridPayment, with gridEditor as its navigator; its Service is assigned only when
		/// a fund is selected at construction.
		/// </summary>
		private MGS.Infra.UI.Utils.GridBindManager gridBindManager;
		/// <summary>
		/// Binds the document header text boxes and gridDocs to the temporary documents service,
		/// navigated by ultraNavigator.
		/// </summary>
		private MGS.Infra.UI.Utils.DataBindManager gridBindManagerDocs;
		private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridPayment;
		private MGS.Infra.UI.Controls.GridEditor gridEditor;
		/// <summary>
		/// The seven action buttons from here down are enabled or disabled together in
		/// gridBindManagerDocs_BeforeCommandExec, according to the item types of the current
		/// payment.
		/// </summary>
		private System.Windows.Forms.Button btnToTheFund;
		private System.Windows.Forms.Button btnCashFund;
		private System.Windows.Forms.Button btnProcessPass;
		private System.Windows.Forms.Button btnFinishPass;
		private System.Windows.Forms.Button btnReturnFund;
		private System.Windows.Forms.Button btnReturnBank;
		private System.Windows.Forms.Button btnReturnCustomer;


        private System.Windows.Forms.Button btnChopReceive;

        #region " Refrences "
		private MGS.Infra.UI.Controls.Label label1;
		private MGS.Infra.UI.Controls.ComboBox cmbFund;

		private System.Windows.Forms.GroupBox groupBox1;
		private MGS.Infra.UI.Controls.DateTimePicker dtTransactionDate;
		private MGS.Infra.UI.Controls.Label label12;
		private MGS.Infra.UI.Controls.Label label11;
		private MGS.Infra.UI.Controls.Label label13;
		private MGS.Infra.UI.Controls.TextBox txtTransactionNo;
		private MGS.Infra.UI.Controls.TextBox txtTransactionTitle;
		private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridDocs;
        #endregion
        private MGS.Infra.UI.Controls.TextBox txtTreasuryPaymentId;
        private MGS.Infra.UI.Controls.TextBox txtFinPeriodId;
        private MGS.Infra.UI.Controls.UltraNavigator ultraNavigator;
        private MGS.Infra.UI.Controls.TextBox txtFromDocNoSrch;
        private MGS.Infra.UI.Controls.TextBox txtToDocNoSrch;
        private MGS.Infra.UI.Controls.Label label2;
        private MGS.Infra.UI.Controls.DateTimePicker dtFromDateSrch;
        private MGS.Infra.UI.Controls.Label label4;
        private MGS.Infra.UI.Controls.DateTimePicker dtToDateSrch;
        private MGS.Infra.UI.Controls.Label label5;
        private MGS.Infra.UI.Controls.Label label6;
        private MGS.Infra.UI.Controls.ComboBox cmbDocTypeSrch;
        private MGS.Infra.UI.Controls.Label label8;
        private MGS.Infra.UI.Controls.TextBox txtToPriceSrch;
        private MGS.Infra.UI.Controls.TextBox txtFromPriceSrch;
        private MGS.Infra.UI.Controls.Label label3;
        private MGS.Infra.UI.Controls.TextBox txtDocDescSrch;
        private MGS.Infra.UI.Controls.Label label9;
        private MGS.Infra.UI.Controls.Label label10;
        private MGS.Infra.UI.Controls.Label label7;
        private System.Windows.Forms.Button btnSearchPayment;
        private Dalvonor.Treasury.UI.Controls.FinAccCodeMask finAccCodeMaskSrch;
        private MGS.Infra.UI.Controls.TextBox txtDocType;
        private System.ComponentModel.IContainer components = null;


	    /// <summary>
	    /// Builds and loads the form. InitializeComponent must run first because every later step
	    /// uses the designer-created controls.
	    /// </summary>
	    public
        frmReceive ()
		{
            InitializeComponent ();
            // An empty ordering object, assigned to the payment service just before the grid
            // loads.
            MGS.Data.OrderBy OrderBy = new MGS.Data.OrderBy ();
            this.gridBindManager = new MGS.Infra.UI.Utils.GridBindManager ();
            this.gridBindManagerDocs = new MGS.Infra.UI.Utils.DataBindManager ();

            // The search date range starts by default at the start date of the current financial
            // period.
            this.dtFromDateSrch.GregorianValue= Dalvonor.Treasury.UI.App.finAccSysInfo.CurrentFinPeriodStartDate;

            // Each DataMember names the temporary documents column its control shows. The five
            // controls are then registered with gridBindManagerDocs so they follow its current
            // record.
            this.txtFinPeriodId.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.FinPeriodId.ColumnName;
            this.txtTransactionNo.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName;
            this.txtTransactionTitle.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocDesc.ColumnName;
            this.dtTransactionDate.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName;
            this.txtDocType.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DocType.ColumnName;

            this.gridBindManagerDocs.Controls.Add (this.txtTransactionNo);
            this.gridBindManagerDocs.Controls.Add (this.txtTransactionTitle);
            this.gridBindManagerDocs.Controls.Add (this.dtTransactionDate);
            this.gridBindManagerDocs.Controls.Add (this.txtFinPeriodId);

            this.gridBindManagerDocs.Controls.Add (this.txtDocType);
            

            this.gridBindManagerDocs.Service = new Dalvonor.Treasury.BizFacadeLayer.TreasuryTempDocsBFL ();
            var r = new Dalvonor.Treasury.BizFacadeLayer.TreasuryTempDocItemsBFL ();
            // The int key column TreasuryTempDocID links item rows to their parent document.
            var fk = new MGS.Data.Identity (new System.Data.DataColumn (Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName, typeof (int)));
            var Relation1 = new MGS.Infra.Tiers.FacadeRelation (r, fk);


            // The same relation is registered on the documents service and given to gridDocs, so
            // the grid is tied to the items of the current document.
            this.gridBindManagerDocs.Service.Relations.Add (Relation1);
            this.gridDocs.Relation = Relation1;
            this.gridBindManagerDocs.Grids.Add (this.gridDocs);
            this.gridBindManagerDocs.Navigator = this.ultraNavigator;


            this.gridBindManager.Grid = this.gridPayment;
            this.gridBindManager.Navigator = this.gridEditor;


            var ps = new Dalvonor.Treasury.BizFacadeLayer.TreasuryPaymentBFL ();


            this.gridBindManager.BeforeCommandExec += new MGS.Infra.UI.Utils.CommandExecEventHandler (gridBindManager_BeforeCommandExec);
            //بعد از اجرا فرمانی است که برای پایان دادن به اجرای فرمان ها می بایست اجرا شود
            this.gridBindManager.AfterCommandExec += new MGS.Infra.UI.Utils.CommandExecEventHandler (gridBindManager_AfterCommandExec);

            this.gridBindManagerDocs.BeforeCommandExec += new MGS.Infra.UI.Utils.CommandExecEventHandler (gridBindManagerDocs_BeforeCommandExec);
            //بعد از اجرا فرمانی است که برای پایان دادن به اجرای فرمان ها می بایست اجرا شود
            this.gridBindManagerDocs.AfterCommandExec += new MGS.Infra.UI.Utils.CommandExecEventHandler (gridBindManagerDocs_AfterCommandExec);

            // Rows can't be added directly in gridDocs.
            this.gridDocs.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.False;
			// The grids are initialised before FillGridComboe runs, because that method looks up
			// the DocTypeId and DocSubject columns of gridPayment by name.
			this.InitGridPayment ();
			this.InitGridDocs ();
			this.initialFundInfoCombo ();
			this.FillFundInfoCombo ();


			this.FillGridComboe ();


            // With no fund selected, the payment service is never assigned and nothing is loaded.
            // gridBindManager_BeforeCommandExec then rejects AddNew under the same condition.
            if (this.cmbFund.SelectedValue == System.DBNull.Value || this.cmbFund.SelectedValue == null)
            {
                return;
            }

            // Three equality conditions are joined with AND: the selected fund, the current
            // financial period, and payment type Receive.
            ps.Criteria = MGS.Data.Criteria.AndCriteria (MGS.Data.Criteria.AndCriteria (MGS.Data.Criteria.EqualCriteria (Dalvonor.Treasury.Data.Base.TreasuryFundTableBase.FundId.ColumnName, this.cmbFund.SelectedValue), MGS.Data.Criteria.EqualCriteria (Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.FinPeriodId.ColumnName, Dalvonor.Treasury.UI.App.finAccSysInfo.CurrentFinPeriodID)), MGS.Data.Criteria.EqualCriteria (Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.PaymentType.ColumnName, (int) Dalvonor.Treasury.UI.Common.GeneralEnum.PaymentType.Receive));

            this.gridBindManager.Service = ps;
			int i = ps.LoadData ();

            this.gridBindManager.Service.OrderBy =(OrderBy);
            this.gridBindManager.LoadData ();
            // Documents load only when the payments grid has a current row. That row's
            // TreasuryPaymentId is converted to Int64 and placed in a subquery; for example, id 42
            // gives " TreasuryTempDocID In (Select TreasuryTempDocID From TreasuryTempDocItems
            // Where TreasuryPaymentId =42)".
            if (((Janus.Windows.GridEX.GridEX) this.gridPayment).GetRow () != null)
                this.gridBindManagerDocs.LoadData (MGS.Data.Criteria.CreateCriteriaBySQLText (" TreasuryTempDocID In (Select TreasuryTempDocID From TreasuryTempDocItems Where TreasuryPaymentId =" + Convert.ToInt64 (((Janus.Windows.GridEX.GridEX) this.gridPayment).GetRow ().Cells[Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName].Value).ToString () + ")"));
        }

        /// <summary>
        /// Hooked to the documents manager's AfterCommandExec; it takes no action.
        /// </summary>
        private void gridBindManagerDocs_AfterCommandExec (object sender, MGS.Infra.UI.Utils.CommandExecEventArgs e)
        {
        }


        /// <summary>
        /// On a delete in the documents manager, this reads all items of the current payment and
        /// sets the buttons in four successive blocks. A later block overrides an earlier one for
        /// each button it sets.
        /// </summary>
        private void gridBindManagerDocs_BeforeCommandExec (object sender, MGS.Infra.UI.Utils.CommandExecEventArgs e)
        {
            if (e.Command == MGS.Infra.UI.CommandExecTypes.DataNavigation_Delete)
            {
                // With no payment rows there is no payment id to query, so the buttons keep their
                // current state.
                if (((Janus.Windows.GridEX.GridEX) this.gridPayment).GetRows ().Count () < 1)
                    return;
                var Docsdt = new Dalvonor.Treasury.BizFacadeLayer.TreasuryTempDocItemsBFL ().GetByCriteria (MGS.Data.Criteria.EqualCriteria (Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryPaymentId.ColumnName, Convert.ToInt64 (((Janus.Windows.GridEX.GridEX) this.gridPayment).GetRow ().Cells[Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName].Value))).ToDataTable ().AsEnumerable ();
                // When the payment has no items, only btnToTheFund and btnCashFund end up enabled.
                if (Docsdt.Count () == 0)
                {
                    this.btnToTheFund.Enabled = this.btnCashFund.Enabled = true;
                    this.btnReturnFund.Enabled = this.btnProcessPass.Enabled = this.btnFinishPass.Enabled = this.btnReturnBank.Enabled = this.btnReturnCustomer.Enabled = false;
                }

                // For example, with both Cash and Transaction items, btnReturnFund stays enabled
                // from this block because the Transaction block never sets it. btnProcessPass ends
                // up disabled because the Transaction block turns it off.
                if (Docsdt.Where (r=> Convert.ToInt32 (r["TreasuryTempDocItemType"]) == (int) Dalvonor.Treasury.UI.Types.Enumes.TreasuryTempDocItemType.Cash).Count () >= 1)
                {
                    this.btnToTheFund.Enabled = this.btnCashFund.Enabled = false;
                    this.btnReturnFund.Enabled = this.btnProcessPass.Enabled = this.btnFinishPass.Enabled = true;
                    this.btnReturnBank.Enabled = this.btnReturnCustomer.Enabled = false;
                }
                // A Check item disables every button except btnReturnFund. If a Transaction item
                // also exists, the block after this one re-enables btnFinishPass, btnReturnBank
                // and btnReturnCustomer.
                if (Docsdt.Where (r => Convert.ToInt32(r["TreasuryTempDocItemType"]) == (int) Dalvonor.Treasury.UI.Types.Enumes.TreasuryTempDocItemType.Check).Count () >= 1)
                {
                    this.btnToTheFund.Enabled = this.btnCashFund.Enabled = false;
                    this.btnReturnFund.Enabled = true;
                    this.btnReturnBank.Enabled =this.btnReturnCustomer.Enabled = this.btnProcessPass.Enabled = this.btnFinishPass.Enabled =  false;
                }

                if (Docsdt.Where (r => Convert.ToInt32(r["TreasuryTempDocItemType"]) == (int) Dalvonor.Treasury.UI.Types.Enumes.TreasuryTempDocItemType.Transaction).Count () >= 1)
                {
                    this.btnToTheFund.Enabled = this.btnCashFund.Enabled = false;
                    this.btnFinishPass.Enabled = this.btnReturnBank.Enabled =  this.btnReturnCustomer.Enabled =    true;
                    this.btnProcessPass.Enabled = false;
                }
            }

        }


        

        /// <summary>
        /// After command value 11, the current row moves to the last row of the payments grid, at
        /// index RowCount - 1.
        /// </summary>
        private void gridBindManager_AfterCommandExec (object sender, MGS.Infra.UI.Utils.CommandExecEventArgs e)
        {
            if (e.Command == (MGS.Infra.UI.CommandExecTypes) 11)
                ((Janus.Windows.GridEX.GridEX)this.gridPayment).Row =  ((Janus.Windows.GridEX.GridEX) this.gridPayment).RowCount - 1;
           
        }


        /// <summary>
        /// Runs before each payment-grid command. AddNew is cancelled, with a message, when cmbFund
        /// has no value (null or DBNull).
        /// </summary>
        private void gridBindManager_BeforeCommandExec (object sender, MGS.Infra.UI.Utils.CommandExecEventArgs e)
        {
            if ((this.cmbFund.SelectedValue == System.DBNull.Value || this.cmbFund.SelectedValue == null) && e.Command == MGS.Infra.UI.CommandExecTypes.DataNavigation_AddNew)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage ("هیچ صندوقی وجود ندارد.");
                e.Cancel = true;
                return;
            }

            // Command value 8 disables the fund combo and command value 7 enables it again. As a
            // result, the fund can't be changed after an 8 until a 7 runs.
            if (e.Command == (MGS.Infra.UI.CommandExecTypes) 8)
                this.cmbFund.Enabled = false;
            if (e.Command == (MGS.Infra.UI.CommandExecTypes) 7)
                this.cmbFund.Enabled = true;
        }


        /// <summary>
        /// The combo shows FundDesc and uses FundId as both its value and its bound column. The
        /// constructor calls this before FillFundInfoCombo assigns the service.
        /// </summary>
        private void initialFundInfoCombo ()
        {
            cmbFund.DisplayMember = Dalvonor.Treasury.Data.Base.TreasuryFundTableBase.FundDesc.ColumnName;
            cmbFund.DataMember = Dalvonor.Treasury.Data.Base.TreasuryFundTableBase.FundId.ColumnName;
            cmbFund.ValueMember = Dalvonor.Treasury.Data.Base.TreasuryFundTableBase.FundId.ColumnName;
        }


        private void FillFundInfoCombo ()
        {
            // Assigning the service supplies the fund list; the constructor reads SelectedValue
            // right after this call.
            this.cmbFund.Service = new Dalvonor.Treasury.BizFacadeLayer.TreasuryFundBFL ();

            var cGeneral = new Dalvonor.Treasury.BizFacadeLayer.GeneralTableBFL ();

            // The document-type search combo lists general table rows of type TreasuryDocType,
            // showing GeneralName with GeneralCode as the value.
            cGeneral.Criteria = MGS.Data.Criteria.EqualCriteria (Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, (int)Common.GeneralEnum.TreasuryGeneralType.TreasuryDocType);

            this.cmbDocTypeSrch.DisplayMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName;
            this.cmbDocTypeSrch.ValueMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralCode.ColumnName;
            this.cmbDocTypeSrch.Service = cGeneral;
        }


        //***********************************************************
        private void FillGridComboe ()
        {
            //***********نوع واریز
            var cGeneral = new Dalvonor.Treasury.BizFacadeLayer.GeneralTableBFL ();

            cGeneral.Criteria = MGS.Data.Criteria.EqualCriteria (Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, (int)Common.GeneralEnum.TreasuryGeneralType.TreasuryDocType);
            // Each TreasuryDocType row becomes a GeneralCode-to-GeneralName item in the DocTypeId
            // column's value list, so stored codes display as names. An empty table adds nothing.
            var dt = (DataTable) cGeneral.GetByCriteria (MGS.Data.Criteria.EqualCriteria (Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, (int)Common.GeneralEnum.TreasuryGeneralType.TreasuryDocType));
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                var row = dt.Rows[i];
                ((Janus.Windows.GridEX.GridEX) this.gridPayment).RootTable.Columns[Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.DocTypeId.ColumnName].ValueList.Add (new GridEXValueListItem (row[Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralCode.ColumnName], row[Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName].ToString ()));
            }

            //*******نوع سند
            cGeneral = new Dalvonor.Treasury.BizFacadeLayer.GeneralTableBFL ();
            cGeneral.Criteria = MGS.Data.Criteria.EqualCriteria (Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, (int)Common.GeneralEnum.TreasuryGeneralType.TreasuryDocSubjectType);
            // The same is done with TreasuryDocSubjectType rows for the DocSubject column. Items
            // are appended without clearing either list first, so each call adds a full set.
            var dt1 = (DataTable) cGeneral.GetByCriteria (MGS.Data.Criteria.EqualCriteria (Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, (int)Common.GeneralEnum.TreasuryGeneralType.TreasuryDocSubjectType));
            for (int i = 0; i <= dt1.Rows.Count - 1; i++)
            {
                var row = dt1.Rows[i];
                ((Janus.Windows.GridEX.GridEX) this.gridPayment).RootTable.Columns[Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.DocSubject.ColumnName].ValueList.Add (new GridEXValueListItem (row[Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralCode.ColumnName], row[Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName].ToString ()));
            }
        }
    }
}

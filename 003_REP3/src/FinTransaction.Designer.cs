namespace Dalvonor.Treasury.UI
{
    partial class FinTransaction
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.groupHeaders = new MGS.Infra.UI.Controls.GroupBox();
            this.label11 = new MGS.Infra.UI.Controls.Label();
            this.txtTransactionNo = new MGS.Infra.UI.Controls.TextBox();
            this.label12 = new MGS.Infra.UI.Controls.Label();
            this.dtTransactionDate = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label1 = new MGS.Infra.UI.Controls.Label();
            this.cmbDocType = new MGS.Infra.UI.Controls.ComboBox();
            this.label13 = new MGS.Infra.UI.Controls.Label();
            this.txtTransactionTitle = new MGS.Infra.UI.Controls.TextBox();
            this.gridRows = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.txtShowMoreInfo = new System.Windows.Forms.TextBox();
            this.groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
            this.label7 = new MGS.Infra.UI.Controls.Label();
            this.lblTotalDebitPrice = new MGS.Infra.UI.Controls.Label();
            this.label8 = new MGS.Infra.UI.Controls.Label();
            this.lblTotalCreditPrice = new MGS.Infra.UI.Controls.Label();
            this.label9 = new MGS.Infra.UI.Controls.Label();
            this.lblRemainderDebit = new MGS.Infra.UI.Controls.Label();
            this.label10 = new MGS.Infra.UI.Controls.Label();
            this.lblRemainderCredit = new MGS.Infra.UI.Controls.Label();
            this.ultraNavigator = new MGS.Infra.UI.Controls.UltraNavigator();
            this.btnDetail = new System.Windows.Forms.Button();
            this.btnMoveTrans = new System.Windows.Forms.Button();
            this.btnSearchTransaction = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupHeaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRows)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imlButtons
            // 
            this.imlButtons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlButtons.ImageSize = new System.Drawing.Size(16, 16);
            this.imlButtons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupHeaders
            // 
            this.groupHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupHeaders.Controls.Add(this.label11);
            this.groupHeaders.Controls.Add(this.txtTransactionNo);
            this.groupHeaders.Controls.Add(this.label12);
            this.groupHeaders.Controls.Add(this.dtTransactionDate);
            this.groupHeaders.Controls.Add(this.label1);
            this.groupHeaders.Controls.Add(this.cmbDocType);
            this.groupHeaders.Controls.Add(this.label13);
            this.groupHeaders.Controls.Add(this.txtTransactionTitle);
            this.groupHeaders.Location = new System.Drawing.Point(8, 4);
            this.groupHeaders.Name = "groupHeaders";
            this.groupHeaders.Size = new System.Drawing.Size(824, 78);
            this.groupHeaders.TabIndex = 0;
            this.groupHeaders.TabStop = false;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Location = new System.Drawing.Point(740, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "شماره سند";
            // 
            // txtTransactionNo
            // 
            this.txtTransactionNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionNo.FarsiName = "شماره سند";
            this.txtTransactionNo.Location = new System.Drawing.Point(632, 18);
            this.txtTransactionNo.Name = "txtTransactionNo";
            this.txtTransactionNo.Size = new System.Drawing.Size(100, 21);
            this.txtTransactionNo.TabIndex = 1;
            this.txtTransactionNo.TabStop = false;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Location = new System.Drawing.Point(548, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 20);
            this.label12.TabIndex = 2;
            this.label12.Text = "تاريخ سند";
            // 
            // dtTransactionDate
            // 
            this.dtTransactionDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtTransactionDate.FarsiName = "تاريخ سند";
            this.dtTransactionDate.Location = new System.Drawing.Point(420, 18);
            this.dtTransactionDate.Name = "dtTransactionDate";
            this.dtTransactionDate.Required = true;
            this.dtTransactionDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtTransactionDate.Size = new System.Drawing.Size(120, 21);
            this.dtTransactionDate.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(340, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "نوع سند";
            // 
            // cmbDocType
            // 
            this.cmbDocType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDocType.FarsiName = "نوع سند";
            this.cmbDocType.Location = new System.Drawing.Point(160, 18);
            this.cmbDocType.Name = "cmbDocType";
            this.cmbDocType.NullDisplayText = "--انتخاب از ليست--";
            this.cmbDocType.ShowNull = true;
            this.cmbDocType.Size = new System.Drawing.Size(172, 21);
            this.cmbDocType.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Location = new System.Drawing.Point(740, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 20);
            this.label13.TabIndex = 6;
            this.label13.Text = "شرح سند";
            // 
            // txtTransactionTitle
            // 
            this.txtTransactionTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionTitle.FarsiName = "شرح سند";
            this.txtTransactionTitle.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.txtTransactionTitle.Location = new System.Drawing.Point(8, 46);
            this.txtTransactionTitle.Name = "txtTransactionTitle";
            this.txtTransactionTitle.Size = new System.Drawing.Size(724, 21);
            this.txtTransactionTitle.TabIndex = 7;
            this.txtTransactionTitle.DoubleClick += new System.EventHandler(this.txtTransactionTitle_DoubleClick);
            this.txtTransactionTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransactionTitle_KeyDown);
            // 
            // gridRows
            // 
            this.gridRows.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridRows.AlternatingColors = true;
            this.gridRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridRows.EditLock = true;
            this.gridRows.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.gridRows.GroupByBoxVisible = false;
            this.gridRows.Location = new System.Drawing.Point(8, 88);
            this.gridRows.Name = "gridRows";
            this.gridRows.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridRows.Relation = null;
            this.gridRows.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridRows.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridRows.Size = new System.Drawing.Size(824, 320);
            this.gridRows.TabIndex = 1;
            this.gridRows.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridRows_CellEdited);
            this.gridRows.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridRows_CellUpdated);
            this.gridRows.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridRows_CellValueChanged);
            this.gridRows.CurrentCellChanged += new System.EventHandler(this.gridRows_CurrentCellChanged);
            this.gridRows.CurrentCellChanging += new Janus.Windows.GridEX.CurrentCellChangingEventHandler(this.gridRows_CurrentCellChanging);
            this.gridRows.DrawGridArea += new Janus.Windows.GridEX.DrawGridAreaEventHandler(this.gridRows_DrawGridArea);
            this.gridRows.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridRows_EditingCell);
            this.gridRows.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridRows_RowDoubleClick);
            this.gridRows.SelectionChanged += new System.EventHandler(this.gridRows_SelectionChanged);
            this.gridRows.UpdatingRecord += new System.ComponentModel.CancelEventHandler(this.gridRows_UpdatingRecord);
            this.gridRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridRows_KeyDown);
            this.gridRows.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridRows_InitCustomEdit);
            this.gridRows.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridRows_EndCustomEdit);
            // 
            // txtShowMoreInfo
            // 
            this.txtShowMoreInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShowMoreInfo.BackColor = System.Drawing.SystemColors.Info;
            this.txtShowMoreInfo.Location = new System.Drawing.Point(472, 414);
            this.txtShowMoreInfo.Multiline = true;
            this.txtShowMoreInfo.Name = "txtShowMoreInfo";
            this.txtShowMoreInfo.ReadOnly = true;
            this.txtShowMoreInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtShowMoreInfo.Size = new System.Drawing.Size(360, 76);
            this.txtShowMoreInfo.TabIndex = 2;
            this.txtShowMoreInfo.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblTotalDebitPrice);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lblTotalCreditPrice);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.lblRemainderDebit);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lblRemainderCredit);
            this.groupBox1.Location = new System.Drawing.Point(8, 408);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(456, 82);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(360, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "جمع بدهکار";
            // 
            // lblTotalDebitPrice
            // 
            this.lblTotalDebitPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalDebitPrice.Location = new System.Drawing.Point(236, 18);
            this.lblTotalDebitPrice.Name = "lblTotalDebitPrice";
            this.lblTotalDebitPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotalDebitPrice.Size = new System.Drawing.Size(120, 22);
            this.lblTotalDebitPrice.TabIndex = 1;
            this.lblTotalDebitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(360, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "جمع بستانکار";
            // 
            // lblTotalCreditPrice
            // 
            this.lblTotalCreditPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalCreditPrice.Location = new System.Drawing.Point(236, 48);
            this.lblTotalCreditPrice.Name = "lblTotalCreditPrice";
            this.lblTotalCreditPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotalCreditPrice.Size = new System.Drawing.Size(120, 22);
            this.lblTotalCreditPrice.TabIndex = 3;
            this.lblTotalCreditPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(132, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 20);
            this.label9.TabIndex = 4;
            this.label9.Text = "مانده بدهکار";
            // 
            // lblRemainderDebit
            // 
            this.lblRemainderDebit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRemainderDebit.Location = new System.Drawing.Point(8, 18);
            this.lblRemainderDebit.Name = "lblRemainderDebit";
            this.lblRemainderDebit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRemainderDebit.Size = new System.Drawing.Size(120, 22);
            this.lblRemainderDebit.TabIndex = 5;
            this.lblRemainderDebit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(132, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 20);
            this.label10.TabIndex = 6;
            this.label10.Text = "مانده بستانکار";
            // 
            // lblRemainderCredit
            // 
            this.lblRemainderCredit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRemainderCredit.Location = new System.Drawing.Point(8, 48);
            this.lblRemainderCredit.Name = "lblRemainderCredit";
            this.lblRemainderCredit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRemainderCredit.Size = new System.Drawing.Size(120, 22);
            this.lblRemainderCredit.TabIndex = 7;
            this.lblRemainderCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraNavigator
            // 
            this.ultraNavigator.AddPermissionName = "SHTAS_GL_TRANS_NEW";
            this.ultraNavigator.AllowAdd = true;
            this.ultraNavigator.AllowDelete = true;
            this.ultraNavigator.AllowEdit = true;
            this.ultraNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNavigator.BindingManager = null;
            this.ultraNavigator.DeletePermissionName = "SHTAS_GL_TRANS_DELETE";
            this.ultraNavigator.Location = new System.Drawing.Point(502, 498);
            this.ultraNavigator.Name = "ultraNavigator";
            this.ultraNavigator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ultraNavigator.ShowEditor = true;
            this.ultraNavigator.ShowNavigation = true;
            this.ultraNavigator.Size = new System.Drawing.Size(330, 30);
            this.ultraNavigator.TabIndex = 4;
            this.ultraNavigator.UpdatePermissionName = "SHTAS_GL_TRANS_EDIT";
            this.ultraNavigator.AfterButtonClick += new MGS.Infra.UI.Controls.ButtonClickEventHandler(this.ultraNavigator_AfterButtonClick);
            // 
            // btnDetail
            // 
            this.btnDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDetail.ImageList = this.imlButtons;
            this.btnDetail.Location = new System.Drawing.Point(408, 500);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(86, 26);
            this.btnDetail.TabIndex = 5;
            this.btnDetail.Text = "مانده سرفصل";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnMoveTrans
            // 
            this.btnMoveTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveTrans.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMoveTrans.ImageList = this.imlButtons;
            this.btnMoveTrans.Location = new System.Drawing.Point(316, 500);
            this.btnMoveTrans.Name = "btnMoveTrans";
            this.btnMoveTrans.Size = new System.Drawing.Size(86, 26);
            this.btnMoveTrans.TabIndex = 6;
            this.btnMoveTrans.Text = "جابجايي سند";
            this.btnMoveTrans.Click += new System.EventHandler(this.btnMoveTrans_Click);
            // 
            // btnSearchTransaction
            // 
            this.btnSearchTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchTransaction.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearchTransaction.ImageList = this.imlButtons;
            this.btnSearchTransaction.Location = new System.Drawing.Point(224, 500);
            this.btnSearchTransaction.Name = "btnSearchTransaction";
            this.btnSearchTransaction.Size = new System.Drawing.Size(86, 26);
            this.btnSearchTransaction.TabIndex = 7;
            this.btnSearchTransaction.Text = "جستجوي سند";
            this.btnSearchTransaction.Click += new System.EventHandler(this.btnSearchTransaction_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Enabled = false;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrint.ImageList = this.imlButtons;
            this.btnPrint.Location = new System.Drawing.Point(132, 500);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(86, 26);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "چاپ";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.ImageList = this.imlButtons;
            this.btnExit.Location = new System.Drawing.Point(8, 500);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 26);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FinTransaction
            // 
            this.ClientSize = new System.Drawing.Size(840, 536);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSearchTransaction);
            this.Controls.Add(this.btnMoveTrans);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.ultraNavigator);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtShowMoreInfo);
            this.Controls.Add(this.gridRows);
            this.Controls.Add(this.groupHeaders);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(760, 420);
            this.Name = "FinTransaction";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "سند حسابداري";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinTransaction_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinTransaction_KeyDown);
            this.Load += new System.EventHandler(this.FinTransaction_Load);
            this.groupHeaders.ResumeLayout(false);
            this.groupHeaders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRows)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

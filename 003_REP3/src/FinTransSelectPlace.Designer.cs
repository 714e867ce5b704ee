namespace Dalvonor.Treasury.UI
{
    partial class FinTransSelectPlace
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DataGridView gridTrans;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransTitle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnLastOfDay;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDate = new System.Windows.Forms.Label();
            this.gridTrans = new System.Windows.Forms.DataGridView();
            this.colTransNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnLastOfDay = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridTrans)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.Location = new System.Drawing.Point(12, 10);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(448, 20);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "اسناد تاريخ";
            // 
            // gridTrans
            // 
            this.gridTrans.AllowUserToAddRows = false;
            this.gridTrans.AllowUserToDeleteRows = false;
            this.gridTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridTrans.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTrans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTransNo,
            this.colTransTitle});
            this.gridTrans.Location = new System.Drawing.Point(12, 36);
            this.gridTrans.MultiSelect = false;
            this.gridTrans.Name = "gridTrans";
            this.gridTrans.ReadOnly = true;
            this.gridTrans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTrans.Size = new System.Drawing.Size(448, 260);
            this.gridTrans.TabIndex = 1;
            this.gridTrans.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTrans_CellDoubleClick);
            // 
            // colTransNo
            // 
            this.colTransNo.FillWeight = 25F;
            this.colTransNo.HeaderText = "شماره سند";
            this.colTransNo.Name = "colTransNo";
            this.colTransNo.ReadOnly = true;
            // 
            // colTransTitle
            // 
            this.colTransTitle.FillWeight = 75F;
            this.colTransTitle.HeaderText = "شرح سند";
            this.colTransTitle.Name = "colTransTitle";
            this.colTransTitle.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(320, 306);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "پيش از سند انتخاب شده";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnLastOfDay
            // 
            this.btnLastOfDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastOfDay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLastOfDay.Location = new System.Drawing.Point(174, 306);
            this.btnLastOfDay.Name = "btnLastOfDay";
            this.btnLastOfDay.Size = new System.Drawing.Size(140, 26);
            this.btnLastOfDay.TabIndex = 3;
            this.btnLastOfDay.Text = "پس از آخرين سند روز";
            this.btnLastOfDay.Click += new System.EventHandler(this.btnLastOfDay_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(12, 306);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FinTransSelectPlace
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(472, 342);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLastOfDay);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gridTrans);
            this.Controls.Add(this.lblDate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinTransSelectPlace";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "جاي سند";
            this.Load += new System.EventHandler(this.FinTransSelectPlace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridTrans)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

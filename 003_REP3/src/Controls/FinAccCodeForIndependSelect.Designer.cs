namespace Dalvonor.Treasury.UI.Controls
{
    partial class FinAccCodeForIndependSelect
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblIndepCode;
        private Dalvonor.Treasury.UI.FinAccCodesTree finAccCodesTree;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnExit;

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
            this.lblIndepCode = new System.Windows.Forms.Label();
            this.finAccCodesTree = new Dalvonor.Treasury.UI.FinAccCodesTree();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIndepCode
            // 
            this.lblIndepCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIndepCode.Location = new System.Drawing.Point(12, 10);
            this.lblIndepCode.Name = "lblIndepCode";
            this.lblIndepCode.Size = new System.Drawing.Size(376, 20);
            this.lblIndepCode.TabIndex = 0;
            this.lblIndepCode.Text = "کد تفصيلي:";
            // 
            // finAccCodesTree
            // 
            this.finAccCodesTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finAccCodesTree.HideSelection = false;
            this.finAccCodesTree.Location = new System.Drawing.Point(12, 36);
            this.finAccCodesTree.Name = "finAccCodesTree";
            this.finAccCodesTree.Size = new System.Drawing.Size(376, 330);
            this.finAccCodesTree.TabIndex = 1;
            this.finAccCodesTree.FinAccDoubleClick += new Dalvonor.Treasury.UI.FinAccCodesTree.FinAccDoubleClickHandler(this.finAccCodesTree_FinAccDoubleClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Location = new System.Drawing.Point(228, 376);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(160, 26);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "افزودن به سرفصل انتخاب شده";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(12, 376);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(80, 26);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FinAccCodeForIndependSelect
            // 
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(400, 412);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.finAccCodesTree);
            this.Controls.Add(this.lblIndepCode);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinAccCodeForIndependSelect";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "افزودن کد تفصيلي به سرفصل";
            this.Load += new System.EventHandler(this.FinAccCodeForIndependSelect_Load);
            this.ResumeLayout(false);
        }
    }
}

namespace Dalvonor.Treasury.UI
{
    partial class FrmTransactionOtherSystems
    {
        private System.ComponentModel.IContainer components = null;
        private Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs.FinTempDocsInFinSystem finTempDocsInFinSystem;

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
            this.finTempDocsInFinSystem = new Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs.FinTempDocsInFinSystem();
            this.SuspendLayout();
            // 
            // finTempDocsInFinSystem
            // 
            this.finTempDocsInFinSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.finTempDocsInFinSystem.Location = new System.Drawing.Point(0, 0);
            this.finTempDocsInFinSystem.Name = "finTempDocsInFinSystem";
            this.finTempDocsInFinSystem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finTempDocsInFinSystem.Size = new System.Drawing.Size(859, 480);
            this.finTempDocsInFinSystem.TabIndex = 0;
            // 
            // FrmTransactionOtherSystems
            // 
            this.ClientSize = new System.Drawing.Size(859, 480);
            this.Controls.Add(this.finTempDocsInFinSystem);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FrmTransactionOtherSystems";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "اسناد ساير سيستم ها";
            this.ResumeLayout(false);
        }
    }
}

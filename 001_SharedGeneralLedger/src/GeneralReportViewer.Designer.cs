namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    partial class GeneralReportViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(792, 566);
            this.reportViewer.TabIndex = 0;
            // 
            // GeneralReportViewer
            // 
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.reportViewer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "GeneralReportViewer";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeneralReportViewer_FormClosing);
            this.Load += new System.EventHandler(this.GeneralReportViewer_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
    }
}

#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Dalvonor.Treasury.UI
{
    partial class FrmViewChart
    {
        private Dundas.Charting.WinControl.Chart chartCtrl;
        private Button btnExit;
        private Button btnPrint;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripPercent;
        private ToolStripComboBox toolStripCmbChartType;
        private ToolStripButton toolStrip3D;
        private ToolStripComboBox toolStripCmbStyle;
        private ToolStripLabel toolStripLabel2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel toolStripLabel4;
        private ColorDialog colorDialog;
        private ToolStripButton toolStripBackColor;
        private ToolStripButton toolStripGradiantColor;
        private ToolStripComboBox toolStripCmbGradiantType;
        private ToolStripButton toolStripHorizontalLine;
        private ToolStripButton toolStripHVerticalLines;
        private ToolStripButton toolStripPrintPreview;
        private ToolStripButton toolStripPageSetup;
        private ToolStripButton toolStripEnableLabel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmViewChart));
            this.chartCtrl = new Dundas.Charting.WinControl.Chart();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripCmbChartType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripPercent = new System.Windows.Forms.ToolStripButton();
            this.toolStrip3D = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripCmbStyle = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripBackColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripGradiantColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripCmbGradiantType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripHorizontalLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripHVerticalLines = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripPageSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripEnableLabel = new System.Windows.Forms.ToolStripButton();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.chartCtrl)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartCtrl
            // 
            this.chartCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.chartCtrl.BackColor = System.Drawing.SystemColors.Control;
            this.chartCtrl.BorderLineColor = System.Drawing.Color.Black;
            this.chartCtrl.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.White;
            this.chartCtrl.BorderSkin.PageColor = System.Drawing.SystemColors.Control;
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Tahoma", 9F);
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Tahoma", 9F);
            chartArea1.BackColor = System.Drawing.Color.Silver;
            chartArea1.BorderColor = System.Drawing.Color.Empty;
            chartArea1.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            this.chartCtrl.ChartAreas.Add(chartArea1);
            legend1.Name = "Default";
            this.chartCtrl.Legends.Add(legend1);
            this.chartCtrl.Location = new System.Drawing.Point(0, 27);
            this.chartCtrl.Name = "chartCtrl";
            this.chartCtrl.Size = new System.Drawing.Size(895, 416);
            this.chartCtrl.TabIndex = 0;
            this.chartCtrl.Text = "chart1";
            title1.Font = new System.Drawing.Font("Tahoma", 12F);
            title1.Name = "Title1";
            this.chartCtrl.Titles.Add(title1);
            this.chartCtrl.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.chartCtrl.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(5, 450);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 31);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "خروج";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Location = new System.Drawing.Point(101, 450);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 31);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripCmbChartType,
            this.toolStripPercent,
            this.toolStrip3D,
            this.toolStripLabel1,
            this.toolStripCmbStyle,
            this.toolStripLabel3,
            this.toolStripBackColor,
            this.toolStripLabel4,
            this.toolStripGradiantColor,
            this.toolStripCmbGradiantType,
            this.toolStripHorizontalLine,
            this.toolStripHVerticalLines,
            this.toolStripPrintPreview,
            this.toolStripPageSetup,
            this.toolStripEnableLabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(892, 25);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel2.Text = "نوع :";
            // 
            // toolStripCmbChartType
            // 
            this.toolStripCmbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripCmbChartType.Items.AddRange(new object[] {
            "نمودار میله اي ستوني - Column Chart",
            "نمودار میله اي افقي- Bar Chart",
            "نمودار دایره اي - Pie Chart",
            "نمودار حلقوي - Doughnut Chart",
            "نمودار سطحی - Area Chart",
            "نمودار خطي - Line Chart",
            "نمودار نقطه اي - Point Chart",
            "نمودار قیفي - Funnel Chart",
            "نمودار هرمی - Pyramid Chart"});
            this.toolStripCmbChartType.Name = "toolStripCmbChartType";
            this.toolStripCmbChartType.Size = new System.Drawing.Size(210, 25);
            this.toolStripCmbChartType.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbChartType_SelectedIndexChanged);
            // 
            // toolStripPercent
            // 
            this.toolStripPercent.CheckOnClick = true;
            this.toolStripPercent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPercent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPercent.Name = "toolStripPercent";
            this.toolStripPercent.Size = new System.Drawing.Size(23, 22);
            this.toolStripPercent.Text = "نمایش درصدی";
            this.toolStripPercent.Click += new System.EventHandler(this.toolStripPercent_Click);
            // 
            // toolStrip3D
            // 
            this.toolStrip3D.Checked = true;
            this.toolStrip3D.CheckOnClick = true;
            this.toolStrip3D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStrip3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip3D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip3D.Name = "toolStrip3D";
            this.toolStrip3D.Size = new System.Drawing.Size(23, 22);
            this.toolStrip3D.Text = "نمايش سه بعدي";
            this.toolStrip3D.Click += new System.EventHandler(this.toolStrip3D_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel1.Text = "طرح :";
            // 
            // toolStripCmbStyle
            // 
            this.toolStripCmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripCmbStyle.Items.AddRange(new object[] {
            "طرح اکسل",
            "طرح روشن",
            "طرح مداد رنگي",
            "طرح رنگهاي سرد",
            "طرح نیمه شفاف",
            "طرح تمشکي",
            "طرح شکلاتي",
            "طرح آتش",
            "طرح فيروزه اي",
            "طرح مداد شمعي",
            "طرح سياه و سفيد"});
            this.toolStripCmbStyle.Name = "toolStripCmbStyle";
            this.toolStripCmbStyle.Size = new System.Drawing.Size(121, 25);
            this.toolStripCmbStyle.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbStyle_SelectedIndexChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(59, 22);
            this.toolStripLabel3.Text = "رنگ زمينه :";
            // 
            // toolStripBackColor
            // 
            this.toolStripBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripBackColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBackColor.Name = "toolStripBackColor";
            this.toolStripBackColor.Size = new System.Drawing.Size(23, 22);
            this.toolStripBackColor.Text = "رنگ زمينه";
            this.toolStripBackColor.Click += new System.EventHandler(this.toolStripBackColor_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(52, 22);
            this.toolStripLabel4.Text = "رنگ دوم :";
            // 
            // toolStripGradiantColor
            // 
            this.toolStripGradiantColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripGradiantColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripGradiantColor.Name = "toolStripGradiantColor";
            this.toolStripGradiantColor.Size = new System.Drawing.Size(23, 22);
            this.toolStripGradiantColor.Text = "رنگ دوم زمينه";
            this.toolStripGradiantColor.Click += new System.EventHandler(this.toolStripGradiantColor_Click);
            // 
            // toolStripCmbGradiantType
            // 
            this.toolStripCmbGradiantType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripCmbGradiantType.Items.AddRange(new object[] {
            "هيچ",
            "چپ به راست",
            "بالا به پايين",
            "وسط",
            "گوشه چپ",
            "گوشه راست",
            "افقی وسط",
            "عمودی وسط"});
            this.toolStripCmbGradiantType.Name = "toolStripCmbGradiantType";
            this.toolStripCmbGradiantType.Size = new System.Drawing.Size(121, 25);
            this.toolStripCmbGradiantType.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbGradiantType_SelectedIndexChanged);
            // 
            // toolStripHorizontalLine
            // 
            this.toolStripHorizontalLine.Checked = true;
            this.toolStripHorizontalLine.CheckOnClick = true;
            this.toolStripHorizontalLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripHorizontalLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripHorizontalLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripHorizontalLine.Name = "toolStripHorizontalLine";
            this.toolStripHorizontalLine.Size = new System.Drawing.Size(23, 22);
            this.toolStripHorizontalLine.Text = "نمايش خطوط افقي";
            this.toolStripHorizontalLine.Click += new System.EventHandler(this.toolStripHorizontalLine_Click);
            // 
            // toolStripHVerticalLines
            // 
            this.toolStripHVerticalLines.Checked = true;
            this.toolStripHVerticalLines.CheckOnClick = true;
            this.toolStripHVerticalLines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripHVerticalLines.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripHVerticalLines.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripHVerticalLines.Name = "toolStripHVerticalLines";
            this.toolStripHVerticalLines.Size = new System.Drawing.Size(23, 22);
            this.toolStripHVerticalLines.Text = "نمايش خطوط عمودي";
            this.toolStripHVerticalLines.Click += new System.EventHandler(this.toolStripHVerticalLines_Click);
            // 
            // toolStripPrintPreview
            // 
            this.toolStripPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrintPreview.Name = "toolStripPrintPreview";
            this.toolStripPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrintPreview.Text = "پيش نمايش چاپ";
            this.toolStripPrintPreview.Click += new System.EventHandler(this.toolStripPrintPreview_Click);
            // 
            // toolStripPageSetup
            // 
            this.toolStripPageSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPageSetup.Name = "toolStripPageSetup";
            this.toolStripPageSetup.Size = new System.Drawing.Size(23, 22);
            this.toolStripPageSetup.Text = "تنظيم کاغذ";
            this.toolStripPageSetup.Click += new System.EventHandler(this.toolStripPageSetup_Click);
            // 
            // toolStripEnableLabel
            // 
            this.toolStripEnableLabel.Checked = true;
            this.toolStripEnableLabel.CheckOnClick = true;
            this.toolStripEnableLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripEnableLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripEnableLabel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEnableLabel.Image")));
            this.toolStripEnableLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripEnableLabel.Name = "toolStripEnableLabel";
            this.toolStripEnableLabel.Size = new System.Drawing.Size(23, 22);
            this.toolStripEnableLabel.Text = "عدم نمایش مقادیر";
            this.toolStripEnableLabel.Click += new System.EventHandler(this.toolStripEnableLabel_Click);
            // 
            // FrmViewChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 488);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.chartCtrl);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmViewChart";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "نمایش نمودار گرافيکي";
            this.Load += new System.EventHandler(this.FrmViewChart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartCtrl)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * A report window for financial data: the caller fills the public filter fields and rptTrans, and
 * the report object's winViewer then does the work. On Load the grid is set up through winViewer
 * and the navigation buttons are hidden when the report does not override the matching method. The
 * form then tries several ways to fill the navigation tree and records in m_treeNodeType which one
 * succeeded. All data fetching happens in the timer tick, which turns the tree selection plus the
 * filter fields into a GetData call and binds the grid. Drill-down, ledger, transaction and print
 * actions reuse the same filters and the last fetched dvViewData.
 */
namespace Dalvonor.Treasury.UI
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Janus.Windows.GridEX;
	using MGS.Infra.UI.Controls.Ultra.Grid ;
	using Dalvonor.Treasury.Data;
	using Dalvonor.Treasury.Data.Base;
	using Dalvonor.Treasury.UI.Reports;
	using Dalvonor.Treasury.BizFacadeLayer;
	using MGS.Data;		
	/// <summary>
	/// Summary description for FinReportViewerWin.
	/// </summary>
	public class FinReportViewerWin : System.Windows.Forms.Form
	{
		#region Variable

		#region Public
		//These Variables Are Used  For Filtering Data 
		public System.Collections.ArrayList	SelectedFinCodes;
		/// <summary>
		/// Centers filter passed as the centers argument to GetData, GoInnerLevel and
		/// GoGeneralLedger; the timer and GoToInnerLevel sometimes pass this same list object
		/// instead of a new one.
		/// </summary>
		public System.Collections.ArrayList	SelectedFinCenters ;
		public System.Collections.ArrayList	SelectedFinTransType ;
		/// <summary>
		/// Forwarded together with SelectedFinTransType on every winViewer data and navigation
		/// call.
		/// </summary>
		public bool	IncludeTransType;
		public long	FinPeriod;
		/// <summary>
		/// Transaction number range; the timer copies it into locals, so picking a transaction node
		/// narrows one fetch without changing these fields.
		/// </summary>
		public long	StartTransNo;
		public long	EndTransNo;
		/// <summary>
		/// The date range is only used to build the text of lblDateRange.
		/// </summary>
		public DateTime StartTransDate;
		public DateTime EndTransDate;
		/// <summary>
		/// The report object that supplies every report-specific behaviour through its winViewer;
		/// the caller may replace it before Load.
		/// </summary>
		public FinRptTransBase rptTrans;
		private System.Windows.Forms.ImageList imlButtons;
		private System.Windows.Forms.TreeView tvwNavigation;
		/// <summary>
		/// A 500 ms deferral for data loading; the tick handler switches it off first, so each
		/// enable yields exactly one fetch.
		/// </summary>
		private System.Windows.Forms.Timer timerFetchData;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Designer Variables
		private System.Windows.Forms.Splitter splitterView;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnPrintPreview;
		private System.Windows.Forms.Label lblCodeDesc;
		private System.Windows.Forms.Label lblDateRange;
		private System.Windows.Forms.Label lblTransRangeDesc;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button btnTransaction;
		private System.Windows.Forms.Button btnGeneralLedger;
		private System.Windows.Forms.Button btnDownLevel;
		private System.Windows.Forms.Button btnOK;		
		private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridReport ;		
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.ContextMenu cntxMenuPrintType;
		#endregion
		#endregion	
		#region MemberOf TreeNavigation
		/// <summary>
		/// Records which tree-filling strategy succeeded in FillNavigationTree; the timer tick
		/// picks its branch from this value.
		/// </summary>
		private enum TreeNodeType
		{
			/// <summary>
			/// Left in place when no strategy fills the tree, so the timer fetches with the full
			/// filter lists.
			/// </summary>
			TreeNone			=0  ,
			FinAccCodes			=1	,
			TransNo				=2  ,
			FinAccCenters		=3	,
			FinCentersAndAccCodes  = 4 ,
			FinIndepsAndAccCodes   = 5 

		}	
		/// <summary>
		/// The last view fetched by the timer, refresh or print-all; the grid is bound to a ToTable
		/// copy of it, and printing and preview read this view.
		/// </summary>
		private DataView dvViewData;
		
		//Tree Node Type That Fill When Enter To Report Viewer
		private FinReportViewerWin.TreeNodeType m_treeNodeType = FinReportViewerWin.TreeNodeType.TreeNone;	
		#endregion

		public FinReportViewerWin()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// A default report object exists before Load reads rptTrans.winViewer; a caller
			// normally assigns its own.
			this.rptTrans =   new FinRptTransBase();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when called from Dispose rather than
			// a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinReportViewerWin));
			Janus.Windows.GridEX.GridEXLayout gridReport_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			this.imlButtons = new System.Windows.Forms.ImageList(this.components);
			this.tvwNavigation = new System.Windows.Forms.TreeView();
			this.timerFetchData = new System.Windows.Forms.Timer(this.components);
			this.splitterView = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnPrintPreview = new System.Windows.Forms.Button();
			this.lblCodeDesc = new System.Windows.Forms.Label();
			this.lblDateRange = new System.Windows.Forms.Label();
			this.lblTransRangeDesc = new System.Windows.Forms.Label();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnTransaction = new System.Windows.Forms.Button();
			this.btnGeneralLedger = new System.Windows.Forms.Button();
			this.btnDownLevel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.gridReport = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
			this.cntxMenuPrintType = new System.Windows.Forms.ContextMenu();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridReport)).BeginInit();
			this.SuspendLayout();
			// 
			// imlButtons
			// 
			this.imlButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlButtons.ImageStream")));
			this.imlButtons.TransparentColor = System.Drawing.Color.Transparent;
			this.imlButtons.Images.SetKeyName(0, "");
			this.imlButtons.Images.SetKeyName(1, "");
			this.imlButtons.Images.SetKeyName(2, "");
			this.imlButtons.Images.SetKeyName(3, "");
			this.imlButtons.Images.SetKeyName(4, "");
			this.imlButtons.Images.SetKeyName(5, "");
			this.imlButtons.Images.SetKeyName(6, "");
			this.imlButtons.Images.SetKeyName(7, "");
			this.imlButtons.Images.SetKeyName(8, "");
			this.imlButtons.Images.SetKeyName(9, "");
			this.imlButtons.Images.SetKeyName(10, "");
			this.imlButtons.Images.SetKeyName(11, "");
			this.imlButtons.Images.SetKeyName(12, "");
			this.imlButtons.Images.SetKeyName(13, "");
			this.imlButtons.Images.SetKeyName(14, "");
			// 
			// tvwNavigation
			// 
			this.tvwNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvwNavigation.Dock = System.Windows.Forms.DockStyle.Right;
			this.tvwNavigation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.tvwNavigation.ItemHeight = 16;
			this.tvwNavigation.Location = new System.Drawing.Point(712, 0);
			this.tvwNavigation.Name = "tvwNavigation";
			this.tvwNavigation.PathSeparator = " -> ";
			this.tvwNavigation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tvwNavigation.RightToLeftLayout = true;
			this.tvwNavigation.Size = new System.Drawing.Size(108, 495);
			this.tvwNavigation.TabIndex = 67;
			this.tvwNavigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwNavigation_AfterSelect);
			// 
			// timerFetchData
			// 
			this.timerFetchData.Interval = 500;
			this.timerFetchData.Tick += new System.EventHandler(this.timerFetchData_Tick);
			// 
			// splitterView
			// 
			this.splitterView.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitterView.Location = new System.Drawing.Point(709, 0);
			this.splitterView.Name = "splitterView";
			this.splitterView.Size = new System.Drawing.Size(3, 495);
			this.splitterView.TabIndex = 77;
			this.splitterView.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnPrint);
			this.panel1.Controls.Add(this.btnPrintPreview);
			this.panel1.Controls.Add(this.lblCodeDesc);
			this.panel1.Controls.Add(this.lblDateRange);
			this.panel1.Controls.Add(this.lblTransRangeDesc);
			this.panel1.Controls.Add(this.btnRefresh);
			this.panel1.Controls.Add(this.btnTransaction);
			this.panel1.Controls.Add(this.btnGeneralLedger);
			this.panel1.Controls.Add(this.btnDownLevel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.gridReport);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(709, 495);
			this.panel1.TabIndex = 78;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPrint.ImageIndex = 11;
			this.btnPrint.ImageList = this.imlButtons;
			this.btnPrint.Location = new System.Drawing.Point(555, 464);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(68, 26);
			this.btnPrint.TabIndex = 88;
			this.btnPrint.Text = "چاپ";
			this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnPrintPreview.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnPrintPreview.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrintPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnPrintPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPrintPreview.ImageIndex = 7;
			this.btnPrintPreview.ImageList = this.imlButtons;
			this.btnPrintPreview.Location = new System.Drawing.Point(624, 464);
			this.btnPrintPreview.Name = "btnPrintPreview";
			this.btnPrintPreview.Size = new System.Drawing.Size(82, 26);
			this.btnPrintPreview.TabIndex = 87;
			this.btnPrintPreview.Text = "نماي چاپ";
			this.btnPrintPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrintPreview.UseVisualStyleBackColor = false;
			this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
			// 
			// lblCodeDesc
			// 
			this.lblCodeDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCodeDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCodeDesc.ForeColor = System.Drawing.Color.Firebrick;
			this.lblCodeDesc.Location = new System.Drawing.Point(447, 4);
			this.lblCodeDesc.Name = "lblCodeDesc";
			this.lblCodeDesc.Size = new System.Drawing.Size(260, 13);
			this.lblCodeDesc.TabIndex = 86;
			// 
			// lblDateRange
			// 
			this.lblDateRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDateRange.ForeColor = System.Drawing.Color.Firebrick;
			this.lblDateRange.Location = new System.Drawing.Point(212, 3);
			this.lblDateRange.Name = "lblDateRange";
			this.lblDateRange.Size = new System.Drawing.Size(234, 14);
			this.lblDateRange.TabIndex = 85;
			// 
			// lblTransRangeDesc
			// 
			this.lblTransRangeDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTransRangeDesc.ForeColor = System.Drawing.Color.Firebrick;
			this.lblTransRangeDesc.Location = new System.Drawing.Point(3, 3);
			this.lblTransRangeDesc.Name = "lblTransRangeDesc";
			this.lblTransRangeDesc.Size = new System.Drawing.Size(209, 14);
			this.lblTransRangeDesc.TabIndex = 84;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRefresh.ImageIndex = 10;
			this.btnRefresh.ImageList = this.imlButtons;
			this.btnRefresh.Location = new System.Drawing.Point(486, 464);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(68, 26);
			this.btnRefresh.TabIndex = 83;
			this.btnRefresh.Text = "از نو";
			this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnTransaction
			// 
			this.btnTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTransaction.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnTransaction.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTransaction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnTransaction.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnTransaction.ImageIndex = 14;
			this.btnTransaction.ImageList = this.imlButtons;
			this.btnTransaction.Location = new System.Drawing.Point(266, 464);
			this.btnTransaction.Name = "btnTransaction";
			this.btnTransaction.Size = new System.Drawing.Size(68, 26);
			this.btnTransaction.TabIndex = 82;
			this.btnTransaction.Text = "سند";
			this.btnTransaction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnTransaction.UseVisualStyleBackColor = false;
			this.btnTransaction.Click += new System.EventHandler(this.btnTransaction_Click);
			// 
			// btnGeneralLedger
			// 
			this.btnGeneralLedger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGeneralLedger.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnGeneralLedger.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGeneralLedger.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnGeneralLedger.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnGeneralLedger.ImageIndex = 12;
			this.btnGeneralLedger.ImageList = this.imlButtons;
			this.btnGeneralLedger.Location = new System.Drawing.Point(404, 464);
			this.btnGeneralLedger.Name = "btnGeneralLedger";
			this.btnGeneralLedger.Size = new System.Drawing.Size(68, 26);
			this.btnGeneralLedger.TabIndex = 81;
			this.btnGeneralLedger.Text = "دفتر";
			this.btnGeneralLedger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGeneralLedger.UseVisualStyleBackColor = false;
			this.btnGeneralLedger.Click += new System.EventHandler(this.btnGeneralLedger_Click);
			// 
			// btnDownLevel
			// 
			this.btnDownLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDownLevel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnDownLevel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDownLevel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnDownLevel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDownLevel.ImageIndex = 13;
			this.btnDownLevel.ImageList = this.imlButtons;
			this.btnDownLevel.Location = new System.Drawing.Point(335, 464);
			this.btnDownLevel.Name = "btnDownLevel";
			this.btnDownLevel.Size = new System.Drawing.Size(68, 26);
			this.btnDownLevel.TabIndex = 80;
			this.btnDownLevel.Text = "پايين";
			this.btnDownLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDownLevel.UseVisualStyleBackColor = false;
			this.btnDownLevel.Click += new System.EventHandler(this.btnDownLevel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.ImageIndex = 6;
			this.btnOK.ImageList = this.imlButtons;
			this.btnOK.Location = new System.Drawing.Point(3, 464);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(68, 26);
			this.btnOK.TabIndex = 78;
			this.btnOK.Text = "خروج";
			this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// gridReport
			// 
			this.gridReport.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridReport.AlternatingColors = true;
			this.gridReport.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
			this.gridReport.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
			this.gridReport.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.gridReport.AlternatingRowFormatStyle.BlendGradient = 0F;
			this.gridReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridReport.ColumnAutoResize = true;
			gridReport_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></Ro" +
				"otTable></GridEXLayoutData>";
			this.gridReport.EditLock = true;
			this.gridReport.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextCell;
			this.gridReport.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
			this.gridReport.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
			this.gridReport.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.GradientLow;
			this.gridReport.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
			this.gridReport.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.gridReport.FilterRowFormatStyle.BlendGradient = 0F;
			this.gridReport.FrozenColumns = 1;
			this.gridReport.GroupByBoxVisible = false;
			this.gridReport.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.gridReport.GroupTotals = Janus.Windows.GridEX.GroupTotals.Automatic;
			this.gridReport.Location = new System.Drawing.Point(3, 20);
			this.gridReport.Name = "gridReport";
			this.gridReport.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.AtTop;
			this.gridReport.Relation = null;
			this.gridReport.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
			this.gridReport.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
			this.gridReport.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.gridReport.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.gridReport.Size = new System.Drawing.Size(704, 440);
			this.gridReport.TabIndex = 77;
			this.gridReport.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridReport.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridReport.DoubleClick += new System.EventHandler(this.gridReport_DoubleClick);
			this.gridReport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridReport_KeyDown);
			this.gridReport.DrawGridArea += new Janus.Windows.GridEX.DrawGridAreaEventHandler(this.gridReport_DrawGridArea);
			// 
			// cntxMenuPrintType
			// 
			this.cntxMenuPrintType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			// 
			// FinReportViewerWin
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(820, 495);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitterView);
			this.Controls.Add(this.tvwNavigation);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.Name = "FinReportViewerWin";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.Text = "نمايش گزارش";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinReportViewerWin_FormClosing);
			this.Load += new System.EventHandler(this.FinReportViewerWin_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridReport)).EndInit();
			this.ResumeLayout(false);

		}


		#endregion
		#region MemberOf EventHandler		
		/// <summary>
		/// Restores the saved window position, which FormClosing writes back.
		/// </summary>
		private void FinReportViewerWin_Load(object sender, System.EventArgs e)
		{
			GeneralModules.LoadFormPos(this );
			this.lblCodeDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDateRange.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTransRangeDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			// The grid stays hidden until AdjustTreePanel runs after the first fetch, so an
			// unfilled grid is never shown.
			this.gridReport.Visible = false;
			// Sorting, and automatic filtering with it, are allowed only when the report enables
			// user sorting.
			this.gridReport.AutomaticSort = rptTrans.winViewer.AllowUserSorting;
			if (rptTrans.winViewer.AllowUserSorting)
				this.gridReport.FilterMode = FilterMode.Automatic;
			this.tvwNavigation.Visible  =false;
			this.splitterView.Visible =false;
			// An empty view lets print or preview run before the first fetch without a null view.
			this.dvViewData = new DataView();
			WindowState = FormWindowState.Maximized ;
			//set form title
			this.Text = rptTrans.winViewer.ReportTitle;
			// The grid is configured before FillNavigationTree, whose fallback can start the timer
			// that binds data to it.
			rptTrans.winViewer.InitGrid(this.gridReport);
			InitButtons();
			FillNavigationTree();
			InitPrintTypeContexMenu();
		}

		/// <summary>
		/// Uses reflection on the report's viewer type to decide which buttons to show.
		/// </summary>
		private void InitButtons()
		{
			//Init Buttons With Container Class
			//if Not Override Hide Button
			Type tRptTypeObj = rptTrans.winViewer.GetType();
			// If the method's declaring type is still RptTransBaseWinViewer, the report did not
			// override it and the matching button is hidden.
			System.Reflection.MethodInfo m = tRptTypeObj.GetMethod("GoGeneralLedger");
			if (m.DeclaringType.UnderlyingSystemType.Name == "RptTransBaseWinViewer")
				btnGeneralLedger.Visible = false;
			m = tRptTypeObj.GetMethod("GoInnerLevel");
			if (m.DeclaringType.UnderlyingSystemType.Name == "RptTransBaseWinViewer")
			{
				btnDownLevel.Visible = false;
				// The transaction button moves into the freed slot so no gap is left.
				btnTransaction.Left = btnDownLevel.Left ;
			}
			m = tRptTypeObj.GetMethod("GoToTransaction");
			if (m.DeclaringType.UnderlyingSystemType.Name == "RptTransBaseWinViewer")
				btnTransaction.Visible = false;
			
		}
		/// <summary>
		/// Intialize Print Type Context Menu
		/// </summary>
		private void InitPrintTypeContexMenu()
		{
			//First Item For Print Just One Level

			cntxMenuPrintType.MenuItems.Add("چاپ بخش انتخاب شده",new EventHandler(OnPrintJustOneLevel_Click));
			// The first item prints the currently shown view; the second refetches with the
			// original filters.
			cntxMenuPrintType.MenuItems.Add("چاپ تمامی",new EventHandler(OnPrintAllLevels_Click));
		}
		/// <summary>
		/// Ignores the tree selection: it fetches again with the full code, center and transaction
		/// filters, and replaces dvViewData with the result.
		/// </summary>
		private void OnPrintAllLevels_Click(object sender,EventArgs e)
		{
            LocalReportInfo rptInfo = new LocalReportInfo();

			dvViewData = rptTrans.winViewer.GetData(SelectedFinCodes ,SelectedFinCenters ,
				FinPeriod ,StartTransNo ,EndTransNo,SelectedFinTransType ,IncludeTransType);
			// Applying the grid's sort keys makes the printed order match what the user sorted on
			// screen.
			dvViewData.Sort=GetGridSortOrder(); // بمنظور انتخاب شدن مرتبسازی توسط کاربر
			rptInfo.DataForView =dvViewData;
			// Each print option is on when its key is in SelectedOptionsKey.
			rptInfo.ShowReportDate =rptTrans.winViewer.SelectedOptionsKey.Contains ( Dalvonor.Treasury.UI.Reports.ReportOptionsInfo.GetPrintDateInfo().strKey);
			rptInfo.ShowInSeperatePage  = rptTrans.winViewer.SelectedOptionsKey.Contains ( Dalvonor.Treasury.UI.Reports.ReportOptionsInfo.GetShowInSepratePagesInfo().strKey);
			rptInfo.ReportFileName = GetReportFileName();
			rptInfo.ReportFormTitle= this.Text ;
			rptInfo.ReportParameters = this.rptTrans.GetReportParameters();
            rptInfo.RunPrintJob();
		}
		/// <summary>
		/// Prints dvViewData as last fetched for the current tree selection, with no new query.
		/// </summary>
		private void OnPrintJustOneLevel_Click(object sender,EventArgs e)
		{
            LocalReportInfo rptInfo = new LocalReportInfo();
			//Just One Level
			//تهيه داده هاي جدول به هم ريخته 
			dvViewData.Sort=GetGridSortOrder();// بمنظور انتخاب شدن مرتبسازی توسط کاربر
			rptInfo.DataForView =dvViewData;
			rptInfo.ShowReportDate =rptTrans.winViewer.SelectedOptionsKey.Contains ( Dalvonor.Treasury.UI.Reports.ReportOptionsInfo.GetPrintDateInfo().strKey);
			rptInfo.ShowInSeperatePage  = rptTrans.winViewer.SelectedOptionsKey.Contains ( Dalvonor.Treasury.UI.Reports.ReportOptionsInfo.GetShowInSepratePagesInfo().strKey);
			rptInfo.ReportFileName = GetReportFileName();
			rptInfo.ReportFormTitle= this.Text ;
			rptInfo.ReportParameters = this.rptTrans.GetReportParameters();
            rptInfo.RunPrintJob();


		}
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Double-click takes the same drill-down path as pressing Enter on a record row.
		/// </summary>
		private void gridReport_DoubleClick(object sender, System.EventArgs e)
		{			
			GoToInnerLevel(sender ,e);
		}

		/// <summary>
		/// Takes the account codes to go into from the tree when the selected node carries a Tag:
		/// all children of that code, read from FinAccCodesBFL. Otherwise it uses the ROWKEY of the
		/// first selected grid row, and returns when neither source is available.
		/// </summary>
		private void btnDownLevel_Click(object sender, System.EventArgs e)
		{
			ArrayList arrayItems = new ArrayList();
			//چرخش از طريق درخت
			if (tvwNavigation.Nodes.Count >0 && tvwNavigation.SelectedNode.Tag != null)
			{
				long lngParentID = Convert.ToInt64 (tvwNavigation.SelectedNode.Tag );
				FinAccCodesBFL bfl = new FinAccCodesBFL();
				DataTable dt = bfl.GetFinAccCodesChild (lngParentID );
				foreach (DataRow  r in dt.Rows)
				{
					arrayItems.Add (r [FinAccCodesTableBase .FinAccID .ColumnName ]);
				}	
			}
			else
			{	
				//چرخش از طريق گريد
				// در صورت عدم موفقيت از طريق همان سطرسازمانی جاري به سطح پايين خواهيم رفت
				if (this.gridReport.Columns.ThisKeyPosition("ROWKEY") >0 && this.gridReport.SelectedItems.Count >0)
					arrayItems.Add (this.gridReport.SelectedItems[0].GetRow().Cells["ROWKEY"].Value);
				else
					return;
			}
			//go down level
			GoDownLevel(arrayItems);
		}

		/// <summary>
		/// Drill-down with the form's own centers filter; the return value tells whether the viewer
		/// went to an inner level.
		/// </summary>
		private bool GoDownLevel( ArrayList arrayItems)
		{
			bool go = false; 
			go = rptTrans.winViewer.GoInnerLevel(arrayItems ,this.SelectedFinCenters ,
				this.FinPeriod ,StartTransNo ,EndTransNo ,this.MdiParent ,SelectedFinTransType ,IncludeTransType);	
			return go ;
		}

		/// <summary>
		/// Same drill-down, but the caller supplies the centers list.
		/// </summary>
		private bool GoDownLevel(ArrayList arrayItemsCodes , ArrayList arrayItemsCenters )
		{
			bool go = false; 
			go = rptTrans.winViewer.GoInnerLevel(arrayItemsCodes ,arrayItemsCenters  ,
				this.FinPeriod ,StartTransNo ,EndTransNo  ,this.MdiParent ,SelectedFinTransType ,IncludeTransType);	
			return go;
		}

		/// <summary>
		/// The code label is only replaced when the tree has a tagged selected node; otherwise it
		/// keeps its previous text.
		/// </summary>
		private void SetReportTitle()
		{	
			
			this.lblTransRangeDesc.Text = rptTrans.winViewer.GetTransRangeDesc() ;
			this.lblDateRange.Text =   rptTrans.winViewer.GetTransDateDesc( StartTransDate , EndTransDate);
			if (this.tvwNavigation.Nodes.Count >0 && tvwNavigation.SelectedNode.Tag !=null)
				this.lblCodeDesc.Text = rptTrans.winViewer.GetCodeDesc (tvwNavigation.SelectedNode);
			
		}
		/// <summary>
		/// Opens the transaction through the viewer as an MDI child of this form's parent.
		/// </summary>
		private void GoToTransaction(long transID ,long transRowID)
		{
		rptTrans.winViewer.GoToTransaction(transID , transRowID ,this.MdiParent );
		}
		/// <summary>
		/// Looks only at the first selected row. ROWKEY is preferred and goes through the codes
		/// path; ROWKEYCENTER goes through the centers path. With neither, nothing happens.
		/// </summary>
		private void btnGeneralLedger_Click(object sender, System.EventArgs e)
		{
			ArrayList arrayItems = new ArrayList();

			if (this.gridReport.SelectedItems.Count <=0)
				return ;
			else
			{
				//if The Grid Span In FinCenters 
				// The Go To General Ledger With Spane In Selected Centers	
				// Other Wise Go With Codes
				if (this.gridReport.Columns.ThisKeyPosition("ROWKEY")>0)
				{
					arrayItems.Add ( this.gridReport.SelectedItems[0].GetRow().Cells["ROWKEY"].Value );
					GoGeneralLedger(arrayItems);	
				}
				else if (this.gridReport.Columns.ThisKeyPosition("ROWKEYCENTER")>0)
				{
					arrayItems.Add ( this.gridReport.SelectedItems[0].GetRow().Cells["ROWKEYCENTER"].Value );
					GoGeneralLedgerCenter(arrayItems);
				}
				
				
			}
		}

		/// <summary>
		/// With Codes  
		/// </summary>
		/// <param name="arrayItems">FinAccIDS</param>
		private void GoGeneralLedger( ArrayList arrayItems)
		{
			// The ledger opens only while the report's account level does not exceed the
			// configured number of levels.
			if (rptTrans.winViewer.FinAccLevel <= App.finAccSysInfo.LevelCount )
			{
				rptTrans.winViewer.GoGeneralLedger(arrayItems ,SelectedFinCenters ,
					FinPeriod ,StartTransNo ,EndTransNo ,this.MdiParent ,SelectedFinTransType ,IncludeTransType);									
			}
		}
		/// <summary>
		/// With Centers
		/// </summary>
		/// <param name="arrayItems">FinAccCenters</param>
		private void GoGeneralLedgerCenter(ArrayList arrayItems)
		{
			// The same level check, but the selected centers replace the centers filter and the
			// code filter is kept.
			if (rptTrans.winViewer.FinAccLevel <= App.finAccSysInfo.LevelCount )
			{
				rptTrans.winViewer.GoGeneralLedger(SelectedFinCodes ,arrayItems  ,
					FinPeriod ,StartTransNo ,EndTransNo ,this.MdiParent ,SelectedFinTransType ,IncludeTransType);									
			}
		}
		/// <summary>
		/// TransID and TransRowID come from the first selected row; a value that fails to convert
		/// leaves -1.
		/// </summary>
		private void btnTransaction_Click(object sender, System.EventArgs e)
		{
			Janus.Windows.GridEX.GridEXRow gridTotalRow = this.gridReport.GetTotalRow();
			
			long transID =-1,transRowID = -1;

			try
			{
				transID = Convert.ToInt64 ( this.gridReport.SelectedItems[0].GetRow().Cells["TransID"].Value);
			}
			catch
			{
			}

			try
			{
				transRowID = Convert.ToInt64 ( this.gridReport.SelectedItems[0].GetRow().Cells["TransRowID"].Value);
			}
			catch
			{
			}
			// The transaction header is loaded by ID so its period can be compared with the active
			// period.
			FinTransactionsHBFL  headBFL = new FinTransactionsHBFL ();
			Identity id = new Identity (FinTransactionsHTableBase.FinTransactionsHID );
			id.Columns[0].Value = transID;
			DataRow drHead = (System.Data.DataRow  )headBFL.GetByID (id );
			// The transaction opens only when it belongs to the current financial period;
			// otherwise the user is shown a message instead.
			if (Convert.ToInt64 (drHead[FinTransactionsHTableBase.FinPeriodID.ColumnName].ToString ()) == App.finAccSysInfo.CurrentFinPeriodID )
				GoToTransaction (transID,transRowID);
			else
				MessageBox.Show("اطلاعات انتخاب شده مربوط به دوره فعال نمي باشد لطفا جهت نمايش اطلاعات دوره فعال را تغيير دهيد");
			
		}

		/// <summary>
		/// The viewer rebuilds the report itself; the grid is rebound to a table copy of the new
		/// view.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			this.dvViewData= rptTrans.winViewer.RefreshReport();
			this.gridReport.SetDataSource (this.dvViewData.ToTable ());
			
		}
		#endregion
		#region MemberOf Navigation Tree

		//fill navigation tree preper for showing data
		private void FillNavigationTree()
		{
			//filter report by selected codes

			/* if not filter tree by Accounting code
			if fail filter by TransID 
			if fail filter by Center
			
			*/

			
			if (rptTrans.winViewer.FillNavigationTree ( this.tvwNavigation ,this.SelectedFinCodes ))
			{
				// Strategies are tried in a fixed order: codes, then the transaction list, then
				// centers, then centers with codes, then independents with codes. The first fill
				// method returning true sets the node type.
				m_treeNodeType = FinReportViewerWin.TreeNodeType.FinAccCodes ;		
			}
			else 
			{
				//if not found by codes then 
				if (rptTrans.winViewer.FillNavigationTreeByTransList (tvwNavigation ,StartTransNo  ,EndTransNo ,FinPeriod ,SelectedFinTransType ,IncludeTransType))
				{
					m_treeNodeType = FinReportViewerWin.TreeNodeType.TransNo  ;
				}
				else 
				{
					//filter by Fin Centers 
					if (rptTrans.winViewer.FillNavigationTreeByCentersList(tvwNavigation ,this.SelectedFinCenters ))
					{
						m_treeNodeType = FinReportViewerWin.TreeNodeType.FinAccCenters  ;
					}
					else 
					{
						//FilterBy Both Fin Centers And Acc codes
						if (rptTrans.winViewer.FillNavigationTreeByCentersAndCodesList(tvwNavigation ,this.SelectedFinCodes ,this.SelectedFinCenters ))
						{
							m_treeNodeType = FinReportViewerWin.TreeNodeType.FinCentersAndAccCodes  ;
						}
						else 
						{
							//filter by Selected Center And Codes
							if (rptTrans.winViewer.FillNavigationTreeByIndepAndCodesList(tvwNavigation ,this.SelectedFinCodes))
							{
								m_treeNodeType = FinReportViewerWin.TreeNodeType.FinIndepsAndAccCodes    ;
							}
							else 
							{
								// No strategy filled the tree, so the type stays TreeNone and the
								// timer is started at once to load the whole filter.
								this.timerFetchData.Enabled = true ;
							}
						}
					}
				}
			}
		}

		//*****************************************************************************
		// fill the report on load and refresh
		// this code like Navigation Tree Manage
		private void timerFetchData_Tick(object sender, System.EventArgs e)
		{			
			// Switched off first so this fetch runs once, until the next tree selection re-enables
			// it.
			this.timerFetchData.Enabled = false ;			
			ArrayList arrayItems = new ArrayList();
			// Local copies let the TransNo branch narrow the range for this fetch only.
			long tmpStartTransNo = StartTransNo ;
			long tmpEndTransNo = EndTransNo ;			
			
			
			if (m_treeNodeType == FinReportViewerWin.TreeNodeType.FinAccCodes)
			{
				// With no tree, all selected codes are used. A tagged node gives its single code.
				// An untagged node leaves the list empty.
				if (this.tvwNavigation.Nodes.Count  == 0)
				{
					arrayItems = SelectedFinCodes ;
					
				}
				else if (this.tvwNavigation.SelectedNode.Tag != null)
					arrayItems.Add (Convert.ToInt64 ( this.tvwNavigation.SelectedNode.Tag)   );

				this.dvViewData = rptTrans.winViewer.GetData  ( arrayItems ,
					this.SelectedFinCenters ,FinPeriod ,tmpStartTransNo ,tmpEndTransNo ,SelectedFinTransType ,IncludeTransType );
				this.gridReport.SetDataSource (this.dvViewData.ToTable ());

			}
			else if (m_treeNodeType == FinReportViewerWin.TreeNodeType.TransNo)
			{

				// The node text is parsed as the transaction number. For example, a node reading
				// 1205 sets start and end to 1205, so only that transaction is fetched.
				if (this.tvwNavigation.Nodes.Count >0 && this.tvwNavigation.SelectedNode.Text != null)
					tmpStartTransNo = tmpEndTransNo = Convert.ToInt64 ( this.tvwNavigation.SelectedNode.Text);
					
					
				this.dvViewData = rptTrans.winViewer.GetData  ( this.SelectedFinCodes ,
					this.SelectedFinCenters ,FinPeriod ,tmpStartTransNo ,tmpEndTransNo   ,SelectedFinTransType ,IncludeTransType  
					);
				this.gridReport.SetDataSource (this.dvViewData.ToTable ());
			}
			else if (m_treeNodeType == FinReportViewerWin.TreeNodeType.FinAccCenters)
			{
				// A tagged node's Tag is used as the single center, keeping the code filter. An
				// untagged node binds an empty table.
				if (this.tvwNavigation.Nodes.Count  == 0)
				{
					arrayItems = this.SelectedFinCenters ;
				}
				else if (this.tvwNavigation.SelectedNode.Tag != null)
				{
					arrayItems.Add (Convert.ToInt64 ( this.tvwNavigation.SelectedNode.Tag)   );
				
					this.dvViewData = rptTrans.winViewer.GetData  ( this.SelectedFinCodes ,
						arrayItems,FinPeriod ,tmpStartTransNo ,tmpEndTransNo ,SelectedFinTransType ,IncludeTransType);
				
					this.gridReport.SetDataSource (this.dvViewData.ToTable ());

				}
				else 
				{
					DataTable dt = new DataTable();
					this.gridReport.SetDataSource (dt);
				}
			}
			//Filter By Fin Center And Acc Code
			else if (m_treeNodeType == FinReportViewerWin.TreeNodeType.FinCentersAndAccCodes)
			{
				// Two-level tree: a node whose parent has a Tag is a code under a center. For
				// example, code node 310 under center 12 fetches codes [310] with centers [12].
				ArrayList arrayItemsChild = new ArrayList();
				if (this.tvwNavigation.Nodes.Count  == 0)
				{
					arrayItems = this.SelectedFinCenters ;
					arrayItemsChild = this.SelectedFinCodes ;
				}
				if ( this.tvwNavigation.SelectedNode.Tag != null && this.tvwNavigation.SelectedNode.Parent!= null
					&& this.tvwNavigation.SelectedNode.Parent.Tag!= null)
				{
					arrayItems.Add (Convert.ToInt64 ( this.tvwNavigation.SelectedNode.Parent.Tag)   );
					arrayItemsChild.Add (Convert.ToInt64 ( this.tvwNavigation.SelectedNode.Tag)   );
				}
				// A root or untagged-parent node is itself a center. Its inner level is loaded
				// into the tree, and the fetch uses that center with whatever codes were
				// collected.
				if (this.tvwNavigation.SelectedNode.Tag != null && (this.tvwNavigation.SelectedNode.Parent== null
					|| this.tvwNavigation.SelectedNode.Parent.Tag== null ))
				{
					arrayItems.Add (Convert.ToInt64 ( this.tvwNavigation.SelectedNode.Tag)   );
					//اگر انتخاب يک سطر صورت بگيرد و سطح نمايش حسابداری تا سطح عامل باشد انلود زير سطح انجام  مي گردد                                              
					rptTrans.winViewer.LoadInnerLevelTree(this.tvwNavigation.SelectedNode );
				}
				this.dvViewData = rptTrans.winViewer.GetData  ( arrayItemsChild ,
					arrayItems,FinPeriod ,tmpStartTransNo ,tmpEndTransNo  ,SelectedFinTransType ,IncludeTransType);
				
				this.gridReport.SetDataSource (this.dvViewData.ToTable ());
			}
//Filter By Fin Indep And Acc Code
			else if (m_treeNodeType == FinReportViewerWin.TreeNodeType.FinIndepsAndAccCodes)
			{
				// Same two-level handling as above. When the tree is empty, the codes list stays
				// empty and only the centers filter is passed.
				ArrayList arrayItemsChild = new ArrayList();	
				if (this.tvwNavigation.Nodes.Count  == 0)
				{
					arrayItems = this.SelectedFinCenters ;
					arrayItemsChild.Clear ();
				}
				if ( this.tvwNavigation.SelectedNode.Tag != null && this.tvwNavigation.SelectedNode.Parent!= null
					&& this.tvwNavigation.SelectedNode.Parent.Tag!= null)
				{
					arrayItems.Add (Convert.ToInt64 ( this.tvwNavigation.SelectedNode.Parent.Tag)   );
					arrayItemsChild.Add (Convert.ToInt64 ( this.tvwNavigation.SelectedNode.Tag)   );
				}
				if (this.tvwNavigation.SelectedNode.Tag != null && (this.tvwNavigation.SelectedNode.Parent== null
					|| this.tvwNavigation.SelectedNode.Parent.Tag== null ))
				{
					arrayItems.Add (Convert.ToInt64 ( this.tvwNavigation.SelectedNode.Tag)   );
					//اگر انتخاب يک سطر صورت بگيرد و سطح نمايش حسابداری تا سطح عامل باشد انلود زير سطح انجام  مي گردد                                              
					rptTrans.winViewer.LoadInnerLevelTree(this.tvwNavigation.SelectedNode );
				}
				this.dvViewData = rptTrans.winViewer.GetData  ( arrayItemsChild ,
					arrayItems,FinPeriod ,tmpStartTransNo ,tmpEndTransNo  ,SelectedFinTransType ,IncludeTransType);
				
				this.gridReport.SetDataSource (this.dvViewData.ToTable ());
			}

		 else if (m_treeNodeType == FinReportViewerWin.TreeNodeType.TreeNone)
			{
				this.dvViewData= rptTrans.winViewer.GetData  (this.SelectedFinCodes ,this.SelectedFinCenters ,
					this.FinPeriod ,tmpStartTransNo ,tmpEndTransNo ,SelectedFinTransType ,IncludeTransType);
				this.gridReport.SetDataSource (this.dvViewData.ToTable ());
			}
			// Every branch ends by refreshing the labels and the tree panel. When the grid is
			// grouped, the first group row is expanded.
			SetReportTitle();
			AdjustTreePanel();
			if (this.gridReport.Tables[0].Groups.Count >0 && this.gridReport.RowCount >0)
				this.gridReport.GetRow (0).Expanded  = true;

			
		}
	
		/// <summary>
		/// An empty tree hides the tree and splitter and widens the grid to the form width minus
		/// three times its left offset. For example, width 820 with left 3 gives 811.
		/// </summary>
		private void AdjustTreePanel()
		{	
			
			if ( this.tvwNavigation.Nodes.Count <= 0)
			{
				this.tvwNavigation.Visible = false;
				this.splitterView.Visible =false;
				this.gridReport.Width =this.Width - 3*this.gridReport.Left;
			}
			else
			{
				this.tvwNavigation.Visible = true;			
				this.splitterView.Visible =true;
			}
		
			// This is where the grid first becomes visible after Load hid it.
			this.gridReport.Visible = true;
		}
		/// <summary>
		/// Each selection change re-arms the timer, so one fetch runs 500 ms later.
		/// </summary>
		private void tvwNavigation_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{			
			this.timerFetchData.Enabled = true;
		}
		#endregion
		/// <summary>
		/// Sorting is applied to dvViewData before it is handed to the separate preview window.
		/// </summary>
		private void btnPrintPreview_Click(object sender, System.EventArgs e)
		{
			//تنظيم مرتبسازي گزارش پيش ازنمايش گزارش

			this.dvViewData.Sort =GetGridSortOrder();

			Dalvonor.QUARERIO.SharedGeneralLedger.GeneralReportViewer winViewer = new Dalvonor.QUARERIO.SharedGeneralLedger.GeneralReportViewer() ;
			winViewer.MdiParent = this.MdiParent ;
			winViewer.DataForView =this.dvViewData;
			winViewer.ReportFileName = GetReportFileName();
			winViewer.ReportFormTitle = "پيش چاپ " +this.Text ;

			// The hide-detail flag must be set before GetReportParameters below, so the parameters
			// carry it.
			if (this.rptTrans.winViewer.SelectedOptionsKey.Contains ( Dalvonor.Treasury.UI.Reports.ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
				rptTrans.RepParamHideDetailSummerize = false;
			else
				rptTrans.RepParamHideDetailSummerize = true;

			winViewer.ReportParameters = this.rptTrans.GetReportParameters();
			winViewer.ShowReportDate =rptTrans.winViewer.SelectedOptionsKey.Contains ( Dalvonor.Treasury.UI.Reports.ReportOptionsInfo.GetPrintDateInfo().strKey);
			winViewer.ShowInSeperatePage  = rptTrans.winViewer.SelectedOptionsKey.Contains ( Dalvonor.Treasury.UI.Reports.ReportOptionsInfo.GetShowInSepratePagesInfo().strKey);
			winViewer.AppKeyName = App.AppKeyName;
			winViewer.Show();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Reports without a print menu print the shown level directly; the others open the
			// two-item menu at the button's top-left corner.
			if (rptTrans.winViewer.HavePrintMenu == false )
				OnPrintJustOneLevel_Click(sender ,e);	
			else
				//منوي چاپ رو بالاي پنل در نظر بگير
				cntxMenuPrintType.Show(btnPrint, new Point(0, 0));				
				
			
		}

		/// <summary>
		/// Stores the window position that Load restores through LoadFormPos.
		/// </summary>
		private void FinReportViewerWin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			GeneralModules.SaveFormPos(this) ;
		}

		/// <summary>
		/// Custom drawing runs only for the total row.
		/// </summary>
		private void gridReport_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
		{
			if (e.Row.RowType == RowType.TotalRow)
			{
				// The label columns get a bold, right-aligned, non-wrapping caption drawn over the
				// background, and Handled stops the grid's default drawing of that cell.
				if (e.Column.Key =="FinAccPersianName" || e.Column.Key == "ToTalSummerize")
				{
					StringFormat sf = new StringFormat();
					sf.Alignment = StringAlignment.Far ;
					sf.LineAlignment = StringAlignment.Center;
					sf.FormatFlags = StringFormatFlags.NoWrap;
					string text = " : جمع کل ";
					FontStyle fs = FontStyle.Bold;
					Font font = new Font(e.Font, fs);
					e.PaintBackground();
					e.Graphics.DrawString(text, font, e.ForeBrush, e.Bounds, sf);
					sf.Dispose();
					e.Handled = true;
				}
				// The remainder columns for price, quantity and currency are handed to the viewer,
				// which computes and draws their totals.
				if (e.Column.Key == "RemCreditPriceShow")
					rptTrans.winViewer.CalcCustomTotal (e );
				if (e.Column.Key == "RemDebitPriceShow")
					rptTrans.winViewer.CalcCustomTotal (e );
				if (e.Column.Key == "RemDebitQtyShow")
					rptTrans.winViewer.CalcCustomTotal (e );
				if (e.Column.Key == "RemCreditQtyShow")
					rptTrans.winViewer.CalcCustomTotal (e );
				if (e.Column.Key == "RemDebitCurrencyShow")
					rptTrans.winViewer.CalcCustomTotal (e );
				if (e.Column.Key == "RemCreditCurrencyShow")
					rptTrans.winViewer.CalcCustomTotal (e );

			}
		}

		/// <summary>
		/// Does nothing when no row is selected.
		/// </summary>
		private void gridReport_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.gridReport.SelectedItems.Count <=0)
				return ;

			if (e.KeyCode == Keys.Return)
			{
				// Only record rows drill down. Marking the key handled keeps the grid from also
				// treating Enter as a move to the next cell.
				if (this.gridReport.SelectedItems[0].RowType==Janus.Windows.GridEX.RowType.Record)
				{
					GoToInnerLevel(sender ,e);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Tries each drill-down route in turn and stops at the first one the viewer accepts. First
		/// the tree: children of the selected code, with the form's centers. Then the grid keys,
		/// and finally the transaction.
		/// </summary>
		private void GoToInnerLevel(object sender, System.EventArgs e)
		{
			bool go = false; 
			ArrayList arrayItemsCodes = new ArrayList();
			ArrayList arrayItemsCenters = new ArrayList();

			//چرخش از طريق درخت
			if (tvwNavigation.Nodes.Count >0 && tvwNavigation.SelectedNode.Tag != null)
			{
				long lngParentID = Convert.ToInt64 (tvwNavigation.SelectedNode.Tag );
				FinAccCodesBFL bfl = new FinAccCodesBFL();
				DataTable dt = bfl.GetFinAccCodesChild (lngParentID );
				if (dt.Rows.Count > 0 )
				{
					foreach (DataRow  r in dt.Rows)
					{
						arrayItemsCodes.Add (r [FinAccCodesTableBase .FinAccID .ColumnName ]);
					}	
					arrayItemsCenters = SelectedFinCenters ;
					go = GoDownLevel(arrayItemsCodes,arrayItemsCenters);
					if (go)
						return ;
					arrayItemsCodes = new ArrayList();
					arrayItemsCenters = new ArrayList();
				}

			}
				// When both key columns exist, the row's code and center go down together. With
				// only ROWKEY the form's centers are used, and with only ROWKEYCENTER the form's
				// codes are used.
				if (this.gridReport.Columns.ThisKeyPosition("ROWKEY")>0 && this.gridReport.Columns.ThisKeyPosition("ROWKEYCENTER")>0 )
			{
				arrayItemsCodes.Add (this.gridReport.SelectedItems[0].GetRow().Cells["ROWKEY"].Value);
				arrayItemsCenters.Add (this.gridReport.SelectedItems[0].GetRow().Cells["ROWKEYCENTER"].Value);
				go = GoDownLevel(arrayItemsCodes,arrayItemsCenters);
				if (go)
						return ;
			}	
			else if (this.gridReport.Columns.ThisKeyPosition("ROWKEY")>0)
			{
				arrayItemsCenters = SelectedFinCenters;
				arrayItemsCodes.Add (this.gridReport.SelectedItems[0].GetRow().Cells["ROWKEY"].Value);
				go = GoDownLevel(arrayItemsCodes,arrayItemsCenters);
				if (go)
						return ;
			}
			else if (this.gridReport.Columns.ThisKeyPosition("ROWKEYCENTER")>0)
			{
				arrayItemsCodes = SelectedFinCodes ;
				arrayItemsCenters.Add (this.gridReport.SelectedItems[0].GetRow().Cells["ROWKEYCENTER"].Value);
				go = GoDownLevel(arrayItemsCodes,arrayItemsCenters);
				if (go)
						return ;
			}
			// If no inner level was entered and the grid shows transactions, the selected
			// transaction opens instead.
			if (this.gridReport.Columns.ThisKeyPosition("TransID") >0)
				this.btnTransaction_Click (sender ,e);
		}
		/// <summary>
		/// A blank or whitespace-only file name from the viewer falls back to the report object's
		/// own file name.
		/// </summary>
		private string GetReportFileName()
		{
			string ReportFileName = this.rptTrans.winViewer.GetReportFileName();
			if (ReportFileName.Trim() == "" )
				//default same as rpt like Depo2
				ReportFileName = rptTrans.ReportFileName;

			return ReportFileName;
		}
		/// <summary>
		/// Gets The Sort Order Of Grid
		/// </summary>
		/// <returns></returns>
		private string GetGridSortOrder()
		{
			// Builds a DataView.Sort string from the grid's sort keys: column data members joined
			// by commas, with " DESC" appended for descending keys. For example, A ascending and B
			// descending give "A,B DESC". With no sort keys the string is empty, which clears any
			// previous sort.
			string tmpCriteria = "";
			// this need for rearangment  data before send to rptDsg



			for (int i = 0; i < this.gridReport.Tables[0].SortKeys.Count; i++)
			{
				if (tmpCriteria != string.Empty)
					tmpCriteria += ",";
				tmpCriteria += this.gridReport.Tables[0].SortKeys[i].Column.DataMember;

				if (this.gridReport.Tables[0].SortKeys[i].SortOrder == Janus.Windows.GridEX.SortOrder.Descending)
					tmpCriteria += " DESC";
			}
            return tmpCriteria;
		}

	}
}

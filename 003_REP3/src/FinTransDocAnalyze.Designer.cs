namespace Dalvonor.Treasury.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;

    using MGS.Infra.Tiers;
    using Janus.Windows.EditControls;
    using Janus.Windows.GridEX;
    using MGS.Infra.UI.Controls.Ultra.Grid;
    using EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType;

    public class FinTransDocAnalyze : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ImageList imlButtons;
        private System.Windows.Forms.Button btnTransaction;
        private System.Windows.Forms.Button btnAnalyzeSelectedDocs;
        private System.Windows.Forms.Button btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private UltraGrid gridOpenDocs;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private UltraGrid gridDocTransDetail;
        
        private System.ComponentModel.IContainer components;

        public FinTransDocAnalyze()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components         = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources 
                                    = new System.ComponentModel.ComponentResourceManager(typeof(FinTransDocAnalyze));
            Janus.Windows.GridEX.GridEXLayout grdOpenDocs_DesignTimeLayout 
                                    = new Janus.Windows.GridEX.GridEXLayout(); 
            Janus.Windows.GridEX.GridEXLayout grdDocTransDetail_DesignTimeLayout 
                                    = new Janus.Windows.GridEX.GridEXLayout(); 

            this.imlButtons                 = new System.Windows.Forms.ImageList(this.components);
            this.btnTransaction             = new System.Windows.Forms.Button();
            this.btnAnalyzeSelectedDocs     = new System.Windows.Forms.Button();
            this.btnExit                    = new System.Windows.Forms.Button();
            this.uiGroupBox1                = new Janus.Windows.EditControls.UIGroupBox();
            this.gridOpenDocs               = new UltraGrid();
            this.uiGroupBox2                = new Janus.Windows.EditControls.UIGroupBox();
            this.gridDocTransDetail         = new UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOpenDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocTransDetail)).BeginInit();
            this.SuspendLayout();

            this.imlButtons.ImageStream =   ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlButtons.ImageStream")));
            this.imlButtons.TransparentColor    = System.Drawing.Color.Transparent;
            this.imlButtons.Images.SetKeyName   (0, "");
            this.imlButtons.Images.SetKeyName   (1, "");
            this.imlButtons.Images.SetKeyName   (2, "");
            this.imlButtons.Images.SetKeyName   (3, "");
            this.imlButtons.Images.SetKeyName   (4, "");
            this.imlButtons.Images.SetKeyName   (5, "");
            this.imlButtons.Images.SetKeyName   (6, "");
            this.imlButtons.Images.SetKeyName   (7, "");
            this.imlButtons.Images.SetKeyName   (8, "");
            this.imlButtons.Images.SetKeyName   (9, "");

            this.btnTransaction.Anchor      =   ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTransaction.BackColor   =   System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.btnTransaction.FlatStyle   =   System.Windows.Forms.FlatStyle.Popup;
            this.btnTransaction.Font        =   new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.btnTransaction.ImageAlign  =   System.Drawing.ContentAlignment.MiddleRight;
            this.btnTransaction.ImageIndex  =   7;
            this.btnTransaction.ImageList   =   this.imlButtons;
            this.btnTransaction.Location    =   new System.Drawing.Point(515, 370);
            this.btnTransaction.Name        =   "btnTransaction";
            this.btnTransaction.Size        =   new System.Drawing.Size(91, 26);
            this.btnTransaction.TabIndex    =   71;
            this.btnTransaction.Text        =   "نمايش سند";
            this.btnTransaction.TextAlign   =   System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTransaction.UseVisualStyleBackColor = false;
            this.btnTransaction.Click       +=  new System.EventHandler(this.btnTransaction_Click);

            this.btnAnalyzeSelectedDocs.Anchor  =   ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnalyzeSelectedDocs.BackColor   =   System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.btnAnalyzeSelectedDocs.FlatStyle   =   System.Windows.Forms.FlatStyle.Popup;
            this.btnAnalyzeSelectedDocs.Font        =   new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.btnAnalyzeSelectedDocs.ImageAlign  =   System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnalyzeSelectedDocs.ImageIndex  =   7;
            this.btnAnalyzeSelectedDocs.ImageList   =   this.imlButtons;
            this.btnAnalyzeSelectedDocs.Location    =   new System.Drawing.Point(361, 370);
            this.btnAnalyzeSelectedDocs.Name        =   "btnAnalyzeSelectedDocs";
            this.btnAnalyzeSelectedDocs.Size        =   new System.Drawing.Size(148, 26);
            this.btnAnalyzeSelectedDocs.TabIndex    =   72;
            this.btnAnalyzeSelectedDocs.Text        =   "آناليز مدارک انتخاب شده";
            this.btnAnalyzeSelectedDocs.TextAlign   =   System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnalyzeSelectedDocs.UseVisualStyleBackColor = false;
            this.btnAnalyzeSelectedDocs.Click       +=  new System.EventHandler(this.btnAnalyzeSelectedDocs_Click);

            this.btnExit.Anchor     =   ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor  =   System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.btnExit.FlatStyle  =   System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Font       =   new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.btnExit.ImageAlign =   System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex =   6;
            this.btnExit.ImageList  =   this.imlButtons;
            this.btnExit.Location   =   new System.Drawing.Point(5, 370);
            this.btnExit.Name       =   "btnExit";
            this.btnExit.Size       =   new System.Drawing.Size(68, 26);
            this.btnExit.TabIndex   =   73;
            this.btnExit.Text       =   "خروج";
            this.btnExit.TextAlign  =   System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click      +=  new System.EventHandler(this.btnExit_Click);

            this.uiGroupBox1.Anchor =   ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.Controls.Add(this.gridOpenDocs);
            this.uiGroupBox1.Location = new System.Drawing.Point(5, 4);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(601, 168);
            this.uiGroupBox1.TabIndex = 76;
            this.uiGroupBox1.Text = "  ليست مدارکي که قابل پاس شدن هستند.  ";
 
            this.gridOpenDocs.AllowEdit     =   ((Janus.Windows.GridEX.InheritableBoolean)(Janus.Windows.GridEX.InheritableBoolean.False));
            this.gridOpenDocs.AlternatingColors     =   true;
            this.gridOpenDocs.AlternatingRowFormatStyle.BackColor   =   System.Drawing.Color.Khaki;
            this.gridOpenDocs.AlternatingRowFormatStyle.BackColorGradient   =   System.Drawing.Color.PaleGoldenrod;
            this.gridOpenDocs.AlternatingRowFormatStyle.BackgroundGradientMode  =   Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridOpenDocs.AlternatingRowFormatStyle.BlendGradient   =   0F;
            this.gridOpenDocs.Anchor    =   ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            grdOpenDocs_DesignTimeLayout.LayoutString   = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.gridOpenDocs.EditLock  =   true;
            this.gridOpenDocs.EnterKeyBehavior  =   Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.gridOpenDocs.FilterMode    =   Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridOpenDocs.FilterRowFormatStyle.Appearance   = Janus.Windows.GridEX.Appearance.Flat;
            this.gridOpenDocs.FilterRowFormatStyle.BackColor    = System.Drawing.Color.Beige;
            this.gridOpenDocs.FilterRowFormatStyle.BackColorAlphaMode   = Janus.Windows.GridEX.AlphaMode.UseAlpha;
            this.gridOpenDocs.FilterRowFormatStyle.BackColorGradient    = System.Drawing.Color.Linen;
            this.gridOpenDocs.FilterRowFormatStyle.BackgroundGradientMode   = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridOpenDocs.FilterRowFormatStyle.BlendGradient    = 0F;
            this.gridOpenDocs.FrozenColumns     =   1;
            this.gridOpenDocs.GroupByBoxVisible =   false;
            this.gridOpenDocs.Location          =   new System.Drawing.Point(6, 19);
            this.gridOpenDocs.Name              =   "gridOpenDocs";
            this.gridOpenDocs.NewRowPosition    =   Janus.Windows.GridEX.NewRowPosition.TopRow;
            this.gridOpenDocs.Relation          =   null;
            this.gridOpenDocs.SelectedFormatStyle.BackColor             =   System.Drawing.Color.Brown;
            this.gridOpenDocs.SelectedFormatStyle.BackColorGradient     =   System.Drawing.Color.RosyBrown;
            this.gridOpenDocs.SelectedFormatStyle.BackgroundGradientMode=   Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridOpenDocs.SelectionMode                             =   Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridOpenDocs.Size              =   new System.Drawing.Size(589, 143);
            this.gridOpenDocs.TabIndex          =   11;
            this.gridOpenDocs.VisualStyle       =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridOpenDocs.VisualStyleAreas.CardsStyle           =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridOpenDocs.VisualStyleAreas.CheckBoxStyle        =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridOpenDocs.VisualStyleAreas.ControlBorderStyle   =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridOpenDocs.VisualStyleAreas.EditControlsStyle    =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridOpenDocs.VisualStyleAreas.GroupByBoxStyle      =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridOpenDocs.VisualStyleAreas.GroupRowsStyle       =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridOpenDocs.VisualStyleAreas.HeadersStyle         =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridOpenDocs.VisualStyleAreas.ScrollBarsStyle      =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridOpenDocs.VisualStyleAreas.TreeGliphsStyle      =   Janus.Windows.GridEX.VisualStyle.Office2003;
            gridOpenDocs.SelectionChanged   +=  new System.EventHandler(this.gridOpenDocs_SelectionChanged);


            this.uiGroupBox2.Anchor =   ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.Controls.Add(this.gridDocTransDetail);
            this.uiGroupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.uiGroupBox2.Location = new System.Drawing.Point(5, 177);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiGroupBox2.Size = new System.Drawing.Size(601, 188);
            this.uiGroupBox2.TabIndex = 77;
            this.uiGroupBox2.Text = "  مشخصات مدرک انتخاب شده  ";


            this.gridDocTransDetail.AllowEdit   =   ((Janus.Windows.GridEX.InheritableBoolean)(Janus.Windows.GridEX.InheritableBoolean.False));
            this.gridDocTransDetail.AlternatingColors   =   true;
            this.gridDocTransDetail.AlternatingRowFormatStyle.BackColor                 =   System.Drawing.Color.Khaki;
            this.gridDocTransDetail.AlternatingRowFormatStyle.BackColorGradient         =   System.Drawing.Color.PaleGoldenrod;
            this.gridDocTransDetail.AlternatingRowFormatStyle.BackgroundGradientMode    =   Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridDocTransDetail.AlternatingRowFormatStyle.BlendGradient             =   0F;
            this.gridDocTransDetail.Anchor          =   ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            grdDocTransDetail_DesignTimeLayout.LayoutString  =  "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.gridDocTransDetail.EditLock    =   true;
            this.gridDocTransDetail.EnterKeyBehavior    = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.gridDocTransDetail.FilterRowFormatStyle.Appearance     = Janus.Windows.GridEX.Appearance.Flat;
            this.gridDocTransDetail.FilterRowFormatStyle.BackColor      = System.Drawing.Color.Beige;
            this.gridDocTransDetail.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.UseAlpha;
            this.gridDocTransDetail.FilterRowFormatStyle.BackColorGradient  = System.Drawing.Color.Linen;
            this.gridDocTransDetail.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridDocTransDetail.FilterRowFormatStyle.BlendGradient      = 0F;
            this.gridDocTransDetail.Font            =   new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.gridDocTransDetail.FrozenColumns   =   1;
            this.gridDocTransDetail.GroupByBoxVisible   =   false;
            this.gridDocTransDetail.Location        =   new System.Drawing.Point(6, 19);
            this.gridDocTransDetail.Name            =   "gridDocTransDetail";
            this.gridDocTransDetail.NewRowPosition  =   Janus.Windows.GridEX.NewRowPosition.TopRow;
            this.gridDocTransDetail.Relation        =   null;
            this.gridDocTransDetail.RightToLeft     =   System.Windows.Forms.RightToLeft.Yes;
            this.gridDocTransDetail.SelectedFormatStyle.BackColor                   =   System.Drawing.Color.Brown;
            this.gridDocTransDetail.SelectedFormatStyle.BackColorGradient           =   System.Drawing.Color.RosyBrown;
            this.gridDocTransDetail.SelectedFormatStyle.BackgroundGradientMode      =   Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridDocTransDetail.Size            =   new System.Drawing.Size(589, 163);
            this.gridDocTransDetail.TabIndex        =   12;
            this.gridDocTransDetail.VisualStyle     =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocTransDetail.VisualStyleAreas.CardsStyle         =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocTransDetail.VisualStyleAreas.CheckBoxStyle      =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocTransDetail.VisualStyleAreas.ControlBorderStyle =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocTransDetail.VisualStyleAreas.EditControlsStyle  =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocTransDetail.VisualStyleAreas.GroupByBoxStyle    =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocTransDetail.VisualStyleAreas.GroupRowsStyle     =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocTransDetail.VisualStyleAreas.HeadersStyle       =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocTransDetail.VisualStyleAreas.ScrollBarsStyle    =   Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocTransDetail.VisualStyleAreas.TreeGliphsStyle    =   Janus.Windows.GridEX.VisualStyle.Office2003;

            this.AutoScaleBaseSize  =   new System.Drawing.Size(5, 14);
            this.ClientSize         =   new System.Drawing.Size(611, 401);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnAnalyzeSelectedDocs);
            this.Controls.Add(this.btnTransaction);
            this.Font   =   new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.Name   =   "FinTransDocAnalyze";
            this.RightToLeft    =   System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar  =   false;
            this.Text           =   "آناليز مدارک";
            this.DoubleClick    +=  new System.EventHandler(this.FinTransDocAnalyze_DoubleClick);
            this.FormClosing    += new System.Windows.Forms.FormClosingEventHandler(this.FinTransDocAnalyze_FormClosing);
            this.Load           +=  new System.EventHandler(this.FinTransDocAnalyze_Load);

            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOpenDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDocTransDetail)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private void InitGridOpenDocs()
        {
            UltraGridColumn clmNumber = new UltraGridColumn();
            clmNumber.Caption           =   "رديف";
            clmNumber.Width             =   this.gridOpenDocs.Width * 10 / 100;
            clmNumber.EditType          =   EditType.NoEdit;
            clmNumber.OwnerDrawnMode    =   ColumnOwnerDrawnMode.Both;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridOpenDocs.Columns.Add(clmNumber);
            

            clmNumber                   =   new UltraGridColumn();
            clmNumber.Caption           =   "ID سرفصل";
            clmNumber.Width             =   0;
            clmNumber.Visible           =   false;
            clmNumber.Key               =   "FinAccID";
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinAccID.ColumnName;
            this.gridOpenDocs.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            clmNumber.Caption           =   "کد سرفصل";
            clmNumber.Width             =   this.gridOpenDocs.Width * 20 / 100;
            clmNumber.OwnerDrawnMode    =   ColumnOwnerDrawnMode.Both;
            clmNumber.LeftReadingOrder  =   true;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridOpenDocs.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteDesc.ColumnName;
            clmNumber.Caption           =   "شرح سرفصل";
            clmNumber.Width             =   this.gridOpenDocs.Width * 40 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridOpenDocs.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDDocNo.ColumnName;
            clmNumber.Caption           =   "شماره مدرک";
            clmNumber.Key               =   "DocNo";
            clmNumber.Width             =   this.gridOpenDocs.Width * 15 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridOpenDocs.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDDate.ColumnName;            
            clmNumber.EditType          =   EditType.DateTime;
            clmNumber.Caption           =   "تاريخ مدرک";
            clmNumber.Key               =   "DocDate";
            clmNumber.Width             =   this.gridOpenDocs.Width * 15 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridOpenDocs.Columns.Add(clmNumber);
        }
        private void InitGridTransInfo()
        {
            UltraGridColumn clmNumber = new UltraGridColumn();
            clmNumber.Caption           =   "رديف";
            clmNumber.EditType          =   EditType.NoEdit;
            clmNumber.OwnerDrawnMode    =   ColumnOwnerDrawnMode.Both;
            clmNumber.Width             =   this.gridDocTransDetail.Width * 10 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDRow.ColumnName;
            clmNumber.Key               =   "GRIDROW";
            this.gridDocTransDetail.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.Caption           =   "مشخصه رديف";
            clmNumber.Width             =   0;
            clmNumber.Visible           =   false;
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDID.ColumnName;
            clmNumber.Key               =   "TRANSDID";
            this.gridDocTransDetail.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.Caption           =   "مشخصه سند";
            clmNumber.Width             =   0;
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionsHID.ColumnName;
            clmNumber.Visible           =   false;
            clmNumber.Key               =   "TRANSID";
            this.gridDocTransDetail.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionsNo.ColumnName;
            clmNumber.Caption           =   "شماره سند";
            clmNumber.Width             =   this.gridDocTransDetail.Width * 10 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridDocTransDetail.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.EditType          =   EditType.DateTime;
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionsDate.ColumnName;
            clmNumber.OwnerDrawnMode    =   ColumnOwnerDrawnMode.Both;
            clmNumber.Caption           =   "تاريخ سند";
            clmNumber.Width             =   this.gridDocTransDetail.Width * 15 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridDocTransDetail.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDDesc.ColumnName;
            clmNumber.Caption           =   "شرح سند";
            clmNumber.Width             =   this.gridDocTransDetail.Width * 35 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridDocTransDetail.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();            
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDDebitPrice.ColumnName;
            clmNumber.Caption           =   "بدهکار";
            clmNumber.Width             =   this.gridDocTransDetail.Width * 15 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            clmNumber.FormatMode        =   Janus.Windows.GridEX.FormatMode.UseIndex;
            clmNumber.FormatString      =   App.finAccSysInfo.PriceValFormat;
            clmNumber.Key               =   "DebitPrice";


            this.gridDocTransDetail.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDCreditPrice.ColumnName;
            clmNumber.Caption           =   "بستانکار";
            clmNumber.Width             =   this.gridDocTransDetail.Width * 15 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            clmNumber.Key               =   "CreditPrice";
            clmNumber.FormatMode        =   Janus.Windows.GridEX.FormatMode.UseIndex;
            clmNumber.FormatString      =   App.finAccSysInfo.PriceValFormat;

            this.gridDocTransDetail.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDDocNo.ColumnName;
            clmNumber.Caption           =   "شماره مدرک";
            clmNumber.Key               =   "DocNo";
            clmNumber.Width             =   this.gridDocTransDetail.Width * 15 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridDocTransDetail.Columns.Add(clmNumber);


            clmNumber                   =   new UltraGridColumn();
            clmNumber.EditType          =   EditType.DateTime;
            clmNumber.DataMember        =   Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDDate.ColumnName;
            clmNumber.Caption           =   "تاريخ مدرک";
            clmNumber.Key               =   "DocDate";
            clmNumber.Width             =   this.gridDocTransDetail.Width * 15 / 100;
            clmNumber.HeaderAlignment   =   TextAlignment.Center;
            this.gridDocTransDetail.Columns.Add(clmNumber);
        }
        
        private void InitGrids()
        {
            InitGridOpenDocs();
            InitGridTransInfo();
        }

        private void LoadData()
        {
            System.Data.DataTable resultTable =   new System.Data.DataTable();
            Dalvonor.Treasury.BizFacadeLayer.FinTransAnalyzeBFL bfl = new Dalvonor.Treasury.BizFacadeLayer.FinTransAnalyzeBFL();
            resultTable =   bfl.GetAllOpenDocs(App.finAccSysInfo.CurrentFinPeriodID);
            this.gridOpenDocs.SetDataBinding(resultTable, "");
            if(this.gridOpenDocs.RecordCount < 1)   this.GetDocTransInfo(-1, "", DBNull.Value); 
        }

        private void FinTransDocAnalyze_Load(object sender, EventArgs e)
        {
            GeneralModules.LoadFormPos(this);
            this.InitGrids();
            this.LoadData();
        }

        private void gridOpenDocs_SelectionChanged(object sender, EventArgs e)
        {
            if (this.gridOpenDocs.SelectedItems.Count > 0 && this.gridOpenDocs.SelectedItems[0].RowType == RowType.Record)
            {
                GridEXRow drRow = this.gridOpenDocs.SelectedItems[0].GetRow();
                GetDocTransInfo(   Convert.ToInt64(drRow.Cells["FinAccID"].Value), 
                                    drRow.Cells["DocNo"].Value.ToString(),                
                                    drRow.Cells["DocDate"].Value
                                  );
            }
        }

        private void GetDocTransInfo(   long FinAccID, 
                                        string DocNo,    
                                        object DocDate
                                    )
        {        
            System.Data.DataTable resultTable =   new System.Data.DataTable();
            Dalvonor.Treasury.BizFacadeLayer.FinTransAnalyzeBFL bfl = new Dalvonor.Treasury.BizFacadeLayer.FinTransAnalyzeBFL();
            if (DocDate != DBNull.Value)
            {
                DateTime DDate = Convert.ToDateTime(DocDate);
                resultTable =   bfl.GetTransInfoDetail(FinAccID, DocNo, DDate, App.finAccSysInfo.CurrentFinPeriodID);
            }
            else
            {
                resultTable =   bfl.GetTransInfoDetail(FinAccID, DocNo, DBNull.Value, App.finAccSysInfo.CurrentFinPeriodID);
            }
            this.gridDocTransDetail.SetDataBinding(resultTable, "");
        }

        private void FinTransDocAnalyze_DoubleClick(object sender, EventArgs e)
        {
            GoToTransaction();
        }

        private void btnTransaction_Click(object sender, EventArgs e)
        {            
            GoToTransaction();
        }

        private void GoToTransaction()
        {
            long TransactionID  = -1;
            long TransDetailID  = -1;
            try
            {
                TransactionID   = Convert.ToInt64(this.gridDocTransDetail.SelectedItems[0].GetRow().Cells["TRANSID"].Value);
            }
            catch{}

            try
            {
                TransDetailID   = Convert.ToInt64(this.gridDocTransDetail.SelectedItems[0].GetRow().Cells["TRANSDID"].Value);
            }
            catch{}

            FinTransaction FFTframe = new FinTransaction();
            FFTframe.MdiParent      = this.MdiParent;
            FFTframe.Show();
            FFTframe.LoadTransaction(TransactionID);

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAnalyzeSelectedDocs_Click(object sender, EventArgs e)
        {            
            for(int i=0; i < this.gridOpenDocs.SelectedItems.Count; i++)
            {
                GridEXRow drRow = this.gridOpenDocs.SelectedItems[i].GetRow();
                this.PassThisDoc(   Convert.ToInt64(drRow.Cells["FinAccID"].Value), 
                                    drRow.Cells["DocNo"].Value.ToString(),                
                                    drRow.Cells["DocDate"].Value
                                );
            }
            this.LoadData();
        }

        private void PassThisDoc(   long FinAccID, 
                                    string DocNo,    
                                    object DocDate
                                )
        {
            Dalvonor.Treasury.BizFacadeLayer.FinTransAnalyzeBFL bfl = new Dalvonor.Treasury.BizFacadeLayer.FinTransAnalyzeBFL();
            if (DocDate != DBNull.Value)
            {
                DateTime DDate = Convert.ToDateTime(DocDate);
                bfl.PassThisDoc(FinAccID, DocNo, DDate, App.finAccSysInfo.CurrentFinPeriodID);
            }
            else
            {
                bfl.PassThisDoc(FinAccID, DocNo, DBNull.Value, App.finAccSysInfo.CurrentFinPeriodID);
            }
        }

        private void FinTransDocAnalyze_FormClosing(object sender, FormClosingEventArgs e)
        {
            GeneralModules.SaveFormPos(this);
        }
    }
}

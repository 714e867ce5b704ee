/*
 * A window that lists funds in an editable grid. When it loads, it restores its saved position and
 * calls Initialize. Initialize creates the fund service, adds the grid columns, and then has a
 * GridBindManager join the service, the grid and the navigator before loading the rows. When the
 * form closes, it saves its position again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Utils;
using MGS.Data;
using MGS.Infra.UI;

using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI
{
    public class FundInfo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Data service passed to the bind manager; each call to Initialize replaces it.
        /// </summary>
        TreasuryFundBFL fl;
        GridBindManager gridBindManager;

        enum GridColumnPosition
        {
            INCLUDE_FLAG,
            PURCHASED_FLAG
        }

        private MGS.Infra.UI.Controls.GroupBox groupBox1;
        private MGS.Infra.UI.Controls.Label label1;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridResult;
        private MGS.Infra.UI.Controls.GridEditor ultraNavigator;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ImageList imlButtons;
        private System.ComponentModel.IContainer components;

        public FundInfo()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Disposing the components container releases the components it holds, such as the button
        /// image list.
        /// </summary>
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


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridResult_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankInfo));
            this.groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
            this.label1 = new MGS.Infra.UI.Controls.Label();
            this.gridResult = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.ultraNavigator = new MGS.Infra.UI.Controls.GridEditor();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.gridResult);
            this.groupBox1.DataMember = "";
            this.groupBox1.DefaultValue = "";
            this.groupBox1.FarsiName = "";
            this.groupBox1.Location = new System.Drawing.Point(4, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Resetable = false;
            this.groupBox1.Size = new System.Drawing.Size(793, 346);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.DataMember = "";
            this.label1.DefaultValue = "";
            this.label1.FarsiName = "";
            this.label1.Location = new System.Drawing.Point(2, 15);
            this.label1.Name = "label1";
            this.label1.Resetable = false;
            this.label1.Size = new System.Drawing.Size(784, 29);
            this.label1.TabIndex = 7;
            this.label1.Text = "لطفا جهت ايجاد، ويرايش و حذف بانک ها از کليد ويرايش استفاده کنيد.";
            // 
            // gridResult
            // 
            this.gridResult.AddPermissionName = "";
            this.gridResult.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridResult.AlternatingColors = true;
            this.gridResult.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
            this.gridResult.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
            this.gridResult.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridResult.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridResult.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا ج" +
                "هت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableD" +
                "ata>";
            this.gridResult.DeletePermissionName = "";
            gridResult_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.gridResult.DesignTimeLayout = gridResult_DesignTimeLayout;
            this.gridResult.EditLock = true;
            this.gridResult.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.gridResult.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridResult.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.FlatBorder3D;
            this.gridResult.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridResult.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Transparent;
            this.gridResult.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridResult.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridResult.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridResult.FrozenColumns = 1;
            this.gridResult.GroupByBoxVisible = false;
            this.gridResult.Location = new System.Drawing.Point(9, 51);
            this.gridResult.Name = "gridResult";
            this.gridResult.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridResult.Relation = null;
            this.gridResult.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridResult.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridResult.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridResult.SelfSecuritySupport = false;
            this.gridResult.Size = new System.Drawing.Size(775, 289);
            this.gridResult.TabIndex = 6;
            this.gridResult.UpdatePermissionName = "";
            this.gridResult.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridResult.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridResult_FormattingRow);
            // 
            // ultraNavigator
            // 
            this.ultraNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNavigator.BindingManager = null;
            this.ultraNavigator.ExtendedNavigator = null;
            this.ultraNavigator.Location = new System.Drawing.Point(657, 350);
            this.ultraNavigator.Name = "ultraNavigator";
            this.ultraNavigator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ultraNavigator.Size = new System.Drawing.Size(140, 28);
            this.ultraNavigator.TabIndex = 2;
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
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex = 6;
            this.btnExit.ImageList = this.imlButtons;
            this.btnExit.Location = new System.Drawing.Point(4, 350);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 26);
            this.btnExit.TabIndex = 64;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FundInfo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(801, 390);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.ultraNavigator);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.MinimumSize = new System.Drawing.Size(276, 377);
            this.Name = "BankInfo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ليست بانک ها";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeneralCurrencyInfo_FormClosing);
            this.Load += new System.EventHandler(this.GeneralCurrencyInfo_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The columns have to exist before LoadData binds rows to them. InitGrid appends to the
        /// column list without clearing it, so each further call adds six more columns.
        /// </summary>
        public void Initialize(OrderBy orderBy)
        {
            fl = new TreasuryFundBFL();

            InitGrid();

            // The navigator, service and grid are all assigned to the bind manager before LoadData
            // fetches rows through the service.
            gridBindManager = new GridBindManager();
            gridBindManager.Navigator = this.ultraNavigator;
            gridBindManager.Service = fl;
            gridBindManager.Grid = this.gridResult;
            gridBindManager.LoadData();
        }

        private void InitGrid()
        {
            // Columns
            UltraGridColumn col = null;

            col = new UltraGridColumn();
            col.Caption = "رديف";
            // Each column width is a percentage of the grid's width at this moment, with integer
            // division. With a width of 775, 10% gives 77, 20% gives 155, 30% gives 232 and 31%
            // gives 240.
            col.Width = (gridResult.Width * 10) / 100;
            // This row-number column has no DataMember, so it is filled by row sequence rather
            // than bound to a fund field.
            col.EditType = EditType.RowSeq;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.HeaderImage;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(col);

            col = new UltraGridColumn();
            col.DataMember = TreasuryFundTableBase.FundCode.ColumnName;
            col.Caption = "کد صندوق";
            col.Width = (gridResult.Width * 20) / 100;
            col.Required = true;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(col);

            col = new UltraGridColumn();
            col.DataMember = TreasuryFundTableBase.FundDesc.ColumnName;
            col.Caption = "نام صندوق";
            col.Width = (gridResult.Width * 30) / 100;
            col.Required = true;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(col);
            
            col = new UltraGridColumn();
            col.DataMember = TreasuryFundTableBase.FirstCashPrice.ColumnName;
            col.Caption = "موجودی ابتدای دوره صندوق";
            col.Width = (gridResult.Width * 30) / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Required = true;
            gridResult.Columns.Add(col);

            col = new UltraGridColumn();
            col.DataMember = TreasuryFundTableBase.CashPrice.ColumnName;
            col.Caption = "موجودی صندوق";
            col.Width = (gridResult.Width * 31) / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Required = true;
            gridResult.Columns.Add(col);
            
            // A drop-down combo column for the status field. No items are added to it here.
            col = new UltraGridColumn();
            col.DataMember = TreasuryFundTableBase.FundStatus.ColumnName;
            col.EditType = EditType.DropDown;
            col.ColumnType = ColumnType.ComboBox;
            col.Caption = "وضعیت صندوق";
            col.Width = (gridResult.Width * 31) / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Required = true;
            gridResult.Columns.Add(col);

        }

        /// <summary>
        /// Restores the stored window position, then loads the data. Passing null is acceptable
        /// because Initialize never reads its argument.
        /// </summary>
        private void GeneralCurrencyInfo_Load(object sender, System.EventArgs e)
        {
            GeneralModules.LoadFormPos(this);

            this.Initialize(null);
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void gridResult_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
        }

        /// <summary>
        /// Saves the window position so the next LoadFormPos call in the Load handler restores it.
        /// </summary>
        private void GeneralCurrencyInfo_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            GeneralModules.SaveFormPos(this);
        }
    }
}

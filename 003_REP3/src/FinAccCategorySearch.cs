/*
 * Shows the financial account categories in a read-only grid with a first column that has no data
 * field and columns for the Persian and English names. On load the form restores its saved
 * position and calls Initialize, which builds the columns and then links a GridBindManager to the
 * grid, the gridEditor navigator and a FinAccCategoryBFL service before loading rows. Closing the
 * form saves its position again.
 */
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Janus.Windows.GridEX;
using MGS.Data;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UltraGridColumn = MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn;
using EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType;

namespace Dalvonor.Treasury.UI
{
    public class FinAccCategorySearch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Facade object given to the bind manager as its Service; a new one is created on every
        /// Initialize call.
        /// </summary>
        private Dalvonor.Treasury.BizFacadeLayer.FinAccCategoryBFL fl;
        private MGS.Infra.UI.Utils.GridBindManager gridBindManager;
        private MGS.Infra.UI.Controls.GroupBox groupBox1;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridResult;
        private MGS.Infra.UI.Controls.GridEditor gridEditor;
        private MGS.Infra.UI.Controls.Label label1;
        private ImageList imlButtons;
        private Button btnExit;
        private IContainer components;

        public FinAccCategorySearch()
        {
            InitializeComponent();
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
            components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridResult_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinAccCategorySearch));
            groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
            label1 = new MGS.Infra.UI.Controls.Label();
            gridResult = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            gridEditor = new MGS.Infra.UI.Controls.GridEditor();
            imlButtons = new System.Windows.Forms.ImageList(components);
            btnExit = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridResult).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(gridResult);
            groupBox1.DataMember = "";
            groupBox1.DefaultValue = "";
            groupBox1.FarsiName = "";
            groupBox1.Location = new System.Drawing.Point(4, -2);
            groupBox1.Name = "groupBox1";
            groupBox1.Resetable = false;
            groupBox1.Size = new System.Drawing.Size(260, 306);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.DataMember = "";
            label1.DefaultValue = "";
            label1.FarsiName = "";
            label1.Location = new System.Drawing.Point(12, 14);
            label1.Name = "label1";
            label1.Resetable = false;
            label1.Size = new System.Drawing.Size(236, 26);
            label1.TabIndex = 7;
            label1.Text = "ليست طبقات موجود. لطفا جهت ويرايش طبقات کليد ويرايش را انتخاب نماييد.";
            // 
            // gridResult
            // 
            gridResult.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridResult.AlternatingColors = true;
            gridResult.AlternatingRowFormatStyle.BackColor = Color.Khaki;
            gridResult.AlternatingRowFormatStyle.BackColorGradient = Color.PaleGoldenrod;
            gridResult.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Diagonal;
            gridResult.AlternatingRowFormatStyle.BlendGradient = 0F;
            gridResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridResult_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            gridResult.EditLock = true;
            gridResult.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.TabCell;
            gridResult.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            gridResult.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.FlatBorders;
            gridResult.FilterRowFormatStyle.BackColor = Color.Beige;
            gridResult.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.UseAlpha;
            gridResult.FilterRowFormatStyle.BackColorGradient = Color.Linen;
            gridResult.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Diagonal;
            gridResult.FilterRowFormatStyle.BlendGradient = 0F;
            gridResult.FrozenColumns = 1;
            gridResult.GroupByBoxVisible = false;
            gridResult.Location = new System.Drawing.Point(9, 44);
            gridResult.Name = "gridResult";
            gridResult.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            gridResult.Relation = null;
            gridResult.SelectedFormatStyle.BackColor = Color.Brown;
            gridResult.SelectedFormatStyle.BackColorGradient = Color.RosyBrown;
            gridResult.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Diagonal;
            gridResult.Size = new System.Drawing.Size(242, 252);
            gridResult.TabIndex = 6;
            gridResult.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridResult.SortKeysChanged += new System.EventHandler(gridResult_SortKeysChanged);
            // 
            // gridEditor
            // 
            gridEditor.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            gridEditor.BindingManager = null;
            gridEditor.ExtendedNavigator = null;
            gridEditor.Location = new System.Drawing.Point(124, 310);
            gridEditor.Name = "gridEditor";
            gridEditor.RightToLeft = RightToLeft.Yes;
            gridEditor.Size = new System.Drawing.Size(140, 28);
            gridEditor.TabIndex = 1;
            // 
            // imlButtons
            // 
            imlButtons.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imlButtons.ImageStream");
            imlButtons.TransparentColor = Color.Transparent;
            imlButtons.Images.SetKeyName(0, "");
            imlButtons.Images.SetKeyName(1, "");
            imlButtons.Images.SetKeyName(2, "");
            imlButtons.Images.SetKeyName(3, "");
            imlButtons.Images.SetKeyName(4, "");
            imlButtons.Images.SetKeyName(5, "");
            imlButtons.Images.SetKeyName(6, "");
            imlButtons.Images.SetKeyName(7, "");
            imlButtons.Images.SetKeyName(8, "");
            // 
            // btnExit
            // 
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnExit.BackColor = Color.FromArgb(0, 236, 233, 216);
            btnExit.FlatStyle = FlatStyle.Popup;
            btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnExit.ImageIndex = 6;
            btnExit.ImageList = imlButtons;
            btnExit.Location = new System.Drawing.Point(4, 312);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(68, 26);
            btnExit.TabIndex = 61;
            btnExit.Text = "خروج";
            btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExit.UseVisualStyleBackColor = false;
            btnExit.Click += new System.EventHandler(btnExit_Click);
            // 
            // FinAccCategorySearch
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            ClientSize = new System.Drawing.Size(268, 343);
            Controls.Add(btnExit);
            Controls.Add(gridEditor);
            Controls.Add(groupBox1);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            MinimumSize = new System.Drawing.Size(276, 377);
            Name = "FinAccCategorySearch";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ShowInTaskbar = false;
            Text = "ليست طبقات";
            Load += new System.EventHandler(FinAccCategorySearch_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FinAccCategorySearch_FormClosing);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridResult).EndInit();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Pairs with LoadFormPos in the Load handler, so the form reopens where it was left.
        /// </summary>
        private void FinAccCategorySearch_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            GeneralModules.SaveFormPos(this);
        }

        /// <summary>
        /// Columns are built before binding, so they already carry their DataMember names when
        /// LoadData fills the grid; Service, Grid and Navigator are all set before LoadData runs.
        /// </summary>
        public void Initialize(OrderBy orderBy)
        {
            fl = new FinAccCategoryBFL();
            InitGrid();
            gridBindManager = new GridBindManager();
            gridBindManager.Navigator = gridEditor;
            gridBindManager.Service = fl;
            gridBindManager.Grid = gridResult;
            gridBindManager.LoadData();
        }

        private void InitGrid()
        {
            // With no DataMember and EditType.NoEdit, this column is not bound to any data field
            // and cannot be edited.
            UltraGridColumn column = new UltraGridColumn();
            column.Caption = "رديف";
            column.EditType = EditType.NoEdit;
            column.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.OwnerDrawnHeader;
            // Widths use integer division of the grid's current width. With the designer width of
            // 242, the three columns get 24, 99 and 96 pixels, 91 percent of the grid in total.
            column.Width = (gridResult.Width * 10) / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(column);

            column = new UltraGridColumn();
            column.DataMember = FinAccCategoryTableBase.CategoryPersianName.ColumnName;
            column.Caption = "نام فارسي";
            column.Width = (gridResult.Width * 41) / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(column);

            column = new UltraGridColumn();
            column.DataMember = FinAccCategoryTableBase.CategoryEnglishName.ColumnName;
            column.Caption = "نام لاتين";
            column.Width = (gridResult.Width * 40) / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(column);
        }

        private void FinAccCategorySearch_Load(object sender, System.EventArgs e)
        {
            GeneralModules.LoadFormPos(this);
            Initialize(null);
        }

        private void gridResult_SortKeysChanged(object sender, System.EventArgs e)
        {
            // Whenever the sort keys change, writes "5" into the grid through SetValue with index
            // 0.
            gridResult.SetValue(0, "5");
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, so the form's position is also saved when the user exits
            // this way.
            Close();
        }
    }
}

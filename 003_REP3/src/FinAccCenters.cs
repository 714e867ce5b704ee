/*
 * Shows account centers of one chosen center type in a grid, edited through the gridEditor
 * navigator. On load it restores the saved window position, builds the grid columns, and binds the
 * grid to a FinAccCentersBFL service sorted by center code through a GridBindManager. It then
 * fills the type combo from FinAccCenterTypeBFL. Picking a type sets that type as the service's
 * filter, reloads the grid, and makes the type the default for new rows. Save and New put an input
 * mask on the code column, Cancel clears it, and closing the form saves its position.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using MGS.Data;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Utils;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;


namespace Dalvonor.Treasury.UI
{
	public class FinAccCenters : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ImageList imlButtons;
		private MGS.Infra.UI.Controls.GridEditor gridEditor;
		private MGS.Infra.UI.Controls.GroupBox groupBox1;
		private MGS.Infra.UI.Controls.Label label1;
		private System.Windows.Forms.Label label2;
		private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridCenters;
		private MGS.Infra.UI.Controls.ComboBox cmbCenterType;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Business facade for account centers, created in Initialize and handed to the bind
		/// manager as its Service, so the type filter set in the combo handler lands on this
		/// object.
		/// </summary>
		FinAccCentersBFL fl;

		/// <summary>
		/// Ties gridCenters, the gridEditor navigator and fl together; it is null until Initialize
		/// runs, and the combo handler depends on it.
		/// </summary>
		private MGS.Infra.UI.Utils.GridBindManager gridBindManager;
		
		public FinAccCenters()
		{
			InitializeComponent();		
		}

		protected override void Dispose( bool disposing )
		{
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
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinAccCenters));
            Janus.Windows.GridEX.GridEXLayout gridCenters_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.btnExit = new System.Windows.Forms.Button();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.gridEditor = new MGS.Infra.UI.Controls.GridEditor();
            this.groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
            this.cmbCenterType = new MGS.Infra.UI.Controls.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new MGS.Infra.UI.Controls.Label();
            this.gridCenters = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCenters)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex = 6;
            this.btnExit.ImageList = this.imlButtons;
            this.btnExit.Location = new System.Drawing.Point(1, 307);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 26);
            this.btnExit.TabIndex = 67;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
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
            // gridEditor
            // 
            this.gridEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEditor.BindingManager = null;
            this.gridEditor.ExtendedNavigator = null;
            this.gridEditor.Location = new System.Drawing.Point(122, 305);
            this.gridEditor.Name = "gridEditor";
            this.gridEditor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridEditor.Size = new System.Drawing.Size(140, 28);
            this.gridEditor.TabIndex = 66;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbCenterType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.gridCenters);
            this.groupBox1.DataMember = "";
            this.groupBox1.DefaultValue = "";
            this.groupBox1.FarsiName = "";
            this.groupBox1.Location = new System.Drawing.Point(1, -4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Resetable = false;
            this.groupBox1.Size = new System.Drawing.Size(260, 306);
            this.groupBox1.TabIndex = 65;
            this.groupBox1.TabStop = false;
            // 
            // cmbCenterType
            // 
            this.cmbCenterType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCenterType.Criteria = null;
            this.cmbCenterType.DataMember = "FinAccCenterTypeID";
            this.cmbCenterType.DefaultValue = resources.GetObject("cmbCenterType.DefaultValue");
            this.cmbCenterType.DisplayMember = "FinAccCenterTypeDesc";
            this.cmbCenterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCenterType.FarsiName = "ارز پيش فرض";
            this.cmbCenterType.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbCenterType.Location = new System.Drawing.Point(47, 17);
            this.cmbCenterType.Name = "cmbCenterType";
            this.cmbCenterType.NullDisplayText = "--انتخاب از ليست--";
            this.cmbCenterType.Required = false;
            this.cmbCenterType.Resetable = true;
            this.cmbCenterType.Service = null;
            this.cmbCenterType.ShowNull = false;
            this.cmbCenterType.Size = new System.Drawing.Size(117, 21);
            this.cmbCenterType.TabIndex = 15;
            this.cmbCenterType.ValueMember = "FinAccCenterTypeID";
            this.cmbCenterType.SelectedIndexChanged += new System.EventHandler(this.cmbCenterType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(162, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "نوع مرکز حساب :";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.DataMember = "";
            this.label1.DefaultValue = "";
            this.label1.FarsiName = "";
            this.label1.Location = new System.Drawing.Point(2, 38);
            this.label1.Name = "label1";
            this.label1.Resetable = false;
            this.label1.Size = new System.Drawing.Size(251, 29);
            this.label1.TabIndex = 7;
            this.label1.Text = "لطفا جهت ايجاد، ويرايش و حذف مراکز از کليد ويرايش استفاده کنيد.";
            // 
            // gridCenters
            // 
            this.gridCenters.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridCenters.AlternatingColors = true;
            this.gridCenters.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
            this.gridCenters.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
            this.gridCenters.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridCenters.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridCenters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            gridCenters_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></Roo" +
                "tTable></GridEXLayoutData>";
            this.gridCenters.EditLock = true;
            this.gridCenters.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextRow;
            this.gridCenters.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridCenters.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Border;
            this.gridCenters.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridCenters.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Alpha;
            this.gridCenters.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridCenters.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridCenters.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridCenters.FrozenColumns = 1;
            this.gridCenters.GroupByBoxVisible = false;
            this.gridCenters.Location = new System.Drawing.Point(9, 71);
            this.gridCenters.Name = "gridCenters";
            this.gridCenters.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridCenters.Relation = null;
            this.gridCenters.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridCenters.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridCenters.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridCenters.Size = new System.Drawing.Size(242, 227);
            this.gridCenters.TabIndex = 6;
            this.gridCenters.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridCenters.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridCenters.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridCenters.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridCenters.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridCenters.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridCenters.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridCenters.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridCenters.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridCenters.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // FinAccCenters
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(264, 343);
            this.Controls.Add(this.gridEditor);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.MinimumSize = new System.Drawing.Size(272, 370);
            this.Name = "FinAccCenters";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "اطلاعات مراکز حساب";
            this.Load += new System.EventHandler(this.FinAccCenters_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinAccCenters_FormClosing);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCenters)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion	

        #region -Initialize:

        /// <summary>
        /// Sorting is always ascending by center code, set on the service before the service and
        /// grid are assigned to the bind manager.
        /// </summary>
        public void Initialize(OrderBy orderBy)
        {
            this.fl = new FinAccCentersBFL();

            this.InitGrid();

            this.gridBindManager = new MGS.Infra.UI.Utils.GridBindManager();
            this.gridBindManager.Navigator = this.gridEditor;
            OrderByItem oCenter = new OrderByItem(FinAccCentersTableBase.FinAccCenterCode.ColumnName, OrderingType.Ascending);
            this.fl.OrderBy = new OrderBy();
            this.fl.OrderBy.Add(oCenter);

            this.gridBindManager.Service = this.fl;
            this.gridBindManager.Grid = (IGrid)this.gridCenters;

            // Hooked so the code column's input mask can change around Save, New and Cancel
            // commands.
            gridBindManager.BeforeCommandExec += new MGS.Infra.UI.Utils.CommandExecEventHandler(gridBindManager_BeforeCommandExec);

            //---For filling cmbCenterType :
            this.FillCenterTypesCombo();
            // The bind manager is built before this point, so a selection change here can reach
            // the combo handler, which performs the filtered load; with no types in the combo the
            // grid is never loaded.
            if (this.cmbCenterType.Items.Count > 0)
                this.cmbCenterType.SelectedIndex = 0;
        }

        #endregion

        
        //---Ezafe shodan fild Mask be ghesmate Save va New grid
        private void gridBindManager_BeforeCommandExec(object sender, MGS.Infra.UI.Utils.CommandExecEventArgs e)
        {
            // Finds the column by the key AccCenterCode set in InitGrid and masks it to the
            // configured center code length from App.finAccSysInfo.
            if (e.Command == CommandExecTypes.Save || e.Command == CommandExecTypes.New)
                this.gridCenters.Columns.GetColumnInPosition(
                    this.gridCenters.Columns.ThisKeyPosition("AccCenterCode")).InputMask =
                        App.finAccSysInfo.GetMask(App.finAccSysInfo.CenterLen);

            // Cancel removes the mask again, so rows that are only being browsed are shown without
            // it.
            if (e.Command == CommandExecTypes.Cancell)
                this.gridCenters.Columns.GetColumnInPosition(
                    this.gridCenters.Columns.ThisKeyPosition("AccCenterCode")).InputMask = "";
        }
        /// <summary>
        /// Adds six columns whose widths are integer percentages of the grid's current width; with
        /// a width of 242 that gives 24, 36, 121, 24 and 36 pixels, and 0 for the hidden type
        /// column.
        /// </summary>
        private void InitGrid()
        {
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn gccRowNo = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gccRowNo.Caption = "رديف";
            gccRowNo.Width = this.gridCenters.Width * 10 / 100;
            gccRowNo.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
            // The grid draws the row number itself, and the column has no data member.
            gccRowNo.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.RowNumber;
            gccRowNo.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridCenters.Columns.Add(gccRowNo);

            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn gccCode = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gccCode.DataMember = FinAccCentersTableBase.FinAccCenterCode.ColumnName;
            gccCode.Caption = "کد مرکز";
            gccCode.Width = this.gridCenters.Width * 15 / 100;
            // Key looked up in gridBindManager_BeforeCommandExec; renaming it there and here must
            // stay in step.
            gccCode.Key = "AccCenterCode";
            gccCode.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridCenters.Columns.Add(gccCode);

            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn gccPName = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gccPName.DataMember = FinAccCentersTableBase.FinAccCenterPersianName.ColumnName;
            gccPName.Caption = "نام فارسي";
            gccPName.Width = this.gridCenters.Width * 50 / 100;
            gccPName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridCenters.Columns.Add(gccPName);

            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn gccELName = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gccELName.DataMember = FinAccCentersTableBase.FinAccCenterEnglishName.ColumnName;
            gccELName.Caption = "نام لاتين";
            gccELName.Width = this.gridCenters.Width * 10 / 100;
            gccELName.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridCenters.Columns.Add(gccELName);

            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn gcbIsBlock = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            // Shown as a check box but edited as a number, bound to the center's block field.
            gcbIsBlock.ColumnType = MGS.Infra.UI.Controls.Ultra.Grid.ColumnType.CheckBox;
            gcbIsBlock.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NumericEdit;
            gcbIsBlock.DataMember = FinAccCentersTableBase.FinAccCenterIsBlock.ColumnName;
            gcbIsBlock.Caption = "غیرفعال";
            gcbIsBlock.Width = this.gridCenters.Width * 15 / 100;
            gcbIsBlock.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridCenters.Columns.Add(gcbIsBlock);

            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn gccCenterType = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gccCenterType.DataMember = FinAccCentersTableBase.FinAccCenterTypeID.ColumnName;
            gccCenterType.Caption = "نوع مرکز";
            // Hidden column whose key the combo handler uses to set the default type for new rows;
            // 1 stays the default until a type is selected.
            gccCenterType.Key = "CenterTypeID";
            gccCenterType.Width = 0;
            gccCenterType.Visible = false;
            gccCenterType.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gccCenterType.DefaultValue = 1;
            this.gridCenters.Columns.Add(gccCenterType);
        }

        #region -btnExit_Click:

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region -FinAccCenters_Load:

        private void FinAccCenters_Load(object sender, System.EventArgs e)
        {
            // Restores the window position before Initialize builds and loads the grid.
            GeneralModules.LoadFormPos(this);
            this.Initialize(null);
        }

        #endregion

        #region -Fill ComoBox:

        //---For filling cmbCenterType :
        private void FillCenterTypesCombo()
        {
            // Initialize checks the combo's item count right after this assignment, so the items
            // are expected to come from this service, using the DataMember and ValueMember set in
            // the designer.
            this.cmbCenterType.Service = new FinAccCenterTypeBFL();
        }

        #endregion

        #region -cmbCenterType_SelectedIndexChanged:

        private void cmbCenterType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Ignores a DBNull value or no selection, so the filter is never built from an empty
            // choice.
            if (this.cmbCenterType.SelectedValue is DBNull || this.cmbCenterType.SelectedIndex < 0)
                return;

            //---Serache criteria baraye gride Centers:
            this.gridBindManager.Service.Criteria = Criteria.EqualCriteria(
                FinAccCenterTypeTableBase.FinAccCenterTypeID.ColumnName, cmbCenterType.SelectedValue);

            // Reloads the grid through the service with the new type criteria.
            this.gridBindManager.LoadData();

            //---Default Value Baraye field e CenterTypeID
            this.gridCenters.Tables[0].Columns["CenterTypeID"].DefaultValue = cmbCenterType.SelectedValue;
        }

        #endregion

        #region -FinAccCenters_FormClosing:

        private void FinAccCenters_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Counterpart to LoadFormPos in the Load handler.
            GeneralModules.SaveFormPos(this);
        }

        #endregion
    }
}

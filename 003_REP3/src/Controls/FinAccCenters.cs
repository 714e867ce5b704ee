/*
 * Shows financial account centers of one center type in a read-only, multi-select grid, with the
 * type picked from a combo box. A host calls LoadData, which first builds the grid columns and
 * then runs Initialize. Initialize creates the business-facade service, hands it and the grid to a
 * GridBindManager and fills the combo. Each change of combo selection puts an equality criteria
 * for that type on the service and reloads the grid. Double-clicking a record row raises
 * FinCenterDoubleClick to the host and then moves to the next row, and SelectedCenters exposes the
 * selected rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using MGS.Data;
using MGS.Infra.UI;
using MGS.Infra.Tiers;
using MGS.Infra.UI.Utils;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;


using Janus.Windows.GridEX;
using Dalvonor.Treasury.BizFacadeLayer;

namespace Dalvonor.Treasury.UI.Controls
{
	/// <summary>
	/// Summary description for FinAccCenters.
	/// </summary>
	public partial class FinAccCenters : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Raised from the grid's RowDoubleClick handler, for record rows only, with the grid's own
        /// event arguments passed through so the host can read the clicked row.
        /// </summary>
        public delegate void FinCenterDoubleClickHandler(object sender, Janus.Windows.GridEX.RowActionEventArgs e);
        public event FinCenterDoubleClickHandler FinCenterDoubleClick;
        protected void OnFinCenterDoubleClick(Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (FinCenterDoubleClick != null)
            {
                FinCenterDoubleClick(this, e);
            }
        }


        /// <summary>
        /// Stays null until Initialize runs, and it is the same object that gridBindManager uses as
        /// its Service.
        /// </summary>
        FinAccCentersBFL fl = null;
        /// <summary>
        /// False from construction until Initialize has finished wiring the service, binding and
        /// combo.
        /// </summary>
        public bool IsDataLoad = false;
        GridBindManager gridBindManager;
        private MGS.Infra.UI.Controls.ComboBox cmbCenterType;
        private System.Windows.Forms.Label label2;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridCenters;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FinAccCenters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            IsDataLoad = false;
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FinAccCenters));
            Janus.Windows.GridEX.GridEXLayout gridCenters_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.cmbCenterType = new MGS.Infra.UI.Controls.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gridCenters = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridCenters)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbCenterType
            // 
            this.cmbCenterType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCenterType.Criteria = null;
            this.cmbCenterType.DataMember = "FinAccCenterTypeID";
            this.cmbCenterType.DefaultValue = resources.GetObject("cmbCenterType.DefaultValue");
            this.cmbCenterType.DisplayMember = "FinAccCenterTypeDesc";
            this.cmbCenterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCenterType.FarsiName = "ارز پيش فرض";
            this.cmbCenterType.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbCenterType.Location = new System.Drawing.Point(4, 4);
            this.cmbCenterType.Name = "cmbCenterType";
            this.cmbCenterType.NullDisplayText = "--انتخاب از ليست--";
            this.cmbCenterType.Required = false;
            this.cmbCenterType.Resetable = true;
            this.cmbCenterType.Service = null;
            this.cmbCenterType.ShowNull = false;
            this.cmbCenterType.Size = new System.Drawing.Size(101, 21);
            this.cmbCenterType.TabIndex = 18;
            this.cmbCenterType.ValueMember = "FinAccCenterTypeID";
            this.cmbCenterType.SelectedIndexChanged += new System.EventHandler(this.cmbCenterType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(104, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "نوع مرکز حساب :";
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
            this.gridCenters.EditLock = true;
            this.gridCenters.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextControl;
            this.gridCenters.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridCenters.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.gridCenters.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridCenters.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.None;
            this.gridCenters.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridCenters.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridCenters.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridCenters.FrozenColumns = 1;
            this.gridCenters.GroupByBoxVisible = false;
            this.gridCenters.Location = new System.Drawing.Point(3, 30);
            this.gridCenters.Name = "gridCenters";
            this.gridCenters.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridCenters.Relation = null;
            this.gridCenters.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridCenters.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridCenters.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridCenters.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridCenters.Size = new System.Drawing.Size(188, 225);
            this.gridCenters.TabIndex = 16;
            this.gridCenters.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCenters.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridCenters_RowDoubleClick);
            // 
            // FinAccCenters
            // 
            this.Controls.Add(this.cmbCenterType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gridCenters);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.Name = "FinAccCenters";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(194, 258);
            this.Load += new System.EventHandler(this.FinAccCenters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCenters)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region Init

        #region Initialize
        /// <summary>
        /// The binding must be set up before the combo gets a selection, because setting
        /// SelectedIndex runs cmbCenterType_SelectedIndexChanged, which uses gridBindManager
        /// straight away.
        /// </summary>
        public void Initialize(OrderBy orderBy)
        {
            // init bfl
            fl = new FinAccCentersBFL();
            // init grid bind manager
            gridBindManager = new GridBindManager();
            gridBindManager.Service = fl;
            gridBindManager.Grid = gridCenters;

            FillCenterTypesCombo();
            // Selecting the first type raises SelectedIndexChanged, which does the first grid
            // load; if the combo has no items, the grid stays empty.
            if (cmbCenterType.Items.Count > 0)
                cmbCenterType.SelectedIndex = 0;

            IsDataLoad = true;
        }
        #endregion

        /// <summary>
        /// Appends six columns to the grid, and a later step looks up one of them by its Key,
        /// "CenterTypeID". Widths are taken as percentages of the grid width, multiplied before
        /// dividing so integer division keeps precision. With the designer width of 188 this gives
        /// 18, 37, 131 and 131 pixels.
        /// </summary>
        private void InitGrid()
        {
            UltraGridColumn uc = new UltraGridColumn();
            uc.Caption = "رديف";
            uc.Width = gridCenters.Width * 10 / 100;
            uc.EditType = (EditType.LabelWithoutBorder);
            // This column has no DataMember, because the grid draws the running row number in it.
            uc.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.RowCount;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCenters.Columns.Add(uc);

            uc = new UltraGridColumn();
            uc.DataMember = Dalvonor.Treasury.Data.Base.FinAccCentersTableBase.FinAccCenterCode.ColumnName;
            uc.Caption = "کد مرکز";
            uc.Key = "AccCenterCode";
            uc.Width = gridCenters.Width * 20 / 100;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCenters.Columns.Add(uc);

            uc = new UltraGridColumn();
            uc.DataMember = Dalvonor.Treasury.Data.Base.FinAccCentersTableBase.FinAccCenterPersianName.ColumnName;
            uc.Caption = "نام فارسي";
            uc.Key = "PersianName";
            uc.Width = gridCenters.Width * 70 / 100;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCenters.Columns.Add(uc);

            uc = new UltraGridColumn();
            uc.DataMember = Dalvonor.Treasury.Data.Base.FinAccCentersTableBase.FinAccCenterEnglishName.ColumnName;
            uc.Caption = "نام لاتين";
            uc.Key = "EnglishName";
            uc.Width = gridCenters.Width * 70 / 100;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCenters.Columns.Add(uc);


            uc = new UltraGridColumn();
            uc.DataMember = Dalvonor.Treasury.Data.Base.FinAccCentersTableBase.FinAccCenterTypeID.ColumnName;
            uc.Caption = "نوع مرکز";
            uc.Key = "CenterTypeID";
            // Hidden type column, so new rows still carry the type even though it is not shown.
            uc.Width = 0;
            uc.Visible = false;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // This starting default only holds until a type is selected, and the selection handler
            // then replaces it.
            uc.DefaultValue = 1;
            gridCenters.Columns.Add(uc);

            uc = new UltraGridColumn();
            uc.DataMember = Dalvonor.Treasury.Data.Base.FinAccCentersTableBase.FinAccCenterID.ColumnName;
            uc.Caption = "مشخصه مرکز";
            uc.Key = "FinAccCenterID";
            uc.Width = 0;
            uc.Visible = false;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCenters.Columns.Add(uc);
        }

        #endregion

        #region Events
        private void FinAccCenters_Load(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region FillCombos
        #region FillCenterTypesCombo
        private void FillCenterTypesCombo()
        {
            cmbCenterType.Service = new Dalvonor.Treasury.BizFacadeLayer.FinAccCenterTypeBFL();
        }
        #endregion

        #endregion

        private void cmbCenterType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Skips the null entry and the no-selection state, so no criteria is ever built from
            // DBNull or a negative index.
            if (cmbCenterType.SelectedValue is System.DBNull || cmbCenterType.SelectedIndex < 0)
                return;
            // Replaces any earlier criteria rather than adding to it, so each selection shows the
            // rows of that one type.
            gridBindManager.Service.Criteria = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinAccCenterTypeTableBase.FinAccCenterTypeID.ColumnName, cmbCenterType.SelectedValue);

            gridBindManager.LoadData();

            // New rows added through the grid then default to the currently selected type.
            gridCenters.Tables[0].Columns["CenterTypeID"].DefaultValue = cmbCenterType.SelectedValue;
        }
        #region Public Functions
        /// <summary>
        /// InitGrid runs first so the columns, including the keyed CenterTypeID one, exist before
        /// Initialize triggers the first load.
        /// </summary>
        public void LoadData()
        {
            InitGrid();
            Initialize(null);
        }
        #endregion

        private void gridCenters_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Header, filter and group rows are ignored, so the host only hears about
            // double-clicks on real records.
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                OnFinCenterDoubleClick(e);
                // Moving on after notifying lets repeated double-clicks step through the centers
                // one by one.
                gridCenters.MoveNext();
            }
        }
        public void MoveNext()
        {
            gridCenters.MoveNext();
            gridCenters.Focus();
        }
        #region Public Properties
        /// <summary>
        /// Returns the grid's live selection, which can hold several rows because the grid is in
        /// multiple-selection mode.
        /// </summary>
        public Janus.Windows.GridEX.GridEXSelectedItemCollection SelectedCenters
        {
            get
            {
                return gridCenters.SelectedItems;
            }
        }
        #endregion
    }
}

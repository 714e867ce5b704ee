/*
 * Shows, in a grid, the account codes that a data facade links to one given account, with Add and
 * Delete buttons that only appear in Editable mode. The first LoadData call creates the facade and
 * adds the grid columns, and each call then binds a fresh DataTable. Add opens a selection window.
 * Each time that window deactivates, the control raises FinAccDataChanged and reloads for
 * CurrentFinIndepID. Delete goes through the grid's DeletingRecords handler, which asks for
 * confirmation, removes each matching record through the facade and then raises FinAccDataChanged.
 */
using System;
using System.Windows.Forms;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.Tiers;
using MGS.Data;
using System.Data;
using MGS.Infra.UI.Messages;
using System.ComponentModel;
using System.Drawing;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI.Controls
{
    public class FinAccCodesList : UserControl
    {
        /// <summary>
        /// Set by LoadData after the first Initialize. InitGrid appends columns, so running
        /// Initialize a second time would add a second set of columns.
        /// </summary>
        private bool Initialized;
        /// <summary>
        /// Stays null until the first LoadData, and the delete handler needs it to query and
        /// delete.
        /// </summary>
        private FinAccCodesBFL fl;
        private string selectedFinAccCode = "";
        public string SelectedFinAccCode
        {
            get { return selectedFinAccCode; }
            // The value is trimmed on set, so " 101 " is stored as "101" before it is used in the
            // delete criterion. A null value throws when Trim is called.
            set
            {
                selectedFinAccCode = value;
                selectedFinAccCode = selectedFinAccCode.Trim();
            }
        }
        /// <summary>
        /// LoadData(long) stores the ID here so a deactivating add dialog can reload the same list.
        /// It is -1 until that first load, and LoadData(Criteria) leaves it unchanged.
        /// </summary>
        public long CurrentFinIndepID = -1;
        /// <summary>
        /// Starting as ViewOnly keeps both buttons hidden and grid deletion off until ViewMode is
        /// set to Editable.
        /// </summary>
        private ViewModeEnum viewMode = ViewModeEnum.ViewOnly;
        private UltraGrid gridCodes;
        private System.Windows.Forms.Button btnDeleteIndeptAcc;
        private System.Windows.Forms.Button btnAddNewIndeptAcc;

        public FinAccCodesList()
        {
            InitializeComponent();
            Initialized = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        public void Initialize(OrderBy orderBy)
        {
            fl = new FinAccCodesBFL();
            InitGrid();
            SetViewModeControls();
        }

        /// <summary>
        /// Wraps the single ID in a one-row table with a FinAccID column because the facade takes a
        /// row collection. For example, ID 42 becomes one row holding "42", and the table returned
        /// for it is bound to the grid.
        /// </summary>
        public void LoadData(long FinIndepID)
        {
            if (!Initialized)
            {
                Initialize(null);
                Initialized = true;
            }

            CurrentFinIndepID = FinIndepID;

            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("FinAccID");
            DataRow dr = dt1.NewRow();
            dr["FinAccID"] = FinIndepID.ToString();
            dt1.Rows.Add(dr);
            dt = fl.GetBeforeLevelFinAccDependIDForTheseIndepend(dt1.Rows);

            gridCodes.SetDataBinding(dt, "");
        }

        public void LoadData(Criteria cr)
        {
            if (!Initialized)
            {
                Initialize(null);
                Initialized = true;
            }
            DataTable dt = (System.Data.DataTable)fl.GetByCriteria(cr);
            gridCodes.SetDataBinding(dt, "");
        }


        #region " InitGrid "

        /// <summary>
        /// Widths are taken from the grid's width when the columns are added, using integer
        /// division. With the designer width of 250, the 5%, 20% and 75% columns get 12, 50 and 187
        /// pixels (12.5 and 187.5 are truncated).
        /// </summary>
        void InitGrid()
        {
            // Ordinal



            UltraGridColumn Ordinal = new UltraGridColumn();
            Ordinal.Caption = "رديف";
            Ordinal.Width = gridCodes.Width * 5 / 100;
            Ordinal.EditType = EditType.Ordinal;
            Ordinal.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Image;
            Ordinal.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            Ordinal.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridCodes.Columns.Add(Ordinal);


            UltraGridColumn FinAccCode = new UltraGridColumn();
            FinAccCode.DataMember = Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            FinAccCode.Caption = "کد سرفصل";
            FinAccCode.Width = gridCodes.Width * 20 / 100;
            FinAccCode.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            FinAccCode.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Image;
            FinAccCode.LeftReadingOrder = true;
            gridCodes.Columns.Add(FinAccCode);

            UltraGridColumn FinAccDesc = new UltraGridColumn();
            FinAccDesc.DataMember = Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteDesc.ColumnName;
            FinAccDesc.Caption = "نام فارسي";
            FinAccDesc.Width = gridCodes.Width * 75 / 100;
            FinAccDesc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridCodes.Columns.Add(FinAccDesc);

            // This hidden column, keyed "IDKEY", carries each row's FinAccID so the delete handler
            // can read it without showing it.
            UltraGridColumn col = new UltraGridColumn();
            col.DataMember = Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID.ColumnName;
            col.Caption = "ID";
            col.Key = "IDKEY";
            col.Width = 0;
            col.Visible = false;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridCodes.Columns.Add(col);
        }
        #endregion

        #region " Form Controller Events & Funcs "
        #region " FinAccDataChanged event "
        public delegate void FinAccDataChangedHandler(object sender, EventArgs e);
        public event FinAccDataChangedHandler FinAccDataChanged;
        /// <summary>
        /// Raised after the add dialog deactivates and once after a confirmed delete, with this
        /// control as the sender.
        /// </summary>
        protected void OnFinAccDataChanged(EventArgs e)
        {
            if (FinAccDataChanged != null)
                FinAccDataChanged(this, e);
        }
        #endregion
        #endregion

        #region " Designer Generated Code "

        private System.Windows.Forms.ImageList imlButtons;
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        #region " Component Designer Generated Code "

        /// <summary>
        /// The grid is set read-only here (AllowEdit False, EditLock) and its DeletingRecords event
        /// is hooked here. That handler holds the confirmation and the database deletes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout Layout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinAccCodesList));
            this.gridCodes = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.btnDeleteIndeptAcc = new System.Windows.Forms.Button();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.btnAddNewIndeptAcc = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).BeginInit();
            this.SuspendLayout();

            this.gridCodes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridCodes.AlternatingColors = true;
            this.gridCodes.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
            this.gridCodes.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
            this.gridCodes.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.gridCodes.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridCodes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridCodes.EditLock = true;
            this.gridCodes.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridCodes.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.FlatBorderless;
            this.gridCodes.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridCodes.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Translucent;
            this.gridCodes.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridCodes.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.gridCodes.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridCodes.FrozenColumns = 1;
            this.gridCodes.GroupByBoxVisible = false;
            this.gridCodes.Location = new System.Drawing.Point(0, 0);
            this.gridCodes.Name = "gridCodes";
            this.gridCodes.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridCodes.Relation = null;
            this.gridCodes.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridCodes.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridCodes.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.gridCodes.Size = new System.Drawing.Size(250, 265);
            this.gridCodes.TabIndex = 9;
            this.gridCodes.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextCellHorizontal;
            this.gridCodes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.DeletingRecords += new CancelEventHandler(gridCodes_DeletingRecords);
            // 
            // btnDeleteIndeptAcc
            // 
            this.btnDeleteIndeptAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteIndeptAcc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.btnDeleteIndeptAcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteIndeptAcc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.btnDeleteIndeptAcc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteIndeptAcc.ImageIndex = 4;
            this.btnDeleteIndeptAcc.ImageList = this.imlButtons;
            this.btnDeleteIndeptAcc.Location = new System.Drawing.Point(105, 271);
            this.btnDeleteIndeptAcc.Name = "btnDeleteIndeptAcc";
            this.btnDeleteIndeptAcc.Size = new System.Drawing.Size(68, 26);
            this.btnDeleteIndeptAcc.TabIndex = 71;
            this.btnDeleteIndeptAcc.Text = "حذف";
            this.btnDeleteIndeptAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteIndeptAcc.UseVisualStyleBackColor = false;
            this.btnDeleteIndeptAcc.Click += new System.EventHandler(this.btnDeleteIndeptAcc_Click);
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
            // btnAddNewIndeptAcc
            // 
            this.btnAddNewIndeptAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNewIndeptAcc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.btnAddNewIndeptAcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddNewIndeptAcc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.btnAddNewIndeptAcc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddNewIndeptAcc.ImageIndex = 2;
            this.btnAddNewIndeptAcc.ImageList = this.imlButtons;
            this.btnAddNewIndeptAcc.Location = new System.Drawing.Point(178, 271);
            this.btnAddNewIndeptAcc.Name = "btnAddNewIndeptAcc";
            this.btnAddNewIndeptAcc.Size = new System.Drawing.Size(68, 26);
            this.btnAddNewIndeptAcc.TabIndex = 70;
            this.btnAddNewIndeptAcc.Text = "اضافه";
            this.btnAddNewIndeptAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddNewIndeptAcc.UseVisualStyleBackColor = false;
            this.btnAddNewIndeptAcc.Click += new System.EventHandler(this.btnAddNewIndeptAcc_Click);
            // 
            // FinAccCodesList
            // 
            this.Controls.Add(this.btnDeleteIndeptAcc);
            this.Controls.Add(this.btnAddNewIndeptAcc);
            this.Controls.Add(this.gridCodes);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.Name = "FinAccCodesList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(250, 300);
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #region " enum ViewModeEnum "
        /// <summary>
        /// Only 1 and 2 are handled. Any other value reaches the default branch of
        /// SetViewModeControls and leaves the controls as they are.
        /// </summary>
        public enum ViewModeEnum
        {
            ViewOnly = 1,
            Editable = 2
        }
        #endregion

        #region " properties "
        #region " ViewMode & SetViewMode "
        /// <summary>
        /// The setter applies the mode at once. Initialize also applies it, so a mode set before
        /// the first load is applied again then.
        /// </summary>
        public ViewModeEnum ViewMode
        {
            get { return viewMode; }
            set
            {
                viewMode = value;
                SetViewModeControls();
            }
        }
        #endregion
        #endregion

        private void btnDeleteIndeptAcc_Click(object sender, EventArgs e)
        {
            gridCodes.Delete();
        }

        /// <summary>
        /// The dialog is shown modelessly and receives the current SelectedFinAccCode. Each click
        /// creates a new dialog with its own handler.
        /// </summary>
        private void btnAddNewIndeptAcc_Click(object sender, EventArgs e)
        {
            FinAccCodeForIndependSelect dlgAddNewIndep = new FinAccCodeForIndependSelect();
            dlgAddNewIndep.SelectedFinAccIndependCode = selectedFinAccCode;
            dlgAddNewIndep.Deactivate += new EventHandler(dlgAddNewIndep_Deactivate);
            dlgAddNewIndep.Show();
        }

        /// <summary>
        /// Deactivate fires whenever the dialog loses focus, not only when it closes, so one dialog
        /// can trigger several reloads.
        /// </summary>
        private void dlgAddNewIndep_Deactivate(object sender, EventArgs e)
        {
            OnFinAccDataChanged(e);
            LoadData(CurrentFinIndepID);
        }

        private void gridCodes_DeletingRecords(object sender, CancelEventArgs e)
        {
            // With nothing selected, the event is not cancelled and this handler deletes nothing.
            if (gridCodes.SelectedItems.Count > 0)
            {
                if (MGS.Infra.UI.Messages.MessageBox.ShowMessage("آيا نسبت به حذف اطمينان داريد؟",
                    "پيغام", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    // Cancelling the event stops the grid from removing the rows.
                    e.Cancel = true;
                }
                else
                {
                    foreach (Janus.Windows.GridEX.GridEXSelectedItem gr in gridCodes.SelectedItems)
                    {
                        // Finds the record whose parent ID is the row's hidden IDKEY and whose
                        // code equals SelectedFinAccCode. For example, IDKEY 7 with code "101"
                        // gives FinAccParentID = 7 AND FinAccCode = "101".
                        MGS.Data.Criteria cr_DependID = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccParentID.ColumnName, Convert.ToInt32(gr.GetRow().Cells["IDKEY"].Value));
                        MGS.Data.Criteria cr_IndependCode = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCode.ColumnName, SelectedFinAccCode);
                        MGS.Data.Criteria cr = MGS.Data.Criteria.AndCriteria(cr_DependID, cr_IndependCode);
                        DataTable dt = (System.Data.DataTable)fl.GetByCriteria(cr);
                        // If nothing matches, pk stays -1 and Delete is still called with that
                        // value. If several rows match, only the first row's ID is used.
                        long pk = -1;
                        if (dt.Rows.Count > 0)
                        {
                            DataRow dr = dt.Rows[0];
                            pk = Convert.ToInt64(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName]);
                        }                        

                        // The key identity is built on the FinAccID column, and its single column
                        // value is set to pk.
                        MGS.Data.Identity id_pk = new MGS.Data.Identity(Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID);
                        id_pk.Columns[0].Value = pk;
                        fl.Delete(id_pk);
                    }
                    // Raised once after all selected rows are processed, not once per row.
                    OnFinAccDataChanged(e);
                }
            }
        }

        #region " private functions "

        /// <summary>
        /// ViewOnly hides both buttons and turns off grid deletion, and Editable shows and enables
        /// them.
        /// </summary>
        private void SetViewModeControls()
        {

            switch (viewMode)
            {
                case ViewModeEnum.ViewOnly:
                    gridCodes.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
                    btnAddNewIndeptAcc.Visible = false;
                    btnDeleteIndeptAcc.Visible = false;
                    break;
                case ViewModeEnum.Editable:
                    gridCodes.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
                    btnAddNewIndeptAcc.Visible = true;
                    btnDeleteIndeptAcc.Visible = true;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}

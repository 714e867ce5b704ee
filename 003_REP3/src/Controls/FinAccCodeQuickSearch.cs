/*
 * Searches financial account codes by description, full code or minor code and lists the matches
 * in a grid. A search starts on Enter in the text box, on the search button, or when timerFind
 * ticks; the timer is started by a change of search type or level mode. FillGridByCriteria builds
 * a LIKE criterion on the chosen column, ANDs it with a level criterion, queries FinAccCodesBFL
 * and binds the returned DataTable. The Load handler fills the combo and the level context menu
 * that FillGridByCriteria reads. Double-clicking a record raises FinAccDoubleClick for the host.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MGS.Data;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.UI.Messages;

namespace Dalvonor.Treasury.UI.Controls
{
    public class FinAccCodeQuickSearch : UserControl
    {
        public delegate void FinAccDoubleClickHandler(object sender, Janus.Windows.GridEX.RowActionEventArgs e);
        // Events...
        public event FinAccDoubleClickHandler FinAccDoubleClick;

        /// <summary>
        /// Passes this control as sender and the grid's event args unchanged, and does nothing when
        /// no handler is attached.
        /// </summary>
        protected void OnFinAccDoubleClick(Janus.Windows.GridEX.RowActionEventArgs e)                           
        {
            if (FinAccDoubleClick != null)            
                FinAccDoubleClick(this, e);
        }

        private const int conAllLevelSearch = 0;
        private const int conLastLevelSearch = 1;
      
        /// <summary>
        /// Set to true only by InitGrid; timerFind_Tick checks it so that the grid columns are
        /// added just once.
        /// </summary>
        private bool IsGridInitialize = false;

        public FinAccCodeQuickSearch()
        {
            InitializeComponent();
            IsGridInitialize = false;
        }       
        
        // گرفتن تعداد سطوری که گرید حاوی آن است
        public int RowCount 
        {       
            get
            {
                return  gridCodes.RowCount;
            }
        }

        // گرفتن سطري که از گرید انتخاب شده
        public Janus.Windows.GridEX.GridEXRow GetRow(int rowPos)
        {
            return gridCodes.GetRow(rowPos);
        }

        /// <summary>
        /// Advances the grid's current row, then moves keyboard focus to the grid so the user can
        /// keep navigating there.
        /// </summary>
        public void MoveNext()
        {
            gridCodes.MoveNext();
            gridCodes.Focus();
        }

        #region Component Designer generated code

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.CheckBox chkShowAllLevelDesc;
        private MGS.Infra.UI.Controls.ComboBox cmbSearchBy;
        private System.Windows.Forms.Label label3;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridCodes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSearchKey;
        private System.Windows.Forms.Timer timerFind;
        private System.Windows.Forms.Button btnSearchTypeMenu;
        private System.Windows.Forms.ContextMenu cntxMenuSearchType;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinAccCodeQuickSearch));
            Janus.Windows.GridEX.GridEXLayout gridCodes_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.cmbSearchBy = new MGS.Infra.UI.Controls.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gridCodes = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSearchKey = new System.Windows.Forms.TextBox();
            this.timerFind = new System.Windows.Forms.Timer(this.components);
            this.btnSearchTypeMenu = new System.Windows.Forms.Button();
            this.cntxMenuSearchType = new System.Windows.Forms.ContextMenu();
            this.btnSearch = new System.Windows.Forms.Button();
            this.chkShowAllLevelDesc = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSearchBy
            // 
            this.cmbSearchBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearchBy.Criteria = null;
            this.cmbSearchBy.DataMember = "";
            this.cmbSearchBy.DefaultValue = resources.GetObject("cmbSearchBy.DefaultValue");
            this.cmbSearchBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchBy.FarsiName = "";
            this.cmbSearchBy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbSearchBy.ItemHeight = 13;
            this.cmbSearchBy.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbSearchBy.Location = new System.Drawing.Point(23, 26);
            this.cmbSearchBy.Name = "cmbSearchBy";
            this.cmbSearchBy.NullDisplayText = "";
            this.cmbSearchBy.Required = false;
            this.cmbSearchBy.Resetable = false;
            this.cmbSearchBy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbSearchBy.Service = null;
            this.cmbSearchBy.ShowNull = false;
            this.cmbSearchBy.Size = new System.Drawing.Size(98, 21);
            this.cmbSearchBy.TabIndex = 79;
            this.cmbSearchBy.SelectedValueChanged += new System.EventHandler(this.cmbSearchBy_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(117, 27);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(96, 22);
            this.label3.TabIndex = 82;
            this.label3.Text = "جستجو بر اساس :";
            // 
            // gridCodes
            // 
            this.gridCodes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridCodes.AlternatingColors = true;
            this.gridCodes.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.PeachPuff;
            this.gridCodes.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.SandyBrown;
            this.gridCodes.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            gridCodes_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight><" +
                "/RootTable></GridEXLayoutData>";
            this.gridCodes.EditLock = true;
            this.gridCodes.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.ColumnButtonsOrBeepOrCloseEditRow;
            this.gridCodes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.gridCodes.GroupByBoxVisible = false;
            this.gridCodes.Location = new System.Drawing.Point(2, 54);
            this.gridCodes.Name = "gridCodes";
            this.gridCodes.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridCodes.Relation = null;
            this.gridCodes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridCodes.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridCodes.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridCodes.Size = new System.Drawing.Size(213, 238);
            this.gridCodes.TabIndex = 80;
            this.gridCodes.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridCodes_RowDoubleClick);

            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(167, 4);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(46, 15);
            this.label2.TabIndex = 81;
            this.label2.Text = "شرح  :";
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSearchKey.Location = new System.Drawing.Point(23, 2);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSearchKey.Size = new System.Drawing.Size(143, 21);
            this.txtSearchKey.TabIndex = 1;
            this.txtSearchKey.TextChanged += new System.EventHandler(this.txtSearchKey_TextChanged);
            this.txtSearchKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchKey_KeyDown);

            // 
            // timerFind
            // 
            this.timerFind.Tick += new System.EventHandler(this.timerFind_Tick);
            // 
            // btnSearchTypeMenu
            // 
            this.btnSearchTypeMenu.ContextMenu = this.cntxMenuSearchType;
            this.btnSearchTypeMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchTypeMenu.Location = new System.Drawing.Point(1, 26);
            this.btnSearchTypeMenu.Name = "btnSearchTypeMenu";
            this.btnSearchTypeMenu.Size = new System.Drawing.Size(21, 21);
            this.btnSearchTypeMenu.TabIndex = 83;
            this.btnSearchTypeMenu.Text = "..";
            this.btnSearchTypeMenu.Click += new System.EventHandler(this.btnSearchTypeMenu_Click);
            // 
            // cntxMenuSearchType
            // 
            this.cntxMenuSearchType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(1, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 21);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Tag = "جزئيات";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chkShowAllLevelDesc
            // 
            this.chkShowAllLevelDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowAllLevelDesc.AutoSize = true;
            this.chkShowAllLevelDesc.Checked = true;
            this.chkShowAllLevelDesc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowAllLevelDesc.Location = new System.Drawing.Point(65, 295);
            this.chkShowAllLevelDesc.Name = "chkShowAllLevelDesc";
            this.chkShowAllLevelDesc.Size = new System.Drawing.Size(141, 17);
            this.chkShowAllLevelDesc.TabIndex = 84;
            this.chkShowAllLevelDesc.Text = "نمايش شرح کامل سطوح";
            this.chkShowAllLevelDesc.UseVisualStyleBackColor = true;
            this.chkShowAllLevelDesc.CheckedChanged += new System.EventHandler(this.chkShowAllLevelDesc_CheckedChanged);
            // 
            // FinAccCodeQuickSearch
            // 
            this.Controls.Add(this.chkShowAllLevelDesc);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnSearchTypeMenu);
            this.Controls.Add(this.cmbSearchBy);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gridCodes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSearchKey);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinAccCodeQuickSearch";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(218, 312);
            this.Load += new System.EventHandler(this.FinAccCodeQuickSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        /// <summary>
        /// Typing does not start a search; searches run from Enter, the search button or a timer
        /// tick.
        /// </summary>
        private void txtSearchKey_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Disables the timer first so that one tick runs one query. The designer sets no Interval,
        /// so the WinForms default of 100 ms applies. Grid columns are added on the first tick,
        /// just before the search runs.
        /// </summary>
        private void timerFind_Tick(object sender, System.EventArgs e)
        {
            timerFind.Enabled = false;
            if (!IsGridInitialize)
                InitGrid();

            FillGridByCriteria(txtSearchKey.Text);
         }

        /// <summary>
        /// Text that is empty or only whitespace after trimming leaves the grid and its current
        /// binding untouched.
        /// </summary>
        private void FillGridByCriteria(string strSearchDesc)
        {
            strSearchDesc = strSearchDesc.Trim();
            if (strSearchDesc != "")
            {
                FinAccCodesBFL myObj = new FinAccCodesBFL();
                DataTable dtFinCode = new DataTable();
                // Wraps the key for a contains-style LIKE match, so "12" becomes "%12%" and
                // matches any value with 12 inside it.
                strSearchDesc = "%" + strSearchDesc + "%";

                MGS.Infra.UI.Controls.ComboBox.ComboItem mySearchType = cmbSearchBy.SelectedItem;

                Criteria mySearchLevelType;

                // Menu item 0 is "all levels". When it is checked, the level column must be less
                // than or equal to the value GetCompleteLevelLen returns for finAccLevel;
                // otherwise it must equal that value.
                if (this.cntxMenuSearchType.MenuItems[0].Checked)
                {
                    mySearchLevelType = Criteria.LessThanOrEqualCriteria(FinAccCodesTableBase.FinAccLevel.ColumnName, App.finAccSysInfo.GetCompleteLevelLen(this.finAccLevel, Treasury.FinAccLevels.Minor));
                }
                else
                {
                    mySearchLevelType = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccLevel.ColumnName, App.finAccSysInfo.GetCompleteLevelLen(this.finAccLevel, Treasury.FinAccLevels.Minor));
                }

                // Values 1, 2 and 3 come from FillSearchByCombo. For 1, the checkbox picks the
                // column: complete description when checked, single-level Persian name when not. 2
                // searches the complete code and 3 the minor code. Any other value keeps the empty
                // DataTable created above, so the grid shows no rows.
                if (System.Convert.ToInt16( mySearchType.Value) == 1)
                    if (!this.chkShowAllLevelDesc.Checked)
                        dtFinCode = (DataTable)myObj.GetByCriteria(Criteria.AndCriteria(Criteria.LikeCriteria(FinAccCodesTableBase.FinAccPersianName.ColumnName, strSearchDesc), mySearchLevelType));
                    else
                        dtFinCode = (DataTable)myObj.GetByCriteria(Criteria.AndCriteria(Criteria.LikeCriteria(FinAccCodesTableBase.FinAccCompleteDesc.ColumnName, strSearchDesc), mySearchLevelType));
                else
                    if (System.Convert.ToInt16(mySearchType.Value) == 2)
                        dtFinCode = (DataTable)myObj.GetByCriteria(Criteria.AndCriteria(Criteria.LikeCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, strSearchDesc), mySearchLevelType));
                    else
                        if (System.Convert.ToInt16(mySearchType.Value) == 3)
                            dtFinCode = (DataTable)myObj.GetByCriteria(Criteria.AndCriteria(Criteria.LikeCriteria(FinAccCodesTableBase.FinAccMinorCode.ColumnName, strSearchDesc), mySearchLevelType));


                // Rebinding replaces any earlier results with this query's table.
                gridCodes.SetDataBinding(dtFinCode, "");

            }
        }

        /// <summary>
        /// Fills the search-type combo and creates both level menu items. FillGridByCriteria reads
        /// both of them, so this must run before any search.
        /// </summary>
        private void FinAccCodeQuickSearch_Load(object sender, System.EventArgs e)
        {
            FillComboes();
            InitSearchTypeContexMenu();
        }

        /// <summary>
        /// Column widths are integer percentages of the grid width at the time of the call. With
        /// the designer width of 213 they come to 21, 63 and 127.
        /// </summary>
        private void InitGrid()
        {

            //شماره رديف
            UltraGridColumn col = new UltraGridColumn();
            col.Caption = "رديف";

            col.Width = gridCodes.Width * 10 / 100;
            col.EditType = EditType.NoEdit;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Header;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCodes.Columns.Add(col);

            //کد
            col = new UltraGridColumn();
            // The key FinAccCompleteCode names this column; the data comes from the complete code
            // column.
            col.DataMember = FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            col.Caption = "کد سرفصل";
            col.Width = gridCodes.Width * 30 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Key = "FinAccCompleteCode";
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Header;
            col.LeftReadingOrder = true;
            gridCodes.Columns.Add(col);

            //نام فارسي
            col = new UltraGridColumn();
            // This key is bound to the complete description despite its name.
            // chkShowAllLevelDesc_CheckedChanged finds the column by this key, so changing the key
            // breaks that toggle.
            col.DataMember = FinAccCodesTableBase.FinAccCompleteDesc.ColumnName;
            col.Caption = "نام فارسي";
            col.Width = gridCodes.Width * 60 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Key = "FinAccPersianName";
            gridCodes.Columns.Add(col);

            //نام فارسي
            col = new UltraGridColumn();
            // Hidden by default because the checkbox starts checked. It shows the single-level
            // name when the checkbox is cleared.
            col.DataMember = FinAccCodesTableBase.FinAccPersianName.ColumnName;
            col.Caption = "نام فارسي";
            col.Width =  gridCodes.Width * 60 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Key = "FinAccPersianNameOneLevel";
            col.Visible = false;
            gridCodes.Columns.Add(col);


            //ID
            col = new UltraGridColumn();
            // Zero-width hidden column that carries each row's account ID for code that reads the
            // rows through GetRow or SelectedFinCodes.
            col.DataMember = FinAccCodesTableBase.FinAccID.ColumnName;
            col.Caption = "ID";
            col.Key = "IDKEY";
            col.Width = 0;
            col.Visible = false;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCodes.Columns.Add(col);

            IsGridInitialize = true;
        }
        private void FillComboes()
        {
            FillSearchByCombo();
        }

        /// <summary>
        /// Item order matters: FillGridByCriteria reads index 0 as "all levels", and index 1 is
        /// "last level", which is checked by default.
        /// </summary>
        private void InitSearchTypeContexMenu()
        {
            this.cntxMenuSearchType.MenuItems.Add("تمامي سطوح", new System.EventHandler( this.OnAllLevel_Click));
            this.cntxMenuSearchType.MenuItems.Add("سطح آخر", new System.EventHandler(OnLaseLevel_Click));

            this.cntxMenuSearchType.MenuItems[1].Checked  = true;
        }
 
        /// <summary>
        /// Keeps the two items mutually exclusive, then starts the timer so the current text is
        /// searched again with the new level rule.
        /// </summary>
        private void OnAllLevel_Click(System.Object sender, System.EventArgs e)
        {
            this.cntxMenuSearchType.MenuItems[0].Checked = true;
            this.cntxMenuSearchType.MenuItems[1].Checked = false;

            timerFind.Enabled = true;
        }

        private void OnLaseLevel_Click(System.Object sender, System.EventArgs e)
        {
            this.cntxMenuSearchType.MenuItems[0].Checked = false;
            this.cntxMenuSearchType.MenuItems[1].Checked = true;

            timerFind.Enabled = true;
        }


        /// <summary>
        /// The item values 1 to 3 must match the branches in FillGridByCriteria. The first item,
        /// description search, is selected by default.
        /// </summary>
        private void FillSearchByCombo()
        {
            cmbSearchBy.Items.Clear();
            cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("شرح سرفصل", 1));
            cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("کد سرفصل", 2));
            cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("کد فرعي", 3));
            cmbSearchBy.SelectedIndex = 0;
            cmbSearchBy.SelectedValue = 1;
        }

        /// <summary>
        /// Restarts the timer so a new search type re-queries the current text.
        /// </summary>
        private void cmbSearchBy_SelectedValueChanged(object sender, System.EventArgs e)
        {
            timerFind.Enabled = true;
        }       

        /// <summary>
        /// Only record rows raise the event, so double-clicking a header or group row does nothing.
        /// After the host handles the row, the grid moves to the next row, which helps with picking
        /// several codes in turn.
        /// </summary>
        private void gridCodes_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                OnFinAccDoubleClick(e);

                this.gridCodes.MoveNext();
            }
        }

        /// <summary>
        /// The designer enables multiple selection, so this collection can hold several rows.
        /// </summary>
        public Janus.Windows.GridEX.GridEXSelectedItemCollection SelectedFinCodes
        {
            get
            {
                return gridCodes.SelectedItems;
            }
        }

        private void btnSearchTypeMenu_Click(object sender, System.EventArgs e)
        {
            this.cntxMenuSearchType.Show(this.btnSearchTypeMenu, new Point(0, 0));
        }

        /// <summary>
        /// Starts at 0 and is passed to GetCompleteLevelLen for the level criterion. The host sets
        /// it through FinAccLevel, and a new value is used from the next search on.
        /// </summary>
        private int finAccLevel = 0;

        public int FinAccLevel
        {
            get { return finAccLevel; }
            set { finAccLevel = value; }
        }

        /// <summary>
        /// Enter runs the search at once instead of waiting for the timer. When at least one row
        /// comes back, focus and the current row move to the first result so the user can pick from
        /// the keyboard.
        /// </summary>
        private void txtSearchKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    FillGridByCriteria(this.txtSearchKey.Text);
                    if (this.gridCodes.RowCount > 0)
                    {
                        gridCodes.Focus();
                        gridCodes.MoveFirst();
                    }
                    break;
            }
        }

        /// <summary>
        /// Blank text is ignored here, the same rule FillGridByCriteria applies after trimming.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            if (this.txtSearchKey.Text.Trim() != "")
                FillGridByCriteria(this.txtSearchKey.Text);
        }

        /// <summary>
        /// Shows exactly one of the two description columns. It does not re-query, although the
        /// description search column also depends on this checkbox; the new column is used from the
        /// next search.
        /// </summary>
        private void chkShowAllLevelDesc_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkShowAllLevelDesc.Checked)
            {
                ((Janus.Windows.GridEX.GridEXColumn)gridCodes.Columns.GetColumnInPosition(gridCodes.Columns.ThisKeyPosition("FinAccPersianName"))).Visible  =true;
                ((Janus.Windows.GridEX.GridEXColumn)gridCodes.Columns.GetColumnInPosition(gridCodes.Columns.ThisKeyPosition("FinAccPersianNameOneLevel"))).Visible = false; 
            }
            else
            {
                ((Janus.Windows.GridEX.GridEXColumn)gridCodes.Columns.GetColumnInPosition(gridCodes.Columns.ThisKeyPosition("FinAccPersianName"))).Visible = false;
                ((Janus.Windows.GridEX.GridEXColumn)gridCodes.Columns.GetColumnInPosition(gridCodes.Columns.ThisKeyPosition("FinAccPersianNameOneLevel"))).Visible = true;
            }
        }
    }
}

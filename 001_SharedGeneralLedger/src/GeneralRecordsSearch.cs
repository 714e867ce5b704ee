/*
 * A WinForms user control that searches records through an injected business-facade service and
 * shows the results in a grid. The host sets the field-name properties and Service, then calls
 * FillComboes and InitGrid before any search. InitGrid builds grid columns keyed by those names,
 * and FillGridByCriteria binds fetched tables whose columns must carry the same names. A search
 * runs on Enter, on the search button, or on the timer tick that follows a change of the search-by
 * combo. Results leave the control through the double-click and add events, the row and selection
 * accessors, and the checked-ID lists.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MGS.Data;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
	public class GeneralRecordsSearch : UserControl
	{
		/// <summary>
		/// Pixels taken from the control height to size the grid: at the default height of 355 the
		/// grid gets 240 when the add buttons show, and 240 + 26 = 266 when they are hidden.
		/// </summary>
		private const int CnstGridDifferenceHeight = 115;
		private IBusinessFacadeLayerBase service;
		private System.Windows.Forms.Button btnSearch;
		private MGS.Infra.UI.Controls.ComboBox cmbSearchBy;
		private System.Windows.Forms.Label label3;
		private UltraGrid gridCodes;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtSearchKey;
		private System.Windows.Forms.Timer timerFind;
		private MGS.Infra.UI.Controls.Label label1;
		private MGS.Infra.UI.Controls.ComboBox cmbPositionSearch;
		private System.Windows.Forms.Button btnAddAllRecords;
		private System.Windows.Forms.Button btnAddRecords;

		public ArrayList WhId
		{
			get { return whId; }
			set { whId = value; }
		}
		private ArrayList whId;

		/// <summary>
		/// Column name of the code field; when null, InitGrid adds no code column and the search-by
		/// list offers only the name option.
		/// </summary>
		public string CodeItem
		{
			get { return codeItem; }
			set { codeItem = value; }
		}
		private string codeItem;

		/// <summary>
		/// اسم فیلدی که برای جستجو به ان نیاز داریم
		/// </summary>
		public string NameItem
		{
			get { return nameItem; }
			set { nameItem = value; }
		}
		private string nameItem;

		/// <summary>
		/// Column whose cell values GetCheckedIDs and GetAllIDs return; InitGrid binds it as a
		/// hidden column so every row still carries it.
		/// </summary>
		public string IDItem
		{
			get { return idItem; }
			set { idItem = value; }
		}
		private string idItem;

		/// <summary>
		/// When true, blank search text still queries and becomes only the wildcard, e.g. "" with
		/// position value 0 becomes "%".
		/// </summary>
		public bool FullRecord
		{
			get { return fullRecord; }
			set { fullRecord = value; }
		}
		private bool fullRecord;

		/// <summary>
		/// Set before InitGrid and before searching: InitGrid creates the check box column, and
		/// FillGridByCriteria adds a matching bool column to each fetched table.
		/// </summary>
		public bool ShowCheckBoxColumn
		{
			get { return _ShowCheckBoxColumn; }
			set { _ShowCheckBoxColumn = value; }
		}

		/// <summary>
		/// Must be set before any search; its GetByCriteria result is cast to DataTable.
		/// </summary>
		public IBusinessFacadeLayerBase Service
		{
			get { return service; }
			set { service = value; }
		}

		/// <summary>
		/// Read by the Load handler, so it must be set before the control loads; it also makes a
		/// row double-click act as the add button.
		/// </summary>
		public bool ShowAddToListButtons
		{
			get { return _ShowAddToListButtons; }
			set { _ShowAddToListButtons = value; }
		}

		public event WareSearchDoubleClickHandler WareSearchDoubleClick;
		protected void OnWareSeachDoubleClick(RowActionEventArgs e)
		{
			if (WareSearchDoubleClick != null)
			{
				WareSearchDoubleClick(this, e);
			}
		}

		public event SelectButtonClickHandler SelectButtonClick;
		public event SelectAllButtonClickHandler SelectAllButtonClick;

		private bool IsGridInitialize = false;


		private bool _ShowCheckBoxColumn = false;
		private bool _ShowAddToListButtons = false;

		public GeneralRecordsSearch()
		{
			InitializeComponent();
			IsGridInitialize = false;
		}

		/// <summary>
		/// Call after CodeItem is set, because the search-by list depends on it.
		/// </summary>
		public void FillComboes()
		{
			FillcmbSearchBy();
			FillcmbPositionSearch();
		}

		/// <summary>
		/// Item values 0, 1 and 2 decide where FillGridByCriteria puts the "%" wildcard.
		/// </summary>
		private void FillcmbPositionSearch()
		{
			cmbPositionSearch.Items.Clear();
			cmbPositionSearch.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("ابتدا", 0));
			cmbPositionSearch.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("انتها", 1));
			cmbPositionSearch.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("وسط", 2));
			cmbPositionSearch.SelectedIndex = 0;
			cmbPositionSearch.SelectedValue = 0;
		}

		/// <summary>
		/// Item value 1 searches codeItem and value 2 searches nameItem; only value 2 is added when
		/// codeItem is null.
		/// </summary>
		private void FillcmbSearchBy()
		{
			cmbSearchBy.Items.Clear();
			if (codeItem != null) cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("کد", 1));
			cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("نام", 2));

			cmbSearchBy.SelectedIndex = 0;
			cmbSearchBy.SelectedValue = 2;
		}

		public int RowCount
		{
			get
			{
				return gridCodes.RowCount;
			}
		}

		public GridEXRow GetRow(int RowPos)
		{
			return gridCodes.GetRow(RowPos);
		}

		/// <summary>
		/// Does nothing on an empty grid.
		/// </summary>
		public void MoveNext()
		{
			if (gridCodes.RowCount <= 0) return;

			gridCodes.MoveNext();
			gridCodes.Focus();
		}


		/// <summary>
		/// Disables itself first so that one combo change triggers a single search.
		/// </summary>
		private void timerFind_Tick(object sender, EventArgs e)
		{
			timerFind.Enabled = false;

			FillGridByCriteria(txtSearchKey.Text);
		}

		private void FillGridByCriteria(string strSearchDesc)
		{
			// Blank text without FullRecord returns here and leaves the grid's current rows
			// untouched.
			strSearchDesc = strSearchDesc.Trim();
			if (strSearchDesc != "" || fullRecord)
			{

				DataTable dtgrid = new DataTable();
				// For text "ab": value 0 gives "ab%" (starts with), 1 gives "%ab" (ends with), 2
				// gives "%ab%" (contains).
				switch (cmbPositionSearch.SelectedValue.ToString())
				{
					case "0":
						strSearchDesc += "%";
						break;
					case "1":
						strSearchDesc = "%" + strSearchDesc;
						break;
					case "2":
						strSearchDesc = "%" + strSearchDesc + "%";
						break;
				}

				MGS.Infra.UI.Controls.ComboBox.ComboItem ci = ((MGS.Infra.UI.Controls.ComboBox.ComboItem)cmbSearchBy.SelectedItem);

				// Any other value keeps the empty table created above, so the grid is cleared.
				if (Convert.ToInt16(ci.Value) == 1)
				{
					dtgrid = (DataTable)service.GetByCriteria(Criteria.LikeCriteria(codeItem, strSearchDesc));
				}
				else if (Convert.ToInt16(ci.Value) == 2)
				{
						dtgrid = (DataTable)service.GetByCriteria(Criteria.LikeCriteria(nameItem, strSearchDesc));
				}

				// Added after the fetch so the bound check box column finds data; new cells start
				// as DBNull, which the ID getters treat as unchecked.
				if (ShowCheckBoxColumn) dtgrid.Columns.Add("CheckBoxColumn", typeof(bool));

				gridCodes.SetDataSource(dtgrid);
			}
		}

		/// <summary>
		/// درست کردن گرید
		/// </summary>
		public void InitGrid()
		{
			// Widths are integer percentages of the current grid width: at 226 pixels the row,
			// code and name columns get 45, 79 and 101.
			gridCodes.Columns.Clear();

			UltraGridColumn colNo = new UltraGridColumn();
			colNo.Caption = "ردیف";
			colNo.Key = "GridRows";
			colNo.Width = (gridCodes.Width * 20) / 100;
			colNo.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Hidden;
			colNo.OwnerDrawnMode = ColumnOwnerDrawnMode.Text;
            colNo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colNo.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			gridCodes.Columns.Add(colNo);

			if (codeItem != null)
			{
				UltraGridColumn colcode = new UltraGridColumn();
				colcode.Caption = "کد";
				colcode.Key = codeItem;
				colcode.Width = (gridCodes.Width * 35) / 100;
				colcode.DataMember = codeItem;
                colcode.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                colcode.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				gridCodes.Columns.Add(colcode);
			}

			UltraGridColumn colDesc = new UltraGridColumn();
			colDesc.Caption = "نام";
			colDesc.Key = nameItem;
			colDesc.Width = (gridCodes.Width * 45) / 100;
			colDesc.DataMember = nameItem;
			colDesc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colDesc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			gridCodes.Columns.Add(colDesc);

			UltraGridColumn colID = new UltraGridColumn();
			colID.Caption = idItem;
			colID.Key = idItem;
			colID.Visible = false;
			colID.DataMember = idItem;
			gridCodes.Columns.Add(colID);

			if (ShowCheckBoxColumn)
			{
				UltraGridColumn checkBoxColumn= new UltraGridColumn();
				checkBoxColumn.Caption = "";
				checkBoxColumn.Key = "CheckBoxColumn";
				checkBoxColumn.DataMember = "CheckBoxColumn";
				checkBoxColumn.Width = (gridCodes.Width * 20) / 100;
				checkBoxColumn.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.CheckBox;
				checkBoxColumn.ColumnType = MGS.Infra.UI.Controls.Ultra.Grid.ColumnType.CheckBox;
				checkBoxColumn.CheckBoxNullValue = false;
				checkBoxColumn.CheckBoxTriState = false;
				checkBoxColumn.CheckBoxFalseValue = false;
				checkBoxColumn.OwnerDrawnMode = ColumnOwnerDrawnMode.Text;
				checkBoxColumn.TextAlignment=Janus.Windows.GridEX.TextAlignment.Center;
				checkBoxColumn.HeaderAlignment=Janus.Windows.GridEX.TextAlignment.Center;
				gridCodes.Columns.Add(checkBoxColumn);

				// Locks every other column so that, with AllowEdit on, only the check box can be
				// edited.
				for(int i = 0; i < gridCodes.Columns.Count; i++)
					if(gridCodes.Columns.GetColumnInPosition(i).Key != "CheckBoxColumn")
						gridCodes.Columns.GetColumnInPosition(i).EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
				gridCodes.AllowEdit = InheritableBoolean.True;
			}

			IsGridInitialize = true;
		}

		/// <summary>
		/// Arms the timer instead of searching here, so the search runs on a later tick.
		/// </summary>
		private void cmbSearchBy_SelectedValueChanged(object sender, EventArgs e)
		{
			timerFind.Enabled = true;
		}

		private void gridCodes_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			if(e.Row.RowType == RowType.Record)
			{
				OnWareSeachDoubleClick(e);
				// Uses the same add path as the button, raising SelectButtonClick for the current
				// selection.
				if (ShowAddToListButtons) btnAddRecords_Click(btnAddRecords, EventArgs.Empty);
			}
		}

		public GridEXSelectedItemCollection SelectedItems
		{
			get { return gridCodes.SelectedItems; }
		}

		private void txtSearchKey_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// After searching, focus and the cursor move to the first row only when rows came
				// back.
				case Keys.Return:
					FillGridByCriteria(txtSearchKey.Text);
					if (gridCodes.RowCount > 0)
					{
						gridCodes.Focus();
						gridCodes.MoveFirst();
					}
					break;
				case Keys.F3:
					ChangeSearchBy();
					break;
			}
		}

		private void ChangeSearchBy()
		{
			// F3 flips between the two search-by entries; with a single entry the index stays 0.
			if (cmbSearchBy.SelectedIndex == 0 && cmbSearchBy.Items.Count > 1)
				cmbSearchBy.SelectedIndex = 1;
			else
				cmbSearchBy.SelectedIndex = 0;
		}

		public DataTable gridDatasurce
		{
			get { return gridCodes.DataSource as DataTable; }
		}

		public UltraGrid getgridCodes
		{
			get { return gridCodes; }
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			FillGridByCriteria(txtSearchKey.Text);
		}

		/// <summary>
		/// Returns an empty list when the check box column is off; null and DBNull cells count as
		/// unchecked.
		/// </summary>
		public ArrayList GetCheckedIDs()
		{
			ArrayList checkedBoxIDs = new ArrayList();
			if (ShowCheckBoxColumn)
			{
				for (int rowCount = 0; rowCount < gridCodes.RowCount; rowCount++)
				{
					if (gridCodes.GetRow(rowCount).Cells["CheckBoxColumn"].Value != null
						&& gridCodes.GetRow(rowCount).Cells["CheckBoxColumn"].Value != System.DBNull.Value)
					{
						if (Convert.ToBoolean(gridCodes.GetRow(rowCount).Cells["CheckBoxColumn"].Value))
							checkedBoxIDs.Add(gridCodes.GetRow(rowCount).Cells[idItem].Value);
					}
				}
			}
			return checkedBoxIDs;
		}

		public ArrayList GetAllIDs()
		{
			ArrayList allIDs = new ArrayList();
			if (ShowCheckBoxColumn)
			{
				for (int rowCount = 0; rowCount < gridCodes.RowCount; rowCount++)
				{
					if (gridCodes.GetRow(rowCount).Cells["CheckBoxColumn"].Value != System.DBNull.Value
						&& Convert.ToBoolean(gridCodes.GetRow(rowCount).Cells["CheckBoxColumn"].Value))
						allIDs.Add(gridCodes.GetRow(rowCount).Cells[idItem].Value);
				}
			}
			return allIDs;
		}

		private void WareSearch_Load(object sender, EventArgs e)
		{
			// Skipped in the designer so the design surface keeps its laid-out sizes.
			if (!this.DesignMode)
			{
				SetAddButtonProperties();
			}
		}

		private void SetAddButtonProperties()
		{
			btnAddRecords.Visible = ShowAddToListButtons;
			btnAddAllRecords.Visible = ShowAddToListButtons;
			// Without buttons the grid grows by one button height into the space they would take.
			if (ShowAddToListButtons)
			{
				gridCodes.Height = this.Height - CnstGridDifferenceHeight;
			}
			else
			{
				gridCodes.Height = this.Height - CnstGridDifferenceHeight + btnAddRecords.Height;
			}
		}

		private void btnAddRecords_Click(object sender, EventArgs e)
		{
			// Fires only with a subscriber and a non-empty selection, then advances the cursor so
			// repeated adds walk down the grid.
			if (SelectButtonClick != null && gridCodes.SelectedItems.Count > 0)
			{
				SelectButtonClick(sender, e, gridCodes.SelectedItems);
				gridCodes.MoveNext();
			}
		}

		private void btnAddAllRecords_Click(object sender, EventArgs e)
		{
			if (SelectAllButtonClick != null)
			{
				// Passes every grid row, regardless of selection or check state.
				SelectAllButtonClick(sender, e, gridCodes.GetRows());
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralRecordsSearch));
			Janus.Windows.GridEX.GridEXLayout gridCodes_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.cmbSearchBy = new MGS.Infra.UI.Controls.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.gridCodes = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
			this.label2 = new System.Windows.Forms.Label();
			this.txtSearchKey = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.timerFind = new System.Windows.Forms.Timer(this.components);
			this.label1 = new MGS.Infra.UI.Controls.Label();
			this.cmbPositionSearch = new MGS.Infra.UI.Controls.ComboBox();
			this.btnAddAllRecords = new System.Windows.Forms.Button();
			this.btnAddRecords = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridCodes)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbSearchBy
			// 
			this.cmbSearchBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right));
			this.cmbSearchBy.Criteria = null;
			this.cmbSearchBy.DataMember = "";
			this.cmbSearchBy.DefaultValue = resources.GetObject("cmbSearchBy.DefaultValue");
			this.cmbSearchBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSearchBy.FarsiName = "";
			this.cmbSearchBy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.cmbSearchBy.ItemHeight = 13;
			this.cmbSearchBy.Language = MGS.Infra.UI.KeyboardLanguages.OnlyEnglish;
			this.cmbSearchBy.Location = new System.Drawing.Point(3, 54);
			this.cmbSearchBy.Name = "cmbSearchBy";
			this.cmbSearchBy.NullDisplayText = "";
			this.cmbSearchBy.Required = false;
			this.cmbSearchBy.Resetable = false;
			this.cmbSearchBy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.cmbSearchBy.Service = null;
			this.cmbSearchBy.ShowNull = false;
			this.cmbSearchBy.Size = new System.Drawing.Size(132, 21);
			this.cmbSearchBy.TabIndex = 87;
			this.cmbSearchBy.SelectedValueChanged += new System.EventHandler(this.cmbSearchBy_SelectedValueChanged);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.label3.Location = new System.Drawing.Point(131, 55);
			this.label3.Name = "label3";
			this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label3.Size = new System.Drawing.Size(96, 22);
			this.label3.TabIndex = 90;
			this.label3.Text = "جستجو بر اساس :";
			// 
			// gridCodes
			// 
			this.gridCodes.AddPermissionName = "";
			this.gridCodes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridCodes.AlternatingColors = true;
			this.gridCodes.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.PeachPuff;
			this.gridCodes.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.SandyBrown;
			this.gridCodes.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.gridCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.gridCodes.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا" +
				" جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableD"+
				"ata>";
			this.gridCodes.DeletePermissionName = "";
			gridCodes_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootT" +
				"able></GridEXLayoutData>";
			this.gridCodes.DesignTimeLayout = gridCodes_DesignTimeLayout;
			this.gridCodes.EditLock = true;
			this.gridCodes.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
			this.gridCodes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.gridCodes.GroupByBoxVisible = false;
			this.gridCodes.Location = new System.Drawing.Point(3, 79);
			this.gridCodes.Name = "gridCodes";
			this.gridCodes.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.gridCodes.Relation = null;
			this.gridCodes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.gridCodes.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
			this.gridCodes.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridCodes.SelfSecuritySupport = false;
			this.gridCodes.Size = new System.Drawing.Size(226, 240);
			this.gridCodes.TabIndex = 88;
			this.gridCodes.UpdatePermissionName = "";
			this.gridCodes.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridCodes_RowDoubleClick);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.label2.Location = new System.Drawing.Point(181, 31);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label2.Size = new System.Drawing.Size(46, 15);
			this.label2.TabIndex = 89;
			this.label2.Text = "شرح  :";
			// 
			// txtSearchKey
			// 
			this.txtSearchKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)); 
			this.txtSearchKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearchKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.txtSearchKey.Location = new System.Drawing.Point(26, 29);
			this.txtSearchKey.Name = "txtSearchKey";
			this.txtSearchKey.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtSearchKey.Size = new System.Drawing.Size(155, 21);
			this.txtSearchKey.TabIndex = 85;
			this.txtSearchKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchKey_KeyDown);
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.Transparent;
			this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
			this.btnSearch.Location = new System.Drawing.Point(3, 29);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(21, 21);
			this.btnSearch.TabIndex = 86;
			this.btnSearch.Tag = "جزئيات";
			this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// timerFind
			// 
			this.timerFind.Tick += new System.EventHandler(this.timerFind_Tick);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.DataMember = "";
			this.label1.DefaultValue = "";
			this.label1.FarsiName = "";
			this.label1.Location = new System.Drawing.Point(160, 4);
			this.label1.Name = "label1";
			this.label1.Resetable = false;
			this.label1.Size = new System.Drawing.Size(67, 13);
			this.label1.TabIndex = 91;
			this.label1.Text = "نوع جستجو :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbPositionSearch
			// 
			this.cmbPositionSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)); 
			this.cmbPositionSearch.Criteria = null;
			this.cmbPositionSearch.DataMember = "";
			this.cmbPositionSearch.DefaultValue = null;
			this.cmbPositionSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPositionSearch.FarsiName = "";
			this.cmbPositionSearch.FormattingEnabled = true;
			this.cmbPositionSearch.Language = MGS.Infra.UI.KeyboardLanguages.OnlyEnglish;
			this.cmbPositionSearch.Location = new System.Drawing.Point(3, 3);
			this.cmbPositionSearch.Name = "cmbPositionSearch";
			this.cmbPositionSearch.NullDisplayText = "--انتخاب از ليست--";
			this.cmbPositionSearch.Required = false;
			this.cmbPositionSearch.Resetable = false;
			this.cmbPositionSearch.Service = null;
			this.cmbPositionSearch.ShowNull = true;
			this.cmbPositionSearch.Size = new System.Drawing.Size(151, 21);
			this.cmbPositionSearch.TabIndex = 92;
			// 
			// btnAddAllRecords
			// 
			this.btnAddAllRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddAllRecords.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			this.btnAddAllRecords.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddAllRecords.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnAddAllRecords.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddAllRecords.ImageIndex = 2;
			this.btnAddAllRecords.Location = new System.Drawing.Point(77, 326);
			this.btnAddAllRecords.Name = "btnAddAllRecords";
			this.btnAddAllRecords.Size = new System.Drawing.Size(68, 26);
			this.btnAddAllRecords.TabIndex = 94;
			this.btnAddAllRecords.Text = "تمامی";
			this.btnAddAllRecords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddAllRecords.UseVisualStyleBackColor = false;
			this.btnAddAllRecords.Click += new System.EventHandler(this.btnAddAllRecords_Click);
			// 
			// btnAddRecords
			// 
			this.btnAddRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddRecords.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			this.btnAddRecords.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddRecords.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnAddRecords.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddRecords.ImageIndex = 2;
			this.btnAddRecords.Location = new System.Drawing.Point(3, 326);
			this.btnAddRecords.Name = "btnAddRecords";
			this.btnAddRecords.Size = new System.Drawing.Size(68, 26);
			this.btnAddRecords.TabIndex = 93;
			this.btnAddRecords.Text = "اضافه";
			this.btnAddRecords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddRecords.UseVisualStyleBackColor = false;
			this.btnAddRecords.Click += new System.EventHandler(this.btnAddRecords_Click);
			// 
			// GeneralRecordsSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnAddAllRecords);
			this.Controls.Add(this.btnAddRecords);
			this.Controls.Add(this.cmbPositionSearch);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.cmbSearchBy);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.gridCodes);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtSearchKey);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "GeneralRecordsSearch";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Size = new System.Drawing.Size(231, 355);
			this.Load += new System.EventHandler(this.WareSearch_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridCodes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Signature of WareSearchDoubleClick, which passes through the grid's row event arguments.
		/// </summary>
		public delegate void WareSearchDoubleClickHandler(object sender, RowActionEventArgs e);

		/// <summary>
		/// Signature of SelectButtonClick, which receives the grid's selected items.
		/// </summary>
		public delegate void SelectButtonClickHandler(object sender, EventArgs e, 
			GridEXSelectedItemCollection selectedItems);

		/// <summary>
		/// Signature of SelectAllButtonClick, which receives all grid rows.
		/// </summary>
		public delegate void SelectAllButtonClickHandler(object sender, EventArgs e, 
			GridEXRow[] rows);
	}
}

/*
 * A user control that lists independent account codes in a grid, bound through a GridBindManager
 * to a FinAccIndependentCodesBFL service, with editing driven by the btnEditor navigator.
 * Initialize has to run before any data is shown, and LoadData calls it itself if it has not run
 * yet. Initialize builds the columns, hooks the manager's before- and after-command handlers and
 * sorts the rows by code in ascending order. When the selection changes, FinAccChange is raised
 * with the selected code and ID. Delete removes the record's dependent accounts, then the record
 * itself, and then takes the row out of the local table.
 */
#region -Using
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Utils;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;
using MGS.Data;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;

#endregion

namespace Dalvonor.Treasury.UI.Controls
{
	/// <summary> 
	/// Summary description for FinAccCodesIndependList.
	/// </summary>
	public class FinAccCodesIndependList : System.Windows.Forms.UserControl
	{
		#region Variables

		private System.Windows.Forms.ImageList imlButtons;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set to true only at the end of Initialize; LoadData checks it to initialize on first
		/// use.
		/// </summary>
		private bool Initialized;
		private MGS.Infra.UI.Utils.GridBindManager gridBindManager;
        private FinAccIndependentCodesBFL fl;
		
		private MGS.Infra.UI.Controls.GridEditor btnEditor;
		private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridCodes;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// Trimmed code of the row being edited, captured before the Edit command so the same
		/// record can be found again afterwards.
		/// </summary>
		private object saveValue;
		/// <summary>
		/// Reset to false by InitGrid and set to true after LoadData finishes.
		/// </summary>
		public bool IsDataLoad = false;
		/// <summary>
		/// Read only by InitGrid, so it must be set before Initialize runs to have any effect.
		/// </summary>
		private bool haveIsBlockColumn = false;
		/// <summary>
		/// Read only in Initialize; changing it after initialization does not hide or show the
		/// buttons.
		/// </summary>
		private FormGeneralShowType viewMode=FormGeneralShowType.FormEditableMode;
		#endregion

		#region Defination Of Event

		/// <summary>
		/// An empty FinAccCode with FinAccIndepID -1 signals that no code is selected.
		/// </summary>
		public class FinAccEventArgs : System.EventArgs
		{
			public string FinAccCode;
			public long FinAccIndepID;
		}
		public event FinAccChangeHandler FinAccChange;
		protected void OnFinAccChange(FinAccEventArgs e)
		{
			if ((this.FinAccChange != null))
			{
				this.FinAccChange(this, e);
			}
		}

		public event FinAccDataChangedHandler FinAccDataChanged;
		protected void OnFinAccDataChanged(EventArgs e)
		{
			if (FinAccDataChanged != null)
				FinAccDataChanged(this, e);
		}

		public event FinAccCodeDoubleClickHandler FinAccCodeDoubleClick;
		protected void OnFinAccCodeDoubleClick(RowActionEventArgs e)
		{
			if (FinAccCodeDoubleClick != null)
				FinAccCodeDoubleClick(this, e);
		}

		#endregion
		public delegate void FinAccChangeHandler(object sender, FinAccEventArgs e);
		public delegate void FinAccCodeDoubleClickHandler(object sender, RowActionEventArgs e);
		public delegate void FinAccDataChangedHandler(object sender, EventArgs e);
		#region Constructions
		public FinAccCodesIndependList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The grid has no columns or service until Initialize runs.
			Initialized=false;
		}
		#endregion

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridCodes_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinAccCodesIndependList));
            this.btnEditor = new MGS.Infra.UI.Controls.GridEditor();
            this.gridCodes = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEditor
            // 
            this.btnEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditor.BindingManager = null;
            this.btnEditor.ExtendedNavigator = null;
            this.btnEditor.Location = new System.Drawing.Point(157, 261);
            this.btnEditor.Name = "btnEditor";
            this.btnEditor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnEditor.Size = new System.Drawing.Size(140, 29);
            this.btnEditor.TabIndex = 7;
            this.btnEditor.AfterButtonClick += new MGS.Infra.UI.Controls.ButtonClickEventHandler(this.btnEditor_AfterButtonClick);
            // 
            // gridCodes
            // 
            this.gridCodes.AddPermissionName = "";
            this.gridCodes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridCodes.AlternatingColors = true;
            this.gridCodes.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
            this.gridCodes.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
            this.gridCodes.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Upward;
            this.gridCodes.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCodes.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت" +
                " گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.gridCodes.DeletePermissionName = "";
            gridCodes_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.gridCodes.DesignTimeLayout = gridCodes_DesignTimeLayout;
            this.gridCodes.EditLock = true;
            this.gridCodes.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.EnterInCell;
            this.gridCodes.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridCodes.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.gridCodes.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridCodes.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Translucent;
            this.gridCodes.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridCodes.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Upward;
            this.gridCodes.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridCodes.FrozenColumns = 1;
            this.gridCodes.GroupByBoxVisible = false;
            this.gridCodes.Location = new System.Drawing.Point(0, 0);
            this.gridCodes.Name = "gridCodes";
            this.gridCodes.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridCodes.Relation = null;
            this.gridCodes.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridCodes.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridCodes.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Upward;
            this.gridCodes.SelfSecuritySupport = false;
            this.gridCodes.Size = new System.Drawing.Size(299, 259);
            this.gridCodes.TabIndex = 8;
            this.gridCodes.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextControl;
            this.gridCodes.UpdatePermissionName = "";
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
            this.gridCodes.SelectionChanged += new System.EventHandler(this.gridCodes_SelectionChanged);
            this.gridCodes.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridCodes_RowDoubleClick);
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
            this.imlButtons.Images.SetKeyName(9, "30.ico");
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", ((float)(8.25F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.ImageIndex = 4;
            this.btnDelete.ImageList = this.imlButtons;
            this.btnDelete.Location = new System.Drawing.Point(157, 262);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(68, 26);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "حذف";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FinAccCodesIndependList
            // 
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEditor);
            this.Controls.Add(this.gridCodes);
            this.Font = new System.Drawing.Font("Tahoma", ((float)(8.25F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.Name = "FinAccCodesIndependList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(300, 293);
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Initializations
		/// <summary>
		/// Initializing
		/// </summary>
		public void Initialize(OrderBy orderBy)
		{
            fl = new FinAccIndependentCodesBFL();
			//grid
			this.InitGrid();
			//grid bind manager
			this.gridBindManager = new GridBindManager();
			// The command handlers are hooked before Navigator, Service and Grid are assigned, so
			// they are in place before the manager drives any command.
			this.gridBindManager.BeforeCommandExec+=new CommandExecEventHandler(gridBindManager_BeforeCommandExec);
			this.gridBindManager.AfterCommandExec+=new CommandExecEventHandler(gridBindManager_AfterCommandExec);
			this.gridBindManager.Navigator = this.btnEditor;
			OrderByItem ob = new MGS.Data.OrderByItem(FinAccIndependentCodesTableBase.FinInDepCode.ColumnName,OrderingType.Ascending);
			fl.OrderBy = new OrderBy();
			fl.OrderBy.Add(ob);
			this.gridBindManager.Service = this.fl;
			this.gridBindManager.Grid     = this.gridCodes;
			//handling view mode
			if(viewMode== FormGeneralShowType.FormOnlyViewMode)
			{
				this.btnEditor.Visible = false	;
				this.btnDelete.Visible=false;
				this.gridCodes.Height = this.Height -6;
			}
			//end handling view mode
			this.Initialized = true;
		}


			
		/// <summary>
		/// After an Edit command the current row is moved back to the record whose code was saved
		/// beforehand; the grid gets focus after every command.
		/// </summary>
		private void gridBindManager_AfterCommandExec(object sender, CommandExecEventArgs e)
		{
			if(e.Command==CommandExecTypes.Edit)
			{
				this.gridCodes.FindThisRow("FinAccCode",this.saveValue);
			}
			this.gridCodes.Focus();
		}

		/// <summary>
		/// For Edit, the current code is saved trimmed, or as null if the cell is empty. For AddNew
		/// or Nothing, the code column gets an input mask from App.finAccSysInfo for its
		/// LevelCount. For Cancel, the mask is cleared.
		/// </summary>
		private void gridBindManager_BeforeCommandExec(object sender, CommandExecEventArgs e)
		{
			if(e.Command==CommandExecTypes.Edit)//Edit
			{
				if(this.gridCodes.GetRow(this.gridCodes.Row).Cells["FinAccCode"].Value==null)
					this.saveValue =this.gridCodes.GetRow(this.gridCodes.Row).Cells["FinAccCode"].Value;
				else
					this.saveValue =this.gridCodes.GetRow(this.gridCodes.Row).Cells["FinAccCode"].Value.ToString().Trim();
			}
			if(e.Command==CommandExecTypes.AddNew||e.Command==CommandExecTypes.Nothing)
				this.gridCodes.Columns.GetColumnInPosition(this.gridCodes.Columns.ThisKeyPosition("FinAccCode")).InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.LevelCount,true);
			if(e.Command==CommandExecTypes.Cancel)
				this.gridCodes.Columns.GetColumnInPosition(this.gridCodes.Columns.ThisKeyPosition("FinAccCode")).InputMask = "";
		}

		/// <summary>
		/// Initializing grid
		/// </summary>
		private void InitGrid()
		{
			// Clearing this flag means a fresh set of columns is treated as not yet holding data.
			IsDataLoad=false;//for load data for first Time
			UltraGridColumn col1 = new UltraGridColumn();
			col1.Caption = "رديف"	;
			// Widths are integer percentages of the grid width. With the designer width of 299 the
			// columns come out at 29, 59, 119 and 119 pixels.
			col1.Width = this.gridCodes.Width * 10 /100;
			col1.EditType = EditType.LineNumber;
			col1.OwnerDrawnMode = ColumnOwnerDrawnMode.LineNumber;
			col1.HeaderAlignment = TextAlignment.Center;
			col1.TextAlignment= TextAlignment.Center;
			this.gridCodes.Columns.Add(col1);

			UltraGridColumn col2 = new UltraGridColumn();
			col2.DataMember = FinAccIndependentCodesTableBase.FinInDepCode.ColumnName;
			col2.Caption = "کد سرفصل";
			col2.Width = this.gridCodes.Width * 20 /100;
			col2.HeaderAlignment = TextAlignment.Center;
			// The "FinAccCode" key is what the command handlers, the selection handler and
			// FindThisRow use to reach this column.
			col2.Key = "FinAccCode";
			this.gridCodes.Columns.Add(col2);

			UltraGridColumn col3 = new UltraGridColumn();
			col3.DataMember = FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName;
			col3.Key = FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName;
			col3.Caption = "نام فارسي";
			col3.Width = this.gridCodes.Width * 40 /100;
			col3.HeaderAlignment = TextAlignment.Center;
			this.gridCodes.Columns.Add(col3);

			UltraGridColumn col4 = new UltraGridColumn();
			col4.DataMember = FinAccIndependentCodesTableBase.FinInDepEnglishName.ColumnName;
			col4.Caption = "نام لاتين";
			col4.Width = this.gridCodes.Width * 40 /100;
			col4.HeaderAlignment = TextAlignment.Center;
			this.gridCodes.Columns.Add(col4);

			// The check-box column for the block flag is added only when HaveIsBlockColumn was set
			// before initialization.
			if(this.haveIsBlockColumn)
			{
				UltraGridColumn col5 = new UltraGridColumn();
				col5.DataMember = FinAccIndependentCodesTableBase.FinInDepIsBlock.ColumnName;
				col5.EditType = EditType.Check;
				col5.ColumnType = ColumnType.CheckBox;
				col5.Caption = "غيرفعال";
				col5.Width = this.gridCodes.Width * 20 /100;
				col5.HeaderAlignment = TextAlignment.Center;
				col5.TextAlignment= TextAlignment.Center;
				this.gridCodes.Columns.Add(col5);
			}

			// A hidden column keyed "ID" holds the record ID, which the selection handler and the
			// delete handler read.
			UltraGridColumn colID = new UltraGridColumn();
			colID.DataMember = FinAccIndependentCodesTableBase.FinAccIndependentID.ColumnName;
			colID.Caption = "ID";
			colID.Key = "ID";
			colID.Width = 0;
			colID.Visible = false ;
			colID.HeaderAlignment = TextAlignment.Center;
			this.gridCodes.Columns.Add(colID);

		}
		#endregion

		#region Load Data
		/// <summary>
		/// loading data into the grid, initializing first if needed
		/// </summary>
		public void LoadData()
		{
			if(!this.Initialized)
				this.Initialize(null);
			this.gridBindManager.LoadData();
			this.IsDataLoad=true;
		}

		#endregion
		
		/// <summary>
		/// fired when a new row is selected in grid
		/// fire event to get accounts (containing new row codes)
		/// </summary>
		private void gridCodes_SelectionChanged(object sender, EventArgs e)
		{
			this.LoadSelectedIndepCodeRows();
		}
		/// <summary>
		/// raises the change event for the selected code
		/// </summary>
		public void LoadSelectedIndepCodeRows()
		{
			// A nonzero EditMode means an edit or add-new is in progress, so no change event is
			// raised while a row is being edited.
			if((int)this.gridBindManager.EditMode!=0)//if in edit or addnew state
				return;
			FinAccEventArgs eA = new FinAccEventArgs();
			// When nothing is selected or the code cell is null, the event carries an empty code
			// and ID -1.
			if(this.gridCodes.SelectedItems.Count>0 && this.gridCodes.SelectedItems[0].GetRow().Cells["FinAccCode"].Value!=null)
			{
				eA.FinAccCode = this.gridCodes.SelectedItems[0].GetRow().Cells["FinAccCode"].Value.ToString().Trim();
				eA.FinAccIndepID = Convert.ToInt32(this.gridCodes.SelectedItems[0].GetRow().Cells["ID"].Value);
			}
			else
			{
				eA.FinAccCode = "";
				eA.FinAccIndepID = -1;
			}
			OnFinAccChange(eA);
		}

		
		private void btnEditor_AfterButtonClick(object sender, MGS.Infra.UI.Controls.ButtonClickEventArgs e)
		{
			if (e.Button.Name=="btnCancel")
				btnDelete.Visible=true;
			if (e.Button.Name =="btnOk")
			{
				// OK raises FinAccDataChanged, passing the navigator's button arguments as the
				// event arguments.
				this.OnFinAccDataChanged(e);
				btnDelete.Visible=true;
			}
			// Entering edit mode allows deletes in the grid and moves to the last row. It raises
			// FinAccChange with an empty code and -1 and hides the delete button until OK or
			// Cancel shows it again.
			if (e.Button.Name =="btnEdit")
			{
				gridCodes.AllowDelete = InheritableBoolean.True;
				if (gridCodes.RowCount>0)
					gridCodes.Row=gridCodes.RowCount-1;
				FinAccEventArgs eA = new FinAccEventArgs();
				eA.FinAccCode = "";
				eA.FinAccIndepID = -1;
				this.OnFinAccChange(eA);
				btnDelete.Visible=false;
			}
		}

		#region Properties

		public bool HaveIsBlockColumn
		{
			get
			{
				return this.haveIsBlockColumn;
			}
			set
			{
				this.haveIsBlockColumn = value;
			}
		}

		public FormGeneralShowType ViewMode
		{
			get
			{
				return this.viewMode;
			}
			set
			{
				this.viewMode = value;
			}
		}

		//for outer
		public int RowCount
		{
			get
			{
				return this.gridCodes.RowCount;
			}
		}

		public GridEXRow GetRow(int rowPos)
		{
			return this.gridCodes.GetRow(rowPos);
		}

		public void MoveNext()
		{
			this.gridCodes.MoveNext();
			this.gridCodes.Focus();
		}

		public GridEXSelectedItemCollection SelectedItems
		{
			get
			{
				return this.gridCodes.SelectedItems;
			}
		}
		#endregion

		private void gridCodes_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			// Only record rows raise the double-click event; the grid then advances to the next
			// row.
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				OnFinAccCodeDoubleClick(e);
				this.gridCodes.MoveNext();
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.gridCodes.SelectedItems.Count==0)
				return;
            BizFacadeLayer.FinAccCodesBFL finAccFl = new FinAccCodesBFL();
            // If any related account of this code has been used in a transaction, deletion is
            // refused and nothing is removed.
            if (finAccFl.IsFinAccDependUsedInTranaction(Convert.ToInt64(this.gridCodes.SelectedItems[0].GetRow().Cells["ID"].Value)))
            {
                MessageBox.ShowMessage("با یکی از سرفصلهای مرتبط سند صادر شده لذا امکان حذف بصورت کلی وجود ندارد.");
                this.gridCodes.Focus();
                return;
            }
				DialogResult res = MessageBox.ShowMessage("این حساب با تمامی سرفصلهای مرتبط به آن حذف می شود.آیا مطمئن هستید؟","اخطار",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
				// Deletion goes ahead only if the user confirms with Yes.
				if(res ==  DialogResult.Yes)
				{
					//finDepCode
					int rowIndex = this.gridCodes.Row;
					FinAccIndependentCodesBFL deFrameFl = new FinAccIndependentCodesBFL();
					Identity id = new Identity(FinAccIndependentCodesTableBase.FinAccIndependentID);
					id.Columns[0].Value = Convert.ToInt64(this.gridCodes.SelectedItems[0].GetRow().Cells["ID"].Value);
					// Dependent accounts are deleted through FinAccCodesBFL before the independent
					// record itself is deleted.
					finAccFl.DeleteAllFinAccDepend(id.Columns[0].Value);
					deFrameFl.Delete(id);
					// The row is removed from the grid's DataTable instead of reloading from the
					// service. Rows.Find relies on the table having a primary key on the ID.
					DataTable dtbl = this.gridCodes.GetDataSource();
					DataRow dr = dtbl.Rows.Find(id.Columns[0].Value);
					dtbl.Rows.Remove(dtbl.Rows.Find(id.Columns[0].Value));
					this.gridCodes.SetDataSource(dtbl);
					// The row position is restored within bounds. With 5 rows, deleting index 4
					// leaves RowCount 4, which is not greater than 4, so row 3 is selected.
					// Deleting index 2 keeps the position at 2.
					if(this.gridCodes.RowCount >0)
					{
						if(this.gridCodes.RowCount>rowIndex)
							this.gridCodes.Row = rowIndex;
						else
							this.gridCodes.Row = rowIndex -1;
					}
				}
				this.gridCodes.Focus();
		}
	}
}

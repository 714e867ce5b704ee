/*
 * Keeps a list of picked records in a grid whose rows live in a DataTable keyed on the id column.
 * Callers set IdDataMember, NameDataMember and optionally CodeDataMember, then call InitGrid
 * before AddRecord, GetIDs or either delete button, since all of them read the table InitGrid
 * attaches. AddRecord copies rows from another grid's selection, a row array or a raw value array,
 * skipping ids already listed; the buttons remove the current row or every row. Each change reads
 * the table back, edits it and sets it again, then most paths raise RowCountChanged with the
 * grid's new count.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
	/// <summary>
	/// Summary description for GeneralShowRecords.
	/// </summary>
	public class GeneralShowRecords : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Shows the DataTable built in InitGrid; every later change goes through GetDataSource and
		/// SetDataSource on this grid.
		/// </summary>
		private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdRecords;
		private System.Windows.Forms.Button btnDeleteAll;
		private System.Windows.Forms.Button btnDeleteSelected;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		//*********************************************	
		private string _IdDataMember;
		/// <summary>
		/// Names the grid key, the hidden grid column, the table's primary key column and the cell
		/// read from source rows, so it must be set before InitGrid.
		/// </summary>
		public string IdDataMember
		{
			get { return _IdDataMember; }
			set { _IdDataMember = value; }
		}
		//*********************************************	
		private string _CodeDataMember;
		/// <summary>
		/// Optional; null or empty leaves the code column out of both grid and table and makes
		/// AddRecord copy only id and name.
		/// </summary>
		public string CodeDataMember
		{
			get { return _CodeDataMember; }
			set { _CodeDataMember = value; }
		}
		//*********************************************	
		private string _NameDataMember;
		/// <summary>
		/// Names the displayed name column and the cell copied from source rows.
		/// </summary>
		public string NameDataMember
		{
			get { return _NameDataMember; }
			set { _NameDataMember = value; }
		}
		//*********************************************
		// Event to inform outside of this class that a new record was inserted in our grid.
		public delegate void OnRecordAdded(object sender,System.EventArgs e);
		public event OnRecordAdded RecordAdded;
		//*********************************************
		// Event to inform outside of this class that a record was deleted from our grid.
		public delegate void OnRecordDeleted(object sender,System.EventArgs e);
		public event OnRecordDeleted RecordDeleted;
		//*********************************************
		// Event to inform outside of this class that a row count has changed.
		public delegate void OnRowCountChanged(object sender, System.EventArgs e, int rowCount);
		/// <summary>
		/// The third argument is the grid's RowCount after the change.
		/// </summary>
		public event OnRowCountChanged RowCountChanged;
		//*********************************************		
		public MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid Grid 
		{ 
			get { return grdRecords; }
		}
		//*********************************************
		public GeneralShowRecords()
		{
			InitializeComponent();
		}
		//*********************************************
		private void GeneralShowRecords_Load(object sender, System.EventArgs e)
		{
		}
		//*********************************************
		// This method will call by DC whenever (s)he wants to use this 

		// UserControl.
		public void InitGrid()
		{
			// Clearing first lets InitGrid run again with other data members without stacking
			// columns; a new table also drops earlier rows.
			grdRecords.Columns.Clear();

			MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn cCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
			cCol.Caption = "ردیف";
			cCol.Key = "GridRows";
			// Widths are integer shares of the current grid width; at 297 this gives 59, 103 and
			// 133 for the row, code and name columns.
			cCol.Width = grdRecords.Width * 20 / 100;
			// Row-number column has no DataMember, so the table gets no column for it.
			cCol.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.RowCount;
			cCol.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CellsDraw;
			cCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			cCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			grdRecords.Columns.Add(cCol);


			cCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();		
			cCol.Caption = IdDataMember;
			cCol.Key = IdDataMember;
			cCol.DataMember = IdDataMember;
			// Kept hidden but present so btnDeleteSelected can read the current row's id cell.
			cCol.Visible = false;
			grdRecords.Columns.Add(cCol);

			if	(CodeDataMember != null && CodeDataMember != "")
			{
				cCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();		
				cCol.Caption = "کد";
				cCol.Key = CodeDataMember;
				cCol.DataMember = CodeDataMember;
				cCol.Width = grdRecords.Width * 35 / 100;
				cCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				cCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				grdRecords.Columns.Add(cCol);
			}

			cCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();		
			cCol.Caption = "نام";
			cCol.Key = NameDataMember;
			cCol.DataMember = NameDataMember;
			cCol.Width = grdRecords.Width * 45 / 100;
			cCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			cCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			grdRecords.Columns.Add(cCol);

			DataTable DtbRecords = new DataTable();

			// Table column order is id, name, code, which is the order AddRecord builds its value
			// arrays in; grid columns bind by DataMember, so their differing order does not
			// matter.
			DtbRecords.Columns.Add(IdDataMember);
			DtbRecords.Columns.Add(NameDataMember);
			if	(CodeDataMember != null && CodeDataMember != "")
				DtbRecords.Columns.Add(CodeDataMember);

			// The key lets Rows.Contains skip duplicates and Rows.Find locate the row to delete;
			// adding a duplicate id directly would raise a ConstraintException.
			DtbRecords.PrimaryKey = new DataColumn[]{ DtbRecords.Columns[IdDataMember] };
			grdRecords.SetDataSource(DtbRecords);
		}
		//*********************************************		
		public void AddRecord(Janus.Windows.GridEX.GridEXSelectedItemCollection gridRows)
		{
			DataTable DtbRecords = grdRecords.GetDataSource();

			foreach (Janus.Windows.GridEX.GridEXSelectedItem gridRow in gridRows )
			{
				Janus.Windows.GridEX.GridEXRow row = gridRow.GetRow();
				// Only real record rows are copied; group or other row types are passed over.
				if	(row.RowType != Janus.Windows.GridEX.RowType.Record)
					continue;

				// An id already listed is skipped, so picking the same record twice adds it once;
				// the source grid needs cells named by the same data members.
				if	(!DtbRecords.Rows.Contains(row.Cells[IdDataMember].Value))
				{
					if	(CodeDataMember == null || CodeDataMember == "")
					{
						DtbRecords.Rows.Add( new object[]{ row.Cells[IdDataMember].Value,
														   row.Cells[NameDataMember].Value } );
					}
					else
					{
						DtbRecords.Rows.Add( new object[]{ row.Cells[IdDataMember].Value,
														   row.Cells[NameDataMember].Value,
														   row.Cells[CodeDataMember].Value } );
					}
				}
			}
			// Setting the source again makes the grid show the added rows before the count is
			// reported.
			grdRecords.SetDataSource(DtbRecords);

			if	(RowCountChanged != null)
				RowCountChanged(grdRecords,EventArgs.Empty, grdRecords.RowCount);
		}
		//*********************************************		
		public void AddRecord(Janus.Windows.GridEX.GridEXRow[] gridRows)
		{
			// Same steps as the selected-items overload, but over plain row objects.
			DataTable DtbRecords = grdRecords.GetDataSource();

			foreach (Janus.Windows.GridEX.GridEXRow row in gridRows )
			{
				if	(row.RowType != Janus.Windows.GridEX.RowType.Record)
					continue;

				if	(!DtbRecords.Rows.Contains(row.Cells[IdDataMember].Value))
				{
					if	(CodeDataMember == null || CodeDataMember == "")
					{
						DtbRecords.Rows.Add( new object[]{ row.Cells[IdDataMember].Value,
															row.Cells[NameDataMember].Value } );
					}
					else
					{
						DtbRecords.Rows.Add( new object[]{ row.Cells[IdDataMember].Value,
															row.Cells[NameDataMember].Value,
															row.Cells[CodeDataMember].Value } );
					}
				}
			}
			grdRecords.SetDataSource(DtbRecords);

			if	(RowCountChanged != null)
				RowCountChanged(grdRecords,EventArgs.Empty, grdRecords.RowCount);
		}
		//*********************************************		
		public void AddRecord(object [] newRow)
		{
			// Values must follow the table column order: id first, then name, then code when
			// present. Unlike the other overloads, no RowCountChanged is raised here.
			DataTable DtbRecords = grdRecords.GetDataSource();
			// Just "Add" works fine because grdRecords unique column's Data Type is VarChar.
			if	(!DtbRecords.Rows.Contains(newRow[0]))
			{
				DtbRecords.Rows.Add(newRow);
			}
			grdRecords.SetDataSource(DtbRecords);
		}
		//*********************************************		
		public ArrayList GetIDs()
		{
			// Ids come back in table row order; an empty table gives an empty list.
			ArrayList Ids = new ArrayList();

			foreach (DataRow dataRow in grdRecords.GetDataSource().Rows)
			{
				Ids.Add(dataRow[IdDataMember]);
			}

			return Ids;
		}
		//*********************************************		
		private void btnDeleteSelected_Click(object sender, System.EventArgs e)
		{
			DataTable DtbRecords = grdRecords.GetDataSource();

			// Row >= 0 means a current row exists; with none, the table is left as is but the
			// count event still fires.
			if	(grdRecords.Row >= 0 &&	grdRecords.GetRow().RowType == Janus.Windows.GridEX.RowType.Record)
			{
				// Finds the table row by its primary key taken from the hidden id cell.
				DtbRecords.Rows.Remove(DtbRecords.Rows.Find(grdRecords.GetRow().Cells[IdDataMember].Value));
			}
			grdRecords.SetDataSource(DtbRecords);

			if	(RowCountChanged != null)
				RowCountChanged(sender, e, grdRecords.RowCount);
		}
		//*********************************************		
		private void btnDeleteAll_Click(object sender, System.EventArgs e)
		{
			DataTable DtbRecords = grdRecords.GetDataSource();

			// Clearing keeps the columns and primary key, so AddRecord still works without another
			// InitGrid.
			DtbRecords.Rows.Clear();

			grdRecords.SetDataSource(DtbRecords);

			if	(RowCountChanged != null)
				RowCountChanged(sender, e ,grdRecords.RowCount);
		}
		//*********************************************		
		private void grdRecords_RecordAdded(object sender, System.EventArgs e)
		{
			// Relays the grid's own event, passing the grid as sender.
			if	(RecordAdded != null)
				RecordAdded(sender,e);

			if	(RowCountChanged != null)
				RowCountChanged(sender, e ,grdRecords.RowCount);
		}
		//*********************************************		
		private void grdRecords_RecordsDeleted(object sender, System.EventArgs e)
		{
			if	(RecordDeleted != null)
				RecordDeleted(sender,e);

			if	(RowCountChanged != null)
				RowCountChanged(sender, e ,grdRecords.RowCount);
		}
		//*********************************************		

		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated
		#region Component Initialization Code

		/// <summary>
		/// Builds the read-only, right-to-left grid and two buttons, and wires the grid's add and
		/// delete events and the buttons' clicks to the handlers above.
		/// </summary>
		private void InitializeComponent() 
		{
			Janus.Windows.GridEX.GridEXLayout grdRecords_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.grdRecords = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
			this.btnDeleteAll = new System.Windows.Forms.Button();
			this.btnDeleteSelected = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.grdRecords)).BeginInit();
			this.SuspendLayout();
			// 
			// grdRecords
			// 
			grdRecords.AddPermissionName = "";
			this.grdRecords.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.grdRecords.AlternatingColors = true;
			this.grdRecords.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
			this.grdRecords.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
			this.grdRecords.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.grdRecords.AlternatingRowFormatStyle.BlendGradient = 0F;
			this.grdRecords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.grdRecords.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
			grdRecords.DeletePermissionName = "";
			grdRecords_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight>" +
				"</RootTable></GridEXLayoutData>";
			this.grdRecords.DesignTimeLayout = grdRecords_DesignTimeLayout;
			grdRecords.EditLock = true;
			this.grdRecords.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextControl;
			this.grdRecords.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
			this.grdRecords.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.FlatBorder3D;
			this.grdRecords.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
			this.grdRecords.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Transparent;
			this.grdRecords.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
			this.grdRecords.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.grdRecords.FilterRowFormatStyle.BlendGradient = 0F;
			this.grdRecords.FrozenColumns = 1;
			this.grdRecords.GroupByBoxVisible = false;
			this.grdRecords.Location = new System.Drawing.Point(3, 3);
			this.grdRecords.Name = "grdRecords";
			this.grdRecords.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.TopRow;
			this.grdRecords.Relation = null;
			this.grdRecords.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
			this.grdRecords.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
			this.grdRecords.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			grdRecords.SelfSecuritySupport = false;
			this.grdRecords.Size = new System.Drawing.Size(297, 356);
			this.grdRecords.TabIndex = 133;
			grdRecords.UpdatePermissionName = "";
			this.grdRecords.RecordAdded += new System.EventHandler(this.grdRecords_RecordAdded);
			this.grdRecords.RecordsDeleted += new System.EventHandler(this.grdRecords_RecordsDeleted);
			this.grdRecords.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.grdRecords.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.grdRecords.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.grdRecords.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.grdRecords.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.grdRecords.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.grdRecords.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.grdRecords.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.grdRecords.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.grdRecords.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// btnDeleteAll
			// 
			this.btnDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDeleteAll.ImageIndex = 9;
			this.btnDeleteAll.Location = new System.Drawing.Point(3, 365);
			this.btnDeleteAll.Name = "btnDeleteAll";
			this.btnDeleteAll.Size = new System.Drawing.Size(104, 24);
			this.btnDeleteAll.TabIndex = 132;
			this.btnDeleteAll.Text = "حذف تمام رکوردها";
			this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
			// 
			// btnDeleteSelected
			// 
			this.btnDeleteSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDeleteSelected.ImageIndex = 9;
			this.btnDeleteSelected.Location = new System.Drawing.Point(113, 365);
			this.btnDeleteSelected.Name = "btnDeleteSelected";
			this.btnDeleteSelected.Size = new System.Drawing.Size(104, 24);
			this.btnDeleteSelected.TabIndex = 131;
			this.btnDeleteSelected.Text = "حذف رکورد انتخابی";
			this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
			// 
			// GeneralShowRecords
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdRecords);
			this.Controls.Add(this.btnDeleteAll);
			this.Controls.Add(this.btnDeleteSelected);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((System.Byte)(178)));
			this.Name = "GeneralShowRecords";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Size = new System.Drawing.Size(300, 392);
			this.Load += new System.EventHandler(this.GeneralShowRecords_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdRecords)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}

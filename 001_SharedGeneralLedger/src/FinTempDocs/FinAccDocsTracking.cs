/*
 * Shows the temporary financial documents tied to one accounting document, grouped by financial
 * entity, as a header grid and a details grid. On Load the host can configure both grids through
 * the two events, then FillVariables runs one joined query for SelectedAccDocID. That query
 * caches, per entity, the header SQL, the details SQL and the ID column name in three hashtables,
 * fills the combo, and builds a comma list of temp document IDs. Picking an entity runs its header
 * SQL, with the ID list put in place of @ParamFinTempDocIDs, into grdHeader. Selecting a header
 * row runs the details SQL, with that row's ID put in place of @ParamID, into grdDetails.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Controls.Ultra.Grid;
using System.Drawing;
using System.Windows.Forms;
using MGS.Data;
using SqlConnection = Npgsql.NpgsqlConnection;
using SqlDataAdapter = Npgsql.NpgsqlDataAdapter;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
	public class FinAccDocsTracking : UserControl
	{
		private MGS.Infra.UI.Controls.GroupBox groupBox1;
		private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdHeader;
		private System.Windows.Forms.Button btnExit;
		private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdDetails;
		private MGS.Infra.UI.Controls.ComboBox cmbFinEntities;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Formatted straight into the WHERE clause of the FillVariables query, and read only
		/// during Load, so it must be set before the control loads.
		/// </summary>
		private decimal _SelectedAccDocID=0;
		public decimal SelectedAccDocID
		{
			get {return _SelectedAccDocID;}
			set {_SelectedAccDocID=value;}
		}

		private string _ConnString=string.Empty;
		public string ConnString
		{
			get {return _ConnString;}
			set {_ConnString = value;}
		}

		public delegate void OnInitHeaderGrid(UltraGrid grdHeader);
		public event OnInitHeaderGrid InitHeaderGrid;

		public delegate void OnInitDetailsGrid(UltraGrid grdDetails);
		public event OnInitDetailsGrid InitDetailsGrid;

		/// <summary>
		/// The three hashtables are keyed by the decimal FinEntityID and are rebuilt on every
		/// FillVariables call.
		/// </summary>
		private Hashtable _HashSelectHeader = new Hashtable();
		private Hashtable _HashSelectDetails = new Hashtable();
		private Hashtable _HashDocIDFields = new Hashtable();
		

		/// <summary>
		/// Comma-separated temp document IDs, for example "11, 12"; while it is empty the header
		/// query is skipped.
		/// </summary>
		private string _StrFinTempDocIDs = string.Empty;

		public FinAccDocsTracking()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Blocks cmbFinEntities_SelectedIndexChanged while AddComboItem rebinds the combo, because
		/// resetting DataSource can raise that event part-way through filling.
		/// </summary>
		private bool isFillingVariables=false;
		private void FillVariables()
		{
			isFillingVariables = true;
            string stSQL = string.Format("SELECT * FROM {0} " +
				" INNER JOIN {1} ON {0}.{2}={1}.{3} LEFT JOIN FinEntityInfoItems ON FinEntityInfoItems.FinEntityID={1}.{3} " +
				" WHERE {0}.{4}={5}",
				QUARERIO.CLRCommon.FinEntityInfo.Common.TableNames.FinTempDocs,
				QUARERIO.CLRCommon.FinEntityInfo.Common.TableNames.FinEntityInfo,
				
				QUARERIO.CLRCommon.FinEntityInfo.Common.FinTempDocsColumns.FinEntityID,
				QUARERIO.CLRCommon.FinEntityInfo.Common.FinEntityInfoColumns.FinEntityID,
				
				QUARERIO.CLRCommon.FinEntityInfo.Common.FinTempDocsColumns.FinTransactionsTempHID,
                SelectedAccDocID);

			_HashSelectDetails = new Hashtable();
			_HashSelectHeader = new Hashtable();
			_HashDocIDFields = new Hashtable();
			_StrFinTempDocIDs = string.Empty;

			SqlConnection cn = new SqlConnection(ConnString);
			SqlDataAdapter da = new SqlDataAdapter(stSQL , cn);

			DataTable dt = new DataTable();
			da.Fill(dt);

			for (int i=0;i<dt.Rows.Count;i++)
			{
				decimal FinEntityID = GeneralModules.ConvertObjectToDecimal(dt.Rows[i][QUARERIO.CLRCommon.FinEntityInfo.Common.FinTempDocsColumns.FinEntityID.ToString()]);
				decimal FinTempDocID = GeneralModules.ConvertObjectToDecimal(dt.Rows[i][QUARERIO.CLRCommon.FinEntityInfo.Common.FinTempDocsColumns.FinTempDocID.ToString()]);
				
				string FinEntityName = GeneralModules.ConvertObjectToString(dt.Rows[i][QUARERIO.CLRCommon.FinEntityInfo.Common.FinEntityInfoColumns.FinEntityName.ToString()]);
				string FinEntityIDField = GeneralModules.ConvertObjectToString(dt.Rows[i][QUARERIO.CLRCommon.FinEntityInfo.Common.FinEntityInfoColumns.FinEntityIDField.ToString()]);

				string FinEntitySelectBaseTableHeader = GeneralModules.ConvertObjectToString(dt.Rows[i][QUARERIO.CLRCommon.FinEntityInfo.Common.FinEntityInfoColumns.FinEntitySelectBaseTableHeader.ToString()]);
				
				// Only the first row for each entity stores its metadata; later rows for the same
				// entity just add their document ID. The null checks also keep Hashtable.Add from
				// throwing on a duplicate key.
				if (_HashSelectHeader[FinEntityID]==null)
					_HashSelectHeader.Add(FinEntityID , FinEntitySelectBaseTableHeader);

				if (_HashDocIDFields[FinEntityID]==null)
					_HashDocIDFields.Add(FinEntityID , FinEntityIDField);

				if (_HashSelectDetails[FinEntityID]==null)
					_HashSelectDetails.Add(FinEntityID , GeneralModules.ConvertObjectToString(dt.Rows[i]["FinEntityItemSelectBaseTableDetails"]));
				
				AddComboItem(FinEntityID, FinEntityName);

				// With two rows whose IDs are 11 and 12, this builds "11, 12, ". Trim then gives
				// "11, 12," and the Substring below gives "11, 12".
				_StrFinTempDocIDs += string.Format("{0}, ", FinTempDocID);
			}

			_StrFinTempDocIDs = _StrFinTempDocIDs.Trim();
			if (_StrFinTempDocIDs.EndsWith(","))
				_StrFinTempDocIDs = _StrFinTempDocIDs.Substring(0,_StrFinTempDocIDs.Length-1);

			isFillingVariables = false;

        }

		/// <summary>
		/// Reuses the combo's existing DataTable, or creates a two-column one the first time. It
		/// adds the row only if no existing row has the same id, then rebinds the combo so the new
		/// row appears.
		/// </summary>
		private void AddComboItem(decimal id, string text)
		{
			bool IsAdded = false;

			DataTable dt = cmbFinEntities.DataSource as DataTable;
			if (dt==null)
			{
				dt = new DataTable();
				dt.Columns.Add(QUARERIO.CLRCommon.FinEntityInfo.Common.FinTempDocsColumns.FinEntityID.ToString());
				dt.Columns.Add(QUARERIO.CLRCommon.FinEntityInfo.Common.FinEntityInfoColumns.FinEntityName.ToString());
			}

			for (int i=0;i<dt.Rows.Count;i++)
			{
				if (GeneralModules.ConvertObjectToDecimal(dt.Rows[i][QUARERIO.CLRCommon.FinEntityInfo.Common.FinTempDocsColumns.FinEntityID.ToString()]) == id)
				{
					IsAdded = true;
					break;
				}
			}

			if (!IsAdded)
			{
				dt.Rows.Add(new object[] { id, text });
			}

			cmbFinEntities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// The combo is unbound before ValueMember and DisplayMember are set, and then bound
			// again to the same table.
			cmbFinEntities.DataSource = null;
			cmbFinEntities.ValueMember = QUARERIO.CLRCommon.FinEntityInfo.Common.FinTempDocsColumns.FinEntityID.ToString();
			cmbFinEntities.DisplayMember = QUARERIO.CLRCommon.FinEntityInfo.Common.FinEntityInfoColumns.FinEntityName.ToString();
			cmbFinEntities.DataSource = dt;
		}



		private void FinAccDocsTracking_Load(object sender, System.EventArgs e)
		{
			if (!this.DesignMode)
			{
				if (InitHeaderGrid != null)
					InitHeaderGrid(grdHeader);

				if (InitDetailsGrid != null)
					InitDetailsGrid(grdDetails);
				
				FillVariables();

				// Called directly after isFillingVariables is cleared, so the header grid loads
				// for whichever entity the combo shows after its last rebind.
				cmbFinEntities_SelectedIndexChanged(cmbFinEntities, EventArgs.Empty);
			}
		}

		private void grdHeader_SelectionChanged(object sender, System.EventArgs e)
		{
			decimal FinEntityID = GeneralModules.ConvertObjectToDecimal(cmbFinEntities.SelectedValue);
			// Returns quietly when the selected entity has no cached ID column name.
			if (_HashDocIDFields[FinEntityID] == null)
				return;
			// The ID column must exist in the header grid. Otherwise a message naming the missing
			// column is shown and the details grid is left as it was.
			if (grdHeader.Columns.ThisKeyPosition(_HashDocIDFields[FinEntityID].ToString()) >= 0)
			{

				decimal ParamID = GeneralModules.ConvertObjectToDecimal(grdHeader.GetRow().Cells[_HashDocIDFields[FinEntityID].ToString()].Value);

				// A missing or non-positive ID leaves the previous details in place.
				if (ParamID > 0)
				{
					string stSQL = _HashSelectDetails[FinEntityID].ToString();
					stSQL = stSQL.Replace("@ParamID" , ParamID.ToString());

					SqlConnection cn = new SqlConnection(ConnString);
					SqlDataAdapter da = new SqlDataAdapter(stSQL, cn);

					DataTable dt = new DataTable();
					da.Fill(dt);

					grdDetails.SetDataSource(dt);
				}
			}
			else
				MGS.Infra.UI.Messages.MessageBox.ShowMessage("ستون " + _HashDocIDFields[FinEntityID].ToString() + " به جدول جزییات اضافه نشده است");
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Closes whichever form hosts this control.
			this.FindForm().Close();
		}

		private void cmbFinEntities_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skipped while there are no temp documents or while FillVariables is still rebinding
			// the combo.
			if (!string.IsNullOrEmpty(_StrFinTempDocIDs.Trim()) && !isFillingVariables)
			{
				decimal FinEntityID = GeneralModules.ConvertObjectToDecimal(cmbFinEntities.SelectedValue);

				// A zero value, meaning no entity is chosen, loads nothing and leaves the header
				// grid unchanged.
				if (FinEntityID > 0)
				{
					string stSQL = _HashSelectHeader[FinEntityID].ToString();
					stSQL = stSQL.Replace("@ParamFinTempDocIDs", _StrFinTempDocIDs);

					SqlConnection cn = new SqlConnection(ConnString);
					SqlDataAdapter da = new SqlDataAdapter(stSQL, cn);

					DataTable dt = new DataTable();
					da.Fill(dt);

					grdHeader.SetDataSource(dt);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinAccDocsTracking));
            Janus.Windows.GridEX.GridEXLayout grdDetails_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdHeader_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
            this.cmbFinEntities = new MGS.Infra.UI.Controls.ComboBox();
            this.grdDetails = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.grdHeader = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox1.Controls.Add(this.cmbFinEntities);
            this.groupBox1.Controls.Add(this.grdDetails);
            this.groupBox1.Controls.Add(this.grdHeader);
            this.groupBox1.DataMember = "";
            this.groupBox1.DefaultValue = "";
            this.groupBox1.FarsiName = "";
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Resetable = false;
            this.groupBox1.Size = new System.Drawing.Size(631, 439);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cmbFinEntities
            // 
            this.cmbFinEntities.Criteria = null;
            this.cmbFinEntities.DataMember = "";
            this.cmbFinEntities.DefaultValue = ((object)(resources.GetObject("cmbFinEntities.DefaultValue")));
            this.cmbFinEntities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinEntities.FarsiName = "";
            this.cmbFinEntities.FormattingEnabled = true;
            this.cmbFinEntities.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbFinEntities.Location = new System.Drawing.Point(402, 20);
            this.cmbFinEntities.Name = "cmbFinEntities";
            this.cmbFinEntities.NullDisplayText = "--- Select From List ---";
            this.cmbFinEntities.Required = false;
            this.cmbFinEntities.Resetable = false;
            this.cmbFinEntities.Service = null;
            this.cmbFinEntities.ShowNull = true;
            this.cmbFinEntities.Size = new System.Drawing.Size(222, 21);
            this.cmbFinEntities.TabIndex = 15;
            this.cmbFinEntities.SelectedIndexChanged += new System.EventHandler(this.cmbFinEntities_SelectedIndexChanged);
            // 
            // grdDetails
            // 
            this.grdDetails.AddPermissionName = "";
            this.grdDetails.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdDetails.AlternatingColors = true;
            this.grdDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetails.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا" +
                " جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></Localizabl" +
                "eData>";
            this.grdDetails.DeletePermissionName = "";
            grdDetails_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></" +
                "RootTable></GridEXLayoutData>";
            this.grdDetails.DesignTimeLayout = grdDetails_DesignTimeLayout;
            this.grdDetails.EditLock = true;
            this.grdDetails.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.ControlEnter;
            this.grdDetails.GroupByBoxVisible = false;
            this.grdDetails.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.grdDetails.Location = new System.Drawing.Point(6, 265);
            this.grdDetails.Name = "grdDetails";
            this.grdDetails.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdDetails.Relation = null;
            this.grdDetails.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grdDetails.SelfSecuritySupport = false;
            this.grdDetails.Size = new System.Drawing.Size(618, 168);
            this.grdDetails.TabIndex = 14;
            this.grdDetails.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdDetails.UpdatePermissionName = "";
            // 
            // grdHeader
            // 
            this.grdHeader.AddPermissionName = "";
            this.grdHeader.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdHeader.AlternatingColors = true;
            this.grdHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdHeader.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا" +
                " جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></Localizabl" +
                "eData>";
            this.grdHeader.DeletePermissionName = "";
            grdHeader_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></" +
                "RootTable></GridEXLayoutData>";
            this.grdHeader.DesignTimeLayout = grdHeader_DesignTimeLayout;
            this.grdHeader.EditLock = true;
            this.grdHeader.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.ControlEnter;
            this.grdHeader.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.grdHeader.Location = new System.Drawing.Point(7, 49);
            this.grdHeader.Name = "grdHeader";
            this.grdHeader.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdHeader.Relation = null;
            this.grdHeader.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grdHeader.SelfSecuritySupport = false;
            this.grdHeader.Size = new System.Drawing.Size(618, 210);
            this.grdHeader.TabIndex = 13;
            this.grdHeader.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdHeader.UpdatePermissionName = "";
            this.grdHeader.SelectionChanged += new System.EventHandler(this.grdHeader_SelectionChanged);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex = 6;
            this.btnExit.Location = new System.Drawing.Point(9, 447);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(66, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FinAccDocsTracking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinAccDocsTracking";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(636, 480);
            this.Load += new System.EventHandler(this.FinAccDocsTracking_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHeader)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}

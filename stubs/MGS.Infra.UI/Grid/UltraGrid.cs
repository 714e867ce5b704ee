// Stand-in for MGS.Infra.UI.Controls.Ultra.Grid (MGS framework): UltraGrid, the Janus GridEX with MGS columns
// (edit types, lookups from a facade, required values, solar dates, row numbers), a data source of a DataTable,
// a master-detail Relation, an edit lock and permission names.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MGS.Infra.Common.Utils;
using MGS.Infra.Tiers;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.UI.Utils;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;

namespace MGS.Infra.UI.Controls.Ultra.Grid
{
    // How a column is edited. The callers name each kind in several ways; the aliases map them onto the kinds.
    public enum EditType
    {
        TextBox, NoEdit, RowNo, Date, DateNoEdit, CheckBox, Combo, CustomEdit, Numeric, Hidden,
        Text = TextBox, FreeForm = TextBox, RichTextBox = TextBox, MaskEdit = TextBox, MaskTextBox = TextBox,
        NotEditable = NoEdit, Label = NoEdit, LabelView = NoEdit, LabelWithoutBorder = NoEdit, Static = NoEdit,
        RowSeq = RowNo, LineNumber = RowNo, RowCount = RowNo, ROWNUMBER = RowNo, AutoNumber = RowNo, Sequence = RowNo,
        SerialNumber = RowNo, Ordinal = RowNo, GridRowNumerationOnly = RowNo,
        ShamsiDate = Date, PersianDate = Date, PersianCalendar = Date, PersianDateMasked = Date, DateEdit = Date,
        Calendar = Date, DateTime = Date, DateTime_ = Date,
        ReadOnlyDateEdit = DateNoEdit,
        Check = CheckBox,
        ComboBox = Combo, ComboList = Combo, ColumnCombo = Combo, DropDown = Combo, DropDownList = Combo, RowList = Combo,
        EntityUltraCombo = Combo, Lookup = Combo, AutoComplete = Combo, AutoCompleteSearch = Combo,
        Custom = CustomEdit,
        Number = Numeric, NumericEdit = Numeric, Integer = Numeric, IntegerEdit = Numeric, Long = Numeric,
        DecimalInteger = Numeric, DecimalPositive = Numeric, CurrencyDecimal = Numeric, NumericUpDown = Numeric,
        TextBoxWithUpDown = Numeric
    }

    public enum ColumnType
    {
        TextBox,
        CheckBox,
        ComboBox
    }

    // How a lookup column lists its rows; the grid shows the text of the chosen row in every kind.
    public enum LookupViewTypes
    {
        Combo, Columns, Column, DropDown, Master
    }

    public class UltraGridColumn : GridEXColumn
    {
        private EditType editType;
        private IBusinessFacadeLayerBase service;
        private bool lookupLoaded;
        private System.Windows.Forms.TextBox customEditor;

        public UltraGridColumn()
        {
            LookupColumns = new List<ColumnDescriptor>();
        }

        public bool Required { get; set; }
        // Codes read left to right (kept for the layout; the cells follow the grid's reading order).
        public bool LeftReadingOrder { get; set; }
        public ColumnType ColumnType { get; set; }
        public string InputMask { get; set; }
        public KeyboardLanguages Language { get; set; }
        public LookupViewTypes LookupViewType { get; set; }
        public string LookupTextDataMember { get; set; }
        public string LookupCodeDataMember { get; set; }
        public string LookupValueDataMember { get; set; }
        public List<ColumnDescriptor> LookupColumns { get; private set; }

        public EditType EditType
        {
            get { return editType; }
            set
            {
                editType = value;
                if (value == EditType.Hidden)
                    Visible = false;
                Changed(true);
            }
        }

        // The facade whose rows the column looks its values up in (value: LookupValueDataMember, text: LookupTextDataMember).
        public IBusinessFacadeLayerBase Service
        {
            get { return service; }
            set
            {
                service = value;
                lookupLoaded = false;
                if (Grid != null)
                    LoadLookup();
            }
        }

        // The editor of a custom-edit cell when no InitCustomEdit handler supplies one.
        public System.Windows.Forms.TextBox CustomEditControl
        {
            get { return customEditor ?? (customEditor = new System.Windows.Forms.TextBox()); }
        }

        internal UltraGrid Grid { get; set; }

        internal bool IsRowNumber
        {
            get
            {
                return editType == EditType.RowNo || OwnerDrawnMode == ColumnOwnerDrawnMode.RowNumber || OwnerDrawnMode == ColumnOwnerDrawnMode.RowCount;
            }
        }

        internal bool IsDate
        {
            get { return editType == EditType.Date || editType == EditType.DateNoEdit; }
        }

        protected internal override bool ReadOnlyCell
        {
            get { return editType == EditType.NoEdit || editType == EditType.RowNo || editType == EditType.DateNoEdit; }
        }

        // A lookup without a facade or list to look in (an account code typed through its mask) is edited by the caller's
        // custom editor (InitCustomEdit), or a plain text box.
        protected internal override bool CustomEditCell
        {
            get
            {
                // A yes/no column is shown as a check box, and edited as one.
                DataTable data = Grid == null ? null : Grid.GetDataSource();
                if (data != null && data.Columns.Contains(DataMember) && data.Columns[DataMember].DataType == typeof(bool))
                    return false;
                return editType == EditType.CustomEdit || editType == EditType.Combo && service == null && ValueList.Count == 0
                    && (DropDown == null || DropDown.DataSource == null);
            }
        }

        protected internal override bool CheckBoxCell
        {
            get { return editType == EditType.CheckBox || ColumnType == ColumnType.CheckBox; }
        }

        internal void LoadLookup()
        {
            if (lookupLoaded || service == null || string.IsNullOrEmpty(LookupValueDataMember))
                return;
            lookupLoaded = true;
            string textMember = string.IsNullOrEmpty(LookupTextDataMember) ? LookupCodeDataMember : LookupTextDataMember;
            DataTable rows = service.GetByCriteria(service.Criteria, service.OrderBy).ADODataTable;
            Grid.BeginInit();
            try
            {
                foreach (DataRow row in rows.Rows)
                    ValueList.Add(new GridEXValueListItem(row[LookupValueDataMember],
                        Convert.ToString(string.IsNullOrEmpty(textMember) ? row[LookupValueDataMember] : row[textMember])));
            }
            finally
            {
                Grid.EndInit();
            }
        }
    }

    public class UltraGridColumnCollection
    {
        private readonly UltraGrid grid;

        internal UltraGridColumnCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.Table.Columns.Count; }
        }

        public UltraGridColumn Add(UltraGridColumn column)
        {
            column.Grid = grid;
            grid.Table.Columns.Add(column);
            column.LoadLookup();
            return column;
        }

        // The position of the column with this key (or data member), or -1.
        public int ThisKeyPosition(string key)
        {
            GridEXColumn column = grid.Table.Columns[key];
            return column == null ? -1 : column.Index;
        }

        public UltraGridColumn GetColumnInPosition(int position)
        {
            return grid.Table.Columns[position] as UltraGridColumn;
        }

        public void RemoveAt(int position)
        {
            grid.Table.Columns.RemoveAt(position);
        }

        public void Clear()
        {
            grid.Table.Columns.Clear();
        }
    }

    public class UltraGrid : GridEX, IGrid
    {
        private readonly DataGridView view;
        // The cells of columns with an input mask whose text the user typed in the grid's own box (row, column).
        private readonly HashSet<Tuple<DataRow, UltraGridColumn>> typed = new HashSet<Tuple<DataRow, UltraGridColumn>>();
        private bool? locked;
        private bool selfSecurity;
        private string addPermission, updatePermission, deletePermission;
        private InheritableBoolean allowEdit = InheritableBoolean.True;
        private InheritableBoolean allowAddNew = InheritableBoolean.Default;
        private InheritableBoolean allowDelete = InheritableBoolean.Default;

        public UltraGrid()
        {
            Columns = new UltraGridColumnCollection(this);
            view = base.Controls.OfType<DataGridView>().First();
            view.CellFormatting += ViewCellFormatting;
            view.CellParsing += ViewCellParsing;
            view.CellBeginEdit += (sender, e) =>
            {
                UltraGridColumn column = Column(e.ColumnIndex);
                if (column != null)
                    ControlSupport.SwitchKeyboard(column.Language);
            };
        }

        public UltraGridColumnCollection Columns { get; private set; }

        // The master-detail link whose child rows a DataBindManager shows here.
        public FacadeRelation Relation { get; set; }

        public new InheritableBoolean AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; ApplyLock(); }
        }

        public new InheritableBoolean AllowAddNew
        {
            get { return allowAddNew; }
            set { allowAddNew = value; ApplyLock(); }
        }

        public new InheritableBoolean AllowDelete
        {
            get { return allowDelete; }
            set { allowDelete = value; ApplyLock(); }
        }

        // True: nothing can be edited. False: cells can be edited, and rows added and deleted unless AllowAddNew or
        // AllowDelete says False or the user lacks the permission. Not set: the Allow… settings hold.
        public bool EditLock
        {
            get { return locked == true; }
            set { locked = value; ApplyLock(); }
        }

        public bool SelfSecuritySupport
        {
            get { return selfSecurity; }
            set { selfSecurity = value; ApplyLock(); }
        }

        public string AddPermissionName
        {
            get { return addPermission; }
            set { addPermission = value; ApplyLock(); }
        }

        public string UpdatePermissionName
        {
            get { return updatePermission; }
            set { updatePermission = value; ApplyLock(); }
        }

        public string DeletePermissionName
        {
            get { return deletePermission; }
            set { deletePermission = value; ApplyLock(); }
        }

        private void ApplyLock()
        {
            if (locked == true)
            {
                base.AllowEdit = base.AllowAddNew = base.AllowDelete = InheritableBoolean.False;
            }
            else if (locked == false)
            {
                base.AllowEdit = Flag(ControlSupport.Permitted(true, selfSecurity, updatePermission));
                base.AllowAddNew = Flag(allowAddNew != InheritableBoolean.False && ControlSupport.Permitted(true, selfSecurity, addPermission));
                base.AllowDelete = Flag(allowDelete != InheritableBoolean.False && ControlSupport.Permitted(true, selfSecurity, deletePermission));
            }
            else
            {
                base.AllowEdit = allowEdit;
                base.AllowAddNew = Flag(allowAddNew == InheritableBoolean.True);
                base.AllowDelete = Flag(allowDelete == InheritableBoolean.True);
            }
        }

        private static InheritableBoolean Flag(bool on)
        {
            return on ? InheritableBoolean.True : InheritableBoolean.False;
        }

        public void SetDataSource(DataTable table)
        {
            SetDataBinding(table, "");
        }

        public DataTable GetDataSource()
        {
            DataView bound = DataSource as DataView;
            return bound != null ? bound.Table : DataSource as DataTable;
        }

        // Moves to the first row whose column holds the value; false when there is none.
        public bool FindThisRow(string columnKey, object value)
        {
            for (int i = 0; i < RowCount; i++)
            {
                if (ControlSupport.SameValue(GetRow(i).Cells[columnKey].Value, value))
                {
                    MoveTo(i);
                    return true;
                }
            }
            return false;
        }

        // A record the bind manager adds (the current row) is announced as one the user adds in the grid.
        internal void AddingNewRecord()
        {
            OnAddingRecord(new System.ComponentModel.CancelEventArgs());
        }

        // Checks that the required columns of the added and changed rows hold a value, and that typed texts fill their
        // column's input mask; shows the first that does not.
        internal bool CheckRequired()
        {
            for (int i = 0; i < RowCount; i++)
            {
                GridEXRow row = GetRow(i);
                DataRowView data = row.DataRow as DataRowView;
                if (data == null || data.Row.RowState != DataRowState.Added && data.Row.RowState != DataRowState.Modified)
                    continue;
                foreach (GridEXColumn c in Table.Columns)
                {
                    UltraGridColumn column = c as UltraGridColumn;
                    if (column == null || string.IsNullOrEmpty(column.DataMember) || !data.Row.Table.Columns.Contains(column.DataMember))
                        continue;
                    object value = data.Row[column.DataMember];
                    bool missing = column.Required && ControlSupport.IsEmpty(value);
                    if (!missing && (!typed.Contains(Tuple.Create(data.Row, column)) || FillsMask(column.InputMask, value)))
                        continue;
                    MoveTo(i);
                    if (column.Visible)
                        CurrentColumn = column;
                    MessageBox.ShowMessage(string.Format(missing ? "لطفا مقدار ستون «{0}» را در ردیف {1} وارد کنید."
                        : "مقدار ستون «{0}» در ردیف {1} باید به قالب «{2}» وارد شود.", column.Caption, i + 1, column.InputMask),
                        "خطا", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            return true;
        }

        // A record started in the grid goes into the table with the values typed, as into a bind manager's table (a form may
        // bind a copy of an entity table, whose columns keep their rules, as FinTempDocsInFinSystem does).
        protected internal override void NewRowDefaults(object sender, DataTableNewRowEventArgs e)
        {
            BindManagerBase.Prepare(e.Row.Table);
            base.NewRowDefaults(sender, e);
        }

        // A save stops when a typed text does not fit its column (the grid keeps it in its cell): the user is told which.
        bool IGrid.UpdateData()
        {
            if (UpdateData())
                return true;
            UltraGridColumn column = view.IsCurrentCellInEditMode ? Column(view.CurrentCellAddress.X) : null;
            if (column != null)
                MessageBox.ShowMessage(string.Format("مقدار ستون «{0}» در ردیف {1} معتبر نیست.", column.Caption, view.CurrentCellAddress.Y + 1),
                    "خطا", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        // A text the current cell refuses keeps the focus in its cell (given back after the message), and a button clicked
        // meanwhile does not run.
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel && EditMode == EditMode.EditOn && !((IGrid)this).UpdateData())
            {
                e.Cancel = true;
                BeginInvoke((Action)(() => Focus()));
            }
        }

        // A text typed in a column with an input mask must fill the mask (e.g. "000": three digits).
        private static bool FillsMask(string inputMask, object value)
        {
            if (string.IsNullOrEmpty(inputMask) || ControlSupport.IsEmpty(value))
                return true;
            MaskedTextProvider mask = new MaskedTextProvider(inputMask);
            return mask.Set(Convert.ToString(value)) && mask.MaskCompleted;
        }

        protected override void OnInitCustomEdit(InitCustomEditEventArgs e)
        {
            base.OnInitCustomEdit(e);
            UltraGridColumn column = e.Column as UltraGridColumn;
            if (e.EditControl == null && column != null)
            {
                column.CustomEditControl.Text = e.EditChar != '\0' ? e.EditChar.ToString() : Convert.ToString(e.Value);
                e.EditControl = column.CustomEditControl;
            }
        }

        protected override void OnEndCustomEdit(EndCustomEditEventArgs e)
        {
            UltraGridColumn column = e.Column as UltraGridColumn;
            if (column != null && e.EditControl == column.CustomEditControl)
                e.Value = e.EditControl.Text.Length == 0 ? (object)DBNull.Value : e.EditControl.Text;
            base.OnEndCustomEdit(e);
        }

        private UltraGridColumn Column(int viewColumn)
        {
            return viewColumn < 0 ? null : view.Columns[viewColumn].Tag as UltraGridColumn;
        }

        // Row numbers, solar dates and the texts of looked-up values are shown by formatting the cells.
        private void ViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridColumn column = Column(e.ColumnIndex);
            if (column == null || e.RowIndex < 0)
                return;
            if ((column.IsRowNumber || column.Key == "GRIDROW" && view.Columns[e.ColumnIndex].DataPropertyName.Length == 0) && e.RowIndex < RowCount)
            {
                e.Value = (e.RowIndex + 1).ToString(CultureInfo.InvariantCulture);
                e.FormattingApplied = true;
            }
            else if (column.IsDate && e.Value is DateTime)
            {
                e.Value = DateHelper.ToShortDateString((DateTime)e.Value);
                e.FormattingApplied = true;
            }
            else if (column.ValueList.Count > 0 && !ControlSupport.IsEmpty(e.Value))
            {
                GridEXValueListItem item = column.ValueList.FirstOrDefault(i => ControlSupport.SameValue(i.Value, e.Value));
                if (item != null)
                {
                    e.Value = item.Text;
                    e.FormattingApplied = true;
                }
            }
        }

        private void ViewCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            UltraGridColumn column = Column(e.ColumnIndex);
            string text = e.Value as string;
            DataRowView typedRow = e.RowIndex < 0 ? null : view.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (column != null && !string.IsNullOrEmpty(column.InputMask) && typedRow != null)
                typed.Add(Tuple.Create(typedRow.Row, column));
            if (column == null || !column.IsDate || e.DesiredType != typeof(DateTime) || string.IsNullOrEmpty(text))
                return;
            try
            {
                e.Value = DateHelper.ToDateTime(text.Trim());
                e.ParsingApplied = true;
            }
            catch (Exception)
            {
                // Not a solar date: the grid parses it as it is.
            }
        }
    }
}

// Stand-in for Janus.Windows.GridEX.GridEX (Janus Systems): a data grid built on a DataGridView, bound to a
// DataTable/DataView/DataSet, with columns, rows and cells, editing, custom editors, selection, sorting,
// grouping, a filter row, a total row, owner drawing and the Janus events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MGS.Infra.UI")]

namespace Janus.Windows.GridEX
{
    public class GridEX : Control, ISupportInitialize
    {
        private readonly GridView view;
        private readonly TotalBar totalBar;
        private readonly FilterBar filterBar;
        private readonly Dictionary<DataRow, Dictionary<GridEXColumn, object>> unbound =
            new Dictionary<DataRow, Dictionary<GridEXColumn, object>>();
        private readonly HashSet<int> groupStarts = new HashSet<int>();
        private object dataSource;
        private string dataMember = "";
        private DataView boundView;
        private int initDepth;
        private bool structurePending;
        private int quiet;
        private int dirtyRow = -1;
        private bool sortedByGrid;
        private InheritableBoolean allowEdit = InheritableBoolean.True;
        private InheritableBoolean allowAddNew = InheritableBoolean.False;
        private InheritableBoolean allowDelete = InheritableBoolean.False;
        private InheritableBoolean totalRow = InheritableBoolean.False;
        private SelectionMode selectionMode = SelectionMode.SingleSelection;
        private FilterMode filterMode = FilterMode.None;
        private TabKeyBehavior tabKeyBehavior = TabKeyBehavior.ColumnNavigation;
        private bool alternatingColors;
        private bool columnAutoResize;
        private int frozenColumns;
        private Control customEditor;
        private Control customParent;
        private Rectangle customBounds;
        private bool customVisible;
        private GridEXRow customRow;
        private GridEXColumn customColumn;
        // A custom edit asked for and not started yet (a typed key asks for it twice: key down and key press).
        private GridEXColumn pendingColumn;
        private int pendingPosition;
        private char pendingChar;

        public GridEX()
        {
            Table = new GridEXTable(this);
            Tables = new GridEXTableCollection(this);
            SelectedItems = new GridEXSelectedItemCollection(this);
            AlternatingRowFormatStyle = new GridEXFormatStyle();
            FilterRowFormatStyle = new GridEXFormatStyle();
            SelectedFormatStyle = new GridEXFormatStyle();
            RowWithErrorsFormatStyle = new GridEXFormatStyle();
            NewRowFormatStyle = new GridEXFormatStyle();
            RowFormatStyle = new GridEXFormatStyle();
            VisualStyleAreas = new GridEXVisualStyleAreas();
            EditorsControlStyle = new GridEXEditorsControlStyle();
            AutomaticSort = true;
            GroupByBoxVisible = true;
            NewRowPosition = NewRowPosition.BottomRow;

            view = new GridView(this);
            totalBar = new TotalBar(this);
            filterBar = new FilterBar(this);
            view.Dock = DockStyle.Fill;
            totalBar.Dock = DockStyle.Bottom;
            filterBar.Dock = DockStyle.Top;
            totalBar.Visible = false;
            filterBar.Visible = false;
            Controls.Add(view);
            Controls.Add(totalBar);
            Controls.Add(filterBar);
            Size = new Size(240, 150);
            HookView();
            ApplyOptions();
        }

        #region Events

        public event EditingCellEventHandler EditingCell;
        public event ColumnActionEventHandler CellValueChanged;
        public event ColumnActionEventHandler CellUpdated;
        public event ColumnActionEventHandler CellEdited;
        public event EventHandler CurrentCellChanged;
        public event CurrentCellChangingEventHandler CurrentCellChanging;
        public event EventHandler SelectionChanged;
        public event RowActionEventHandler RowDoubleClick;
        public event DrawGridAreaEventHandler DrawGridArea;
        public event CancelEventHandler UpdatingRecord;
        public event CancelEventHandler AddingRecord;
        public event EventHandler RecordAdded;
        public event CancelEventHandler DeletingRecords;
        public event EventHandler RecordsDeleted;
        public event InitCustomEditEventHandler InitCustomEdit;
        public event EndCustomEditEventHandler EndCustomEdit;
        public event RowLoadEventHandler FormattingRow;
        public event EventHandler FilterApplied;
        public event EventHandler FieldChooserClosed;
        public event EventHandler SortKeysChanged;

        protected virtual void OnEditingCell(EditingCellEventArgs e) { if (EditingCell != null) EditingCell(this, e); }
        protected virtual void OnCellValueChanged(ColumnActionEventArgs e) { if (CellValueChanged != null) CellValueChanged(this, e); }
        protected virtual void OnCellUpdated(ColumnActionEventArgs e) { if (CellUpdated != null) CellUpdated(this, e); }
        protected virtual void OnCellEdited(ColumnActionEventArgs e) { if (CellEdited != null) CellEdited(this, e); }
        protected virtual void OnCurrentCellChanged(EventArgs e) { if (CurrentCellChanged != null) CurrentCellChanged(this, e); }
        protected virtual void OnCurrentCellChanging(CurrentCellChangingEventArgs e) { if (CurrentCellChanging != null) CurrentCellChanging(this, e); }
        protected virtual void OnSelectionChanged(EventArgs e) { if (SelectionChanged != null) SelectionChanged(this, e); }
        protected virtual void OnRowDoubleClick(RowActionEventArgs e) { if (RowDoubleClick != null) RowDoubleClick(this, e); }
        protected virtual void OnDrawGridArea(DrawGridAreaEventArgs e) { if (DrawGridArea != null) DrawGridArea(this, e); }
        protected virtual void OnUpdatingRecord(CancelEventArgs e) { if (UpdatingRecord != null) UpdatingRecord(this, e); }
        protected virtual void OnAddingRecord(CancelEventArgs e) { if (AddingRecord != null) AddingRecord(this, e); }
        protected virtual void OnRecordAdded(EventArgs e) { if (RecordAdded != null) RecordAdded(this, e); }
        protected virtual void OnDeletingRecords(CancelEventArgs e) { if (DeletingRecords != null) DeletingRecords(this, e); }
        protected virtual void OnRecordsDeleted(EventArgs e) { if (RecordsDeleted != null) RecordsDeleted(this, e); }
        protected virtual void OnInitCustomEdit(InitCustomEditEventArgs e) { if (InitCustomEdit != null) InitCustomEdit(this, e); }
        protected virtual void OnEndCustomEdit(EndCustomEditEventArgs e) { if (EndCustomEdit != null) EndCustomEdit(this, e); }
        protected virtual void OnFormattingRow(RowLoadEventArgs e) { if (FormattingRow != null) FormattingRow(this, e); }
        protected virtual void OnFilterApplied(EventArgs e) { if (FilterApplied != null) FilterApplied(this, e); }
        protected virtual void OnFieldChooserClosed(EventArgs e) { if (FieldChooserClosed != null) FieldChooserClosed(this, e); }
        protected virtual void OnSortKeysChanged(EventArgs e) { if (SortKeysChanged != null) SortKeysChanged(this, e); }

        #endregion

        #region Properties

        // The root table: none until the grid has columns, data or a designer layout, as the designer leaves it.
        public GridEXTable RootTable
        {
            get { return Table.Columns.Count == 0 && dataSource == null && DesignTimeLayout == null ? null : Table; }
        }

        internal GridEXTable Table { get; private set; }
        public GridEXTableCollection Tables { get; private set; }

        /// <summary>
        /// Always the root table in this stub; Janus returns the table of the current row, which in
        /// a hierarchical grid can be a child table.
        /// </summary>
        public GridEXTable CurrentTable
        {
            get { return Table; }
        }

        public GridEXSelectedItemCollection SelectedItems { get; private set; }

        public GridEXFormatStyle AlternatingRowFormatStyle { get; private set; }
        public GridEXFormatStyle FilterRowFormatStyle { get; private set; }
        public GridEXFormatStyle SelectedFormatStyle { get; private set; }
        public GridEXFormatStyle RowWithErrorsFormatStyle { get; private set; }
        public GridEXFormatStyle NewRowFormatStyle { get; private set; }
        public GridEXFormatStyle RowFormatStyle { get; private set; }
        public GridEXVisualStyleAreas VisualStyleAreas { get; private set; }
        public GridEXEditorsControlStyle EditorsControlStyle { get; private set; }
        /// <summary>
        /// This stub only stores the layout and checks it for null in RootTable; Janus loads a
        /// design-time layout into the grid's tables, columns and settings.
        /// </summary>
        public GridEXLayout DesignTimeLayout { get; set; }
        /// <summary>
        /// Stored only: nothing in this stub reads it, while Janus draws the grid in the chosen
        /// visual style.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        /// <summary>
        /// Stored only in this stub; Janus reads its built-in texts, such as captions and messages,
        /// from this data.
        /// </summary>
        public string BuiltInTextsData { get; set; }
        /// <summary>
        /// Stored only in this stub, which draws no group-by box; Janus shows a box above the grid
        /// where the user drags column headers to group the rows.
        /// </summary>
        public bool GroupByBoxVisible { get; set; }
        /// <summary>
        /// Stored only in this stub, which shows no navigator; Janus shows a record navigator bar
        /// when this is true.
        /// </summary>
        public bool RecordNavigator { get; set; }
        /// <summary>
        /// GroupMode, GroupTotals and HideSelection are stored only in this stub and change nothing
        /// it draws; in Janus they set how groups and group total rows are shown and how the
        /// selection looks when the grid loses focus.
        /// </summary>
        public GroupMode GroupMode { get; set; }
        public GroupTotals GroupTotals { get; set; }
        public HideSelection HideSelection { get; set; }
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public NewRowPosition NewRowPosition { get; set; }

        public bool AutomaticSort { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set { SetDataBinding(value, dataMember); }
        }

        public InheritableBoolean AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; ApplyOptions(); }
        }

        public InheritableBoolean AllowAddNew
        {
            get { return allowAddNew; }
            set { allowAddNew = value; ApplyOptions(); }
        }

        public InheritableBoolean AllowDelete
        {
            get { return allowDelete; }
            set { allowDelete = value; ApplyOptions(); }
        }

        public InheritableBoolean TotalRow
        {
            get { return totalRow; }
            set { totalRow = value; ApplyOptions(); }
        }

        public SelectionMode SelectionMode
        {
            get { return selectionMode; }
            set { selectionMode = value; ApplyOptions(); }
        }

        public FilterMode FilterMode
        {
            get { return filterMode; }
            set { filterMode = value; ApplyOptions(); }
        }

        public TabKeyBehavior TabKeyBehavior
        {
            get { return tabKeyBehavior; }
            set { tabKeyBehavior = value; ApplyOptions(); }
        }

        public bool AlternatingColors
        {
            get { return alternatingColors; }
            set { alternatingColors = value; ApplyOptions(); }
        }

        public bool ColumnAutoResize
        {
            get { return columnAutoResize; }
            set { columnAutoResize = value; ApplyOptions(); }
        }

        public int FrozenColumns
        {
            get { return frozenColumns; }
            set { frozenColumns = value; ApplyColumns(); }
        }

        public int Row
        {
            get { return view.CurrentCellAddress.Y; }
            set { MoveTo(value); }
        }

        public int Col
        {
            get
            {
                GridEXColumn c = CurrentColumn;
                return c == null ? -1 : c.Index;
            }
            set
            {
                if (value >= 0 && value < Table.Columns.Count)
                {
                    CurrentColumn = Table.Columns[value];
                }
            }
        }

        public GridEXColumn CurrentColumn
        {
            get
            {
                DataGridViewCell cell = view.CurrentCell;
                return cell == null ? null : view.Columns[cell.ColumnIndex].Tag as GridEXColumn;
            }
            set
            {
                DataGridViewColumn dc = ViewColumn(value);
                int row = Row >= 0 ? Row : (view.Rows.Count > 0 ? 0 : -1);
                if (dc != null && dc.Visible && row >= 0)
                {
                    view.CurrentCell = view.Rows[row].Cells[dc.Index];
                }
            }
        }

        public int RowCount
        {
            get { return List == null ? 0 : List.Count; }
        }

        public int RecordCount
        {
            get
            {
                int count = 0;
                if (List != null)
                {
                    foreach (DataRowView r in List)
                    {
                        if (!r.IsNew)
                        {
                            count++;
                        }
                    }
                }
                return count;
            }
        }

        public EditMode EditMode
        {
            get { return view.IsCurrentCellInEditMode || customEditor != null ? EditMode.EditOn : EditMode.EditOff; }
        }

        public TextBox EditTextBox
        {
            get { return view.EditingControl as TextBox; }
        }

        internal DataView List
        {
            get { return boundView; }
        }

        #endregion

        #region Binding and structure

        public void SetDataBinding(object dataSource, string dataMember)
        {
            FinishCustomEdit(true);
            if (boundView != null)
            {
                boundView.ListChanged -= BoundListChanged;
                boundView.Table.TableNewRow -= NewRowDefaults;
            }
            this.dataSource = dataSource;
            this.dataMember = dataMember ?? "";
            boundView = ResolveView(dataSource, this.dataMember);
            sortedByGrid = false;
            unbound.Clear();
            if (boundView != null)
            {
                boundView.ListChanged += BoundListChanged;
                boundView.Table.TableNewRow += NewRowDefaults;
            }
            if (boundView != null && Table.Columns.Count == 0)
            {
                RetrieveStructure();
            }
            else
            {
                Rebuild();
            }
            // Bound rows put the grid on its first row, which selects it.
            if (boundView != null && boundView.Count > 0 && Row >= 0 && quiet == 0)
            {
                OnSelectionChanged(EventArgs.Empty);
            }
        }

        public void RetrieveStructure()
        {
            quiet++;
            try
            {
                Table.Columns.Clear();
                if (boundView != null)
                {
                    foreach (DataColumn dc in boundView.Table.Columns)
                    {
                        GridEXColumn c = new GridEXColumn();
                        c.Key = dc.ColumnName;
                        c.DataMember = dc.ColumnName;
                        c.Caption = dc.Caption;
                        Table.Columns.Add(c);
                    }
                }
            }
            finally
            {
                quiet--;
            }
            Rebuild();
        }

        private static DataView ResolveView(object source, string member)
        {
            if (source is DataView)
            {
                return (DataView)source;
            }
            if (source is DataTable)
            {
                return ((DataTable)source).DefaultView;
            }
            DataSet ds = source as DataSet;
            if (ds != null)
            {
                if (!string.IsNullOrEmpty(member) && ds.Tables.Contains(member))
                {
                    return ds.Tables[member].DefaultView;
                }
                return ds.Tables.Count > 0 && string.IsNullOrEmpty(member) ? ds.Tables[0].DefaultView : null;
            }
            IListSource ls = source as IListSource;
            return ls == null ? null : ls.GetList() as DataView;
        }

        internal bool HasDataColumn(string name)
        {
            return FindDataColumn(name) != null;
        }

        private DataColumn FindDataColumn(string name)
        {
            if (boundView == null || string.IsNullOrEmpty(name))
            {
                return null;
            }
            DataColumnCollection cols = boundView.Table.Columns;
            return cols.Contains(name) ? cols[name] : null;
        }

        internal void OnColumnChanged(GridEXColumn column, bool structure)
        {
            if (quiet > 0)
            {
                return;
            }
            if (structure || column == null)
            {
                Rebuild();
            }
            else
            {
                ApplyColumns();
            }
        }

        // A column added to a bound grid gets its view column without rebinding the rows.
        internal void OnColumnAdded(GridEXColumn column)
        {
            if (quiet > 0)
            {
                return;
            }
            if (initDepth > 0 || boundView == null || view.DataSource == null)
            {
                Rebuild();
                return;
            }
            FinishCustomEdit(true);
            quiet++;
            try
            {
                view.Columns.Add(CreateViewColumn(column));
                ApplyOptions();
                ApplyColumns();
            }
            finally
            {
                quiet--;
            }
            filterBar.Build();
            totalBar.Invalidate();
        }

        // Recreates the DataGridView columns from Table.Columns and rebinds the view.
        private void Rebuild()
        {
            if (initDepth > 0)
            {
                structurePending = true;
                return;
            }
            structurePending = false;
            FinishCustomEdit(true);
            quiet++;
            try
            {
                view.DataSource = null;
                view.Columns.Clear();
                foreach (GridEXColumn c in Table.Columns)
                {
                    view.Columns.Add(CreateViewColumn(c));
                }
                ApplySortToView();
                if (boundView != null)
                {
                    view.DataSource = boundView;
                }
                ApplyOptions();
                ApplyColumns();
            }
            finally
            {
                quiet--;
            }
            RestoreUnbound();
            ComputeGroups();
            filterBar.Build();
            totalBar.Invalidate();
        }

        private DataGridViewColumn CreateViewColumn(GridEXColumn c)
        {
            DataColumn data = FindDataColumn(c.BoundName);
            DataGridViewColumn dc;
            if (c.CheckBoxCell || (data != null && data.DataType == typeof(bool)))
            {
                DataGridViewCheckBoxColumn cb = new DataGridViewCheckBoxColumn();
                cb.ThreeState = c.CheckBoxTriState;
                if (data != null && data.DataType != typeof(bool))
                {
                    cb.TrueValue = ConvertTo(1, data.DataType);
                    cb.FalseValue = ConvertTo(0, data.DataType);
                }
                dc = cb;
            }
            else if (c.ValueList.Count > 0 || (c.DropDown != null && c.DropDown.DataSource != null))
            {
                DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                combo.CellTemplate = new ValueListCell();
                combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                if (c.ValueList.Count > 0)
                {
                    DataTable items = new DataTable();
                    items.Columns.Add("Value", data != null ? data.DataType : typeof(object));
                    items.Columns.Add("Text", typeof(string));
                    foreach (GridEXValueListItem item in c.ValueList)
                    {
                        items.Rows.Add(ConvertTo(item.Value, items.Columns[0].DataType), item.Text);
                    }
                    combo.DataSource = items;
                    combo.ValueMember = "Value";
                    combo.DisplayMember = "Text";
                }
                else
                {
                    combo.DataSource = c.DropDown.DataSource;
                    combo.ValueMember = c.DropDown.DataMember;
                    combo.DisplayMember = c.DropDown.DisplayMember;
                }
                dc = combo;
            }
            else
            {
                dc = new DataGridViewTextBoxColumn();
                dc.CellTemplate = new TextCell();
            }
            dc.Tag = c;
            dc.Name = c.Key;
            dc.DataPropertyName = data != null ? data.ColumnName : "";
            if (data != null)
            {
                dc.ValueType = data.DataType;
            }
            dc.SortMode = DataGridViewColumnSortMode.Programmatic;
            if (data == null && c.DataMember.Length == 0 && c.Key.Length > 0)
            {
                dc.ValueType = typeof(object);
            }
            return dc;
        }

        // Copies the column settings (caption, width, visibility, format, alignment) onto the view columns.
        private void ApplyColumns()
        {
            int frozen = 0;
            foreach (DataGridViewColumn dc in view.Columns)
            {
                GridEXColumn c = (GridEXColumn)dc.Tag;
                dc.HeaderText = c.Caption;
                dc.Visible = c.Visible && c.Width > 0;
                dc.MinimumWidth = 2;
                dc.Width = Math.Max(c.Width, 2);
                dc.FillWeight = Math.Max(c.Width, 1);
                dc.ReadOnly = c.ReadOnlyCell;
                dc.DefaultCellStyle.Format = c.FormatString;
                dc.DefaultCellStyle.Alignment = ToAlignment(c.TextAlignment, c.HeaderStyle == null ? TextAlignment.Empty : c.HeaderStyle.TextAlignment, false);
                dc.HeaderCell.Style.Alignment = ToAlignment(c.HeaderAlignment, c.HeaderStyle == null ? TextAlignment.Empty : c.HeaderStyle.TextAlignment, true);
                if (c.HeaderStyle != null && !c.HeaderStyle.BackColor.IsEmpty)
                {
                    dc.HeaderCell.Style.BackColor = c.HeaderStyle.BackColor;
                }
                if (c.HeaderStyle != null && !c.HeaderStyle.ForeColor.IsEmpty)
                {
                    dc.HeaderCell.Style.ForeColor = c.HeaderStyle.ForeColor;
                }
                bool freeze = dc.Visible && frozen < frozenColumns;
                dc.Frozen = freeze;
                if (freeze)
                {
                    frozen++;
                }
            }
            filterBar.Layout();
            totalBar.Invalidate();
        }

        private static DataGridViewContentAlignment ToAlignment(TextAlignment a, TextAlignment fallback, bool header)
        {
            if (a == TextAlignment.Empty)
            {
                a = fallback;
            }
            switch (a)
            {
                case TextAlignment.Near:
                    return DataGridViewContentAlignment.MiddleLeft;
                case TextAlignment.Center:
                    return DataGridViewContentAlignment.MiddleCenter;
                case TextAlignment.Far:
                    return DataGridViewContentAlignment.MiddleRight;
                default:
                    return header ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.NotSet;
            }
        }

        // Copies the grid options onto the view.
        private void ApplyOptions()
        {
            if (view == null)
            {
                return;
            }
            bool bound = boundView != null;
            view.ReadOnly = allowEdit == InheritableBoolean.False;
            view.AllowUserToAddRows = bound && allowAddNew == InheritableBoolean.True && boundView.AllowNew;
            view.MultiSelect = selectionMode == SelectionMode.MultipleSelection || selectionMode == SelectionMode.MultipleItems;
            view.StandardTab = tabKeyBehavior != TabKeyBehavior.ColumnNavigation && tabKeyBehavior != TabKeyBehavior.NextCellHorizontal;
            view.AutoSizeColumnsMode = columnAutoResize ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            view.AlternatingRowsDefaultCellStyle.BackColor = !alternatingColors ? Color.Empty
                : AlternatingRowFormatStyle.BackColor.IsEmpty ? Color.FromArgb(240, 240, 250) : AlternatingRowFormatStyle.BackColor;
            if (!SelectedFormatStyle.BackColor.IsEmpty)
            {
                view.DefaultCellStyle.SelectionBackColor = SelectedFormatStyle.BackColor;
            }
            if (!SelectedFormatStyle.ForeColor.IsEmpty)
            {
                view.DefaultCellStyle.SelectionForeColor = SelectedFormatStyle.ForeColor;
            }
            if (!RowFormatStyle.ForeColor.IsEmpty)
            {
                view.DefaultCellStyle.ForeColor = RowFormatStyle.ForeColor;
            }
            if (!FilterRowFormatStyle.BackColor.IsEmpty)
            {
                filterBar.BackColor = FilterRowFormatStyle.BackColor;
            }
            totalBar.Visible = totalRow == InheritableBoolean.True;
            filterBar.Visible = filterMode == FilterMode.Automatic && Table.Columns.Count > 0;
        }

        public void BeginInit()
        {
            initDepth++;
        }

        public void EndInit()
        {
            if (initDepth > 0 && --initDepth == 0)
            {
                if (structurePending)
                {
                    Rebuild();
                }
                ApplyOptions();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyOptions();
            RestoreUnbound();
            ComputeGroups();
        }

        #endregion

        #region Rows, cells and values

        public GridEXRow GetRow()
        {
            return GetRow(Row);
        }

        /// <summary>
        /// Positions here count only the records of the bound view and the new-record row; this
        /// stub makes no group header rows, while Janus counts its group rows as rows of their own.
        /// </summary>
        public GridEXRow GetRow(int position)
        {
            if (position < 0)
            {
                return null;
            }
            if (boundView != null && position < boundView.Count)
            {
                DataRowView r = boundView[position];
                return new GridEXRow(this, position, r.IsNew ? RowType.NewRecord : RowType.Record, r);
            }
            if (view.AllowUserToAddRows && position == view.NewRowIndex || position < view.Rows.Count)
            {
                return new GridEXRow(this, position, RowType.NewRecord, null);
            }
            return null;
        }

        public GridEXRow[] GetRows()
        {
            List<GridEXRow> rows = new List<GridEXRow>();
            for (int i = 0; i < RowCount; i++)
            {
                rows.Add(GetRow(i));
            }
            return rows.ToArray();
        }

        public GridEXRow GetTotalRow()
        {
            return new GridEXRow(this, -1, RowType.TotalRow, null);
        }

        public object GetValue(string columnKey)
        {
            return GetValue(Table.Columns[columnKey]);
        }

        public object GetValue(int columnIndex)
        {
            return GetValue(Table.Columns[columnIndex]);
        }

        public object GetValue(GridEXColumn column)
        {
            GridEXRow row = GetRow();
            return row == null ? null : row.Cells[column].Value;
        }

        public void SetValue(string columnKey, object value)
        {
            SetValue(Table.Columns[columnKey], value);
        }

        public void SetValue(int columnIndex, object value)
        {
            SetValue(Table.Columns[columnIndex], value);
        }

        public void SetValue(GridEXColumn column, object value)
        {
            GridEXRow row = GetRow();
            if (row != null)
            {
                row.Cells[column].Value = value;
            }
        }

        internal int PositionOf(GridEXRow row, int fallback)
        {
            DataRowView r = row.RowType == RowType.NewRecord ? PendingNewRow() : row.RowView;
            if (r != null && boundView != null)
            {
                for (int i = 0; i < boundView.Count; i++)
                {
                    if (boundView[i].Row == r.Row)
                    {
                        return i;
                    }
                }
            }
            return fallback;
        }

        internal DataRowView PendingNewRow()
        {
            if (boundView != null)
            {
                for (int i = boundView.Count - 1; i >= 0; i--)
                {
                    if (boundView[i].IsNew)
                    {
                        return boundView[i];
                    }
                }
            }
            return null;
        }

        // Starts a new record in the data (the user wrote into the new-record row).
        internal DataRowView BeginNewRow()
        {
            if (boundView == null)
            {
                return null;
            }
            DataRowView pending = PendingNewRow();
            if (pending != null)
            {
                return pending;
            }
            int column = Math.Max(view.CurrentCellAddress.X, 0);
            if (view.AllowUserToAddRows && view.Columns.Count > 0)
            {
                view.CurrentCell = view.Rows[view.NewRowIndex].Cells[FirstVisibleColumn(column)];
                view.NotifyCurrentCellDirty(true);
                view.NotifyCurrentCellDirty(false);
                pending = PendingNewRow();
            }
            if (pending == null)
            {
                pending = boundView.AddNew();
            }
            return pending;
        }

        // A new record of the data, made in the grid or by its owner, gets the columns' default values.
        protected internal virtual void NewRowDefaults(object sender, DataTableNewRowEventArgs e)
        {
            foreach (DataColumn dc in e.Row.Table.Columns)
            {
                object value = NewRowDefault(dc);
                if (value != null && e.Row.IsNull(dc))
                {
                    e.Row[dc] = value;
                }
            }
        }

        // The value that a grid column gives a new record in this data column, or null.
        internal object NewRowDefault(DataColumn dc)
        {
            foreach (GridEXColumn c in Table.Columns)
            {
                if (c.DefaultValue != null && FindDataColumn(c.BoundName) == dc)
                {
                    return ConvertTo(c.DefaultValue, dc.DataType);
                }
            }
            return null;
        }

        internal void EndRowEdit(GridEXRow row, DataRowView r)
        {
            if (row.Position == Row && view.IsCurrentCellInEditMode)
            {
                view.EndEdit();
            }
            bool isNew = r.IsNew;
            r.EndEdit();
            if (isNew)
            {
                OnRecordAdded(EventArgs.Empty);
            }
            totalBar.Invalidate();
        }

        internal object GetCellValue(GridEXCell cell)
        {
            GridEXRow row = cell.Row;
            if (row.RowType == RowType.TotalRow)
            {
                return cell.Column == null ? null : ComputeTotal(cell.Column);
            }
            DataRowView r = row.RowView;
            if (r == null)
            {
                return cell.Column == null ? null : cell.Column.DefaultValue;
            }
            DataColumn dc = FindDataColumn(cell.Column != null ? cell.Column.BoundName : cell.Name);
            if (dc != null)
            {
                DataRowVersion version = r.Row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                return r.Row[dc, version];
            }
            Dictionary<GridEXColumn, object> values;
            object value;
            if (cell.Column != null && unbound.TryGetValue(r.Row, out values) && values.TryGetValue(cell.Column, out value))
            {
                return value;
            }
            return null;
        }

        internal void SetCellValue(GridEXCell cell, object value)
        {
            GridEXRow row = cell.Row;
            if (row.RowType == RowType.TotalRow)
            {
                return;
            }
            DataRowView r = row.CreateRowView() ?? row.RowView;
            if (r == null)
            {
                return;
            }
            DataColumn dc = FindDataColumn(cell.Column != null ? cell.Column.BoundName : cell.Name);
            int position = row.Position;
            bool editingThis = view.IsCurrentCellInEditMode && position == Row && cell.Column != null
                && CurrentColumn == cell.Column;
            // (a value the record holds already is not written again: it would count as the user's change)
            if (dc != null && !Equals(r.Row[dc], ConvertTo(value, dc.DataType)))
            {
                r.Row[dc] = ConvertTo(value, dc.DataType);
            }
            else if (dc == null && cell.Column != null)
            {
                Dictionary<GridEXColumn, object> values;
                if (!unbound.TryGetValue(r.Row, out values))
                {
                    values = new Dictionary<GridEXColumn, object>();
                    unbound[r.Row] = values;
                }
                values[cell.Column] = value;
                DataGridViewColumn vc = ViewColumn(cell.Column);
                if (vc != null && position >= 0 && position < view.Rows.Count)
                {
                    quiet++;
                    try
                    {
                        view.Rows[position].Cells[vc.Index].Value = value;
                    }
                    finally
                    {
                        quiet--;
                    }
                }
            }
            if (editingThis)
            {
                view.RefreshEdit();
            }
            if (position >= 0 && position < view.Rows.Count)
            {
                view.InvalidateRow(position);
            }
            totalBar.Invalidate();
        }

        private void RestoreUnbound()
        {
            if (unbound.Count == 0 || boundView == null)
            {
                return;
            }
            quiet++;
            try
            {
                for (int i = 0; i < boundView.Count && i < view.Rows.Count; i++)
                {
                    Dictionary<GridEXColumn, object> values;
                    if (unbound.TryGetValue(boundView[i].Row, out values))
                    {
                        foreach (KeyValuePair<GridEXColumn, object> kv in values)
                        {
                            DataGridViewColumn vc = ViewColumn(kv.Key);
                            if (vc != null)
                            {
                                view.Rows[i].Cells[vc.Index].Value = kv.Value;
                            }
                        }
                    }
                }
            }
            finally
            {
                quiet--;
            }
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }
            if (type == typeof(object) || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is string && ((string)value).Trim().Length == 0 && type != typeof(string))
            {
                return DBNull.Value;
            }
            try
            {
                return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Any function other than None and Count gives the sum of the values in this stub, where
        /// Janus works out each aggregate (such as an average, minimum or maximum) by its own rule.
        /// </summary>
        internal object ComputeTotal(GridEXColumn column)
        {
            if (column.AggregateFunction == AggregateFunction.None || boundView == null)
            {
                return null;
            }
            DataColumn dc = FindDataColumn(column.BoundName);
            decimal sum = 0;
            int count = 0;
            foreach (DataRowView r in boundView)
            {
                if (r.IsNew)
                {
                    continue;
                }
                object v = dc != null ? r.Row[dc] : new GridEXRow(this, -1, RowType.Record, r).Cells[column].Value;
                if (v == null || v == DBNull.Value)
                {
                    continue;
                }
                count++;
                if (column.AggregateFunction == AggregateFunction.Sum)
                {
                    try
                    {
                        sum += Convert.ToDecimal(v, CultureInfo.CurrentCulture);
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
            return column.AggregateFunction == AggregateFunction.Count ? (object)count : sum;
        }

        internal string FormatCell(GridEXColumn column, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            IFormattable f = value as IFormattable;
            string format = column == null ? "" : column.FormatString;
            return f != null && format.Length > 0 ? f.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private DataGridViewColumn ViewColumn(GridEXColumn column)
        {
            if (column == null)
            {
                return null;
            }
            foreach (DataGridViewColumn dc in view.Columns)
            {
                if (dc.Tag == column)
                {
                    return dc;
                }
            }
            return null;
        }

        private GridEXColumn ColumnAt(int viewColumnIndex)
        {
            return viewColumnIndex >= 0 && viewColumnIndex < view.Columns.Count ? view.Columns[viewColumnIndex].Tag as GridEXColumn : null;
        }

        #endregion

        #region Navigation, selection, editing commands

        public void MoveFirst()
        {
            MoveTo(0);
        }

        public void MoveLast()
        {
            MoveTo(RowCount - 1);
        }

        public void MoveNext()
        {
            MoveTo(Row + 1);
        }

        public void MovePrevious()
        {
            MoveTo(Row - 1);
        }

        public void MoveToRowIndex(int rowIndex)
        {
            MoveTo(rowIndex);
        }

        public void MoveToNewRecord()
        {
            if (view.AllowUserToAddRows)
            {
                MoveTo(view.NewRowIndex);
            }
        }

        public void MoveTo(int position)
        {
            if (position < 0 || position >= view.Rows.Count || view.Columns.Count == 0)
            {
                return;
            }
            int column = FirstVisibleColumn(Math.Max(view.CurrentCellAddress.X, 0));
            if (column < 0)
            {
                return;
            }
            view.CurrentCell = view.Rows[position].Cells[column];
            if (!view.MultiSelect || Control.ModifierKeys == Keys.None)
            {
                view.ClearSelection();
                view.Rows[position].Selected = true;
            }
        }

        private int FirstVisibleColumn(int preferred)
        {
            if (preferred < view.Columns.Count && view.Columns[preferred].Visible)
            {
                return preferred;
            }
            foreach (DataGridViewColumn dc in view.Columns)
            {
                if (dc.Visible)
                {
                    return dc.Index;
                }
            }
            return -1;
        }

        internal List<int> SelectedPositions()
        {
            List<int> positions = new List<int>();
            foreach (DataGridViewRow r in view.SelectedRows)
            {
                // (a row the data has just lost may still be selected while the view catches up)
                if ((!r.IsNewRow || view.CurrentCellAddress.Y == r.Index) && GetRow(r.Index) != null)
                {
                    positions.Add(r.Index);
                }
            }
            if (positions.Count == 0 && GetRow(Row) != null)
            {
                positions.Add(Row);
            }
            positions.Sort();
            return positions;
        }

        internal void SelectPosition(int position, bool selected)
        {
            if (position >= 0 && position < view.Rows.Count)
            {
                view.Rows[position].Selected = selected;
            }
        }

        internal void ClearSelection()
        {
            view.ClearSelection();
        }

        public bool UpdateData()
        {
            FinishCustomEdit(true);
            int position = Row;
            if (!view.CommitOpenEdit(true) || view.IsCurrentCellInEditMode && !view.EndEdit())
            {
                return false;
            }
            if (!CommitRow(Row, Row == dirtyRow))
            {
                return false;
            }
            // A record started in the new-record row ends too when the current cell has left it (Tab out of the grid).
            if (PendingNewRow() != null && !CommitRow(boundView.Count - 1, true))
            {
                return false;
            }
            // The record written stays the current row (the view moves on to the new-record row after a new one).
            if (Row != position && position >= 0 && position < RowCount)
            {
                MoveTo(position);
            }
            return true;
        }

        public void Refetch()
        {
            FinishCustomEdit(false);
            if (boundView != null)
            {
                view.CancelEdit();
                unbound.Clear();
                Rebuild();
            }
        }

        public override void Refresh()
        {
            RestoreUnbound();
            ComputeGroups();
            base.Refresh();
        }

        public void SelectCurrentCellText()
        {
            TextBox box = EditTextBox;
            if (box != null)
            {
                box.SelectAll();
            }
        }

        // Deletes the selected records (or the current one) after DeletingRecords.
        public void Delete()
        {
            if (boundView == null)
            {
                return;
            }
            List<DataRowView> rows = new List<DataRowView>();
            foreach (int p in SelectedPositions())
            {
                if (p < boundView.Count)
                {
                    rows.Add(boundView[p]);
                }
            }
            if (rows.Count == 0)
            {
                return;
            }
            CancelEventArgs e = new CancelEventArgs();
            OnDeletingRecords(e);
            if (e.Cancel)
            {
                return;
            }
            view.CancelEdit();
            foreach (DataRowView r in rows)
            {
                if (r.IsNew)
                {
                    r.CancelEdit();
                }
                else
                {
                    r.Delete();
                }
            }
            OnRecordsDeleted(EventArgs.Empty);
            totalBar.Invalidate();
        }

        // Ends the edit of the record at this position: AddingRecord (new) or UpdatingRecord (edited by the user) first,
        // RecordAdded after a new record is in the table.
        private bool CommitRow(int position, bool edited)
        {
            if (boundView == null || position < 0 || position >= boundView.Count)
            {
                return true;
            }
            DataRowView r = boundView[position];
            bool isNew = r.IsNew;
            if (!isNew && !edited)
            {
                return true;
            }
            CancelEventArgs e = new CancelEventArgs();
            if (isNew)
            {
                OnAddingRecord(e);
            }
            else
            {
                OnUpdatingRecord(e);
            }
            if (e.Cancel)
            {
                return false;
            }
            dirtyRow = -1;
            BindingManagerBase manager = BindingContext != null ? BindingContext[boundView] : null;
            if (manager != null && manager.Position == position)
            {
                manager.EndCurrentEdit();
            }
            if (r.IsNew || r.IsEdit)
            {
                r.EndEdit();
            }
            // Mono's data view announces the ended record as added once more, and its view then shows a row with no record behind it.
            if (isNew && view.Rows.Count > boundView.Count + (view.AllowUserToAddRows ? 1 : 0) && !view.Rows[boundView.Count].IsNewRow)
            {
                view.Rows.RemoveAt(boundView.Count);
            }
            if (isNew)
            {
                OnRecordAdded(EventArgs.Empty);
            }
            totalBar.Invalidate();
            return true;
        }

        #endregion

        #region Sorting and grouping

        // Sorts the data by the group columns, then the sort keys.
        internal void ApplySort()
        {
            ApplySortToView();
            ComputeGroups();
            totalBar.Invalidate();
        }

        private void ApplySortToView()
        {
            StringBuilder sort = new StringBuilder();
            foreach (GridEXGroup g in Table.Groups)
            {
                AppendSort(sort, g.Column, SortOrder.Ascending);
            }
            foreach (GridEXSortKey k in Table.SortKeys)
            {
                AppendSort(sort, k.Column, k.SortOrder);
            }
            foreach (DataGridViewColumn dc in view.Columns)
            {
                dc.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                foreach (GridEXSortKey k in Table.SortKeys)
                {
                    if (dc.Tag == k.Column)
                    {
                        dc.HeaderCell.SortGlyphDirection = k.SortOrder == SortOrder.Ascending
                            ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
                    }
                }
            }
            // A sort the grid did not set (made by the caller on the view) is left alone when there are no keys.
            if (boundView != null && (sort.Length > 0 || sortedByGrid))
            {
                boundView.Sort = sort.ToString();
                sortedByGrid = sort.Length > 0;
                RestoreUnbound();
            }
        }

        private void AppendSort(StringBuilder sort, GridEXColumn column, SortOrder order)
        {
            DataColumn dc = column == null ? null : FindDataColumn(column.BoundName);
            if (dc == null)
            {
                return;
            }
            if (sort.Length > 0)
            {
                sort.Append(", ");
            }
            sort.Append('[').Append(dc.ColumnName.Replace("]", "\\]")).Append(']');
            sort.Append(order == SortOrder.Descending ? " DESC" : " ASC");
        }

        private void SortByHeader(int viewColumn)
        {
            GridEXColumn c = ColumnAt(viewColumn);
            if (!AutomaticSort || c == null || FindDataColumn(c.BoundName) == null)
            {
                return;
            }
            if (!UpdateData())
            {
                return;
            }
            SortOrder order = SortOrder.Ascending;
            if (Table.SortKeys.Count > 0 && Table.SortKeys[0].Column == c && Table.SortKeys[0].SortOrder == SortOrder.Ascending)
            {
                order = SortOrder.Descending;
            }
            Table.SortKeys.Set(new GridEXSortKey(c, order));
            ApplySort();
            OnSortKeysChanged(EventArgs.Empty);
        }

        // Finds the first row of each group; those rows get a caption band above their cells.
        private void ComputeGroups()
        {
            int band = GroupBand;
            List<int> old = new List<int>(groupStarts);
            groupStarts.Clear();
            if (Table.Groups.Count > 0 && boundView != null)
            {
                string previous = null;
                for (int i = 0; i < boundView.Count; i++)
                {
                    string key = GroupCaption(i);
                    if (key != previous)
                    {
                        groupStarts.Add(i);
                        previous = key;
                    }
                }
            }
            if (view.Rows.Count == 0)
            {
                return;
            }
            foreach (int i in old)
            {
                if (!groupStarts.Contains(i) && i < view.Rows.Count)
                {
                    view.Rows[i].Height = view.RowTemplate.Height;
                    view.Rows[i].DefaultCellStyle.Padding = Padding.Empty;
                }
            }
            foreach (int i in groupStarts)
            {
                if (i < view.Rows.Count)
                {
                    view.Rows[i].Height = view.RowTemplate.Height + band;
                    view.Rows[i].DefaultCellStyle.Padding = new Padding(0, band, 0, 0);
                }
            }
        }

        private int GroupBand
        {
            get { return Font.Height + 6; }
        }

        private string GroupCaption(int position)
        {
            StringBuilder text = new StringBuilder();
            GridEXRow row = new GridEXRow(this, position, RowType.Record, boundView[position]);
            foreach (GridEXGroup g in Table.Groups)
            {
                if (text.Length > 0)
                {
                    text.Append(" - ");
                }
                text.Append(g.GroupPrefix.Length > 0 ? g.GroupPrefix : g.Column.Caption + ": ");
                text.Append(FormatCell(g.Column, row.Cells[g.Column].Value));
            }
            return text.ToString();
        }

        #endregion

        #region Custom edit

        // (an editor still open, when its Leave did not come, ends as the user moves on to another cell)
        private void StartCustomEdit(int position, GridEXColumn column, char editChar)
        {
            FinishCustomEdit(true);
            GridEXRow row = GetRow(position);
            DataGridViewColumn vc = ViewColumn(column);
            if (row == null || vc == null)
            {
                return;
            }
            InitCustomEditEventArgs e = new InitCustomEditEventArgs(row, column, row.Cells[column].Value, editChar);
            OnInitCustomEdit(e);
            Control editor = e.EditControl;
            if (editor == null)
            {
                return;
            }
            customEditor = editor;
            customParent = editor.Parent;
            customBounds = editor.Bounds;
            customVisible = editor.Visible;
            customRow = row;
            customColumn = column;
            Rectangle cell = view.GetCellDisplayRectangle(vc.Index, position, false);
            if (editor.Parent != view)
            {
                view.Controls.Add(editor);
            }
            editor.Bounds = new Rectangle(cell.X, cell.Y, cell.Width, Math.Max(cell.Height, editor.Height));
            editor.Visible = true;
            editor.BringToFront();
            editor.Leave += CustomEditorLeave;
            editor.KeyDown += CustomEditorKeyDown;
            editor.Focus();
            // The key that started the edit was handed to the editor: typing goes on after it.
            if (editChar != '\0')
            {
                foreach (Control c in editor is TextBoxBase ? new Control[] { editor } : (IEnumerable)editor.Controls)
                {
                    TextBoxBase box = c as TextBoxBase;
                    if (box != null && box.Text.IndexOf(editChar) >= 0)
                    {
                        box.SelectionStart = box.Text.IndexOf(editChar) + 1;
                        box.SelectionLength = 0;
                        break;
                    }
                }
            }
        }

        private void CustomEditorLeave(object sender, EventArgs e)
        {
            FinishCustomEdit(true);
        }

        private void CustomEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                FinishCustomEdit(false);
                view.Focus();
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
                FinishCustomEditAndMove(e.Shift);
            }
        }

        private void FinishCustomEditAndMove(bool backwards)
        {
            FinishCustomEdit(true);
            view.Focus();
            MoveNextCell(backwards);
        }

        // Ends a custom edit: raises EndCustomEdit and writes e.Value into the cell unless CancelUpdate is set.
        private void FinishCustomEdit(bool commit)
        {
            Control editor = customEditor;
            if (editor == null)
            {
                return;
            }
            customEditor = null;
            editor.Leave -= CustomEditorLeave;
            editor.KeyDown -= CustomEditorKeyDown;
            GridEXRow row = customRow;
            GridEXColumn column = customColumn;
            if (commit)
            {
                EndCustomEditEventArgs e = new EndCustomEditEventArgs(row, column, editor, row.Cells[column].Value);
                OnEndCustomEdit(e);
                if (!e.CancelUpdate && !Equals(row.Cells[column].Value, e.Value))
                {
                    row.Cells[column].Value = e.Value;
                    dirtyRow = row.Position;
                    ColumnActionEventArgs args = new ColumnActionEventArgs(column);
                    OnCellUpdated(args);
                    OnCellEdited(args);
                }
            }
            if (customParent != null && customParent != view)
            {
                customParent.Controls.Add(editor);
                editor.Bounds = customBounds;
                editor.Visible = customVisible;
            }
            else
            {
                view.Controls.Remove(editor);
            }
            customParent = null;
        }

        private void MoveNextCell(bool backwards)
        {
            DataGridViewCell cell = view.CurrentCell;
            if (cell == null)
            {
                return;
            }
            int row = cell.RowIndex;
            int col = cell.ColumnIndex;
            int step = backwards ? -1 : 1;
            for (int guard = 0; guard < view.Columns.Count * 2 + 2; guard++)
            {
                col += step;
                if (col >= view.Columns.Count)
                {
                    col = 0;
                    row++;
                }
                else if (col < 0)
                {
                    col = view.Columns.Count - 1;
                    row--;
                }
                if (row < 0 || row >= view.Rows.Count)
                {
                    return;
                }
                GridEXColumn c = ColumnAt(col);
                if (view.Columns[col].Visible && c != null && c.Selectable)
                {
                    view.CurrentCell = view.Rows[row].Cells[col];
                    return;
                }
            }
        }

        #endregion

        #region View events

        private void HookView()
        {
            view.CellBeginEdit += ViewCellBeginEdit;
            view.CellEndEdit += (s, e) =>
            {
                if (quiet == 0)
                {
                    OnCellEdited(new ColumnActionEventArgs(ColumnAt(e.ColumnIndex)));
                }
            };
            view.CellValueChanged += (s, e) =>
            {
                if (quiet == 0 && e.RowIndex >= 0 && ColumnAt(e.ColumnIndex) != null)
                {
                    StoreUnboundEdit(e.RowIndex, e.ColumnIndex);
                    dirtyRow = e.RowIndex;
                    OnCellUpdated(new ColumnActionEventArgs(ColumnAt(e.ColumnIndex)));
                    totalBar.Invalidate();
                }
            };
            view.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (quiet == 0 && view.IsCurrentCellDirty && !(view.EditingControl is TextBox))
                {
                    OnCellValueChanged(new ColumnActionEventArgs(CurrentColumn));
                    view.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            view.EditingControlShowing += (s, e) =>
            {
                e.Control.TextChanged -= EditingTextChanged;
                e.Control.KeyDown -= EditingKeyDown;
                if (e.Control is TextBox)
                {
                    e.Control.TextChanged += EditingTextChanged;
                }
                e.Control.KeyDown += EditingKeyDown;
            };
            view.CurrentCellChanged += (s, e) =>
            {
                if (quiet == 0)
                {
                    OnCurrentCellChanged(EventArgs.Empty);
                }
            };
            view.SelectionChanged += (s, e) =>
            {
                // Not while the grid is disposed (Mono's view clears its selection then).
                if (quiet == 0 && !Disposing && !IsDisposed)
                {
                    OnSelectionChanged(EventArgs.Empty);
                }
            };
            view.RowValidating += (s, e) =>
            {
                if (quiet == 0 && !CommitRow(Row, e.RowIndex == dirtyRow))
                {
                    e.Cancel = true;
                }
            };
            view.UserDeletingRow += (s, e) => e.Cancel = true;
            view.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    GridEXRow row = GetRow(e.RowIndex);
                    if (row != null)
                    {
                        OnRowDoubleClick(new RowActionEventArgs(row));
                    }
                }
            };
            view.CellClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !view.IsCurrentCellInEditMode && customEditor == null
                    && view.CurrentCellAddress == new Point(e.ColumnIndex, e.RowIndex) && !view.Columns[e.ColumnIndex].ReadOnly && !view.ReadOnly)
                {
                    view.BeginEdit(true);
                }
            };
            // A click on a row's header makes that row current (Mono's view only selects it, and raises no RowHeaderMouseClick).
            view.MouseUp += (s, e) =>
            {
                DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.RowHeader)
                {
                    MoveTo(hit.RowIndex);
                }
            };
            view.ColumnHeaderMouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    SortByHeader(e.ColumnIndex);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    ShowFieldChooser(e.Location, e.ColumnIndex);
                }
            };
            view.CellPainting += ViewCellPainting;
            view.RowPrePaint += (s, e) =>
            {
                if (FormattingRow != null && e.RowIndex < RowCount)
                {
                    OnFormattingRow(new RowLoadEventArgs(GetRow(e.RowIndex)));
                }
            };
            view.RowPostPaint += ViewRowPostPaint;
            view.DataError += (s, e) =>
            {
                e.ThrowException = false;
                if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0 && view.IsCurrentCellInEditMode)
                {
                    e.Cancel = true;
                }
            };
            view.DataBindingComplete += (s, e) =>
            {
                RestoreUnbound();
                ComputeGroups();
                filterBar.Layout();
                totalBar.Invalidate();
            };
            view.Scroll += (s, e) =>
            {
                filterBar.Layout();
                totalBar.Invalidate();
            };
            view.ColumnWidthChanged += (s, e) =>
            {
                GridEXColumn c = ColumnAt(e.Column.Index);
                if (c != null && quiet == 0)
                {
                    quiet++;
                    c.Width = e.Column.Width;
                    quiet--;
                }
                filterBar.Layout();
                totalBar.Invalidate();
            };
            view.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    return;
                }
                OnKeyDown(e);
                if (!e.Handled && e.KeyCode == Keys.Delete && !view.IsCurrentCellInEditMode && allowDelete == InheritableBoolean.True)
                {
                    e.Handled = true;
                    Delete();
                }
            };
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.MouseDown += (s, e) => OnMouseDown(TranslateMouse(e));
            view.MouseUp += (s, e) => OnMouseUp(TranslateMouse(e));
            view.MouseMove += (s, e) => OnMouseMove(TranslateMouse(e));
        }

        // The field chooser: a menu of the columns on a right click on a header; unchecking hides a column.
        private void ShowFieldChooser(Point location, int viewColumn)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.RightToLeft = RightToLeft;
            foreach (GridEXColumn c in Table.Columns)
            {
                if (c.Caption.Length == 0 || c.Width <= 0)
                {
                    continue;
                }
                GridEXColumn column = c;
                ToolStripMenuItem item = new ToolStripMenuItem(c.Caption);
                item.Checked = c.Visible;
                item.CheckOnClick = true;
                item.CheckedChanged += (s, e) => column.Visible = item.Checked;
                menu.Items.Add(item);
            }
            menu.Closed += (s, e) =>
            {
                OnFieldChooserClosed(EventArgs.Empty);
                BeginInvoke(new Action(menu.Dispose));
            };
            Rectangle header = view.GetCellDisplayRectangle(viewColumn, -1, false);
            menu.Show(view, new Point(header.X + location.X, header.Y + location.Y));
        }

        private MouseEventArgs TranslateMouse(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta);
        }

        private void EditingTextChanged(object sender, EventArgs e)
        {
            if (quiet == 0 && view.IsCurrentCellInEditMode)
            {
                OnCellValueChanged(new ColumnActionEventArgs(CurrentColumn));
            }
        }

        private void EditingKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                OnKeyDown(e);
            }
        }

        private void StoreUnboundEdit(int rowIndex, int columnIndex)
        {
            GridEXColumn c = ColumnAt(columnIndex);
            if (c == null || view.Columns[columnIndex].DataPropertyName.Length > 0 || boundView == null || rowIndex >= boundView.Count)
            {
                return;
            }
            DataRow row = boundView[rowIndex].Row;
            Dictionary<GridEXColumn, object> values;
            if (!unbound.TryGetValue(row, out values))
            {
                values = new Dictionary<GridEXColumn, object>();
                unbound[row] = values;
            }
            values[c] = view.Rows[rowIndex].Cells[columnIndex].Value;
        }

        private void ViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridEXColumn c = ColumnAt(e.ColumnIndex);
            if (quiet > 0 || c == null)
            {
                return;
            }
            if (!c.Selectable || c.ReadOnlyCell || allowEdit == InheritableBoolean.False)
            {
                e.Cancel = true;
                return;
            }
            GridEXRow row = GetRow(e.RowIndex);
            EditingCellEventArgs args = new EditingCellEventArgs(c);
            OnEditingCell(args);
            if (args.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (c.CustomEditCell)
            {
                e.Cancel = true;
                QueueCustomEdit(row, e.RowIndex, c, '\0');
            }
        }

        // A character typed on a custom-edit cell starts the custom editor with that character (EditChar).
        private bool KeyStartsCustomEdit(char ch)
        {
            DataGridViewCell cell = view.CurrentCell;
            GridEXColumn c = cell == null ? null : ColumnAt(cell.ColumnIndex);
            if (c == null || !c.CustomEditCell || char.IsControl(ch) || view.IsCurrentCellInEditMode || customEditor != null
                || !c.Selectable || c.ReadOnlyCell || allowEdit == InheritableBoolean.False)
            {
                return false;
            }
            EditingCellEventArgs args = new EditingCellEventArgs(c);
            OnEditingCell(args);
            if (!args.Cancel)
            {
                QueueCustomEdit(GetRow(cell.RowIndex), cell.RowIndex, c, ch);
            }
            return true;
        }

        private void QueueCustomEdit(GridEXRow row, int position, GridEXColumn column, char ch)
        {
            if (pendingColumn != null)
            {
                if (ch != '\0')
                {
                    pendingChar = ch;
                }
                return;
            }
            if (row != null && row.RowType == RowType.NewRecord && position == view.NewRowIndex)
            {
                BeginNewRow();
                position = Row;
            }
            pendingColumn = column;
            pendingPosition = position;
            pendingChar = ch;
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(StartPendingCustomEdit));
            }
            else
            {
                StartPendingCustomEdit();
            }
        }

        private void StartPendingCustomEdit()
        {
            GridEXColumn column = pendingColumn;
            pendingColumn = null;
            if (column != null && customEditor == null)
            {
                StartCustomEdit(pendingPosition, column, pendingChar);
            }
        }

        // Owner-drawn columns: DrawGridArea paints the cell; otherwise the view paints it.
        private void ViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            GridEXColumn c = ColumnAt(e.ColumnIndex);
            GridEXRow row = c != null && c.IsOwnerDrawnCell ? GetRow(e.RowIndex) : null;
            if (row == null)
            {
                return;
            }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            Rectangle bounds = e.CellBounds;
            if (groupStarts.Contains(e.RowIndex))
            {
                bounds = new Rectangle(bounds.X, bounds.Y + GroupBand, bounds.Width, bounds.Height - GroupBand);
            }
            Color fore = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            using (Brush brush = new SolidBrush(fore))
            using (StringFormat format = CellFormat(e.CellStyle.Alignment))
            {
                DrawGridAreaEventArgs args = new DrawGridAreaEventArgs(e.Graphics, bounds, row, c, e.CellStyle.Font, brush, format,
                    () => PaintCellBackground(e, selected));
                OnDrawGridArea(args);
                if (args.Handled)
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        // The cell's back colour, the selection's when selected (Mono's PaintBackground leaves selected cells white).
        private static void PaintCellBackground(DataGridViewCellPaintingEventArgs e, bool selected)
        {
            using (Brush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(back, e.CellBounds);
            }
        }

        private StringFormat CellFormat(DataGridViewContentAlignment alignment)
        {
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;
            bool rtl = RightToLeft == RightToLeft.Yes;
            switch (alignment)
            {
                case DataGridViewContentAlignment.MiddleCenter:
                    format.Alignment = StringAlignment.Center;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    format.Alignment = rtl ? StringAlignment.Near : StringAlignment.Far;
                    break;
                default:
                    format.Alignment = rtl ? StringAlignment.Far : StringAlignment.Near;
                    break;
            }
            return format;
        }

        private void ViewRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!groupStarts.Contains(e.RowIndex) || e.RowIndex >= RowCount)
            {
                return;
            }
            Rectangle band = new Rectangle(e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width, GroupBand);
            using (Brush back = new SolidBrush(SystemColors.Control))
            {
                e.Graphics.FillRectangle(back, band);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, band.Left, band.Bottom - 1, band.Right, band.Bottom - 1);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            if (RightToLeft == RightToLeft.Yes)
            {
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, GroupCaption(e.RowIndex), bold, Rectangle.Inflate(band, -4, 0), ForeColor, flags);
            }
        }

        private void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.ItemAdded
                || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.ItemMoved)
            {
                if (Table.Groups.Count > 0 && IsHandleCreated)
                {
                    BeginInvoke(new Action(ComputeGroups));
                }
            }
            totalBar.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (view.EditingControl != null)
            {
                view.EditingControl.Focus();
            }
            else
            {
                view.Focus();
            }
        }

        // The record being edited, or started in the new-record row, is ended when the focus leaves the grid (a click on a
        // button beside it), as Janus's UpdateOnLeave does.
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            UpdateData();
        }

        protected override void OnContextMenuChanged(EventArgs e)
        {
            base.OnContextMenuChanged(e);
            view.ContextMenu = ContextMenu;
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            view.ContextMenuStrip = ContextMenuStrip;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            view.RowTemplate.Height = Math.Max(Font.Height + 8, 22);
            totalBar.Height = view.RowTemplate.Height + 2;
            filterBar.Height = view.RowTemplate.Height + 2;
        }

        #endregion

        #region Inner controls


        // The DataGridView the grid is built on: Enter/Tab behaviour and CurrentCellChanging.
        private sealed class GridView : DataGridView
        {
            private readonly GridEX owner;

            public GridView(GridEX owner)
            {
                this.owner = owner;
                AutoGenerateColumns = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                RowHeadersWidth = 24;
                BackgroundColor = SystemColors.Window;
                RowTemplate.Height = 22;
            }

            // Moving into the new-record row starts one record, in a row of its own above the new-record row: none while one
            // is started and not ended. (Mono's view would take the new-record row for the record, and go on doing so after
            // the grid ended the record.)
            protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
            {
                if (owner.PendingNewRow() == null)
                {
                    ((CurrencyManager)BindingContext[DataSource, DataMember]).AddNew();
                }
            }

            // Text the current cell refuses keeps its edit, and the record it is in, as they are (Mono's EndEdit would end the
            // record, started in the new-record row or edited, behind the grid's back).
            internal bool CommitOpenEdit(bool focusEditor)
            {
                if (!IsCurrentCellInEditMode || CommitEdit(DataGridViewDataErrorContexts.Commit))
                {
                    return true;
                }
                if (focusEditor && EditingControl != null)
                {
                    EditingControl.Focus();
                }
                return false;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (CommitOpenEdit(true))
                {
                    base.OnMouseDown(e);
                }
            }

            protected override void OnLeave(EventArgs e)
            {
                if (CommitOpenEdit(false))
                {
                    base.OnLeave(e);
                }
            }

            internal bool Parse(DataGridViewCell cell, object formattedValue, DataGridViewCellStyle style, out object value)
            {
                Type type = cell.OwningColumn != null && cell.OwningColumn.ValueType != null ? cell.OwningColumn.ValueType : cell.ValueType;
                DataGridViewCellParsingEventArgs e = new DataGridViewCellParsingEventArgs(cell.RowIndex, cell.ColumnIndex, formattedValue, type, style);
                OnCellParsing(e);
                value = e.Value;
                return e.ParsingApplied;
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                if (owner.KeyStartsCustomEdit(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
                base.OnKeyPress(e);
            }

            // Enter reaches the grid's KeyDown handlers first (the view would swallow it), then EnterKeyBehavior applies.
            // Enter in a custom editor (which passes it on here) ends the custom edit first.
            protected override bool ProcessDialogKey(Keys keyData)
            {
                if ((keyData & Keys.KeyCode) == Keys.Enter)
                {
                    if (owner.customEditor != null)
                    {
                        owner.FinishCustomEdit(true);
                        Focus();
                    }
                    KeyEventArgs e = new KeyEventArgs(keyData);
                    owner.OnKeyDown(e);
                    if (e.Handled)
                    {
                        return true;
                    }
                    if ((keyData & (Keys.Control | Keys.Alt)) == 0 && NextCellOnEnter)
                    {
                        Point cell = CurrentCellAddress;
                        if (!CommitOpenEdit(true) || IsCurrentCellInEditMode && !EndEdit())
                        {
                            return true;
                        }
                        // Ending the edit of the new record's row ends that record and leaves the view on the next one.
                        if (CurrentCellAddress != cell && cell.Y >= 0 && cell.Y < Rows.Count)
                        {
                            CurrentCell = Rows[cell.Y].Cells[cell.X];
                        }
                        owner.MoveNextCell((keyData & Keys.Shift) != 0);
                        return true;
                    }
                }
                return base.ProcessDialogKey(keyData);
            }

            // Tab in a custom editor ends its edit and moves to the next cell (the editor, a container, would move to its own button).
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if ((keyData & ~Keys.Shift) == Keys.Tab && owner.customEditor != null && owner.customEditor.ContainsFocus)
                {
                    owner.FinishCustomEditAndMove((keyData & Keys.Shift) != 0);
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }

            private bool NextCellOnEnter
            {
                get
                {
                    EnterKeyBehavior b = owner.EnterKeyBehavior;
                    return b == EnterKeyBehavior.NextCell || b == EnterKeyBehavior.MoveToNextCell || b == EnterKeyBehavior.EnterLikeTabKey
                        || b == EnterKeyBehavior.TabCell;
                }
            }

            protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress,
                bool validateCurrentCell, bool throughMouseClick)
            {
                // When the data loses its last row, Mono's view moves the current cell onto the new-record row, which
                // starts a new record: it goes to the row before instead.
                if (AllowUserToAddRows && rowIndex >= 0 && rowIndex == NewRowIndex && owner.boundView != null && owner.boundView.Count < NewRowIndex)
                {
                    rowIndex = NewRowIndex - 2;
                    columnIndex = rowIndex < 0 ? -1 : columnIndex;
                }
                if (owner.quiet == 0 && columnIndex >= 0 && rowIndex >= 0 && CurrentCellAddress != new Point(columnIndex, rowIndex))
                {
                    CurrentCellChangingEventArgs e = new CurrentCellChangingEventArgs();
                    owner.OnCurrentCellChanging(e);
                    if (e.Cancel || !CommitOpenEdit(true))
                    {
                        return false;
                    }
                    if (rowIndex != CurrentCellAddress.Y && CurrentCellAddress.Y >= 0)
                    {
                        if (IsCurrentCellInEditMode && !EndEdit())
                        {
                            return false;
                        }
                        if (!owner.CommitRow(CurrentCellAddress.Y, CurrentCellAddress.Y == owner.dirtyRow))
                        {
                            return false;
                        }
                    }
                }
                bool newRow = AllowUserToAddRows && rowIndex >= 0 && rowIndex == NewRowIndex;
                if (!base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick))
                {
                    return false;
                }
                // Starting the new record moves the view to its first column: the cell asked for.
                if (newRow && columnIndex >= 0 && CurrentCellAddress.X != columnIndex && CurrentCellAddress.Y == rowIndex)
                {
                    return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, false, throughMouseClick);
                }
                return true;
            }
        }

        // A text cell whose typed text the grid's CellParsing handlers parse first (the view would parse it without them).
        private sealed class TextCell : DataGridViewTextBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                GridView view = DataGridView as GridView;
                object value;
                if (view != null && view.Parse(this, formattedValue, cellStyle, out value))
                {
                    return value;
                }
                DataRowView record = RowIndex < 0 ? null : DataGridView.Rows[RowIndex].DataBoundItem as DataRowView;
                // An empty text is the data's null, as a bound grid gives it.
                if (record != null && "".Equals(formattedValue))
                {
                    return DBNull.Value;
                }
                // A number is read with the group separators that its format shows ("300,000"; Mono's view refuses them).
                // (the type is the data column's: a column made before the grid was bound holds any value)
                string member = OwningColumn == null ? "" : OwningColumn.DataPropertyName;
                Type type = record != null && record.Row.Table.Columns.Contains(member) ? record.Row.Table.Columns[member].DataType : ValueType;
                TypeCode code = type == null ? TypeCode.Empty : Type.GetTypeCode(type);
                decimal number;
                if (code >= TypeCode.SByte && code <= TypeCode.Decimal && formattedValue is string
                    && decimal.TryParse((string)formattedValue, NumberStyles.Number, cellStyle.FormatProvider ?? CultureInfo.CurrentCulture, out number))
                {
                    return Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
                }
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }

            // Mono's view writes back the value of an edit that changed nothing: the record is left untouched.
            protected override bool SetValue(int rowIndex, object value)
            {
                return Equals(GetValue(rowIndex), value) || base.SetValue(rowIndex, value);
            }
        }

        // A combo cell that stores the value of the item whose text was picked (the view would parse the text as the value).
        private sealed class ValueListCell : DataGridViewComboBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                DataGridViewComboBoxColumn column = OwningColumn as DataGridViewComboBoxColumn;
                DataTable items = (DataSource ?? (column == null ? null : column.DataSource)) as DataTable;
                string display = column == null ? DisplayMember : column.DisplayMember, value = column == null ? ValueMember : column.ValueMember;
                if (items != null && formattedValue is string && items.Columns.Contains(display) && items.Columns.Contains(value))
                {
                    foreach (DataRow item in items.Rows)
                    {
                        if (Convert.ToString(item[display]) == (string)formattedValue)
                        {
                            return item[value];
                        }
                    }
                }
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }

            // Mono's view writes back the value of an edit that changed nothing: the record is left untouched.
            protected override bool SetValue(int rowIndex, object value)
            {
                return Equals(GetValue(rowIndex), value) || base.SetValue(rowIndex, value);
            }
        }

        // The total row under the grid: aggregates of the columns with an AggregateFunction.
        private sealed class TotalBar : Control
        {
            private readonly GridEX owner;

            public TotalBar(GridEX owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
                Height = 24;
                BackColor = SystemColors.Control;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                GridView view = owner.view;
                GridEXRow total = owner.GetTotalRow();
                using (Font bold = new Font(Font, FontStyle.Bold))
                using (Brush fore = new SolidBrush(ForeColor))
                {
                    foreach (DataGridViewColumn dc in view.Columns)
                    {
                        GridEXColumn c = dc.Tag as GridEXColumn;
                        if (c == null || !dc.Visible)
                        {
                            continue;
                        }
                        Rectangle r = view.GetColumnDisplayRectangle(dc.Index, false);
                        if (r.Width <= 0)
                        {
                            continue;
                        }
                        Rectangle bounds = new Rectangle(r.X, 0, r.Width, Height - 1);
                        object value = owner.ComputeTotal(c);
                        string format = string.IsNullOrEmpty(c.TotalFormatString) ? c.FormatString : c.TotalFormatString;
                        string text = value is IFormattable && format.Length > 0
                            ? ((IFormattable)value).ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
                        using (StringFormat sf = owner.CellFormat(dc.DefaultCellStyle.Alignment))
                        {
                            DrawGridAreaEventArgs args = new DrawGridAreaEventArgs(e.Graphics, bounds, total, c, bold, fore, sf,
                                () => e.Graphics.FillRectangle(SystemBrushes.Control, bounds));
                            if (c.IsOwnerDrawnCell)
                            {
                                owner.OnDrawGridArea(args);
                            }
                            if (!args.Handled)
                            {
                                e.Graphics.DrawString(text, bold, fore, bounds, sf);
                            }
                        }
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                    }
                }
            }
        }

        // The filter row above the grid: one box per visible column; typing filters the rows.
        private sealed class FilterBar : Control
        {
            private readonly GridEX owner;
            private readonly Dictionary<GridEXColumn, TextBox> boxes = new Dictionary<GridEXColumn, TextBox>();

            public FilterBar(GridEX owner)
            {
                this.owner = owner;
                Height = 24;
            }

            public void Build()
            {
                foreach (TextBox box in boxes.Values)
                {
                    box.Dispose();
                }
                boxes.Clear();
                foreach (GridEXColumn c in owner.Table.Columns)
                {
                    if (owner.FindDataColumn(c.BoundName) == null)
                    {
                        continue;
                    }
                    TextBox box = new TextBox();
                    box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    box.TextChanged += (s, e) => Apply();
                    boxes[c] = box;
                    Controls.Add(box);
                }
                Layout();
            }

            public new void Layout()
            {
                GridView view = owner.view;
                foreach (KeyValuePair<GridEXColumn, TextBox> kv in boxes)
                {
                    DataGridViewColumn dc = owner.ViewColumn(kv.Key);
                    Rectangle r = dc == null || !dc.Visible ? Rectangle.Empty : view.GetColumnDisplayRectangle(dc.Index, false);
                    kv.Value.Visible = r.Width > 0;
                    if (r.Width > 0)
                    {
                        kv.Value.SetBounds(r.X, 1, r.Width, Height - 2);
                    }
                }
            }

            private void Apply()
            {
                DataView data = owner.boundView;
                if (data == null)
                {
                    return;
                }
                StringBuilder filter = new StringBuilder();
                foreach (KeyValuePair<GridEXColumn, TextBox> kv in boxes)
                {
                    string text = kv.Value.Text.Trim();
                    DataColumn dc = owner.FindDataColumn(kv.Key.BoundName);
                    if (text.Length == 0 || dc == null)
                    {
                        continue;
                    }
                    if (filter.Length > 0)
                    {
                        filter.Append(" AND ");
                    }
                    string name = "[" + dc.ColumnName.Replace("]", "\\]") + "]";
                    if (dc.DataType != typeof(string))
                    {
                        name = "CONVERT(" + name + ", 'System.String')";
                    }
                    StringBuilder escaped = new StringBuilder();
                    foreach (char ch in text)
                    {
                        if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                        {
                            escaped.Append('[').Append(ch).Append(']');
                        }
                        else if (ch == '\'')
                        {
                            escaped.Append("''");
                        }
                        else
                        {
                            escaped.Append(ch);
                        }
                    }
                    filter.Append(name).Append(" LIKE '%").Append(escaped).Append("%'");
                }
                owner.view.EndEdit();
                data.RowFilter = filter.ToString();
                owner.OnFilterApplied(EventArgs.Empty);
            }
        }

        #endregion
    }
}

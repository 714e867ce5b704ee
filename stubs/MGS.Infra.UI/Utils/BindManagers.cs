// Stand-in for MGS.Infra.UI.Utils (MGS framework): the bind managers. They load a facade's rows, show them in
// controls and grids, and run the record commands (new, edit, save, cancel, delete) with their events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MGS.Data;
using MGS.Infra.Tiers;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;

namespace MGS.Infra.UI.Utils
{
    public delegate void CommandExecEventHandler(object sender, CommandExecEventArgs e);
    public delegate void EditModeChangedEventHandler(object sender, EditModeChangedEventArgs e);
    public delegate void ValidateDataEventHandler(object sender, ValidateDataEventArgs e);

    public class CommandExecEventArgs : EventArgs
    {
        public CommandExecEventArgs(CommandExecTypes command, DataRow row)
        {
            Command = command;
            Row = row;
        }

        public CommandExecTypes Command { get; private set; }
        public DataRow Row { get; private set; }
        public bool Cancel { get; set; }
    }

    public class EditModeChangedEventArgs : EventArgs
    {
        public EditModeChangedEventArgs(EditModeStyle editMode)
        {
            EditMode = editMode;
        }

        public EditModeStyle EditMode { get; private set; }
    }

    public class ValidateDataEventArgs : EventArgs
    {
        public ValidateDataEventArgs(DataRow row)
        {
            Row = row;
            IsValid = true;
        }

        public DataRow Row { get; private set; }
        public bool IsValid { get; set; }
    }

    // What DataBindManager and GridBindManager share: loading, the edit state and the record commands.
    public abstract class BindManagerBase : Component
    {
        private IDataNavigator navigator;
        private Criteria criteria;
        private OrderBy orderBy;
        private EditModeStyle editMode = EditModeStyle.View;
        protected DataTable table;
        // Above zero while the manager itself writes values into controls and tables.
        protected int loading;

        public event CommandExecEventHandler BeforeCommandExec;
        public event CommandExecEventHandler AfterCommandExec;
        public event EditModeChangedEventHandler EditModeChanged;
        public event ValidateDataEventHandler BeforeValidateData;
        public event ValidateDataEventHandler AfterValidateData;

        public IBusinessFacadeLayerBase Service { get; set; }

        public EditModeStyle EditMode
        {
            get { return editMode; }
        }

        public IDataNavigator Navigator
        {
            get { return navigator; }
            set
            {
                if (navigator != null && navigator != value)
                    navigator.BindingManager = null;
                navigator = value;
                if (navigator != null && navigator.BindingManager != this)
                    navigator.BindingManager = this;
            }
        }

        public abstract DataRow CurrentRow { get; }
        public abstract int RecCount { get; }

        public bool EOF
        {
            get { return CurrentRow == null; }
        }

        // Raised when the state or the current record changes, for the navigator's buttons.
        internal event EventHandler StateChanged;

        public void LoadData()
        {
            LoadData(Service.Criteria, Service.OrderBy);
        }

        public void LoadData(Criteria criteria)
        {
            LoadData(criteria, Service.OrderBy);
        }

        public void LoadData(Criteria criteria, OrderBy orderBy)
        {
            this.criteria = criteria;
            this.orderBy = orderBy;
            Fill(null);
        }

        // Loads the rows again by the last criteria and stays on the same record where it still exists.
        public void Requery()
        {
            DataRow row = CurrentRow;
            Fill(row == null || row.RowState == DataRowState.Added ? null : Identity.DiscoverPrimaryKey(row));
        }

        private void Fill(Identity stay)
        {
            if (editMode != EditModeStyle.View)
                SetMode(EditModeStyle.View);
            DataTable loaded = Service.GetByCriteria(criteria, orderBy).ADODataTable;
            Prepare(loaded);
            table = loaded;
            Bind();
            if (stay != null)
                MoveByID(stay);
            OnStateChanged();
        }

        // Column rules are checked by the manager's validation and by the database; the table only holds the values.
        internal static void Prepare(DataTable t)
        {
            foreach (DataColumn c in t.Columns)
            {
                if (!t.PrimaryKey.Contains(c))
                    c.AllowDBNull = true;
            }
        }

        protected abstract void Bind();
        protected abstract void MoveTo(DataRow row);
        public abstract void MoveFirst();
        public abstract void MoveLast();
        public abstract void MoveNext();
        public abstract void MovePrevious();

        // Moves to the record with this key, as the database holds it now; a record saved since the rows were loaded is
        // found by loading them again.
        public void MoveByID(Identity id)
        {
            if (table == null || editMode != EditModeStyle.View)
                return;
            for (int attempt = 0; attempt < 2; attempt++)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted
                        && id.Columns.All(c => ControlSupport.SameValue(row[c.ColumnName], c.Value)))
                    {
                        ReadAgain(row);
                        MoveTo(row);
                        return;
                    }
                }
                if (attempt == 0)
                    Fill(null);
            }
        }

        public void AddNew()
        {
            if (table != null && editMode == EditModeStyle.View)
                Run(CommandExecTypes.AddNew, () => Enter(EditModeStyle.AddNew, () => NewRow()), false);
        }

        public void Edit()
        {
            if (CurrentRow != null && editMode == EditModeStyle.View)
                Run(CommandExecTypes.Edit, () => Enter(EditModeStyle.Edit, null), true);
        }

        public void SaveChanges()
        {
            if (editMode != EditModeStyle.View)
                Run(CommandExecTypes.Save, () => Save() && Leave(null), true);
        }

        public void RejectChanges()
        {
            if (editMode != EditModeStyle.View)
                Run(CommandExecTypes.Cancel, () => Leave(Reject), true);
        }

        public void Delete()
        {
            DataRow row = CurrentRow;
            if (row == null || editMode != EditModeStyle.View)
                return;
            if (MessageBox.ShowMessage("آیا از حذف این رکورد اطمینان دارید؟", "حذف", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            Run(CommandExecTypes.Delete, () =>
            {
                row.Delete();
                if (!Write())
                {
                    Reject();
                    return false;
                }
                Bind();
                return true;
            }, true);
        }

        // Before…/AfterCommandExec around a command; the After event comes only when the command did its work.
        private void Run(CommandExecTypes command, Func<bool> work, bool rowBefore)
        {
            CommandExecEventArgs before = new CommandExecEventArgs(command, rowBefore ? CurrentRow : null);
            if (BeforeCommandExec != null)
                BeforeCommandExec(this, before);
            if (before.Cancel || !work())
                return;
            if (AfterCommandExec != null)
                AfterCommandExec(this, new CommandExecEventArgs(command, CurrentRow));
        }

        private bool Enter(EditModeStyle mode, Action start)
        {
            CommandExecEventArgs before = new CommandExecEventArgs(CommandExecTypes.EditModeOn, CurrentRow);
            if (BeforeCommandExec != null)
                BeforeCommandExec(this, before);
            if (before.Cancel)
                return false;
            if (start != null)
                start();
            SetMode(mode);
            if (AfterCommandExec != null)
                AfterCommandExec(this, new CommandExecEventArgs(CommandExecTypes.EditModeOn, CurrentRow));
            return true;
        }

        private bool Leave(Action finish)
        {
            if (BeforeCommandExec != null)
                BeforeCommandExec(this, new CommandExecEventArgs(CommandExecTypes.EditModeOff, CurrentRow));
            if (finish != null)
                finish();
            SetMode(EditModeStyle.View);
            if (AfterCommandExec != null)
                AfterCommandExec(this, new CommandExecEventArgs(CommandExecTypes.EditModeOff, CurrentRow));
            return true;
        }

        private void SetMode(EditModeStyle mode)
        {
            editMode = mode;
            ApplyLocks();
            if (EditModeChanged != null)
                EditModeChanged(this, new EditModeChangedEventArgs(mode));
            OnStateChanged();
        }

        // Validates the record, then writes the table (and the child rows of its relations) through the Service; a new
        // record that was written raises AfterCommandExec(Insert).
        private bool Save()
        {
            DataRow row = CurrentRow;
            if (!Collect())
                return false;
            ValidateDataEventArgs e = new ValidateDataEventArgs(row);
            if (BeforeValidateData != null)
                BeforeValidateData(this, e);
            if (e.IsValid && !Validate())
                e.IsValid = false;
            if (e.IsValid && AfterValidateData != null)
                AfterValidateData(this, e);
            bool added = row != null && row.RowState == DataRowState.Added;
            DataRow[] written = table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified).ToArray();
            if (!e.IsValid || !Write())
                return false;
            ReadBack(written);
            if (row != null && row.RowState != DataRowState.Detached)
                MoveTo(row);
            if (added && AfterCommandExec != null)
                AfterCommandExec(this, new CommandExecEventArgs(CommandExecTypes.Insert, row));
            return true;
        }

        private bool Write()
        {
            try
            {
                Service.SaveChanges(table);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.ShowMessage("ذخیره اطلاعات انجام نشد:" + Environment.NewLine + ex.Message, "خطا",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        // The record as the database holds it now (another window may have changed it since the rows were loaded).
        protected void ReadAgain(DataRow row)
        {
            loading++;
            ReadBack(new[] { row });
            loading--;
        }

        // The written rows take what the entity reads back for them (the columns of its view: descriptions, solar dates).
        private void ReadBack(IEnumerable<DataRow> rows)
        {
            foreach (DataRow row in rows.Where(r => r.RowState != DataRowState.Detached && r.Table.PrimaryKey.Length > 0))
            {
                DataRow stored = (DataRow)Service.GetByID(Identity.DiscoverPrimaryKey(row));
                if (stored == null)
                    continue;
                foreach (DataColumn column in table.Columns)
                {
                    if (stored.Table.Columns.Contains(column.ColumnName) && !column.ReadOnly && !Equals(row[column], stored[column.ColumnName]))
                        row[column] = stored[column.ColumnName];
                }
                row.AcceptChanges();
            }
        }

        // Row added by AddNew (in the table, so that grids show it and the save writes it).
        protected virtual DataRow NewRow()
        {
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            MoveTo(row);
            return row;
        }

        protected virtual void Reject()
        {
            // A record started in a grid's new-record row is not in the table yet.
            foreach (DataRowView started in table.DefaultView.Cast<DataRowView>().Where(v => v.IsNew).ToArray())
                started.CancelEdit();
            table.RejectChanges();
            Bind();
        }

        // Copies what the user entered into the current row; false when a value does not fit its column.
        protected abstract bool Collect();
        protected abstract bool Validate();
        protected abstract void ApplyLocks();

        // Called when the user changes a bound value while browsing: the record goes into edit mode. When that is
        // refused (no permission, or a BeforeCommandExec handler cancels), a control shows the stored value again.
        protected void UserChanged(bool inControl)
        {
            if (loading > 0 || editMode != EditModeStyle.View || CurrentRow == null)
                return;
            if (EditAllowed)
                Edit();
            if (editMode == EditModeStyle.View && inControl)
                Bind();
        }

        internal bool EditAllowed
        {
            get
            {
                NavigatorBase bar = navigator as NavigatorBase;
                return bar == null || bar.EditAllowed;
            }
        }

        protected void OnStateChanged()
        {
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }

        // Checks the Required columns of a grid's added and changed rows.
        protected static bool ValidateGrid(IGrid grid)
        {
            UltraGrid ultra = grid as UltraGrid;
            return ultra == null || ultra.CheckRequired();
        }

        // Drops the added rows in which the user entered nothing (the grid's empty new-record rows); a value that the
        // column or the grid's column gives a new row is not one that the user entered.
        protected static void DropBlankRows(DataTable t, string foreignKey, IGrid grid)
        {
            UltraGrid ultra = grid as UltraGrid;
            foreach (DataRow row in t.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added).ToArray())
            {
                if (t.Columns.Cast<DataColumn>().All(c => c.AutoIncrement || t.PrimaryKey.Contains(c) || c.ColumnName == foreignKey
                        || ControlSupport.IsEmpty(row[c]) || Equals(row[c], c.DefaultValue)
                        || (ultra != null && Equals(row[c], ultra.NewRowDefault(c)))))
                    t.Rows.Remove(row);
            }
        }

        // A value as the column stores it: empty text becomes null except in text columns.
        internal static object ToColumn(DataColumn column, object value)
        {
            if (ControlSupport.IsEmpty(value))
                return column.DataType == typeof(string) && value is string ? value : DBNull.Value;
            if (column.DataType.IsInstanceOfType(value) || column.DataType == typeof(object))
                return value;
            return Convert.ChangeType(value is string ? ((string)value).Trim() : value, column.DataType,
                System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    // Binds the current record of a facade's rows to data-aware controls, detail grids and a navigator.
    public class DataBindManager : BindManagerBase
    {
        private readonly List<IControl> controls = new List<IControl>();
        private readonly List<IGrid> grids = new List<IGrid>();
        private readonly HashSet<IControl> hooked = new HashSet<IControl>();
        private DataView view;
        private int position = -1;

        public List<IControl> Controls
        {
            get { return controls; }
        }

        public List<IGrid> Grids
        {
            get { return grids; }
        }

        public override DataRow CurrentRow
        {
            get { return view != null && position >= 0 && position < view.Count ? view[position].Row : null; }
        }

        public override int RecCount
        {
            get { return view == null ? 0 : view.Count; }
        }

        public override void MoveFirst() { Go(0); }
        public override void MoveLast() { Go(RecCount - 1); }
        public override void MoveNext() { Go(Math.Min(position + 1, RecCount - 1)); }
        public override void MovePrevious() { Go(Math.Max(position - 1, 0)); }

        private void Go(int index)
        {
            if (EditMode == EditModeStyle.View && index >= 0 && index < RecCount && index != position)
            {
                position = index;
                ReadAgain(CurrentRow);
                Show();
            }
        }

        protected override void MoveTo(DataRow row)
        {
            for (int i = 0; i < RecCount; i++)
            {
                if (view[i].Row == row)
                {
                    position = i;
                    Show();
                    return;
                }
            }
        }

        protected override void Bind()
        {
            DataRow current = CurrentRow;
            view = new DataView(table);
            position = view.Count == 0 ? -1 : 0;
            if (current != null && current.RowState != DataRowState.Detached)
                MoveTo(current);
            else
                Show();
        }

        // Shows the current record in the controls and its child rows in the grids.
        private void Show()
        {
            loading++;
            try
            {
                DataRow row = CurrentRow;
                foreach (IControl control in controls)
                {
                    Hook(control);
                    control.ClearError();
                    if (row == null)
                        control.Reset();
                    else if (!string.IsNullOrEmpty(control.DataMember) && table.Columns.Contains(control.DataMember))
                        control.SetValue(row[control.DataMember]);
                }
                foreach (IGrid grid in grids)
                    grid.SetDataSource(grid.Relation == null ? table : Children(grid.Relation, row));
                ApplyLocks();
            }
            finally
            {
                loading--;
            }
            OnStateChanged();
        }

        // The child rows of a master row, registered on the master table for the facade's SaveChanges.
        private DataTable Children(FacadeRelation relation, DataRow master)
        {
            DataTable children = master == null || master.RowState == DataRowState.Added
                ? relation.Child.CreateTable().ADODataTable
                : relation.Child.GetByCriteria(Criteria.EqualCriteria(relation.ForeignKeyColumn, MasterKey(master)),
                    relation.Child.OrderBy).ADODataTable;
            Prepare(children);
            table.ExtendedProperties[relation] = children;
            // The foreign key of rows added in the grid is set when the record is saved (Collect).
            children.ColumnChanged += (sender, e) => UserChanged(false);
            children.RowDeleted += (sender, e) => UserChanged(false);
            return children;
        }

        private static object MasterKey(DataRow master)
        {
            return master[master.Table.PrimaryKey[0]];
        }

        protected override DataRow NewRow()
        {
            DataRow row = base.NewRow();
            loading++;
            foreach (IControl control in controls)
                control.Reset();
            loading--;
            return row;
        }

        protected override bool Collect()
        {
            DataRow row = CurrentRow;
            if (row == null)
                return true;
            foreach (IControl control in controls)
            {
                if (string.IsNullOrEmpty(control.DataMember) || !table.Columns.Contains(control.DataMember))
                    continue;
                DataColumn column = table.Columns[control.DataMember];
                try
                {
                    object value = ToColumn(column, control.GetValue());
                    if (!Equals(row[column], value))
                        row[column] = value;
                }
                catch (Exception)
                {
                    return Refuse(control, "مقدار «" + Name(control) + "» معتبر نیست.");
                }
            }
            foreach (IGrid grid in grids)
            {
                if (grid.Relation == null)
                    continue;
                // Rows a caller gave the grid (SetDataSource) are the record's child rows then.
                DataTable children = grid.GetDataSource() ?? table.ExtendedProperties[grid.Relation] as DataTable;
                if (children == null)
                    continue;
                table.ExtendedProperties[grid.Relation] = children;
                if (!grid.UpdateData())
                    return false;
                DropBlankRows(children, grid.Relation.ForeignKeyColumn, grid);
                // New masters get their key from the database; the child rows follow it when the facade saves.
                foreach (DataRow child in children.Rows)
                {
                    if (child.RowState != DataRowState.Deleted && !ControlSupport.SameValue(child[grid.Relation.ForeignKeyColumn], MasterKey(row)))
                        child[grid.Relation.ForeignKeyColumn] = MasterKey(row);
                }
            }
            return true;
        }

        protected override bool Validate()
        {
            foreach (IControl control in controls)
            {
                if (control.Required && control.Visible && ControlSupport.IsEmpty(control.GetValue()))
                    return Refuse(control, "لطفا «" + Name(control) + "» را وارد کنید.");
            }
            return grids.All(ValidateGrid);
        }

        private static string Name(IControl control)
        {
            return string.IsNullOrEmpty(control.FarsiName) ? control.DataMember : control.FarsiName;
        }

        private static bool Refuse(IControl control, string message)
        {
            control.SetError(message);
            MessageBox.ShowMessage(message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            control.Select();
            return false;
        }

        protected override void Reject()
        {
            foreach (IGrid grid in grids)
            {
                DataTable children = grid.Relation == null ? null : table.ExtendedProperties[grid.Relation] as DataTable;
                if (children != null)
                    children.RejectChanges();
            }
            base.Reject();
        }

        protected override void ApplyLocks()
        {
            bool locked = EditMode == EditModeStyle.View && (CurrentRow == null || !EditAllowed);
            foreach (IControl control in controls)
                control.EditLock = locked;
            foreach (IGrid grid in grids)
                grid.EditLock = locked;
        }

        // A user's change in a bound control (while it has the focus; a pick from a combo's list) puts the record into edit mode.
        private void Hook(IControl control)
        {
            Control c = control as Control;
            if (c == null || !hooked.Add(control))
                return;
            EventHandler changed = (sender, e) =>
            {
                if (c.ContainsFocus)
                    UserChanged(true);
            };
            HookTree(c, changed);
        }

        private static void HookTree(Control c, EventHandler changed)
        {
            if (c is ButtonBase && !(c is System.Windows.Forms.CheckBox) && !(c is System.Windows.Forms.RadioButton))
                return;
            if (c is System.Windows.Forms.CheckBox)
                ((System.Windows.Forms.CheckBox)c).CheckedChanged += changed;
            else if (c is System.Windows.Forms.RadioButton)
                ((System.Windows.Forms.RadioButton)c).CheckedChanged += changed;
            else if (c is System.Windows.Forms.ComboBox)
                ((System.Windows.Forms.ComboBox)c).SelectionChangeCommitted += changed;
            else if (c is ListControl)
                ((ListControl)c).SelectedValueChanged += changed;
            else
                c.TextChanged += changed;
            foreach (Control child in c.Controls)
                HookTree(child, changed);
        }
    }

    // Binds one grid to a facade's rows: the grid is the record list, a GridEditor or UltraNavigator drives it.
    public class GridBindManager : BindManagerBase
    {
        private IGrid grid;
        private DataTable hookedTable;

        public IGrid Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        private UltraGrid Ultra
        {
            get { return grid as UltraGrid; }
        }

        public override DataRow CurrentRow
        {
            get
            {
                Janus.Windows.GridEX.GridEXRow row = Ultra == null ? null : Ultra.GetRow();
                DataRowView view = row == null ? null : row.DataRow as DataRowView;
                return view == null || view.IsNew ? null : view.Row;
            }
        }

        public override int RecCount
        {
            get { return table == null ? 0 : table.DefaultView.Count; }
        }

        public override void MoveFirst() { Ultra.MoveFirst(); }
        public override void MoveLast() { Ultra.MoveLast(); }
        public override void MoveNext() { Ultra.MoveNext(); }
        public override void MovePrevious() { Ultra.MovePrevious(); }

        protected override void MoveTo(DataRow row)
        {
            DataView view = table.DefaultView;
            for (int i = 0; i < view.Count; i++)
            {
                if (view[i].Row == row)
                {
                    Ultra.MoveTo(i);
                    return;
                }
            }
        }

        protected override void Bind()
        {
            loading++;
            grid.SetDataSource(table);
            loading--;
            if (hookedTable != table)
            {
                hookedTable = table;
                table.ColumnChanged += (sender, e) => UserChanged(false);
            }
            if (Ultra != null)
            {
                Ultra.SelectionChanged -= GridMoved;
                Ultra.SelectionChanged += GridMoved;
            }
            ApplyLocks();
        }

        private void GridMoved(object sender, EventArgs e)
        {
            OnStateChanged();
        }

        protected override DataRow NewRow()
        {
            DataRow row = base.NewRow();
            if (Ultra != null)
                Ultra.AddingNewRecord();
            return row;
        }

        protected override void Reject()
        {
            // A cell's edit still open (a text its column refused) ends unkept before the record it is on is dropped.
            if (Ultra != null)
                Ultra.Refetch();
            base.Reject();
        }

        protected override bool Collect()
        {
            // (false when a typed value does not fit its column: the grid keeps it in its cell)
            if (!grid.UpdateData())
                return false;
            DropBlankRows(table, null, grid);
            return true;
        }

        protected override bool Validate()
        {
            return ValidateGrid(grid);
        }

        protected override void ApplyLocks()
        {
            grid.EditLock = EditMode == EditModeStyle.View && (RecCount == 0 || !EditAllowed);
        }
    }
}

// Stand-in for Janus.Windows.GridEX (Janus Systems): grid rows, their cells and the selected items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Janus.Windows.GridEX
{
    public class GridEXRow
    {
        private readonly GridEX grid;
        private readonly int position;
        private DataRowView rowView;

        internal GridEXRow(GridEX grid, int position, RowType rowType, DataRowView rowView)
        {
            this.grid = grid;
            this.position = position;
            this.rowView = rowView;
            RowType = rowType;
            Cells = new GridEXCellCollection(this);
        }

        internal GridEX GridEX
        {
            get { return grid; }
        }

        public GridEXCellCollection Cells { get; private set; }

        public RowType RowType { get; private set; }

        public int Position
        {
            get { return RowType == RowType.TotalRow ? -1 : grid.PositionOf(this, position); }
        }

        public int RowIndex
        {
            get { return Position; }
        }

        public object DataRow
        {
            get { return RowView; }
        }

        public bool Expanded { get; set; }

        // The bound row; a new-record row gets its DataRowView when a value is first written into it.
        internal DataRowView RowView
        {
            get
            {
                if (rowView == null && RowType == RowType.NewRecord)
                {
                    rowView = grid.PendingNewRow();
                }
                return rowView;
            }
        }

        internal DataRowView CreateRowView()
        {
            if (rowView == null && RowType == RowType.NewRecord)
            {
                rowView = grid.BeginNewRow();
            }
            return rowView;
        }

        public void BeginEdit()
        {
            DataRowView view = CreateRowView() ?? RowView;
            if (view != null)
            {
                view.BeginEdit();
            }
        }

        public void EndEdit()
        {
            DataRowView view = RowView;
            if (view != null)
            {
                grid.EndRowEdit(this, view);
            }
        }
    }

    public class GridEXCell
    {
        private readonly GridEXRow row;

        internal GridEXCell(GridEXRow row, GridEXColumn column, string name)
        {
            this.row = row;
            Column = column;
            Name = name;
        }

        public GridEXColumn Column { get; private set; }

        internal GridEXRow Row
        {
            get { return row; }
        }

        internal string Name { get; private set; }

        public object Value
        {
            get { return row.GridEX.GetCellValue(this); }
            set { row.GridEX.SetCellValue(this, value); }
        }
    }

    public class GridEXCellCollection
    {
        private readonly GridEXRow row;

        internal GridEXCellCollection(GridEXRow row)
        {
            this.row = row;
        }

        public int Count
        {
            get { return row.GridEX.Table.Columns.Count; }
        }

        public GridEXCell this[int index]
        {
            get { return new GridEXCell(row, row.GridEX.Table.Columns[index], null); }
        }

        public GridEXCell this[GridEXColumn column]
        {
            get { return new GridEXCell(row, column, null); }
        }

        public GridEXCell this[string key]
        {
            get
            {
                GridEXColumn column = row.GridEX.Table.Columns[key];
                if (column == null && !row.GridEX.HasDataColumn(key))
                {
                    throw new ArgumentException("No column with key '" + key + "' in the grid.", "key");
                }
                return new GridEXCell(row, column, column == null ? key : null);
            }
        }
    }

    public class GridEXSelectedItem
    {
        private readonly GridEXRow row;

        internal GridEXSelectedItem(GridEXRow row)
        {
            this.row = row;
        }

        public RowType RowType
        {
            get { return row.RowType; }
        }

        public int Position
        {
            get { return row.Position; }
        }

        public GridEXRow GetRow()
        {
            return row;
        }
    }

    public class GridEXSelectedItemCollection : IEnumerable<GridEXSelectedItem>
    {
        private readonly GridEX grid;

        internal GridEXSelectedItemCollection(GridEX grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.SelectedPositions().Count; }
        }

        public GridEXSelectedItem this[int index]
        {
            get { return new GridEXSelectedItem(grid.GetRow(grid.SelectedPositions()[index])); }
        }

        public void Add(int position)
        {
            grid.SelectPosition(position, true);
        }

        public void Clear()
        {
            grid.ClearSelection();
        }

        public IEnumerator<GridEXSelectedItem> GetEnumerator()
        {
            foreach (int p in grid.SelectedPositions())
            {
                yield return new GridEXSelectedItem(grid.GetRow(p));
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

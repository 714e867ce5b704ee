// Stand-in for Janus.Windows.GridEX (Janus Systems): a grid column (binding, caption, width, format, totals, drawing).
using System;
using System.Collections;
using System.Collections.Generic;
using Janus.Data;

namespace Janus.Windows.GridEX
{
    public class GridEXColumn : JanusCollectionElement
    {
        private string key = "";
        private string caption = "";
        private string dataMember = "";
        private int width = 100;
        private bool visible = true;
        private string formatString = "";
        private TextAlignment textAlignment = TextAlignment.Empty;
        private TextAlignment headerAlignment = TextAlignment.Empty;
        private AggregateFunction aggregateFunction = AggregateFunction.None;
        private ColumnOwnerDrawnMode ownerDrawnMode = ColumnOwnerDrawnMode.None;
        private GridEXDropDown dropDown;

        public GridEXColumn()
        {
            ValueList = new GridEXValueListItemCollection(this);
            Selectable = true;
        }

        internal GridEXTable Table { get; set; }

        public string Key
        {
            get { return key; }
            set { key = value ?? ""; Changed(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; Changed(true); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(value, 0); Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? ""; Changed(); }
        }

        public FormatMode FormatMode { get; set; }

        public string TotalFormatString { get; set; }

        public TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; Changed(); }
        }

        public TextAlignment HeaderAlignment
        {
            get { return headerAlignment; }
            set { headerAlignment = value; Changed(); }
        }

        public GridEXFormatStyle HeaderStyle { get; set; }

        public AggregateFunction AggregateFunction
        {
            get { return aggregateFunction; }
            set { aggregateFunction = value; Changed(); }
        }

        public ColumnOwnerDrawnMode OwnerDrawnMode
        {
            get { return ownerDrawnMode; }
            set { ownerDrawnMode = value; Changed(); }
        }

        public bool Selectable { get; set; }

        public object DefaultValue { get; set; }

        public FilterEditType FilterEditType { get; set; }

        public bool CheckBoxFalseValue { get; set; }

        public bool CheckBoxNullValue { get; set; }

        public bool CheckBoxTriState { get; set; }

        public GridEXValueListItemCollection ValueList { get; private set; }

        public GridEXDropDown DropDown
        {
            get { return dropDown; }
            set { dropDown = value; Changed(true); }
        }

        // Hooks for derived columns (MGS UltraGridColumn maps its own edit types onto them).
        protected internal virtual bool ReadOnlyCell
        {
            get { return false; }
        }

        protected internal virtual bool CustomEditCell
        {
            get { return false; }
        }

        protected internal virtual bool CheckBoxCell
        {
            get { return false; }
        }

        internal bool IsOwnerDrawnCell
        {
            get
            {
                return ownerDrawnMode != ColumnOwnerDrawnMode.None && ownerDrawnMode != ColumnOwnerDrawnMode.Default
                    && ownerDrawnMode != ColumnOwnerDrawnMode.DefaultDraw && ownerDrawnMode != ColumnOwnerDrawnMode.Header
                    && ownerDrawnMode != ColumnOwnerDrawnMode.OwnerDrawnHeader && ownerDrawnMode != ColumnOwnerDrawnMode.HeaderImage;
            }
        }

        internal string BoundName
        {
            get { return dataMember.Length > 0 ? dataMember : key; }
        }

        // Tells the grid that this column changed; structure changes rebuild the grid columns.
        protected internal void Changed(bool structure = false)
        {
            GridEX grid = Table == null ? null : Table.GridEX;
            if (grid != null)
            {
                grid.OnColumnChanged(this, structure);
            }
        }

        public override string ToString()
        {
            return key;
        }
    }

    public class GridEXColumnCollection : IEnumerable<GridEXColumn>
    {
        private readonly List<GridEXColumn> items = new List<GridEXColumn>();
        private readonly ArrayList owner = new ArrayList();
        private readonly GridEXTable table;

        internal GridEXColumnCollection(GridEXTable table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public GridEXColumn this[int index]
        {
            get { return items[index]; }
        }

        public GridEXColumn this[string key]
        {
            get
            {
                foreach (GridEXColumn c in items)
                {
                    if (c.Key == key)
                    {
                        return c;
                    }
                }
                foreach (GridEXColumn c in items)
                {
                    if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)
                        || (c.Key.Length == 0 && string.Equals(c.DataMember, key, StringComparison.OrdinalIgnoreCase)))
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public GridEXColumn Add(GridEXColumn column)
        {
            if (column.Key.Length == 0)
            {
                column.Key = column.DataMember.Length > 0 ? column.DataMember : "Column" + items.Count;
            }
            items.Add(column);
            owner.Add(column);
            column.Owner = owner;
            column.Table = table;
            if (table.GridEX != null)
            {
                table.GridEX.OnColumnAdded(column);
            }
            return column;
        }

        public void Remove(GridEXColumn column)
        {
            if (items.Remove(column))
            {
                owner.Remove(column);
                column.Owner = null;
                column.Table = null;
                Structure();
            }
        }

        public void RemoveAt(int index)
        {
            Remove(items[index]);
        }

        public void Clear()
        {
            foreach (GridEXColumn c in items)
            {
                c.Owner = null;
                c.Table = null;
            }
            items.Clear();
            owner.Clear();
            Structure();
        }

        public IEnumerator<GridEXColumn> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        private void Structure()
        {
            if (table.GridEX != null)
            {
                table.GridEX.OnColumnChanged(null, true);
            }
        }
    }

    public class GridEXValueListItem
    {
        public GridEXValueListItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; private set; }
        public string Text { get; private set; }
    }

    public class GridEXValueListItemCollection : IEnumerable<GridEXValueListItem>
    {
        private readonly List<GridEXValueListItem> items = new List<GridEXValueListItem>();
        private readonly GridEXColumn column;

        internal GridEXValueListItemCollection(GridEXColumn column)
        {
            this.column = column;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(GridEXValueListItem item)
        {
            items.Add(item);
            column.Changed(true);
        }

        public IEnumerator<GridEXValueListItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

// Stand-in for Janus.Windows.GridEX (Janus Systems): the table of a grid with its columns, groups and sort keys.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public class GridEXTable
    {
        internal GridEXTable(GridEX grid)
        {
            GridEX = grid;
            Columns = new GridEXColumnCollection(this);
            Groups = new GridEXGroupCollection(this);
            SortKeys = new GridEXSortKeyCollection(this);
        }

        internal GridEX GridEX { get; private set; }
        public GridEXColumnCollection Columns { get; private set; }
        public GridEXGroupCollection Groups { get; private set; }
        public GridEXSortKeyCollection SortKeys { get; private set; }
    }

    public class GridEXTableCollection : IEnumerable<GridEXTable>
    {
        private readonly GridEX grid;

        internal GridEXTableCollection(GridEX grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return 1; }
        }

        public GridEXTable this[int index]
        {
            get { return index == 0 ? grid.Table : null; }
        }

        public IEnumerator<GridEXTable> GetEnumerator()
        {
            yield return grid.Table;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GridEXGroup
    {
        public GridEXGroup(GridEXColumn column)
        {
            Column = column;
            GroupPrefix = "";
        }

        public GridEXColumn Column { get; private set; }
        public string GroupPrefix { get; set; }
    }

    public class GridEXGroupCollection : IEnumerable<GridEXGroup>
    {
        private readonly List<GridEXGroup> items = new List<GridEXGroup>();
        private readonly GridEXTable table;

        internal GridEXGroupCollection(GridEXTable table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public GridEXGroup this[int index]
        {
            get { return items[index]; }
        }

        public void Add(GridEXGroup group)
        {
            items.Add(group);
            table.GridEX.ApplySort();
        }

        public IEnumerator<GridEXGroup> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class GridEXSortKey
    {
        public GridEXSortKey(GridEXColumn column, SortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridEXColumn Column { get; private set; }
        public SortOrder SortOrder { get; private set; }
    }

    public class GridEXSortKeyCollection : IEnumerable<GridEXSortKey>
    {
        private readonly List<GridEXSortKey> items = new List<GridEXSortKey>();
        private readonly GridEXTable table;

        internal GridEXSortKeyCollection(GridEXTable table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public GridEXSortKey this[int index]
        {
            get { return items[index]; }
        }

        public void Add(GridEXSortKey key)
        {
            items.Add(key);
            table.GridEX.ApplySort();
        }

        public void Clear()
        {
            items.Clear();
            table.GridEX.ApplySort();
        }

        // Replaces the keys without re-sorting (used when the user sorts by clicking a header).
        internal void Set(GridEXSortKey key)
        {
            items.Clear();
            items.Add(key);
        }

        public IEnumerator<GridEXSortKey> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class GridEXFormatStyle
    {
        public GridEXFormatStyle()
        {
            BackColor = Color.Empty;
            BackColorGradient = Color.Empty;
            ForeColor = Color.Empty;
        }

        public GridEXFormatStyle(GridEXFormatStyle style)
        {
            BackColor = style.BackColor;
            BackColorGradient = style.BackColorGradient;
            BackgroundGradientMode = style.BackgroundGradientMode;
            BlendGradient = style.BlendGradient;
            Appearance = style.Appearance;
            BackColorAlphaMode = style.BackColorAlphaMode;
            ForeColor = style.ForeColor;
            TextAlignment = style.TextAlignment;
        }

        public Color BackColor { get; set; }
        public Color BackColorGradient { get; set; }
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
        public float BlendGradient { get; set; }
        public Appearance Appearance { get; set; }
        public AlphaMode BackColorAlphaMode { get; set; }
        public Color ForeColor { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class GridEXLayout
    {
        public string LayoutString { get; set; }
    }

    public class GridEXVisualStyleAreas
    {
        public VisualStyle CardsStyle { get; set; }
        public VisualStyle CheckBoxStyle { get; set; }
        public VisualStyle ControlBorderStyle { get; set; }
        public VisualStyle EditControlsStyle { get; set; }
        public VisualStyle GroupByBoxStyle { get; set; }
        public VisualStyle GroupRowsStyle { get; set; }
        public VisualStyle HeadersStyle { get; set; }
        public VisualStyle ScrollBarsStyle { get; set; }
        public VisualStyle TreeGliphsStyle { get; set; }
    }

    public class GridEXEditorsControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }
}

// Stand-in for Janus.Windows.GridEX (Janus Systems): event arguments and delegates raised by GridEX.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
    public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);
    public delegate void CurrentCellChangingEventHandler(object sender, CurrentCellChangingEventArgs e);
    public delegate void InitCustomEditEventHandler(object sender, InitCustomEditEventArgs e);
    public delegate void EndCustomEditEventHandler(object sender, EndCustomEditEventArgs e);
    public delegate void DrawGridAreaEventHandler(object sender, DrawGridAreaEventArgs e);
    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column)
        {
            Column = column;
        }

        public GridEXColumn Column { get; private set; }
    }

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row)
        {
            Row = row;
        }

        public GridEXRow Row { get; private set; }
    }

    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row)
        {
            Row = row;
        }

        public GridEXRow Row { get; private set; }
    }

    public class EditingCellEventArgs : EventArgs
    {
        public EditingCellEventArgs(GridEXColumn column)
        {
            Column = column;
        }

        public GridEXColumn Column { get; private set; }
        public bool Cancel { get; set; }
    }

    public class CurrentCellChangingEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class InitCustomEditEventArgs : EventArgs
    {
        public InitCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value, char editChar)
        {
            Row = row;
            Column = column;
            Value = value;
            EditChar = editChar;
        }

        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public object Value { get; private set; }
        public char EditChar { get; private set; }
        public Control EditControl { get; set; }
    }

    public class EndCustomEditEventArgs : EventArgs
    {
        public EndCustomEditEventArgs(GridEXRow row, GridEXColumn column, Control editControl, object value)
        {
            Row = row;
            Column = column;
            EditControl = editControl;
            Value = value;
        }

        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public Control EditControl { get; private set; }
        public object Value { get; set; }
        public bool CancelUpdate { get; set; }
    }

    public class DrawGridAreaEventArgs : EventArgs
    {
        private readonly Action paintBackground;

        public DrawGridAreaEventArgs(Graphics graphics, Rectangle bounds, GridEXRow row, GridEXColumn column,
            Font font, Brush foreBrush, StringFormat stringFormat, Action paintBackground)
        {
            Graphics = graphics;
            Bounds = bounds;
            Row = row;
            Column = column;
            Font = font;
            ForeBrush = foreBrush;
            StringFormat = stringFormat;
            this.paintBackground = paintBackground;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public Font Font { get; private set; }
        public Brush ForeBrush { get; private set; }
        public StringFormat StringFormat { get; private set; }
        public bool Handled { get; set; }

        public void PaintBackground()
        {
            paintBackground();
        }
    }
}

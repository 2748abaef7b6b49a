// Stand-in for the commercial Janus grid (Janus.Windows.GridEX), written from the program's calls:
// the format styles and event arguments the program sets and handles.
using System;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    /// <summary>Colours of a kind of row; Color.Empty keeps the grid's own colour.</summary>
    public class GridEXFormatStyle
    {
        internal event EventHandler Changed;
        Color backColor = Color.Empty, foreColor = Color.Empty;

        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class GridEXControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; private set; }
    }

    public class DrawGridAreaEventArgs : EventArgs
    {
        public DrawGridAreaEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
        public bool Handled { get; set; }
    }
}

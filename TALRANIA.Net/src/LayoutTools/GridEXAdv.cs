/*
 * Wraps one Janus GridEX so the rest of the program handles it as a single control. The
 * constructor docks the grid to fill this control and relays its events. DataSource, AllowDrop,
 * the font family and the designer's initialization calls pass straight through to the inner grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace TALRANIA.LayoutTools
{
    /// <summary>
    /// The program's grid control: a UserControl filled by one GridEX, reached as GridEXObject (or
    /// GridEX1). The grid's mouse, key, click and drag events are raised as this control's own.
    /// </summary>
    [Designer(typeof(GridEXAdvDesigner))]
    public class GridEXAdv : UserControl, ISupportInitialize
    {
        readonly GridEX grid;
        FontFamily appFontFamily;

        public event EventHandler<ColumnActionEventArgs> OnCellValueChanged;

        public GridEXAdv()
        {
            grid = new GridEX();
            grid.Dock = DockStyle.Fill;
            grid.ContextMenuStrip = new ContextMenuStrip();
            // Each handler calls this UserControl's own On... method, so subscribers to this
            // control's events get the grid's event arguments with this control as sender.
            grid.MouseDown += (s, e) => OnMouseDown(e);
            grid.KeyDown += (s, e) => OnKeyDown(e);
            grid.Click += (s, e) => OnClick(e);
            grid.DoubleClick += (s, e) => OnDoubleClick(e);
            grid.DragEnter += (s, e) => OnDragEnter(e);
            grid.DragDrop += (s, e) => OnDragDrop(e);
            // Re-raised with this control as sender; the null-conditional call skips it when
            // nobody has subscribed.
            grid.CellValueChanged += (s, e) => OnCellValueChanged?.Invoke(this, e);
            Controls.Add(grid);
        }

        public GridEX GridEXObject { get { return grid; } }

        public GridEX GridEX1 { get { return grid; } }

        public object DataSource
        {
            get { return grid.DataSource; }
            set { grid.DataSource = value; }
        }

        public IRepositoryManager RepositoryManager { get; set; }

        /// <summary>Font family of the grid's text; null keeps the current font.</summary>
        public FontFamily AppFontFamily
        {
            get { return appFontFamily; }
            set
            {
                appFontFamily = value;
                // A new Font is built with the grid's current size and style, so only the family
                // changes.
                if (value != null)
                    grid.Font = new Font(value, grid.Font.Size, grid.Font.Style);
            }
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            // The grid fills the whole control and receives the drag events itself, so it needs
            // the flag as well.
            set { base.AllowDrop = value; grid.AllowDrop = value; }
        }

        /// <summary>
        /// Forwarded so a BeginInit/EndInit pair on this control also brackets the grid's own
        /// setup.
        /// </summary>
        void ISupportInitialize.BeginInit() { ((ISupportInitialize)grid).BeginInit(); }

        void ISupportInitialize.EndInit() { ((ISupportInitialize)grid).EndInit(); }
    }
}

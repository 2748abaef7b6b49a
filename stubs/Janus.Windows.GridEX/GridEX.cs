// Stand-in for the commercial Janus grid (Janus.Windows.GridEX), written from the program's calls:
// the grid itself, over WinForms' DataGridView in virtual mode. In bound mode the rows are the items
// of DataSource (a DataTable, DataView, DataSet or BindingSource); in unbound mode they are added
// with AddItem. The root table's filter condition and sort keys decide which rows show and in what
// order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEX : DataGridView, ISupportInitialize
    {
        readonly List<GridEXRow> unboundRows = new List<GridEXRow>();
        readonly Dictionary<object, Dictionary<GridEXColumn, object>> unboundValues = new Dictionary<object, Dictionary<GridEXColumn, object>>();
        List<GridEXRow> rows = new List<GridEXRow>();
        object dataSource;
        IList list;
        PropertyDescriptorCollection properties;
        BoundMode boundMode = BoundMode.Bound;
        InheritableBoolean allowEdit;
        bool initializing, rebuilding;
        int position = -1;

        public GridEX()
        {
            RootTable = new GridEXTable(this);
            Layouts = new GridEXLayoutCollection(this);
            RowFormatStyle = new GridEXFormatStyle();
            AlternatingRowFormatStyle = new GridEXFormatStyle();
            SelectedInactiveFormatStyle = new GridEXFormatStyle();
            ControlStyle = new GridEXControlStyle();
            EditorsControlStyle = new GridEXControlStyle();
            RowFormatStyle.Changed += (s, e) => ApplyStyles();
            AlternatingRowFormatStyle.Changed += (s, e) => ApplyStyles();
            SelectedInactiveFormatStyle.Changed += (s, e) => ApplyStyles();
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public GridEXTable RootTable { get; private set; }
        public GridEXLayoutCollection Layouts { get; private set; }
        public GridEXFormatStyle RowFormatStyle { get; private set; }
        public GridEXFormatStyle AlternatingRowFormatStyle { get; private set; }
        public GridEXFormatStyle SelectedInactiveFormatStyle { get; private set; }
        public GridEXControlStyle ControlStyle { get; private set; }
        public GridEXControlStyle EditorsControlStyle { get; private set; }
        public HideSelection HideSelection { get; set; }
        /// <summary>
        /// Only stored here, and nothing on screen changes: no group-by box is drawn, unlike the
        /// Janus grid, where this property shows the box into which column headers are dragged to
        /// group rows.
        /// </summary>
        public bool GroupByBoxVisible { get; set; }
        public bool SaveSettings { get; set; }
        public int ScrollBarWidth { get; set; }
        /// <summary>
        /// Only stored here, so columns keep their set widths, unlike the Janus grid, where this
        /// property stretches the columns to fill the grid's width.
        /// </summary>
        public bool ColumnAutoResize { get; set; }

        /// <summary>Raised when a cell's value is changed through the grid (by the user or a GridEXCell).</summary>
        public event EventHandler<ColumnActionEventArgs> CellValueChanged;

        public bool AlternatingColors
        {
            get { return alternatingColors; }
            set { alternatingColors = value; ApplyStyles(); }
        }
        bool alternatingColors;

        public GridLines GridLines
        {
            get { return CellBorderStyle == DataGridViewCellBorderStyle.None ? GridLines.None : GridLines.Both; }
            set { CellBorderStyle = value == GridLines.None ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.Single; }
        }

        public InheritableBoolean AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; RebuildColumns(); }
        }

        public GridEXLayout DesignTimeLayout
        {
            set { if (value != null) ApplyLayout(value); }
        }

        public BoundMode BoundMode
        {
            get { return boundMode; }
            set { boundMode = value; Refetch(); }
        }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                IBindingList old = list as IBindingList;
                if (old != null) old.ListChanged -= List_ListChanged;
                dataSource = value;
                unboundValues.Clear();
                list = value == null ? null : ListBindingHelper.GetList(value, DataMember) as IList;
                properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
                IBindingList bl = list as IBindingList;
                if (bl != null) bl.ListChanged += List_ListChanged;
                if (RootTable.Columns.Count == 0 && properties != null)
                {
                    List<GridEXColumn> columns = new List<GridEXColumn>();
                    foreach (PropertyDescriptor pd in properties)
                        columns.Add(new GridEXColumn { Key = pd.Name, DataMember = pd.Name });
                    SetColumns(columns);
                }
                else RebuildColumns();
            }
        }

        /// <summary>Number of rows shown (after the filter).</summary>
        public new int RowCount { get { return rows.Count; } }

        public int RecordCount { get { return rows.Count; } }

        /// <summary>Index in RootTable.Columns of the current cell's column, or -1.</summary>
        public int Col { get { GridEXColumn c = CurrentColumn; return c == null ? -1 : c.Index; } }

        public GridEXColumn CurrentColumn
        {
            get { return CurrentCell == null ? null : Columns[CurrentCell.ColumnIndex].Tag as GridEXColumn; }
        }

        public GridEXSelectedItemCollection SelectedItems
        {
            get
            {
                List<int> indexes = new List<int>();
                foreach (DataGridViewRow r in SelectedRows) indexes.Add(r.Index);
                if (indexes.Count == 0 && position >= 0 && position < rows.Count) indexes.Add(position);
                indexes.Sort();
                return new GridEXSelectedItemCollection(indexes.Where(i => i < rows.Count)
                    .Select(i => new GridEXSelectedItem(rows[i])).ToList());
            }
        }

        /// <summary>The current row, or null.</summary>
        public GridEXRow GetRow() { return position >= 0 && position < rows.Count ? rows[position] : null; }

        public GridEXRow GetRow(int position) { return position >= 0 && position < rows.Count ? rows[position] : null; }

        /// <summary>A row holding, for each column with aggregate "Sum", the sum over the rows shown.</summary>
        public GridEXRow GetTotalRow()
        {
            GridEXRow total = new GridEXRow(this, null, RowType.TotalRow);
            for (int i = 0; i < RootTable.Columns.Count; i++)
            {
                GridEXColumn c = RootTable.Columns[i];
                if (!string.Equals(c.AggregateFunction, "Sum", StringComparison.OrdinalIgnoreCase)) continue;
                double sum = 0;
                foreach (GridEXRow r in rows)
                {
                    double v;
                    object o = r.GetValue(c);
                    if (o != null && double.TryParse(Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture),
                        System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out v))
                        sum += v;
                }
                total.Values[c] = sum;
            }
            return total;
        }

        /// <summary>Adds an empty row and returns it; such rows show when there is no bound data source.</summary>
        /// <summary>A new row: unbound, or in bound mode a new record of the bound list.</summary>
        public GridEXRow AddItem()
        {
            IBindingList bound = boundMode == BoundMode.Unbound ? null : list as IBindingList;
            if (bound != null && bound.AllowNew)
            {
                object item = bound.AddNew();
                if (item is IEditableObject) ((IEditableObject)item).EndEdit();
                Refetch();
                return rows.FirstOrDefault(r => Equals(r.Item, item));
            }
            GridEXRow row = new GridEXRow(this, null, RowType.Record);
            unboundRows.Add(row);
            Refetch();
            return row;
        }

        public void ClearItems()
        {
            unboundRows.Clear();
            Refetch();
        }

        public void MoveTo(int position)
        {
            if (position < 0 || position >= rows.Count) return;
            this.position = position;
            SyncCurrentCell();
        }

        public void MoveLast() { MoveTo(rows.Count - 1); }

        /// <summary>Index of the last row on screen; with partial, a row cut by the bottom edge counts.</summary>
        public int LastVisibleRow(bool partial)
        {
            if (base.RowCount == 0) return -1;
            int first = Math.Max(FirstDisplayedScrollingRowIndex, 0);
            return Math.Min(rows.Count, first + DisplayedRowCount(partial)) - 1;
        }

        /// <summary>Ends an edit in progress so its value reaches the row.</summary>
        public void UpdateData() { EndEdit(); }

        public new GridArea HitTest(int x, int y)
        {
            HitTestInfo hit = base.HitTest(x, y);
            if (hit.Type == DataGridViewHitTestType.Cell) return GridArea.Cell;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) return GridArea.ColumnHeader;
            if (hit.Type == DataGridViewHitTestType.None && ClientRectangle.Contains(x, y) && y > ColumnHeadersHeight) return GridArea.Data;
            return GridArea.Nowhere;
        }

        /// <summary>The column under the point (by its x), or null.</summary>
        public GridEXColumn ColumnFromPoint(int x, int y)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                Rectangle r = GetColumnDisplayRectangle(i, false);
                if (r.Width > 0 && x >= r.Left && x < r.Right) return Columns[i].Tag as GridEXColumn;
            }
            return null;
        }

        public GridEXColumn ColumnFromPoint()
        {
            Point p = PointToClient(Control.MousePosition);
            return ColumnFromPoint(p.X, p.Y);
        }

        /// <summary>Position of the row under the point, or -1.</summary>
        public int RowPositionFromPoint(int x, int y) { return base.HitTest(x, y).RowIndex; }

        public int RowPositionFromPoint()
        {
            Point p = PointToClient(Control.MousePosition);
            return RowPositionFromPoint(p.X, p.Y);
        }

        public void LoadLayoutFile(Stream stream)
        {
            GridEXLayout.Read(this, new StreamReader(stream));
        }

        public void SaveLayoutFile(Stream stream)
        {
            StreamWriter writer = new StreamWriter(stream);
            GridEXLayout.Write(this, writer);
            writer.Flush();
        }

        void ISupportInitialize.BeginInit() { initializing = true; }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            RebuildColumns();
        }

        internal void ApplyLayout(GridEXLayout layout)
        {
            if (!string.IsNullOrEmpty(layout.LayoutString))
                GridEXLayout.Read(this, new StringReader(layout.LayoutString));
        }

        internal void SetColumns(List<GridEXColumn> columns)
        {
            rebuilding = true;
            RootTable.Columns.Clear();
            foreach (GridEXColumn c in columns) RootTable.Columns.Add(c);
            rebuilding = false;
            RebuildColumns();
        }

        /// <summary>Values of the unbound columns of a bound item, kept while the data source stays.</summary>
        internal Dictionary<GridEXColumn, object> ValuesOf(object item)
        {
            Dictionary<GridEXColumn, object> values;
            if (!unboundValues.TryGetValue(item, out values)) unboundValues[item] = values = new Dictionary<GridEXColumn, object>();
            return values;
        }

        /// <summary>The data source property a column shows, or null for an unbound column.</summary>
        internal PropertyDescriptor FindProperty(GridEXColumn column)
        {
            if (properties == null || column.BoundMode == ColumnBoundMode.Unbound) return null;
            string name = string.IsNullOrEmpty(column.DataMember) ? column.Key : column.DataMember;
            return properties.Find(name, true);
        }

        /// <summary>Shows the visible columns of the root table as the DataGridView's columns.</summary>
        internal void RebuildColumns()
        {
            if (rebuilding || initializing) return;
            base.RowCount = 0;
            Columns.Clear();
            for (int i = 0; i < RootTable.Columns.Count; i++)
            {
                GridEXColumn c = RootTable.Columns[i];
                if (!c.Visible) continue;
                // A column of true/false data shows check boxes; a click ticks them (OnCellContentClick).
                PropertyDescriptor pd = FindProperty(c);
                bool check = pd != null && pd.PropertyType == typeof(bool);
                DataGridViewColumn dc = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.ReadOnly = check || allowEdit != InheritableBoolean.True;
                dc.Name = c.Key;
                dc.HeaderText = c.Caption.Length > 0 ? c.Caption : c.Key;
                dc.Width = Math.Max(c.Width, 2);
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dc.Tag = c;
                Columns.Add(dc);
            }
            Refetch();
        }

        /// <summary>Reads the rows again from their source, then filters and sorts them.</summary>
        internal void Refetch()
        {
            if (initializing) return;
            IEnumerable<GridEXRow> source;
            if (boundMode == BoundMode.Unbound || list == null) source = unboundRows;
            else source = list.Cast<object>().Select(item => new GridEXRow(this, item, RowType.Record));
            GridEXFilterCondition filter = RootTable.FilterCondition;
            List<GridEXRow> shown = source.Where(r => filter == null || filter.Evaluate(r) != false).ToList();
            GridEXSortKeyCollection keys = RootTable.SortKeys;
            if (keys.Count > 0)
                shown = shown.Select((r, i) => new KeyValuePair<int, GridEXRow>(i, r)).OrderBy(x => x, new SortComparer(keys))
                    .Select(x => x.Value).ToList();
            rows = shown;
            int count = Columns.Count == 0 ? 0 : rows.Count;
            if (base.RowCount != count) base.RowCount = count;
            if (position >= rows.Count) position = rows.Count - 1;
            Invalidate();
        }

        internal void DeleteRow(GridEXRow row)
        {
            if (row.Item == null) unboundRows.Remove(row);
            else if (row.Item is DataRowView) ((DataRowView)row.Item).Delete();
            else list.Remove(row.Item);
            Refetch();
        }

        internal void OnCellChanged(GridEXColumn column)
        {
            if (RootTable.FilterCondition != null || RootTable.SortKeys.Count > 0) Refetch();
            else Invalidate();
            CellValueChanged?.Invoke(this, new ColumnActionEventArgs(column));
        }

        /// <summary>The layout's row height, but never lower than a line of the grid's font needs: Mono's text
        /// cell paints nothing in a shorter cell (Form700's 16 px rows showed blank).</summary>
        internal void ApplyRowHeight()
        {
            if (RootTable.RowHeight > 0) RowTemplate.Height = Math.Max(RootTable.RowHeight, Font.Height + 5);
        }

        internal static string FormatValue(object value, string format)
        {
            if (value == null || value is DBNull) return "";
            IFormattable f = value as IFormattable;
            if (f != null && !string.IsNullOrEmpty(format)) return f.ToString(format, null);
            return value.ToString();
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A change made on another thread is shown from the grid's own thread.
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new ListChangedEventHandler(List_ListChanged), sender, e);
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                properties = ListBindingHelper.GetListItemProperties(list);
            Refetch();
        }

        void SyncCurrentCell()
        {
            if (position < 0 || position >= base.RowCount || Columns.Count == 0) return;
            CurrentCell = Rows[position].Cells[CurrentCell == null ? 0 : CurrentCell.ColumnIndex];
        }

        void ApplyStyles()
        {
            if (RowFormatStyle.BackColor != Color.Empty) DefaultCellStyle.BackColor = RowFormatStyle.BackColor;
            if (RowFormatStyle.ForeColor != Color.Empty) DefaultCellStyle.ForeColor = RowFormatStyle.ForeColor;
            AlternatingRowsDefaultCellStyle.BackColor = alternatingColors && AlternatingRowFormatStyle.BackColor != Color.Empty
                ? AlternatingRowFormatStyle.BackColor : Color.Empty;
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            GridEXColumn c = Columns[e.ColumnIndex].Tag as GridEXColumn;
            if (c == null || e.RowIndex >= rows.Count) return;
            object value = rows[e.RowIndex].GetValue(c);
            if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) e.Value = value is bool && (bool)value;
            else e.Value = FormatValue(value, c.FormatString);
        }

        /// <summary>A click on a check box flips its value, unless AllowEdit is False.</summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            GridEXColumn c = e.ColumnIndex < 0 ? null : Columns[e.ColumnIndex].Tag as GridEXColumn;
            if (c != null && Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && allowEdit != InheritableBoolean.False
                && e.RowIndex >= 0 && e.RowIndex < rows.Count)
            {
                object value = rows[e.RowIndex].GetValue(c);
                rows[e.RowIndex].SetValue(c, !(value is bool && (bool)value));
            }
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            GridEXColumn c = Columns[e.ColumnIndex].Tag as GridEXColumn;
            if (c != null && e.RowIndex < rows.Count) rows[e.RowIndex].SetValue(c, e.Value);
        }

        /// <summary>A press on a cell makes its row and column current before MouseDown is raised.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = base.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex < rows.Count)
            {
                position = hit.RowIndex;
                CurrentCell = Rows[hit.RowIndex].Cells[hit.ColumnIndex];
            }
            base.OnMouseDown(e);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            GridEXColumn c = e.Column.Tag as GridEXColumn;
            if (c != null) c.TakeWidth(e.Column.Width);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            if (CurrentCell != null) position = CurrentCell.RowIndex;
            base.OnCurrentCellChanged(e);
        }

        /// <summary>Orders rows by the sort keys, then by their place in the source.</summary>
        class SortComparer : IComparer<KeyValuePair<int, GridEXRow>>
        {
            readonly GridEXSortKeyCollection keys;

            public SortComparer(GridEXSortKeyCollection keys) { this.keys = keys; }

            public int Compare(KeyValuePair<int, GridEXRow> a, KeyValuePair<int, GridEXRow> b)
            {
                for (int i = 0; i < keys.Count; i++)
                {
                    GridEXSortKey k = keys[i];
                    int c = GridEXFilterCondition.Compare(Text(a.Value, k.Column), Text(b.Value, k.Column));
                    if (c != 0) return k.SortOrder == Janus.Windows.GridEX.SortOrder.Ascending ? c : -c;
                }
                return a.Key.CompareTo(b.Key);
            }

            static string Text(GridEXRow row, GridEXColumn column)
            {
                object v = row.GetValue(column);
                return v == null || v is DBNull ? "" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}

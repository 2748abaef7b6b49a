// Stand-in for the commercial Janus grid (Janus.Windows.GridEX), written from the program's calls:
// the root table with its columns, filter and sort keys.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
    public class GridEXTable
    {
        readonly GridEX grid;
        GridEXFilterCondition filter;

        internal GridEXTable(GridEX grid)
        {
            this.grid = grid;
            Columns = new GridEXColumnCollection(this);
            SortKeys = new GridEXSortKeyCollection(this);
            rowHeight = -1;
        }

        public GridEXColumnCollection Columns { get; private set; }
        public GridEXSortKeyCollection SortKeys { get; private set; }
        public string Caption { get; set; }

        /// <summary>Row height in pixels; -1 leaves the grid's own height.</summary>
        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; grid.ApplyRowHeight(); }
        }
        int rowHeight;

        /// <summary>Rows that do not meet the condition are hidden; null shows every row.</summary>
        public GridEXFilterCondition FilterCondition
        {
            get { return filter; }
            set { filter = value; grid.Refetch(); }
        }

        public void ApplyFilter(GridEXFilterCondition condition) { FilterCondition = condition; }

        public void RemoveFilter() { FilterCondition = null; }

        internal GridEX Grid { get { return grid; } }
    }

    public class GridEXColumn
    {
        string caption;
        int width = 80;
        bool visible = true;

        public string Key { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
        /// <summary>"Sum" makes the total row add up this column.</summary>
        public string AggregateFunction { get; set; }
        public ColumnBoundMode BoundMode { get; set; }
        internal GridEXTable Table { get; set; }

        public string Caption
        {
            get { return caption ?? ""; }
            set { caption = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        /// <summary>Takes a width the user dragged, so that a saved layout keeps it.</summary>
        internal void TakeWidth(int value) { width = value; }

        public int Index { get { return Table == null ? -1 : Table.Columns.IndexOf(this); } }

        void Changed()
        {
            if (Table != null) Table.Grid.RebuildColumns();
        }
    }

    public class GridEXColumnCollection
    {
        readonly List<GridEXColumn> list = new List<GridEXColumn>();
        readonly GridEXTable table;

        internal GridEXColumnCollection(GridEXTable table) { this.table = table; }

        public int Count { get { return list.Count; } }

        public GridEXColumn this[int index] { get { return list[index]; } }

        /// <summary>The column with this key, or null.</summary>
        public GridEXColumn this[string key]
        {
            get { return list.Find(c => string.Equals(c.Key, key, System.StringComparison.OrdinalIgnoreCase)); }
        }

        public GridEXColumn Add(GridEXColumn column)
        {
            column.Table = table;
            list.Add(column);
            table.Grid.RebuildColumns();
            return column;
        }

        public void Clear()
        {
            list.Clear();
            table.Grid.RebuildColumns();
        }

        internal int IndexOf(GridEXColumn column) { return list.IndexOf(column); }
    }

    public class GridEXSortKey
    {
        internal GridEXTable Table;
        SortOrder order;

        public GridEXColumn Column { get; internal set; }

        public SortOrder SortOrder
        {
            get { return order; }
            set { order = value; Table.Grid.Refetch(); }
        }
    }

    public class GridEXSortKeyCollection
    {
        readonly List<GridEXSortKey> list = new List<GridEXSortKey>();
        readonly GridEXTable table;

        internal GridEXSortKeyCollection(GridEXTable table) { this.table = table; }

        public int Count { get { return list.Count; } }

        public GridEXSortKey this[int index] { get { return list[index]; } }

        public GridEXSortKey Add(GridEXColumn column)
        {
            GridEXSortKey key = new GridEXSortKey { Table = table, Column = column };
            list.Add(key);
            table.Grid.Refetch();
            return key;
        }
    }
}

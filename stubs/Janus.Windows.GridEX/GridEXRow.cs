// Stand-in for the commercial Janus grid (Janus.Windows.GridEX), written from the program's calls:
// rows and cells. A bound row reads and writes its item of the data source (its unbound columns
// keep their values in the grid); an unbound row keeps its own values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
    public class GridEXRow
    {
        readonly GridEX grid;
        internal readonly object Item;
        internal readonly Dictionary<GridEXColumn, object> Values;

        internal GridEXRow(GridEX grid, object item, RowType rowType)
        {
            this.grid = grid;
            Item = item;
            RowType = rowType;
            Values = item == null ? new Dictionary<GridEXColumn, object>() : grid.ValuesOf(item);
            Cells = new GridEXCellCollection(this);
        }

        public RowType RowType { get; private set; }
        public GridEXCellCollection Cells { get; private set; }
        internal GridEX Grid { get { return grid; } }

        public void BeginEdit()
        {
            IEditableObject edit = Item as IEditableObject;
            if (edit != null) edit.BeginEdit();
        }

        public void EndEdit()
        {
            IEditableObject edit = Item as IEditableObject;
            if (edit != null) edit.EndEdit();
            grid.Invalidate();
        }

        public void Delete() { grid.DeleteRow(this); }

        internal object GetValue(GridEXColumn column)
        {
            PropertyDescriptor pd = Item == null ? null : grid.FindProperty(column);
            if (pd != null) return pd.GetValue(Item);
            object v;
            return Values.TryGetValue(column, out v) ? v : null;
        }

        internal void SetValue(GridEXColumn column, object value)
        {
            PropertyDescriptor pd = Item == null ? null : grid.FindProperty(column);
            if (pd != null) pd.SetValue(Item, value);
            else Values[column] = value;
            grid.OnCellChanged(column);
        }
    }

    public class GridEXCell
    {
        readonly GridEXRow row;

        internal GridEXCell(GridEXRow row, GridEXColumn column)
        {
            this.row = row;
            Column = column;
        }

        public GridEXColumn Column { get; private set; }

        public object Value
        {
            get { return row.GetValue(Column); }
            set { row.SetValue(Column, value); }
        }

        /// <summary>The value as the grid shows it, in the column's format.</summary>
        public string Text { get { return GridEX.FormatValue(Value, Column.FormatString); } }
    }

    public class GridEXCellCollection
    {
        readonly GridEXRow row;

        internal GridEXCellCollection(GridEXRow row) { this.row = row; }

        /// <summary>The cell of the column with this key, or null when the table has no such column.</summary>
        public GridEXCell this[string key]
        {
            get
            {
                GridEXColumn column = row.Grid.RootTable.Columns[key];
                return column == null ? null : new GridEXCell(row, column);
            }
        }

        public GridEXCell this[int index] { get { return new GridEXCell(row, row.Grid.RootTable.Columns[index]); } }
    }

    public class GridEXSelectedItem
    {
        readonly GridEXRow row;

        internal GridEXSelectedItem(GridEXRow row) { this.row = row; }

        public GridEXRow GetRow() { return row; }
    }

    public class GridEXSelectedItemCollection : IEnumerable
    {
        readonly List<GridEXSelectedItem> list;

        internal GridEXSelectedItemCollection(List<GridEXSelectedItem> list) { this.list = list; }

        public int Count { get { return list.Count; } }

        public GridEXSelectedItem this[int index] { get { return list[index]; } }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}

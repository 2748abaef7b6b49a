/*
 * A TextBox with a drop-down of matching stock codes, checked against the shared stock table
 * Program.DSetTALRANIA.Stock. Typing raises OnTextChanged, which fills a ListBox placed on the
 * parent form. Enter, a list click or leaving the box then commits through the Value setter, the
 * single place where the code, index and name are updated and the change event is raised. When the
 * table is null, nothing is listed or found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Stock code box. Typing lists up to MaxItem stocks whose code starts with the text; Up/Down
    /// move in the list, Enter or a click picks one. Value is the picked code, SelectedIndex its
    /// position in the stock table (-1 when the text is not a known stock), and
    /// OnSelectedIndexChanged is raised whenever Value changes.
    /// </summary>
    public class TextBoxStock : TextBox
    {
        /// <summary>
        /// The list is parented to the host form rather than to this box, so it can extend past the
        /// box; Dispose releases it here.
        /// </summary>
        private readonly ListBox list = new ListBox();
        private string _value = "";
        private int _selectedIndex = -1;

        /// <summary>
        /// Raised only from the Value setter, after Text, Code and StockName have already been
        /// updated.
        /// </summary>
        public event EventHandler<EventArgs> OnSelectedIndexChanged;

        public string Code { get; set; } = "";
        public string StockName { get; set; } = "";
        public bool IsAutoComplete { get; set; }
        /// <summary>
        /// True while the typed text differs from Value; the Value setter and OnLeave clear it.
        /// </summary>
        public bool IsChange { get; set; }
        public int ItemWidth { get; set; } = 250;
        public int MaxItem { get; set; } = 8;
        public Color ItemsBackColor { get; set; } = SystemColors.Window;
        public Color ItemsBackColorSelected { get; set; } = SystemColors.Highlight;
        public Color ItemsBackLastColor { get; set; } = SystemColors.Window;
        public Color ItemsForeColor { get; set; } = SystemColors.WindowText;
        public Color ItemsForeColorSelected { get; set; } = SystemColors.HighlightText;

        public TextBoxStock()
        {
            list.Visible = false;
            list.IntegralHeight = true;
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.DrawItem += list_DrawItem;
            list.MouseClick += (s, e) => PickFromList();
        }

        public string Value
        {
            get { return _value; }
            set
            {
                string v = (value ?? "").Trim().ToUpper();
                int index = FindIndex(v);
                // Both parts count. Setting the same known code again raises nothing, but the same
                // code gives a change when its table index moves, for example from -1 to 3 once
                // the table has loaded.
                bool changed = v != _value || index != _selectedIndex;
                // _value must be set before Text. The Text assignment runs OnTextChanged, which
                // then sees Text equal to _value and returns without reopening the list.
                _value = v;
                _selectedIndex = index;
                Code = v;
                S21DSet.StockRow row = index < 0 ? null : Program.DSetTALRANIA.Stock.FindByStockID(v);
                StockName = row == null ? "" : row.StockName;
                Text = v;
                IsChange = false;
                HideList();
                if (changed && OnSelectedIndexChanged != null)
                    OnSelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                // An out-of-range or negative index is ignored: Value, Text and the event stay as
                // they were.
                if (value < 0 || Program.DSetTALRANIA == null || value >= Program.DSetTALRANIA.Stock.Count)
                    return;
                Value = Program.DSetTALRANIA.Stock[value].StockID;
            }
        }

        /// <summary>
        /// Linear scan returning the first case-insensitive match, or -1 for empty text or no
        /// table.
        /// </summary>
        private static int FindIndex(string code)
        {
            if (code == "" || Program.DSetTALRANIA == null)
                return -1;
            for (int i = 0; i < Program.DSetTALRANIA.Stock.Count; i++)
                if (string.Equals(Program.DSetTALRANIA.Stock[i].StockID, code, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Programmatic changes while unfocused, and text equal to the committed Value, open no
            // list.
            if (!Focused || Program.DSetTALRANIA == null || Text.Trim().ToUpper() == _value)
                return;
            IsChange = true;
            string prefix = Text.Trim().ToUpper();
            List<string> items = new List<string>();
            if (prefix != "")
                foreach (S21DSet.StockRow row in Program.DSetTALRANIA.Stock)
                {
                    if (row.StockID.ToUpper().StartsWith(prefix))
                        items.Add(row.StockID + " - " + row.StockName);
                    // The count is checked after each add, so at most MaxItem rows are collected
                    // (8 by default) and the scan stops early.
                    if (items.Count >= MaxItem)
                        break;
                }
            if (items.Count == 0)
            {
                HideList();
                return;
            }
            ShowList(items);
        }

        private void ShowList(List<string> items)
        {
            // With no form, it falls back to the parent; with neither, no list is shown.
            Control host = FindForm() ?? Parent;
            if (host == null)
                return;
            if (list.Parent != host)
                host.Controls.Add(list);
            list.BeginUpdate();
            list.Items.Clear();
            list.Items.AddRange(items.ToArray());
            list.EndUpdate();
            list.SelectedIndex = 0;
            list.Width = ItemWidth;
            // A height of ItemHeight per row plus 4 shows every row; with 3 rows of 13 pixels, for
            // example, it is 43.
            list.Height = list.ItemHeight * items.Count + 4;
            // The box's bottom-left corner is in Parent coordinates; it is turned into screen and
            // then host coordinates, so the list opens just under the box.
            list.Location = host.PointToClient(Parent.PointToScreen(new Point(Left, Bottom)));
            list.Visible = true;
            list.BringToFront();
        }

        private void HideList()
        {
            list.Visible = false;
        }

        private void PickFromList()
        {
            if (list.SelectedItem == null)
                return;
            string item = list.SelectedItem.ToString();
            // Takes the code before " - ", matching the "code - name" rows built in OnTextChanged.
            Value = item.Substring(0, item.IndexOf(" - ", StringComparison.Ordinal));
            Focus();
            SelectAll();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (list.Visible && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
            {
                // Moves past the first or last row are ignored, so the selection stays at the
                // ends.
                int i = list.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (i >= 0 && i < list.Items.Count)
                    list.SelectedIndex = i;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (list.Visible)
                    PickFromList();
                else
                    Value = Text;
                e.Handled = true;
                // Stops the KeyPress for Enter, so the box does not handle the key a second time.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                HideList();
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Leaving the box takes a typed known code; any other text goes back to the last Value.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            // A click on the list takes the focus before the click itself arrives.
            bool onList = list.Visible && list.ClientRectangle.Contains(list.PointToClient(Cursor.Position));
            if (!onList)
            {
                // Only a typed code found in the table is committed; otherwise the text goes back
                // to Value.
                if (IsChange && FindIndex(Text.Trim().ToUpper()) >= 0)
                    Value = Text;
                else
                {
                    Text = _value;
                    IsChange = false;
                    HideList();
                }
            }
            base.OnLeave(e);
        }

        private void list_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            // The last row uses its own back colour unless it is selected.
            Color back = selected ? ItemsBackColorSelected : (e.Index == list.Items.Count - 1 ? ItemsBackLastColor : ItemsBackColor);
            using (SolidBrush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, e.Bounds);
            TextRenderer.DrawText(e.Graphics, list.Items[e.Index].ToString(), Font, e.Bounds,
                selected ? ItemsForeColorSelected : ItemsForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                list.Dispose();
            base.Dispose(disposing);
        }
    }
}

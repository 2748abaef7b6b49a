/*
 * Applies the selected theme's colours to grids and can attach a per-cell rule that picks a text
 * colour from a row's data. Rules are kept in a ConditionalWeakTable keyed by grid. SetRule hooks
 * CellFormatting the first time a grid gets a rule, and Grid_CellFormatting looks the rule up on
 * each cell it formats. The per-form entry points combine the theme with one of three rules: the
 * sign of a change column, a buy/sell side column, or a bid/offer column key. Theme colours left
 * empty fall back to fixed defaults.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Colours and sizes the program's grids from the selected theme (Program.SelectedThemesColor):
    /// the grid's own colours, and the text colour of each row from one of its values (price
    /// change up/down/equal, buy/sell side, profit/loss). One rule per grid; setting it again
    /// replaces it.
    /// </summary>
    public static class ColoringGridEx
    {
        /// <summary>
        /// A rule returns Color.Empty to leave the cell's fore colour alone. columnKey is the key
        /// of the column being formatted.
        /// </summary>
        private delegate Color RowRule(GridEX grid, GridEXRow row, string columnKey);

        /// <summary>
        /// Weak keys let an entry go when its grid is collected, and the table holds at most one
        /// rule per grid.
        /// </summary>
        private static readonly ConditionalWeakTable<GridEX, RowRule> rules = new ConditionalWeakTable<GridEX, RowRule>();

        private static ThemesColourProperty Theme
        {
            // With no theme selected, a new default ThemesColourProperty is used, so callers never
            // get null.
            get { return Program.SelectedThemesColor ?? new ThemesColourProperty(); }
        }

        private static Color Pick(Color themed, Color fallback)
        {
            // An empty themed colour means the theme leaves it unset; for example, an unset
            // PriceUp gives LimeGreen.
            return themed.IsEmpty ? fallback : themed;
        }

        /// <summary>
        /// Each read goes through Theme again, so a newly selected theme shows on the next repaint
        /// without registering the rule again.
        /// </summary>
        private static Color Up { get { return Pick(Theme.PriceUp, Color.LimeGreen); } }
        private static Color Down { get { return Pick(Theme.PriceDown, Color.Red); } }
        private static Color Equal { get { return Pick(Theme.PriceEqual, Color.Gold); } }
        private static Color Buy { get { return Pick(Theme.BuyColor, Color.DodgerBlue); } }
        private static Color Sell { get { return Pick(Theme.SellColor, Color.Red); } }

        /// <summary>
        /// Gives 0 for a missing cell, a null or DBNull value, or text that does not parse.
        /// </summary>
        private static double Number(GridEXRow row, string key)
        {
            GridEXCell cell = row.Cells[key];
            if (cell == null || cell.Value == null || cell.Value is DBNull)
                return 0;
            double value;
            // Commas are removed as thousands separators before the invariant parse, so "1,250.5"
            // reads as 1250.5 and "1,5" reads as 15.
            string text = Convert.ToString(cell.Value, CultureInfo.InvariantCulture).Replace(",", "");
            // On failure TryParse leaves value at 0, which ByChange treats as no change and gives
            // the equal colour.
            double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            return value;
        }

        private static string Text(GridEXRow row, string key)
        {
            GridEXCell cell = row.Cells[key];
            // A missing cell or null value gives "", which matches no side in BySide.
            return cell == null || cell.Value == null ? "" : Convert.ToString(cell.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>The first of the keys that the grid has as a column, or null.</summary>
        private static string FirstColumn(GridEX grid, params string[] keys)
        {
            // Keys are tried in the order given, so the earlier key wins when a grid has several
            // of them.
            foreach (string key in keys)
                if (grid.RootTable.Columns[key] != null)
                    return key;
            return null;
        }

        /// <summary>Up, down or equal colour by the sign of the row's change column.</summary>
        private static Color ByChange(GridEX grid, GridEXRow row, string columnKey)
        {
            // The change column is found again for each row. A grid with none of these keys gets
            // no rule colour.
            string key = FirstColumn(grid, "PriceChange", "Change", "IndexChange", "NetValue", "Unrealized");
            if (key == null)
                return Color.Empty;
            double change = Number(row, key);
            // Examples: 0.25 gives Up, -0.5 gives Down, and 0 or an unparsable value gives Equal.
            return change > 0 ? Up : change < 0 ? Down : Equal;
        }

        /// <summary>Buy or sell colour by the row's side column ("B" buy; "S"/"J" sell).</summary>
        private static Color BySide(GridEX grid, GridEXRow row, string columnKey)
        {
            string key = FirstColumn(grid, "BuySell", "BS", "Side");
            if (key == null)
                return Color.Empty;
            // Only the first letter counts, after trimming and upper-casing: " buy" gives Buy, "J"
            // or "sell" gives Sell, and anything else keeps the cell's colour.
            string side = Text(row, key).Trim().ToUpperInvariant();
            return side.StartsWith("B") ? Buy : side.StartsWith("S") || side.StartsWith("J") ? Sell : Color.Empty;
        }

        /// <summary>Bid columns in the buy colour, offer columns in the sell colour.</summary>
        private static Color ByBookSide(GridEX grid, GridEXRow row, string columnKey)
        {
            // This rule looks only at the column key, never at the row, so every cell of a column
            // whose key starts with "Bid" gets the buy colour.
            if (columnKey.StartsWith("Bid", StringComparison.OrdinalIgnoreCase))
                return Buy;
            if (columnKey.StartsWith("Offer", StringComparison.OrdinalIgnoreCase))
                return Sell;
            return Color.Empty;
        }

        private static void SetRule(GridEX grid, RowRule rule)
        {
            // The handler is attached only when the grid had no rule yet, so registering again
            // swaps the rule without running the handler twice per cell.
            RowRule old;
            if (!rules.TryGetValue(grid, out old))
                grid.CellFormatting += Grid_CellFormatting;
            // ConditionalWeakTable.Add throws when the key already exists, so any old entry is
            // removed first.
            rules.Remove(grid);
            rules.Add(grid, rule);
            // The repaint shows the new rule at once.
            grid.Invalidate();
        }

        private static void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridEX grid = (GridEX)sender;
            RowRule rule;
            // Header cells arrive with negative indices and are skipped, as is any grid whose rule
            // is gone.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !rules.TryGetValue(grid, out rule))
                return;
            GridEXRow row = grid.GetRow(e.RowIndex);
            // The GridEXColumn comes from the column's Tag. A column without one gets no rule
            // colour.
            GridEXColumn column = grid.Columns[e.ColumnIndex].Tag as GridEXColumn;
            if (row == null || column == null)
                return;
            Color color = rule(grid, row, column.Key);
            // An empty colour leaves the fore colour the style already had.
            if (!color.IsEmpty)
                e.CellStyle.ForeColor = color;
        }

        /// <summary>
        /// The theme's grid colours; alternate turns on the alternating row colour.
        /// </summary>
        public static void DefaultThemeGrid(GridEXAdv grid, bool alternate)
        {
            DefaultTheme(grid.GridEXObject, alternate);
        }

        /// <summary>
        /// Each theme colour is applied only when it is set, so unset ones keep the grid's current
        /// colours rather than being reset.
        /// </summary>
        private static void DefaultTheme(GridEX grid, bool alternate)
        {
            ThemesColourProperty theme = Theme;
            if (!theme.BackColor.IsEmpty)
            {
                grid.BackgroundColor = theme.BackColor;
                grid.RowFormatStyle.BackColor = theme.BackColor;
            }
            if (!theme.ForeColor.IsEmpty)
                grid.RowFormatStyle.ForeColor = theme.ForeColor;
            if (!theme.AlternateBackColor.IsEmpty)
                grid.AlternatingRowFormatStyle.BackColor = theme.AlternateBackColor;
            // This is set on every call, even when the theme has no alternate back colour.
            grid.AlternatingColors = alternate;
            if (!theme.HeaderBackColor.IsEmpty || !theme.HeaderForeColor.IsEmpty)
            {
                // Header colours take effect only with header visual styles off. They are switched
                // off only when the theme sets a header colour.
                grid.EnableHeadersVisualStyles = false;
                if (!theme.HeaderBackColor.IsEmpty)
                    grid.ColumnHeadersDefaultCellStyle.BackColor = theme.HeaderBackColor;
                if (!theme.HeaderForeColor.IsEmpty)
                    grid.ColumnHeadersDefaultCellStyle.ForeColor = theme.HeaderForeColor;
            }
        }

        /// <summary>
        /// Columns fill the grid's width while it is at least minWidth wide; below that they keep
        /// their own widths and the grid scrolls sideways.
        /// </summary>
        public static void SetAutoSizeGrid(GridEXAdv grid, int minWidth)
        {
            // The mode is chosen from the width at the time of the call and is not re-evaluated on
            // resize unless the method is called again.
            grid.GridEXObject.AutoSizeColumnsMode = grid.Width >= minWidth
                ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>The number of whole rows that fit in the grid's height below the header.</summary>
        public static int CalculateRowCount(GridEXAdv grid)
        {
            GridEX g = grid.GridEXObject;
            // A row template height of 0 or less falls back to 22 pixels.
            int rowHeight = g.RowTemplate.Height > 0 ? g.RowTemplate.Height : 22;
            int header = g.ColumnHeadersVisible ? g.ColumnHeadersHeight : 0;
            // Integer division drops a partial row: a client height of 200 with a 24-pixel header
            // and 22-pixel rows gives 176 / 22 = 8.
            int count = (g.ClientSize.Height - header) / rowHeight;
            // The result is never below 1, even for a grid no taller than its header.
            return count > 0 ? count : 1;
        }

        /// <summary>Shows only the stocks still held (Balance other than 0).</summary>
        public static void FilterOrderDone(GridEXAdv grid)
        {
            // Without a Balance column, the grid is left unfiltered and gets no colour rule.
            GridEXColumn column = grid.GridEXObject.RootTable.Columns["Balance"];
            if (column == null)
                return;
            // Rows with Balance 0 are hidden, and the rows left get the change colour.
            grid.GridEXObject.RootTable.ApplyFilter(new GridEXFilterCondition(column, ConditionOperator.NotEqual, 0));
            SetRule(grid.GridEXObject, ByChange);
        }

        /// <summary>Shows only the rows that carry a broker code.</summary>
        public static void FilterTop20Broker(GridEXAdv grid)
        {
            GridEXColumn column = grid.GridEXObject.RootTable.Columns["Code"];
            if (column == null)
                return;
            // Only rows whose Code is the empty string are hidden.
            grid.GridEXObject.RootTable.ApplyFilter(new GridEXFilterCondition(column, ConditionOperator.NotEqual, ""));
        }

        /// <summary>
        /// In the per-form presets, the alternate flag and the rule vary by form. Form306 and
        /// Form835 get only the theme, and SetColorIDXIndex and SetColorTop20 get only the rule.
        /// </summary>
        public static void Form000SetColor(GridEXAdv grid) { DefaultThemeGrid(grid, true); SetRule(grid.GridEXObject, ByChange); }

        public static void Form101SetColor(GridEXAdv grid) { DefaultThemeGrid(grid, true); SetRule(grid.GridEXObject, ByChange); }

        public static void SetColorClientStock(GridEX grid) { DefaultTheme(grid, true); SetRule(grid, ByChange); }

        public static void Form200SetColor(GridEXAdv grid) { DefaultThemeGrid(grid, true); SetRule(grid.GridEXObject, BySide); }

        public static void Form306SetColor(GridEXAdv grid) { DefaultThemeGrid(grid, true); }

        public static void Form350SetColor(GridEXAdv grid) { DefaultThemeGrid(grid, true); SetRule(grid.GridEXObject, ByChange); }

        public static void Form351SetColor(GridEXAdv grid) { DefaultThemeGrid(grid, true); SetRule(grid.GridEXObject, ByBookSide); }

        public static void Form704SetColor(GridEXAdv grid) { DefaultThemeGrid(grid, false); SetRule(grid.GridEXObject, ByChange); }

        public static void Form806SetColor(GridEXAdv grid) { DefaultThemeGrid(grid, true); SetRule(grid.GridEXObject, ByChange); }

        public static void Form835SetColor(GridEXAdv grid) { DefaultThemeGrid(grid, true); }

        public static void FormTop20BrokerSetColor(GridEXAdv grid) { DefaultThemeGrid(grid, true); SetRule(grid.GridEXObject, ByChange); }

        public static void SetColorIDXIndex(GridEXAdv grid) { SetRule(grid.GridEXObject, ByChange); }

        public static void SetColorTop20(GridEXAdv grid) { SetRule(grid.GridEXObject, ByChange); }

        /// <summary>
        /// Order books use plain rows and colour cells by bid or offer column.
        /// </summary>
        public static void OrderBookColor(GridEXAdv grid) { DefaultThemeGrid(grid, false); SetRule(grid.GridEXObject, ByBookSide); }

        public static void OrderBookNewColor(GridEXAdv grid) { OrderBookColor(grid); }

        /// <summary>Columns share the grid's width.</summary>
        public static void ResizeClientStock(GridEXAdv grid) { grid.GridEXObject.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; }

        public static void ResizeOrderBook(GridEXAdv grid) { grid.GridEXObject.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; }

        public static void ResizeOrderList(GridEXAdv grid) { grid.GridEXObject.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; }
    }
}

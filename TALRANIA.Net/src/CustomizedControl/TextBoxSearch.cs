/*
 * Search box with a placeholder and menu autocomplete. While the text is empty, a child Panel
 * covers the box and paints the watermark text in a color that depends on focus. TextChanged,
 * Enter, Leave and OnPaint add or remove that panel through DrawWaterMark and RemoveWaterMark, and
 * OnInvalidated passes repaints on to it. The constructor builds a fixed menu list and feeds its
 * texts to suggest-append autocomplete. Pressing Enter on text matching an entry, ignoring case,
 * opens it through Program.AppFrmMain.PubDisplayFormSerach with the entry's text and tag; that
 * text is remembered so the next key or click clears the box.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;

namespace TALRANIA.Net.CustomizedControl
{
    public class TextBoxSearch : TextBox  
    {
        /// <summary>
        /// Default watermark text. The inactive color (LightGray) and active color (Gray) are set
        /// in the constructor.
        /// </summary>
        protected string _waterMarkText = "Search Menu...";
        protected Color _waterMarkColor, _waterMarkActiveColor;
        /// <summary>
        /// Null whenever no watermark is shown. DrawWaterMark and RemoveWaterMark use this field to
        /// keep at most one panel attached.
        /// </summary>
        private Panel waterMarkContainer;
        /// <summary>
        /// Copied from Font in the constructor, so a later Font change leaves the watermark font as
        /// it was unless WaterMarkFont is set.
        /// </summary>
        private Font waterMarkFont;
        /// <summary>
        /// Replaced with a new brush on focus and on every panel paint.
        /// </summary>
        private SolidBrush waterMarkBrush;
        /// <summary>
        /// Text of the last menu opened from this box; starts empty.
        /// </summary>
        string LastMenu = string.Empty;
        /// <summary>
        /// Menu entry: Text is what autocomplete offers and Enter matches, and Tag is passed on
        /// unchanged. Tags repeat across entries, such as 0 and 3, so only the text tells entries
        /// apart.
        /// </summary>
        private class Menu
        {
            public string Text { get; set; }
            public int Tag { get; set; }
        }
        List<Menu> MenuList = new List<Menu>();
        public TextBoxSearch()
            : base()
        {
            _waterMarkColor = Color.LightGray;
            _waterMarkActiveColor = Color.Gray;
            waterMarkFont = this.Font;
            waterMarkBrush = new SolidBrush(_waterMarkActiveColor);
            waterMarkContainer = null;
            // The text is empty at construction, so this attaches the watermark panel at once.
            DrawWaterMark();
            // The list must be filled before the loop below, which copies its texts into the
            // autocomplete source in list order.
            AddListmenu();
            AutoCompleteStringCollection collection = new AutoCompleteStringCollection();

            foreach (var item in MenuList)
            {
                collection.Add(item.Text);
            }
            
            this.AutoCompleteCustomSource = collection;
            // SuggestAppend both shows the dropdown and completes the typed prefix, drawing only
            // from the custom collection.
            this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.Enter += new EventHandler(ThisHasFocus);
            this.Leave += new EventHandler(ThisWasLeaved);
            this.TextChanged += new EventHandler(ThisTextChanged);
            this.KeyDown += new KeyEventHandler(TextBoxSearch_KeyDown);
            this.MouseClick += new MouseEventHandler(TextBoxSearch_MouseClick);
        }
        /// <summary>
        /// Detaches the panel and clears the field so DrawWaterMark can attach a fresh one. Does
        /// nothing when no panel is attached.
        /// </summary>
        void RemoveWaterMark()
        {
            if (waterMarkContainer != null)
            {
                this.Controls.Remove(waterMarkContainer);
                waterMarkContainer = null;
            }
        }
        void DrawWaterMark()
        {
            // Creates a panel only when none exists and the box is empty, so repeated calls from
            // OnPaint and TextChanged add at most one.
            if (waterMarkContainer == null && this.TextLength <= 0)
            {
                // No size is set here; the Paint handler sizes the panel to the box each time it
                // paints.
                waterMarkContainer = new Panel();
                waterMarkContainer.Paint += new PaintEventHandler(waterMarkContainer_Paint);
                waterMarkContainer.Invalidate();
                waterMarkContainer.Click += new EventHandler(waterMarkContainer_Click);
                this.Controls.Add(waterMarkContainer);
            }
        }
        void waterMarkContainer_Click(object sender, EventArgs e)
        {
            // this will cause the control to gain focus, and in turn cause the water mark
            // to go away.
            this.Focus();
        }
        void waterMarkContainer_Paint(object sender, PaintEventArgs e)
        {
            // The panel is sized to the box on each paint so it follows resizes. Its x offset of 2
            // and the text's x of -2 cancel out, so the watermark starts at the box's left edge.
            // The panel painted is the sender: a paint can still arrive after RemoveWaterMark (Mono).
            Control waterMarkPanel = (Control)sender;
            waterMarkPanel.Location = new Point(2 , 0 );
            waterMarkPanel.Height = this.Height;
            waterMarkPanel.Width = this.Width ;
            waterMarkPanel.Anchor =  AnchorStyles.Left | AnchorStyles.Right;
            // Focus picks the active color. After focus leaves, ThisWasLeaved invalidates and this
            // handler repaints in the inactive color.
            if (this.ContainsFocus == true)
            {
                waterMarkBrush = new SolidBrush(_waterMarkActiveColor);
            }
            else
            {
                waterMarkBrush = new SolidBrush(_waterMarkColor);
            }
            e.Graphics.DrawString(_waterMarkText, waterMarkFont, waterMarkBrush, new PointF(-2, 1));
        }
        /// <summary>
        /// Entering an empty box swaps the panel for a new one, which repaints in the active color.
        /// With text present no watermark is shown and only the brush changes.
        /// </summary>
        void ThisHasFocus(object sender, EventArgs e)
        {
            waterMarkBrush = new SolidBrush(_waterMarkActiveColor);
            if (this.TextLength <= 0)
            {
                RemoveWaterMark();
                DrawWaterMark();
            }
        }
        /// <summary>
        /// Leaving with text drops any panel. Leaving empty invalidates, which OnInvalidated
        /// forwards to the panel for an inactive-color repaint.
        /// </summary>
        void ThisWasLeaved(object sender, EventArgs e)
        {
            if (this.TextLength > 0)
            {
                RemoveWaterMark();
            }
            else
            {
                this.Invalidate();
            }
        }
        /// <summary>
        /// Keeps the watermark in step with the text: any character removes it, and clearing the
        /// box brings it back.
        /// </summary>
        void ThisTextChanged(object sender, EventArgs e)
        {
            if (this.TextLength > 0)
            {
                RemoveWaterMark();
            }
            else
            {
                DrawWaterMark();
            }
        }
        /// <summary>
        /// Runs on every key, Enter included, and first clears the box if it still shows the last
        /// opened menu. Example: after opening News the box holds News. Pressing Enter again clears
        /// it, the search then finds no entry for empty text, and nothing opens. Typing a letter
        /// clears News before that letter is entered.
        /// </summary>
        void TextBoxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (String.Equals(this.Text, LastMenu, StringComparison.CurrentCultureIgnoreCase))
            {
                this.Text = "";
            }
            if (e.KeyCode == Keys.Return )
            {
                // Takes the first entry whose text equals the box, ignoring case under the current
                // culture; partial text finds nothing.
                Menu menu = MenuList.Find(x => x.Text.Equals(this.Text, StringComparison.CurrentCultureIgnoreCase));
                if (menu != null)
                {
                    Program.AppFrmMain.PubDisplayFormSerach(menu.Text, menu.Tag);
                    LastMenu = menu.Text;
                    // Rewrites the box in the entry's own casing, so typed news becomes News,
                    // matching the LastMenu just recorded.
                    this.Text = menu.Text;
                    
                }
            }
        }

        /// <summary>
        /// A click on a box that still shows the last opened menu clears it for a new search.
        /// </summary>
        void TextBoxSearch_MouseClick(object sender, MouseEventArgs e)
        {
            if (String.Equals(this.Text, LastMenu, StringComparison.CurrentCultureIgnoreCase))
            {
                this.Text = "";
            }
        }
        /// <summary>
        /// Whenever this paint runs, it reattaches the watermark if the box is empty and no panel
        /// exists.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawWaterMark();
        }
        /// <summary>
        /// The panel is a separate child control, and a plain Invalidate on the box does not
        /// invalidate children. Forwarding here lets the property setters and ThisWasLeaved refresh
        /// the watermark.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            if (waterMarkContainer != null)
            {
                waterMarkContainer.Invalidate();
            }
        }
        /// <summary>
        /// These setters store the value and invalidate; the change reaches the watermark through
        /// OnInvalidated.
        /// </summary>
        [Category("Watermark attribtues")]
        [Description("Sets the text of the watermark")]
        public string WaterMark 
        {
            get 
            {
                return _waterMarkText;
            }
            set 
            {
                _waterMarkText = value;
                this.Invalidate();
            } 
        }
        [Category("Watermark attribtues")]
        [Description("When the control gaines focus, this color will be used as the watermark's forecolor")]
        public Color WaterMarkActiveForeColor 
        {
            get 
            {
                return _waterMarkActiveColor;
            }
            set 
            {
                _waterMarkActiveColor = value;
                this.Invalidate();
            }
        }
        [Category("Watermark attribtues")]
        [Description("When the control looses focus, this color will be used as the watermark's forecolor")]
        public Color WaterMarkForeColor
        {
            get 
            {
                return _waterMarkColor;
            }
            set 
            {
                _waterMarkColor = value;
                this.Invalidate();
            }
        }
        [Category("Watermark attribtues")]
        [Description("The font used on the watermark. Default is the same as the control")]
        public Font WaterMarkFont
        {
            get 
            {
                return waterMarkFont;
            }
            set
            {
                waterMarkFont = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Fixed menu table, read once by the constructor. Entries are found only by exact text,
        /// and Tag values go to PubDisplayFormSerach without being read here.
        /// </summary>
        private void AddListmenu() {
           
            MenuList.Add(new Menu { Text = "Login Trading", Tag = 3 });
            MenuList.Add(new Menu { Text = "Logout Trading", Tag = 0 });
            MenuList.Add(new Menu { Text = "External Windows", Tag = 803 });
            MenuList.Add(new Menu { Text = "Themes", Tag = 888 });
            MenuList.Add(new Menu { Text = "User Setting", Tag = 889 });
            MenuList.Add(new Menu { Text = "Exit", Tag = 0 });
            MenuList.Add(new Menu { Text = "Load Workspace 1", Tag = 1 });
            MenuList.Add(new Menu { Text = "Load Workspace 2", Tag = 2 });
            MenuList.Add(new Menu { Text = "Load Workspace 3", Tag = 3 });
            MenuList.Add(new Menu { Text = "Load Workspace 4", Tag = 4 });
            MenuList.Add(new Menu { Text = "Load Workspace 5", Tag = 5 });
            MenuList.Add(new Menu { Text = "Load Workspace 6", Tag = 6 });
            MenuList.Add(new Menu { Text = "Save Workspace 1", Tag = 1 });
            MenuList.Add(new Menu { Text = "Save Workspace 2", Tag = 2 });
            MenuList.Add(new Menu { Text = "Save Workspace 3", Tag = 3 });
            MenuList.Add(new Menu { Text = "Save Workspace 4", Tag = 4 });
            MenuList.Add(new Menu { Text = "Save Workspace 5", Tag = 5 });
            MenuList.Add(new Menu { Text = "Save Workspace 6", Tag = 6 });
            MenuList.Add(new Menu { Text = "Load Form File", Tag = 0 });
            MenuList.Add(new Menu { Text = "Save to File", Tag = 0 });
            MenuList.Add(new Menu { Text = "Reset Workspace", Tag = 0 });
            MenuList.Add(new Menu { Text = "Current Portfolio", Tag = 101 });
            MenuList.Add(new Menu { Text = "Change Password", Tag = 1 });
            MenuList.Add(new Menu { Text = "Change PIN", Tag = 2 });
            MenuList.Add(new Menu { Text = "Withdraw Cash", Tag = 69 });
            MenuList.Add(new Menu { Text = "Buy Regular", Tag = 9 });
            MenuList.Add(new Menu { Text = "Sell Regular", Tag = 10 });
            MenuList.Add(new Menu { Text = "Amend", Tag = 11 });
            MenuList.Add(new Menu { Text = "Withdraw", Tag = 21 });
            MenuList.Add(new Menu { Text = "Order List", Tag = 200 });
            MenuList.Add(new Menu { Text = "Trade List", Tag = 204 });
            MenuList.Add(new Menu { Text = "Quick Order", Tag = 8 });
            MenuList.Add(new Menu { Text = "Order Book", Tag = 600 });
            MenuList.Add(new Menu { Text = "Favorite Stock", Tag = 0 });
            MenuList.Add(new Menu { Text = "All Brokers", Tag = 805 });
            MenuList.Add(new Menu { Text = "All Stocks", Tag = 808 });
            MenuList.Add(new Menu { Text = "Heat Map", Tag = 365 });
            MenuList.Add(new Menu { Text = "Stock Screener", Tag = 837 });
            MenuList.Add(new Menu { Text = "Pivot Calculator", Tag = 303 });
            MenuList.Add(new Menu { Text = "IDX Index", Tag = 801 });
            MenuList.Add(new Menu { Text = "IDX Index Detail", Tag = 806 });
            MenuList.Add(new Menu { Text = "Stock Trade / Time Detail", Tag = 350 });
            MenuList.Add(new Menu { Text = "Stock Price / Volume Summary", Tag = 351 });
            MenuList.Add(new Menu { Text = "Order Tracking", Tag = 357 });
            MenuList.Add(new Menu { Text = "Foreign / Domestic Transaction", Tag = 329 });
            MenuList.Add(new Menu { Text = "Market Summary", Tag = 833 });
            MenuList.Add(new Menu { Text = "Trade Market History By Stock", Tag = 368 });
            MenuList.Add(new Menu { Text = "Trade Price History By Stock", Tag = 304 });
            MenuList.Add(new Menu { Text = "Trade Summary", Tag = 352 });
            MenuList.Add(new Menu { Text = "Trade By Stock", Tag = 358 });
            MenuList.Add(new Menu { Text = "Trade By Broker", Tag = 359 });
            MenuList.Add(new Menu { Text = "Order DetailBuy", Tag = 835 });
            MenuList.Add(new Menu { Text = "Order DetailSell", Tag = 836 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Volume", Tag = 311 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Value", Tag = 312 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Active", Tag = 313 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Gainer", Tag = 314 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Gainer %", Tag = 316 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Loser", Tag = 315 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Loser %", Tag = 317 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Volume NRG", Tag = 318 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Value NRG", Tag = 319 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Active NRG", Tag = 320 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Gainer NRG", Tag = 321 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Gainer % NRG", Tag = 323 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Loser NRG", Tag = 322 });
            MenuList.Add(new Menu { Text = "Top 20 Stock Loser % NRG", Tag = 324 });
            MenuList.Add(new Menu { Text = "Top 20 Broker Volume", Tag = 325 });
            MenuList.Add(new Menu { Text = "Top 20 Broker Value", Tag = 326 });
            MenuList.Add(new Menu { Text = "Top 20 Broker Active", Tag = 327 });
            MenuList.Add(new Menu { Text = "Running Trade", Tag = 704 });
            MenuList.Add(new Menu { Text = "Intraday Chart", Tag = 302 });
            MenuList.Add(new Menu { Text = "Historical Chart", Tag = 354 });
            MenuList.Add(new Menu { Text = "Advance Intraday Chart", Tag = 822 });
            MenuList.Add(new Menu { Text = "Advance Historical Chart", Tag = 821 });
            MenuList.Add(new Menu { Text = "News", Tag = 811 });
            MenuList.Add(new Menu { Text = "Corporate Action", Tag = 820 });
            MenuList.Add(new Menu { Text = "Income Statement", Tag = 830 });
            MenuList.Add(new Menu { Text = "Company Profiles", Tag = 310 });
            MenuList.Add(new Menu { Text = "Trading Resources", Tag = 814 });
            MenuList.Add(new Menu { Text = "Stock Notation", Tag = 308 });
            MenuList.Add(new Menu { Text = "Stock Watchlist", Tag = 305 });
            MenuList.Add(new Menu { Text = "Stock Valuation", Tag = 306 });
            MenuList.Add(new Menu { Text = "IDX e-IPO", Tag = 0 });

        }
    }
}

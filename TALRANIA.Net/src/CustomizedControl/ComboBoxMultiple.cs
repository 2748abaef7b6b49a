/*
 * Searchable, owner-drawn stock picker built on the shared lists in StocksData. Opening the list
 * loads StocksData.StockList, and typing refilters StocksData.AllStockList by ID prefix and then
 * by name. A commit by mouse, Tab or Enter writes the chosen StockID into Text and rebinds to the
 * recent-first order from recentStock. OnSelectedIndexChanged then records that ID, copies the
 * stock's details into the Data properties and raises OnCustomSelectedIndexChanged. The flags
 * isTyping, isFilter and isSelect carry state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using SystemCursors = System.Windows.Forms.Cursors;

namespace TALRANIA.Net.CustomizedControl
{
    public class ComboBoxMultiple : ComboBox
    {
        /// <summary>
        /// Row colors used by OnDrawItem for plain rows, for highlighted rows and for the selected
        /// row's text.
        /// </summary>
        private Color _itemsBackColor = Color.FromArgb(40, 47, 57);
        private Color _itemsSelected = Color.FromArgb(54, 62, 73);
        private Color _itemsForeColorSelect = Color.WhiteSmoke;

        /// <summary>
        /// Row height kept between OnMeasureItem calls. It starts at 30 and is replaced only by a
        /// measurement above 5.
        /// </summary>
        private int _ItemHeight = 30;
        /// <summary>
        /// Current drop-down width, never below 200; OnResize recomputes it.
        /// </summary>
        private int _DropDownWidth = 200;
        /// <summary>
        /// When true, the filter, bind and commit paths write trace lines to the console.
        /// </summary>
        private bool debug = false;
        /// <summary>
        /// True while the user types or steps with the arrow keys. While it is set, SetDataLocal
        /// does not replace StocksData.StockList with a filtered list, and OnSelectedIndexChanged
        /// ignores index changes. A commit clears it.
        /// </summary>
        private bool isTyping = false;
        /// <summary>
        /// Set once a filter has bound results, or when Tab or Enter is pressed. It tells
        /// OnSelectionChangeCommitted it may fall back to filterID when no row is selected.
        /// </summary>
        private bool isFilter = false;
        /// <summary>
        /// Set when the list opens. The first unselected draw of the lastStockID row highlights
        /// that row and clears the flag.
        /// </summary>
        private bool isSelect;
        private bool isChange = false;
        /// <summary>
        /// StockID of the best match from the last filter, where an ID-prefix match beats a name
        /// match. It is emptied when a commit happens without a pending filter.
        /// </summary>
        private string filterID = "";
        /// <summary>
        /// StockID last accepted in OnSelectedIndexChanged. Text is put back to it when the list
        /// closes, or when an index change brings no new stock.
        /// </summary>
        private string lastStockID = "";

        string _stockCode;
        string _stockName;
        string _sectorID;
        string _notasiDetail;
        
        /// <summary>
        /// Shows the highlighted row's detail text while rows are drawn, and shows NotasiDetail on
        /// hover.
        /// </summary>
        private ToolTip ToolTip1 = new ToolTip();


        private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
        public const int WM_PAINT = 0xF;
        [Category("Items")]
        [DisplayName("ItemsBackColorSelected")]
        public Color ItemsBackColorSelected
        {
            get
            {
                return _itemsSelected;
            }
            set
            {
                if (_itemsSelected == value)
                    return;
                _itemsSelected = value;
                Invalidate();
            }
        }

        [Category("Items")]
        [DisplayName("ItemsForeColorSelected")]
        public Color ItemsForeColorSelected
        {
            get
            {
                return _itemsForeColorSelect;
            }
            set
            {
                if (_itemsForeColorSelect == value)
                    return;
                _itemsForeColorSelect = value;
                Invalidate();
            }
        }

        [Category("Items")]
        [DisplayName("ItemsBackColor")]
        public Color ItemsBackColor
        {
            get
            {
                return _itemsBackColor;
            }
            set
            {
                if (_itemsBackColor == value)
                    return;
                _itemsBackColor = value;
                Invalidate();
            }
        }

        public ComboBoxMultiple()
        {
            this.DoubleBuffered = true;
            DrawMode = DrawMode.OwnerDrawVariable;
            Text = "";
            // Leaves room for twelve rows of the base ItemHeight, not of _ItemHeight.
            DropDownHeight = ItemHeight * 12;
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.FromArgb(42, 42, 43);
            ForeColor = SystemColors.Window;
            this.DoubleBuffered = true;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Measures the control's Text rather than the item and doubles it for the two-line
            // row: a 15-pixel text height gives 15 * 2 + 5 = 35.
            Size sizeText = TextRenderer.MeasureText(this.Text, this.Font);
            if (sizeText.Height > 5)
                _ItemHeight = sizeText.Height * 2 +5;
            e.ItemHeight = _ItemHeight;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Arrow keys open the list and count as typing. Moving through rows therefore does not
            // accept a stock in OnSelectedIndexChanged until a commit.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down )
            {
                DroppedDown = true;
                isTyping = true;
            }
        }

       protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The drop-down matches the control width but is never narrower than 200: Width 150
            // gives 200, and Width 320 gives 320.
            if (this.Width > 200)
                _DropDownWidth = this.Width;
            else
                _DropDownWidth = 200;
            DropDownWidth = _DropDownWidth;
        }

       protected override void OnMouseDown(MouseEventArgs e)
       {
           base.OnMouseDown(e);
           // Any click in the control opens the list, not only a click on the button.
           DroppedDown = true;
       }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // DataSource is cleared first because Items cannot be modified while the control is
            // data bound. The item list is then filled directly from StocksData.StockList.
            DataSource = null;
            Items.Clear();
            Items.AddRange(StocksData.StockList.ToArray());
            this.DisplayMember = "StockID";
            // Text is emptied when the list opens. isSelect asks OnDrawItem to mark the
            // lastStockID row once.
            this.Text = "";
            isSelect = true;
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            // When a filter left no rows, the unbound item list is refilled from StockList, so the
            // next opening is not empty.
            if (Items.Count <= 0)
            {
                DataSource = null;
                Items.Clear();
                Items.AddRange(StocksData.StockList.ToArray());
                this.DisplayMember = "StockID";   
            }
            // Typed but uncommitted text is replaced by the last accepted stock, and the row
            // tooltip shown during drawing is hidden.
            this.Text = lastStockID;
            ToolTip1.Hide(this);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape with the list open only closes the list. Returning true consumes the key, so
            // the form does not also act on it.
            if (DroppedDown && keyData == Keys.Escape)
            {
                DroppedDown = false;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
         
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // The hover tooltip appears only when Text contains a dot. It shows the detail copied
            // from the last accepted stock.
            if (this.Text.Contains('.'))
            {
                ToolTip1.SetToolTip(this, _notasiDetail);
            }
        }
         
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);        
          
            // Tab and Enter commit whatever the filter produced. isFilter lets the commit use
            // filterID when no row is selected, and isTyping is cleared so the rebound list is
            // stored in StockList.
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                isFilter = true;
                isTyping = false;
                OnSelectionChangeCommitted(e);
            }
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
  
            try
            {
                isTyping = true;
                isFilter = false;
                string filter_param = this.Text;
                // ID matches use a case-insensitive prefix, so "xy" matches "XYZ" but not "AXY";
                // the results are sorted by ID.
                List<StocksData> list_a = StocksData.AllStockList.FindAll(x => x.StockID.StartsWith(filter_param, StringComparison.InvariantCultureIgnoreCase)).OrderBy(x => x.StockID).ToList();
                // Name matches use a case-insensitive substring anywhere in StockName; these are
                // also sorted by ID.
                List<StocksData> list_b = StocksData.AllStockList.FindAll(x => x.StockName.ToUpper().Contains(filter_param.ToUpper())).OrderBy(x => x.StockID).ToList();
                // list_c is the same list object as list_a, so adding the name matches not already
                // present extends list_a in place. ID matches come first, then name-only matches.
                List<StocksData> list_c = list_a;
                list_c.AddRange(list_b.Except(list_a));

                if (debug)
                    Console.WriteLine("DropDownHeight comboBox1.Text " + filter_param.Count().ToString() + " AND dataSource v " + list_c.Count().ToString());

                // Any non-empty text binds the merged list. isTyping is still true here, so
                // StocksData.StockList keeps the unfiltered list.
                if (filter_param.Length >= 1)
                {
                    SetDataLocal(list_c);
                    isFilter = true;
                    if (list_b.Count >= 1)
                        filterID = list_b[0].StockID;
                    // The ID check runs second so that a prefix match overrides a name match.
                    // Because list_a now holds the merged list, its first entry is the first name
                    // match when there is no ID match.
                    if (list_a.Count >= 1)
                        filterID = list_a[0].StockID;
                    Cursor.Current = SystemCursors.Default;
                }

                // Empty or whitespace-only text binds the full StockList again.
                if (string.IsNullOrWhiteSpace(filter_param))
                {
                   SetDataLocal(StocksData.StockList);
                }

                this.DroppedDown = true;
                Cursor.Current = SystemCursors.Default;
                // Rebinding can change Text and the caret. The typed text is therefore written
                // back, the caret is placed at its end, and the list stays open for more typing.
                this.Text = filter_param;
                this.SelectionStart = filter_param.Length;
                this.SelectionLength = 0;
            }
            catch
            {
                // On any exception the full StockList is bound instead.
                DataSource = StocksData.StockList;
            }
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            // A selected row is accepted by putting its StockID in Text. The list is then rebound
            // to the recent-first order that recentStock builds from that Text.
            if (this.SelectedIndex >= 0)
            {
                this.Text = ((StocksData)Items[SelectedIndex]).StockID;
                if (debug)
                    Console.WriteLine(" Committed " + this.Text);
                isTyping = false;
                List<StocksData> pagg = recentStock();
                SetDataLocal(pagg);
                
                if (debug)
                    Console.WriteLine("Committed 2");
            }
            // For a filtered commit, Text takes the selected row's ID, or filterID when no row is
            // selected; the list is rebound the same way and isFilter is cleared. Without a
            // pending filter, filterID is dropped.
            if (isFilter && Items.Count > 0)
            {
                if (this.SelectedIndex >= 0)
                {
                    this.Text = ((StocksData)Items[SelectedIndex]).StockID; //if there's a match with the typed text,it should be committed
                }
                else
                {
                    this.Text = filterID;
                }

                List<StocksData> pagg = recentStock();
                isTyping = false;
                SetDataLocal(pagg);
                isFilter = false;
                if (debug)
                    Console.WriteLine("Committed 1");
            }
            else
            {
                filterID = "";
            }
        }

        public bool IsChange
        {
            get { return isChange; }
            set { isChange = value; }
        }

        [Category("Data")]
        public string StockCode
        {
            get { return _stockCode; }
            set { _stockCode = value; }
        }

        [Category("Data")]
        public string StockName
        {
            get { return _stockName; }
            set { _stockName = value;  }
        }

        [Category("Data")]
        public string SectorID
        {
            get { return _sectorID; }
            set { _sectorID = value; }
        }
        
        [Category("Data")]
        public string NotasiDetail
        {
            get { return _notasiDetail; }
            set { _notasiDetail = value; }
        }

        /// <summary>
        /// Records the stock named by Text in StocksData.HistoryStock. Returns the history newest
        /// first, followed by the StockList entries in ID order. The history changes only while it
        /// holds at most five entries and Text equals a StockID: any old entry for that ID is
        /// removed, the match is appended, and a sixth entry pushes out the oldest. For example,
        /// history [A, B] with Text C becomes [A, B, C] and returns C, B, A, then the rest. Text A
        /// next gives [B, C, A].
        /// </summary>
        List<StocksData> recentStock()
        {
            string filter_param = this.Text;
            List<StocksData> list_All ;
            List<StocksData> list_less;
            IEnumerable<StocksData> list_more;

            list_All = new List<StocksData>(StocksData.StockList.OrderBy(x => x.StockID));
            list_less = list_All.FindAll(x => x.StockID == filter_param);

            if (StocksData.HistoryStock.Count >= 0 && StocksData.HistoryStock.Count <= 5)
            {
                if (list_less.Count > 0)
                {
                    StocksData tempList = StocksData.HistoryStock.FirstOrDefault(x => x.StockID == filter_param);
                    if (tempList != null)
                        StocksData.HistoryStock.Remove(tempList);

                    StocksData.HistoryStock.AddRange(list_less);

                    if (StocksData.HistoryStock.Count == 6)
                        StocksData.HistoryStock.Remove(StocksData.HistoryStock[0]);
                }
            }

            List<StocksData> listBackup = new List<StocksData>();
            listBackup.AddRange(StocksData.HistoryStock);
            listBackup.Reverse();
            list_more = list_All.Except(StocksData.HistoryStock);
            listBackup.AddRange(list_more);
            return listBackup;
        }

        public void SetDatasource(List<StocksData> data)
        {
           
            // Binds the list with StockID as both display and value members. When the user is not
            // typing, the list also becomes StocksData.StockList, which the next drop-down loads.
            DataSource = data;
            DisplayMember = "StockID";
            ValueMember = "StockID";
            if (!isTyping)
            {
                StocksData.StockList = data;
            }
            if (debug)
                Console.WriteLine("setDatasource  >> " + lastStockID);
        }

        /// <summary>
        /// Same binding as SetDatasource, used by the filter and commit handlers inside the
        /// control.
        /// </summary>
        private void SetDataLocal(List<StocksData> data)
        {
            
            DataSource = data;
            DisplayMember = "StockID";
            ValueMember = "StockID";
            if (!isTyping)
            {
                StocksData.StockList = data;
            }
            if (debug)
                Console.WriteLine("setDatasource  >> " + lastStockID);
        }

        /// <summary>
        /// Only binds the list and leaves StocksData.StockList untouched; the members are set
        /// before DataSource.
        /// </summary>
        public void SetData(List<StocksData> data)
        {
            DisplayMember = "StockID";
            ValueMember = "StockID";
            DataSource = data;
            
            if (debug)
                Console.WriteLine("setDatasource  >> " + lastStockID);
        }

        /// <summary>
        /// Returns the text before the first dot, so "AB.X" gives "AB"; text without a dot is
        /// returned unchanged.
        /// </summary>
        string RemoveNotasi(string _code)
        {
            string tempCode = _code;
            string[] lsCode = _code.Split('.');
            if(lsCode.Length > 1)
            {
                tempCode = lsCode[0];
            }
            return tempCode;
        }

          public event EventHandler<EventArgs> OnCustomSelectedIndexChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
          
            // A change counts only when Text is a new, non-empty ID, the user is not typing, and
            // Text does not contain "StocksData". The ID then becomes lastStockID and StockList is
            // reordered recent-first. The stock's details are copied from AllStockList when it is
            // found, and OnCustomSelectedIndexChanged is raised. Otherwise, when not typing, Text
            // is reset to lastStockID if one exists.
            if (this.Text != lastStockID && !string.IsNullOrEmpty(this.Text) && !isTyping && !this.Text.Contains("StocksData"))
            {
                lastStockID = this.Text;
                StocksData.StockList = recentStock();

                StocksData stockInfo = StocksData.AllStockList.Find(x => x.StockID == lastStockID);
                if (stockInfo != null)
                {
                    _stockCode = stockInfo.StockID;
                    _stockName = stockInfo.StockName;
                    _sectorID = stockInfo.SectorID;
                    _notasiDetail = stockInfo.NotasiDetail;
                }
                if (OnCustomSelectedIndexChanged != null)
                    OnCustomSelectedIndexChanged(this, new EventArgs());
              
                return;
            }
            else if (!string.IsNullOrEmpty(lastStockID) && !isTyping)
                this.Text = lastStockID;
        }

        /// <summary>
        /// Returns an x position that ends the given text 20 pixels short of the drop-down's right
        /// edge. DropDownWidth 200 and a 60-pixel-wide text give 120. Text measuring 2 pixels or
        /// less in width returns DropDownWidth itself.
        /// </summary>
        private int LocInfo(string value)
        {
            int result = DropDownWidth;
            Size size = TextRenderer.MeasureText(value, this.Font);
            if(size.Width > 2)
            {
                result = DropDownWidth - 20 - size.Width;
            }
            return result;
        }

        protected override void OnDrawItem (DrawItemEventArgs e)
        {  
            base.OnDrawItem(e);

            // FindString returns the first row whose display text starts with the given ID, or -1
            // when no row does.
            int selIndex = FindString(lastStockID), filterIndex = FindString(filterID);

             e.DrawBackground();
            if (e.Index > -1) // to handle bug In .NET 
            {
                // Row layout: Code on the top half, StockName on the bottom half, and info at the
                // top right.
                string value = ((StocksData)Items[e.Index]).Code, name = ((StocksData)Items[e.Index]).StockName, notasi = ((StocksData)Items[e.Index]).Notasi;
                string info2 = ((StocksData)Items[e.Index]).Remarks2, info = "";
                // When the row has a Notasi, its NotasiDetail becomes the tooltip text.
                if (!string.IsNullOrEmpty(notasi))
                    notasi = ((StocksData)Items[e.Index]).NotasiDetail;
                // Rows with no Remarks2 show "Market N/A" and get the not-available tooltip. For
                // other rows, info stays empty and nothing is drawn at the right.
                if (string.IsNullOrEmpty(info2))
                {
                    info = "Market N/A";//default
                    notasi = "Not Available in Market Today";
                }
                // Cursor position in control coordinates, where the selected row's tooltip is
                // placed.
                Point p = this.PointToClient(Cursor.Position);
                Brush bgBrush;
                Brush fnBrush;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    if (!string.IsNullOrEmpty(notasi))
                        ToolTip1.Show(notasi, this, p);
                    // highlight selected item
                    bgBrush = new SolidBrush(_itemsSelected);
                    fnBrush = new SolidBrush(_itemsForeColorSelect);
                }
                else
                {
                    // draw plain item
                    ToolTip1.Hide(this);
                    Color _bgColor = _itemsBackColor;
                    Color _fontColor = SystemColors.ControlLight;

                    // Unselected rows are still highlighted in two cases: the lastStockID row on
                    // its first draw after opening, and the best filter match while filterID is
                    // set.
                    if (e.Index == selIndex && isSelect)
                    {
                        _bgColor = _itemsSelected;
                        _fontColor = SystemColors.Highlight;
                        isSelect = false;
                    }
                    else if (e.Index == filterIndex && filterID.Length > 0)
                    {
                        _bgColor = _itemsSelected;
                        _fontColor = SystemColors.Highlight;
                    }

                    bgBrush = new SolidBrush(_bgColor);
                    fnBrush = new SolidBrush(_fontColor);
                  
                }

                Rectangle bound = e.Bounds;

                e.Graphics.FillRectangle(bgBrush, bound.X, bound.Y, bound.Width, bound.Height);
                // The row is split at half its height. The code uses the selection-dependent
                // brush, while the name and info use fixed ControlLight and GrayText brushes.
                e.Graphics.DrawString(value, this.Font, fnBrush, new System.Drawing.Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, (int)(bound.Height / 2)));
                e.Graphics.DrawString(name, this.Font, new SolidBrush(SystemColors.ControlLight), new System.Drawing.Rectangle(e.Bounds.Left, e.Bounds.Top + (int)(bound.Height / 2), e.Bounds.Width, (int)(bound.Height / 2)));
                e.Graphics.DrawString(info, this.Font, new SolidBrush(SystemColors.GrayText), new System.Drawing.Rectangle(LocInfo(info), e.Bounds.Top, e.Bounds.Width, (int)(bound.Height / 2)));

                bgBrush.Dispose();
                fnBrush.Dispose();
               
            }
            e.DrawFocusRectangle();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                Graphics g = CreateGraphics();
                Pen p = new Pen(this.BackColor, 2);
                SolidBrush backBrush = new SolidBrush(this.BackColor);
                // After the base paint, the whole client area and then the button strip are filled
                // with BackColor. The gray arrow is then drawn with the same geometry as in
                // ComboBoxCustom.
                g.FillRectangle(backBrush, ClientRectangle);

                Rectangle rect = new Rectangle(this.Width - buttonWidth, 0, buttonWidth, this.Height);

                g.FillRectangle(backBrush, rect);
                g.SmoothingMode = SmoothingMode.HighQuality;

                Point p1 = new Point(rect.Left + rect.Width / 2, rect.Height / 2 + 2);
                Point p2 = new Point(rect.Left + 4, rect.Height / 2 - 2);
                Point p3 = new Point(rect.Right - 5, rect.Height / 2 - 2);
                GraphicsPath gp = new GraphicsPath();
                gp.AddLine(p1, p2);
                gp.AddLine(p2, p3);

                using (SolidBrush grayBrush = new SolidBrush(Color.Gray))
                    g.FillPath(grayBrush, gp);
                gp.Dispose();
                backBrush.Dispose();
                p.Dispose();
                g.Dispose();
            }
        }
    }
}

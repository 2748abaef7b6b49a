// Stand-in for the StockChartX ActiveX control (AxSTOCKCHARTXLib.AxStockChartX), written from the program's calls.
// A plain WinForms control that keeps panels and series and draws them with GDI+: candles, lines and volume bars.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    /// <summary>
    /// Keeps panels, series and text labels in plain lists and repaints all of them from OnPaint.
    /// The whole record range is always shown, with GetXPixel splitting the width by RecordCount,
    /// whereas the real control's view can be scrolled and zoomed. Indicator series get values only
    /// when Update runs. The mouse handlers raise the program's events from a hit test against the
    /// drawn points.
    /// </summary>
    public class AxStockChartX : Control, ISupportInitialize
    {
        // A value at or below this is an empty slot: plotted as nothing and left out of the scale.
        const double NullValue = -987654321;
        const int ValueAxisWidth = 60, DateAxisHeight = 16;
        // Series types by the numbers of the program's own STOCKCHARTXLib.SeriesType (SCXNative.cs).
        const int CandleChart = 501, VolumeChart = 503;

        class Series
        {
            public string Name;
            public int Type;                 // SeriesType number, or 0 for an indicator line
            public int Panel;
            public Color Color;
            public int Weight = 1;
            public bool Visible = true;
            public Indicator? Ind;
            public readonly Dictionary<int, string> PropStr = new Dictionary<int, string>();
            public readonly Dictionary<int, int> PropInt = new Dictionary<int, int>();
            public readonly List<double> JDates = new List<double>();
            public readonly List<double> Values = new List<double>();
        }

        class Panel
        {
            public int Y1 = -1, Y2 = -1;     // set by the program, -1 = laid out by the chart
            public double Max = double.NaN, Min = double.NaN;
        }

        class StaticText
        {
            public int Panel, X, Y;
            public string Text, Key;
            public Color Color;
        }

        readonly List<Series> series = new List<Series>();
        readonly List<Panel> panels = new List<Panel>();
        readonly List<StaticText> texts = new List<StaticText>();
        readonly Dictionary<string, double> lineStudyParams = new Dictionary<string, double>();
        readonly Dictionary<int, double> priceStyleParams = new Dictionary<int, double>();
        static readonly Color[] palette = { Color.DodgerBlue, Color.Orange, Color.Magenta, Color.Cyan, Color.Gold, Color.LightGreen };

        public AxStockChartX()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Here the state is only stored and never read; on the real AxHost wrapper it carries the
        /// control's saved properties.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public string Symbol { get; set; } = "";
        public PriceStyle PriceStyle { get; set; }
        public ScaleType ScaleType { get; set; }
        public Color ChartBackColor { get; set; } = Color.Black;
        public Color ChartForeColor { get; set; } = Color.White;
        /// <summary>
        /// Like ValuePanelColor, DisplayInfoText, WorkspaceLeft, WorkspaceRight,
        /// RightDrawingSpacePixels, VolumePostfixLetter, YScaleMinTick, ScaleType and
        /// UseLineSeriesUpDownColors, this is only stored in this stub and never changes the
        /// drawing, unlike in the real control.
        /// </summary>
        public Color BackGradientTop { get; set; }
        public Color BackGradientBottom { get; set; }
        public Color ValuePanelColor { get; set; }
        public Color Gridcolor { get; set; } = Color.DimGray;
        public Color UpColor { get; set; } = Color.Lime;
        public Color DownColor { get; set; } = Color.Red;
        public Color HorizontalSeparatorColor { get; set; } = Color.Gray;
        public bool HorizontalSeparators { get; set; } = true;
        public bool DisplayTitles { get; set; } = true;
        public bool DisplayInfoText { get; set; }
        public bool ExtraTimePrecision { get; set; }
        public bool RealTimeXLabels { get; set; }
        public int RightDrawingSpacePixels { get; set; }
        public int WorkspaceLeft { get; set; }
        public int WorkspaceRight { get; set; }
        public string VolumePostfixLetter { get; set; } = "";
        public double YScaleMinTick { get; set; }
        public bool IgnoreSeriesLengthErrors { get; set; }
        public bool UseLineSeriesUpDownColors { get; set; }
        public string SelectedKey { get; private set; } = "";

        public int PanelCount => panels.Count;
        public int SeriesCount => series.Count;
        public int RecordCount => series.Count == 0 ? 0 : series.Max(s => s.Values.Count);
        /// <summary>
        /// Fixed at the first record in this stub, so no setting or scrolling changes which records
        /// are drawn.
        /// </summary>
        public int FirstVisibleRecord => 0;
        public int LastVisibleRecord => Math.Max(0, RecordCount - 1);

        public event _DStockChartXEvents_EnumIndicatorEventHandler EnumIndicator;
        public event _DStockChartXEvents_EnumPriceStyleEventHandler EnumPriceStyle;
        public event _DStockChartXEvents_ItemRightClickEventHandler ItemRightClick;
        public event _DStockChartXEvents_ItemDoubleClickEventHandler ItemDoubleClick;
        public event _DStockChartXEvents_MouseMoveEventHandler MouseMoveEvent;
        public event EventHandler OnRButtonDown;

        // The program switches the control's own extras on with these; the stand-in has none.
        public void SendCustomMsg(int param, string key, string value) { }

        #region Panels and series
        public int AddChartPanel()
        {
            panels.Add(new Panel());
            return panels.Count - 1;
        }

        public void AddSeries(string name, Enum type, int panel)
        {
            AddSeriesCore(name, Convert.ToInt32(type), panel);
        }

        Series AddSeriesCore(string name, int type, int panel)
        {
            while (panels.Count < panel + 1) AddChartPanel();
            series.RemoveAll(s => s.Name == name);
            var s1 = new Series { Name = name, Type = type, Panel = panel, Color = palette[series.Count % palette.Length] };
            series.Add(s1);
            return s1;
        }

        public void AddIndicatorSeries(Indicator type, string name, int panel, bool userParams)
        {
            var s1 = AddSeriesCore(name, 0, panel);
            s1.Ind = type;
        }

        public void RemoveSeries(string name)
        {
            var s1 = Find(name);
            if (s1 == null) return;
            series.Remove(s1);
            // An emptied panel other than the first goes too, and the panels below move up.
            if (s1.Panel > 0 && s1.Panel < panels.Count && !series.Any(s => s.Panel == s1.Panel))
            {
                panels.RemoveAt(s1.Panel);
                foreach (var s in series) if (s.Panel > s1.Panel) s.Panel--;
            }
        }

        public void RemoveAllSeries()
        {
            series.Clear();
            panels.Clear();
        }

        public void ClearAllSeries()
        {
            foreach (var s in series) { s.JDates.Clear(); s.Values.Clear(); }
        }

        public void ClearDrawings()
        {
            texts.Clear();
        }

        public void MoveSeries(string name, int fromPanel, int toPanel)
        {
            var s1 = Find(name);
            if (s1 == null) return;
            while (panels.Count < toPanel + 1) AddChartPanel();
            s1.Panel = toPanel;
        }

        public void AppendValue(string name, double jdate, double value)
        {
            var s1 = Find(name);
            if (s1 == null) return;
            s1.JDates.Add(jdate);
            s1.Values.Add(value);
        }

        public string get_SeriesName(int index) => series[index].Name;
        public int get_SeriesColor(string name) => ColorTranslator.ToOle(Find(name)?.Color ?? ChartForeColor);
        public void set_SeriesColor(string name, int oleColor) { var s = Find(name); if (s != null) s.Color = ColorTranslator.FromOle(oleColor); }
        public void set_SeriesWeight(string name, int weight) { var s = Find(name); if (s != null) s.Weight = weight; }
        public void set_SeriesVisible(string name, bool visible) { var s = Find(name); if (s != null) s.Visible = visible; }
        /// <summary>
        /// Ignored in this stub, so a line series keeps its single colour instead of the up and
        /// down colours the real control would apply.
        /// </summary>
        public void SetSeriesUpDownColors(string name, uint upColor, uint downColor) { }
        public void set_IndPropStr(string name, int index, string value) { var s = Find(name); if (s != null) s.PropStr[index] = value; }
        public void set_IndPropInt(string name, int index, int value) { var s = Find(name); if (s != null) s.PropInt[index] = value; }
        public void set_ObjectColor(ObjectType type, string key, uint oleColor)
        {
            foreach (var t in texts.Where(t => t.Key == key)) t.Color = ColorTranslator.FromOle((int)oleColor);
        }
        public void set_ObjectSelectable(ObjectType type, string key, bool selectable) { }
        public void set_LineStudyParam(string key, int index, double value) { lineStudyParams[key + "#" + index] = value; }
        /// <summary>
        /// Stored but never read here. Drawing ignores PriceStyle and these parameters, so every
        /// style comes out as plain candles, lines and volume bars, not the real control's
        /// point-and-figure, three-line-break, renko or kagi charts.
        /// </summary>
        public void set_PriceStyleParam(int index, double value) { priceStyleParams[index] = value; }

        public int get_PanelY1(int panel) => Layout()[panel].Y;
        public int get_PanelY2(int panel) => Layout()[panel].Bottom;
        public void set_PanelY1(int panel, int y) { if (panel < panels.Count) panels[panel].Y1 = y; }
        public void set_PanelY2(int panel, int y) { if (panel < panels.Count) panels[panel].Y2 = y; }

        // The panel comes as a number (CandleChart passes a double).
        public void SetYScale(double panel, double max, double min)
        {
            int p = (int)panel;
            if (p < 0 || p >= panels.Count) return;
            panels[p].Max = max;
            panels[p].Min = min;
        }

        public int GetPanelBySeriesName(string name) => Find(name)?.Panel ?? -1;
        public Indicator GetIndicatorType(string name) => Find(name)?.Ind ?? (Indicator)(-1);
        public double GetMaxValue(string name) => Real(Find(name)).DefaultIfEmpty(0).Max();
        public double GetMinValue(string name) => Real(Find(name)).DefaultIfEmpty(0).Min();

        public double GetValue(string name, int record)
        {
            var s1 = Find(name);
            return s1 != null && record >= 0 && record < s1.Values.Count ? s1.Values[record] : NullValue;
        }

        public double GetJDate(string name, int record)
        {
            var s1 = Find(name);
            return s1 != null && record >= 0 && record < s1.JDates.Count ? s1.JDates[record] : 0;
        }

        public void AddStaticText(int panel, string text, string key, uint color, bool selectable, int x, int y)
        {
            texts.RemoveAll(t => t.Key == key);
            texts.Add(new StaticText { Panel = panel, Text = text, Key = key, Color = ColorTranslator.FromOle((int)color), X = x, Y = y });
        }

        public void RemoveObject(ObjectType type, string key)
        {
            texts.RemoveAll(t => t.Key == key);
        }

        public void EnumIndicators()
        {
            foreach (Indicator i in Enum.GetValues(typeof(Indicator)))
                if (i != Indicator.LastIndicator)
                    EnumIndicator?.Invoke(this, new _DStockChartXEvents_EnumIndicatorEvent((int)i, Words(i.ToString().Substring(3))));
        }

        public void EnumPriceStyles()
        {
            foreach (PriceStyle p in Enum.GetValues(typeof(PriceStyle)))
                EnumPriceStyle?.Invoke(this, new _DStockChartXEvents_EnumPriceStyleEvent((int)p, Words(p.ToString().Substring(2))));
        }

        // Recomputes the indicator lines the stand-in knows (moving averages) and repaints.
        public new void Update()
        {
            // Only simple and exponential moving averages get numbers here. Any other indicator
            // type is filled with one empty slot per source record, so it draws nothing and stays
            // out of the scale, where the real control would compute it.
            foreach (var s in series.Where(x => x.Ind != null)) ComputeIndicator(s);
            Invalidate();
        }
        #endregion

        #region Coordinates
        public int GetXPixel(int record)
        {
            int n = Math.Max(1, RecordCount);
            double w = (double)Math.Max(1, Width - ValueAxisWidth) / n;
            return (int)((record - FirstVisibleRecord + 0.5) * w);
        }

        public int GetYPixel(int panel, double value)
        {
            var r = Layout()[panel];
            double max, min;
            Scale(panel, out max, out min);
            return r.Y + 4 + (int)((max - value) / (max - min) * Math.Max(1, r.Height - 8));
        }

        public double GetYValueByPixel(int y)
        {
            var rects = Layout();
            for (int p = 0; p < rects.Length; p++)
            {
                if (y < rects[p].Y || y > rects[p].Bottom) continue;
                double max, min;
                Scale(p, out max, out min);
                return max - (double)(y - rects[p].Y - 4) / Math.Max(1, rects[p].Height - 8) * (max - min);
            }
            return 0;
        }

        int RecordAt(int x)
        {
            int n = Math.Max(1, RecordCount);
            double w = (double)Math.Max(1, Width - ValueAxisWidth) / n;
            return (int)(x / w) + FirstVisibleRecord;
        }

        // Panels fill the height from the top; the first panel weighs twice the others. An edge the
        // program set stands, and the panels between set edges share the space between them.
        Rectangle[] Layout()
        {
            int n = panels.Count;
            var rects = new Rectangle[n];
            int h = Math.Max(n, Height - DateAxisHeight), w = Math.Max(1, Width - ValueAxisWidth), y = 0;
            for (int p = 0; p < n; p++)
            {
                int top = panels[p].Y1 >= 0 ? Math.Max(panels[p].Y1, y) : y;
                int k = p + 1;
                while (k < n && panels[k].Y1 < 0) k++;
                int limit = k < n ? Math.Max(top, panels[k].Y1) : h;
                double weights = 0;
                for (int q = p; q < k; q++) weights += q == 0 ? 2 : 1;
                int bottom = panels[p].Y2 >= 0 ? panels[p].Y2 : top + (int)((limit - top) * (p == 0 ? 2 : 1) / weights);
                bottom = Math.Min(h, Math.Max(top + 1, bottom));
                rects[p] = new Rectangle(0, top, w, bottom - top);
                y = bottom;
            }
            return rects;
        }

        void Scale(int panel, out double max, out double min)
        {
            var pn = panels[panel];
            if (!double.IsNaN(pn.Max)) { max = pn.Max; min = pn.Min; }
            else
            {
                var vals = series.Where(s => s.Panel == panel && s.Visible).SelectMany(Real).ToList();
                if (series.Any(s => s.Panel == panel && s.Type == VolumeChart)) vals.Add(0);
                max = vals.Count > 0 ? vals.Max() : 1;
                min = vals.Count > 0 ? vals.Min() : 0;
            }
            if (max - min < 1e-9) { max += 1; min -= 1; }
        }
        #endregion

        #region Drawing
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(ChartBackColor);
            var rects = Layout();
            using (var fore = new SolidBrush(ChartForeColor))
            using (var grid = new Pen(Gridcolor) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
            using (var sep = new Pen(HorizontalSeparatorColor))
            {
                for (int p = 0; p < rects.Length; p++)
                {
                    var r = rects[p];
                    double max, min;
                    Scale(p, out max, out min);
                    for (int k = 0; k <= 4; k++)
                    {
                        double v = min + (max - min) * k / 4;
                        int y = GetYPixel(p, v);
                        g.DrawLine(grid, 0, y, r.Right, y);
                        g.DrawString(v.ToString("N2"), Font, fore, r.Right + 2, y - Font.Height / 2);
                    }
                    if (HorizontalSeparators) g.DrawLine(sep, 0, r.Bottom - 1, Width, r.Bottom - 1);
                    g.SetClip(r);
                    foreach (var s in series.Where(x => x.Panel == p && x.Visible)) DrawSeries(g, p, s);
                    g.ResetClip();
                    if (DisplayTitles)
                    {
                        float tx = 2;
                        foreach (var s in series.Where(x => x.Panel == p && x.Visible && !IsOhlcPart(x)))
                        {
                            // Candles are titled by their symbol.
                            string title = s.Type == CandleChart ? s.Name.Substring(0, s.Name.Length - 6) : s.Name;
                            using (var b = new SolidBrush(s.Color)) g.DrawString(title, Font, b, tx, r.Y + 2);
                            tx += g.MeasureString(title, Font).Width + 6;
                        }
                    }
                }
                DrawDates(g, fore);
            }
            foreach (var t in texts)
                using (var b = new SolidBrush(t.Color)) g.DrawString(t.Text, Font, b, t.X, t.Y);
            base.OnPaint(e);
        }

        void DrawSeries(Graphics g, int panel, Series s)
        {
            int n = s.Values.Count;
            int barW = Math.Max(1, (int)((Width - ValueAxisWidth) / Math.Max(1, RecordCount) * 0.6));
            if (s.Type == CandleChart)
            {
                // One candle per record, drawn once from the ".close" series of SYMBOL.open/.high/.low/.close.
                if (!s.Name.EndsWith(".close", StringComparison.OrdinalIgnoreCase)) return;
                string sym = s.Name.Substring(0, s.Name.Length - 6);
                Series o = Find(sym + ".open"), h = Find(sym + ".high"), l = Find(sym + ".low");
                for (int i = 0; i < n; i++)
                {
                    double c = s.Values[i];
                    double op = At(o, i, c), hi = At(h, i, c), lo = At(l, i, c);
                    if (c <= NullValue || op <= NullValue) continue;
                    int x = GetXPixel(i);
                    using (var pen = new Pen(c >= op ? UpColor : DownColor))
                    {
                        g.DrawLine(pen, x, GetYPixel(panel, hi), x, GetYPixel(panel, lo));
                        int y1 = GetYPixel(panel, Math.Max(op, c)), y2 = GetYPixel(panel, Math.Min(op, c));
                        using (var b = new SolidBrush(pen.Color)) g.FillRectangle(b, x - barW / 2, y1, barW, Math.Max(1, y2 - y1));
                    }
                }
            }
            else if (s.Type == VolumeChart)
            {
                int y0 = GetYPixel(panel, 0);
                using (var b = new SolidBrush(s.Color))
                    for (int i = 0; i < n; i++)
                    {
                        if (s.Values[i] <= NullValue) continue;
                        int y = GetYPixel(panel, s.Values[i]);
                        g.FillRectangle(b, GetXPixel(i) - barW / 2, Math.Min(y, y0), barW, Math.Max(1, Math.Abs(y0 - y)));
                    }
            }
            else if (!IsOhlcPart(s))
            {
                using (var pen = new Pen(s.Color, s.Weight))
                {
                    Point? last = null;
                    for (int i = 0; i < n; i++)
                    {
                        if (s.Values[i] <= NullValue) { last = null; continue; }
                        var pt = new Point(GetXPixel(i), GetYPixel(panel, s.Values[i]));
                        if (last != null) g.DrawLine(pen, last.Value, pt);
                        else g.DrawRectangle(pen, pt.X, pt.Y, 1, 1);
                        last = pt;
                    }
                }
            }
        }

        void DrawDates(Graphics g, Brush fore)
        {
            var longest = series.OrderByDescending(s => s.JDates.Count).FirstOrDefault();
            if (longest == null || longest.JDates.Count == 0) return;
            int n = longest.JDates.Count, step = Math.Max(1, n / Math.Max(1, (Width - ValueAxisWidth) / 90));
            string fmt = RealTimeXLabels && ExtraTimePrecision ? "HH:mm" : "dd/MM/yy";
            for (int i = 0; i < n; i += step)
                g.DrawString(FromJDate(longest.JDates[i]).ToString(fmt), Font, fore, GetXPixel(i) - 20, Height - DateAxisHeight + 1);
        }
        #endregion

        #region Mouse
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MouseMoveEvent?.Invoke(this, new _DStockChartXEvents_MouseMoveEvent(e.X, e.Y, RecordAt(e.X)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            string hit = HitSeries(e.X, e.Y);
            if (hit != null) SelectedKey = hit;
            if (e.Button != MouseButtons.Right) return;
            if (hit != null) ItemRightClick?.Invoke(this, new _DStockChartXEvents_ItemRightClickEvent(hit));
            else OnRButtonDown?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            string hit = HitSeries(e.X, e.Y);
            if (hit != null) ItemDoubleClick?.Invoke(this, new _DStockChartXEvents_ItemDoubleClickEvent(hit));
        }

        // The series whose point at the record under x lies within 5 pixels of y.
        string HitSeries(int x, int y)
        {
            int rec = RecordAt(x);
            foreach (var s in series)
            {
                if (!s.Visible || rec < 0 || rec >= s.Values.Count || s.Values[rec] <= NullValue || s.Panel >= panels.Count) continue;
                if (Math.Abs(GetYPixel(s.Panel, s.Values[rec]) - y) <= 5) return s.Name;
            }
            return null;
        }
        #endregion

        #region Helpers
        Series Find(string name) => series.FirstOrDefault(s => s.Name == name);

        static IEnumerable<double> Real(Series s) => s == null ? Enumerable.Empty<double>() : s.Values.Where(v => v > NullValue);

        static double At(Series s, int i, double dflt) => s != null && i < s.Values.Count ? s.Values[i] : dflt;

        static bool IsOhlcPart(Series s) => s.Type == CandleChart && !s.Name.EndsWith(".close", StringComparison.OrdinalIgnoreCase);

        static string Words(string s) => System.Text.RegularExpressions.Regex.Replace(s, "(?<=[a-z])(?=[A-Z])", " ");

        // Julian day numbers as the program builds them (days from noon, 1 Jan 4713 BC).
        static DateTime FromJDate(double jd)
        {
            try { return DateTime.FromOADate(jd - 2415018.5); } catch { return DateTime.MinValue; }
        }

        void ComputeIndicator(Series s)
        {
            string srcName;
            if (!s.PropStr.TryGetValue(1, out srcName)) srcName = Symbol + ".close";
            var src = Find(srcName);
            int period;
            if (!s.PropInt.TryGetValue(2, out period) || period < 1) period = 14;
            s.JDates.Clear();
            s.Values.Clear();
            if (src == null) return;
            double ema = NullValue;
            for (int i = 0; i < src.Values.Count; i++)
            {
                s.JDates.Add(src.JDates[i]);
                double v = NullValue;
                if (i + 1 >= period && s.Ind == Indicator.indSimpleMovingAverage && src.Values.Skip(i + 1 - period).Take(period).All(x => x > NullValue))
                    v = src.Values.Skip(i + 1 - period).Take(period).Average();
                else if (s.Ind == Indicator.indExponentialMovingAverage && src.Values[i] > NullValue)
                    v = ema = ema <= NullValue ? src.Values[i] : ema + (src.Values[i] - ema) * 2 / (period + 1);
                s.Values.Add(v);
            }
        }
        #endregion
    }
}

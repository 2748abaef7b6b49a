/*
 * Draws a multi-line tooltip onto the chart's Graphics. DrawColor sizes a box from the widest line
 * in the chart's font and pulls it back so its right and bottom edges stay on the chart. It then
 * fills the box with BackColor and writes each line of TextList, with a square mark in the colour
 * at the same index of TextColor. Nothing is drawn while Show is false or TextList is empty.
 */
using System.Collections.Generic;
using System.Drawing;
using AxSTOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// A tooltip painted over the chart: one line per entry of TextList, each with a colour mark
    /// from TextColor (Transparent = none), on a BackColor box at X, Y kept inside the chart.
    /// </summary>
    public class CustomToolTip
    {
        private AxStockChartX chart;

        public CustomToolTip(AxStockChartX chart)
        {
            this.chart = chart;
            TextList = new List<string>();
            TextColor = new List<Color>();
        }

        public bool Show { get; set; }
        public Brush tTipBrush { get; set; }
        public List<string> TextList { get; set; }
        public List<Color> TextColor { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public Color BackColor { get; set; }
        public string Text { get; set; }

        public void DrawColor(Graphics g)
        {
            if (!Show || TextList.Count == 0) return;
            Font font = chart.Font;
            float w = 0, h = font.Height;
            foreach (string s in TextList) w = System.Math.Max(w, g.MeasureString(s, font).Width);
            // The box is the widest line plus one line height for the mark column plus 4 pixels of
            // padding.
            w += h + 4;
            float height = h * TextList.Count + 4;
            // Clamping only moves the box left or up: X 580 on a 600-wide chart with a 100-wide
            // box gives 500. A box larger than the chart gets a negative position.
            float x = System.Math.Min(X, chart.Width - w), y = System.Math.Min(Y, chart.Height - height);
            using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, x, y, w, height);
            for (int i = 0; i < TextList.Count; i++)
            {
                float ly = y + 2 + i * h;
                // When TextColor is shorter than TextList, the extra lines get no mark.
                if (i < TextColor.Count && TextColor[i] != Color.Transparent)
                    using (var mark = new SolidBrush(TextColor[i])) g.FillRectangle(mark, x + 2, ly + 2, h - 4, h - 4);
                // Text starts one line height in, after the mark. A null tTipBrush writes in
                // black.
                g.DrawString(TextList[i], font, tTipBrush ?? Brushes.Black, x + h, ly);
            }
        }
    }
}

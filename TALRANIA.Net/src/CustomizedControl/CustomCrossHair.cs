using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// A crosshair painted over the chart: a vertical line at VerticalX, a horizontal line at
    /// HorizontalY and, at its right end, a box BoxValueSetting pixels wide with HorizontalValue.
    /// </summary>
    public class CustomCrossHair
    {
        public bool Show { get; set; }
        public int BoxValueSetting { get; set; }
        public int VerticalX { get; set; }
        public int VerticalY1 { get; set; }
        public int VerticalY2 { get; set; }
        public int HorizontalX1 { get; set; }
        public int HorizontalX2 { get; set; }
        public int HorizontalY { get; set; }
        public double HorizontalValue { get; set; }

        public void Draw(Graphics g)
        {
            if (!Show) return;
            using (var pen = new Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                g.DrawLine(pen, VerticalX, VerticalY1, VerticalX, VerticalY2);
                g.DrawLine(pen, HorizontalX1, HorizontalY, HorizontalX2, HorizontalY);
            }
            using (var font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                var box = new RectangleF(HorizontalX2 - BoxValueSetting, HorizontalY - font.Height / 2f, BoxValueSetting, font.Height);
                g.FillRectangle(Brushes.Gray, box);
                g.DrawString(HorizontalValue.ToString("N2"), font, Brushes.White, box);
            }
        }
    }
}

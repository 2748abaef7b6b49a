/*
 * Owner-drawn flat combo box in dark colors. OnDrawItem paints each row in the colors held by the
 * three Items* properties, and each setter repaints only when the value really changes.
 * OnMeasureItem sets the row height by measuring the control's own Text rather than each item, and
 * it keeps the last usable height. After every WM_PAINT the standard frame and drop-down button
 * are painted over with BackColor, and a gray arrow is drawn in their place.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using SystemCursors = System.Windows.Forms.Cursors;


namespace TALRANIA.Net.CustomizedControl
{
    public class ComboBoxCustom : ComboBox
    {
        /// <summary>
        /// Row colors read by OnDrawItem: the background of unselected rows, the background of the
        /// selected row, and the text color of the selected row.
        /// </summary>
        private Color _itemsBackColor = Color.FromArgb(40, 47, 57);
        private Color _itemsSelected = Color.FromArgb(54, 62, 73);
        private Color _itemsForeColorSelect = Color.WhiteSmoke;

        /// <summary>
        /// Row height last handed to the list. It starts at 18 and is replaced in OnMeasureItem
        /// only by a measured height above 5.
        /// </summary>
        private int _ItemHeight =18;

        /// <summary>
        /// Width of the strip at the right edge that WndProc repaints as the drop-down button.
        /// </summary>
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
                // Equal values return early, so assigning the same color does not trigger a
                // repaint.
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

        
        public ComboBoxCustom()
        {
            // OwnerDrawVariable makes the control call OnMeasureItem for each item as well as
            // OnDrawItem.
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownWidth = 80;
            // Leaves room for twelve rows of the base ItemHeight, not of _ItemHeight.
            DropDownHeight = ItemHeight * 12;
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.FromArgb(42, 42, 43);
            ForeColor = SystemColors.Window;
            
            this.DoubleBuffered = true;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Measures the control's Text, so every item gets the same height. If that text
            // measures 15 pixels high, each row is 15 high.
            Size sizeText = TextRenderer.MeasureText(this.Text, this.Font);
            if (sizeText.Height > 5)
                _ItemHeight = sizeText.Height; 
            e.ItemHeight = _ItemHeight;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            e.DrawBackground();
            if (e.Index > -1) // to handle bug In .NET 
            {
                string text = Items[e.Index].ToString() ;
                Graphics g = e.Graphics;
                Brush bgBrush;
                Brush fnBrush;
                // Selected rows use the highlight pair of colors; all other rows use
                // ItemsBackColor with ControlLight text.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // highlight selected item
                    bgBrush = new SolidBrush(_itemsSelected);
                    fnBrush = new SolidBrush(_itemsForeColorSelect);
                }
                else
                {
                    // draw plain item
                    bgBrush = new SolidBrush(_itemsBackColor);
                    fnBrush = new SolidBrush(SystemColors.ControlLight);
                }
                // Paints over what DrawBackground drew, so the system highlight never shows. Both
                // brushes are created for each item and disposed below.
                g.FillRectangle(bgBrush, e.Bounds);
               
                e.Graphics.DrawString(text, e.Font, fnBrush, e.Bounds, StringFormat.GenericDefault);

                bgBrush.Dispose();
                fnBrush.Dispose();
            }
            e.DrawFocusRectangle();
        }

        protected override void WndProc(ref Message m)
        {
            // The base paint runs first; this then covers the border and the button strip with
            // BackColor and draws the arrow on top.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                Graphics g = CreateGraphics();
                Pen p = new Pen(this.BackColor, 2);
                g.DrawRectangle(p, ClientRectangle);

                // The button strip spans the full height at the right edge. For example, Width 100
                // and buttonWidth 17 give x from 83 to 100.
                Rectangle rect = new Rectangle(this.Width - buttonWidth, 0, buttonWidth, this.Height);

                g.FillRectangle(new SolidBrush(this.BackColor), rect);
                g.SmoothingMode = SmoothingMode.HighQuality;

                // For that strip at Height 21, the points are the tip (91, 12), the left corner
                // (87, 8) and the right corner (95, 8), so the arrow points down. FillPath closes
                // the path from the right corner back to the tip.
                Point p1 = new Point(rect.Left + rect.Width / 2, rect.Height / 2 +2);
                Point p2 = new Point(rect.Left + 4, rect.Height/2 - 2);
                Point p3 = new Point(rect.Right - 5, rect.Height/2 -2);
                GraphicsPath gp = new GraphicsPath();
                gp.AddLine(p1, p2);
                gp.AddLine(p2, p3);

                g.FillPath(new SolidBrush(Color.Gray), gp);
                g.Dispose();
            }
        }
    }
}

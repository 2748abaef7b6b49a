/*
 * Draws a flat WinForms button by hand. The base button paints first, then OnPaint fills a
 * rectangular or rounded shape, strokes its edge and border, and writes the text through DrawText.
 * The fill and text colors depend on IsMouseOver and IsMouseDown, which the mouse and focus
 * overrides set before invalidating, so each state change ends in a repaint. The designer
 * properties store values in fields and invalidate, and OnPaint reads those fields directly.
 * GetFigurePath supplies the outline shared by the fill, the clipping Region and the rounded
 * border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    public class ButtonCustom : Button
    {
        /// <summary>
        /// Border stroke color, used only when BorderSize is at least 1.
        /// </summary>
        private Color borderColor = Color.FromArgb(43, 49, 57);
        /// <summary>
        /// Set by mouse enter, mouse up and focus gain. OnPaint tests it before IsMouseDown, so
        /// each handler that sets one flag also clears the other.
        /// </summary>
        private bool IsMouseOver { get; set; }
        private bool IsMouseDown { get; set; }
        /// <summary>
        /// Backing value for the ToolTip property. Because it is public, writing it directly skips
        /// the ToolTip1 update that the property setter does.
        /// </summary>
        public bool IsToolTip = false;
        ToolTip ToolTip1 = new ToolTip();
        /// <summary>
        /// Tooltip text. It reaches ToolTip1 only when the ToolTip setter runs, so set SetToolTip
        /// before switching ToolTip on. Otherwise the tooltip keeps whatever text it was given
        /// earlier.
        /// </summary>
        string setToolTip = "";

        [Category("Custom")]
        [DisplayName("ToolTip")]
        public bool ToolTip
        {
            get
            {
                return IsToolTip;
            }
            set
            {
                if (IsToolTip == value)
                {
                    return;
                }

                IsToolTip = value;

                ToolTip1.ShowAlways = IsToolTip;
                // Passing null when switching off removes this button's tooltip text.
                ToolTip1.SetToolTip(this, IsToolTip ? setToolTip : null);

                this.Invalidate();
            }
        }
        [Category("Custom")]
        [DisplayName("SetToolTip")]
        public string SetToolTip
        {
            get
            {
                return setToolTip;
            }
            set
            {
                if (setToolTip == value)
                {
                    return;
                }

                setToolTip = value;

                this.Invalidate();
            }
        }
        /// <summary>
        /// Per-state colors read by OnPaint: f_ is normal text, fh_/bh_ are hover, fc_/bc_ are
        /// pressed and fd_/bd_ are disabled. The normal-state background comes from the control's
        /// BackColor instead.
        /// </summary>
        Color f_color = Color.WhiteSmoke;
        Color fh_color = Color.White;
        Color bh_color = Color.FromArgb(50, 60, 73);
        Color fc_color = SystemColors.HighlightText;
        Color bc_color = SystemColors.Highlight;
        Color fd_color = Color.Black;
        Color bd_color = Color.Gray;
        /// <summary>
        /// When false, OnPaint skips its own fill and text, leaving what base.OnPaint drew under
        /// the edge and border strokes.
        /// </summary>
        public bool IsCustom = true;
        [Category("Custom")]
        [DisplayName("Color Custom")]
        public bool ColorCustom
        {
            get
            {
                return IsCustom;
            }
            set
            {
                if (IsCustom == value)
                {
                    return;
                }
                IsCustom = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// Border width in pixels. It insets the rounded border path, sets the edge pen width when
        /// above zero, and moves text inward by half its value.
        /// </summary>
        int borderSize = 0;
        [Category("Custom")]
        [DisplayName("BorderSize")]
        public int BorderSize
        {
            get
            {
                return borderSize;
            }
            set
            {
                borderSize = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Corner radius in pixels. Values above 2 switch OnPaint to the rounded branch, and
        /// OnResize caps the value at the control height.
        /// </summary>
        int borderRadius = 0;
        [Category("Custom")]
        [DisplayName("Border Radius")]
        public int BorderRadius
        {
            get
            {
                return borderRadius;
            }
            set
            {
                borderRadius = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [DisplayName("Border Color")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [DisplayName("ForeColor")]
        public new Color ForeColor
        {
            get
            {
                return f_color;
            }
            set
            {
                if (f_color == value)
                {
                    return;
                }

                f_color = value;
                base.ForeColor = value;
            
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [DisplayName("ForeColor Hover")]
        public Color ForeColorHover
        {
            get
            {
                return fh_color;
            }
            set
            {
                if (fh_color == value)
                {
                    return;
                }
                fh_color = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [DisplayName("BackColor Hover")]
        public Color BackColorHover
        {
            get
            {
                return bh_color;
            }
            set
            {
                if (bh_color == value)
                {
                    return;
                }
                bh_color = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [DisplayName("ForeColor Click")]
        public Color ForeColorClick
        {
            get
            {
                return fc_color;
            }
            set
            {
                if (fc_color == value)
                {
                    return;
                }
                fc_color = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [DisplayName("BackColor Click")]
        public Color BackColorClick
        {
            get
            {
                return bc_color;
            }
            set
            {
                if (bc_color == value)
                {
                    return;
                }
                bc_color = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [DisplayName("ForeColor Click")]
        public Color ForeColorDisable
        {
            get
            {
                return fd_color;
            }
            set
            {
                if (fd_color == value)
                {
                    return;
                }
                fd_color = value;
                this.Invalidate();
            }
        }
        [Category("Custom")]
        [DisplayName("BackColor Disable")]
        public Color BackColorDisable
        {
            get
            {
                return bd_color;
            }
            set
            {
                if (bd_color == value)
                {
                    return;
                }
                bd_color = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// Alias for BackColor, which is also the normal-state fill in OnPaint.
        /// </summary>
        [Category("Custom")]
        [DisplayName("Background Color")]
        public Color BackgroundColor
        {
            get
            {
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
            }
        }

        /// <summary>
        /// Alias that goes through the hiding ForeColor property above, so it updates both f_color
        /// and base.ForeColor.
        /// </summary>
        [Category("Custom")]
        [DisplayName("TextColor")]
        public Color TextColor
        {
            get
            {
                return this.ForeColor;
            }
            set
            {
                this.ForeColor = value;
            }
        }


        public ButtonCustom()
        {
            // A flat style with a zero flat border keeps the base painting from adding a border of
            // its own under the custom one.
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Size = new Size(150, 40);
            this.BackColor = Color.FromArgb(42, 50, 61);
            // Set on base directly because the ForeColor setter would return early, f_color
            // already holding WhiteSmoke, and the base value would stay unsynced.
            base.ForeColor = Color.WhiteSmoke;
        }
        /// <summary>
        /// Builds the outline for rect. Radius zero or below gives a plain rectangle; otherwise
        /// four quarter arcs of diameter 2*radius are joined clockwise from the top-left. Example:
        /// a 150x40 rect at (0,0) with radius 10 puts the arcs in 20x20 boxes at (0,0), (130,0),
        /// (130,20) and (0,20). The caller disposes the path.
        /// </summary>
        private GraphicsPath GetFigurePath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            float curveSize = radius * 2F;

            if (radius <= 0)
            {
                path.AddRectangle(new RectangleF(rect.X, rect.Y, rect.Width, rect.Height));
            }
            else
            {
                path.StartFigure();
                path.AddArc(rect.X, rect.Y, curveSize, curveSize, 180, 90);
                path.AddArc(rect.Right - curveSize, rect.Y, curveSize, curveSize, 270, 90);
                path.AddArc(rect.Right - curveSize, rect.Bottom - curveSize, curveSize, curveSize, 0, 90);
                path.AddArc(rect.X, rect.Bottom - curveSize, curveSize, curveSize, 90, 90);
                path.CloseFigure();
            }
            return path;
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            // Declare and Get Graphics
            Rectangle ReactangleSmooth = this.ClientRectangle;
            // The inner rectangle is shrunk by borderSize on every side, and the rounded border
            // path is traced on it so the border sits inside the edge.
            Rectangle rectSurface = Rectangle.Inflate(ReactangleSmooth, -borderSize, -borderSize);
            // Width of the edge-smoothing pen: 2 with no border, otherwise equal to borderSize, so
            // borderSize 3 gives a 3-pixel stroke.
            int smoothSize = 2;
            if (borderSize > 0)
            {
                smoothSize = borderSize;
            }

            Brush surfaceColor = new SolidBrush(this.BackColor);

            Color txtColor = ForeColor;

            //Mouse Event
            if (!this.Enabled)
            {
                // Disabled wins over every mouse state. Hover is tested before pressed, which is
                // why OnMouseDown clears IsMouseOver so the pressed colors can show.
                txtColor = fd_color;
                surfaceColor = new SolidBrush(bd_color);
            }
            else if (IsMouseOver)
            {
                txtColor = fh_color;
                surfaceColor = new SolidBrush(bh_color);
            }
            else if (IsMouseDown)
            {
                txtColor = fc_color;
                surfaceColor = new SolidBrush(bc_color);
            }
            else
            {
                txtColor = ForeColor;
                surfaceColor = new SolidBrush(this.BackColor);
            }

            // Only radius above 2 takes the rounded branch. Radius 1 or 2 falls to the normal
            // branch, where the fill gets tiny arcs but the Region and border stay rectangular.
            if (borderRadius > 2) // Rounded button
            {
                // The border path's radius is cut by the border width to follow the inset
                // rectangle. At zero or below, such as radius 4 with border 5, GetFigurePath
                // returns square corners for the border.
                using (GraphicsPath pathSurface = GetFigurePath(ReactangleSmooth, borderRadius))
                using (GraphicsPath pathBorder = GetFigurePath(rectSurface, borderRadius - borderSize))
                using (Pen penSurface = new Pen(this.Parent.BackColor, smoothSize))
                using (Pen penBorder = new Pen(borderColor, borderSize))
                {
                    // The Region clips the control to the rounded outline. The pen in the parent's
                    // BackColor then paints over that outline so the cut edge blends into the
                    // parent.
                    pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                    // Set the button 
                    this.Region = new Region(pathSurface);

                    // Draw surface
                    if (IsCustom)
                        pevent.Graphics.FillPath(surfaceColor, pathSurface);

                    // Smooth the surface edge
                    pevent.Graphics.DrawPath(penSurface, pathSurface);

                    // Button border
                    if (borderSize >= 1)
                        pevent.Graphics.DrawPath(penBorder, pathBorder);
                }
            }
            else // Normal button
            {
                // The Region is reset to the full client rectangle, which replaces any rounded
                // Region left from an earlier paint with a larger radius.
                pevent.Graphics.SmoothingMode = SmoothingMode.None;
                using (GraphicsPath pathSurface = GetFigurePath(ReactangleSmooth, borderRadius))
                {
                    
                    if (IsCustom)
                        pevent.Graphics.FillPath(surfaceColor, pathSurface);
                }
                
                // Set the button
                this.Region = new Region(ReactangleSmooth);

                // Draw Button border 
                if (borderSize >= 1)
                {
                    using (Pen penBorder = new Pen(borderColor, borderSize))
                    {
                        // Inset keeps the whole stroke inside the Width-1 by Height-1 rectangle,
                        // so a wider border grows inward instead of being clipped at the control
                        // edge.
                        penBorder.Alignment = PenAlignment.Inset;
                        pevent.Graphics.DrawRectangle(penBorder, 0, 0, this.Width - 1, this.Height - 1);
                    }
                }
            }

        
            // Drawing Text

            if (IsCustom)
                DrawText(pevent.Graphics, ReactangleSmooth, txtColor);

            // Clean-up things
            surfaceColor.Dispose();
        }
        /// <summary>
        /// Places the text from TextAlign. It computes an anchor point inset by a quarter of
        /// BorderRadius, half of BorderSize and the matching Padding side, plus a StringFormat that
        /// aligns the text to that point. LineAlignment is always Center, so text is vertically
        /// centered on p.Y even in top and bottom rows. Alignment stays Near by default for left
        /// columns and is Center or Far for the others.
        /// </summary>
        private void DrawText(Graphics g, RectangleF Rect, Color _fcolor)
        {
            float borderRadiusLocation = (float)BorderRadius / 2;
            float borderSpace = ((float)BorderSize) / 2;
            Point p = new Point();
            StringFormat format = new StringFormat();
            ContentAlignment TextAlignment = this.TextAlign;
            switch (TextAlignment)
            {
                case ContentAlignment.TopLeft:
                    // Example: BorderRadius 20, BorderSize 2, Padding.Left 5 and Rect.X 0 give 0 +
                    // 5 + 1 + 5, so the text starts at x 11.
                    p.X = (int)(Rect.X + borderRadiusLocation / 2 + borderSpace + this.Padding.Left);
                    p.Y = (int)(Rect.Y + borderRadiusLocation / 2 + borderSpace + this.Padding.Top);
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopCenter:
                    // Center columns use the exact middle and ignore padding, border and radius
                    // horizontally; middle rows do the same vertically.
                    p.X = (int)(Rect.X + Rect.Width / 2);
                    p.Y = (int)(Rect.Y + borderRadiusLocation / 2 + borderSpace + this.Padding.Top);
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                    p.X = (int)(Rect.X + Rect.Width - borderRadiusLocation / 2 - borderSpace - this.Padding.Right);
                    p.Y = (int)(Rect.Y + borderRadiusLocation / 2 + borderSpace + this.Padding.Top);
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.MiddleLeft:
                    p.X = (int)(Rect.X + borderRadiusLocation / 2 + borderSpace + this.Padding.Left);
                    p.Y = (int)(Rect.Y + Rect.Height / 2);
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleCenter:
                    p.X = (int)(Rect.X + Rect.Width / 2);
                    // Only MiddleCenter adds 2 pixels downward, so it sits slightly lower than
                    // MiddleLeft and MiddleRight.
                    p.Y = (int)(Rect.Y + 2 + Rect.Height / 2);
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    p.X = (int)(Rect.X + Rect.Width - borderRadiusLocation / 2 - borderSpace - this.Padding.Right);
                    p.Y = (int)(Rect.Y + Rect.Height / 2);
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomLeft:
                    p.X = (int)(Rect.X + borderRadiusLocation / 2 + borderSpace + this.Padding.Left);
                    // Bottom rows subtract the same insets from the bottom edge, using
                    // Padding.Bottom.
                    p.Y = (int)(Rect.Y + Rect.Height - borderRadiusLocation / 2 - borderSpace - this.Padding.Bottom);
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomCenter:
                    p.X = (int)(Rect.X + Rect.Width / 2);
                    p.Y = (int)(Rect.Y + Rect.Height - borderRadiusLocation / 2 - borderSpace - this.Padding.Bottom);
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomRight:
                    p.X = (int)(Rect.X + Rect.Width - borderRadiusLocation / 2 - borderSpace - this.Padding.Right);
                    p.Y = (int)(Rect.Y + Rect.Height - borderRadiusLocation / 2 - borderSpace - this.Padding.Bottom);
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Far;
                    break;
            }

            using (Brush br = new SolidBrush(_fcolor))
            {
                g.DrawString(this.Text, this.Font, br, p, format);
            }
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
        }
        /// <summary>
        /// Caps the radius by writing the field, so the setter's Invalidate does not run here.
        /// Example: radius 60 on a 40-high button becomes 40.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (borderRadius > this.Height)
                borderRadius = this.Height;
        }

        /// <summary>
        /// Clears both flags so the button repaints in its normal colors once focus moves away.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            IsMouseOver = false;
            IsMouseDown = false;
            this.Invalidate();
        }

        /// <summary>
        /// Gaining focus shows the hover colors even when the pointer is elsewhere.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            IsMouseOver = true;
            IsMouseDown = false;
            this.Invalidate();
        }

        /// <summary>
        /// Shows the hand cursor while the pointer is over the button; OnMouseLeave restores the
        /// default.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            this.Cursor = Cursors.Hand;
            IsMouseOver = true;
            IsMouseDown = false;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            this.Cursor = Cursors.Default;
            IsMouseOver = false;
            IsMouseDown = false;
            this.Invalidate();
        }

        /// <summary>
        /// Clears hover so the pressed colors are chosen, since OnPaint tests hover first.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            IsMouseOver = false;
            IsMouseDown = true;
            this.Invalidate();
        }

        /// <summary>
        /// Release switches back to the hover colors whatever the pointer position.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            IsMouseOver = true;
            IsMouseDown = false;
            this.Invalidate();
        }
    }
}

/*
 * Event data for a colour change, carrying a main background colour and an alternate background
 * colour; both stay settable after construction.
 */
using System;
using System.Drawing;

namespace TALRANIA.Net
{
    public class ColorChangedEventArgs : EventArgs
    {
        public ColorChangedEventArgs(Color backColor, Color alternateBackColor)
        {
            this.BackColor = backColor;
            this.AlternateBackColor = alternateBackColor;
        }

        public Color BackColor { get; set; }
        public Color AlternateBackColor { get; set; }
    }
}

/*
 * Event data carrying one Font, stored as SelectedFont and settable after construction.
 */
using System;
using System.Drawing;

namespace TALRANIA.Net
{
    public class FontChangedEventArgs : EventArgs
    {
        public FontChangedEventArgs(Font font)
        {
            this.SelectedFont = font;
        }

        public Font SelectedFont { get; set; }
    }
}

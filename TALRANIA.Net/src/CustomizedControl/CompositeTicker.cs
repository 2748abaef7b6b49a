/*
 * Hosts one ValueTicker filling the control and sets it running when the control loads. Each name,
 * value and change passed to setTickerValue goes straight to it.
 */
using System;
using System.Windows.Forms;
using TALRANIA.StringTicker;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class CompositeTicker : UserControl
    {
      
        public CompositeTicker()
        {
            InitializeComponent();
        }

        private void CompositeTicker_Load(object sender, EventArgs e)
        {
            valueTicker1.Running = true;
        }

        public void setTickerValue(string name, string value, string change)
        {
            valueTicker1.AddMember(name, value, change);
        }
    }
}

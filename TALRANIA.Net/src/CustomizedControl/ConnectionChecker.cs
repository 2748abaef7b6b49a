/*
 * Connection indicator as a fading green square. After SetDataSetReference subscribes it, each
 * status event restores full green. The 500 ms timer then darkens the green by 5 per tick until it
 * falls below 50.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class ConnectionChecker : UserControl
    {
        /// <summary>
        /// Green channel: 255 falls to 45 after 42 ticks, about 21 seconds without an event, and
        /// then stays there.
        /// </summary>
        private int currentGreen;

        public ConnectionChecker()
        {
            InitializeComponent();
        }

        public void SetDataSetReference(S21DSet dataSet)
        {
            dataSet.OnCheckConnectStatusData += new EventHandler<RTCheckConnectStatusEventArgs>(dataSet_OnCheckConnectStatusData);
        }

        private void dataSet_OnCheckConnectStatusData(object sender, RTCheckConnectStatusEventArgs e)
        {
            currentGreen = 255;
            this.BackColor = System.Drawing.Color.FromArgb(255, 0, currentGreen, 0);
        }

        private void timerTick_Tick(object sender, EventArgs e)
        {
            if (currentGreen < 50)
                return;

            currentGreen -= 5;
            this.BackColor = System.Drawing.Color.FromArgb(255, 0, currentGreen, 0);
        }
         
    }
}

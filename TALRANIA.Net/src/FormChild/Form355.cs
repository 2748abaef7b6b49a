using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TALRANIA.LayoutTools;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Order Tracking: the exchange queue at the price of one order (web OrderTracking2), each
    /// order with its place in the queue and the volume and value queued up to it.
    /// </summary>
    public class Form355 : FormChild
    {
        protected Label lblInfo;
        protected GridEXAdv grdxTracking;
        private string marketOrderId = "";

        public Form355()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblInfo = new Label();
            grdxTracking = new GridEXAdv();
            ((System.ComponentModel.ISupportInitialize)grdxTracking).BeginInit();
            SuspendLayout();
            panelHeader.Size = new System.Drawing.Size(594, 20);
            lblInfo.Location = new System.Drawing.Point(3, 23);
            lblInfo.Size = new System.Drawing.Size(594, 18);
            lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblInfo.Name = "lblInfo";
            grdxTracking.Location = new System.Drawing.Point(3, 43);
            grdxTracking.Size = new System.Drawing.Size(594, 254);
            grdxTracking.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdxTracking.Name = "grdxTracking";
            ClientSize = new System.Drawing.Size(600, 300);
            Controls.Add(lblInfo);
            Controls.Add(grdxTracking);
            Controls.SetChildIndex(panelHeader, 0);
            Name = "Form355";
            Text = "Order Tracking";
            Load += Form355_Load;
            Activated += (s, e) => Program.LastActiveForm = this;
            ((System.ComponentModel.ISupportInitialize)grdxTracking).EndInit();
            ResumeLayout(false);
        }

        private void Form355_Load(object sender, EventArgs e)
        {
            string file = Program.LayoutsPath + "OrderTracking.gxl";
            if (File.Exists(file))
                using (FileStream fs = new FileStream(file, FileMode.Open))
                    grdxTracking.GridEXObject.LoadLayoutFile(fs);
            ColoringGridEx.DefaultThemeGrid(grdxTracking, true);
        }

        /// <summary>
        /// Asks for the queue of the order with this market order id (or, without one, the queue
        /// of the stock at the price) and shows it when the answer comes.
        /// </summary>
        public void requestOrderTracking(string StockID, string Price, string MarketOrderID)
        {
            marketOrderId = MarketOrderID ?? "";
            lblInfo.Text = "Tracking " + (string.IsNullOrEmpty(marketOrderId) ? StockID + " @ " + Price : marketOrderId) + " ...";
            ThreadPool.QueueUserWorkItem(delegate
            {
                Intraday.OrderTrack track = Intraday.WebConsole_GetOrderTrack(marketOrderId, StockID, "", Price);
                if (!IsDisposed && IsHandleCreated)
                    BeginInvoke(new Action<Intraday.OrderTrack>(ShowTrack), track);
            });
        }

        private void ShowTrack(Intraday.OrderTrack track)
        {
            if (track == null)
            {
                lblInfo.Text = "Order tracking is not available";
                return;
            }
            List<Intraday.ListOrderView> rows = new List<Intraday.ListOrderView>();
            double queued = 0;
            if (track.data != null)
            {
                for (int i = 0; i < track.data.Count; i++)
                {
                    Intraday.ListOrder o = track.data[i];
                    queued += o.outstanding;
                    rows.Add(new Intraday.ListOrderView
                    {
                        queue = i + 1,
                        orderID = o.orderID,
                        volume = o.volume,
                        done = o.volume - o.outstanding,
                        outstanding = o.outstanding,
                        queueVolume = queued,
                        queueValue = queued * track.price,
                        orderTime = o.orderTime,
                        investorType = o.investorType,
                        LastorderID = o.linkedOrderNumber,
                    });
                }
            }
            lblInfo.Text = track.stockID + " " + track.side + " @ " + track.price.ToString("N0") + "   Orders " + track.cumOrds.ToString("N0")
                + "   Volume " + track.cumVol.ToString("N0") + "   Value " + track.cumVal.ToString("N0");
            grdxTracking.DataSource = rows;
            // The tracked order is selected when it is in the queue.
            int own = rows.FindIndex(r => r.orderID == marketOrderId);
            if (own >= 0)
                grdxTracking.GridEXObject.MoveTo(own);
        }
    }
}

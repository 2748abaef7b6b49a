/*
 * Shows a rolling window of live orders in a grid. On load it restores a saved grid layout, binds
 * the grid to the LiveOrder binding source, subscribes to the data set's live-order event and asks
 * the info connection for live orders. Each incoming frame is moved onto the UI thread, and the
 * grid's row count is matched to its height. Every order that has a time then overwrites the row
 * at a cursor that wraps to the top at the row limit, so new orders replace the oldest. Resizing
 * snaps the form to an 8-pixel grid inside the MDI parent, and closing withdraws interest,
 * unsubscribes and saves the layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using Janus.Windows.GridEX;

using TALRANIA.Net;
using System.IO;
using System.Globalization;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming;
using TALRANIA.LayoutTools;


namespace TALRANIA.Net.FormChild
{
    public partial class Form700 : FormChild
    {
        /// <summary>
        /// Next grid row to overwrite. It keeps its value across frames and wraps to 0 at
        /// liveOrderMax, so the rows are reused as a ring.
        /// </summary>
        int liveOrderCursor = 0;
        /// <summary>
        /// Row limit, recomputed from the grid's client height at the start of every frame by
        /// setRowCountProperly.
        /// </summary>
        int liveOrderMax;
        /// <summary>
        /// n1 and h1 anchor the row-count line in calculateRowCount: a height of 265 pixels maps to
        /// 15.2 rows.
        /// </summary>
        const double n1 = 15.2;
        const double h1 = 265;
        const double n2 = 31.2;
        const double h2 = 521;
        /// <summary>
        /// Margins and step for snap_pos. gridSz2 is the tolerance: a value more than 3 pixels past
        /// a multiple of 8 rounds up to the next multiple.
        /// </summary>
        const int bottomMargin = 76;
        const int rightMargin = 5;
        const int gridSz = 8;
        const int gridSz2 = 3;
        /// <summary>
        /// Stops snap_pos from running again while it is already moving and resizing the form.
        /// </summary>
        bool inSnap = false;

        TALRANIA.ProtocolFraming.IqpFraming.IqpProtocolFraming _iqp_framing = new TALRANIA.ProtocolFraming.IqpFraming.IqpProtocolFraming();
            
        public Form700()
        {
            InitializeComponent();
        }

        private void frm700_Load(object sender, EventArgs e)
        {
            this.grdxLiveOrder.GridEX1.ScrollBarWidth = 8;

            // FileMode.Open throws if the layout file is missing. A RowHeight of -1 read from the
            // file is replaced with 16.
            using (FileStream fs = new FileStream(Program.LayoutsPath + TALRANIA.Net.Properties.Settings.Default.LiveOrder_FileSetting, FileMode.Open))
            {
                this.grdxLiveOrder.GridEXObject.LoadLayoutFile(fs);
                if (this.grdxLiveOrder.GridEXObject.RootTable.RowHeight == -1)
                    this.grdxLiveOrder.GridEXObject.RootTable.RowHeight = 16;
            }
            this.grdxLiveOrder.GridEXObject.DataSource = bsLiveOrder;
            this.grdxLiveOrder.GridEXObject.AlternatingColors = true;
            // Uses a different formula from calculateRowCount: a form height of 400 gives (400 -
            // 49) / 18 = 19 rows.
            int totalRow = ((this.Height - 49) / 18);
            this.grdxLiveOrder.GridEXObject.LastVisibleRow(false);
            Program.DSetTALRANIA.MAX_ORDER_ROW = totalRow;
            this.grdxLiveOrder.GridEXObject.HideSelection = HideSelection.Highlight;

            this.grdxLiveOrder.GridEXObject.BoundMode = BoundMode.Bound;

            // This subscription is removed again in frm700_FormClosed.
            Program.DSetTALRANIA.OnOneDataLiveOrder += new EventHandler<S21DSet.LiveOrderEventArgs>(DSetTALRANIA_OnOneDataLiveOrder);
            Program.IqpInfoComm.InterestingOnLiveOrder();

        }

        private void DSetTALRANIA_OnOneDataLiveOrder(object sender, S21DSet.LiveOrderEventArgs e)
        {
            // The event can arrive on another thread. Invoke re-enters this method on the UI
            // thread and waits for it to finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnDataReceived(DSetTALRANIA_OnOneDataLiveOrder), new object[] { sender, e });
            }
            else
            {
                setRowCountProperly();
                double lotSize = 1;
                for (int x = 0; x < e.FrameOrderCount; x++)
                {
                    // The wrap check runs before MoveTo, so the cursor stays within 0 to
                    // liveOrderMax - 1 even if the row limit shrank since the last frame.
                    if (liveOrderCursor >= liveOrderMax)
                    {
                        liveOrderCursor = 0;
                    }
                    this.grdxLiveOrder.GridEXObject.MoveTo(liveOrderCursor++);
                    GridEXRow pf = this.grdxLiveOrder.GridEXObject.GetRow();

                    // An order with an empty time is skipped, but it still uses up a row slot
                    // because the cursor has already advanced.
                    if (!String.IsNullOrEmpty(e.FrameOrderData[x].OrderData.Time)) 
                    {
                        lotSize = Program.DSetTALRANIA.GetLotSize(e.FrameOrderData[x].Code);

                        pf.BeginEdit();
                        pf.Cells["Code"].Value = e.FrameOrderData[x].Code;
                        // Balance and Volume are divided by the lot size and shown as whole
                        // numbers with separators: a volume of "5000" with lot size 100 shows as
                        // "50". Price is formatted without scaling.
                        pf.Cells["Balance"].Value = (double.Parse(e.FrameOrderData[x].OrderData.Balance) / lotSize).ToString("#,##0", CultureInfo.InvariantCulture);
                        pf.Cells["Broker"].Value = e.FrameOrderData[x].OrderData.Broker;
                        pf.Cells["Investor"].Value = e.FrameOrderData[x].OrderData.Investor;
                        // Order commands "0" and "2" show as B, and any other value shows as S.
                        pf.Cells["Command"].Value = (e.FrameOrderData[x].OrderData.OrderCommand == "0" || e.FrameOrderData[x].OrderData.OrderCommand == "2") ? "B" : "S";
                        pf.Cells["Number"].Value = e.FrameOrderData[x].OrderData.OrderNumber;
                        pf.Cells["Price"].Value = double.Parse(e.FrameOrderData[x].OrderData.Price).ToString("#,##0", CultureInfo.InvariantCulture);
                        pf.Cells["Time"].Value = ParseIqpTime(e.FrameOrderData[x].OrderData.Time);
                        pf.Cells["Volume"].Value = (double.Parse(e.FrameOrderData[x].OrderData.Volume) / lotSize).ToString("#,##0", CultureInfo.InvariantCulture);
                        pf.EndEdit();
                    }

                }


            }
        }

        /// <summary>
        /// Uses a line with slope 1/16 through (265, 15.2), so the intercept is -1.3625. A height
        /// of 341 gives 21.3125 - 1.3625 = 19.95, which truncates to 19.
        /// </summary>
        private int calculateRowCount(int height)
        {
            double x = height;
            double grd = 0.0625;
            double b = n1 - (grd * h1);
            return (int)((x * grd) + b);
        }
        /// <summary>
        /// Adds blank rows, or moves to the last row and deletes the current row, until the surplus
        /// is gone and the grid's rows match liveOrderMax.
        /// </summary>
        private void setRowCountProperly()
        {
            liveOrderMax = calculateRowCount(this.grdxLiveOrder.GridEXObject.ClientSize.Height);
            int currRowSize = this.grdxLiveOrder.GridEXObject.RowCount;
            if (liveOrderMax > currRowSize)
            {
                int add = liveOrderMax - currRowSize;
                for (int x = 0; x < add; x++)
                {
                    this.grdxLiveOrder.GridEXObject.AddItem();
                }
            }
            else if (currRowSize > liveOrderMax)
            {
                int minus = currRowSize - liveOrderMax;
                this.grdxLiveOrder.GridEXObject.MoveLast();
                for (int x = 0; x < minus; x++)
                {
                    this.grdxLiveOrder.GridEXObject.GetRow().Delete();
                }
            }
        }

        private void frm700_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void grdxLiveOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        private void frm700_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any exception while saving the layout is swallowed, so a failed save never stops the
            // form from closing.
            Program.IqpInfoComm.DeinterestingOnLiveOrder();
            Program.DSetTALRANIA.OnOneDataLiveOrder -= new EventHandler<S21DSet.LiveOrderEventArgs>(DSetTALRANIA_OnOneDataLiveOrder);
            string objsSavingFilename = "LiveOrder.gxl";
            try
            {
                FileStream fs = new FileStream(Program.LayoutsPath + objsSavingFilename, FileMode.Create);
                this.grdxLiveOrder.GridEXObject.SaveLayoutFile(fs);
                fs.Close();
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Left empty and does not call the base method, so handlers on this form's Closing event
        /// are not raised.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Turns "093015" into "09:30:15". Strings shorter than six characters are returned
        /// unchanged, and any characters after the sixth are dropped.
        /// </summary>
        private static String ParseIqpTime(String source)
        {
            if (source.Length < 6)
            {
                return source;
            }
            
            StringBuilder sb = new StringBuilder();
            sb.Append(source.Substring(0, 2));
            sb.Append(":");
            sb.Append(source.Substring(2, 2));            
            sb.Append(":");
            sb.Append(source.Substring(4, 2));

            return sb.ToString();
        }

        /// <summary>
        /// Sizes snap first: a width of 203 stays 200 because it is not more than 200 + 3, while
        /// 204 becomes 208. A Left below zero becomes 0, and a Left that would push the right edge
        /// past maxx is pulled back. A Top that is too low is placed gridSz2 above the limit.
        /// </summary>
        void snap_pos()
        {
            if (this.inSnap) return;
            this.inSnap = true;
            this.AutoScrollOffset = new Point(0, 0);
            this.AutoScrollPosition = new Point(0, 0);
            // The parent's client size is rounded down to a multiple of 8, then the margin is
            // subtracted: a width of 1003 gives 1000 - 5 = 995.
            int maxx = this.MdiParent.ClientRectangle.Width / gridSz * gridSz - rightMargin;
            int maxy = this.MdiParent.ClientRectangle.Height / gridSz * gridSz - bottomMargin;
            int ox = this.Left / gridSz * gridSz;
            int oy = this.Top / gridSz * gridSz;
            int oh = this.Height / gridSz * gridSz;
            int ow = this.Width / gridSz * gridSz;

            this.Height = this.Height > oh + gridSz2 ? oh + gridSz : oh;
            this.Width = this.Width > ow + gridSz2 ? ow + gridSz : ow;

            // The size is clamped after it snaps and before the position, so the Left and Top
            // checks below use the final Width and Height.
            if (this.Width > maxx) this.Width = maxx;
            if (this.Height > maxy) this.Height = maxy;

            if (this.Left < 0) this.Left = 0;
            else if (this.Left + this.Width > maxx) this.Left = maxx - this.Width;
            else this.Left = this.Left > ox + gridSz2 ? ox + gridSz : ox;

            if (this.Top < 0) this.Top = 0;
            else if (this.Top + this.Height > maxy) this.Top = maxy - this.Height - gridSz2;
            else this.Top = this.Top > oy + gridSz2 ? oy + gridSz : oy;
            this.inSnap = false;
        }

        private void Form700_ResizeEnd(object sender, EventArgs e)
        {
            // Snaps first, so the row limit is computed from the final height and then written
            // into the data set.
            snap_pos();
            int totalRow = calculateRowCount(this.Height);
            this.grdxLiveOrder.GridEXObject.LastVisibleRow(false);
            Program.DSetTALRANIA.MAX_ORDER_ROW = totalRow;
            
        }

        private delegate void OnDataReceived(object sender, S21DSet.LiveOrderEventArgs e);
    }
}

/*
 * Gathers the nested types that FormMain's other parts rely on: delegate types whose signatures
 * match connect, disconnect and market-session handlers, a custom menu renderer with its colour
 * table, event-argument classes carrying stock, broker and form identifiers, plain data holders
 * for order-matrix rows, and enums for window resizing and workspaces. None of these types keeps
 * state beyond its own fields, apart from the two static fields, which every FormMain instance
 * shares.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALRANIA.LayoutTools;
using TALRANIA.Net.Tools;

namespace TALRANIA.Net
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Parameterless delegate type, so any void method with no arguments can be passed as one.
        /// </summary>
        public delegate void AsyncHandler();

        #region "Login"
        /// <summary>
        /// Matches the (sender, ConnectedEventArgs) shape, so a connected-event handler can be
        /// wrapped in it and passed on as a delegate.
        /// </summary>
        private delegate void OnConnectedCallback(object sender, TALRANIA.SecureMultiSocket.ConnectedEventArgs e);
        #endregion

        #region "Logout"
        private delegate void OnDisconnectedCallback(object sender, TALRANIA.SecureMultiSocket.DisconnectedEventArgs e);
        #endregion

        #region "Language"
        /// <summary>
        /// Static, so the value is shared by every FormMain instance rather than kept per window.
        /// </summary>
        private static int opacity = 100;
        private static Color MessageColor = Color.FromArgb(27, 161, 75);


        /// <summary>
        /// Menu items that are not selected fall back to the professional renderer driven by
        /// MyColors; a selected item is painted here with one flat colour.
        /// </summary>
        public class MyRendererMenu : ToolStripProfessionalRenderer
        {
            public MyRendererMenu() : base(new MyColors()) { }
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                try
                {
                    if (e.Item.Selected == false)
                    {
                        base.OnRenderMenuItemBackground(e);
                        return;
                    }
                    // The same colour is used for both fill and outline, so a selected item shows
                    // as one solid block with no visible border.
                    Color BorderColor = Color.FromArgb(88, 92, 100);
                    Pen PEN = new Pen(BorderColor);
                    SolidBrush BackBrush = new SolidBrush(BorderColor);
                    // Width and height are reduced by one because DrawRectangle covers one pixel
                    // beyond the given size; for a 100x22 item the rectangle is 0,0,99,21, so the
                    // outline ends on pixel 99 and stays inside the item.
                    Rectangle Bounds = new Rectangle(0, 0, e.Item.Size.Width - 1, e.Item.Size.Height - 1);
                    e.Graphics.FillRectangle(BackBrush, Bounds);
                    e.Graphics.DrawRectangle(PEN, Bounds);
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Supplies the colours the base ToolStripProfessionalRenderer reads: color1 for borders
        /// and pressed items, color2 for selected items, and color3 for the image margin and
        /// drop-down background.
        /// </summary>
        private class MyColors : ProfessionalColorTable
        {
            Color color1 = Color.FromArgb(26, 29, 34);
            Color color2 = Color.FromArgb(62, 61, 65);
            Color color3 = Color.FromArgb(245, 245, 245);
            public override Color MenuBorder { get { return this.color1; } }
            public override Color MenuItemBorder { get { return this.color1; } }

            public override Color MenuItemSelected { get { return Color.Red; ; } }
            /// <summary>
            /// Begin and end return the same colour, so the gradient renders as a flat fill.
            /// </summary>
            public override Color MenuItemSelectedGradientBegin { get { return this.color2; } }
            public override Color MenuItemSelectedGradientEnd { get { return this.color2; } }
            public override Color ImageMarginGradientBegin { get { return this.color3; } }
            public override Color ImageMarginGradientMiddle { get { return this.color3; } }
            public override Color ImageMarginGradientEnd { get { return this.color3; } }
            public override Color ToolStripDropDownBackground { get { return this.color3; } }
            public override Color MenuItemPressedGradientBegin { get { return this.color1; } }
            public override Color MenuItemPressedGradientEnd { get { return this.color1; } }



        }
        #endregion

        #region "Call From Quote Form"
        /// <summary>
        /// Pairs a form rectangle with a stock code so both can travel as one object.
        /// </summary>
        private class frmOrderbookArgs
        {
            public frmOrderbookArgs(Rectangle frmSize, string stockID)
            {
                this.FormSize = frmSize;
                this.StockID = stockID;
            }
            public Rectangle FormSize { get; set; }
            public string StockID { get; set; }
        }
      

        #endregion
        #region "OnMW"
        public class NetBuySellTop20EventArgs : EventArgs
        {
            private string _BrokerID;
            private string _StockID;
            public NetBuySellTop20EventArgs(string brokerid, string stockid)
            {
                _BrokerID = brokerid;
                _StockID = stockid;
            }

            public string BrokerID
            {
                set { _BrokerID = value; }
                get { return _BrokerID; }
            }

            public string StockID
            {
                set { _StockID = value; }
                get { return _StockID; }
            }
        }

        public class OnStockIDChangeEventArgs : EventArgs
        {
            /// <summary>
            /// Link is stored as given; nothing here checks its range.
            /// </summary>
            public OnStockIDChangeEventArgs(string code, int link, string nameForm)
            {
                this.Code = code;
                this.Link = link;
                this.NameForm = nameForm;
            }
            public string Code { get; set; }
            public int Link { get; set; }
            public string NameForm { get; set; }
        }
        #region "OnOrderMatrix"
        public class OnOrderMatrixEventArgs : EventArgs
        {
            public OnOrderMatrixEventArgs(string code)
            {
                this.Code = code;
            }
            public string Code { get; set; }
        }
        #endregion
        #endregion

        #region "OrderMatrix"
        /// <summary>
        /// One row holding a price, ten separate quantity columns and a Total; Total is set
        /// independently and is not computed from the quantities here.
        /// </summary>
        public class OrderDraw
        {
            public double Price { get; set; }
            public double Qty1 { get; set; }
            public double Qty2 { get; set; }
            public double Qty3 { get; set; }
            public double Qty4 { get; set; }
            public double Qty5 { get; set; }
            public double Qty6 { get; set; }
            public double Qty7 { get; set; }
            public double Qty8 { get; set; }
            public double Qty9 { get; set; }
            public double Qty10 { get; set; }
            public double Total { get; set; }
        }
        /// <summary>
        /// Groups a client's order details with a send time, a Send flag, a trade limit and a
        /// balance; all values are set by the caller and none are validated.
        /// </summary>
        public class OrderMatrix
        {
            public string ClientID { get; set; }
            public string StockID { get; set; }
            public double Price { get; set; }
            public double Qty { get; set; }
            public string BuySell { get; set; }
            public DateTime SendTime { get; set; }
            public Boolean Send { get; set; }           
            public double TradeLimit { get; set; }
            public double Balance { get; set; }
            
        }
        #endregion

        #region "Trade Status Change"
        private delegate void OnSetMarketSessionInvoke(object sender, EventArgs e);
        #endregion

        // RESIZE
        #region "Resize"
        public enum ResizeDirection
        {
            None,
            Left,
            TopLeft,
            Top,
            TopRight,
            Right,
            BottomRight,
            Bottom,
            BottomLeft,
        }

        /// <summary>
        /// Values 1 to 6 equal the workspace number, so casting between the enum and its int gives
        /// the matching number directly.
        /// </summary>
        enum WorkspaceState
        {
            None = 0,
            Workspace1 = 1,
            Workspace2 = 2,
            Workspace3 = 3,
            Workspace4 = 4,
            Workspace5 = 5,
            Workspace6 = 6,
        }

        #endregion


        /// <summary>
        /// Fields mirror the Win32 LASTINPUTINFO layout; if it is passed to GetLastInputInfo,
        /// cbSize must first hold the struct's byte size, and dwTime then receives a tick count.
        /// </summary>
        internal struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }
    }
}

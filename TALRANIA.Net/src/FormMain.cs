/*
 * Main MDI window of the trading client: it builds the stock and board lookup lists from the
 * shared dataset Program.DSetTALRANIA, keeps a tab strip in step with the FormChild windows, and
 * subscribes to market and trading events. The constructor builds the tab control only after the
 * designer controls exist, and FormMain_Load does the rest of the setup. Load fills the board
 * list, then the stock list, then the form collection, then the workspace, so anything reading
 * ListStockID, ListBoardID or FormCollectionManager must run after Load. State is shared with
 * other code through Program's static members (DSetTALRANIA, OutofMDI, ListMsg) and the static
 * StocksData lists. Order-change notices arrive as dataset events and are logged and optionally
 * shown in the message panel.
 */
using System;
using Janus.Windows.GridEX;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Web.WebView2.Core;
using System.Web;
using Newtonsoft.Json;
using System.Linq;
using System.IO;
using System.Drawing.Drawing2D;
using TALRANIA.Net.FormChild;
using System.Security.Policy;
using TALRANIA.Net.Data;
using System.Drawing.Printing;

namespace TALRANIA.Net
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Win32 call that fills a LASTINPUTINFO with the tick count of the most recent keyboard or
        /// mouse input in the session, so idle time is the current tick count minus that value.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);
        /// <summary>
        /// Frees the mouse capture. Paired with SendMessage and WM_NCLBUTTONDOWN, this lets a click
        /// in client area be handed to Windows as a click on a caption or border, so Windows runs
        /// its own move or resize loop.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        #region Class Declaration
        private bool closing;
        private TALRANIA.Net.FormChild.FormsCollectionManager mFormCollection;
        /// <summary>
        /// Workspace repository stored as TALRANIA.Net.xml under Program.TempsPath. FormMain_Load
        /// passes it to the FormsCollectionManager, so workspace layouts are read from and written
        /// to that file.
        /// </summary>
        private TALRANIA.LayoutTools.FileRepositoryManager FileRep = new TALRANIA.LayoutTools.FileRepositoryManager(Program.TempsPath + "TALRANIA.Net.xml");

        /// <summary>
        /// Null until FormMain_Load creates the manager for "workspace0", so callers that run
        /// before Load completes get null.
        /// </summary>
        public TALRANIA.Net.FormChild.FormsCollectionManager FormCollectionManager
        {
            get
            {
                return mFormCollection;
            }
        }
        private System.Windows.Forms.TabControl tabControl1;
        private PortfolioLoader portfolio;
        /// <summary>
        /// Parallel arrays: ListStockID[i] and ListStockName[i] describe the same stock, and
        /// likewise for boards. They stay null until InitStockList and InitBordList run from Load.
        /// </summary>
        public string[] ListStockID, ListStockName, ListBoardID, ListBoardName;
        private int _RTHeartbeatMonitor;
        private int count;
        private bool socketStatus;
        private int heartBeatCounter;
        private int ReconnectTick;
        public int TAGRef;

        #endregion Class Declaration

        #region Structure Declaration

        #region WorkSPace
        private WorkspaceState currentWorkspace;
        #endregion WorkSpace
        #endregion Structure Declaration




        #region Enumeration
        #endregion Enumeration

        #region Variable Declaration
        public string ReqChartFrom = "";
        /// <summary>
        /// Expiry choices offered for orders. FormMain_Load replaces this two-item default with a
        /// four-item list when Program.BrokerID is "MI".
        /// </summary>
        public string[] LisExpired = new string[] { "Day Order", "Session" };
        private System.Collections.Hashtable htIcons;
        private bool logonStatus = true;
        System.DateTime dtheartBeatCounter = System.DateTime.Now;
        private int lastPortfolioProgress;
        public int LastLink;

        NetBuySellTop20EventArgs tmpCode = new NetBuySellTop20EventArgs("", "");
        System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
        public string LastCode = "";
        private const int BorderWidth = 6; // jumlah piksel untuk border

        private ResizeDirection _resizeDir = ResizeDirection.None;

        /// <summary>
        /// Windows message for a mouse-down in the non-client area. The HT values below are the
        /// standard Win32 hit-test codes their names describe, sent as wParam to choose which edge,
        /// corner or caption Windows should drag.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 161;
        private const int HTBORDER = 18;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;
        private const int HTCAPTION = 2;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        /// <summary>
        /// Public copy of the caption hit-test code with the same value as HTCAPTION (2), so code
        /// outside the form can use it.
        /// </summary>
        public const int HT_CAPTION = 2;

        public List<OrderDraw> ListOrderDraw = new List<OrderDraw>();
        List<OrderMatrix> MatrixQueue = new List<OrderMatrix>();
        public List<OrderMatrix> TempQueue = new List<OrderMatrix>();
        #endregion Variable Declaration

        #region Designer Declaration
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLastWs;
        private System.Windows.Forms.Timer tmrTick;
        private System.Windows.Forms.ToolStripMenuItem mnuInformation;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_CompanyProfile;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Announcement;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.StatusStrip SS;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_News;
        private System.Windows.Forms.ToolStripStatusLabel tsStatusServerTime;
        private System.Windows.Forms.ToolStripStatusLabel tsRTStatus;
        private System.Windows.Forms.ToolStripSplitButton splitBtn;
        private System.Windows.Forms.ToolStripStatusLabel lbl_IDX;
        private System.Windows.Forms.ToolStripStatusLabel lbl_Open;
        private System.Windows.Forms.ToolStripStatusLabel lbl_Hi;
        private System.Windows.Forms.ToolStripStatusLabel lbl_Lo;
        private System.Windows.Forms.ToolStripStatusLabel lbl_Close;
        private System.Windows.Forms.ToolStripStatusLabel lbl_TFreq;
        private System.Windows.Forms.ToolStripStatusLabel lbl_TVol;
        private System.Windows.Forms.ToolStripStatusLabel lbl_TVal;
        private System.Windows.Forms.ToolStripStatusLabel lbl_USDIDR;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Research;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_DailyNews;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_StockFocus;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_LastUpdate;
        private System.Windows.Forms.Timer tmrIdle;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_CorporateAction;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Article;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuSession;
        private System.Windows.Forms.ToolStripMenuItem mnuitemLogin;
        private System.Windows.Forms.ToolStripMenuItem mnuitemLogout;
        private System.Windows.Forms.ToolStripMenuItem mnuItemExternalWindows;
        private System.Windows.Forms.ToolStripMenuItem mnuItemThemes;
        private System.Windows.Forms.ToolStripSeparator Separator_Session;
        private System.Windows.Forms.ToolStripMenuItem mnuitemExit;
        private System.Windows.Forms.ToolStripMenuItem mnuWorkspace;
        private System.Windows.Forms.ToolStripMenuItem mnuAccount;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_AccountInformation;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_CPorfolio;
        private System.Windows.Forms.ToolStripSeparator Separator_Account;
        private System.Windows.Forms.ToolStripMenuItem mnuitemChangePassword;
        private System.Windows.Forms.ToolStripMenuItem mnuitemChangePin;
        private System.Windows.Forms.ToolStripMenuItem mnuOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuitemBuyReg;
        private System.Windows.Forms.ToolStripMenuItem mnuitemSelReg;
        private System.Windows.Forms.ToolStripMenuItem mnuResend;
        private System.Windows.Forms.ToolStripSeparator Separator_Order1;
        private System.Windows.Forms.ToolStripMenuItem mnuitemAmmendB;
        private System.Windows.Forms.ToolStripMenuItem mnuitemWithdraw;
        private System.Windows.Forms.ToolStripSeparator Separator_Order2;
        private System.Windows.Forms.ToolStripMenuItem mnuitemAllorder;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTradeList;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_TransactionForm;
        private System.Windows.Forms.ToolStripSeparator Separator_Order3;
        private System.Windows.Forms.ToolStripMenuItem mnuItemPrintOrderList;
        private System.Windows.Forms.ToolStripMenuItem mnuItemPrintTradeList;
        private System.Windows.Forms.ToolStripSeparator Separator_Order4;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SmartBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SmartSell;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SmartPortfolio;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SmartOCO;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SmartOrderList;
        private System.Windows.Forms.ToolStripMenuItem mnuitemAmmendS;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_OrderMatrix;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_OrderSpeed;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_AdvBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_AdvSell;
        private System.Windows.Forms.ToolStripMenuItem mnuQuotes;
        private System.Windows.Forms.ToolStripMenuItem mnuItemBestQuote;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSelectedQuote;
        private System.Windows.Forms.ToolStripSeparator Separator_Quote;
        private System.Windows.Forms.ToolStripMenuItem mnuItemIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_IdxIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_IdxIndexDetail;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_RegionalIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAllBrokers;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAllStocks;
        private System.Windows.Forms.ToolStripMenuItem mnuTransaction;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_StockTradeTimeDetailHistory;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_StockPriceVolSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_OrderTracking;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_DomesticForeignTrx;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_OrderDetail;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_OrderDetailBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_OrderDetailSell;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_MarketSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_NetBSStock;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_NetBSBroker;
        private System.Windows.Forms.ToolStripMenuItem mnuTop20;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStock;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockVolume;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockValue;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockActive;
        private System.Windows.Forms.ToolStripSeparator Separator_Top20Stock1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockGainer;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockGainerPercent;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockLoser;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockLoserPercent;
        private System.Windows.Forms.ToolStripSeparator Separator_Top20Stock2;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockVolNonRG;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockValueNonRG;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockActiveNonRG;
        private System.Windows.Forms.ToolStripSeparator Separator_Top20Stock3;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockGainerNonRG;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockGainerPercentNRG;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockLoserNonRG;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopStockLoserPercentNRG;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopBroker;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopBrokerVolume;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopBrokerValue;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTopBrokerActive;
        private System.Windows.Forms.ToolStripMenuItem mnuRunning;
        private System.Windows.Forms.ToolStripMenuItem mnuItemLiveTrade1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemLiveOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuChart;
        private System.Windows.Forms.ToolStripMenuItem mnuItemDailyChart;
        private System.Windows.Forms.ToolStripMenuItem mnuItemHistoricalChart;
        private System.Windows.Forms.ToolStripMenuItem mnuWindows;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCloseAll;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Disclaimer;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_About;
        private System.Windows.Forms.TableLayoutPanel tbl_Menu;
        private System.Windows.Forms.Label lblTopIDXLow;
        private System.Windows.Forms.Label lblTopIDXHi;
        private System.Windows.Forms.Label lblTopIDXChangePercent;
        private System.Windows.Forms.Label lblTopIDXChange;
        private System.Windows.Forms.Label lblTopIDXLast;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TableLayoutPanel tbl_IHSG;
        private System.Windows.Forms.Button btn_Minimize;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Maximize;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAdvanceDailyChart;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAdvanceHistoricalChart;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_StockSummaryHistory;
        private System.Windows.Forms.ToolStripMenuItem mnuitem_CashWithdraw;
        private System.Windows.Forms.ToolStripStatusLabel tsSession;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSetting;
        private System.Windows.Forms.Label lblBlock;
        private System.Windows.Forms.ToolStripMenuItem mnuInformations;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCorporateAction;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_IncomeStatement;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_CompanyProfiles;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_HeatMap;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_StockScreener;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_StockNotation;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_StockHistory;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_LoadWS;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_LoadWs1;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_LoadWs2;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_LoadWs3;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SaveWS;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SaveWs1;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SaveWs2;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SaveWs3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_AutoSave;
        private System.Windows.Forms.Panel panelBaseTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutLeft;
        private System.Windows.Forms.Panel panelBaseLeftButtom;
        private System.Windows.Forms.Panel panelBaseLeft;
        private System.Windows.Forms.Panel panelBaseLeftTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutRight;
        private System.Windows.Forms.Panel panelBaseRightTop;
        private System.Windows.Forms.Panel panelBaseRightButtom;
        private System.Windows.Forms.Panel panelBaseRight;
        private System.Windows.Forms.Panel panelBaseButtom;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tbl_Toolbox;
        private System.Windows.Forms.Label lbl_Withdraw;
        private System.Windows.Forms.Label lbl_W2;
        private System.Windows.Forms.Label lbl_W1;
        private System.Windows.Forms.Label lbl_Amend;
        private System.Windows.Forms.Label lbl_Sell;
        private System.Windows.Forms.Label lbl_Buy;
        private System.Windows.Forms.Label lbl_W4;
        private System.Windows.Forms.Label lbl_W5;
        private System.Windows.Forms.Label lbl_W6;
        private System.Windows.Forms.Label lbl_W3;
        private System.Windows.Forms.Label lbl_Order;
        private System.Windows.Forms.Label lbl_Portfolio;
        private System.Windows.Forms.Label lbl_OrderList;
        private System.Windows.Forms.Label lbl_OrderBook;
        private System.Windows.Forms.Label lbl_FavStock;
        private System.Windows.Forms.Label lbl_Run;
        private System.Windows.Forms.Label lbl_Chart;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_LoadWs4;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_LoadWs5;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_LoadWs6;
        private System.Windows.Forms.ToolStripMenuItem workspace1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workspace5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workspace6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_ResetWorkspace;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_LoadWSFromFile;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SaveWSFromFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_NetBSS;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_StockWatchlist;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_StockValuation;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_EIPO;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Timer tmrMsg;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_PivotCalculator;
        private System.Windows.Forms.ToolStripMenuItem newsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_TradingResorces;
        private TALRANIA.Net.CustomizedControl.UI.Search searchMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuItemLiveTrade;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Panel pnlTab;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_ForeignExchange;
        private System.Windows.Forms.ToolStripMenuItem regionalIndexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tradingCalculatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xOrderBookETFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xHighLowPerfomanceToolStripMenuItem;
        #endregion Designer Declaration

        #region Method Declaration

        private TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming _RTframing =
        new TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming();

        #endregion Method Declaration

        DateTime LastClientStock = DateTime.Now.AddSeconds(-2);
        #region Event Handler and Method

        /// <summary>
        /// Creates designer controls, then the tab strip, then applies the menu renderer and the
        /// MDI background colour.
        /// </summary>
        public FormMain()
        {
            // Must run first: InitializeTab adds the tab control to pnlTab, which exists only
            // after the designer code has run.
            InitializeComponent();
            InitializeTab();
            try
            {
                MainMenu.Renderer = new MyRendererMenu();

                // With IsMdiContainer set, WinForms adds an MdiClient to Controls to host the
                // children. Its BackColor is what shows behind child windows, so only that first
                // match is recoloured, then the loop stops.
                foreach (Object c in this.Controls)
                {
                    MdiClient S1 = c as MdiClient;
                    if (S1 != null)
                    {
                        S1.BackColor = Color.FromArgb(22, 22, 24);
                        break;
                    }
                }
            }
            catch
            {

            }

        }

        private Size lastSize = new Size(0, 0);
        public Size MdiSize = new Size(0, 0);

        /// <summary>
        /// Returns the client size as percentages of a 1024x768 reference: Width is client
        /// width/1024*100 and Height is client height/768*100. For a 1280x960 client area, the
        /// result is Size(125, 125).
        /// </summary>
        private Size evaluateRatio()
        {
            double xratio = 1;
            double yratio = 1;
            double yheight = 768;
            double xwidth = 1024;

            double width = this.ClientSize.Height;
            double height = this.ClientSize.Width;

            xratio = width / yheight * 100;
            yratio = height / xwidth * 100;
            // A client dimension of exactly zero gives a ratio of 0. That ratio is raised to 1 so
            // callers scaling by it never multiply by zero.
            if (xratio == 0) xratio = 1;
            if (yratio == 0) yratio = 1;

            // The truncating casts drop fractions, so 1366 wide gives 133.39 and becomes 133.
            return new Size((int)yratio, (int)xratio);
        }

        private Color WpDefaultBack = Color.FromArgb(40, 47, 56);
        private Color WpDefaultFore = Color.WhiteSmoke;

        private Color WpClickBack = Color.FromArgb(88, 92, 100);
        private Color WpClickFore = Color.White;


        /// <summary>
        /// Creates the tab strip that mirrors open FormChild windows. It starts hidden and docked
        /// at the top of pnlTab, and its selection change activates the matching child form.
        /// </summary>
        private void InitializeTab()
        {
            // 
            // tabControl1
            // 
            tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl1.Dock = DockStyle.Top;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(600, 24);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Visible = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // Adding it to pnlTab keeps it outside the MDI client area. BringToFront puts it on
            // top of pnlTab's other controls in z-order.
            pnlTab.Controls.Add(this.tabControl1);
            this.tabControl1.BringToFront();
        }

        /// <summary>
        /// Maps the newly selected TabPage back to its window by comparing it with each child's
        /// TabPag reference. The matching child is activated, so clicking a tab brings its form to
        /// the front.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MDI children that are not a FormChild (Form028, Form888) have no tab and are skipped.
            foreach (Form form in this.MdiChildren)
            {
                TALRANIA.Net.FormChild.FormChild child = form as TALRANIA.Net.FormChild.FormChild;
                // TabPag is checked for null because a FormChild may be open without a tab; Equals
                // on TabPage compares references, so only the exact page assigned in AddTabForm
                // matches.
                if (child != null && child.TabPag != null && child.TabPag.Equals(tabControl1.SelectedTab))
                {
                    child.Select();
                }
            }
        }

        /// <summary>
        /// Creates a tab for a child form and links the two both ways: the form gets the TabControl
        /// and its own page, and the page takes the form's caption and the given name.
        /// </summary>
        public void AddTabForm(TALRANIA.Net.FormChild.FormChild form, string frmName)
        {
            form.TabCtrl = tabControl1;


            TabPage tP = new TabPage();
            // Setting Parent adds the page to tabControl1.TabPages. No separate Add call is
            // needed.
            tP.Parent = tabControl1;
            tP.Text = form.Text;
            tP.Name = frmName;
            tP.Show();

            // Assigned before SelectedTab is changed. The SelectedIndexChanged handler then finds
            // this form through TabPag and activates it. If the two lines were swapped, the new
            // tab would be selected without selecting its form.
            form.TabPag = tP;
            tabControl1.SelectedTab = tP;


        }

        public void UpdateTab(TALRANIA.Net.FormChild.FormChild form, string frmName)
        {
        }

        /// <summary>
        /// Copies fresher Remarks2 values from the web stock summary into the matching Stock rows
        /// and rebuilds the fields derived from them. Rows are changed only when the remark text
        /// differs; codes missing from the table are skipped.
        /// </summary>
        private void InsertIntradayRemarks2()
        {
            // AllStockWeb is null when no web summary has been loaded, in which case the dataset
            // rows keep their current values.
            if (Program.AllStockWeb == null) return;
            foreach (Intraday.StockSummaryRemarks s in Program.AllStockWeb)
            {
                TALRANIA.Net.Data.S21DSet.StockRow ds = Program.DSetTALRANIA.Stock.FindByStockID(s.Code);
                if (ds != null && s.Remarks2 != ds.Remarks2)
                {
                    // Each Remarks2 helper is given the remark with a leading ':' added. The index
                    // code and sector code are joined into one string that is stored as SectorID.
                    string Index = TALRANIA.Net.Remarks2.GetIndex(":" + s.Remarks2);
                    Index += TALRANIA.Net.Remarks2.GetSector(":" + s.Remarks2);

                    string SpecialNotation = TALRANIA.Net.Remarks2.GetNotasiKhusus(":" + s.Remarks2);
                    string SpecialNotationRemark = TALRANIA.Net.Remarks2.GetNotasiKhususRemark(SpecialNotation, false);
                    string CorporateAction = TALRANIA.Net.Remarks2.GetCorporateAction(":" + s.Remarks2);

                    // The new remark is stored along with its derived notation, notation detail,
                    // sector and corporate action, so the next call finds equal remarks and skips
                    // this row.
                    ds.Remarks2 = s.Remarks2;
                    ds.Notasi = SpecialNotation;
                    ds.NotasiDetail = SpecialNotationRemark;
                    ds.SectorID = Index;
                    ds.CorporateAction = CorporateAction;



                }
            }

        }

        /// <summary>
        /// Rebuilds every stock lookup from the dataset: it refreshes stock data from the API,
        /// merges web remarks, then fills the parallel name arrays and the static StocksData lists.
        /// </summary>
        private void InitStockList()
        {
            // The API refresh and remark merge come before the Select below, so the filter and the
            // copied Notasi, SectorID and CorporateAction fields see the updated values.
            Program.UpdateStockApi();
            InsertIntradayRemarks2();



            // Only rows whose Remarks2 is not empty are listed, sorted by StockID, so a stock
            // without remarks is absent from every list built here.
            TALRANIA.Net.Data.S21DSet.StockRow[] stock = (TALRANIA.Net.Data.S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("Remarks2 <> ''", "StockID ASC");

            ListStockID = new string[stock.Length];
            ListStockName = new string[stock.Length];
            // The static lists are cleared before refilling, so calling this again replaces
            // entries rather than duplicating them. HistoryStock is emptied here but not refilled.
            StocksData.StockList.Clear();
            StocksData.AllStockList.Clear();
            StocksData.HistoryStock.Clear();
            for (int j = 0; j < stock.Length; j++)
            {
                ListStockID[j] = stock[j].StockID;
                ListStockName[j] = stock[j].StockName;
                // StockList and AllStockList get separate but identical objects, each carrying its
                // position j. That index matches the same stock's slot in ListStockID and
                // ListStockName.
                StocksData.StockList.Add(new StocksData(j, stock[j].StockID, stock[j].StockName, stock[j].Notasi, stock[j].NotasiDetail, stock[j].Remarks2, stock[j].SectorID, stock[j].CorporateAction));
                StocksData.AllStockList.Add(new StocksData(j, stock[j].StockID, stock[j].StockName, stock[j].Notasi, stock[j].NotasiDetail, stock[j].Remarks2, stock[j].SectorID, stock[j].CorporateAction));
            }
        }

        /// <summary>
        /// Builds the board arrays from boards of type RG or TN, then appends a fixed
        /// negotiated-market entry in the last slot.
        /// </summary>
        private void InitBordList()
        {
            TALRANIA.Net.Data.S21DSet.BoardRow[] board = (TALRANIA.Net.Data.S21DSet.BoardRow[])Program.DSetTALRANIA.Board.Select("BoardType in('RG','TN')");
            // One extra slot is reserved for the NG entry. With three matching boards the arrays
            // have length 4 and index 3 holds NG; with none they have length 1.
            ListBoardID = new string[board.Length + 1];
            ListBoardName = new string[board.Length + 1];
            for (int j = 0; j < board.Length; j++)
            {
                ListBoardID[j] = board[j].BoardID;
                ListBoardName[j] = board[j].BoardName;
            }

            ListBoardID[board.Length] = "NG";
            ListBoardName[board.Length] = "Nego";
        }

        /// <summary>
        /// Runs once when the form first loads. It does the data-dependent setup in order: lookup
        /// lists, dataset event handlers, workspace manager, portfolio loading, permissions,
        /// layout, workspace restore, out-of-MDI settings, quote subscriptions and client order ID
        /// generation.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Shows the user ID followed by only the Revision part of the running assembly's
            // version number.
            lblUser.Text = Program.DSetTALRANIA.LoginData.UserId + " - V. " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString();
            pictureBox1.BackgroundImage = Program.GetLogoBroker(true);
            // Boards are listed before stocks. Both must exist before the workspace below restores
            // forms that read ListStockID or ListBoardID.
            InitBordList();
            InitStockList();

            // Broker "MI" gets two more expiry choices than the default list.
            if (Program.BrokerID == "MI") LisExpired = new string[] { "Day Order", "Session", "GTD", "GTC" };
            Program.IqpInfoComm.ClearInterestingOnQuote();
            Program.DSetTALRANIA.OnQuoteCompositeData += new EventHandler<QuoteCompositeDataEventArgs>(DSetTALRANIA_OnQuoteCompositeData);
            // The manager is created for "workspace0" and backed by FileRep. Checkout is called
            // before any workspace is loaded.
            mFormCollection = new TALRANIA.Net.FormChild.FormsCollectionManager("workspace0", FileRep, this);
            mFormCollection.Checkout();

            // Portfolio loading starts here, and portfolio_OnPortfolioLoaded is subscribed before
            // StartGettingPortfolio so the completion event cannot be missed.
            portfolio = new PortfolioLoader(Program.DSetTALRANIA.LoginData.UserId, Program.RTradeComm, Program.DSetTALRANIA);
            portfolio.OnPortfolioLoaded += new EventHandler<System.EventArgs>(portfolio_OnPortfolioLoaded);
            portfolio.StartGettingPortfolio();

            // Pair of connect and disconnect events
            Program.MarketCommConnected += new System.EventHandler<TALRANIA.SecureMultiSocket.ConnectedEventArgs>(ClientSocket_OnConnected);
            // Dataset event handlers are attached only after the lookup lists exist, so handlers
            // that need stock or board data find it filled.
            Program.DSetTALRANIA.OnProcessCommandRT += new EventHandler<System.EventArgs>(DSetTALRANIA_OnProcessCommandRT);
            Program.MarketCommDisconnected += new System.EventHandler<TALRANIA.SecureMultiSocket.DisconnectedEventArgs>(ClientSocket_OnDisconnected);
            Program.DSetTALRANIA.OnSessionChanged += new System.EventHandler<System.EventArgs>(DSetTALRANIA_OnSetMarketSession);
            Program.DSetTALRANIA.OnCheckConnectStatusData += new EventHandler<RTCheckConnectStatusEventArgs>(on_checkconnectdata);

            // Message from Exchange
            Program.DSetTALRANIA.OnMessage += new EventHandler<RTMessageEventArgs>(DSetTALRANIA_OnMessage);

            // Login Denied
            Program.DSetTALRANIA.OnLoginDenied += new EventHandler<RTLogOnDeniedEventArgs>(DSetTALRANIA_OnLoginDenied);



            // Trade-list, init, login, ARM-message, order-save and order-change events from the
            // dataset are all handled on this form.
            Program.DSetTALRANIA.OnMITradeListDone += new EventHandler<MITradeListDoneEventArgs>(DSetTALRANIA_OnMITradeListDone);
            Program.DSetTALRANIA.OnRTInitUserData += new EventHandler<System.EventArgs>(DSetTALRANIA_OnRTInitUserData);
            Program.DSetTALRANIA.OnLoginData += new EventHandler<RTLogOnEventArgs>(DSetTALRANIA_OnLoginData);
            Program.DSetTALRANIA.OnArmMessageData += new EventHandler<ArmMessageEventArgs>(DSetTALRANIA_OnArmMessageData);
            Program.DSetTALRANIA.OnOrderSaveData += new EventHandler<RTOrderSaveEventArgs>(DSetTALRANIA_OnOrderSaveData);

            Program.DSetTALRANIA.OnRTOrderChangedData += new EventHandler<OrderChangedDataEventArgs>(DSetTALRANIA_OnRTOrderChangedData);


            // Permissions are applied before the workspace is loaded, so restored forms and menus
            // see the user's rights.
            GetPermission();


            UpgradeFullscreen();

            // Restores the workspace last used. The AutoSave menu check then mirrors
            // Program.isAutoSaveWs.
            LoadWorkspaceFormTag(Program.LastWorkspace);
            mnuItem_AutoSave.Checked = Program.isAutoSaveWs;

            _initMouseHoverIcons();

            // Settings.txt next to the executable holds entries separated by '|'. Each accepted
            // entry is turned into an int by WritetoText.FormatCollectionManager.
            string[] Namaworkspace = WritetoText.ReadText(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Settings.txt").Split('|');
            int CxJ = 0;
            for (int x = 0; x < Namaworkspace.Length; x++)
            {
                // An entry shorter than 4 characters, or one that converts to 1000, is skipped. A
                // 3-character entry such as "abc" is never converted.
                if (Namaworkspace[x].Length < 4 || (WritetoText.FormatCollectionManager(Namaworkspace[x]) == 1000)) continue;

                // Program.OutofMDI grows by one for each accepted entry, ending with exactly that
                // many values. If no entry is accepted, the array is left as it was.
                Array.Resize<int>(ref Program.OutofMDI, CxJ + 1);
                Program.OutofMDI[CxJ++] = WritetoText.FormatCollectionManager(Namaworkspace[x]);
            }

            // Registers interest in COMPOSITE quotes and sends the index subscription, so the
            // composite index display receives updates through DSetTALRANIA_OnQuoteCompositeData.
            Program.IqpInfoComm.InterestingOnQuote("COMPOSITE");

            send_quote_subscribtion_Index("COMPOSITE");
            BaseFormTop20.PreRequestTop20Data();
            ShowStatus();

            // The trade-list error handler and broker-interface init handler are attached only
            // after the rest of the setup has run.
            Program.DSetTALRANIA.OnMITradeListError += new EventHandler<MI_TradeEventArgs>(DSetTALRANIA_OnMITradeListError);
            Program.DSetTALRANIA.OnRTInitBrokerInterface += new EventHandler<System.EventArgs>(DSetTALRANIA_OnRTInitBrokerInterface);

            // Generates client order IDs as the last setup step.
            GenerateClientOrderID();
        }


        /// <summary>
        /// Handles an order status change from the dataset. Events with no status are ignored;
        /// others are logged to Program.ListMsg with the server time and shown in the message panel
        /// when messages are enabled.
        /// </summary>
        private void DSetTALRANIA_OnRTOrderChangedData(object sender, OrderChangedDataEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.OrderStatus))
            {
                // The message is logged even when the panel is disabled, so the list keeps every
                // status change.
                Program.ListMsg.Add(new Msg(Program.ServerDateTime, e.Note, e.OrderStatus));
                if (Program.IsEnableMessage)
                {
                    // Status "R" gets red and all other statuses get green. MessageColor is set
                    // before ShowPanelMessage is called.
                    if (e.OrderStatus == "R")
                    {
                        MessageColor = Color.FromArgb(226, 40, 27);
                    }
                    else
                    {
                        MessageColor = Color.FromArgb(27, 161, 75);
                    }
                    ShowPanelMessage(e.Note, true);
                }
            }
        }


        #endregion Event Handler and Method
    }
}

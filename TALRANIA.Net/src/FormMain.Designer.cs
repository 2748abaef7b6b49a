namespace TALRANIA.Net
{
    partial class FormMain
    {
        /// <summary>
        /// Creates and places the designer fields declared in FormMain.cs: the menu (each form
        /// item's Tag is its form number in FormsCollectionManager, opened by MenuItemClick), the
        /// toolbar labels, the status bar, the resize borders and the timers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuSession = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuitemLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuitemLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemExternalWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemThemes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Session = new System.Windows.Forms.ToolStripSeparator();
            this.mnuitemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_LoadWS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_LoadWs1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_LoadWs2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_LoadWs3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_LoadWs4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_LoadWs5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_LoadWs6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_SaveWS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_SaveWs1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_SaveWs2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_SaveWs3 = new System.Windows.Forms.ToolStripMenuItem();
            this.workspace1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workspace5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workspace6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItem_AutoSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_ResetWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItem_LoadWSFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_SaveWSFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_AccountInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_CPorfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Account = new System.Windows.Forms.ToolStripSeparator();
            this.mnuitemChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuitemChangePin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuitem_CashWithdraw = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuitemBuyReg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuitemSelReg = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Order1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuitemAmmendB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuitemAmmendS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuitemWithdraw = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResend = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Order2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuitemAllorder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTradeList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_TransactionForm = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Order3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemPrintOrderList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPrintTradeList = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Order4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItem_SmartBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_SmartSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_SmartPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_SmartOCO = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_SmartOrderList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItem_OrderMatrix = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_OrderSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItem_AdvBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_AdvSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuotes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemBestQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSelectedQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_StockWatchlist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_StockValuation = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Quote = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_IdxIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_IdxIndexDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_RegionalIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.regionalIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_ForeignExchange = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemAllBrokers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemAllStocks = new System.Windows.Forms.ToolStripMenuItem();
            this.xOrderBookETFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xHighLowPerfomanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_StockTradeTimeDetailHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_StockPriceVolSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_OrderTracking = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_DomesticForeignTrx = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_OrderDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_OrderDetailBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_OrderDetailSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_MarketSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_NetBSS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_NetBSStock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_NetBSBroker = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_StockSummaryHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_StockHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTop20 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockValue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockActive = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Top20Stock1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemTopStockGainer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockGainerPercent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockLoser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockLoserPercent = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Top20Stock2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemTopStockVolNonRG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockValueNonRG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockActiveNonRG = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_Top20Stock3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemTopStockGainerNonRG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockGainerPercentNRG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockLoserNonRG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopStockLoserPercentNRG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopBroker = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopBrokerVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopBrokerValue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTopBrokerActive = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRunning = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemLiveTrade1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemLiveOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemLiveTrade = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemDailyChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHistoricalChart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemAdvanceDailyChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemAdvanceHistoricalChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInformations = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_CompanyProfiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemCorporateAction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_IncomeStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_HeatMap = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_StockScreener = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_StockNotation = new System.Windows.Forms.ToolStripMenuItem();
            this.newsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_TradingResorces = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_PivotCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.tradingCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItem_EIPO = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_CompanyProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Announcement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_News = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Research = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_DailyNews = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_StockFocus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_LastUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_CorporateAction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Article = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_Disclaimer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrTick = new System.Windows.Forms.Timer(this.components);
            this.tmrIdle = new System.Windows.Forms.Timer(this.components);
            this.tmrMsg = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.SS = new System.Windows.Forms.StatusStrip();
            this.tsStatusServerTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsRTStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSession = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_IDX = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_Open = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_Hi = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_Lo = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_Close = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_TFreq = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_TVol = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_TVal = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_USDIDR = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitBtn = new System.Windows.Forms.ToolStripSplitButton();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.tbl_Menu = new System.Windows.Forms.TableLayoutPanel();
            this.tbl_IHSG = new System.Windows.Forms.TableLayoutPanel();
            this.tbl_Toolbox = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.searchMenu = new TALRANIA.Net.CustomizedControl.UI.Search();
            this.lbl_Buy = new System.Windows.Forms.Label();
            this.lbl_Sell = new System.Windows.Forms.Label();
            this.lbl_Amend = new System.Windows.Forms.Label();
            this.lbl_Withdraw = new System.Windows.Forms.Label();
            this.lbl_Order = new System.Windows.Forms.Label();
            this.lbl_Portfolio = new System.Windows.Forms.Label();
            this.lbl_OrderList = new System.Windows.Forms.Label();
            this.lbl_OrderBook = new System.Windows.Forms.Label();
            this.lbl_FavStock = new System.Windows.Forms.Label();
            this.lbl_Run = new System.Windows.Forms.Label();
            this.lbl_Chart = new System.Windows.Forms.Label();
            this.lbl_W1 = new System.Windows.Forms.Label();
            this.lbl_W2 = new System.Windows.Forms.Label();
            this.lbl_W3 = new System.Windows.Forms.Label();
            this.lbl_W4 = new System.Windows.Forms.Label();
            this.lbl_W5 = new System.Windows.Forms.Label();
            this.lbl_W6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTopIDXLast = new System.Windows.Forms.Label();
            this.lblTopIDXChange = new System.Windows.Forms.Label();
            this.lblTopIDXChangePercent = new System.Windows.Forms.Label();
            this.lblTopIDXHi = new System.Windows.Forms.Label();
            this.lblTopIDXLow = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblBlock = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_Minimize = new System.Windows.Forms.Button();
            this.btn_Maximize = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.panelBaseTop = new System.Windows.Forms.Panel();
            this.panelBaseButtom = new System.Windows.Forms.Panel();
            this.tableLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
            this.panelBaseLeftTop = new System.Windows.Forms.Panel();
            this.panelBaseLeft = new System.Windows.Forms.Panel();
            this.panelBaseLeftButtom = new System.Windows.Forms.Panel();
            this.tableLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.panelBaseRightTop = new System.Windows.Forms.Panel();
            this.panelBaseRight = new System.Windows.Forms.Panel();
            this.panelBaseRightButtom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.mnuitemLogin.Name = "mnuitemLogin";
            this.mnuitemLogin.Text = "Login Trading";
            this.mnuitemLogin.Tag = "3";
            this.mnuitemLogin.Click += new System.EventHandler(this.mnuitemLogin_Click);
            this.mnuitemLogout.Name = "mnuitemLogout";
            this.mnuitemLogout.Text = "Logout Trading";
            this.mnuitemLogout.Tag = "0";
            this.mnuitemLogout.Click += new System.EventHandler(this.mnuitemLogout_Click);
            this.mnuitemLogout.Enabled = false;
            this.mnuItemExternalWindows.Name = "mnuItemExternalWindows";
            this.mnuItemExternalWindows.Text = "External Windows";
            this.mnuItemExternalWindows.Tag = "803";
            this.mnuItemExternalWindows.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemThemes.Name = "mnuItemThemes";
            this.mnuItemThemes.Text = "Themes";
            this.mnuItemThemes.Tag = "888";
            this.mnuItemThemes.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemSetting.Name = "mnuItemSetting";
            this.mnuItemSetting.Text = "User Setting";
            this.mnuItemSetting.Tag = "889";
            this.mnuItemSetting.Click += new System.EventHandler(this.MenuItemClick);
            this.Separator_Session.Name = "Separator_Session";
            this.mnuitemExit.Name = "mnuitemExit";
            this.mnuitemExit.Text = "Exit";
            this.mnuitemExit.Tag = "0";
            this.mnuitemExit.Click += new System.EventHandler(this.mnuitemExit_Click);
            this.mnuSession.Name = "mnuSession";
            this.mnuSession.Text = "Session";
            this.mnuSession.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuitemLogin,
                this.mnuitemLogout,
                this.mnuItemExternalWindows,
                this.mnuItemThemes,
                this.mnuItemSetting,
                this.Separator_Session,
                this.mnuitemExit});
            this.mnuItem_LoadWs1.Name = "mnuItem_LoadWs1";
            this.mnuItem_LoadWs1.Text = "Load Workspace 1";
            this.mnuItem_LoadWs1.Tag = "1";
            this.mnuItem_LoadWs1.Click += new System.EventHandler(this.Load_Wp_Click);
            this.mnuItem_LoadWs2.Name = "mnuItem_LoadWs2";
            this.mnuItem_LoadWs2.Text = "Load Workspace 2";
            this.mnuItem_LoadWs2.Tag = "2";
            this.mnuItem_LoadWs2.Click += new System.EventHandler(this.Load_Wp_Click);
            this.mnuItem_LoadWs3.Name = "mnuItem_LoadWs3";
            this.mnuItem_LoadWs3.Text = "Load Workspace 3";
            this.mnuItem_LoadWs3.Tag = "3";
            this.mnuItem_LoadWs3.Click += new System.EventHandler(this.Load_Wp_Click);
            this.mnuItem_LoadWs4.Name = "mnuItem_LoadWs4";
            this.mnuItem_LoadWs4.Text = "Load Workspace 4";
            this.mnuItem_LoadWs4.Tag = "4";
            this.mnuItem_LoadWs4.Click += new System.EventHandler(this.Load_Wp_Click);
            this.mnuItem_LoadWs5.Name = "mnuItem_LoadWs5";
            this.mnuItem_LoadWs5.Text = "Load Workspace 5";
            this.mnuItem_LoadWs5.Tag = "5";
            this.mnuItem_LoadWs5.Click += new System.EventHandler(this.Load_Wp_Click);
            this.mnuItem_LoadWs6.Name = "mnuItem_LoadWs6";
            this.mnuItem_LoadWs6.Text = "Load Workspace 6";
            this.mnuItem_LoadWs6.Tag = "6";
            this.mnuItem_LoadWs6.Click += new System.EventHandler(this.Load_Wp_Click);
            this.mnuItem_LoadWS.Name = "mnuItem_LoadWS";
            this.mnuItem_LoadWS.Text = "Load Workspace";
            this.mnuItem_LoadWS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_LoadWs1,
                this.mnuItem_LoadWs2,
                this.mnuItem_LoadWs3,
                this.mnuItem_LoadWs4,
                this.mnuItem_LoadWs5,
                this.mnuItem_LoadWs6});
            this.mnuItem_SaveWs1.Name = "mnuItem_SaveWs1";
            this.mnuItem_SaveWs1.Text = "Save Workspace 1";
            this.mnuItem_SaveWs1.Tag = "1";
            this.mnuItem_SaveWs1.Click += new System.EventHandler(this.Save_Wp_Click);
            this.mnuItem_SaveWs2.Name = "mnuItem_SaveWs2";
            this.mnuItem_SaveWs2.Text = "Save Workspace 2";
            this.mnuItem_SaveWs2.Tag = "2";
            this.mnuItem_SaveWs2.Click += new System.EventHandler(this.Save_Wp_Click);
            this.mnuItem_SaveWs3.Name = "mnuItem_SaveWs3";
            this.mnuItem_SaveWs3.Text = "Save Workspace 3";
            this.mnuItem_SaveWs3.Tag = "3";
            this.mnuItem_SaveWs3.Click += new System.EventHandler(this.Save_Wp_Click);
            this.workspace1ToolStripMenuItem.Name = "workspace1ToolStripMenuItem";
            this.workspace1ToolStripMenuItem.Text = "Save Workspace 4";
            this.workspace1ToolStripMenuItem.Tag = "4";
            this.workspace1ToolStripMenuItem.Click += new System.EventHandler(this.Save_Wp_Click);
            this.workspace5ToolStripMenuItem.Name = "workspace5ToolStripMenuItem";
            this.workspace5ToolStripMenuItem.Text = "Save Workspace 5";
            this.workspace5ToolStripMenuItem.Tag = "5";
            this.workspace5ToolStripMenuItem.Click += new System.EventHandler(this.Save_Wp_Click);
            this.workspace6ToolStripMenuItem.Name = "workspace6ToolStripMenuItem";
            this.workspace6ToolStripMenuItem.Text = "Save Workspace 6";
            this.workspace6ToolStripMenuItem.Tag = "6";
            this.workspace6ToolStripMenuItem.Click += new System.EventHandler(this.Save_Wp_Click);
            this.mnuItem_SaveWS.Name = "mnuItem_SaveWS";
            this.mnuItem_SaveWS.Text = "Save Workspace";
            this.mnuItem_SaveWS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_SaveWs1,
                this.mnuItem_SaveWs2,
                this.mnuItem_SaveWs3,
                this.workspace1ToolStripMenuItem,
                this.workspace5ToolStripMenuItem,
                this.workspace6ToolStripMenuItem});
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.mnuItem_AutoSave.Name = "mnuItem_AutoSave";
            this.mnuItem_AutoSave.Text = "Auto Save Workspace";
            this.mnuItem_AutoSave.Click += new System.EventHandler(this.mnuItem_AutoSave_Click);
            this.mnuItem_ResetWorkspace.Name = "mnuItem_ResetWorkspace";
            this.mnuItem_ResetWorkspace.Text = "Reset Workspace";
            this.mnuItem_ResetWorkspace.Tag = "0";
            this.mnuItem_ResetWorkspace.Click += new System.EventHandler(this.mnuItem_ResetWorkspace_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.mnuItem_LoadWSFromFile.Name = "mnuItem_LoadWSFromFile";
            this.mnuItem_LoadWSFromFile.Text = "Load Form File";
            this.mnuItem_LoadWSFromFile.Tag = "0";
            this.mnuItem_LoadWSFromFile.Click += new System.EventHandler(this.mnuItem_LoadWSFromFile_Click);
            this.mnuItem_SaveWSFromFile.Name = "mnuItem_SaveWSFromFile";
            this.mnuItem_SaveWSFromFile.Text = "Save to File";
            this.mnuItem_SaveWSFromFile.Tag = "0";
            this.mnuItem_SaveWSFromFile.Click += new System.EventHandler(this.mnuItem_SaveWSFromFile_Click);
            this.mnuWorkspace.Name = "mnuWorkspace";
            this.mnuWorkspace.Text = "Workspace";
            this.mnuWorkspace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_LoadWS,
                this.mnuItem_SaveWS,
                this.toolStripSeparator1,
                this.mnuItem_AutoSave,
                this.mnuItem_ResetWorkspace,
                this.toolStripSeparator2,
                this.mnuItem_LoadWSFromFile,
                this.mnuItem_SaveWSFromFile});
            this.mnuItem_AccountInformation.Name = "mnuItem_AccountInformation";
            this.mnuItem_AccountInformation.Text = "Account Information";
            this.mnuItem_AccountInformation.Tag = "101";
            this.mnuItem_AccountInformation.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_AccountInformation.Enabled = false;
            this.mnuItem_CPorfolio.Name = "mnuItem_CPorfolio";
            this.mnuItem_CPorfolio.Text = "Current Portfolio";
            this.mnuItem_CPorfolio.Tag = "101";
            this.mnuItem_CPorfolio.Click += new System.EventHandler(this.MenuItemClick);
            this.Separator_Account.Name = "Separator_Account";
            this.mnuitemChangePassword.Name = "mnuitemChangePassword";
            this.mnuitemChangePassword.Text = "Change Password";
            this.mnuitemChangePassword.Tag = "1";
            this.mnuitemChangePassword.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuitemChangePassword.Enabled = false;
            this.mnuitemChangePin.Name = "mnuitemChangePin";
            this.mnuitemChangePin.Text = "Change PIN";
            this.mnuitemChangePin.Tag = "2";
            this.mnuitemChangePin.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuitemChangePin.Enabled = false;
            this.mnuitem_CashWithdraw.Name = "mnuitem_CashWithdraw";
            this.mnuitem_CashWithdraw.Text = "Withdraw Cash";
            this.mnuitem_CashWithdraw.Tag = "69";
            this.mnuitem_CashWithdraw.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuitem_CashWithdraw.Enabled = false;
            this.mnuAccount.Name = "mnuAccount";
            this.mnuAccount.Text = "Account";
            this.mnuAccount.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_AccountInformation,
                this.mnuItem_CPorfolio,
                this.Separator_Account,
                this.mnuitemChangePassword,
                this.mnuitemChangePin,
                this.mnuitem_CashWithdraw});
            this.mnuitemBuyReg.Name = "mnuitemBuyReg";
            this.mnuitemBuyReg.Text = "Buy Regular";
            this.mnuitemBuyReg.Tag = "9";
            this.mnuitemBuyReg.Click += new System.EventHandler(this.mnuitemBuyReg_Click);
            this.mnuitemSelReg.Name = "mnuitemSelReg";
            this.mnuitemSelReg.Text = "Sell Regular";
            this.mnuitemSelReg.Tag = "10";
            this.mnuitemSelReg.Click += new System.EventHandler(this.mnuitemSelReg_Click);
            this.Separator_Order1.Name = "Separator_Order1";
            this.mnuitemAmmendB.Name = "mnuitemAmmendB";
            this.mnuitemAmmendB.Text = "Amend";
            this.mnuitemAmmendB.Tag = "11";
            this.mnuitemAmmendB.Click += new System.EventHandler(this.mnuitemAmmendB_Click);
            this.mnuitemAmmendS.Name = "mnuitemAmmendS";
            this.mnuitemAmmendS.Text = "Amend Sell";
            this.mnuitemAmmendS.Tag = "12";
            this.mnuitemAmmendS.Click += new System.EventHandler(this.mnuitemAmmendS_Click);
            this.mnuitemWithdraw.Name = "mnuitemWithdraw";
            this.mnuitemWithdraw.Text = "Withdraw";
            this.mnuitemWithdraw.Tag = "21";
            this.mnuitemWithdraw.Click += new System.EventHandler(this.mnuitemWithdraw_Click);
            this.mnuResend.Name = "mnuResend";
            this.mnuResend.Text = "Order Send";
            this.mnuResend.Tag = "20";
            this.mnuResend.Click += new System.EventHandler(this.mnuResend_Click);
            this.mnuResend.Enabled = false;
            this.Separator_Order2.Name = "Separator_Order2";
            this.mnuitemAllorder.Name = "mnuitemAllorder";
            this.mnuitemAllorder.Text = "Order List";
            this.mnuitemAllorder.Tag = "200";
            this.mnuitemAllorder.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTradeList.Name = "mnuItemTradeList";
            this.mnuItemTradeList.Text = "Trade List";
            this.mnuItemTradeList.Tag = "204";
            this.mnuItemTradeList.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_TransactionForm.Name = "mnuItem_TransactionForm";
            this.mnuItem_TransactionForm.Text = "Quick Order";
            this.mnuItem_TransactionForm.Tag = "8";
            this.mnuItem_TransactionForm.Click += new System.EventHandler(this.MenuItemClick);
            this.Separator_Order3.Name = "Separator_Order3";
            this.mnuItemPrintOrderList.Name = "mnuItemPrintOrderList";
            this.mnuItemPrintOrderList.Text = "Print Order List";
            this.mnuItemPrintOrderList.Click += new System.EventHandler(this.printOrderListToolStripMenuItem_Click);
            this.mnuItemPrintOrderList.Enabled = false;
            this.mnuItemPrintTradeList.Name = "mnuItemPrintTradeList";
            this.mnuItemPrintTradeList.Text = "Print Trade List";
            this.mnuItemPrintTradeList.Click += new System.EventHandler(this.printTradeListToolStripMenuItem_Click);
            this.mnuItemPrintTradeList.Enabled = false;
            this.Separator_Order4.Name = "Separator_Order4";
            this.mnuItem_SmartBuy.Name = "mnuItem_SmartBuy";
            this.mnuItem_SmartBuy.Text = "Smart Buy";
            this.mnuItem_SmartBuy.Tag = "23";
            this.mnuItem_SmartBuy.Click += new System.EventHandler(this.mnuItem_SmartBuy_Click);
            this.mnuItem_SmartBuy.Enabled = false;
            this.mnuItem_SmartSell.Name = "mnuItem_SmartSell";
            this.mnuItem_SmartSell.Text = "Smart Sell";
            this.mnuItem_SmartSell.Tag = "24";
            this.mnuItem_SmartSell.Click += new System.EventHandler(this.mnuItem_SmartSell_Click);
            this.mnuItem_SmartSell.Enabled = false;
            this.mnuItem_SmartPortfolio.Name = "mnuItem_SmartPortfolio";
            this.mnuItem_SmartPortfolio.Text = "Smart Portfolio";
            this.mnuItem_SmartPortfolio.Tag = "25";
            this.mnuItem_SmartPortfolio.Click += new System.EventHandler(this.mnuItem_SmartPortfolio_Click);
            this.mnuItem_SmartPortfolio.Enabled = false;
            this.mnuItem_SmartOCO.Name = "mnuItem_SmartOCO";
            this.mnuItem_SmartOCO.Text = "Smart OCO";
            this.mnuItem_SmartOCO.Tag = "26";
            this.mnuItem_SmartOCO.Click += new System.EventHandler(this.mnuItem_SmartOCO_Click);
            this.mnuItem_SmartOCO.Enabled = false;
            this.mnuItem_SmartOrderList.Name = "mnuItem_SmartOrderList";
            this.mnuItem_SmartOrderList.Text = "Smart Order List";
            this.mnuItem_SmartOrderList.Tag = "299";
            this.mnuItem_SmartOrderList.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_SmartOrderList.Enabled = false;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.mnuItem_OrderMatrix.Name = "mnuItem_OrderMatrix";
            this.mnuItem_OrderMatrix.Text = "Order Matrix";
            this.mnuItem_OrderMatrix.Tag = "27";
            this.mnuItem_OrderMatrix.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_OrderMatrix.Enabled = false;
            this.mnuItem_OrderSpeed.Name = "mnuItem_OrderSpeed";
            this.mnuItem_OrderSpeed.Text = "Speed Order";
            this.mnuItem_OrderSpeed.Tag = "70";
            this.mnuItem_OrderSpeed.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_OrderSpeed.Enabled = false;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.mnuItem_AdvBuy.Name = "mnuItem_AdvBuy";
            this.mnuItem_AdvBuy.Text = "Advertising Buy";
            this.mnuItem_AdvBuy.Tag = "13";
            this.mnuItem_AdvBuy.Click += new System.EventHandler(this.mnuItem_AdvBuy_Click);
            this.mnuItem_AdvBuy.Enabled = false;
            this.mnuItem_AdvSell.Name = "mnuItem_AdvSell";
            this.mnuItem_AdvSell.Text = "Advertising Sell";
            this.mnuItem_AdvSell.Tag = "14";
            this.mnuItem_AdvSell.Click += new System.EventHandler(this.mnuItem_AdvSell_Click);
            this.mnuItem_AdvSell.Enabled = false;
            this.mnuOrder.Name = "mnuOrder";
            this.mnuOrder.Text = "Order";
            this.mnuOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuitemBuyReg,
                this.mnuitemSelReg,
                this.Separator_Order1,
                this.mnuitemAmmendB,
                this.mnuitemAmmendS,
                this.mnuitemWithdraw,
                this.mnuResend,
                this.Separator_Order2,
                this.mnuitemAllorder,
                this.mnuItemTradeList,
                this.mnuItem_TransactionForm,
                this.Separator_Order3,
                this.mnuItemPrintOrderList,
                this.mnuItemPrintTradeList,
                this.Separator_Order4,
                this.mnuItem_SmartBuy,
                this.mnuItem_SmartSell,
                this.mnuItem_SmartPortfolio,
                this.mnuItem_SmartOCO,
                this.mnuItem_SmartOrderList,
                this.toolStripMenuItem1,
                this.mnuItem_OrderMatrix,
                this.mnuItem_OrderSpeed,
                this.toolStripSeparator5,
                this.mnuItem_AdvBuy,
                this.mnuItem_AdvSell});
            this.mnuItemBestQuote.Name = "mnuItemBestQuote";
            this.mnuItemBestQuote.Text = "Order Book";
            this.mnuItemBestQuote.Tag = "600";
            this.mnuItemBestQuote.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemSelectedQuote.Name = "mnuItemSelectedQuote";
            this.mnuItemSelectedQuote.Text = "Favorite Stock";
            this.mnuItemSelectedQuote.Tag = "0";
            this.mnuItemSelectedQuote.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_StockWatchlist.Name = "mnuItem_StockWatchlist";
            this.mnuItem_StockWatchlist.Text = "Stock Watchlist";
            this.mnuItem_StockWatchlist.Tag = "305";
            this.mnuItem_StockWatchlist.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_StockValuation.Name = "mnuItem_StockValuation";
            this.mnuItem_StockValuation.Text = "Stock Valuation";
            this.mnuItem_StockValuation.Tag = "306";
            this.mnuItem_StockValuation.Click += new System.EventHandler(this.MenuItemClick);
            this.Separator_Quote.Name = "Separator_Quote";
            this.mnuItem_IdxIndex.Name = "mnuItem_IdxIndex";
            this.mnuItem_IdxIndex.Text = "IDX Index";
            this.mnuItem_IdxIndex.Tag = "801";
            this.mnuItem_IdxIndex.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_IdxIndexDetail.Name = "mnuItem_IdxIndexDetail";
            this.mnuItem_IdxIndexDetail.Text = "IDX Index Detail";
            this.mnuItem_IdxIndexDetail.Tag = "806";
            this.mnuItem_IdxIndexDetail.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_RegionalIndex.Name = "mnuItem_RegionalIndex";
            this.mnuItem_RegionalIndex.Text = "Regional Index";
            this.mnuItem_RegionalIndex.Tag = "804";
            this.mnuItem_RegionalIndex.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemIndex.Name = "mnuItemIndex";
            this.mnuItemIndex.Text = "Index";
            this.mnuItemIndex.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_IdxIndex,
                this.mnuItem_IdxIndexDetail,
                this.mnuItem_RegionalIndex});
            this.regionalIndexToolStripMenuItem.Name = "regionalIndexToolStripMenuItem";
            this.regionalIndexToolStripMenuItem.Text = "Regional Index";
            this.regionalIndexToolStripMenuItem.Tag = "804";
            this.regionalIndexToolStripMenuItem.Click += new System.EventHandler(this.MenuItemClick);
            this.regionalIndexToolStripMenuItem.Visible = false;
            this.mnuItem_ForeignExchange.Name = "mnuItem_ForeignExchange";
            this.mnuItem_ForeignExchange.Text = "Foreign Exchange";
            this.mnuItem_ForeignExchange.Tag = "802";
            this.mnuItem_ForeignExchange.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemAllBrokers.Name = "mnuItemAllBrokers";
            this.mnuItemAllBrokers.Text = "All Brokers";
            this.mnuItemAllBrokers.Tag = "805";
            this.mnuItemAllBrokers.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemAllStocks.Name = "mnuItemAllStocks";
            this.mnuItemAllStocks.Text = "All Stocks";
            this.mnuItemAllStocks.Tag = "808";
            this.mnuItemAllStocks.Click += new System.EventHandler(this.MenuItemClick);
            this.xOrderBookETFToolStripMenuItem.Name = "xOrderBookETFToolStripMenuItem";
            this.xOrderBookETFToolStripMenuItem.Text = "Order Book ETF";
            this.xOrderBookETFToolStripMenuItem.Visible = false;
            this.xHighLowPerfomanceToolStripMenuItem.Name = "xHighLowPerfomanceToolStripMenuItem";
            this.xHighLowPerfomanceToolStripMenuItem.Text = "High/Low Performance";
            this.xHighLowPerfomanceToolStripMenuItem.Visible = false;
            this.mnuQuotes.Name = "mnuQuotes";
            this.mnuQuotes.Text = "Quotes";
            this.mnuQuotes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItemBestQuote,
                this.mnuItemSelectedQuote,
                this.mnuItem_StockWatchlist,
                this.mnuItem_StockValuation,
                this.Separator_Quote,
                this.mnuItemIndex,
                this.regionalIndexToolStripMenuItem,
                this.mnuItem_ForeignExchange,
                this.mnuItemAllBrokers,
                this.mnuItemAllStocks,
                this.xOrderBookETFToolStripMenuItem,
                this.xHighLowPerfomanceToolStripMenuItem});
            this.mnuItem_StockTradeTimeDetailHistory.Name = "mnuItem_StockTradeTimeDetailHistory";
            this.mnuItem_StockTradeTimeDetailHistory.Text = "Stock Trade / Time Detail";
            this.mnuItem_StockTradeTimeDetailHistory.Tag = "350";
            this.mnuItem_StockTradeTimeDetailHistory.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_StockPriceVolSummary.Name = "mnuItem_StockPriceVolSummary";
            this.mnuItem_StockPriceVolSummary.Text = "Stock Price / Volume Summary";
            this.mnuItem_StockPriceVolSummary.Tag = "351";
            this.mnuItem_StockPriceVolSummary.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_OrderTracking.Name = "mnuItem_OrderTracking";
            this.mnuItem_OrderTracking.Text = "Order Tracking";
            this.mnuItem_OrderTracking.Tag = "357";
            this.mnuItem_OrderTracking.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_DomesticForeignTrx.Name = "mnuItem_DomesticForeignTrx";
            this.mnuItem_DomesticForeignTrx.Text = "Foreign / Domestic Transaction";
            this.mnuItem_DomesticForeignTrx.Tag = "329";
            this.mnuItem_DomesticForeignTrx.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_OrderDetailBuy.Name = "mnuItem_OrderDetailBuy";
            this.mnuItem_OrderDetailBuy.Text = "Order DetailBuy";
            this.mnuItem_OrderDetailBuy.Tag = "835";
            this.mnuItem_OrderDetailBuy.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_OrderDetailSell.Name = "mnuItem_OrderDetailSell";
            this.mnuItem_OrderDetailSell.Text = "Order DetailSell";
            this.mnuItem_OrderDetailSell.Tag = "836";
            this.mnuItem_OrderDetailSell.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_OrderDetail.Name = "mnuItem_OrderDetail";
            this.mnuItem_OrderDetail.Text = "Order Detail";
            this.mnuItem_OrderDetail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_OrderDetailBuy,
                this.mnuItem_OrderDetailSell});
            this.mnuItem_MarketSummary.Name = "mnuItem_MarketSummary";
            this.mnuItem_MarketSummary.Text = "Market Summary";
            this.mnuItem_MarketSummary.Tag = "833";
            this.mnuItem_MarketSummary.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_NetBSS.Name = "mnuItem_NetBSS";
            this.mnuItem_NetBSS.Text = "Trade Summary";
            this.mnuItem_NetBSS.Tag = "352";
            this.mnuItem_NetBSS.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_NetBSStock.Name = "mnuItem_NetBSStock";
            this.mnuItem_NetBSStock.Text = "Trade By Stock";
            this.mnuItem_NetBSStock.Tag = "358";
            this.mnuItem_NetBSStock.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_NetBSBroker.Name = "mnuItem_NetBSBroker";
            this.mnuItem_NetBSBroker.Text = "Trade By Broker";
            this.mnuItem_NetBSBroker.Tag = "359";
            this.mnuItem_NetBSBroker.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_StockSummaryHistory.Name = "mnuItem_StockSummaryHistory";
            this.mnuItem_StockSummaryHistory.Text = "Trade Market History By Stock";
            this.mnuItem_StockSummaryHistory.Tag = "368";
            this.mnuItem_StockSummaryHistory.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_StockHistory.Name = "mnuItem_StockHistory";
            this.mnuItem_StockHistory.Text = "Trade Price History By Stock";
            this.mnuItem_StockHistory.Tag = "304";
            this.mnuItem_StockHistory.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuTransaction.Name = "mnuTransaction";
            this.mnuTransaction.Text = "Transaction";
            this.mnuTransaction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_StockTradeTimeDetailHistory,
                this.mnuItem_StockPriceVolSummary,
                this.mnuItem_OrderTracking,
                this.mnuItem_DomesticForeignTrx,
                this.mnuItem_OrderDetail,
                this.mnuItem_MarketSummary,
                this.mnuItem_NetBSS,
                this.mnuItem_NetBSStock,
                this.mnuItem_NetBSBroker,
                this.mnuItem_StockSummaryHistory,
                this.mnuItem_StockHistory});
            this.mnuItemTopStockVolume.Name = "mnuItemTopStockVolume";
            this.mnuItemTopStockVolume.Text = "Top 20 Stock Volume";
            this.mnuItemTopStockVolume.Tag = "311";
            this.mnuItemTopStockVolume.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockValue.Name = "mnuItemTopStockValue";
            this.mnuItemTopStockValue.Text = "Top 20 Stock Value";
            this.mnuItemTopStockValue.Tag = "312";
            this.mnuItemTopStockValue.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockActive.Name = "mnuItemTopStockActive";
            this.mnuItemTopStockActive.Text = "Top 20 Stock Active";
            this.mnuItemTopStockActive.Tag = "313";
            this.mnuItemTopStockActive.Click += new System.EventHandler(this.MenuItemClick);
            this.Separator_Top20Stock1.Name = "Separator_Top20Stock1";
            this.mnuItemTopStockGainer.Name = "mnuItemTopStockGainer";
            this.mnuItemTopStockGainer.Text = "Top 20 Stock Gainer";
            this.mnuItemTopStockGainer.Tag = "314";
            this.mnuItemTopStockGainer.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockGainerPercent.Name = "mnuItemTopStockGainerPercent";
            this.mnuItemTopStockGainerPercent.Text = "Top 20 Stock Gainer %";
            this.mnuItemTopStockGainerPercent.Tag = "316";
            this.mnuItemTopStockGainerPercent.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockLoser.Name = "mnuItemTopStockLoser";
            this.mnuItemTopStockLoser.Text = "Top 20 Stock Loser";
            this.mnuItemTopStockLoser.Tag = "315";
            this.mnuItemTopStockLoser.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockLoserPercent.Name = "mnuItemTopStockLoserPercent";
            this.mnuItemTopStockLoserPercent.Text = "Top 20 Stock Loser %";
            this.mnuItemTopStockLoserPercent.Tag = "317";
            this.mnuItemTopStockLoserPercent.Click += new System.EventHandler(this.MenuItemClick);
            this.Separator_Top20Stock2.Name = "Separator_Top20Stock2";
            this.mnuItemTopStockVolNonRG.Name = "mnuItemTopStockVolNonRG";
            this.mnuItemTopStockVolNonRG.Text = "Top 20 Stock Volume NRG";
            this.mnuItemTopStockVolNonRG.Tag = "318";
            this.mnuItemTopStockVolNonRG.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockValueNonRG.Name = "mnuItemTopStockValueNonRG";
            this.mnuItemTopStockValueNonRG.Text = "Top 20 Stock Value NRG";
            this.mnuItemTopStockValueNonRG.Tag = "319";
            this.mnuItemTopStockValueNonRG.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockActiveNonRG.Name = "mnuItemTopStockActiveNonRG";
            this.mnuItemTopStockActiveNonRG.Text = "Top 20 Stock Active NRG";
            this.mnuItemTopStockActiveNonRG.Tag = "320";
            this.mnuItemTopStockActiveNonRG.Click += new System.EventHandler(this.MenuItemClick);
            this.Separator_Top20Stock3.Name = "Separator_Top20Stock3";
            this.mnuItemTopStockGainerNonRG.Name = "mnuItemTopStockGainerNonRG";
            this.mnuItemTopStockGainerNonRG.Text = "Top 20 Stock Gainer NRG";
            this.mnuItemTopStockGainerNonRG.Tag = "321";
            this.mnuItemTopStockGainerNonRG.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockGainerPercentNRG.Name = "mnuItemTopStockGainerPercentNRG";
            this.mnuItemTopStockGainerPercentNRG.Text = "Top 20 Stock Gainer % NRG";
            this.mnuItemTopStockGainerPercentNRG.Tag = "323";
            this.mnuItemTopStockGainerPercentNRG.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockLoserNonRG.Name = "mnuItemTopStockLoserNonRG";
            this.mnuItemTopStockLoserNonRG.Text = "Top 20 Stock Loser NRG";
            this.mnuItemTopStockLoserNonRG.Tag = "322";
            this.mnuItemTopStockLoserNonRG.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStockLoserPercentNRG.Name = "mnuItemTopStockLoserPercentNRG";
            this.mnuItemTopStockLoserPercentNRG.Text = "Top 20 Stock Loser % NRG";
            this.mnuItemTopStockLoserPercentNRG.Tag = "324";
            this.mnuItemTopStockLoserPercentNRG.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopStock.Name = "mnuItemTopStock";
            this.mnuItemTopStock.Text = "Top 20 Stock";
            this.mnuItemTopStock.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItemTopStockVolume,
                this.mnuItemTopStockValue,
                this.mnuItemTopStockActive,
                this.Separator_Top20Stock1,
                this.mnuItemTopStockGainer,
                this.mnuItemTopStockGainerPercent,
                this.mnuItemTopStockLoser,
                this.mnuItemTopStockLoserPercent,
                this.Separator_Top20Stock2,
                this.mnuItemTopStockVolNonRG,
                this.mnuItemTopStockValueNonRG,
                this.mnuItemTopStockActiveNonRG,
                this.Separator_Top20Stock3,
                this.mnuItemTopStockGainerNonRG,
                this.mnuItemTopStockGainerPercentNRG,
                this.mnuItemTopStockLoserNonRG,
                this.mnuItemTopStockLoserPercentNRG});
            this.mnuItemTopBrokerVolume.Name = "mnuItemTopBrokerVolume";
            this.mnuItemTopBrokerVolume.Text = "Top 20 Broker Volume";
            this.mnuItemTopBrokerVolume.Tag = "325";
            this.mnuItemTopBrokerVolume.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopBrokerValue.Name = "mnuItemTopBrokerValue";
            this.mnuItemTopBrokerValue.Text = "Top 20 Broker Value";
            this.mnuItemTopBrokerValue.Tag = "326";
            this.mnuItemTopBrokerValue.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopBrokerActive.Name = "mnuItemTopBrokerActive";
            this.mnuItemTopBrokerActive.Text = "Top 20 Broker Active";
            this.mnuItemTopBrokerActive.Tag = "327";
            this.mnuItemTopBrokerActive.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemTopBroker.Name = "mnuItemTopBroker";
            this.mnuItemTopBroker.Text = "Top 20 Broker";
            this.mnuItemTopBroker.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItemTopBrokerVolume,
                this.mnuItemTopBrokerValue,
                this.mnuItemTopBrokerActive});
            this.mnuTop20.Name = "mnuTop20";
            this.mnuTop20.Text = "Top 20";
            this.mnuTop20.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItemTopStock,
                this.mnuItemTopBroker});
            this.mnuItemLiveTrade1.Name = "mnuItemLiveTrade1";
            this.mnuItemLiveTrade1.Text = "Running Trade";
            this.mnuItemLiveTrade1.Tag = "704";
            this.mnuItemLiveTrade1.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemLiveOrder.Name = "mnuItemLiveOrder";
            this.mnuItemLiveOrder.Text = "Running Order";
            this.mnuItemLiveOrder.Tag = "700";
            this.mnuItemLiveOrder.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemLiveTrade.Name = "mnuItemLiveTrade";
            this.mnuItemLiveTrade.Text = "Running Trade";
            this.mnuItemLiveTrade.Tag = "704";
            this.mnuItemLiveTrade.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemLiveTrade.Visible = false;
            this.mnuRunning.Name = "mnuRunning";
            this.mnuRunning.Text = "Running";
            this.mnuRunning.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItemLiveTrade1,
                this.mnuItemLiveOrder,
                this.mnuItemLiveTrade});
            this.mnuItemDailyChart.Name = "mnuItemDailyChart";
            this.mnuItemDailyChart.Text = "Intraday Chart";
            this.mnuItemDailyChart.Tag = "302";
            this.mnuItemDailyChart.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemHistoricalChart.Name = "mnuItemHistoricalChart";
            this.mnuItemHistoricalChart.Text = "Historical Chart";
            this.mnuItemHistoricalChart.Tag = "354";
            this.mnuItemHistoricalChart.Click += new System.EventHandler(this.MenuItemClick);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.mnuItemAdvanceDailyChart.Name = "mnuItemAdvanceDailyChart";
            this.mnuItemAdvanceDailyChart.Text = "Advance Intraday Chart";
            this.mnuItemAdvanceDailyChart.Tag = "822";
            this.mnuItemAdvanceDailyChart.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemAdvanceHistoricalChart.Name = "mnuItemAdvanceHistoricalChart";
            this.mnuItemAdvanceHistoricalChart.Text = "Advance Historical Chart";
            this.mnuItemAdvanceHistoricalChart.Tag = "821";
            this.mnuItemAdvanceHistoricalChart.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuChart.Name = "mnuChart";
            this.mnuChart.Text = "Chart";
            this.mnuChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItemDailyChart,
                this.mnuItemHistoricalChart,
                this.toolStripSeparator3,
                this.mnuItemAdvanceDailyChart,
                this.mnuItemAdvanceHistoricalChart});
            this.mnuItem_CompanyProfiles.Name = "mnuItem_CompanyProfiles";
            this.mnuItem_CompanyProfiles.Text = "Company Profiles";
            this.mnuItem_CompanyProfiles.Tag = "310";
            this.mnuItem_CompanyProfiles.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItemCorporateAction.Name = "mnuItemCorporateAction";
            this.mnuItemCorporateAction.Text = "Corporate Action";
            this.mnuItemCorporateAction.Tag = "820";
            this.mnuItemCorporateAction.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_IncomeStatement.Name = "mnuItem_IncomeStatement";
            this.mnuItem_IncomeStatement.Text = "Income Statement";
            this.mnuItem_IncomeStatement.Tag = "830";
            this.mnuItem_IncomeStatement.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_HeatMap.Name = "mnuItem_HeatMap";
            this.mnuItem_HeatMap.Text = "Heat Map";
            this.mnuItem_HeatMap.Tag = "365";
            this.mnuItem_HeatMap.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_StockScreener.Name = "mnuItem_StockScreener";
            this.mnuItem_StockScreener.Text = "Stock Screener";
            this.mnuItem_StockScreener.Tag = "837";
            this.mnuItem_StockScreener.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_StockNotation.Name = "mnuItem_StockNotation";
            this.mnuItem_StockNotation.Text = "Stock Notation";
            this.mnuItem_StockNotation.Tag = "308";
            this.mnuItem_StockNotation.Click += new System.EventHandler(this.MenuItemClick);
            this.newsToolStripMenuItem.Name = "newsToolStripMenuItem";
            this.newsToolStripMenuItem.Text = "News";
            this.newsToolStripMenuItem.Tag = "811";
            this.newsToolStripMenuItem.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_TradingResorces.Name = "mnuItem_TradingResorces";
            this.mnuItem_TradingResorces.Text = "Trading Resources";
            this.mnuItem_TradingResorces.Tag = "814";
            this.mnuItem_TradingResorces.Click += new System.EventHandler(this.MenuItemClick);
            this.mnuItem_PivotCalculator.Name = "mnuItem_PivotCalculator";
            this.mnuItem_PivotCalculator.Text = "Pivot Calculator";
            this.mnuItem_PivotCalculator.Tag = "303";
            this.mnuItem_PivotCalculator.Click += new System.EventHandler(this.MenuItemClick);
            this.tradingCalculatorToolStripMenuItem.Name = "tradingCalculatorToolStripMenuItem";
            this.tradingCalculatorToolStripMenuItem.Text = "Trading Calculator";
            this.tradingCalculatorToolStripMenuItem.Visible = false;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.mnuItem_EIPO.Name = "mnuItem_EIPO";
            this.mnuItem_EIPO.Text = "IDX e-IPO";
            this.mnuItem_EIPO.Tag = "0";
            this.mnuItem_EIPO.Click += new System.EventHandler(this.mnuItem_EIPO_Click);
            this.mnuInformations.Name = "mnuInformations";
            this.mnuInformations.Text = "Information";
            this.mnuInformations.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_CompanyProfiles,
                this.mnuItemCorporateAction,
                this.mnuItem_IncomeStatement,
                this.mnuItem_HeatMap,
                this.mnuItem_StockScreener,
                this.mnuItem_StockNotation,
                this.newsToolStripMenuItem,
                this.mnuItem_TradingResorces,
                this.mnuItem_PivotCalculator,
                this.tradingCalculatorToolStripMenuItem,
                this.toolStripSeparator4,
                this.mnuItem_EIPO});
            this.mnuItem_CompanyProfile.Name = "mnuItem_CompanyProfile";
            this.mnuItem_CompanyProfile.Text = "Company Profile";
            this.mnuItem_Announcement.Name = "mnuItem_Announcement";
            this.mnuItem_Announcement.Text = "Announcement";
            this.mnuItem_News.Name = "mnuItem_News";
            this.mnuItem_News.Text = "News";
            this.mnuItem_Research.Name = "mnuItem_Research";
            this.mnuItem_Research.Text = "Research";
            this.mnuItem_DailyNews.Name = "mnuItem_DailyNews";
            this.mnuItem_DailyNews.Text = "Daily News";
            this.mnuItem_StockFocus.Name = "mnuItem_StockFocus";
            this.mnuItem_StockFocus.Text = "Stock Focus";
            this.mnuItem_LastUpdate.Name = "mnuItem_LastUpdate";
            this.mnuItem_LastUpdate.Text = "Last Update";
            this.mnuItem_CorporateAction.Name = "mnuItem_CorporateAction";
            this.mnuItem_CorporateAction.Text = "Corporate Action";
            this.mnuItem_Article.Name = "mnuItem_Article";
            this.mnuItem_Article.Text = "Article";
            this.mnuInformation.Name = "mnuInformation";
            this.mnuInformation.Text = "Information";
            this.mnuInformation.Visible = false;
            this.mnuInformation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_CompanyProfile,
                this.mnuItem_Announcement,
                this.mnuItem_News,
                this.mnuItem_Research,
                this.mnuItem_DailyNews,
                this.mnuItem_StockFocus,
                this.mnuItem_LastUpdate,
                this.mnuItem_CorporateAction,
                this.mnuItem_Article});
            this.mnuItemCloseAll.Name = "mnuItemCloseAll";
            this.mnuItemCloseAll.Text = "Close All";
            this.mnuItemCloseAll.Click += new System.EventHandler(this.tsMenuItemCloseAll_Click);
            this.mnuWindows.Name = "mnuWindows";
            this.mnuWindows.Text = "Windows";
            this.mnuWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItemCloseAll});
            this.mnuItem_Disclaimer.Name = "mnuItem_Disclaimer";
            this.mnuItem_Disclaimer.Text = "Disclaimer";
            this.mnuItem_Disclaimer.Click += new System.EventHandler(this.mnuItem_Disclaimer_Click);
            this.mnuItem_Disclaimer.Enabled = false;
            this.mnuItem_About.Name = "mnuItem_About";
            this.mnuItem_About.Text = "About";
            this.mnuItem_About.Click += new System.EventHandler(this.mnuItem_About_Click);
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "Help";
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuItem_Disclaimer,
                this.mnuItem_About});
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuSession,
                this.mnuWorkspace,
                this.mnuAccount,
                this.mnuOrder,
                this.mnuQuotes,
                this.mnuTransaction,
                this.mnuTop20,
                this.mnuRunning,
                this.mnuChart,
                this.mnuInformations,
                this.mnuInformation,
                this.mnuWindows,
                this.mnuHelp});
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainMenu.BackColor = System.Drawing.Color.FromArgb(26, 29, 34);
            this.MainMenu.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.MainMenu.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.menuPanel_MouseDoubleClick);
            // 
            // pictureBox1 (broker logo), searchMenu, IDX composite, user, window buttons
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 26);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchMenu.Name = "searchMenu";
            this.searchMenu.Size = new System.Drawing.Size(160, 20);
            this.searchMenu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.tbl_IHSG.Name = "tbl_IHSG";
            this.tbl_IHSG.AutoSize = true;
            this.tbl_IHSG.RowCount = 1;
            this.tbl_IHSG.ColumnCount = 6;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "IHSG";
            this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.tbl_IHSG.Controls.Add(this.label1, 0, 0);
            this.lblTopIDXLast.AutoSize = true;
            this.lblTopIDXLast.Name = "lblTopIDXLast";
            this.lblTopIDXLast.Text = "0.00";
            this.lblTopIDXLast.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.tbl_IHSG.Controls.Add(this.lblTopIDXLast, 1, 0);
            this.lblTopIDXChange.AutoSize = true;
            this.lblTopIDXChange.Name = "lblTopIDXChange";
            this.lblTopIDXChange.Text = "0.00";
            this.lblTopIDXChange.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.tbl_IHSG.Controls.Add(this.lblTopIDXChange, 2, 0);
            this.lblTopIDXChangePercent.AutoSize = true;
            this.lblTopIDXChangePercent.Name = "lblTopIDXChangePercent";
            this.lblTopIDXChangePercent.Text = "0.00%";
            this.lblTopIDXChangePercent.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.tbl_IHSG.Controls.Add(this.lblTopIDXChangePercent, 3, 0);
            this.lblTopIDXHi.AutoSize = true;
            this.lblTopIDXHi.Name = "lblTopIDXHi";
            this.lblTopIDXHi.Text = "0.00";
            this.lblTopIDXHi.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.tbl_IHSG.Controls.Add(this.lblTopIDXHi, 4, 0);
            this.lblTopIDXLow.AutoSize = true;
            this.lblTopIDXLow.Name = "lblTopIDXLow";
            this.lblTopIDXLow.Text = "0.00";
            this.lblTopIDXLow.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.tbl_IHSG.Controls.Add(this.lblTopIDXLow, 5, 0);

            this.lblUser.AutoSize = true;
            this.lblUser.Name = "lblUser";
            this.lblUser.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.btn_Minimize.Name = "btn_Minimize";
            this.btn_Minimize.Text = "_";
            this.btn_Minimize.Size = new System.Drawing.Size(26, 24);
            this.btn_Minimize.Click += new System.EventHandler(this.btn_Minimize_Click);
            this.btn_Maximize.Name = "btn_Maximize";
            this.btn_Maximize.Size = new System.Drawing.Size(26, 24);
            this.btn_Maximize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Maximize.Click += new System.EventHandler(this.btn_Maximize_Click);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Text = "X";
            this.btn_Close.Size = new System.Drawing.Size(26, 24);
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // tbl_Menu: the title row, which also moves the window
            // 
            this.tbl_Menu.Name = "tbl_Menu";
            this.tbl_Menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbl_Menu.Height = 30;
            this.tbl_Menu.RowCount = 1;
            this.tbl_Menu.ColumnCount = 8;
            this.tbl_Menu.BackColor = System.Drawing.Color.FromArgb(26, 29, 34);
            this.tbl_Menu.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tbl_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            for (int i = 2; i < 8; i++)
                this.tbl_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Menu.Controls.Add(this.pictureBox1, 0, 0);
            this.tbl_Menu.Controls.Add(this.searchMenu, 2, 0);
            this.tbl_Menu.Controls.Add(this.tbl_IHSG, 3, 0);
            this.tbl_Menu.Controls.Add(this.lblUser, 4, 0);
            this.tbl_Menu.Controls.Add(this.btn_Minimize, 5, 0);
            this.tbl_Menu.Controls.Add(this.btn_Maximize, 6, 0);
            this.tbl_Menu.Controls.Add(this.btn_Close, 7, 0);
            this.tbl_Menu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuPanel_MouseMove);
            this.tbl_Menu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuPanel_MouseUp);
            this.tbl_Menu.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.menuPanel_MouseDoubleClick);
            // 
            // tbl_Toolbox: order buttons, shortcuts, workspaces 1-6 (Tag = form or workspace number)
            // 
            // 
            // lbl_Buy
            // 
            this.lbl_Buy.Name = "lbl_Buy";
            this.lbl_Buy.Text = "Buy";
            this.lbl_Buy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Buy.AutoSize = true;
            this.lbl_Buy.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_Buy.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Buy.Tag = "9";
            this.lbl_Buy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Buy.MouseEnter += new System.EventHandler(this.lblMenuOrder_MouseEnter);
            this.lbl_Buy.MouseLeave += new System.EventHandler(this.lblMenuOrder_MouseLeave);
            this.lbl_Buy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuOrder_MouseDown);
            this.lbl_Buy.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_Sell
            // 
            this.lbl_Sell.Name = "lbl_Sell";
            this.lbl_Sell.Text = "Sell";
            this.lbl_Sell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Sell.AutoSize = true;
            this.lbl_Sell.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_Sell.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Sell.Tag = "10";
            this.lbl_Sell.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Sell.MouseEnter += new System.EventHandler(this.lblMenuOrder_MouseEnter);
            this.lbl_Sell.MouseLeave += new System.EventHandler(this.lblMenuOrder_MouseLeave);
            this.lbl_Sell.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuOrder_MouseDown);
            this.lbl_Sell.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_Amend
            // 
            this.lbl_Amend.Name = "lbl_Amend";
            this.lbl_Amend.Text = "Amend";
            this.lbl_Amend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Amend.AutoSize = true;
            this.lbl_Amend.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_Amend.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Amend.Tag = "11";
            this.lbl_Amend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Amend.MouseEnter += new System.EventHandler(this.lblMenuOrder_MouseEnter);
            this.lbl_Amend.MouseLeave += new System.EventHandler(this.lblMenuOrder_MouseLeave);
            this.lbl_Amend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuOrder_MouseDown);
            this.lbl_Amend.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_Withdraw
            // 
            this.lbl_Withdraw.Name = "lbl_Withdraw";
            this.lbl_Withdraw.Text = "Withdraw";
            this.lbl_Withdraw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Withdraw.AutoSize = true;
            this.lbl_Withdraw.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_Withdraw.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Withdraw.Tag = "21";
            this.lbl_Withdraw.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Withdraw.MouseEnter += new System.EventHandler(this.lblMenuOrder_MouseEnter);
            this.lbl_Withdraw.MouseLeave += new System.EventHandler(this.lblMenuOrder_MouseLeave);
            this.lbl_Withdraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuOrder_MouseDown);
            this.lbl_Withdraw.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_Order
            // 
            this.lbl_Order.Name = "lbl_Order";
            this.lbl_Order.Text = "Order";
            this.lbl_Order.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Order.AutoSize = true;
            this.lbl_Order.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_Order.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Order.Tag = "8";
            this.lbl_Order.MouseEnter += new System.EventHandler(this.lblMenu_MouseEnter);
            this.lbl_Order.MouseLeave += new System.EventHandler(this.lblMenu_MouseLeave);
            this.lbl_Order.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenu_MouseDown);
            this.lbl_Order.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_Portfolio
            // 
            this.lbl_Portfolio.Name = "lbl_Portfolio";
            this.lbl_Portfolio.Text = "Portfolio";
            this.lbl_Portfolio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Portfolio.AutoSize = true;
            this.lbl_Portfolio.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_Portfolio.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Portfolio.Tag = "101";
            this.lbl_Portfolio.MouseEnter += new System.EventHandler(this.lblMenu_MouseEnter);
            this.lbl_Portfolio.MouseLeave += new System.EventHandler(this.lblMenu_MouseLeave);
            this.lbl_Portfolio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenu_MouseDown);
            this.lbl_Portfolio.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_OrderList
            // 
            this.lbl_OrderList.Name = "lbl_OrderList";
            this.lbl_OrderList.Text = "Order List";
            this.lbl_OrderList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_OrderList.AutoSize = true;
            this.lbl_OrderList.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_OrderList.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_OrderList.Tag = "200";
            this.lbl_OrderList.MouseEnter += new System.EventHandler(this.lblMenu_MouseEnter);
            this.lbl_OrderList.MouseLeave += new System.EventHandler(this.lblMenu_MouseLeave);
            this.lbl_OrderList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenu_MouseDown);
            this.lbl_OrderList.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_OrderBook
            // 
            this.lbl_OrderBook.Name = "lbl_OrderBook";
            this.lbl_OrderBook.Text = "Order Book";
            this.lbl_OrderBook.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_OrderBook.AutoSize = true;
            this.lbl_OrderBook.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_OrderBook.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_OrderBook.Tag = "600";
            this.lbl_OrderBook.MouseEnter += new System.EventHandler(this.lblMenu_MouseEnter);
            this.lbl_OrderBook.MouseLeave += new System.EventHandler(this.lblMenu_MouseLeave);
            this.lbl_OrderBook.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenu_MouseDown);
            this.lbl_OrderBook.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_FavStock
            // 
            this.lbl_FavStock.Name = "lbl_FavStock";
            this.lbl_FavStock.Text = "Fav Stock";
            this.lbl_FavStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_FavStock.AutoSize = true;
            this.lbl_FavStock.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_FavStock.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_FavStock.Tag = "0";
            this.lbl_FavStock.MouseEnter += new System.EventHandler(this.lblMenu_MouseEnter);
            this.lbl_FavStock.MouseLeave += new System.EventHandler(this.lblMenu_MouseLeave);
            this.lbl_FavStock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenu_MouseDown);
            this.lbl_FavStock.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_Run
            // 
            this.lbl_Run.Name = "lbl_Run";
            this.lbl_Run.Text = "Running";
            this.lbl_Run.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Run.AutoSize = true;
            this.lbl_Run.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_Run.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Run.Tag = "704";
            this.lbl_Run.MouseEnter += new System.EventHandler(this.lblMenu_MouseEnter);
            this.lbl_Run.MouseLeave += new System.EventHandler(this.lblMenu_MouseLeave);
            this.lbl_Run.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenu_MouseDown);
            this.lbl_Run.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // lbl_Chart
            // 
            this.lbl_Chart.Name = "lbl_Chart";
            this.lbl_Chart.Text = "Chart";
            this.lbl_Chart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Chart.AutoSize = true;
            this.lbl_Chart.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_Chart.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Chart.Tag = "302";
            this.lbl_Chart.MouseEnter += new System.EventHandler(this.lblMenu_MouseEnter);
            this.lbl_Chart.MouseLeave += new System.EventHandler(this.lblMenu_MouseLeave);
            this.lbl_Chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenu_MouseDown);
            this.lbl_Chart.Click += new System.EventHandler(this.lblToolbar_Click);
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Text = "";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label13.AutoSize = true;
            this.label13.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.label13.Margin = new System.Windows.Forms.Padding(1);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Text = "Workspace";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.AutoSize = true;
            this.label2.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.label2.Margin = new System.Windows.Forms.Padding(1);
            // 
            // lbl_W1
            // 
            this.lbl_W1.Name = "lbl_W1";
            this.lbl_W1.Text = "W1";
            this.lbl_W1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_W1.AutoSize = true;
            this.lbl_W1.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_W1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_W1.Tag = "1";
            this.lbl_W1.BackColor = System.Drawing.Color.FromArgb(40, 47, 56);
            this.lbl_W1.MouseEnter += new System.EventHandler(this.lblMenuWP_MouseEnter);
            this.lbl_W1.MouseLeave += new System.EventHandler(this.lblMenuWP_MouseLeave);
            this.lbl_W1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuWP_MouseDown);
            this.lbl_W1.Click += new System.EventHandler(this.Load_Wp_Click);
            // 
            // lbl_W2
            // 
            this.lbl_W2.Name = "lbl_W2";
            this.lbl_W2.Text = "W2";
            this.lbl_W2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_W2.AutoSize = true;
            this.lbl_W2.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_W2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_W2.Tag = "2";
            this.lbl_W2.BackColor = System.Drawing.Color.FromArgb(40, 47, 56);
            this.lbl_W2.MouseEnter += new System.EventHandler(this.lblMenuWP_MouseEnter);
            this.lbl_W2.MouseLeave += new System.EventHandler(this.lblMenuWP_MouseLeave);
            this.lbl_W2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuWP_MouseDown);
            this.lbl_W2.Click += new System.EventHandler(this.Load_Wp_Click);
            // 
            // lbl_W3
            // 
            this.lbl_W3.Name = "lbl_W3";
            this.lbl_W3.Text = "W3";
            this.lbl_W3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_W3.AutoSize = true;
            this.lbl_W3.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_W3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_W3.Tag = "3";
            this.lbl_W3.BackColor = System.Drawing.Color.FromArgb(40, 47, 56);
            this.lbl_W3.MouseEnter += new System.EventHandler(this.lblMenuWP_MouseEnter);
            this.lbl_W3.MouseLeave += new System.EventHandler(this.lblMenuWP_MouseLeave);
            this.lbl_W3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuWP_MouseDown);
            this.lbl_W3.Click += new System.EventHandler(this.Load_Wp_Click);
            // 
            // lbl_W4
            // 
            this.lbl_W4.Name = "lbl_W4";
            this.lbl_W4.Text = "W4";
            this.lbl_W4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_W4.AutoSize = true;
            this.lbl_W4.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_W4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_W4.Tag = "4";
            this.lbl_W4.BackColor = System.Drawing.Color.FromArgb(40, 47, 56);
            this.lbl_W4.MouseEnter += new System.EventHandler(this.lblMenuWP_MouseEnter);
            this.lbl_W4.MouseLeave += new System.EventHandler(this.lblMenuWP_MouseLeave);
            this.lbl_W4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuWP_MouseDown);
            this.lbl_W4.Click += new System.EventHandler(this.Load_Wp_Click);
            // 
            // lbl_W5
            // 
            this.lbl_W5.Name = "lbl_W5";
            this.lbl_W5.Text = "W5";
            this.lbl_W5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_W5.AutoSize = true;
            this.lbl_W5.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_W5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_W5.Tag = "5";
            this.lbl_W5.BackColor = System.Drawing.Color.FromArgb(40, 47, 56);
            this.lbl_W5.MouseEnter += new System.EventHandler(this.lblMenuWP_MouseEnter);
            this.lbl_W5.MouseLeave += new System.EventHandler(this.lblMenuWP_MouseLeave);
            this.lbl_W5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuWP_MouseDown);
            this.lbl_W5.Click += new System.EventHandler(this.Load_Wp_Click);
            // 
            // lbl_W6
            // 
            this.lbl_W6.Name = "lbl_W6";
            this.lbl_W6.Text = "W6";
            this.lbl_W6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_W6.AutoSize = true;
            this.lbl_W6.Padding = new System.Windows.Forms.Padding(6, 6, 6, 5);
            this.lbl_W6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_W6.Tag = "6";
            this.lbl_W6.BackColor = System.Drawing.Color.FromArgb(40, 47, 56);
            this.lbl_W6.MouseEnter += new System.EventHandler(this.lblMenuWP_MouseEnter);
            this.lbl_W6.MouseLeave += new System.EventHandler(this.lblMenuWP_MouseLeave);
            this.lbl_W6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMenuWP_MouseDown);
            this.lbl_W6.Click += new System.EventHandler(this.Load_Wp_Click);

            this.tbl_Toolbox.Name = "tbl_Toolbox";
            this.tbl_Toolbox.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbl_Toolbox.Height = 28;
            this.tbl_Toolbox.RowCount = 1;
            this.tbl_Toolbox.ColumnCount = 19;
            this.tbl_Toolbox.BackColor = System.Drawing.Color.FromArgb(26, 29, 34);
            this.tbl_Toolbox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tbl_Toolbox.Controls.Add(this.lbl_Buy, 0, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_Sell, 1, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_Amend, 2, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_Withdraw, 3, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_Order, 4, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_Portfolio, 5, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_OrderList, 6, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_OrderBook, 7, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_FavStock, 8, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_Run, 9, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_Chart, 10, 0);
            this.tbl_Toolbox.Controls.Add(this.label13, 11, 0);
            this.tbl_Toolbox.Controls.Add(this.label2, 12, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_W1, 13, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_W2, 14, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_W3, 15, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_W4, 16, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_W5, 17, 0);
            this.tbl_Toolbox.Controls.Add(this.lbl_W6, 18, 0);

            // 
            // pnlTab (the tab strip of the child windows is added by InitializeTab)
            // 
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTab.Height = 24;
            // 
            // lblMessage (order message banner) and lblBlock (shown while a workspace loads)
            // 
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Visible = false;
            this.lblMessage.Click += new System.EventHandler(this.lblMessage_Click);
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.AutoSize = true;
            this.lblBlock.Location = new System.Drawing.Point(480, 360);
            this.lblBlock.Text = "Loading...";
            this.lblBlock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBlock.Visible = false;
            this.label3.Name = "label3";
            this.label3.Visible = false;
            // 
            // SS (status bar: server time, RT status, session, composite index, USD-IDR)
            // 
            this.tsStatusServerTime.Name = "tsStatusServerTime";
            this.tsStatusServerTime.Text = "Server : --:--:--";
            this.tsRTStatus.Name = "tsRTStatus";
            this.tsRTStatus.Text = "RT[X]";
            this.tsSession.Name = "tsSession";
            this.tsSession.Text = "";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "";
            this.lbl_IDX.Name = "lbl_IDX";
            this.lbl_IDX.Text = "IDX";
            this.lbl_Open.Name = "lbl_Open";
            this.lbl_Open.Text = "Open";
            this.lbl_Hi.Name = "lbl_Hi";
            this.lbl_Hi.Text = "Hi";
            this.lbl_Lo.Name = "lbl_Lo";
            this.lbl_Lo.Text = "Lo";
            this.lbl_Close.Name = "lbl_Close";
            this.lbl_Close.Text = "Close";
            this.lbl_TFreq.Name = "lbl_TFreq";
            this.lbl_TFreq.Text = "Freq";
            this.lbl_TVol.Name = "lbl_TVol";
            this.lbl_TVol.Text = "Vol";
            this.lbl_TVal.Name = "lbl_TVal";
            this.lbl_TVal.Text = "Val";
            this.lbl_USDIDR.Name = "lbl_USDIDR";
            this.lbl_USDIDR.Text = "USD-IDR";
            this.toolStripStatusLabel1.Spring = true;
            this.splitBtn.Name = "splitBtn";
            this.splitBtn.Visible = false;

            this.SS.Name = "SS";
            this.SS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsStatusServerTime,
                this.tsRTStatus,
                this.tsSession,
                this.toolStripStatusLabel1,
                this.lbl_IDX,
                this.lbl_Open,
                this.lbl_Hi,
                this.lbl_Lo,
                this.lbl_Close,
                this.lbl_TFreq,
                this.lbl_TVol,
                this.lbl_TVal,
                this.lbl_USDIDR,
                this.splitBtn});
            // 
            // resize borders
            // 
            this.panelBaseTop.Name = "panelBaseTop";
            this.panelBaseTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBaseTop.Height = 3;
            this.panelBaseTop.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panelBaseTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBaseTop_MouseDown);
            this.panelBaseButtom.Name = "panelBaseButtom";
            this.panelBaseButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBaseButtom.Height = 3;
            this.panelBaseButtom.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panelBaseButtom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBaseButtom_MouseDown);
            this.panelBaseLeftTop.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelBaseLeftTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBaseLeftTop_MouseDown);
            this.panelBaseLeft.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.panelBaseLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBaseLeft_MouseDown);
            this.panelBaseLeftButtom.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.panelBaseLeftButtom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBaseLeftButtom_MouseDown);
            this.panelBaseRightTop.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.panelBaseRightTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBaseRightTop_MouseDown);
            this.panelBaseRight.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.panelBaseRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBaseRight_MouseDown);
            this.panelBaseRightButtom.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelBaseRightButtom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBaseRightButtom_MouseDown);
            foreach (System.Windows.Forms.TableLayoutPanel side in new[] { this.tableLayoutLeft, this.tableLayoutRight })
            {
                side.Width = 3;
                side.RowCount = 3;
                side.ColumnCount = 1;
                side.Margin = new System.Windows.Forms.Padding(0);
                side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
                side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            }
            this.tableLayoutLeft.Name = "tableLayoutLeft";
            this.tableLayoutLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutLeft.Controls.Add(this.panelBaseLeftTop, 0, 0);
            this.tableLayoutLeft.Controls.Add(this.panelBaseLeft, 0, 1);
            this.tableLayoutLeft.Controls.Add(this.panelBaseLeftButtom, 0, 2);
            this.tableLayoutRight.Name = "tableLayoutRight";
            this.tableLayoutRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutRight.Controls.Add(this.panelBaseRightTop, 0, 0);
            this.tableLayoutRight.Controls.Add(this.panelBaseRight, 0, 1);
            this.tableLayoutRight.Controls.Add(this.panelBaseRightButtom, 0, 2);
            foreach (System.Windows.Forms.Panel p in new[] { this.panelBaseLeftTop, this.panelBaseLeft, this.panelBaseLeftButtom, this.panelBaseRightTop, this.panelBaseRight, this.panelBaseRightButtom })
            {
                p.Dock = System.Windows.Forms.DockStyle.Fill;
                p.Margin = new System.Windows.Forms.Padding(0);
            }
            // 
            // timers: tmrTick (status, heartbeat, reconnect, split orders), tmrIdle (PIN idle logout), tmrMsg (banner fade)
            // 
            this.tmrTick.Interval = 1000;
            this.tmrTick.Enabled = true;
            this.tmrTick.Tick += new System.EventHandler(this.tmrTick_Tick);
            this.tmrIdle.Interval = 60000;
            this.tmrIdle.Tick += new System.EventHandler(this.tmrIdle_Tick);
            this.tmrMsg.Interval = 20;
            this.tmrMsg.Tick += new System.EventHandler(this.tmrMsg_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "FormMain";
            this.Text = "S-Trade";
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblBlock);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlTab);
            this.Controls.Add(this.tbl_Toolbox);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.tbl_Menu);
            this.Controls.Add(this.SS);
            this.Controls.Add(this.tableLayoutLeft);
            this.Controls.Add(this.tableLayoutRight);
            this.Controls.Add(this.panelBaseTop);
            this.Controls.Add(this.panelBaseButtom);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The toolbar labels open their form through PubDisplayForm (Tag = form number), which
        /// asks for the PIN login for the order forms.
        /// </summary>
        private void lblToolbar_Click(object sender, System.EventArgs e)
        {
            PubDisplayForm(Program.GetTag(sender));
        }
    }
}

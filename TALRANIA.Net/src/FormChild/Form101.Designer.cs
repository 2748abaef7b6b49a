namespace TALRANIA.Net.FormChild
{
    partial class Form101
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.clientStockBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.s21DSet = new TALRANIA.Net.Data.S21DSet();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboClientID = new System.Windows.Forms.ComboBox();
            this.cboClientName = new System.Windows.Forms.ComboBox();
            this.dtpPortfolio = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblHP = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtHP = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.gbParameter = new System.Windows.Forms.GroupBox();
            this.txtMaxTradeLimit = new System.Windows.Forms.TextBox();
            this.txtCreditLimit = new System.Windows.Forms.TextBox();
            this.txtMinTradeLimit = new System.Windows.Forms.TextBox();
            this.txtMarginRatio = new System.Windows.Forms.TextBox();
            this.txtStockMargin = new System.Windows.Forms.TextBox();
            this.txtCashMargin = new System.Windows.Forms.TextBox();
            this.txtCurrentRatio = new System.Windows.Forms.TextBox();
            this.txtForceSellRatio = new System.Windows.Forms.TextBox();
            this.txtTopUpRatio = new System.Windows.Forms.TextBox();
            this.lblCurrentRatio = new System.Windows.Forms.Label();
            this.lblForceSellRatio = new System.Windows.Forms.Label();
            this.lblTopUpRatio = new System.Windows.Forms.Label();
            this.lblMinTradeLimit = new System.Windows.Forms.Label();
            this.lblMarginRatio = new System.Windows.Forms.Label();
            this.lblStockMargin = new System.Windows.Forms.Label();
            this.lblCashMargin = new System.Windows.Forms.Label();
            this.lblMaxTradeLimit = new System.Windows.Forms.Label();
            this.lblCreditLimit = new System.Windows.Forms.Label();
            this.txtShortLimit = new System.Windows.Forms.TextBox();
            this.txtCollateralLimit = new System.Windows.Forms.TextBox();
            this.gbPortfolio = new System.Windows.Forms.GroupBox();
            this.cboStockID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEquityVal = new System.Windows.Forms.TextBox();
            this.lblEquityVal = new System.Windows.Forms.Label();
            this.txtInterest = new System.Windows.Forms.TextBox();
            this.lblInterest = new System.Windows.Forms.Label();
            this.txtBuyRT = new System.Windows.Forms.TextBox();
            this.txtSellRT = new System.Windows.Forms.TextBox();
            this.lblSellRT = new System.Windows.Forms.Label();
            this.lblBuyRT = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUnrealizePercent = new System.Windows.Forms.TextBox();
            this.lblDeposit = new System.Windows.Forms.Label();
            this.lblHaircutVal = new System.Windows.Forms.Label();
            this.txtHairCutVal = new System.Windows.Forms.TextBox();
            this.txtBid = new System.Windows.Forms.TextBox();
            this.txtNetAC = new System.Windows.Forms.TextBox();
            this.txtSell = new System.Windows.Forms.TextBox();
            this.txtBuy = new System.Windows.Forms.TextBox();
            this.txtAC = new System.Windows.Forms.TextBox();
            this.txtDeposit = new System.Windows.Forms.TextBox();
            this.txtUnrealized = new System.Windows.Forms.TextBox();
            this.txtMarketVal = new System.Windows.Forms.TextBox();
            this.txtStockVal = new System.Windows.Forms.TextBox();
            this.txtProfit = new System.Windows.Forms.TextBox();
            this.txtOffer = new System.Windows.Forms.TextBox();
            this.txtTradeLimit = new System.Windows.Forms.TextBox();
            this.txtForceSell = new System.Windows.Forms.TextBox();
            this.txtTopUp = new System.Windows.Forms.TextBox();
            this.txtOverLimit = new System.Windows.Forms.TextBox();
            this.txtLqValue = new System.Windows.Forms.TextBox();
            this.lblTradeLimit = new System.Windows.Forms.Label();
            this.lblForceSell = new System.Windows.Forms.Label();
            this.lblUnrealized = new System.Windows.Forms.Label();
            this.lblBid = new System.Windows.Forms.Label();
            this.lblNetAC = new System.Windows.Forms.Label();
            this.lblTopUp = new System.Windows.Forms.Label();
            this.lblStockID = new System.Windows.Forms.Label();
            this.lblMarketVal = new System.Windows.Forms.Label();
            this.lblStockVal = new System.Windows.Forms.Label();
            this.lblOffer = new System.Windows.Forms.Label();
            this.lblSell = new System.Windows.Forms.Label();
            this.lblBuy = new System.Windows.Forms.Label();
            this.lblAC = new System.Windows.Forms.Label();
            this.clientCashBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblClientCategory = new System.Windows.Forms.Label();
            this.txtClientCategory = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdxClientStock = new TALRANIA.LayoutTools.GridEXAdv();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblLoginBlock = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.clientStockBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s21DSet)).BeginInit();
            this.gbParameter.SuspendLayout();
            this.gbPortfolio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientCashBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdxClientStock)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(739, 20);
            // 
            // clientStockBindingSource
            // 
            this.clientStockBindingSource.DataMember = "Client_Stock";
            this.clientStockBindingSource.DataSource = this.s21DSet;
            // 
            // s21DSet
            // 
            this.s21DSet.DataSetName = "S21DSet";
            this.s21DSet.OrderBookIdSynchronized = null;
            this.s21DSet.PreOpeningTime = null;
            this.s21DSet.ProgressSendStock = 490;
            this.s21DSet.QuoteIdSynchronized = null;
            this.s21DSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.s21DSet.Session = null;
            this.s21DSet.Session1Time = null;
            this.s21DSet.Session2Time = null;
            this.s21DSet.TotalSendStock = 490;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClient.Location = new System.Drawing.Point(2, 17);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(39, 13);
            this.lblClient.TabIndex = 0;
            this.lblClient.Text = "Client";
            this.lblClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboClientID
            // 
            this.cboClientID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboClientID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClientID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboClientID.FormattingEnabled = true;
            this.cboClientID.Location = new System.Drawing.Point(45, 15);
            this.cboClientID.Name = "cboClientID";
            this.cboClientID.Size = new System.Drawing.Size(116, 21);
            this.cboClientID.TabIndex = 1;
            this.cboClientID.SelectedIndexChanged += new System.EventHandler(this.cboClientID_SelectedIndexChanged);
            // 
            // cboClientName
            // 
            this.cboClientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboClientName.FormattingEnabled = true;
            this.cboClientName.Location = new System.Drawing.Point(170, 15);
            this.cboClientName.Name = "cboClientName";
            this.cboClientName.Size = new System.Drawing.Size(280, 21);
            this.cboClientName.TabIndex = 2;
            // 
            // dtpPortfolio
            // 
            this.dtpPortfolio.CustomFormat = "dd MMM yyyy";
            this.dtpPortfolio.Enabled = false;
            this.dtpPortfolio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPortfolio.Location = new System.Drawing.Point(494, 16);
            this.dtpPortfolio.Name = "dtpPortfolio";
            this.dtpPortfolio.Size = new System.Drawing.Size(123, 20);
            this.dtpPortfolio.TabIndex = 3;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(457, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 13);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Location = new System.Drawing.Point(629, 13);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 25);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.Location = new System.Drawing.Point(232, 45);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(43, 13);
            this.lblPhone.TabIndex = 6;
            this.lblPhone.Text = "Phone";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHP
            // 
            this.lblHP.AutoSize = true;
            this.lblHP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHP.Location = new System.Drawing.Point(398, 44);
            this.lblHP.Name = "lblHP";
            this.lblHP.Size = new System.Drawing.Size(24, 13);
            this.lblHP.TabIndex = 8;
            this.lblHP.Text = "HP";
            this.lblHP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(545, 44);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(41, 13);
            this.lblEmail.TabIndex = 9;
            this.lblEmail.Text = "E-mail";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPhone
            // 
            this.txtPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone.Location = new System.Drawing.Point(428, 41);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.ReadOnly = true;
            this.txtPhone.Size = new System.Drawing.Size(111, 20);
            this.txtPhone.TabIndex = 10;
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(584, 41);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(145, 20);
            this.txtEmail.TabIndex = 11;
            // 
            // txtHP
            // 
            this.txtHP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHP.Location = new System.Drawing.Point(281, 41);
            this.txtHP.Name = "txtHP";
            this.txtHP.ReadOnly = true;
            this.txtHP.Size = new System.Drawing.Size(111, 20);
            this.txtHP.TabIndex = 12;
            // 
            // txtFax
            // 
            this.txtFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFax.Location = new System.Drawing.Point(676, 100);
            this.txtFax.Name = "txtFax";
            this.txtFax.ReadOnly = true;
            this.txtFax.Size = new System.Drawing.Size(31, 20);
            this.txtFax.TabIndex = 13;
            this.txtFax.Visible = false;
            // 
            // gbParameter
            // 
            this.gbParameter.Controls.Add(this.txtMaxTradeLimit);
            this.gbParameter.Controls.Add(this.txtCreditLimit);
            this.gbParameter.Controls.Add(this.txtMinTradeLimit);
            this.gbParameter.Controls.Add(this.txtMarginRatio);
            this.gbParameter.Controls.Add(this.txtStockMargin);
            this.gbParameter.Controls.Add(this.txtCashMargin);
            this.gbParameter.Controls.Add(this.txtCurrentRatio);
            this.gbParameter.Controls.Add(this.txtForceSellRatio);
            this.gbParameter.Controls.Add(this.txtTopUpRatio);
            this.gbParameter.Controls.Add(this.lblCurrentRatio);
            this.gbParameter.Controls.Add(this.lblForceSellRatio);
            this.gbParameter.Controls.Add(this.lblTopUpRatio);
            this.gbParameter.Controls.Add(this.lblMinTradeLimit);
            this.gbParameter.Controls.Add(this.lblMarginRatio);
            this.gbParameter.Controls.Add(this.lblStockMargin);
            this.gbParameter.Controls.Add(this.lblCashMargin);
            this.gbParameter.Controls.Add(this.lblMaxTradeLimit);
            this.gbParameter.Controls.Add(this.lblCreditLimit);
            this.gbParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbParameter.Location = new System.Drawing.Point(3, 73);
            this.gbParameter.Name = "gbParameter";
            this.gbParameter.Size = new System.Drawing.Size(733, 83);
            this.gbParameter.TabIndex = 14;
            this.gbParameter.TabStop = false;
            // 
            // txtMaxTradeLimit
            // 
            this.txtMaxTradeLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxTradeLimit.Location = new System.Drawing.Point(98, 35);
            this.txtMaxTradeLimit.Name = "txtMaxTradeLimit";
            this.txtMaxTradeLimit.ReadOnly = true;
            this.txtMaxTradeLimit.Size = new System.Drawing.Size(117, 20);
            this.txtMaxTradeLimit.TabIndex = 35;
            this.txtMaxTradeLimit.Text = "0";
            this.txtMaxTradeLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCreditLimit.Location = new System.Drawing.Point(98, 13);
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.ReadOnly = true;
            this.txtCreditLimit.Size = new System.Drawing.Size(117, 20);
            this.txtCreditLimit.TabIndex = 32;
            this.txtCreditLimit.Text = "0";
            this.txtCreditLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMinTradeLimit
            // 
            this.txtMinTradeLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinTradeLimit.Location = new System.Drawing.Point(98, 58);
            this.txtMinTradeLimit.Name = "txtMinTradeLimit";
            this.txtMinTradeLimit.ReadOnly = true;
            this.txtMinTradeLimit.Size = new System.Drawing.Size(117, 20);
            this.txtMinTradeLimit.TabIndex = 31;
            this.txtMinTradeLimit.Text = "0";
            this.txtMinTradeLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMarginRatio
            // 
            this.txtMarginRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMarginRatio.Location = new System.Drawing.Point(311, 58);
            this.txtMarginRatio.Name = "txtMarginRatio";
            this.txtMarginRatio.ReadOnly = true;
            this.txtMarginRatio.Size = new System.Drawing.Size(117, 20);
            this.txtMarginRatio.TabIndex = 30;
            this.txtMarginRatio.Text = "0";
            this.txtMarginRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStockMargin
            // 
            this.txtStockMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockMargin.Location = new System.Drawing.Point(311, 35);
            this.txtStockMargin.Name = "txtStockMargin";
            this.txtStockMargin.ReadOnly = true;
            this.txtStockMargin.Size = new System.Drawing.Size(117, 20);
            this.txtStockMargin.TabIndex = 29;
            this.txtStockMargin.Text = "0";
            this.txtStockMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCashMargin
            // 
            this.txtCashMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCashMargin.Location = new System.Drawing.Point(311, 13);
            this.txtCashMargin.Name = "txtCashMargin";
            this.txtCashMargin.ReadOnly = true;
            this.txtCashMargin.Size = new System.Drawing.Size(117, 20);
            this.txtCashMargin.TabIndex = 28;
            this.txtCashMargin.Text = "0";
            this.txtCashMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCurrentRatio
            // 
            this.txtCurrentRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentRatio.Location = new System.Drawing.Point(530, 58);
            this.txtCurrentRatio.Name = "txtCurrentRatio";
            this.txtCurrentRatio.ReadOnly = true;
            this.txtCurrentRatio.Size = new System.Drawing.Size(117, 20);
            this.txtCurrentRatio.TabIndex = 27;
            this.txtCurrentRatio.Text = "0";
            this.txtCurrentRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtForceSellRatio
            // 
            this.txtForceSellRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtForceSellRatio.Location = new System.Drawing.Point(530, 35);
            this.txtForceSellRatio.Name = "txtForceSellRatio";
            this.txtForceSellRatio.ReadOnly = true;
            this.txtForceSellRatio.Size = new System.Drawing.Size(117, 20);
            this.txtForceSellRatio.TabIndex = 26;
            this.txtForceSellRatio.Text = "0";
            this.txtForceSellRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTopUpRatio
            // 
            this.txtTopUpRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTopUpRatio.Location = new System.Drawing.Point(530, 13);
            this.txtTopUpRatio.Name = "txtTopUpRatio";
            this.txtTopUpRatio.ReadOnly = true;
            this.txtTopUpRatio.Size = new System.Drawing.Size(117, 20);
            this.txtTopUpRatio.TabIndex = 25;
            this.txtTopUpRatio.Text = "0";
            this.txtTopUpRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCurrentRatio
            // 
            this.lblCurrentRatio.AutoSize = true;
            this.lblCurrentRatio.Location = new System.Drawing.Point(458, 61);
            this.lblCurrentRatio.Margin = new System.Windows.Forms.Padding(3);
            this.lblCurrentRatio.Name = "lblCurrentRatio";
            this.lblCurrentRatio.Size = new System.Drawing.Size(69, 13);
            this.lblCurrentRatio.TabIndex = 24;
            this.lblCurrentRatio.Text = "Current Ratio";
            this.lblCurrentRatio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblForceSellRatio
            // 
            this.lblForceSellRatio.AutoSize = true;
            this.lblForceSellRatio.Location = new System.Drawing.Point(445, 38);
            this.lblForceSellRatio.Margin = new System.Windows.Forms.Padding(3);
            this.lblForceSellRatio.Name = "lblForceSellRatio";
            this.lblForceSellRatio.Size = new System.Drawing.Size(82, 13);
            this.lblForceSellRatio.TabIndex = 23;
            this.lblForceSellRatio.Text = "Force Sell Ratio";
            this.lblForceSellRatio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTopUpRatio
            // 
            this.lblTopUpRatio.AutoSize = true;
            this.lblTopUpRatio.Location = new System.Drawing.Point(456, 16);
            this.lblTopUpRatio.Margin = new System.Windows.Forms.Padding(3);
            this.lblTopUpRatio.Name = "lblTopUpRatio";
            this.lblTopUpRatio.Size = new System.Drawing.Size(71, 13);
            this.lblTopUpRatio.TabIndex = 22;
            this.lblTopUpRatio.Text = "Top Up Ratio";
            this.lblTopUpRatio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinTradeLimit
            // 
            this.lblMinTradeLimit.AutoSize = true;
            this.lblMinTradeLimit.Location = new System.Drawing.Point(8, 61);
            this.lblMinTradeLimit.Margin = new System.Windows.Forms.Padding(3);
            this.lblMinTradeLimit.Name = "lblMinTradeLimit";
            this.lblMinTradeLimit.Size = new System.Drawing.Size(79, 13);
            this.lblMinTradeLimit.TabIndex = 11;
            this.lblMinTradeLimit.Text = "Min Trade Limit";
            this.lblMinTradeLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMarginRatio
            // 
            this.lblMarginRatio.AutoSize = true;
            this.lblMarginRatio.Location = new System.Drawing.Point(234, 61);
            this.lblMarginRatio.Margin = new System.Windows.Forms.Padding(3);
            this.lblMarginRatio.Name = "lblMarginRatio";
            this.lblMarginRatio.Size = new System.Drawing.Size(67, 13);
            this.lblMarginRatio.TabIndex = 10;
            this.lblMarginRatio.Text = "Margin Ratio";
            this.lblMarginRatio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStockMargin
            // 
            this.lblStockMargin.AutoSize = true;
            this.lblStockMargin.Location = new System.Drawing.Point(231, 39);
            this.lblStockMargin.Margin = new System.Windows.Forms.Padding(3);
            this.lblStockMargin.Name = "lblStockMargin";
            this.lblStockMargin.Size = new System.Drawing.Size(70, 13);
            this.lblStockMargin.TabIndex = 9;
            this.lblStockMargin.Text = "Stock Margin";
            this.lblStockMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCashMargin
            // 
            this.lblCashMargin.AutoSize = true;
            this.lblCashMargin.Location = new System.Drawing.Point(235, 16);
            this.lblCashMargin.Margin = new System.Windows.Forms.Padding(3);
            this.lblCashMargin.Name = "lblCashMargin";
            this.lblCashMargin.Size = new System.Drawing.Size(66, 13);
            this.lblCashMargin.TabIndex = 4;
            this.lblCashMargin.Text = "Cash Margin";
            this.lblCashMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxTradeLimit
            // 
            this.lblMaxTradeLimit.AutoSize = true;
            this.lblMaxTradeLimit.Location = new System.Drawing.Point(6, 38);
            this.lblMaxTradeLimit.Margin = new System.Windows.Forms.Padding(3);
            this.lblMaxTradeLimit.Name = "lblMaxTradeLimit";
            this.lblMaxTradeLimit.Size = new System.Drawing.Size(82, 13);
            this.lblMaxTradeLimit.TabIndex = 3;
            this.lblMaxTradeLimit.Text = "Max Trade Limit";
            this.lblMaxTradeLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCreditLimit
            // 
            this.lblCreditLimit.AutoSize = true;
            this.lblCreditLimit.Location = new System.Drawing.Point(30, 16);
            this.lblCreditLimit.Margin = new System.Windows.Forms.Padding(3);
            this.lblCreditLimit.Name = "lblCreditLimit";
            this.lblCreditLimit.Size = new System.Drawing.Size(58, 13);
            this.lblCreditLimit.TabIndex = 0;
            this.lblCreditLimit.Text = "Credit Limit";
            this.lblCreditLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtShortLimit
            // 
            this.txtShortLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShortLimit.Location = new System.Drawing.Point(682, 78);
            this.txtShortLimit.Name = "txtShortLimit";
            this.txtShortLimit.ReadOnly = true;
            this.txtShortLimit.Size = new System.Drawing.Size(31, 20);
            this.txtShortLimit.TabIndex = 34;
            this.txtShortLimit.Text = "0";
            this.txtShortLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShortLimit.Visible = false;
            // 
            // txtCollateralLimit
            // 
            this.txtCollateralLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCollateralLimit.Location = new System.Drawing.Point(676, 19);
            this.txtCollateralLimit.Name = "txtCollateralLimit";
            this.txtCollateralLimit.ReadOnly = true;
            this.txtCollateralLimit.Size = new System.Drawing.Size(31, 20);
            this.txtCollateralLimit.TabIndex = 33;
            this.txtCollateralLimit.Text = "0";
            this.txtCollateralLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCollateralLimit.Visible = false;
            // 
            // gbPortfolio
            // 
            this.gbPortfolio.Controls.Add(this.cboStockID);
            this.gbPortfolio.Controls.Add(this.label2);
            this.gbPortfolio.Controls.Add(this.txtEquityVal);
            this.gbPortfolio.Controls.Add(this.lblEquityVal);
            this.gbPortfolio.Controls.Add(this.txtInterest);
            this.gbPortfolio.Controls.Add(this.lblInterest);
            this.gbPortfolio.Controls.Add(this.txtBuyRT);
            this.gbPortfolio.Controls.Add(this.txtSellRT);
            this.gbPortfolio.Controls.Add(this.lblSellRT);
            this.gbPortfolio.Controls.Add(this.lblBuyRT);
            this.gbPortfolio.Controls.Add(this.label1);
            this.gbPortfolio.Controls.Add(this.txtUnrealizePercent);
            this.gbPortfolio.Controls.Add(this.lblDeposit);
            this.gbPortfolio.Controls.Add(this.lblHaircutVal);
            this.gbPortfolio.Controls.Add(this.txtHairCutVal);
            this.gbPortfolio.Controls.Add(this.txtBid);
            this.gbPortfolio.Controls.Add(this.txtFax);
            this.gbPortfolio.Controls.Add(this.txtCollateralLimit);
            this.gbPortfolio.Controls.Add(this.txtShortLimit);
            this.gbPortfolio.Controls.Add(this.txtNetAC);
            this.gbPortfolio.Controls.Add(this.txtSell);
            this.gbPortfolio.Controls.Add(this.txtBuy);
            this.gbPortfolio.Controls.Add(this.txtAC);
            this.gbPortfolio.Controls.Add(this.txtDeposit);
            this.gbPortfolio.Controls.Add(this.txtUnrealized);
            this.gbPortfolio.Controls.Add(this.txtMarketVal);
            this.gbPortfolio.Controls.Add(this.txtStockVal);
            this.gbPortfolio.Controls.Add(this.txtProfit);
            this.gbPortfolio.Controls.Add(this.txtOffer);
            this.gbPortfolio.Controls.Add(this.txtTradeLimit);
            this.gbPortfolio.Controls.Add(this.txtForceSell);
            this.gbPortfolio.Controls.Add(this.txtTopUp);
            this.gbPortfolio.Controls.Add(this.txtOverLimit);
            this.gbPortfolio.Controls.Add(this.txtLqValue);
            this.gbPortfolio.Controls.Add(this.lblTradeLimit);
            this.gbPortfolio.Controls.Add(this.lblForceSell);
            this.gbPortfolio.Controls.Add(this.lblUnrealized);
            this.gbPortfolio.Controls.Add(this.lblBid);
            this.gbPortfolio.Controls.Add(this.lblNetAC);
            this.gbPortfolio.Controls.Add(this.lblTopUp);
            this.gbPortfolio.Controls.Add(this.lblStockID);
            this.gbPortfolio.Controls.Add(this.lblMarketVal);
            this.gbPortfolio.Controls.Add(this.lblStockVal);
            this.gbPortfolio.Controls.Add(this.lblOffer);
            this.gbPortfolio.Controls.Add(this.lblSell);
            this.gbPortfolio.Controls.Add(this.lblBuy);
            this.gbPortfolio.Controls.Add(this.lblAC);
            this.gbPortfolio.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPortfolio.Location = new System.Drawing.Point(3, 156);
            this.gbPortfolio.Name = "gbPortfolio";
            this.gbPortfolio.Size = new System.Drawing.Size(733, 176);
            this.gbPortfolio.TabIndex = 15;
            this.gbPortfolio.TabStop = false;
            // 
            // cboStockID
            // 
            this.cboStockID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboStockID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new System.Drawing.Point(530, 127);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new System.Drawing.Size(116, 21);
            this.cboStockID.TabIndex = 21;
            this.cboStockID.SelectedIndexChanged += new System.EventHandler(this.cboStockID_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(264, 130);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 132;
            this.label2.Text = "Lq Val";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEquityVal
            // 
            this.txtEquityVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEquityVal.Location = new System.Drawing.Point(98, 104);
            this.txtEquityVal.Name = "txtEquityVal";
            this.txtEquityVal.ReadOnly = true;
            this.txtEquityVal.Size = new System.Drawing.Size(117, 20);
            this.txtEquityVal.TabIndex = 131;
            this.txtEquityVal.Text = "0";
            this.txtEquityVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEquityVal
            // 
            this.lblEquityVal.AutoSize = true;
            this.lblEquityVal.Location = new System.Drawing.Point(42, 107);
            this.lblEquityVal.Margin = new System.Windows.Forms.Padding(3);
            this.lblEquityVal.Name = "lblEquityVal";
            this.lblEquityVal.Size = new System.Drawing.Size(43, 13);
            this.lblEquityVal.TabIndex = 130;
            this.lblEquityVal.Text = "T.Asset";
            this.lblEquityVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtInterest
            // 
            this.txtInterest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInterest.Location = new System.Drawing.Point(530, 58);
            this.txtInterest.Name = "txtInterest";
            this.txtInterest.ReadOnly = true;
            this.txtInterest.Size = new System.Drawing.Size(117, 20);
            this.txtInterest.TabIndex = 129;
            this.txtInterest.Text = "0";
            this.txtInterest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInterest
            // 
            this.lblInterest.AutoSize = true;
            this.lblInterest.Location = new System.Drawing.Point(478, 61);
            this.lblInterest.Margin = new System.Windows.Forms.Padding(3);
            this.lblInterest.Name = "lblInterest";
            this.lblInterest.Size = new System.Drawing.Size(42, 13);
            this.lblInterest.TabIndex = 128;
            this.lblInterest.Text = "Interest";
            this.lblInterest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBuyRT
            // 
            this.txtBuyRT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBuyRT.Location = new System.Drawing.Point(311, 35);
            this.txtBuyRT.Name = "txtBuyRT";
            this.txtBuyRT.ReadOnly = true;
            this.txtBuyRT.Size = new System.Drawing.Size(117, 20);
            this.txtBuyRT.TabIndex = 127;
            this.txtBuyRT.Text = "0";
            this.txtBuyRT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSellRT
            // 
            this.txtSellRT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSellRT.Location = new System.Drawing.Point(530, 35);
            this.txtSellRT.Name = "txtSellRT";
            this.txtSellRT.ReadOnly = true;
            this.txtSellRT.Size = new System.Drawing.Size(117, 20);
            this.txtSellRT.TabIndex = 126;
            this.txtSellRT.Text = "0";
            this.txtSellRT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSellRT
            // 
            this.lblSellRT.AutoSize = true;
            this.lblSellRT.Location = new System.Drawing.Point(478, 39);
            this.lblSellRT.Margin = new System.Windows.Forms.Padding(3);
            this.lblSellRT.Name = "lblSellRT";
            this.lblSellRT.Size = new System.Drawing.Size(42, 13);
            this.lblSellRT.TabIndex = 125;
            this.lblSellRT.Text = "Sell RT";
            this.lblSellRT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBuyRT
            // 
            this.lblBuyRT.AutoSize = true;
            this.lblBuyRT.Location = new System.Drawing.Point(258, 38);
            this.lblBuyRT.Margin = new System.Windows.Forms.Padding(3);
            this.lblBuyRT.Name = "lblBuyRT";
            this.lblBuyRT.Size = new System.Drawing.Size(43, 13);
            this.lblBuyRT.TabIndex = 124;
            this.lblBuyRT.Text = "Buy RT";
            this.lblBuyRT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 123;
            this.label1.Text = "Unrealize %";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtUnrealizePercent
            // 
            this.txtUnrealizePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnrealizePercent.Location = new System.Drawing.Point(98, 127);
            this.txtUnrealizePercent.Name = "txtUnrealizePercent";
            this.txtUnrealizePercent.ReadOnly = true;
            this.txtUnrealizePercent.Size = new System.Drawing.Size(117, 20);
            this.txtUnrealizePercent.TabIndex = 122;
            this.txtUnrealizePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDeposit
            // 
            this.lblDeposit.AutoSize = true;
            this.lblDeposit.Location = new System.Drawing.Point(55, 15);
            this.lblDeposit.Margin = new System.Windows.Forms.Padding(3);
            this.lblDeposit.Name = "lblDeposit";
            this.lblDeposit.Size = new System.Drawing.Size(31, 13);
            this.lblDeposit.TabIndex = 121;
            this.lblDeposit.Text = "Cash";
            this.lblDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHaircutVal
            // 
            this.lblHaircutVal.AutoSize = true;
            this.lblHaircutVal.Location = new System.Drawing.Point(243, 109);
            this.lblHaircutVal.Margin = new System.Windows.Forms.Padding(3);
            this.lblHaircutVal.Name = "lblHaircutVal";
            this.lblHaircutVal.Size = new System.Drawing.Size(59, 13);
            this.lblHaircutVal.TabIndex = 120;
            this.lblHaircutVal.Text = "Haircut Val";
            this.lblHaircutVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHairCutVal
            // 
            this.txtHairCutVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHairCutVal.Location = new System.Drawing.Point(311, 104);
            this.txtHairCutVal.Name = "txtHairCutVal";
            this.txtHairCutVal.ReadOnly = true;
            this.txtHairCutVal.Size = new System.Drawing.Size(117, 20);
            this.txtHairCutVal.TabIndex = 119;
            this.txtHairCutVal.Text = "0";
            this.txtHairCutVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBid
            // 
            this.txtBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBid.Location = new System.Drawing.Point(98, 58);
            this.txtBid.Name = "txtBid";
            this.txtBid.ReadOnly = true;
            this.txtBid.Size = new System.Drawing.Size(117, 20);
            this.txtBid.TabIndex = 118;
            this.txtBid.Text = "0";
            this.txtBid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNetAC
            // 
            this.txtNetAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAC.Location = new System.Drawing.Point(98, 81);
            this.txtNetAC.Name = "txtNetAC";
            this.txtNetAC.ReadOnly = true;
            this.txtNetAC.Size = new System.Drawing.Size(117, 20);
            this.txtNetAC.TabIndex = 117;
            this.txtNetAC.Text = "0";
            this.txtNetAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSell
            // 
            this.txtSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSell.Location = new System.Drawing.Point(98, 35);
            this.txtSell.Name = "txtSell";
            this.txtSell.ReadOnly = true;
            this.txtSell.Size = new System.Drawing.Size(117, 20);
            this.txtSell.TabIndex = 116;
            this.txtSell.Text = "0";
            this.txtSell.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBuy
            // 
            this.txtBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBuy.Location = new System.Drawing.Point(530, 13);
            this.txtBuy.Name = "txtBuy";
            this.txtBuy.ReadOnly = true;
            this.txtBuy.Size = new System.Drawing.Size(117, 20);
            this.txtBuy.TabIndex = 115;
            this.txtBuy.Text = "0";
            this.txtBuy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAC
            // 
            this.txtAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAC.Location = new System.Drawing.Point(311, 12);
            this.txtAC.Name = "txtAC";
            this.txtAC.ReadOnly = true;
            this.txtAC.Size = new System.Drawing.Size(117, 20);
            this.txtAC.TabIndex = 114;
            this.txtAC.Text = "0";
            this.txtAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDeposit
            // 
            this.txtDeposit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeposit.Location = new System.Drawing.Point(98, 13);
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.ReadOnly = true;
            this.txtDeposit.Size = new System.Drawing.Size(117, 20);
            this.txtDeposit.TabIndex = 113;
            this.txtDeposit.Text = "0";
            this.txtDeposit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUnrealized
            // 
            this.txtUnrealized.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnrealized.Location = new System.Drawing.Point(530, 104);
            this.txtUnrealized.Name = "txtUnrealized";
            this.txtUnrealized.ReadOnly = true;
            this.txtUnrealized.Size = new System.Drawing.Size(117, 20);
            this.txtUnrealized.TabIndex = 112;
            this.txtUnrealized.Text = "0";
            this.txtUnrealized.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMarketVal
            // 
            this.txtMarketVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMarketVal.Location = new System.Drawing.Point(530, 81);
            this.txtMarketVal.Name = "txtMarketVal";
            this.txtMarketVal.ReadOnly = true;
            this.txtMarketVal.Size = new System.Drawing.Size(117, 20);
            this.txtMarketVal.TabIndex = 111;
            this.txtMarketVal.Text = "0";
            this.txtMarketVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStockVal
            // 
            this.txtStockVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockVal.Location = new System.Drawing.Point(311, 81);
            this.txtStockVal.Name = "txtStockVal";
            this.txtStockVal.ReadOnly = true;
            this.txtStockVal.Size = new System.Drawing.Size(117, 20);
            this.txtStockVal.TabIndex = 110;
            this.txtStockVal.Text = "0";
            this.txtStockVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtProfit
            // 
            this.txtProfit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProfit.Location = new System.Drawing.Point(682, 36);
            this.txtProfit.Name = "txtProfit";
            this.txtProfit.ReadOnly = true;
            this.txtProfit.Size = new System.Drawing.Size(31, 20);
            this.txtProfit.TabIndex = 109;
            this.txtProfit.Text = "0";
            this.txtProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProfit.Visible = false;
            // 
            // txtOffer
            // 
            this.txtOffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOffer.Location = new System.Drawing.Point(311, 58);
            this.txtOffer.Name = "txtOffer";
            this.txtOffer.ReadOnly = true;
            this.txtOffer.Size = new System.Drawing.Size(117, 20);
            this.txtOffer.TabIndex = 108;
            this.txtOffer.Text = "0";
            this.txtOffer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTradeLimit
            // 
            this.txtTradeLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTradeLimit.Location = new System.Drawing.Point(530, 150);
            this.txtTradeLimit.Name = "txtTradeLimit";
            this.txtTradeLimit.ReadOnly = true;
            this.txtTradeLimit.Size = new System.Drawing.Size(117, 20);
            this.txtTradeLimit.TabIndex = 107;
            this.txtTradeLimit.Text = "0";
            this.txtTradeLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtForceSell
            // 
            this.txtForceSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtForceSell.Location = new System.Drawing.Point(311, 150);
            this.txtForceSell.Name = "txtForceSell";
            this.txtForceSell.ReadOnly = true;
            this.txtForceSell.Size = new System.Drawing.Size(117, 20);
            this.txtForceSell.TabIndex = 106;
            this.txtForceSell.Text = "0";
            this.txtForceSell.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTopUp
            // 
            this.txtTopUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTopUp.Location = new System.Drawing.Point(98, 150);
            this.txtTopUp.Name = "txtTopUp";
            this.txtTopUp.ReadOnly = true;
            this.txtTopUp.Size = new System.Drawing.Size(117, 20);
            this.txtTopUp.TabIndex = 105;
            this.txtTopUp.Text = "0";
            this.txtTopUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOverLimit
            // 
            this.txtOverLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOverLimit.Location = new System.Drawing.Point(683, 127);
            this.txtOverLimit.Name = "txtOverLimit";
            this.txtOverLimit.ReadOnly = true;
            this.txtOverLimit.Size = new System.Drawing.Size(41, 20);
            this.txtOverLimit.TabIndex = 104;
            this.txtOverLimit.Text = "0";
            this.txtOverLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOverLimit.Visible = false;
            // 
            // txtLqValue
            // 
            this.txtLqValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLqValue.Location = new System.Drawing.Point(311, 127);
            this.txtLqValue.Name = "txtLqValue";
            this.txtLqValue.ReadOnly = true;
            this.txtLqValue.Size = new System.Drawing.Size(117, 20);
            this.txtLqValue.TabIndex = 103;
            this.txtLqValue.Text = "0";
            this.txtLqValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTradeLimit
            // 
            this.lblTradeLimit.AutoSize = true;
            this.lblTradeLimit.Location = new System.Drawing.Point(461, 153);
            this.lblTradeLimit.Margin = new System.Windows.Forms.Padding(3);
            this.lblTradeLimit.Name = "lblTradeLimit";
            this.lblTradeLimit.Size = new System.Drawing.Size(59, 13);
            this.lblTradeLimit.TabIndex = 55;
            this.lblTradeLimit.Text = "Trade Limit";
            this.lblTradeLimit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblForceSell
            // 
            this.lblForceSell.AutoSize = true;
            this.lblForceSell.Location = new System.Drawing.Point(247, 153);
            this.lblForceSell.Margin = new System.Windows.Forms.Padding(3);
            this.lblForceSell.Name = "lblForceSell";
            this.lblForceSell.Size = new System.Drawing.Size(54, 13);
            this.lblForceSell.TabIndex = 53;
            this.lblForceSell.Text = "Force Sell";
            this.lblForceSell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnrealized
            // 
            this.lblUnrealized.AutoSize = true;
            this.lblUnrealized.Location = new System.Drawing.Point(463, 107);
            this.lblUnrealized.Margin = new System.Windows.Forms.Padding(3);
            this.lblUnrealized.Name = "lblUnrealized";
            this.lblUnrealized.Size = new System.Drawing.Size(57, 13);
            this.lblUnrealized.TabIndex = 51;
            this.lblUnrealized.Text = "Unrealized";
            this.lblUnrealized.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBid
            // 
            this.lblBid.AutoSize = true;
            this.lblBid.Location = new System.Drawing.Point(62, 61);
            this.lblBid.Margin = new System.Windows.Forms.Padding(3);
            this.lblBid.Name = "lblBid";
            this.lblBid.Size = new System.Drawing.Size(22, 13);
            this.lblBid.TabIndex = 48;
            this.lblBid.Text = "Bid";
            this.lblBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNetAC
            // 
            this.lblNetAC.AutoSize = true;
            this.lblNetAC.Location = new System.Drawing.Point(41, 82);
            this.lblNetAC.Margin = new System.Windows.Forms.Padding(3);
            this.lblNetAC.Name = "lblNetAC";
            this.lblNetAC.Size = new System.Drawing.Size(51, 13);
            this.lblNetAC.TabIndex = 47;
            this.lblNetAC.Text = "Net Cash";
            this.lblNetAC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTopUp
            // 
            this.lblTopUp.AutoSize = true;
            this.lblTopUp.Location = new System.Drawing.Point(44, 153);
            this.lblTopUp.Margin = new System.Windows.Forms.Padding(3);
            this.lblTopUp.Name = "lblTopUp";
            this.lblTopUp.Size = new System.Drawing.Size(43, 13);
            this.lblTopUp.TabIndex = 46;
            this.lblTopUp.Text = "Top Up";
            this.lblTopUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStockID
            // 
            this.lblStockID.AutoSize = true;
            this.lblStockID.Location = new System.Drawing.Point(485, 130);
            this.lblStockID.Margin = new System.Windows.Forms.Padding(3);
            this.lblStockID.Name = "lblStockID";
            this.lblStockID.Size = new System.Drawing.Size(35, 13);
            this.lblStockID.TabIndex = 45;
            this.lblStockID.Text = "Stock";
            this.lblStockID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMarketVal
            // 
            this.lblMarketVal.AutoSize = true;
            this.lblMarketVal.Location = new System.Drawing.Point(462, 85);
            this.lblMarketVal.Margin = new System.Windows.Forms.Padding(3);
            this.lblMarketVal.Name = "lblMarketVal";
            this.lblMarketVal.Size = new System.Drawing.Size(58, 13);
            this.lblMarketVal.TabIndex = 36;
            this.lblMarketVal.Text = "Market Val";
            this.lblMarketVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStockVal
            // 
            this.lblStockVal.AutoSize = true;
            this.lblStockVal.Location = new System.Drawing.Point(250, 86);
            this.lblStockVal.Margin = new System.Windows.Forms.Padding(3);
            this.lblStockVal.Name = "lblStockVal";
            this.lblStockVal.Size = new System.Drawing.Size(53, 13);
            this.lblStockVal.TabIndex = 35;
            this.lblStockVal.Text = "Stock Val";
            this.lblStockVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOffer
            // 
            this.lblOffer.AutoSize = true;
            this.lblOffer.Location = new System.Drawing.Point(272, 61);
            this.lblOffer.Margin = new System.Windows.Forms.Padding(3);
            this.lblOffer.Name = "lblOffer";
            this.lblOffer.Size = new System.Drawing.Size(30, 13);
            this.lblOffer.TabIndex = 29;
            this.lblOffer.Text = "Offer";
            this.lblOffer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSell
            // 
            this.lblSell.AutoSize = true;
            this.lblSell.Location = new System.Drawing.Point(60, 38);
            this.lblSell.Margin = new System.Windows.Forms.Padding(3);
            this.lblSell.Name = "lblSell";
            this.lblSell.Size = new System.Drawing.Size(24, 13);
            this.lblSell.TabIndex = 28;
            this.lblSell.Text = "Sell";
            this.lblSell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBuy
            // 
            this.lblBuy.AutoSize = true;
            this.lblBuy.Location = new System.Drawing.Point(495, 16);
            this.lblBuy.Margin = new System.Windows.Forms.Padding(3);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Size = new System.Drawing.Size(25, 13);
            this.lblBuy.TabIndex = 27;
            this.lblBuy.Text = "Buy";
            this.lblBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAC
            // 
            this.lblAC.AutoSize = true;
            this.lblAC.Location = new System.Drawing.Point(280, 16);
            this.lblAC.Margin = new System.Windows.Forms.Padding(3);
            this.lblAC.Name = "lblAC";
            this.lblAC.Size = new System.Drawing.Size(21, 13);
            this.lblAC.TabIndex = 26;
            this.lblAC.Text = "AC";
            this.lblAC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // clientCashBindingSource
            // 
            this.clientCashBindingSource.DataMember = "Client_Cash";
            this.clientCashBindingSource.DataSource = this.s21DSet;
            // 
            // lblClientCategory
            // 
            this.lblClientCategory.AutoSize = true;
            this.lblClientCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientCategory.Location = new System.Drawing.Point(2, 45);
            this.lblClientCategory.Name = "lblClientCategory";
            this.lblClientCategory.Size = new System.Drawing.Size(93, 13);
            this.lblClientCategory.TabIndex = 7;
            this.lblClientCategory.Text = "Client Category";
            this.lblClientCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtClientCategory
            // 
            this.txtClientCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientCategory.Location = new System.Drawing.Point(104, 41);
            this.txtClientCategory.Name = "txtClientCategory";
            this.txtClientCategory.ReadOnly = true;
            this.txtClientCategory.Size = new System.Drawing.Size(111, 20);
            this.txtClientCategory.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(24)))), ((int)(((byte)(29)))));
            this.panel1.Controls.Add(this.grdxClientStock);
            this.panel1.Controls.Add(this.gbPortfolio);
            this.panel1.Controls.Add(this.gbParameter);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.ForeColor = System.Drawing.SystemColors.Window;
            this.panel1.Location = new System.Drawing.Point(3, 23);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(739, 520);
            this.panel1.TabIndex = 22;
            // 
            // grdxClientStock
            // 
            this.grdxClientStock.AppFontFamily = null;
            this.grdxClientStock.DataSource = null;
            this.grdxClientStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxClientStock.Location = new System.Drawing.Point(3, 332);
            this.grdxClientStock.Name = "grdxClientStock";
            this.grdxClientStock.RepositoryManager = null;
            this.grdxClientStock.Size = new System.Drawing.Size(733, 185);
            this.grdxClientStock.TabIndex = 125;
            this.grdxClientStock.OnCellValueChanged += new System.EventHandler<Janus.Windows.GridEX.ColumnActionEventArgs>(this.grdxClientStock_CellValueChanged);
            this.grdxClientStock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdxClientStock_MouseDown);
            this.grdxClientStock.Resize += new System.EventHandler(this.grdxClientStock_Resize);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.cboClientID);
            this.groupBox1.Controls.Add(this.lblDate);
            this.groupBox1.Controls.Add(this.lblClient);
            this.groupBox1.Controls.Add(this.txtHP);
            this.groupBox1.Controls.Add(this.lblHP);
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.txtClientCategory);
            this.groupBox1.Controls.Add(this.dtpPortfolio);
            this.groupBox1.Controls.Add(this.lblClientCategory);
            this.groupBox1.Controls.Add(this.txtPhone);
            this.groupBox1.Controls.Add(this.cboClientName);
            this.groupBox1.Controls.Add(this.lblEmail);
            this.groupBox1.Controls.Add(this.lblPhone);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(733, 70);
            this.groupBox1.TabIndex = 124;
            this.groupBox1.TabStop = false;
            // 
            // lblLoginBlock
            // 
            this.lblLoginBlock.Location = new System.Drawing.Point(103, 378);
            this.lblLoginBlock.Name = "lblLoginBlock";
            this.lblLoginBlock.Size = new System.Drawing.Size(218, 58);
            this.lblLoginBlock.TabIndex = 23;
            this.lblLoginBlock.Text = "Please login PIN first to access ";
            this.lblLoginBlock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoginBlock.Click += new System.EventHandler(this.lblLoginBlock_Click);
            // 
            // Form101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(745, 546);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblLoginBlock);
            this.Name = "Form101";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Portfolio";
            this.Activated += new System.EventHandler(this.frm101_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm101_FormClosed);
            this.Load += new System.EventHandler(this.frm101_Load);
            this.Resize += new System.EventHandler(this.Form101_Resize);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.lblLoginBlock, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.clientStockBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s21DSet)).EndInit();
            this.gbParameter.ResumeLayout(false);
            this.gbParameter.PerformLayout();
            this.gbPortfolio.ResumeLayout(false);
            this.gbPortfolio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientCashBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdxClientStock)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cboClientID;
        private System.Windows.Forms.ComboBox cboClientName;
        private System.Windows.Forms.DateTimePicker dtpPortfolio;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblHP;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtHP;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.GroupBox gbParameter;
        private System.Windows.Forms.Label lblCreditLimit;
        private System.Windows.Forms.Label lblMaxTradeLimit;
        private System.Windows.Forms.Label lblCashMargin;
        private System.Windows.Forms.Label lblMinTradeLimit;
        private System.Windows.Forms.Label lblMarginRatio;
        private System.Windows.Forms.Label lblStockMargin;
        private System.Windows.Forms.Label lblCurrentRatio;
        private System.Windows.Forms.Label lblForceSellRatio;
        private System.Windows.Forms.Label lblTopUpRatio;
        private System.Windows.Forms.GroupBox gbPortfolio;
        private System.Windows.Forms.Label lblBid;
        private System.Windows.Forms.Label lblNetAC;
        private System.Windows.Forms.Label lblTopUp;
        private System.Windows.Forms.Label lblStockID;
        private System.Windows.Forms.Label lblMarketVal;
        private System.Windows.Forms.Label lblStockVal;
        private System.Windows.Forms.Label lblOffer;
        private System.Windows.Forms.Label lblSell;
        private System.Windows.Forms.Label lblBuy;
        private System.Windows.Forms.Label lblAC;
        private System.Windows.Forms.Label lblTradeLimit;
        private System.Windows.Forms.Label lblForceSell;
        private System.Windows.Forms.Label lblUnrealized;
        private TALRANIA.Net.Data.S21DSet s21DSet;
        private System.Windows.Forms.BindingSource clientCashBindingSource;
        private System.Windows.Forms.BindingSource clientStockBindingSource;
        private System.Windows.Forms.TextBox txtTopUpRatio;
        private System.Windows.Forms.TextBox txtMaxTradeLimit;
        private System.Windows.Forms.TextBox txtShortLimit;
        private System.Windows.Forms.TextBox txtCollateralLimit;
        private System.Windows.Forms.TextBox txtCreditLimit;
        private System.Windows.Forms.TextBox txtMinTradeLimit;
        private System.Windows.Forms.TextBox txtMarginRatio;
        private System.Windows.Forms.TextBox txtStockMargin;
        private System.Windows.Forms.TextBox txtCashMargin;
        private System.Windows.Forms.TextBox txtCurrentRatio;
        private System.Windows.Forms.TextBox txtForceSellRatio;
        private System.Windows.Forms.TextBox txtForceSell;
        private System.Windows.Forms.TextBox txtTopUp;
        private System.Windows.Forms.TextBox txtOverLimit;
        private System.Windows.Forms.TextBox txtLqValue;
        private System.Windows.Forms.TextBox txtTradeLimit;
        private System.Windows.Forms.TextBox txtUnrealized;
        private System.Windows.Forms.TextBox txtMarketVal;
        private System.Windows.Forms.TextBox txtStockVal;
        private System.Windows.Forms.TextBox txtProfit;
        private System.Windows.Forms.TextBox txtOffer;
        private System.Windows.Forms.TextBox txtNetAC;
        private System.Windows.Forms.TextBox txtSell;
        private System.Windows.Forms.TextBox txtBuy;
        private System.Windows.Forms.TextBox txtAC;
        private System.Windows.Forms.TextBox txtDeposit;
        private System.Windows.Forms.TextBox txtBid;
        private System.Windows.Forms.TextBox txtHairCutVal;
        private System.Windows.Forms.Label lblHaircutVal;
        private System.Windows.Forms.Label lblClientCategory;
        private System.Windows.Forms.TextBox txtClientCategory;
        private System.Windows.Forms.Label lblDeposit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUnrealizePercent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLoginBlock;
        private System.Windows.Forms.TextBox txtBuyRT;
        private System.Windows.Forms.TextBox txtSellRT;
        private System.Windows.Forms.Label lblSellRT;
        private System.Windows.Forms.Label lblBuyRT;
        private System.Windows.Forms.TextBox txtInterest;
        private System.Windows.Forms.Label lblInterest;
        private System.Windows.Forms.TextBox txtEquityVal;
        private System.Windows.Forms.Label lblEquityVal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboStockID;
        private TALRANIA.LayoutTools.GridEXAdv grdxClientStock;
    }
}

namespace TALRANIA.Net.CustomizedControl
{
    partial class OrderSell_OCO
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderSell_OCO));
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtStockBalanceLotS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtAmountS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtPriceS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.cboClientIDS = new System.Windows.Forms.ComboBox();
            this.bsClientS = new System.Windows.Forms.BindingSource(this.components);
            this.cboStockIDS = new System.Windows.Forms.ComboBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblAvg = new System.Windows.Forms.Label();
            this.lblStock = new System.Windows.Forms.Label();
            this.btnResetSell = new System.Windows.Forms.Button();
            this.btnAddOrderRGSell = new System.Windows.Forms.Button();
            this.cOrderBook = new OrderBook();
            this.gbOCOReleasePrice = new System.Windows.Forms.GroupBox();
            this.txtOCO_BuyPrice_Value = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtOCO_BuyPrice_Percent = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtOCO_SL_Price_Percent = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtOCO_SL_Price_Value = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gbOCOCondition = new System.Windows.Forms.GroupBox();
            this.chkOCO_StopLoss = new System.Windows.Forms.CheckBox();
            this.chkOCO_Buy = new System.Windows.Forms.CheckBox();
            this.gbOCOReleaseQty = new System.Windows.Forms.GroupBox();
            this.txtOCO_BuyQty_Value = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtOCO_BuyQty_Percent = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtOCO_SL_Qty_Percent = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtOCO_SL_Qty_Value = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsClientS)).BeginInit();
            this.gbOCOReleasePrice.SuspendLayout();
            this.gbOCOCondition.SuspendLayout();
            this.gbOCOReleaseQty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.Transparent;
            this.groupBox9.Controls.Add(this.txtStockBalanceLotS);
            this.groupBox9.Controls.Add(this.txtAmountS);
            this.groupBox9.Controls.Add(this.txtPriceS);
            this.groupBox9.Controls.Add(this.lblBalance);
            this.groupBox9.Controls.Add(this.cboClientIDS);
            this.groupBox9.Controls.Add(this.cboStockIDS);
            this.groupBox9.Controls.Add(this.lblClient);
            this.groupBox9.Controls.Add(this.lblAmount);
            this.groupBox9.Controls.Add(this.lblAvg);
            this.groupBox9.Controls.Add(this.lblStock);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.ForeColor = System.Drawing.Color.Black;
            this.groupBox9.Location = new System.Drawing.Point(3, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(188, 178);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            // 
            // txtStockBalanceLotS
            // 
            this.txtStockBalanceLotS.DecimalDigits = 0;
            this.txtStockBalanceLotS.Enabled = false;
            this.txtStockBalanceLotS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockBalanceLotS.Location = new System.Drawing.Point(67, 99);
            this.txtStockBalanceLotS.Name = "txtStockBalanceLotS";
            this.txtStockBalanceLotS.Size = new System.Drawing.Size(111, 22);
            this.txtStockBalanceLotS.TabIndex = 81;
            this.txtStockBalanceLotS.TabStop = false;
            this.txtStockBalanceLotS.Text = "0";
            // 
            // txtAmountS
            // 
            this.txtAmountS.DecimalDigits = 0;
            this.txtAmountS.Enabled = false;
            this.txtAmountS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountS.Location = new System.Drawing.Point(67, 125);
            this.txtAmountS.Name = "txtAmountS";
            this.txtAmountS.ReadOnly = true;
            this.txtAmountS.Size = new System.Drawing.Size(111, 22);
            this.txtAmountS.TabIndex = 4;
            this.txtAmountS.TabStop = false;
            this.txtAmountS.Text = "0";
            this.txtAmountS.Visible = false;
            // 
            // txtPriceS
            // 
            this.txtPriceS.DecimalDigits = 0;
            this.txtPriceS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceS.Location = new System.Drawing.Point(67, 74);
            this.txtPriceS.Name = "txtPriceS";
            this.txtPriceS.Size = new System.Drawing.Size(111, 22);
            this.txtPriceS.TabIndex = 2;
            this.txtPriceS.Text = "0";
            this.txtPriceS.TextChanged += new System.EventHandler(this.txtPriceS_TextChanged);
            this.txtPriceS.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OrderSell_KeyDown);
            this.txtPriceS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceS_KeyPress);
            this.txtPriceS.Enter += new System.EventHandler(this.txtPriceS_Enter);
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBalance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.ForeColor = System.Drawing.Color.Black;
            this.lblBalance.Location = new System.Drawing.Point(6, 103);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(60, 16);
            this.lblBalance.TabIndex = 80;
            this.lblBalance.Text = "Balance";
            // 
            // cboClientIDS
            // 
            this.cboClientIDS.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboClientIDS.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClientIDS.BackColor = System.Drawing.SystemColors.Window;
            this.cboClientIDS.DataSource = this.bsClientS;
            this.cboClientIDS.DisplayMember = "ClientID";
            this.cboClientIDS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboClientIDS.FormattingEnabled = true;
            this.cboClientIDS.Location = new System.Drawing.Point(67, 18);
            this.cboClientIDS.Name = "cboClientIDS";
            this.cboClientIDS.Size = new System.Drawing.Size(111, 24);
            this.cboClientIDS.TabIndex = 0;
            this.cboClientIDS.TabStop = false;
            this.cboClientIDS.ValueMember = "ClientID";
            this.cboClientIDS.SelectedIndexChanged += new System.EventHandler(this.cboClientIDS_SelectedIndexChanged);
            this.cboClientIDS.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OrderSell_KeyDown);
            // 
            // cboStockIDS
            // 
            this.cboStockIDS.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockIDS.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockIDS.DisplayMember = "StockID";
            this.cboStockIDS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStockIDS.FormattingEnabled = true;
            this.cboStockIDS.Location = new System.Drawing.Point(67, 46);
            this.cboStockIDS.Name = "cboStockIDS";
            this.cboStockIDS.Size = new System.Drawing.Size(111, 24);
            this.cboStockIDS.TabIndex = 1;
            this.cboStockIDS.ValueMember = "StockID";
            this.cboStockIDS.SelectedIndexChanged += new System.EventHandler(this.cboStockIDS_SelectedIndexChanged);
            this.cboStockIDS.Leave += new System.EventHandler(this.cboClientIDS_SelectedIndexChanged);
            this.cboStockIDS.Enter += new System.EventHandler(this.cboStockIDS_Enter);
            this.cboStockIDS.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OrderSell_KeyDown);
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.BackColor = System.Drawing.Color.Transparent;
            this.lblClient.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClient.ForeColor = System.Drawing.Color.Black;
            this.lblClient.Location = new System.Drawing.Point(6, 21);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(49, 16);
            this.lblClient.TabIndex = 6;
            this.lblClient.Text = "Client ";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.ForeColor = System.Drawing.Color.Black;
            this.lblAmount.Location = new System.Drawing.Point(6, 128);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(57, 16);
            this.lblAmount.TabIndex = 57;
            this.lblAmount.Text = "Amount";
            this.lblAmount.Visible = false;
            // 
            // lblAvg
            // 
            this.lblAvg.AutoSize = true;
            this.lblAvg.BackColor = System.Drawing.Color.Transparent;
            this.lblAvg.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvg.ForeColor = System.Drawing.Color.Black;
            this.lblAvg.Location = new System.Drawing.Point(6, 78);
            this.lblAvg.Name = "lblAvg";
            this.lblAvg.Size = new System.Drawing.Size(32, 16);
            this.lblAvg.TabIndex = 2;
            this.lblAvg.Text = "Avg";
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.BackColor = System.Drawing.Color.Transparent;
            this.lblStock.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStock.ForeColor = System.Drawing.Color.Black;
            this.lblStock.Location = new System.Drawing.Point(6, 49);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(47, 16);
            this.lblStock.TabIndex = 0;
            this.lblStock.Text = "Stock ";
            // 
            // btnResetSell
            // 
            this.btnResetSell.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResetSell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnResetSell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetSell.ForeColor = System.Drawing.Color.Black;
            this.btnResetSell.Location = new System.Drawing.Point(497, 221);
            this.btnResetSell.Name = "btnResetSell";
            this.btnResetSell.Size = new System.Drawing.Size(76, 31);
            this.btnResetSell.TabIndex = 141;
            this.btnResetSell.Text = "RESET";
            this.btnResetSell.UseVisualStyleBackColor = false;
            this.btnResetSell.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btnResetSell.Click += new System.EventHandler(this.btnResetSell_Click);
            this.btnResetSell.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.btnResetSell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderSell_KeyDown);
            // 
            // btnAddOrderRGSell
            // 
            this.btnAddOrderRGSell.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddOrderRGSell.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAddOrderRGSell.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAddOrderRGSell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddOrderRGSell.ForeColor = System.Drawing.Color.Black;
            this.btnAddOrderRGSell.Location = new System.Drawing.Point(579, 221);
            this.btnAddOrderRGSell.Name = "btnAddOrderRGSell";
            this.btnAddOrderRGSell.Size = new System.Drawing.Size(76, 31);
            this.btnAddOrderRGSell.TabIndex = 142;
            this.btnAddOrderRGSell.Text = "SEND";
            this.btnAddOrderRGSell.UseVisualStyleBackColor = false;
            this.btnAddOrderRGSell.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btnAddOrderRGSell.Click += new System.EventHandler(this.BtnAddOrderRGSellClick);
            this.btnAddOrderRGSell.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.btnAddOrderRGSell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderSell_KeyDown);
            // 
            // cOrderBook
            // 
            this.cOrderBook.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cOrderBook.BoardID = null;
            this.cOrderBook.Location = new System.Drawing.Point(197, 5);
            this.cOrderBook.Name = "cOrderBook";
            this.cOrderBook.Padding = new System.Windows.Forms.Padding(1);
            this.cOrderBook.Size = new System.Drawing.Size(220, 173);
            this.cOrderBook.StockCode = null;
            this.cOrderBook.TabIndex = 135;
            this.cOrderBook.TabStop = false;
            this.cOrderBook.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderSell_KeyDown);
            // 
            // gbOCOReleasePrice
            // 
            this.gbOCOReleasePrice.Controls.Add(this.txtOCO_BuyPrice_Value);
            this.gbOCOReleasePrice.Controls.Add(this.txtOCO_BuyPrice_Percent);
            this.gbOCOReleasePrice.Controls.Add(this.label9);
            this.gbOCOReleasePrice.Controls.Add(this.txtOCO_SL_Price_Percent);
            this.gbOCOReleasePrice.Controls.Add(this.txtOCO_SL_Price_Value);
            this.gbOCOReleasePrice.Controls.Add(this.label11);
            this.gbOCOReleasePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOCOReleasePrice.ForeColor = System.Drawing.Color.Black;
            this.gbOCOReleasePrice.Location = new System.Drawing.Point(197, 184);
            this.gbOCOReleasePrice.Name = "gbOCOReleasePrice";
            this.gbOCOReleasePrice.Size = new System.Drawing.Size(146, 73);
            this.gbOCOReleasePrice.TabIndex = 165;
            this.gbOCOReleasePrice.TabStop = false;
            this.gbOCOReleasePrice.Text = "Release Price";
            // 
            // txtOCO_BuyPrice_Value
            // 
            this.txtOCO_BuyPrice_Value.DecimalDigits = 0;
            this.txtOCO_BuyPrice_Value.Enabled = false;
            this.txtOCO_BuyPrice_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOCO_BuyPrice_Value.ForeColor = System.Drawing.Color.Black;
            this.txtOCO_BuyPrice_Value.Location = new System.Drawing.Point(82, 18);
            this.txtOCO_BuyPrice_Value.Name = "txtOCO_BuyPrice_Value";
            this.txtOCO_BuyPrice_Value.Size = new System.Drawing.Size(58, 20);
            this.txtOCO_BuyPrice_Value.TabIndex = 5;
            this.txtOCO_BuyPrice_Value.TabStop = false;
            this.txtOCO_BuyPrice_Value.Text = "0";
            this.txtOCO_BuyPrice_Value.TextChanged += new System.EventHandler(this.txtOCO_BuyPrice_Value_TextChanged);
            this.txtOCO_BuyPrice_Value.Leave += new System.EventHandler(this.txtOCO_BuyPrice_Value_Leave);
            this.txtOCO_BuyPrice_Value.Enter += new System.EventHandler(this.txtOCO_BuyPrice_Value_Enter);
            // 
            // txtOCO_BuyPrice_Percent
            // 
            this.txtOCO_BuyPrice_Percent.DecimalDigits = 2;
            this.txtOCO_BuyPrice_Percent.Enabled = false;
            this.txtOCO_BuyPrice_Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOCO_BuyPrice_Percent.ForeColor = System.Drawing.Color.Black;
            this.txtOCO_BuyPrice_Percent.Location = new System.Drawing.Point(15, 18);
            this.txtOCO_BuyPrice_Percent.Name = "txtOCO_BuyPrice_Percent";
            this.txtOCO_BuyPrice_Percent.Size = new System.Drawing.Size(45, 20);
            this.txtOCO_BuyPrice_Percent.TabIndex = 4;
            this.txtOCO_BuyPrice_Percent.TabStop = false;
            this.txtOCO_BuyPrice_Percent.Text = "0.00";
            this.txtOCO_BuyPrice_Percent.TextChanged += new System.EventHandler(this.txtOCO_BuyPrice_Percent_TextChanged);
            this.txtOCO_BuyPrice_Percent.Enter += new System.EventHandler(this.txtOCO_BuyPrice_Percent_Enter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(60, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 13);
            this.label9.TabIndex = 140;
            this.label9.Text = "%";
            // 
            // txtOCO_SL_Price_Percent
            // 
            this.txtOCO_SL_Price_Percent.DecimalDigits = 2;
            this.txtOCO_SL_Price_Percent.Enabled = false;
            this.txtOCO_SL_Price_Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOCO_SL_Price_Percent.ForeColor = System.Drawing.Color.Black;
            this.txtOCO_SL_Price_Percent.Location = new System.Drawing.Point(15, 44);
            this.txtOCO_SL_Price_Percent.Name = "txtOCO_SL_Price_Percent";
            this.txtOCO_SL_Price_Percent.Size = new System.Drawing.Size(45, 20);
            this.txtOCO_SL_Price_Percent.TabIndex = 9;
            this.txtOCO_SL_Price_Percent.TabStop = false;
            this.txtOCO_SL_Price_Percent.Text = "0.00";
            this.txtOCO_SL_Price_Percent.TextChanged += new System.EventHandler(this.txtOCO_SL_Price_Percent_TextChanged);
            this.txtOCO_SL_Price_Percent.Enter += new System.EventHandler(this.txtOCO_SL_Price_Percent_Enter);
            // 
            // txtOCO_SL_Price_Value
            // 
            this.txtOCO_SL_Price_Value.DecimalDigits = 0;
            this.txtOCO_SL_Price_Value.Enabled = false;
            this.txtOCO_SL_Price_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOCO_SL_Price_Value.ForeColor = System.Drawing.Color.Black;
            this.txtOCO_SL_Price_Value.Location = new System.Drawing.Point(82, 44);
            this.txtOCO_SL_Price_Value.Name = "txtOCO_SL_Price_Value";
            this.txtOCO_SL_Price_Value.Size = new System.Drawing.Size(58, 20);
            this.txtOCO_SL_Price_Value.TabIndex = 10;
            this.txtOCO_SL_Price_Value.TabStop = false;
            this.txtOCO_SL_Price_Value.Text = "0";
            this.txtOCO_SL_Price_Value.TextChanged += new System.EventHandler(this.txtOCO_SL_Price_Value_TextChanged);
            this.txtOCO_SL_Price_Value.Leave += new System.EventHandler(this.txtOCO_SL_Price_Value_Leave);
            this.txtOCO_SL_Price_Value.Enter += new System.EventHandler(this.txtOCO_SL_Price_Value_Enter);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(60, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 13);
            this.label11.TabIndex = 141;
            this.label11.Text = "%";
            // 
            // gbOCOCondition
            // 
            this.gbOCOCondition.Controls.Add(this.chkOCO_StopLoss);
            this.gbOCOCondition.Controls.Add(this.chkOCO_Buy);
            this.gbOCOCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOCOCondition.ForeColor = System.Drawing.Color.Black;
            this.gbOCOCondition.Location = new System.Drawing.Point(3, 184);
            this.gbOCOCondition.Name = "gbOCOCondition";
            this.gbOCOCondition.Size = new System.Drawing.Size(188, 72);
            this.gbOCOCondition.TabIndex = 167;
            this.gbOCOCondition.TabStop = false;
            this.gbOCOCondition.Text = "One Cancel Other";
            // 
            // chkOCO_StopLoss
            // 
            this.chkOCO_StopLoss.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOCO_StopLoss.ForeColor = System.Drawing.Color.Black;
            this.chkOCO_StopLoss.Location = new System.Drawing.Point(9, 44);
            this.chkOCO_StopLoss.Name = "chkOCO_StopLoss";
            this.chkOCO_StopLoss.Size = new System.Drawing.Size(101, 20);
            this.chkOCO_StopLoss.TabIndex = 8;
            this.chkOCO_StopLoss.TabStop = false;
            this.chkOCO_StopLoss.Text = "Sell on Stop";
            this.chkOCO_StopLoss.UseVisualStyleBackColor = true;
            this.chkOCO_StopLoss.CheckedChanged += new System.EventHandler(this.chkOCO_StopLoss_CheckedChanged);
            // 
            // chkOCO_Buy
            // 
            this.chkOCO_Buy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOCO_Buy.ForeColor = System.Drawing.Color.Black;
            this.chkOCO_Buy.Location = new System.Drawing.Point(9, 18);
            this.chkOCO_Buy.Name = "chkOCO_Buy";
            this.chkOCO_Buy.Size = new System.Drawing.Size(101, 20);
            this.chkOCO_Buy.TabIndex = 3;
            this.chkOCO_Buy.TabStop = false;
            this.chkOCO_Buy.Text = "Buy";
            this.chkOCO_Buy.UseVisualStyleBackColor = true;
            this.chkOCO_Buy.CheckedChanged += new System.EventHandler(this.chkOCO_Buy_CheckedChanged);
            // 
            // gbOCOReleaseQty
            // 
            this.gbOCOReleaseQty.Controls.Add(this.txtOCO_BuyQty_Value);
            this.gbOCOReleaseQty.Controls.Add(this.txtOCO_BuyQty_Percent);
            this.gbOCOReleaseQty.Controls.Add(this.label17);
            this.gbOCOReleaseQty.Controls.Add(this.label18);
            this.gbOCOReleaseQty.Controls.Add(this.txtOCO_SL_Qty_Percent);
            this.gbOCOReleaseQty.Controls.Add(this.txtOCO_SL_Qty_Value);
            this.gbOCOReleaseQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOCOReleaseQty.ForeColor = System.Drawing.Color.Black;
            this.gbOCOReleaseQty.Location = new System.Drawing.Point(349, 184);
            this.gbOCOReleaseQty.Name = "gbOCOReleaseQty";
            this.gbOCOReleaseQty.Size = new System.Drawing.Size(142, 73);
            this.gbOCOReleaseQty.TabIndex = 166;
            this.gbOCOReleaseQty.TabStop = false;
            this.gbOCOReleaseQty.Text = "Release Quantity";
            // 
            // txtOCO_BuyQty_Value
            // 
            this.txtOCO_BuyQty_Value.DecimalDigits = 0;
            this.txtOCO_BuyQty_Value.Enabled = false;
            this.txtOCO_BuyQty_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOCO_BuyQty_Value.ForeColor = System.Drawing.Color.Black;
            this.txtOCO_BuyQty_Value.Location = new System.Drawing.Point(75, 18);
            this.txtOCO_BuyQty_Value.Name = "txtOCO_BuyQty_Value";
            this.txtOCO_BuyQty_Value.Size = new System.Drawing.Size(61, 20);
            this.txtOCO_BuyQty_Value.TabIndex = 7;
            this.txtOCO_BuyQty_Value.TabStop = false;
            this.txtOCO_BuyQty_Value.Text = "0";
            this.txtOCO_BuyQty_Value.TextChanged += new System.EventHandler(this.txtOCO_BuyQty_Value_TextChanged);
            this.txtOCO_BuyQty_Value.Enter += new System.EventHandler(this.txtOCO_BuyQty_Value_Enter);
            // 
            // txtOCO_BuyQty_Percent
            // 
            this.txtOCO_BuyQty_Percent.DecimalDigits = 2;
            this.txtOCO_BuyQty_Percent.Enabled = false;
            this.txtOCO_BuyQty_Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOCO_BuyQty_Percent.ForeColor = System.Drawing.Color.Black;
            this.txtOCO_BuyQty_Percent.Location = new System.Drawing.Point(6, 18);
            this.txtOCO_BuyQty_Percent.Name = "txtOCO_BuyQty_Percent";
            this.txtOCO_BuyQty_Percent.Size = new System.Drawing.Size(45, 20);
            this.txtOCO_BuyQty_Percent.TabIndex = 6;
            this.txtOCO_BuyQty_Percent.TabStop = false;
            this.txtOCO_BuyQty_Percent.Text = "0.00";
            this.txtOCO_BuyQty_Percent.TextChanged += new System.EventHandler(this.txtOCO_BuyQty_Percent_TextChanged);
            this.txtOCO_BuyQty_Percent.Enter += new System.EventHandler(this.txtOCO_BuyQty_Percent_Enter);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(52, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 13);
            this.label17.TabIndex = 146;
            this.label17.Text = "%";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(52, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 13);
            this.label18.TabIndex = 147;
            this.label18.Text = "%";
            // 
            // txtOCO_SL_Qty_Percent
            // 
            this.txtOCO_SL_Qty_Percent.DecimalDigits = 2;
            this.txtOCO_SL_Qty_Percent.Enabled = false;
            this.txtOCO_SL_Qty_Percent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOCO_SL_Qty_Percent.ForeColor = System.Drawing.Color.Black;
            this.txtOCO_SL_Qty_Percent.Location = new System.Drawing.Point(6, 46);
            this.txtOCO_SL_Qty_Percent.Name = "txtOCO_SL_Qty_Percent";
            this.txtOCO_SL_Qty_Percent.Size = new System.Drawing.Size(45, 20);
            this.txtOCO_SL_Qty_Percent.TabIndex = 11;
            this.txtOCO_SL_Qty_Percent.TabStop = false;
            this.txtOCO_SL_Qty_Percent.Text = "0.00";
            this.txtOCO_SL_Qty_Percent.TextChanged += new System.EventHandler(this.txtOCO_SL_Qty_Percent_TextChanged);
            this.txtOCO_SL_Qty_Percent.Enter += new System.EventHandler(this.txtOCO_SL_Qty_Percent_Enter);
            // 
            // txtOCO_SL_Qty_Value
            // 
            this.txtOCO_SL_Qty_Value.DecimalDigits = 0;
            this.txtOCO_SL_Qty_Value.Enabled = false;
            this.txtOCO_SL_Qty_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOCO_SL_Qty_Value.ForeColor = System.Drawing.Color.Black;
            this.txtOCO_SL_Qty_Value.Location = new System.Drawing.Point(75, 46);
            this.txtOCO_SL_Qty_Value.Name = "txtOCO_SL_Qty_Value";
            this.txtOCO_SL_Qty_Value.Size = new System.Drawing.Size(61, 20);
            this.txtOCO_SL_Qty_Value.TabIndex = 12;
            this.txtOCO_SL_Qty_Value.TabStop = false;
            this.txtOCO_SL_Qty_Value.Text = "0";
            this.txtOCO_SL_Qty_Value.TextChanged += new System.EventHandler(this.txtOCO_SL_Qty_Value_TextChanged);
            this.txtOCO_SL_Qty_Value.Enter += new System.EventHandler(this.txtOCO_SL_Qty_Value_Enter);
            // 
            // gridEX1
            // 
            this.gridEX1.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.gridEX1.DesignTimeLayout = gridEXLayout1;
            this.gridEX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.Location = new System.Drawing.Point(423, 5);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.RowFormatStyle.BackColor = System.Drawing.Color.Black;
            this.gridEX1.SaveSettings = false;
            this.gridEX1.ScrollBarWidth = 10;
            this.gridEX1.Size = new System.Drawing.Size(230, 173);
            this.gridEX1.TabIndex = 170;
            this.gridEX1.TabStop = false;
            // 
            // OrderSell_OCO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.PaleGreen;
            this.Controls.Add(this.gridEX1);
            this.Controls.Add(this.gbOCOReleasePrice);
            this.Controls.Add(this.gbOCOCondition);
            this.Controls.Add(this.gbOCOReleaseQty);
            this.Controls.Add(this.btnAddOrderRGSell);
            this.Controls.Add(this.btnResetSell);
            this.Controls.Add(this.cOrderBook);
            this.Controls.Add(this.groupBox9);
            this.Name = "OrderSell_OCO";
            this.Size = new System.Drawing.Size(663, 263);
            this.Load += new System.EventHandler(this.OrderSellPortfolio_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderSell_KeyDown);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsClientS)).EndInit();
            this.gbOCOReleasePrice.ResumeLayout(false);
            this.gbOCOReleasePrice.PerformLayout();
            this.gbOCOCondition.ResumeLayout(false);
            this.gbOCOReleaseQty.ResumeLayout(false);
            this.gbOCOReleaseQty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.ComboBox cboClientIDS;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblAvg;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.BindingSource bsClientS;
        private OrderBook cOrderBook;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtAmountS;
        public Janus.Windows.GridEX.EditControls.NumericEditBox txtPriceS;
        private System.Windows.Forms.Button btnResetSell;
        private System.Windows.Forms.Button btnAddOrderRGSell;
        public System.Windows.Forms.ComboBox cboStockIDS;
        private System.Windows.Forms.GroupBox gbOCOReleasePrice;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtOCO_BuyPrice_Value;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtOCO_BuyPrice_Percent;
        private System.Windows.Forms.Label label9;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtOCO_SL_Price_Percent;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtOCO_SL_Price_Value;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gbOCOCondition;
        private System.Windows.Forms.CheckBox chkOCO_StopLoss;
        private System.Windows.Forms.CheckBox chkOCO_Buy;
        private System.Windows.Forms.GroupBox gbOCOReleaseQty;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtOCO_BuyQty_Value;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtOCO_BuyQty_Percent;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtOCO_SL_Qty_Percent;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtOCO_SL_Qty_Value;
        public Janus.Windows.GridEX.EditControls.NumericEditBox txtStockBalanceLotS;
        private Janus.Windows.GridEX.GridEX gridEX1;
    }
}

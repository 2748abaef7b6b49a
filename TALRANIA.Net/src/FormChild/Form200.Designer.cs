namespace TALRANIA.Net.FormChild
{
    partial class Form200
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtStockID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkGTC = new System.Windows.Forms.CheckBox();
            this.btnWithdraw = new System.Windows.Forms.Button();
            this.btnAmend = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.cboClientID = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cboCustom = new System.Windows.Forms.ComboBox();
            this.grdxOrder = new TALRANIA.LayoutTools.GridEXAdv();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lblLoginBlock = new System.Windows.Forms.Label();
            this.tblButtom = new System.Windows.Forms.TableLayoutPanel();
            this.lblSellOpenTitle = new System.Windows.Forms.Label();
            this.lblNetOpen = new System.Windows.Forms.Label();
            this.lblBuyDone = new System.Windows.Forms.Label();
            this.lblBuyOpenTitle = new System.Windows.Forms.Label();
            this.lblNetDone = new System.Windows.Forms.Label();
            this.lblNetDoneTitle = new System.Windows.Forms.Label();
            this.lblSellDone = new System.Windows.Forms.Label();
            this.lblNetOpenTitle = new System.Windows.Forms.Label();
            this.lblSellDoneTitle = new System.Windows.Forms.Label();
            this.lblBuyDoneTitle = new System.Windows.Forms.Label();
            this.lblSellOpen = new System.Windows.Forms.Label();
            this.lblBuyOpen = new System.Windows.Forms.Label();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdxOrder)).BeginInit();
            this.tblButtom.SuspendLayout();
            this.tblHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(944, 20);
            // 
            // txtStockID
            // 
            this.txtStockID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStockID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockID.Location = new System.Drawing.Point(241, 5);
            this.txtStockID.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.txtStockID.Name = "txtStockID";
            this.txtStockID.Size = new System.Drawing.Size(70, 21);
            this.txtStockID.TabIndex = 40;
            this.txtStockID.TextChanged += new System.EventHandler(this.txtStockID_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(178, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(63, 30);
            this.label1.TabIndex = 41;
            this.label1.Text = "Stock";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkGTC
            // 
            this.chkGTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGTC.Location = new System.Drawing.Point(664, 6);
            this.chkGTC.Margin = new System.Windows.Forms.Padding(8, 6, 0, 0);
            this.chkGTC.Name = "chkGTC";
            this.chkGTC.Size = new System.Drawing.Size(50, 19);
            this.chkGTC.TabIndex = 26;
            this.chkGTC.Text = "GTC";
            this.chkGTC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkGTC.UseVisualStyleBackColor = false;
            this.chkGTC.CheckedChanged += new System.EventHandler(this.chkGTC_CheckedChanged);
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWithdraw.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnWithdraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWithdraw.ForeColor = System.Drawing.Color.Black;
            this.btnWithdraw.Location = new System.Drawing.Point(805, 1);
            this.btnWithdraw.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new System.Drawing.Size(71, 28);
            this.btnWithdraw.TabIndex = 25;
            this.btnWithdraw.TabStop = false;
            this.btnWithdraw.Text = "Withdraw";
            this.btnWithdraw.UseVisualStyleBackColor = false;
            this.btnWithdraw.Click += new System.EventHandler(this.btnWithdraw_Click);
            // 
            // btnAmend
            // 
            this.btnAmend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAmend.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAmend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAmend.ForeColor = System.Drawing.Color.Black;
            this.btnAmend.Location = new System.Drawing.Point(743, 1);
            this.btnAmend.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnAmend.Name = "btnAmend";
            this.btnAmend.Size = new System.Drawing.Size(58, 28);
            this.btnAmend.TabIndex = 24;
            this.btnAmend.TabStop = false;
            this.btnAmend.Text = "Amend";
            this.btnAmend.UseVisualStyleBackColor = false;
            this.btnAmend.Click += new System.EventHandler(this.btnAmend_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Location = new System.Drawing.Point(880, 1);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(62, 28);
            this.btnRefresh.TabIndex = 26;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblBuySell
            // 
            this.lblBuySell.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBuySell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuySell.Location = new System.Drawing.Point(311, 0);
            this.lblBuySell.Margin = new System.Windows.Forms.Padding(0);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblBuySell.Size = new System.Drawing.Size(39, 30);
            this.lblBuySell.TabIndex = 50;
            this.lblBuySell.Text = "Side";
            this.lblBuySell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClientID
            // 
            this.lblClientID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClientID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientID.Location = new System.Drawing.Point(0, 0);
            this.lblClientID.Margin = new System.Windows.Forms.Padding(0);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblClientID.Size = new System.Drawing.Size(62, 30);
            this.lblClientID.TabIndex = 49;
            this.lblClientID.Text = "Client";
            this.lblClientID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBuySell
            // 
            this.cboBuySell.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboBuySell.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBuySell.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBuySell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(350, 4);
            this.cboBuySell.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(50, 23);
            this.cboBuySell.TabIndex = 48;
            this.cboBuySell.Text = "All";
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // cboClientID
            // 
            this.cboClientID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboClientID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboClientID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClientID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboClientID.FormattingEnabled = true;
            this.cboClientID.Location = new System.Drawing.Point(62, 4);
            this.cboClientID.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.cboClientID.Name = "cboClientID";
            this.cboClientID.Size = new System.Drawing.Size(116, 23);
            this.cboClientID.TabIndex = 47;
            this.cboClientID.TextChanged += new System.EventHandler(this.cboClientID_TextChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(400, 0);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblStatus.Size = new System.Drawing.Size(54, 30);
            this.lblStatus.TabIndex = 46;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboCustom
            // 
            this.cboCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCustom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCustom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCustom.FormattingEnabled = true;
            this.cboCustom.Location = new System.Drawing.Point(454, 4);
            this.cboCustom.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.cboCustom.Name = "cboCustom";
            this.cboCustom.Size = new System.Drawing.Size(70, 23);
            this.cboCustom.TabIndex = 45;
            this.cboCustom.SelectedIndexChanged += new System.EventHandler(this.cboCustom_SelectedIndexChanged);
            // 
            // grdxOrder
            // 
            this.grdxOrder.AppFontFamily = null;
            this.grdxOrder.DataSource = null;
            this.grdxOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxOrder.Location = new System.Drawing.Point(3, 53);
            this.grdxOrder.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.grdxOrder.Name = "grdxOrder";
            this.grdxOrder.RepositoryManager = null;
            this.grdxOrder.Size = new System.Drawing.Size(944, 352);
            this.grdxOrder.TabIndex = 18;
            this.grdxOrder.LocationChanged += new System.EventHandler(this.grdxOrder_LocationChanged);
            this.grdxOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdxOrder_MouseDown);
            this.grdxOrder.Resize += new System.EventHandler(this.grdxOrder_Resize);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(10, 57);
            this.chkAll.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 20;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            this.chkAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkAll_KeyDown);
            // 
            // lblLoginBlock
            // 
            this.lblLoginBlock.Location = new System.Drawing.Point(119, 107);
            this.lblLoginBlock.Name = "lblLoginBlock";
            this.lblLoginBlock.Size = new System.Drawing.Size(672, 229);
            this.lblLoginBlock.TabIndex = 22;
            this.lblLoginBlock.Text = "Please login PIN first to access ";
            this.lblLoginBlock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoginBlock.Click += new System.EventHandler(this.lblLoginBlock_Click);
            // 
            // tblButtom
            // 
            this.tblButtom.AutoScroll = true;
            this.tblButtom.AutoScrollMinSize = new System.Drawing.Size(850, 0);
            this.tblButtom.AutoSize = true;
            this.tblButtom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(24)))), ((int)(((byte)(29)))));
            this.tblButtom.ColumnCount = 6;
            this.tblButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblButtom.Controls.Add(this.lblSellOpenTitle, 1, 0);
            this.tblButtom.Controls.Add(this.lblNetOpen, 2, 1);
            this.tblButtom.Controls.Add(this.lblBuyDone, 3, 1);
            this.tblButtom.Controls.Add(this.lblBuyOpenTitle, 0, 0);
            this.tblButtom.Controls.Add(this.lblNetDone, 5, 1);
            this.tblButtom.Controls.Add(this.lblNetDoneTitle, 5, 0);
            this.tblButtom.Controls.Add(this.lblSellDone, 4, 1);
            this.tblButtom.Controls.Add(this.lblNetOpenTitle, 2, 0);
            this.tblButtom.Controls.Add(this.lblSellDoneTitle, 4, 0);
            this.tblButtom.Controls.Add(this.lblBuyDoneTitle, 3, 0);
            this.tblButtom.Controls.Add(this.lblSellOpen, 1, 1);
            this.tblButtom.Controls.Add(this.lblBuyOpen, 0, 1);
            this.tblButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tblButtom.ForeColor = System.Drawing.SystemColors.Window;
            this.tblButtom.Location = new System.Drawing.Point(3, 405);
            this.tblButtom.MaximumSize = new System.Drawing.Size(0, 50);
            this.tblButtom.Name = "tblButtom";
            this.tblButtom.RowCount = 2;
            this.tblButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtom.Size = new System.Drawing.Size(944, 42);
            this.tblButtom.TabIndex = 27;
            // 
            // lblSellOpenTitle
            // 
            this.lblSellOpenTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSellOpenTitle.AutoSize = true;
            this.lblSellOpenTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.lblSellOpenTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSellOpenTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.lblSellOpenTitle.Location = new System.Drawing.Point(157, 0);
            this.lblSellOpenTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblSellOpenTitle.Name = "lblSellOpenTitle";
            this.lblSellOpenTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblSellOpenTitle.Size = new System.Drawing.Size(157, 21);
            this.lblSellOpenTitle.TabIndex = 56;
            this.lblSellOpenTitle.Text = "Total Sell (Open)";
            this.lblSellOpenTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblNetOpen
            // 
            this.lblNetOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetOpen.AutoSize = true;
            this.lblNetOpen.Location = new System.Drawing.Point(317, 21);
            this.lblNetOpen.Name = "lblNetOpen";
            this.lblNetOpen.Padding = new System.Windows.Forms.Padding(3);
            this.lblNetOpen.Size = new System.Drawing.Size(151, 21);
            this.lblNetOpen.TabIndex = 4;
            this.lblNetOpen.Text = "0 [0]";
            this.lblNetOpen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBuyDone
            // 
            this.lblBuyDone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBuyDone.AutoSize = true;
            this.lblBuyDone.Location = new System.Drawing.Point(474, 21);
            this.lblBuyDone.Name = "lblBuyDone";
            this.lblBuyDone.Padding = new System.Windows.Forms.Padding(3);
            this.lblBuyDone.Size = new System.Drawing.Size(151, 21);
            this.lblBuyDone.TabIndex = 2;
            this.lblBuyDone.Text = "0 [0]";
            this.lblBuyDone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBuyOpenTitle
            // 
            this.lblBuyOpenTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBuyOpenTitle.AutoSize = true;
            this.lblBuyOpenTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.lblBuyOpenTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBuyOpenTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.lblBuyOpenTitle.Location = new System.Drawing.Point(0, 0);
            this.lblBuyOpenTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblBuyOpenTitle.Name = "lblBuyOpenTitle";
            this.lblBuyOpenTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblBuyOpenTitle.Size = new System.Drawing.Size(157, 21);
            this.lblBuyOpenTitle.TabIndex = 54;
            this.lblBuyOpenTitle.Text = "Total Buy (Open)";
            this.lblBuyOpenTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblNetDone
            // 
            this.lblNetDone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetDone.AutoSize = true;
            this.lblNetDone.Location = new System.Drawing.Point(788, 21);
            this.lblNetDone.Name = "lblNetDone";
            this.lblNetDone.Padding = new System.Windows.Forms.Padding(3);
            this.lblNetDone.Size = new System.Drawing.Size(153, 21);
            this.lblNetDone.TabIndex = 3;
            this.lblNetDone.Text = "0 [0]";
            this.lblNetDone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNetDoneTitle
            // 
            this.lblNetDoneTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetDoneTitle.AutoSize = true;
            this.lblNetDoneTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.lblNetDoneTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblNetDoneTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.lblNetDoneTitle.Location = new System.Drawing.Point(785, 0);
            this.lblNetDoneTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblNetDoneTitle.Name = "lblNetDoneTitle";
            this.lblNetDoneTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblNetDoneTitle.Size = new System.Drawing.Size(159, 21);
            this.lblNetDoneTitle.TabIndex = 58;
            this.lblNetDoneTitle.Text = "Net (Done)";
            this.lblNetDoneTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblSellDone
            // 
            this.lblSellDone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSellDone.AutoSize = true;
            this.lblSellDone.Location = new System.Drawing.Point(631, 21);
            this.lblSellDone.Name = "lblSellDone";
            this.lblSellDone.Padding = new System.Windows.Forms.Padding(3);
            this.lblSellDone.Size = new System.Drawing.Size(151, 21);
            this.lblSellDone.TabIndex = 1;
            this.lblSellDone.Text = "0 [0]";
            this.lblSellDone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNetOpenTitle
            // 
            this.lblNetOpenTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetOpenTitle.AutoSize = true;
            this.lblNetOpenTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.lblNetOpenTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblNetOpenTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.lblNetOpenTitle.Location = new System.Drawing.Point(314, 0);
            this.lblNetOpenTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblNetOpenTitle.Name = "lblNetOpenTitle";
            this.lblNetOpenTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblNetOpenTitle.Size = new System.Drawing.Size(157, 21);
            this.lblNetOpenTitle.TabIndex = 55;
            this.lblNetOpenTitle.Text = "Net (Open)";
            this.lblNetOpenTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblSellDoneTitle
            // 
            this.lblSellDoneTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSellDoneTitle.AutoSize = true;
            this.lblSellDoneTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.lblSellDoneTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSellDoneTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.lblSellDoneTitle.Location = new System.Drawing.Point(628, 0);
            this.lblSellDoneTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblSellDoneTitle.Name = "lblSellDoneTitle";
            this.lblSellDoneTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblSellDoneTitle.Size = new System.Drawing.Size(157, 21);
            this.lblSellDoneTitle.TabIndex = 57;
            this.lblSellDoneTitle.Text = "Total Sell (Done)";
            this.lblSellDoneTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblBuyDoneTitle
            // 
            this.lblBuyDoneTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBuyDoneTitle.AutoSize = true;
            this.lblBuyDoneTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.lblBuyDoneTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBuyDoneTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.lblBuyDoneTitle.Location = new System.Drawing.Point(471, 0);
            this.lblBuyDoneTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblBuyDoneTitle.Name = "lblBuyDoneTitle";
            this.lblBuyDoneTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblBuyDoneTitle.Size = new System.Drawing.Size(157, 21);
            this.lblBuyDoneTitle.TabIndex = 56;
            this.lblBuyDoneTitle.Text = "Total Buy (Done)";
            this.lblBuyDoneTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblSellOpen
            // 
            this.lblSellOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSellOpen.AutoSize = true;
            this.lblSellOpen.Location = new System.Drawing.Point(160, 21);
            this.lblSellOpen.Name = "lblSellOpen";
            this.lblSellOpen.Padding = new System.Windows.Forms.Padding(3);
            this.lblSellOpen.Size = new System.Drawing.Size(151, 21);
            this.lblSellOpen.TabIndex = 59;
            this.lblSellOpen.Text = "0 [0]";
            this.lblSellOpen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBuyOpen
            // 
            this.lblBuyOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBuyOpen.AutoSize = true;
            this.lblBuyOpen.Location = new System.Drawing.Point(3, 21);
            this.lblBuyOpen.Name = "lblBuyOpen";
            this.lblBuyOpen.Padding = new System.Windows.Forms.Padding(3);
            this.lblBuyOpen.Size = new System.Drawing.Size(151, 21);
            this.lblBuyOpen.TabIndex = 0;
            this.lblBuyOpen.Text = "0 [0]";
            this.lblBuyOpen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tblHeader
            // 
            this.tblHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(24)))), ((int)(((byte)(29)))));
            this.tblHeader.ColumnCount = 15;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.Controls.Add(this.txtPrice, 9, 0);
            this.tblHeader.Controls.Add(this.label2, 8, 0);
            this.tblHeader.Controls.Add(this.lblClientID, 0, 0);
            this.tblHeader.Controls.Add(this.cboCustom, 7, 0);
            this.tblHeader.Controls.Add(this.cboBuySell, 5, 0);
            this.tblHeader.Controls.Add(this.lblStatus, 6, 0);
            this.tblHeader.Controls.Add(this.cboClientID, 1, 0);
            this.tblHeader.Controls.Add(this.lblBuySell, 4, 0);
            this.tblHeader.Controls.Add(this.label1, 2, 0);
            this.tblHeader.Controls.Add(this.txtStockID, 3, 0);
            this.tblHeader.Controls.Add(this.btnRefresh, 14, 0);
            this.tblHeader.Controls.Add(this.btnWithdraw, 13, 0);
            this.tblHeader.Controls.Add(this.btnAmend, 12, 0);
            this.tblHeader.Controls.Add(this.chkGTC, 10, 0);
            this.tblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblHeader.ForeColor = System.Drawing.SystemColors.Window;
            this.tblHeader.Location = new System.Drawing.Point(3, 23);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeader.Size = new System.Drawing.Size(944, 30);
            this.tblHeader.TabIndex = 28;
            // 
            // txtPrice
            // 
            this.txtPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(586, 5);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 21);
            this.txtPrice.TabIndex = 41;
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(524, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(62, 30);
            this.label2.TabIndex = 51;
            this.label2.Text = "Price";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form200
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(950, 450);
            this.Controls.Add(this.lblLoginBlock);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.grdxOrder);
            this.Controls.Add(this.tblHeader);
            this.Controls.Add(this.tblButtom);
            this.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.Name = "Form200";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order List";
            this.Activated += new System.EventHandler(this.frm200_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form200_FormClosed);
            this.Load += new System.EventHandler(this.frm200_Load);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.tblButtom, 0);
            this.Controls.SetChildIndex(this.tblHeader, 0);
            this.Controls.SetChildIndex(this.grdxOrder, 0);
            this.Controls.SetChildIndex(this.chkAll, 0);
            this.Controls.SetChildIndex(this.lblLoginBlock, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdxOrder)).EndInit();
            this.tblButtom.ResumeLayout(false);
            this.tblButtom.PerformLayout();
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtStockID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkGTC;
        private System.Windows.Forms.Button btnWithdraw;
        private System.Windows.Forms.Button btnAmend;
        private System.Windows.Forms.Button btnRefresh;
        private TALRANIA.LayoutTools.GridEXAdv grdxOrder;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cboCustom;
        private System.Windows.Forms.ComboBox cboClientID;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.Label lblLoginBlock;
        private System.Windows.Forms.TableLayoutPanel tblButtom;
        private System.Windows.Forms.Label lblSellOpen;
        private System.Windows.Forms.Label lblBuyDone;
        private System.Windows.Forms.Label lblNetDoneTitle;
        private System.Windows.Forms.Label lblSellDoneTitle;
        private System.Windows.Forms.Label lblBuyDoneTitle;
        private System.Windows.Forms.Label lblNetOpenTitle;
        private System.Windows.Forms.Label lblBuyOpenTitle;
        private System.Windows.Forms.Label lblNetOpen;
        private System.Windows.Forms.Label lblBuyOpen;
        private System.Windows.Forms.Label lblSellDone;
        private System.Windows.Forms.Label lblNetDone;
        private System.Windows.Forms.Label lblSellOpenTitle;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label2;
    }
}

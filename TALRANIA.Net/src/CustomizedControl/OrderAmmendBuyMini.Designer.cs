namespace TALRANIA.Net.CustomizedControl
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Janus.Windows.GridEX;
  using Janus.Windows.GridEX.EditControls;

  partial class OrderAmmendBuyMini
  {
    private IContainer components;
    private Panel panel1;
    private GroupBox groupBox5;
    private TextBox txtTradingAccountAB;
    private GroupBox groupBox11;
    private RadioButton optGoodTillCancelAB;
    private RadioButton optDayOrderAB;
    private RadioButton optSessionAB;
    private TextBox txtClientIDAB;
    private NumericEditBox txtDoneAB;
    private TextBox txtStockIDAB;
    private TextBox txtBoardAB;
    private Label label49;
    private Label label48;
    private TextBox txtCounterpartAB;
    private NumericEditBox txtTradingLimitAB;
    private NumericEditBox txtAmountAB;
    private NumericEditBox txtVolumeAB;
    private TextBox txtStatusAB;
    private TextBox txtOverLimitAB;
    private Label label35;
    private Label label36;
    private NumericEditBox txtLotAB;
    private NumericEditBox txtPriceAB;
    private Label label38;
    private Label label39;
    private Label label40;
    private Label label41;
    private Label label42;
    private Label label43;
    private Label label44;
    private Label label45;
    private Label label46;
    private Label label47;
    private GroupBox groupBox10;
    private ComboBox cboTradingAccountNewAB;
    private GroupBox groupBox12;
    private RadioButton optGoodTillCancelNewAB;
    private RadioButton optDayOrderNewAB;
    private RadioButton optSessionNewAB;
    private NumericEditBox txtDoneNewAB;
    private TextBox txtStockIDNewAB;
    private TextBox txtBoardNewAB;
    private Label label50;
    private Label label51;
    private TextBox txtCounterpartNewAB;
    private NumericEditBox txtTradingLimitNewAB;
    private NumericEditBox txtAmountNewAB;
    private NumericEditBox txtVolumeNewAB;
    private TextBox txtStatusNewAB;
    private TextBox txtOverLimitNewAB;
    private Label label52;
    private Label label53;
    private NumericEditBox txtLotNewAB;
    public NumericEditBox txtPriceNewAB;
    private Label label55;
    private Label label56;
    private Label label57;
    private Label label58;
    private Label label59;
    private Label label60;
    private Label label61;
    private Label label62;
    private Label label63;
    private TextBox lblPlafonBid;
    private TextBox lblRatioBid;
    private TextBox lblCurrentRatio;
    private Label label16;
    private Label label8;
    private Label label7;
    private TextBox lblLiquidity;
    private Label label1;
    private TextBox txtExpire;
    private Label label2;
    private GroupBox groupBox2;
    private GroupBox groupBox1;
    private GroupBox groupBox3;
    private ComboBox cboExpire;
    private Label label3;
    private Button btnAmmendBn;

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
      panel1 = new Panel();
            txtVolumeNewAB = new NumericEditBox();
            groupBox10 = new GroupBox();
            groupBox5 = new GroupBox();
            txtExpire = new TextBox();
            label2 = new Label();
            txtClientIDAB = new TextBox();
            label41 = new Label();
            txtPriceAB = new NumericEditBox();
            label45 = new Label();
            txtLotAB = new NumericEditBox();
            label44 = new Label();
            txtAmountAB = new NumericEditBox();
            label42 = new Label();
            txtTradingLimitAB = new NumericEditBox();
            label38 = new Label();
            label57 = new Label();
            label56 = new Label();
            lblLiquidity = new TextBox();
            label58 = new Label();
            label1 = new Label();
            label63 = new Label();
            txtBoardNewAB = new TextBox();
            txtTradingLimitNewAB = new NumericEditBox();
            label62 = new Label();
            txtAmountNewAB = new NumericEditBox();
            label61 = new Label();
            txtLotNewAB = new NumericEditBox();
            groupBox12 = new GroupBox();
            optSessionNewAB = new RadioButton();
            optDayOrderNewAB = new RadioButton();
            txtStockIDNewAB = new TextBox();
            txtPriceNewAB = new NumericEditBox();
            label59 = new Label();
            label55 = new Label();
            groupBox3 = new GroupBox();
            optGoodTillCancelNewAB = new RadioButton();
            lblRatioBid = new TextBox();
            label8 = new Label();
            lblCurrentRatio = new TextBox();
            label7 = new Label();
            label40 = new Label();
            label39 = new Label();
            txtVolumeAB = new NumericEditBox();
            cboExpire = new ComboBox();
            label3 = new Label();
            txtTradingAccountAB = new TextBox();
            groupBox11 = new GroupBox();
            optGoodTillCancelAB = new RadioButton();
            optDayOrderAB = new RadioButton();
            optSessionAB = new RadioButton();
            txtDoneAB = new NumericEditBox();
            txtStockIDAB = new TextBox();
            txtBoardAB = new TextBox();
            label49 = new Label();
            label48 = new Label();
            txtCounterpartAB = new TextBox();
            txtStatusAB = new TextBox();
            txtOverLimitAB = new TextBox();
            label35 = new Label();
            label36 = new Label();
            label43 = new Label();
            label46 = new Label();
            label47 = new Label();
            lblPlafonBid = new TextBox();
            label16 = new Label();
            cboTradingAccountNewAB = new ComboBox();
            txtDoneNewAB = new NumericEditBox();
            label50 = new Label();
            label51 = new Label();
            txtCounterpartNewAB = new TextBox();
            txtStatusNewAB = new TextBox();
            txtOverLimitNewAB = new TextBox();
            label52 = new Label();
            label53 = new Label();
            label60 = new Label();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            btnAmmendBn = new Button();
            panel1.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox12.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox11.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(txtVolumeNewAB);
            panel1.Controls.Add(groupBox10);
            panel1.Controls.Add(groupBox5);
            panel1.Controls.Add(label57);
            panel1.Controls.Add(label56);
            panel1.Location = new Point(405, 222);
            panel1.Name = "panel1";
            panel1.Size = new Size(192, 77);
            panel1.TabIndex = 0;
            // 
            // txtVolumeNewAB
            // 
            txtVolumeNewAB.BackColor = SystemColors.ActiveCaptionText;
            txtVolumeNewAB.DecimalDigits = 0;
            txtVolumeNewAB.Location = new Point(860, 393);
            txtVolumeNewAB.Name = "txtVolumeNewAB";
            txtVolumeNewAB.Size = new Size(98, 20);
            txtVolumeNewAB.TabIndex = 127;
            txtVolumeNewAB.Text = "0";
            txtVolumeNewAB.Visible = false;
            txtVolumeNewAB.KeyDown += OrderAmmendBuyMini_KeyDown;
            // 
            // groupBox10
            // 
            groupBox10.BackColor = Color.Transparent;
            groupBox10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            groupBox10.ForeColor = Color.Yellow;
            groupBox10.Location = new Point(409, 158);
            groupBox10.Margin = new Padding(4);
            groupBox10.Name = "groupBox10";
            groupBox10.Padding = new Padding(4);
            groupBox10.Size = new Size(336, 156);
            groupBox10.TabIndex = 135;
            groupBox10.TabStop = false;
            groupBox10.Text = "Amendment Order Buy";
            groupBox10.Visible = false;
            // 
            // groupBox5
            // 
            groupBox5.BackColor = Color.Red;
            groupBox5.Controls.Add(txtExpire);
            groupBox5.Controls.Add(label2);
            groupBox5.Controls.Add(txtClientIDAB);
            groupBox5.Controls.Add(label41);
            groupBox5.Controls.Add(txtPriceAB);
            groupBox5.Controls.Add(label45);
            groupBox5.Controls.Add(txtLotAB);
            groupBox5.Controls.Add(label44);
            groupBox5.Controls.Add(txtAmountAB);
            groupBox5.Controls.Add(label42);
            groupBox5.Controls.Add(txtTradingLimitAB);
            groupBox5.Controls.Add(label38);
            groupBox5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            groupBox5.ForeColor = Color.Yellow;
            groupBox5.Location = new Point(422, 4);
            groupBox5.Margin = new Padding(4);
            groupBox5.Name = "groupBox5";
            groupBox5.Padding = new Padding(4);
            groupBox5.Size = new Size(199, 221);
            groupBox5.TabIndex = 136;
            groupBox5.TabStop = false;
            groupBox5.Text = "Current Order";
            groupBox5.Visible = false;
            // 
            // txtExpire
            // 
            txtExpire.BackColor = SystemColors.Window;
            txtExpire.Enabled = false;
            txtExpire.Location = new Point(88, 185);
            txtExpire.Name = "txtExpire";
            txtExpire.ReadOnly = true;
            txtExpire.Size = new Size(98, 20);
            txtExpire.TabIndex = 138;
            txtExpire.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label2.ForeColor = Color.Black;
            label2.Location = new Point(7, 194);
            label2.Name = "label2";
            label2.Size = new Size(42, 13);
            label2.TabIndex = 137;
            label2.Text = "Expire";
            // 
            // txtClientIDAB
            // 
            txtClientIDAB.BackColor = SystemColors.Window;
            txtClientIDAB.Enabled = false;
            txtClientIDAB.Location = new Point(88, 17);
            txtClientIDAB.Name = "txtClientIDAB";
            txtClientIDAB.ReadOnly = true;
            txtClientIDAB.Size = new Size(98, 20);
            txtClientIDAB.TabIndex = 120;
            txtClientIDAB.TabStop = false;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label41.ForeColor = Color.Black;
            label41.Location = new Point(7, 20);
            label41.Name = "label41";
            label41.Size = new Size(39, 13);
            label41.TabIndex = 85;
            label41.Text = "&Client";
            // 
            // txtPriceAB
            // 
            txtPriceAB.DecimalDigits = 0;
            txtPriceAB.Enabled = false;
            txtPriceAB.Location = new Point(88, 113);
            txtPriceAB.Name = "txtPriceAB";
            txtPriceAB.ReadOnly = true;
            txtPriceAB.Size = new Size(98, 20);
            txtPriceAB.TabIndex = 2;
            txtPriceAB.TabStop = false;
            txtPriceAB.Text = "0";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label45.ForeColor = Color.Black;
            label45.Location = new Point(7, 113);
            label45.Name = "label45";
            label45.Size = new Size(36, 13);
            label45.TabIndex = 81;
            label45.Text = "&Price";
            // 
            // txtLotAB
            // 
            txtLotAB.DecimalDigits = 0;
            txtLotAB.Enabled = false;
            txtLotAB.Location = new Point(88, 137);
            txtLotAB.Name = "txtLotAB";
            txtLotAB.ReadOnly = true;
            txtLotAB.Size = new Size(98, 20);
            txtLotAB.TabIndex = 3;
            txtLotAB.TabStop = false;
            txtLotAB.Text = "0";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label44.ForeColor = Color.Black;
            label44.Location = new Point(7, 142);
            label44.Name = "label44";
            label44.Size = new Size(31, 13);
            label44.TabIndex = 82;
            label44.Text = "Lots";
            // 
            // txtAmountAB
            // 
            txtAmountAB.DecimalDigits = 0;
            txtAmountAB.Enabled = false;
            txtAmountAB.Location = new Point(88, 161);
            txtAmountAB.Name = "txtAmountAB";
            txtAmountAB.Size = new Size(98, 20);
            txtAmountAB.TabIndex = 111;
            txtAmountAB.TabStop = false;
            txtAmountAB.Text = "0";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label42.ForeColor = Color.Black;
            label42.Location = new Point(7, 172);
            label42.Name = "label42";
            label42.Size = new Size(49, 13);
            label42.TabIndex = 84;
            label42.Text = "Amount";
            // 
            // txtTradingLimitAB
            // 
            txtTradingLimitAB.DecimalDigits = 0;
            txtTradingLimitAB.Enabled = false;
            txtTradingLimitAB.Location = new Point(88, 41);
            txtTradingLimitAB.Name = "txtTradingLimitAB";
            txtTradingLimitAB.Size = new Size(98, 20);
            txtTradingLimitAB.TabIndex = 112;
            txtTradingLimitAB.TabStop = false;
            txtTradingLimitAB.Text = "0";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label38.ForeColor = Color.Black;
            label38.Location = new Point(7, 43);
            label38.Name = "label38";
            label38.Size = new Size(80, 13);
            label38.TabIndex = 96;
            label38.Text = "Trading Limit";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label57.Location = new Point(815, 393);
            label57.Name = "label57";
            label57.Size = new Size(39, 13);
            label57.TabIndex = 93;
            label57.Text = "Lot(s)";
            label57.Visible = false;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label56.Location = new Point(960, 393);
            label56.Name = "label56";
            label56.Size = new Size(54, 13);
            label56.TabIndex = 95;
            label56.Text = "Share(s)";
            label56.Visible = false;
            // 
            // lblLiquidity
            // 
            lblLiquidity.BackColor = Color.LightGray;
            lblLiquidity.Cursor = Cursors.Default;
            lblLiquidity.Enabled = false;
            lblLiquidity.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            lblLiquidity.ForeColor = Color.Black;
            lblLiquidity.Location = new Point(338, 223);
            lblLiquidity.Name = "lblLiquidity";
            lblLiquidity.ReadOnly = true;
            lblLiquidity.Size = new Size(49, 22);
            lblLiquidity.TabIndex = 127;
            lblLiquidity.TabStop = false;
            lblLiquidity.Text = "0.00 %";
            lblLiquidity.TextAlign = HorizontalAlignment.Right;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Font = new Font("Microsoft Sans Serif", 9.75F);
            label58.ForeColor = Color.WhiteSmoke;
            label58.Location = new Point(5, 6);
            label58.Name = "label58";
            label58.Size = new Size(41, 16);
            label58.TabIndex = 85;
            label58.Text = "Client";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label1.ForeColor = Color.WhiteSmoke;
            label1.Location = new Point(281, 228);
            label1.Name = "label1";
            label1.Size = new Size(54, 13);
            label1.TabIndex = 126;
            label1.Text = "Liquidity";
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Font = new Font("Microsoft Sans Serif", 9.75F);
            label63.ForeColor = Color.WhiteSmoke;
            label63.Location = new Point(5, 33);
            label63.Name = "label63";
            label63.Size = new Size(42, 16);
            label63.TabIndex = 80;
            label63.Text = "Stock";
            // 
            // txtBoardNewAB
            // 
            txtBoardNewAB.BackColor = SystemColors.Window;
            txtBoardNewAB.Enabled = false;
            txtBoardNewAB.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            txtBoardNewAB.Location = new Point(70, 30);
            txtBoardNewAB.Name = "txtBoardNewAB";
            txtBoardNewAB.ReadOnly = true;
            txtBoardNewAB.Size = new Size(53, 22);
            txtBoardNewAB.TabIndex = 117;
            txtBoardNewAB.TabStop = false;
            // 
            // txtTradingLimitNewAB
            // 
            txtTradingLimitNewAB.DecimalDigits = 0;
            txtTradingLimitNewAB.DisabledBackColor = Color.White;
            txtTradingLimitNewAB.DisabledForeColor = Color.Black;
            txtTradingLimitNewAB.Enabled = false;
            txtTradingLimitNewAB.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            txtTradingLimitNewAB.Location = new Point(70, 127);
            txtTradingLimitNewAB.Name = "txtTradingLimitNewAB";
            txtTradingLimitNewAB.Size = new Size(180, 22);
            txtTradingLimitNewAB.TabIndex = 112;
            txtTradingLimitNewAB.TabStop = false;
            txtTradingLimitNewAB.Text = "0";
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Font = new Font("Microsoft Sans Serif", 9.75F);
            label62.ForeColor = Color.WhiteSmoke;
            label62.Location = new Point(5, 56);
            label62.Name = "label62";
            label62.Size = new Size(39, 16);
            label62.TabIndex = 81;
            label62.Text = "Price";
            // 
            // txtAmountNewAB
            // 
            txtAmountNewAB.DecimalDigits = 0;
            txtAmountNewAB.DisabledBackColor = Color.White;
            txtAmountNewAB.DisabledForeColor = Color.Black;
            txtAmountNewAB.Enabled = false;
            txtAmountNewAB.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            txtAmountNewAB.Location = new Point(70, 103);
            txtAmountNewAB.Name = "txtAmountNewAB";
            txtAmountNewAB.ReadOnly = true;
            txtAmountNewAB.Size = new Size(180, 22);
            txtAmountNewAB.TabIndex = 111;
            txtAmountNewAB.TabStop = false;
            txtAmountNewAB.Text = "0";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Font = new Font("Microsoft Sans Serif", 9.75F);
            label61.ForeColor = Color.WhiteSmoke;
            label61.Location = new Point(5, 82);
            label61.Name = "label61";
            label61.Size = new Size(33, 16);
            label61.TabIndex = 82;
            label61.Text = "Lots";
            // 
            // txtLotNewAB
            // 
            txtLotNewAB.BackColor = Color.White;
            txtLotNewAB.DecimalDigits = 0;
            txtLotNewAB.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            txtLotNewAB.Location = new Point(70, 79);
            txtLotNewAB.Name = "txtLotNewAB";
            txtLotNewAB.Size = new Size(180, 22);
            txtLotNewAB.TabIndex = 1;
            txtLotNewAB.Text = "0";
            txtLotNewAB.TextChanged += txtLotNewAB_TextChanged;
            txtLotNewAB.KeyDown += OrderAmmendBuyMini_KeyDown;
            txtLotNewAB.Leave += txtLotNewAB_Leave;
            // 
            // groupBox12
            // 
            groupBox12.BackColor = Color.Transparent;
            groupBox12.Controls.Add(optSessionNewAB);
            groupBox12.Controls.Add(optDayOrderNewAB);
            groupBox12.Enabled = false;
            groupBox12.Font = new Font("Microsoft Sans Serif", 9.75F);
            groupBox12.ForeColor = Color.WhiteSmoke;
            groupBox12.Location = new Point(70, 150);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new Size(180, 50);
            groupBox12.TabIndex = 85;
            groupBox12.TabStop = false;
            groupBox12.Text = "Expire";
            // 
            // optSessionNewAB
            // 
            optSessionNewAB.AutoSize = true;
            optSessionNewAB.Font = new Font("Microsoft Sans Serif", 8.25F);
            optSessionNewAB.ForeColor = Color.WhiteSmoke;
            optSessionNewAB.Location = new Point(100, 20);
            optSessionNewAB.Name = "optSessionNewAB";
            optSessionNewAB.Size = new Size(62, 17);
            optSessionNewAB.TabIndex = 50;
            optSessionNewAB.Text = "Session";
            optSessionNewAB.UseVisualStyleBackColor = true;
            optSessionNewAB.KeyUp += OrderAmmendBuyMini_KeyDown;
            // 
            // optDayOrderNewAB
            // 
            optDayOrderNewAB.AutoSize = true;
            optDayOrderNewAB.Checked = true;
            optDayOrderNewAB.Font = new Font("Microsoft Sans Serif", 8.25F);
            optDayOrderNewAB.ForeColor = Color.WhiteSmoke;
            optDayOrderNewAB.Location = new Point(20, 20);
            optDayOrderNewAB.Name = "optDayOrderNewAB";
            optDayOrderNewAB.Size = new Size(73, 17);
            optDayOrderNewAB.TabIndex = 52;
            optDayOrderNewAB.TabStop = true;
            optDayOrderNewAB.Text = "Day Order";
            optDayOrderNewAB.UseVisualStyleBackColor = true;
            optDayOrderNewAB.KeyUp += OrderAmmendBuyMini_KeyDown;
            // 
            // txtStockIDNewAB
            // 
            txtStockIDNewAB.BackColor = Color.White;
            txtStockIDNewAB.Enabled = false;
            txtStockIDNewAB.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            txtStockIDNewAB.ForeColor = Color.Black;
            txtStockIDNewAB.Location = new Point(124, 30);
            txtStockIDNewAB.Name = "txtStockIDNewAB";
            txtStockIDNewAB.ReadOnly = true;
            txtStockIDNewAB.Size = new Size(126, 22);
            txtStockIDNewAB.TabIndex = 118;
            txtStockIDNewAB.TabStop = false;
            // 
            // txtPriceNewAB
            // 
            txtPriceNewAB.BackColor = Color.White;
            txtPriceNewAB.DecimalDigits = 0;
            txtPriceNewAB.EditMode = Janus.Windows.GridEX.NumericEditMode.DecimalAllowed;
            txtPriceNewAB.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            txtPriceNewAB.Location = new Point(70, 55);
            txtPriceNewAB.Name = "txtPriceNewAB";
            txtPriceNewAB.Size = new Size(180, 22);
            txtPriceNewAB.TabIndex = 0;
            txtPriceNewAB.Text = "0";
            txtPriceNewAB.TextChanged += txtPriceNewAB_TextChanged;
            txtPriceNewAB.KeyUp += OrderAmmendBuyMini_KeyDown;
            txtPriceNewAB.Leave += txtPriceNewAB_Leave;
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Font = new Font("Microsoft Sans Serif", 9.75F);
            label59.ForeColor = Color.WhiteSmoke;
            label59.Location = new Point(5, 106);
            label59.Name = "label59";
            label59.Size = new Size(53, 16);
            label59.TabIndex = 84;
            label59.Text = "Amount";
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Font = new Font("Microsoft Sans Serif", 9.75F);
            label55.ForeColor = Color.WhiteSmoke;
            label55.Location = new Point(5, 130);
            label55.Name = "label55";
            label55.Size = new Size(35, 16);
            label55.TabIndex = 96;
            label55.Text = "Limit";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(optGoodTillCancelNewAB);
            groupBox3.Controls.Add(lblRatioBid);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(lblCurrentRatio);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(label40);
            groupBox3.Controls.Add(label39);
            groupBox3.Controls.Add(txtVolumeAB);
            groupBox3.Location = new Point(679, 264);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(285, 123);
            groupBox3.TabIndex = 139;
            groupBox3.TabStop = false;
            groupBox3.Visible = false;
            // 
            // optGoodTillCancelNewAB
            // 
            optGoodTillCancelNewAB.AutoSize = true;
            optGoodTillCancelNewAB.Enabled = false;
            optGoodTillCancelNewAB.Location = new Point(156, 2);
            optGoodTillCancelNewAB.Name = "optGoodTillCancelNewAB";
            optGoodTillCancelNewAB.Size = new Size(103, 17);
            optGoodTillCancelNewAB.TabIndex = 51;
            optGoodTillCancelNewAB.Text = "Good Til&l Cancel";
            optGoodTillCancelNewAB.UseVisualStyleBackColor = true;
            optGoodTillCancelNewAB.Visible = false;
            // 
            // lblRatioBid
            // 
            lblRatioBid.BackColor = Color.LightGray;
            lblRatioBid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblRatioBid.Cursor = Cursors.Default;
            lblRatioBid.Enabled = false;
            lblRatioBid.ForeColor = Color.Black;
            lblRatioBid.Location = new Point(138, 78);
            lblRatioBid.Name = "lblRatioBid";
            lblRatioBid.ReadOnly = true;
            lblRatioBid.Size = new Size(98, 20);
            lblRatioBid.TabIndex = 125;
            lblRatioBid.TabStop = false;
            lblRatioBid.Text = "0.0000 %";
            lblRatioBid.TextAlign = HorizontalAlignment.Right;
            lblRatioBid.Visible = false;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label8.Location = new Point(49, 80);
            label8.Name = "label8";
            label8.Size = new Size(91, 13);
            label8.TabIndex = 122;
            label8.Text = "Potential Ratio";
            label8.Visible = false;
            // 
            // lblCurrentRatio
            // 
            lblCurrentRatio.BackColor = Color.LightGray;
            lblCurrentRatio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblCurrentRatio.Cursor = Cursors.Default;
            lblCurrentRatio.Enabled = false;
            lblCurrentRatio.ForeColor = Color.Black;
            lblCurrentRatio.Location = new Point(138, 52);
            lblCurrentRatio.Name = "lblCurrentRatio";
            lblCurrentRatio.ReadOnly = true;
            lblCurrentRatio.Size = new Size(98, 20);
            lblCurrentRatio.TabIndex = 124;
            lblCurrentRatio.TabStop = false;
            lblCurrentRatio.Text = "0.0000 %";
            lblCurrentRatio.TextAlign = HorizontalAlignment.Right;
            lblCurrentRatio.Visible = false;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label7.Location = new Point(53, 54);
            label7.Name = "label7";
            label7.Size = new Size(82, 13);
            label7.TabIndex = 121;
            label7.Text = "Current Ratio";
            label7.Visible = false;
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label40.Location = new Point(260, -3);
            label40.Name = "label40";
            label40.Size = new Size(39, 13);
            label40.TabIndex = 93;
            label40.Text = "Lot(s)";
            label40.Visible = false;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label39.Location = new Point(256, 54);
            label39.Name = "label39";
            label39.Size = new Size(54, 13);
            label39.TabIndex = 95;
            label39.Text = "Share(s)";
            label39.Visible = false;
            // 
            // txtVolumeAB
            // 
            txtVolumeAB.BackColor = Color.LightGray;
            txtVolumeAB.Enabled = false;
            txtVolumeAB.Location = new Point(156, 54);
            txtVolumeAB.Name = "txtVolumeAB";
            txtVolumeAB.Size = new Size(98, 20);
            txtVolumeAB.TabIndex = 110;
            txtVolumeAB.TabStop = false;
            txtVolumeAB.Visible = false;
            // 
            // cboExpire
            // 
            cboExpire.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboExpire.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboExpire.FormattingEnabled = true;
            cboExpire.Items.AddRange(new object[] { "Session", "Day Order" });
            cboExpire.Location = new Point(920, 419);
            cboExpire.Name = "cboExpire";
            cboExpire.Size = new Size(98, 21);
            cboExpire.TabIndex = 140;
            cboExpire.Visible = false;
            cboExpire.SelectedIndexChanged += cboExpire_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label3.Location = new Point(877, 419);
            label3.Name = "label3";
            label3.Size = new Size(42, 13);
            label3.TabIndex = 139;
            label3.Text = "Expire";
            label3.Visible = false;
            // 
            // txtTradingAccountAB
            // 
            txtTradingAccountAB.BackColor = Color.LightGray;
            txtTradingAccountAB.Enabled = false;
            txtTradingAccountAB.Location = new Point(84, 100);
            txtTradingAccountAB.Name = "txtTradingAccountAB";
            txtTradingAccountAB.ReadOnly = true;
            txtTradingAccountAB.Size = new Size(89, 20);
            txtTradingAccountAB.TabIndex = 121;
            txtTradingAccountAB.TabStop = false;
            // 
            // groupBox11
            // 
            groupBox11.BackColor = Color.Transparent;
            groupBox11.Controls.Add(optGoodTillCancelAB);
            groupBox11.Controls.Add(optDayOrderAB);
            groupBox11.Controls.Add(optSessionAB);
            groupBox11.Enabled = false;
            groupBox11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            groupBox11.Location = new Point(246, 28);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new Size(128, 92);
            groupBox11.TabIndex = 85;
            groupBox11.TabStop = false;
            groupBox11.Text = "Expire";
            // 
            // optGoodTillCancelAB
            // 
            optGoodTillCancelAB.AutoSize = true;
            optGoodTillCancelAB.Enabled = false;
            optGoodTillCancelAB.Location = new Point(6, 65);
            optGoodTillCancelAB.Name = "optGoodTillCancelAB";
            optGoodTillCancelAB.Size = new Size(119, 17);
            optGoodTillCancelAB.TabIndex = 51;
            optGoodTillCancelAB.Text = "Good Til&l Cancel";
            optGoodTillCancelAB.UseVisualStyleBackColor = true;
            optGoodTillCancelAB.Visible = false;
            // 
            // optDayOrderAB
            // 
            optDayOrderAB.AutoSize = true;
            optDayOrderAB.Checked = true;
            optDayOrderAB.Enabled = false;
            optDayOrderAB.Location = new Point(6, 45);
            optDayOrderAB.Name = "optDayOrderAB";
            optDayOrderAB.Size = new Size(82, 17);
            optDayOrderAB.TabIndex = 52;
            optDayOrderAB.TabStop = true;
            optDayOrderAB.Text = "Da&y Order";
            optDayOrderAB.UseVisualStyleBackColor = true;
            // 
            // optSessionAB
            // 
            optSessionAB.AutoSize = true;
            optSessionAB.Enabled = false;
            optSessionAB.Location = new Point(6, 22);
            optSessionAB.Name = "optSessionAB";
            optSessionAB.Size = new Size(69, 17);
            optSessionAB.TabIndex = 50;
            optSessionAB.Text = "Sessio&n";
            optSessionAB.UseVisualStyleBackColor = true;
            // 
            // txtDoneAB
            // 
            txtDoneAB.BackColor = Color.LightGray;
            txtDoneAB.DecimalDigits = 0;
            txtDoneAB.Enabled = false;
            txtDoneAB.Location = new Point(84, 80);
            txtDoneAB.Name = "txtDoneAB";
            txtDoneAB.Size = new Size(89, 20);
            txtDoneAB.TabIndex = 119;
            txtDoneAB.TabStop = false;
            txtDoneAB.Text = "0";
            // 
            // txtStockIDAB
            // 
            txtStockIDAB.BackColor = Color.LightGray;
            txtStockIDAB.Enabled = false;
            txtStockIDAB.Location = new Point(84, 63);
            txtStockIDAB.Name = "txtStockIDAB";
            txtStockIDAB.ReadOnly = true;
            txtStockIDAB.Size = new Size(89, 20);
            txtStockIDAB.TabIndex = 118;
            txtStockIDAB.TabStop = false;
            // 
            // txtBoardAB
            // 
            txtBoardAB.BackColor = Color.LightGray;
            txtBoardAB.Enabled = false;
            txtBoardAB.Location = new Point(84, 20);
            txtBoardAB.Name = "txtBoardAB";
            txtBoardAB.ReadOnly = true;
            txtBoardAB.Size = new Size(89, 20);
            txtBoardAB.TabIndex = 117;
            txtBoardAB.TabStop = false;
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label49.Location = new Point(44, 84);
            label49.Name = "label49";
            label49.Size = new Size(37, 13);
            label49.TabIndex = 116;
            label49.Text = "Done";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label48.Location = new Point(8, 46);
            label48.Name = "label48";
            label48.Size = new Size(73, 13);
            label48.TabIndex = 114;
            label48.Text = "Counterpart";
            // 
            // txtCounterpartAB
            // 
            txtCounterpartAB.BackColor = Color.LightGray;
            txtCounterpartAB.Enabled = false;
            txtCounterpartAB.Location = new Point(84, 42);
            txtCounterpartAB.Name = "txtCounterpartAB";
            txtCounterpartAB.ReadOnly = true;
            txtCounterpartAB.Size = new Size(89, 20);
            txtCounterpartAB.TabIndex = 113;
            txtCounterpartAB.TabStop = false;
            // 
            // txtStatusAB
            // 
            txtStatusAB.BackColor = Color.Black;
            txtStatusAB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtStatusAB.Cursor = Cursors.Default;
            txtStatusAB.ForeColor = Color.White;
            txtStatusAB.Location = new Point(180, 39);
            txtStatusAB.Name = "txtStatusAB";
            txtStatusAB.ReadOnly = true;
            txtStatusAB.Size = new Size(38, 20);
            txtStatusAB.TabIndex = 109;
            txtStatusAB.TabStop = false;
            txtStatusAB.Text = "o";
            txtStatusAB.TextAlign = HorizontalAlignment.Center;
            // 
            // txtOverLimitAB
            // 
            txtOverLimitAB.BackColor = Color.Black;
            txtOverLimitAB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtOverLimitAB.ForeColor = Color.White;
            txtOverLimitAB.Location = new Point(179, 83);
            txtOverLimitAB.Name = "txtOverLimitAB";
            txtOverLimitAB.ReadOnly = true;
            txtOverLimitAB.Size = new Size(38, 20);
            txtOverLimitAB.TabIndex = 108;
            txtOverLimitAB.TabStop = false;
            txtOverLimitAB.Text = "N";
            txtOverLimitAB.TextAlign = HorizontalAlignment.Center;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label35.Location = new Point(176, 26);
            label35.Name = "label35";
            label35.Size = new Size(43, 13);
            label35.TabIndex = 107;
            label35.Text = "Status";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label36.Location = new Point(176, 71);
            label36.Name = "label36";
            label36.Size = new Size(64, 13);
            label36.TabIndex = 106;
            label36.Text = "Over Limit";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label43.Location = new Point(5, 104);
            label43.Name = "label43";
            label43.Size = new Size(76, 13);
            label43.TabIndex = 83;
            label43.Text = "&Trading Acc";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label46.Location = new Point(28, 68);
            label46.Name = "label46";
            label46.Size = new Size(53, 13);
            label46.TabIndex = 80;
            label46.Text = "S&ecurity";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label47.Location = new Point(41, 24);
            label47.Name = "label47";
            label47.Size = new Size(40, 13);
            label47.TabIndex = 79;
            label47.Text = "Boar&d";
            // 
            // lblPlafonBid
            // 
            lblPlafonBid.BackColor = Color.LightGray;
            lblPlafonBid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblPlafonBid.Cursor = Cursors.Default;
            lblPlafonBid.Enabled = false;
            lblPlafonBid.ForeColor = Color.Black;
            lblPlafonBid.Location = new Point(84, 83);
            lblPlafonBid.Name = "lblPlafonBid";
            lblPlafonBid.ReadOnly = true;
            lblPlafonBid.Size = new Size(90, 20);
            lblPlafonBid.TabIndex = 126;
            lblPlafonBid.TabStop = false;
            lblPlafonBid.Text = "0";
            lblPlafonBid.TextAlign = HorizontalAlignment.Right;
            lblPlafonBid.Visible = false;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label16.Location = new Point(2, 83);
            label16.Name = "label16";
            label16.Size = new Size(76, 13);
            label16.TabIndex = 123;
            label16.Text = "Plafon + Bid";
            label16.Visible = false;
            // 
            // cboTradingAccountNewAB
            // 
            cboTradingAccountNewAB.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboTradingAccountNewAB.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboTradingAccountNewAB.FormattingEnabled = true;
            cboTradingAccountNewAB.Items.AddRange(new object[] { "I", "A" });
            cboTradingAccountNewAB.Location = new Point(84, 61);
            cboTradingAccountNewAB.Name = "cboTradingAccountNewAB";
            cboTradingAccountNewAB.Size = new Size(89, 21);
            cboTradingAccountNewAB.TabIndex = 3;
            cboTradingAccountNewAB.Text = "I";
            cboTradingAccountNewAB.KeyUp += OrderAmmendBuyMini_KeyDown;
            // 
            // txtDoneNewAB
            // 
            txtDoneNewAB.BackColor = Color.LightGray;
            txtDoneNewAB.DecimalDigits = 0;
            txtDoneNewAB.Enabled = false;
            txtDoneNewAB.Location = new Point(84, 40);
            txtDoneNewAB.Name = "txtDoneNewAB";
            txtDoneNewAB.Size = new Size(89, 20);
            txtDoneNewAB.TabIndex = 119;
            txtDoneNewAB.TabStop = false;
            txtDoneNewAB.Text = "0";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label50.Location = new Point(44, 44);
            label50.Name = "label50";
            label50.Size = new Size(37, 13);
            label50.TabIndex = 116;
            label50.Text = "Done";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label51.Location = new Point(8, 23);
            label51.Name = "label51";
            label51.Size = new Size(73, 13);
            label51.TabIndex = 114;
            label51.Text = "Counterpart";
            // 
            // txtCounterpartNewAB
            // 
            txtCounterpartNewAB.BackColor = Color.LightGray;
            txtCounterpartNewAB.Enabled = false;
            txtCounterpartNewAB.Location = new Point(84, 19);
            txtCounterpartNewAB.Name = "txtCounterpartNewAB";
            txtCounterpartNewAB.ReadOnly = true;
            txtCounterpartNewAB.Size = new Size(89, 20);
            txtCounterpartNewAB.TabIndex = 113;
            txtCounterpartNewAB.TabStop = false;
            // 
            // txtStatusNewAB
            // 
            txtStatusNewAB.BackColor = Color.Black;
            txtStatusNewAB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtStatusNewAB.Cursor = Cursors.Default;
            txtStatusNewAB.ForeColor = Color.White;
            txtStatusNewAB.Location = new Point(186, 37);
            txtStatusNewAB.Name = "txtStatusNewAB";
            txtStatusNewAB.ReadOnly = true;
            txtStatusNewAB.Size = new Size(38, 20);
            txtStatusNewAB.TabIndex = 109;
            txtStatusNewAB.TabStop = false;
            txtStatusNewAB.Text = "o";
            txtStatusNewAB.TextAlign = HorizontalAlignment.Center;
            // 
            // txtOverLimitNewAB
            // 
            txtOverLimitNewAB.BackColor = Color.Black;
            txtOverLimitNewAB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtOverLimitNewAB.ForeColor = Color.White;
            txtOverLimitNewAB.Location = new Point(185, 81);
            txtOverLimitNewAB.Name = "txtOverLimitNewAB";
            txtOverLimitNewAB.ReadOnly = true;
            txtOverLimitNewAB.Size = new Size(38, 20);
            txtOverLimitNewAB.TabIndex = 108;
            txtOverLimitNewAB.TabStop = false;
            txtOverLimitNewAB.Text = "N";
            txtOverLimitNewAB.TextAlign = HorizontalAlignment.Center;
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label52.Location = new Point(182, 24);
            label52.Name = "label52";
            label52.Size = new Size(43, 13);
            label52.TabIndex = 107;
            label52.Text = "Status";
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label53.Location = new Point(182, 69);
            label53.Name = "label53";
            label53.Size = new Size(64, 13);
            label53.TabIndex = 106;
            label53.Text = "Over Limit";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            label60.Location = new Point(5, 65);
            label60.Name = "label60";
            label60.Size = new Size(76, 13);
            label60.TabIndex = 83;
            label60.Text = "&Trading Acc";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(groupBox11);
            groupBox1.Controls.Add(txtOverLimitAB);
            groupBox1.Controls.Add(label35);
            groupBox1.Controls.Add(txtStatusAB);
            groupBox1.Controls.Add(label36);
            groupBox1.Controls.Add(txtCounterpartAB);
            groupBox1.Controls.Add(label47);
            groupBox1.Controls.Add(label48);
            groupBox1.Controls.Add(txtTradingAccountAB);
            groupBox1.Controls.Add(label49);
            groupBox1.Controls.Add(label46);
            groupBox1.Controls.Add(txtBoardAB);
            groupBox1.Controls.Add(txtStockIDAB);
            groupBox1.Controls.Add(txtDoneAB);
            groupBox1.Controls.Add(label43);
            groupBox1.Location = new Point(668, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(386, 125);
            groupBox1.TabIndex = 137;
            groupBox1.TabStop = false;
            groupBox1.Text = "Prev Order (Hidden)";
            groupBox1.Visible = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(lblPlafonBid);
            groupBox2.Controls.Add(label16);
            groupBox2.Controls.Add(label60);
            groupBox2.Controls.Add(cboTradingAccountNewAB);
            groupBox2.Controls.Add(txtDoneNewAB);
            groupBox2.Controls.Add(label50);
            groupBox2.Controls.Add(label53);
            groupBox2.Controls.Add(label51);
            groupBox2.Controls.Add(label52);
            groupBox2.Controls.Add(txtCounterpartNewAB);
            groupBox2.Controls.Add(txtOverLimitNewAB);
            groupBox2.Controls.Add(txtStatusNewAB);
            groupBox2.Location = new Point(668, 139);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(386, 119);
            groupBox2.TabIndex = 138;
            groupBox2.TabStop = false;
            groupBox2.Text = "New Order (Hidden)";
            groupBox2.Visible = false;
            // 
            // btnAmmendBn
            // 
            btnAmmendBn.BackColor = Color.WhiteSmoke;
            btnAmmendBn.Font = new Font("Arial", 12.0F, FontStyle.Bold);
            btnAmmendBn.ForeColor = Color.Black;
            btnAmmendBn.Location = new Point(130, 220);
            btnAmmendBn.Name = "btnAmmendBn";
            btnAmmendBn.Size = new Size(120, 35);
            btnAmmendBn.TabIndex = 141;
            btnAmmendBn.Text = "AMEND";
            btnAmmendBn.UseVisualStyleBackColor = false;
            btnAmmendBn.Click += BtnAmmendBClick;
            // 
            // OrderAmmendBuyMini
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.Goldenrod;
            Controls.Add(btnAmmendBn);
            Controls.Add(cboExpire);
            Controls.Add(label3);
            Controls.Add(panel1);
            Controls.Add(lblLiquidity);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(label58);
            Controls.Add(label1);
            Controls.Add(groupBox1);
            Controls.Add(label55);
            Controls.Add(label63);
            Controls.Add(label59);
            Controls.Add(txtPriceNewAB);
            Controls.Add(txtBoardNewAB);
            Controls.Add(txtStockIDNewAB);
            Controls.Add(txtTradingLimitNewAB);
            Controls.Add(label62);
            Controls.Add(groupBox12);
            Controls.Add(txtAmountNewAB);
            Controls.Add(txtLotNewAB);
            Controls.Add(label61);
            Name = "OrderAmmendBuyMini";
            Size = new Size(260, 260);
            Load += OrderAmmendBuyMini_Load;
            VisibleChanged += OrderAmmendBuyMini_VisibleChanged;
            Enter += pnlAmmendB_Enter;
            KeyDown += OrderAmmendBuyMini_KeyDown;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

    }

    #endregion
  }
}

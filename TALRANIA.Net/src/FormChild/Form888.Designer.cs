namespace TALRANIA.Net.FormChild
{
    partial class Form888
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHeaderForeColor = new System.Windows.Forms.Label();
            this.lblAlternateBackColor = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblSellColor = new System.Windows.Forms.Label();
            this.lblBuyColor = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lblBUnderwriter = new System.Windows.Forms.Label();
            this.lblForeignColor = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblDomesticColor = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblHeaderBackColor = new System.Windows.Forms.Label();
            this.lblStatusDefault = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtThemeName = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblOrderBookHeader = new System.Windows.Forms.Label();
            this.lblOrderBookLots = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblPriceEqualColor = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblPriceDownColor = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblPriceUpColor = new System.Windows.Forms.Label();
            this.lblForeColor = new System.Windows.Forms.Label();
            this.lblBackColorText = new System.Windows.Forms.Label();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lblMatchColor = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblPartialColor = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblRejectColor = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblAmendColor = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblOpenColor = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblWaitOpenColor = new System.Windows.Forms.Label();
            this.listColorBox = new System.Windows.Forms.ListBox();
            this.colorPick = new System.Windows.Forms.ColorDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblHeaderForeColor);
            this.groupBox1.Controls.Add(this.lblAlternateBackColor);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.lblHeaderBackColor);
            this.groupBox1.Controls.Add(this.lblStatusDefault);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtThemeName);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnApply);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.lblForeColor);
            this.groupBox1.Controls.Add(this.lblBackColorText);
            this.groupBox1.Controls.Add(this.lblBackColor);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(12, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 327);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Grid Color Settings";
            // 
            // lblHeaderForeColor
            // 
            this.lblHeaderForeColor.BackColor = System.Drawing.Color.Black;
            this.lblHeaderForeColor.Location = new System.Drawing.Point(287, 92);
            this.lblHeaderForeColor.Name = "lblHeaderForeColor";
            this.lblHeaderForeColor.Size = new System.Drawing.Size(42, 26);
            this.lblHeaderForeColor.TabIndex = 27;
            // 
            // lblAlternateBackColor
            // 
            this.lblAlternateBackColor.BackColor = System.Drawing.Color.Black;
            this.lblAlternateBackColor.Location = new System.Drawing.Point(491, 51);
            this.lblAlternateBackColor.Name = "lblAlternateBackColor";
            this.lblAlternateBackColor.Size = new System.Drawing.Size(42, 26);
            this.lblAlternateBackColor.TabIndex = 23;
            this.lblAlternateBackColor.Click += new System.EventHandler(this.setColorItem);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblSellColor);
            this.groupBox6.Controls.Add(this.lblBuyColor);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Location = new System.Drawing.Point(339, 73);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(218, 47);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Order";
            // 
            // lblSellColor
            // 
            this.lblSellColor.BackColor = System.Drawing.Color.Black;
            this.lblSellColor.Location = new System.Drawing.Point(151, 12);
            this.lblSellColor.Name = "lblSellColor";
            this.lblSellColor.Size = new System.Drawing.Size(42, 26);
            this.lblSellColor.TabIndex = 7;
            this.lblSellColor.Click += new System.EventHandler(this.setColorItem);
            this.lblSellColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblSellColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // lblBuyColor
            // 
            this.lblBuyColor.BackColor = System.Drawing.Color.Black;
            this.lblBuyColor.Location = new System.Drawing.Point(51, 12);
            this.lblBuyColor.Name = "lblBuyColor";
            this.lblBuyColor.Size = new System.Drawing.Size(42, 26);
            this.lblBuyColor.TabIndex = 5;
            this.lblBuyColor.Click += new System.EventHandler(this.setColorItem);
            this.lblBuyColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblBuyColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Buy";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(108, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Sell";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(189, 98);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 13);
            this.label18.TabIndex = 28;
            this.label18.Text = "Header Fore Color";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(345, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Alternate Back Color";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.lblBUnderwriter);
            this.groupBox5.Controls.Add(this.lblForeignColor);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.lblDomesticColor);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Location = new System.Drawing.Point(9, 269);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(363, 49);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Broker Color";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(239, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "Underwriter";
            // 
            // lblBUnderwriter
            // 
            this.lblBUnderwriter.BackColor = System.Drawing.Color.Black;
            this.lblBUnderwriter.Location = new System.Drawing.Point(306, 16);
            this.lblBUnderwriter.Name = "lblBUnderwriter";
            this.lblBUnderwriter.Size = new System.Drawing.Size(42, 26);
            this.lblBUnderwriter.TabIndex = 12;
            this.lblBUnderwriter.Click += new System.EventHandler(this.setColorItem);
            this.lblBUnderwriter.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblBUnderwriter.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // lblForeignColor
            // 
            this.lblForeignColor.BackColor = System.Drawing.Color.Black;
            this.lblForeignColor.Location = new System.Drawing.Point(58, 16);
            this.lblForeignColor.Name = "lblForeignColor";
            this.lblForeignColor.Size = new System.Drawing.Size(42, 26);
            this.lblForeignColor.TabIndex = 14;
            this.lblForeignColor.Click += new System.EventHandler(this.setColorItem);
            this.lblForeignColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblForeignColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 23);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(42, 13);
            this.label25.TabIndex = 15;
            this.label25.Text = "Foreign";
            // 
            // lblDomesticColor
            // 
            this.lblDomesticColor.BackColor = System.Drawing.Color.Black;
            this.lblDomesticColor.Location = new System.Drawing.Point(175, 16);
            this.lblDomesticColor.Name = "lblDomesticColor";
            this.lblDomesticColor.Size = new System.Drawing.Size(42, 26);
            this.lblDomesticColor.TabIndex = 16;
            this.lblDomesticColor.Click += new System.EventHandler(this.setColorItem);
            this.lblDomesticColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblDomesticColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(118, 23);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(51, 13);
            this.label27.TabIndex = 17;
            this.label27.Text = "Domestic";
            // 
            // lblHeaderBackColor
            // 
            this.lblHeaderBackColor.BackColor = System.Drawing.Color.Black;
            this.lblHeaderBackColor.Location = new System.Drawing.Point(133, 92);
            this.lblHeaderBackColor.Name = "lblHeaderBackColor";
            this.lblHeaderBackColor.Size = new System.Drawing.Size(42, 26);
            this.lblHeaderBackColor.TabIndex = 25;
            // 
            // lblStatusDefault
            // 
            this.lblStatusDefault.AutoSize = true;
            this.lblStatusDefault.ForeColor = System.Drawing.Color.Red;
            this.lblStatusDefault.Location = new System.Drawing.Point(312, 26);
            this.lblStatusDefault.Name = "lblStatusDefault";
            this.lblStatusDefault.Size = new System.Drawing.Size(92, 13);
            this.lblStatusDefault.TabIndex = 21;
            this.lblStatusDefault.Text = "(Current Selected)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 98);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "Header Back Color";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Name :";
            // 
            // txtThemeName
            // 
            this.txtThemeName.Location = new System.Drawing.Point(67, 22);
            this.txtThemeName.Name = "txtThemeName";
            this.txtThemeName.Size = new System.Drawing.Size(239, 20);
            this.txtThemeName.TabIndex = 19;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.lblOrderBookHeader);
            this.groupBox4.Controls.Add(this.lblOrderBookLots);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Location = new System.Drawing.Point(451, 123);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(106, 140);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "OrderBook";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Lots Color";
            // 
            // lblOrderBookHeader
            // 
            this.lblOrderBookHeader.BackColor = System.Drawing.Color.Black;
            this.lblOrderBookHeader.Location = new System.Drawing.Point(40, 46);
            this.lblOrderBookHeader.Name = "lblOrderBookHeader";
            this.lblOrderBookHeader.Size = new System.Drawing.Size(42, 26);
            this.lblOrderBookHeader.TabIndex = 9;
            this.lblOrderBookHeader.Click += new System.EventHandler(this.setColorItem);
            this.lblOrderBookHeader.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblOrderBookHeader.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // lblOrderBookLots
            // 
            this.lblOrderBookLots.BackColor = System.Drawing.Color.Black;
            this.lblOrderBookLots.Location = new System.Drawing.Point(40, 103);
            this.lblOrderBookLots.Name = "lblOrderBookLots";
            this.lblOrderBookLots.Size = new System.Drawing.Size(42, 26);
            this.lblOrderBookLots.TabIndex = 13;
            this.lblOrderBookLots.Click += new System.EventHandler(this.setColorItem);
            this.lblOrderBookLots.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblOrderBookLots.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Header Text";
            // 
            // btnAdd
            // 
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Location = new System.Drawing.Point(493, 280);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(64, 39);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Create New";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnApply
            // 
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Location = new System.Drawing.Point(391, 280);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(96, 39);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply Change to Selected";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(189, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Fore Color";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.lblPriceEqualColor);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.lblPriceDownColor);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.lblPriceUpColor);
            this.groupBox3.Location = new System.Drawing.Point(339, 123);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(106, 140);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Price";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 105);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Down";
            // 
            // lblPriceEqualColor
            // 
            this.lblPriceEqualColor.BackColor = System.Drawing.Color.Black;
            this.lblPriceEqualColor.Location = new System.Drawing.Point(52, 27);
            this.lblPriceEqualColor.Name = "lblPriceEqualColor";
            this.lblPriceEqualColor.Size = new System.Drawing.Size(42, 26);
            this.lblPriceEqualColor.TabIndex = 9;
            this.lblPriceEqualColor.Click += new System.EventHandler(this.setColorItem);
            this.lblPriceEqualColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblPriceEqualColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Up";
            // 
            // lblPriceDownColor
            // 
            this.lblPriceDownColor.BackColor = System.Drawing.Color.Black;
            this.lblPriceDownColor.Location = new System.Drawing.Point(52, 98);
            this.lblPriceDownColor.Name = "lblPriceDownColor";
            this.lblPriceDownColor.Size = new System.Drawing.Size(42, 26);
            this.lblPriceDownColor.TabIndex = 13;
            this.lblPriceDownColor.Click += new System.EventHandler(this.setColorItem);
            this.lblPriceDownColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblPriceDownColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Equal";
            // 
            // lblPriceUpColor
            // 
            this.lblPriceUpColor.BackColor = System.Drawing.Color.Black;
            this.lblPriceUpColor.Location = new System.Drawing.Point(52, 63);
            this.lblPriceUpColor.Name = "lblPriceUpColor";
            this.lblPriceUpColor.Size = new System.Drawing.Size(42, 26);
            this.lblPriceUpColor.TabIndex = 11;
            this.lblPriceUpColor.Click += new System.EventHandler(this.setColorItem);
            this.lblPriceUpColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblPriceUpColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // lblForeColor
            // 
            this.lblForeColor.BackColor = System.Drawing.Color.Black;
            this.lblForeColor.Location = new System.Drawing.Point(287, 51);
            this.lblForeColor.Name = "lblForeColor";
            this.lblForeColor.Size = new System.Drawing.Size(42, 26);
            this.lblForeColor.TabIndex = 3;
            this.lblForeColor.Click += new System.EventHandler(this.setColorItem);
            this.lblForeColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblForeColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // lblBackColorText
            // 
            this.lblBackColorText.AutoSize = true;
            this.lblBackColorText.Location = new System.Drawing.Point(16, 58);
            this.lblBackColorText.Name = "lblBackColorText";
            this.lblBackColorText.Size = new System.Drawing.Size(59, 13);
            this.lblBackColorText.TabIndex = 2;
            this.lblBackColorText.Text = "Back Color";
            // 
            // lblBackColor
            // 
            this.lblBackColor.BackColor = System.Drawing.Color.Black;
            this.lblBackColor.Location = new System.Drawing.Point(133, 51);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(42, 26);
            this.lblBackColor.TabIndex = 1;
            this.lblBackColor.Click += new System.EventHandler(this.setColorItem);
            this.lblBackColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblBackColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.lblMatchColor);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.lblPartialColor);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.lblRejectColor);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.lblAmendColor);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.lblOpenColor);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.lblWaitOpenColor);
            this.groupBox2.Location = new System.Drawing.Point(9, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(316, 140);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Status Color";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(156, 105);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(84, 13);
            this.label23.TabIndex = 20;
            this.label23.Text = "Match Order (M)";
            // 
            // lblMatchColor
            // 
            this.lblMatchColor.BackColor = System.Drawing.Color.Black;
            this.lblMatchColor.Location = new System.Drawing.Point(258, 98);
            this.lblMatchColor.Name = "lblMatchColor";
            this.lblMatchColor.Size = new System.Drawing.Size(42, 26);
            this.lblMatchColor.TabIndex = 19;
            this.lblMatchColor.Click += new System.EventHandler(this.setColorItem);
            this.lblMatchColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblMatchColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(156, 70);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(85, 13);
            this.label21.TabIndex = 18;
            this.label21.Text = "Partial Match (P)";
            // 
            // lblPartialColor
            // 
            this.lblPartialColor.BackColor = System.Drawing.Color.Black;
            this.lblPartialColor.Location = new System.Drawing.Point(258, 63);
            this.lblPartialColor.Name = "lblPartialColor";
            this.lblPartialColor.Size = new System.Drawing.Size(42, 26);
            this.lblPartialColor.TabIndex = 17;
            this.lblPartialColor.Click += new System.EventHandler(this.setColorItem);
            this.lblPartialColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblPartialColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(156, 34);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 13);
            this.label19.TabIndex = 16;
            this.label19.Text = "Rejected Order (R)";
            // 
            // lblRejectColor
            // 
            this.lblRejectColor.BackColor = System.Drawing.Color.Black;
            this.lblRejectColor.Location = new System.Drawing.Point(258, 27);
            this.lblRejectColor.Name = "lblRejectColor";
            this.lblRejectColor.Size = new System.Drawing.Size(42, 26);
            this.lblRejectColor.TabIndex = 15;
            this.lblRejectColor.Click += new System.EventHandler(this.setColorItem);
            this.lblRejectColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblRejectColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 105);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 13);
            this.label17.TabIndex = 14;
            this.label17.Text = "Amend Order (A)";
            // 
            // lblAmendColor
            // 
            this.lblAmendColor.BackColor = System.Drawing.Color.Black;
            this.lblAmendColor.Location = new System.Drawing.Point(106, 98);
            this.lblAmendColor.Name = "lblAmendColor";
            this.lblAmendColor.Size = new System.Drawing.Size(42, 26);
            this.lblAmendColor.TabIndex = 13;
            this.lblAmendColor.Click += new System.EventHandler(this.setColorItem);
            this.lblAmendColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblAmendColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Open Order (O)";
            // 
            // lblOpenColor
            // 
            this.lblOpenColor.BackColor = System.Drawing.Color.Black;
            this.lblOpenColor.Location = new System.Drawing.Point(106, 63);
            this.lblOpenColor.Name = "lblOpenColor";
            this.lblOpenColor.Size = new System.Drawing.Size(42, 26);
            this.lblOpenColor.TabIndex = 11;
            this.lblOpenColor.Click += new System.EventHandler(this.setColorItem);
            this.lblOpenColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblOpenColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 34);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "Wait Open (o)";
            // 
            // lblWaitOpenColor
            // 
            this.lblWaitOpenColor.BackColor = System.Drawing.Color.Black;
            this.lblWaitOpenColor.Location = new System.Drawing.Point(106, 27);
            this.lblWaitOpenColor.Name = "lblWaitOpenColor";
            this.lblWaitOpenColor.Size = new System.Drawing.Size(42, 26);
            this.lblWaitOpenColor.TabIndex = 9;
            this.lblWaitOpenColor.Click += new System.EventHandler(this.setColorItem);
            this.lblWaitOpenColor.MouseEnter += new System.EventHandler(this.itemColor_MouseEnter);
            this.lblWaitOpenColor.MouseLeave += new System.EventHandler(this.itemColor_MouseLeave);
            // 
            // listColorBox
            // 
            this.listColorBox.FormattingEnabled = true;
            this.listColorBox.Location = new System.Drawing.Point(12, 23);
            this.listColorBox.Name = "listColorBox";
            this.listColorBox.Size = new System.Drawing.Size(417, 69);
            this.listColorBox.TabIndex = 1;
            this.listColorBox.SelectedIndexChanged += new System.EventHandler(this.listColorBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "select theme color here :";
            // 
            // btnDefault
            // 
            this.btnDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDefault.Location = new System.Drawing.Point(435, 23);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(77, 69);
            this.btnDefault.TabIndex = 19;
            this.btnDefault.Text = "Set Selected as Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnDel
            // 
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.Location = new System.Drawing.Point(518, 23);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(62, 69);
            this.btnDel.TabIndex = 21;
            this.btnDel.Text = "Del Selected";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // Form888
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(592, 431);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listColorBox);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form888";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Themes Color Setting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form888_FormClosed);
            this.Load += new System.EventHandler(this.Form888_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox listColorBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblForeColor;
        private System.Windows.Forms.Label lblBackColorText;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSellColor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblBuyColor;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblPriceEqualColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblPriceDownColor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblPriceUpColor;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblOpenColor;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblWaitOpenColor;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblRejectColor;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblAmendColor;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblMatchColor;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblPartialColor;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblDomesticColor;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblForeignColor;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ColorDialog colorPick;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblOrderBookHeader;
        private System.Windows.Forms.Label lblOrderBookLots;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtThemeName;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label lblStatusDefault;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblBUnderwriter;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblAlternateBackColor;
        private System.Windows.Forms.Label lblHeaderForeColor;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblHeaderBackColor;
        private System.Windows.Forms.Label label10;
    }
}

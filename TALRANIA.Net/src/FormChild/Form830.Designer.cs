namespace TALRANIA.Net.FormChild
{
    partial class Form830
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
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cboStockID = new System.Windows.Forms.ComboBox();
            this.cboStockName = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbYear = new System.Windows.Forms.RadioButton();
            this.rbQuarter = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cboQuarter = new System.Windows.Forms.ComboBox();
            this.cboYears = new System.Windows.Forms.ComboBox();
            this.grdxFundamental = new TALRANIA.LayoutTools.GridEXAdv();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdxFundamental)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRefresh.Location = new System.Drawing.Point(717, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(74, 25);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // cboStockID
            // 
            this.cboStockID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockID.DisplayMember = "StockID";
            this.cboStockID.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new System.Drawing.Point(62, 3);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new System.Drawing.Size(81, 24);
            this.cboStockID.TabIndex = 0;
            this.cboStockID.ValueMember = "StockID";
            this.cboStockID.SelectedIndexChanged += new System.EventHandler(this.CboStockID_SelectedIndexChanged);
            // 
            // cboStockName
            // 
            this.cboStockName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockName.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStockName.FormattingEnabled = true;
            this.cboStockName.Location = new System.Drawing.Point(145, 3);
            this.cboStockName.Name = "cboStockName";
            this.cboStockName.Size = new System.Drawing.Size(287, 24);
            this.cboStockName.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(24)))), ((int)(((byte)(29)))));
            this.panel1.Controls.Add(this.rbYear);
            this.panel1.Controls.Add(this.rbQuarter);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.cboStockID);
            this.panel1.Controls.Add(this.cboStockName);
            this.panel1.Controls.Add(this.cboQuarter);
            this.panel1.Controls.Add(this.cboYears);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.panel1.ForeColor = System.Drawing.SystemColors.Window;
            this.panel1.Location = new System.Drawing.Point(3, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 30);
            this.panel1.TabIndex = 0;
            // 
            // rbYear
            // 
            this.rbYear.AutoSize = true;
            this.rbYear.Location = new System.Drawing.Point(437, 7);
            this.rbYear.Name = "rbYear";
            this.rbYear.Size = new System.Drawing.Size(47, 17);
            this.rbYear.TabIndex = 2;
            this.rbYear.Text = "Year";
            this.rbYear.UseVisualStyleBackColor = true;
            this.rbYear.CheckedChanged += new System.EventHandler(this.RbYear_CheckedChanged);
            // 
            // rbQuarter
            // 
            this.rbQuarter.AutoSize = true;
            this.rbQuarter.Checked = true;
            this.rbQuarter.Location = new System.Drawing.Point(490, 7);
            this.rbQuarter.Name = "rbQuarter";
            this.rbQuarter.Size = new System.Drawing.Size(60, 17);
            this.rbQuarter.TabIndex = 3;
            this.rbQuarter.TabStop = true;
            this.rbQuarter.Text = "Quarter";
            this.rbQuarter.UseVisualStyleBackColor = true;
            this.rbQuarter.CheckedChanged += new System.EventHandler(this.RbQuarter_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Stock";
            // 
            // cboQuarter
            // 
            this.cboQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQuarter.FormattingEnabled = true;
            this.cboQuarter.Location = new System.Drawing.Point(570, 5);
            this.cboQuarter.Name = "cboQuarter";
            this.cboQuarter.Size = new System.Drawing.Size(128, 21);
            this.cboQuarter.TabIndex = 4;
            this.cboQuarter.SelectedIndexChanged += new System.EventHandler(this.CboQuarter_SelectedIndexChanged);
            // 
            // cboYears
            // 
            this.cboYears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYears.FormattingEnabled = true;
            this.cboYears.Location = new System.Drawing.Point(570, 2);
            this.cboYears.Name = "cboYears";
            this.cboYears.Size = new System.Drawing.Size(128, 21);
            this.cboYears.TabIndex = 8;
            this.cboYears.SelectedIndexChanged += new System.EventHandler(this.CboYears_SelectedIndexChanged);
            // 
            // grdxFundamental
            // 
            this.grdxFundamental.AppFontFamily = null;
            this.grdxFundamental.DataSource = null;
            this.grdxFundamental.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxFundamental.Location = new System.Drawing.Point(3, 53);
            this.grdxFundamental.Name = "grdxFundamental";
            this.grdxFundamental.RepositoryManager = null;
            this.grdxFundamental.Size = new System.Drawing.Size(794, 394);
            this.grdxFundamental.TabIndex = 1;
            // 
            // Form830
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.grdxFundamental);
            this.Controls.Add(this.panel1);
            this.Name = "Form830";
            this.Text = "Income Statement";
            this.Activated += new System.EventHandler(this.Form830_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form830_FormClosed);
            this.Load += new System.EventHandler(this.Form830_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.grdxFundamental, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdxFundamental)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cboStockID;
        private System.Windows.Forms.ComboBox cboStockName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbYear;
        private System.Windows.Forms.RadioButton rbQuarter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboQuarter;
        private System.Windows.Forms.ComboBox cboYears;
        private TALRANIA.LayoutTools.GridEXAdv grdxFundamental;
    }
}

namespace TALRANIA.Net.FormChild
{
    partial class Form000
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
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDellAllstock = new System.Windows.Forms.Button();
            this.btnRemoveWatchlist = new System.Windows.Forms.Button();
            this.btnAddWatchlist = new System.Windows.Forms.Button();
            this.cboStockID = new System.Windows.Forms.ComboBox();
            this.cboWatchlist = new System.Windows.Forms.ComboBox();
            this.quote1 = new TALRANIA.Net.CustomizedControl.Quote();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tblHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(737, 20);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSave.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSave.Location = new System.Drawing.Point(660, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(74, 24);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDellAllstock
            // 
            this.btnDellAllstock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDellAllstock.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDellAllstock.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDellAllstock.Location = new System.Drawing.Point(580, 3);
            this.btnDellAllstock.Name = "btnDellAllstock";
            this.btnDellAllstock.Size = new System.Drawing.Size(74, 24);
            this.btnDellAllstock.TabIndex = 7;
            this.btnDellAllstock.Text = "Clear All";
            this.btnDellAllstock.UseVisualStyleBackColor = false;
            this.btnDellAllstock.Click += new System.EventHandler(this.tsItemDeleteAll_Click);
            // 
            // btnRemoveWatchlist
            // 
            this.btnRemoveWatchlist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveWatchlist.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRemoveWatchlist.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRemoveWatchlist.Location = new System.Drawing.Point(143, 3);
            this.btnRemoveWatchlist.Name = "btnRemoveWatchlist";
            this.btnRemoveWatchlist.Size = new System.Drawing.Size(44, 24);
            this.btnRemoveWatchlist.TabIndex = 4;
            this.btnRemoveWatchlist.Text = "-";
            this.btnRemoveWatchlist.UseVisualStyleBackColor = false;
            this.btnRemoveWatchlist.Click += new System.EventHandler(this.btnRemoveWatchlist_Click);
            // 
            // btnAddWatchlist
            // 
            this.btnAddWatchlist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddWatchlist.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddWatchlist.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddWatchlist.Location = new System.Drawing.Point(93, 3);
            this.btnAddWatchlist.Name = "btnAddWatchlist";
            this.btnAddWatchlist.Size = new System.Drawing.Size(44, 24);
            this.btnAddWatchlist.TabIndex = 3;
            this.btnAddWatchlist.Text = "+";
            this.btnAddWatchlist.UseVisualStyleBackColor = false;
            this.btnAddWatchlist.Click += new System.EventHandler(this.btnAddWatchlist_Click);
            // 
            // cboStockID
            // 
            this.cboStockID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboStockID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new System.Drawing.Point(234, 4);
            this.cboStockID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new System.Drawing.Size(74, 21);
            this.cboStockID.TabIndex = 2;
            this.cboStockID.SelectedIndexChanged += new System.EventHandler(this.cboStockID_SelectedIndexChanged);
            // 
            // cboWatchlist
            // 
            this.cboWatchlist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboWatchlist.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboWatchlist.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboWatchlist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWatchlist.FormattingEnabled = true;
            this.cboWatchlist.Location = new System.Drawing.Point(3, 4);
            this.cboWatchlist.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.cboWatchlist.Name = "cboWatchlist";
            this.cboWatchlist.Size = new System.Drawing.Size(84, 21);
            this.cboWatchlist.TabIndex = 1;
            this.cboWatchlist.SelectedIndexChanged += new System.EventHandler(this.cboWatchlist_SelectedIndexChanged);
            // 
            // quote1
            // 
            this.quote1.Data = TALRANIA.Net.CustomizedControl.Quote.EnumRequestFrom.FavStock;
            this.quote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quote1.Location = new System.Drawing.Point(3, 53);
            this.quote1.Name = "quote1";
            this.quote1.Size = new System.Drawing.Size(737, 244);
            this.quote1.TabIndex = 18;
            // 
            // tblHeader
            // 
            this.tblHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(24)))), ((int)(((byte)(29)))));
            this.tblHeader.ColumnCount = 8;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblHeader.Controls.Add(this.btnSave, 7, 0);
            this.tblHeader.Controls.Add(this.cboWatchlist, 0, 0);
            this.tblHeader.Controls.Add(this.btnDellAllstock, 6, 0);
            this.tblHeader.Controls.Add(this.btnAddWatchlist, 1, 0);
            this.tblHeader.Controls.Add(this.cboStockID, 4, 0);
            this.tblHeader.Controls.Add(this.btnRemoveWatchlist, 2, 0);
            this.tblHeader.Controls.Add(this.label1, 3, 0);
            this.tblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblHeader.ForeColor = System.Drawing.SystemColors.Window;
            this.tblHeader.Location = new System.Drawing.Point(3, 23);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeader.Size = new System.Drawing.Size(737, 30);
            this.tblHeader.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(193, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 30);
            this.label1.TabIndex = 9;
            this.label1.Text = "Stock";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(743, 300);
            this.Controls.Add(this.quote1);
            this.Controls.Add(this.tblHeader);
            this.Name = "Form000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Favorite Stock";
            this.Activated += new System.EventHandler(this.frm000_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm000_FormClosed);
            this.Load += new System.EventHandler(this.frm000_Load);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.tblHeader, 0);
            this.Controls.SetChildIndex(this.quote1, 0);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cboWatchlist;
        private System.Windows.Forms.ComboBox cboStockID;
        private System.Windows.Forms.Button btnAddWatchlist;
        private TALRANIA.Net.CustomizedControl.Quote quote1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDellAllstock;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRemoveWatchlist;
    }
}

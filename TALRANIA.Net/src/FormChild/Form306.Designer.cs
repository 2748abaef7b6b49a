namespace TALRANIA.Net.FormChild
{
    partial class Form306
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblStockIID1;
        private System.Windows.Forms.TextBox txtStockID;
        private TALRANIA.LayoutTools.GridEXAdv gridxValuation;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStockIID1 = new System.Windows.Forms.Label();
            this.txtStockID = new System.Windows.Forms.TextBox();
            this.gridxValuation = new TALRANIA.LayoutTools.GridEXAdv();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridxValuation)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(23, 24, 29);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lblStockIID1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtStockID, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.ForeColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(594, 30);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblStockIID1
            // 
            this.lblStockIID1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStockIID1.AutoSize = true;
            this.lblStockIID1.Location = new System.Drawing.Point(3, 0);
            this.lblStockIID1.Name = "lblStockIID1";
            this.lblStockIID1.Size = new System.Drawing.Size(35, 30);
            this.lblStockIID1.TabIndex = 1;
            this.lblStockIID1.Text = "Stock";
            this.lblStockIID1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStockID
            // 
            this.txtStockID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStockID.Location = new System.Drawing.Point(44, 4);
            this.txtStockID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.txtStockID.Name = "txtStockID";
            this.txtStockID.Size = new System.Drawing.Size(100, 20);
            this.txtStockID.TabIndex = 0;
            this.txtStockID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStockID_KeyDown);
            // 
            // gridxValuation
            // 
            this.gridxValuation.AppFontFamily = null;
            this.gridxValuation.DataSource = null;
            this.gridxValuation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridxValuation.Location = new System.Drawing.Point(3, 53);
            this.gridxValuation.Name = "gridxValuation";
            this.gridxValuation.RepositoryManager = null;
            this.gridxValuation.Size = new System.Drawing.Size(594, 365);
            this.gridxValuation.TabIndex = 18;
            this.gridxValuation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridxStockNotation_MouseDown);
            this.gridxValuation.Resize += new System.EventHandler(this.gridxStockNotation_Resize);
            // 
            // Form306
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 421);
            this.Controls.Add(this.gridxValuation);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form306";
            this.Text = "Stock Valuation";
            this.Activated += new System.EventHandler(this.Form306_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form306_FormClosed);
            this.Load += new System.EventHandler(this.Form306_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.gridxValuation, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridxValuation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

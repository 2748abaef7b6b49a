namespace TALRANIA.Net.FormChild
{
    partial class Form025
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
            this.orderSellPortfolio1 = new TALRANIA.Net.CustomizedControl.OrderSellPortfolio();
            this.SuspendLayout();
            // 
            // orderSellPortfolio1
            // 
            this.orderSellPortfolio1.BackColor = System.Drawing.Color.PaleGreen;
            this.orderSellPortfolio1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderSellPortfolio1.ForeColor = System.Drawing.Color.Black;
            this.orderSellPortfolio1.Location = new System.Drawing.Point(2, 22);
            this.orderSellPortfolio1.Name = "orderSellPortfolio1";
            this.orderSellPortfolio1.Price = "0";
            this.orderSellPortfolio1.Size = new System.Drawing.Size(700, 261);
            this.orderSellPortfolio1.StockId = "";
            this.orderSellPortfolio1.TabIndex = 0;
            // 
            // Form025
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(704, 285);
            this.Controls.Add(this.orderSellPortfolio1);
            this.Name = "Form025";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Order Portfolio";
            this.Deactivate += new System.EventHandler(this.Form025_Deactivate);
            this.Load += new System.EventHandler(this.Form025_Load);
            this.Activated += new System.EventHandler(this.Form025_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form025_FormClosed);
            this.Controls.SetChildIndex(this.orderSellPortfolio1, 0);
            this.ResumeLayout(false);
        }

        private TALRANIA.Net.CustomizedControl.OrderSellPortfolio orderSellPortfolio1;
    }
}

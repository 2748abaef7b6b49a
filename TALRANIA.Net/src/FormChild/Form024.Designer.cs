namespace TALRANIA.Net.FormChild
{
    partial class Form024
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
            this.orderSellArms1 = new TALRANIA.Net.CustomizedControl.OrderSellArms();
            this.SuspendLayout();
            // 
            // orderSellArms1
            // 
            this.orderSellArms1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(161)))), ((int)(((byte)(75)))));
            this.orderSellArms1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderSellArms1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.orderSellArms1.Location = new System.Drawing.Point(2, 22);
            this.orderSellArms1.Name = "orderSellArms1";
            this.orderSellArms1.Price = "0";
            this.orderSellArms1.Size = new System.Drawing.Size(751, 291);
            this.orderSellArms1.StockId = "";
            this.orderSellArms1.TabIndex = 0;
            this.orderSellArms1.Load += new System.EventHandler(this.orderSellArms1_Load);
            // 
            // Form024
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(755, 315);
            this.Controls.Add(this.orderSellArms1);
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Name = "Form024";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Order Sell";
            this.Deactivate += new System.EventHandler(this.Form024_Deactivate);
            this.Load += new System.EventHandler(this.Form024_Load);
            this.Activated += new System.EventHandler(this.Form024_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form024_FormClosed);
            this.Controls.SetChildIndex(this.orderSellArms1, 0);
            this.ResumeLayout(false);
        }

        private TALRANIA.Net.CustomizedControl.OrderSellArms orderSellArms1;
    }
}

namespace TALRANIA.Net.FormChild
{
    partial class Form026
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
            this.orderSell_OCO1 = new TALRANIA.Net.CustomizedControl.OrderSell_OCO();
            this.SuspendLayout();
            // 
            // orderSell_OCO1
            // 
            this.orderSell_OCO1.BackColor = System.Drawing.Color.PaleGreen;
            this.orderSell_OCO1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderSell_OCO1.Location = new System.Drawing.Point(5, 25);
            this.orderSell_OCO1.Name = "orderSell_OCO1";
            this.orderSell_OCO1.Price = "0";
            this.orderSell_OCO1.Size = new System.Drawing.Size(652, 270);
            this.orderSell_OCO1.StockId = "";
            this.orderSell_OCO1.TabIndex = 0;
            // 
            // Form026
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(662, 300);
            this.Controls.Add(this.orderSell_OCO1);
            this.Name = "Form026";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "One Cancel Other";
            this.Activated += new System.EventHandler(this.Form026_Activated);
            this.Deactivate += new System.EventHandler(this.Form026_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form026_FormClosed);
            this.Load += new System.EventHandler(this.Form026_Load);
            this.Controls.SetChildIndex(this.orderSell_OCO1, 0);
            this.ResumeLayout(false);
        }

        private TALRANIA.Net.CustomizedControl.OrderSell_OCO orderSell_OCO1;
    }
}

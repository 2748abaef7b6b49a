namespace TALRANIA.Net.FormChild
{
    partial class Form012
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
            this.orderAmmendSell1 = new TALRANIA.Net.CustomizedControl.OrderAmmendSell();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(668, 20);
            // 
            // orderAmmendSell1
            // 
            this.orderAmmendSell1.BackColor = System.Drawing.Color.PaleGreen;
            this.orderAmmendSell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderAmmendSell1.Location = new System.Drawing.Point(3, 23);
            this.orderAmmendSell1.Name = "orderAmmendSell1";
            this.orderAmmendSell1.Size = new System.Drawing.Size(668, 329);
            this.orderAmmendSell1.TabIndex = 0;
            // 
            // Form012
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(674, 355);
            this.Controls.Add(this.orderAmmendSell1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(674, 355);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(674, 355);
            this.Name = "Form012";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "012";
            this.Text = "Order Amend Sell";
            this.Activated += new System.EventHandler(this.Form012_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form012_FormClosed);
            this.Load += new System.EventHandler(this.Form012_Load);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.orderAmmendSell1, 0);
            this.ResumeLayout(false);
        }

        private TALRANIA.Net.CustomizedControl.OrderAmmendSell orderAmmendSell1;
    }
}

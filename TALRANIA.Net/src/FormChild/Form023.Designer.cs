namespace TALRANIA.Net.FormChild
{
    partial class Form023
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
            this.orderBuyArms1 = new TALRANIA.Net.CustomizedControl.OrderBuyArms();
            this.SuspendLayout();
            // 
            // orderBuyArms1
            // 
            this.orderBuyArms1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(40)))), ((int)(((byte)(27)))));
            this.orderBuyArms1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderBuyArms1.Font = new System.Drawing.Font("Clear Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orderBuyArms1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.orderBuyArms1.Location = new System.Drawing.Point(2, 22);
            this.orderBuyArms1.Name = "orderBuyArms1";
            this.orderBuyArms1.Price = "0";
            this.orderBuyArms1.Size = new System.Drawing.Size(741, 381);
            this.orderBuyArms1.StockId = "";
            this.orderBuyArms1.TabIndex = 13;
            // 
            // Form023
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(745, 405);
            this.Controls.Add(this.orderBuyArms1);
            this.Name = "Form023";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Order Buy";
            this.Deactivate += new System.EventHandler(this.Form023_Deactivate);
            this.Load += new System.EventHandler(this.Form023_Load);
            this.Activated += new System.EventHandler(this.Form023_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form023_FormClosed);
            this.Controls.SetChildIndex(this.orderBuyArms1, 0);
            this.ResumeLayout(false);
        }

        private TALRANIA.Net.CustomizedControl.OrderBuyArms orderBuyArms1;
    }
}

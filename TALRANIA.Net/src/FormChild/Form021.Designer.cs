namespace TALRANIA.Net.FormChild
{
    partial class Form021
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
            this.orderWithdraw1 = new TALRANIA.Net.CustomizedControl.OrderWithdraw();
            this.SuspendLayout();
            // 
            // orderWithdraw1
            // 
            this.orderWithdraw1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderWithdraw1.Location = new System.Drawing.Point(2, 22);
            this.orderWithdraw1.Name = "orderWithdraw1";
            this.orderWithdraw1.Size = new System.Drawing.Size(788, 360);
            this.orderWithdraw1.TabIndex = 0;
            // 
            // Form021
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(792, 384);
            this.Controls.Add(this.orderWithdraw1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form021";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "021";
            this.Text = "Order Withdraw";
            this.Load += new System.EventHandler(this.frm021_Load);
            this.Controls.SetChildIndex(this.orderWithdraw1, 0);
            this.ResumeLayout(false);
        }

        private TALRANIA.Net.CustomizedControl.OrderWithdraw orderWithdraw1;
    }
}

namespace TALRANIA.Net.CustomizedControl
{
    partial class CompositeTicker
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
            this.valueTicker1 = new TALRANIA.StringTicker.ValueTicker();
            this.SuspendLayout();
            // 
            // valueTicker1
            // 
            this.valueTicker1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTicker1.Location = new System.Drawing.Point(0, 0);
            this.valueTicker1.Name = "valueTicker1";
            this.valueTicker1.Running = false;
            this.valueTicker1.Size = new System.Drawing.Size(835, 20);
            this.valueTicker1.TabIndex = 10;
            // 
            // CompositeTicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.valueTicker1);
            this.Name = "CompositeTicker";
            this.Size = new System.Drawing.Size(835, 20);
            this.Load += new System.EventHandler(this.CompositeTicker_Load);
            this.ResumeLayout(false);
        }

        private TALRANIA.StringTicker.ValueTicker valueTicker1;
    }
}

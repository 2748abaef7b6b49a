namespace TALRANIA.Net.FormChild
{
    partial class Form801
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
            this.quote1 = new TALRANIA.Net.CustomizedControl.Quote();
            this.SuspendLayout();
            // 
            // quote1
            // 
            this.quote1.Data = TALRANIA.Net.CustomizedControl.Quote.EnumRequestFrom.IDXIndex;
            this.quote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quote1.Location = new System.Drawing.Point(3, 23);
            this.quote1.Margin = new System.Windows.Forms.Padding(0);
            this.quote1.Name = "quote1";
            this.quote1.Size = new System.Drawing.Size(794, 404);
            this.quote1.TabIndex = 8;
            this.quote1.Resize += new System.EventHandler(this.quote1_Resize);
            // 
            // Form801
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 430);
            this.Controls.Add(this.quote1);
            this.Name = "Form801";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " IDX Index";
            this.Activated += new System.EventHandler(this.Frm801_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm801_FormClosed);
            this.Load += new System.EventHandler(this.Frm801_Load);
            this.Controls.SetChildIndex(this.quote1, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private TALRANIA.Net.CustomizedControl.Quote quote1;
    }
}

namespace TALRANIA.Net.FormChild
{
    partial class Form802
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
            this.quote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quote1.Location = new System.Drawing.Point(5, 25);
            this.quote1.Name = "quote1";
            this.quote1.Size = new System.Drawing.Size(362, 464);
            this.quote1.TabIndex = 8;
            // 
            // Form802
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(372, 494);
            this.Controls.Add(this.quote1);
            this.Name = "Form802";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Foreign Exchange";
            this.Load += new System.EventHandler(this.frm802_Load);
            this.Activated += new System.EventHandler(this.frm802_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm802_FormClosed);
            this.Controls.SetChildIndex(this.quote1, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private TALRANIA.Net.CustomizedControl.Quote quote1;
    }
}

namespace TALRANIA.Net.FormChild
{
    partial class Form354
    {
        private System.ComponentModel.IContainer components;
        private TALRANIA.Net.CustomizedControl.S21Chart s21Chart1;
        private System.Windows.Forms.Timer tmrProcess;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.s21Chart1 = new TALRANIA.Net.CustomizedControl.S21Chart();
            this.tmrProcess = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(794, 20);
            // 
            // s21Chart1
            // 
            this.s21Chart1.BackColor = System.Drawing.Color.Black;
            this.s21Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s21Chart1.IntradayData = false;
            this.s21Chart1.Location = new System.Drawing.Point(3, 23);
            this.s21Chart1.Name = "s21Chart1";
            this.s21Chart1.Size = new System.Drawing.Size(794, 494);
            this.s21Chart1.TabIndex = 0;
            // 
            // tmrProcess
            // 
            this.tmrProcess.Enabled = true;
            this.tmrProcess.Tick += new System.EventHandler(this.tmrProcess_Tick);
            // 
            // Form354
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 520);
            this.Controls.Add(this.s21Chart1);
            this.Name = "Form354";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Historical Chart";
            this.Activated += new System.EventHandler(this.Form354_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form354_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form354_FormClosed);
            this.Load += new System.EventHandler(this.Form354_Load);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.s21Chart1, 0);
            this.ResumeLayout(false);
        }
    }
}

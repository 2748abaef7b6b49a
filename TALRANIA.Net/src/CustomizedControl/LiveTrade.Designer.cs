namespace TALRANIA.Net.CustomizedControl
{
    partial class LiveTrade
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
            this.components = new System.ComponentModel.Container();
            this.grdxLiveTrade = new TALRANIA.LayoutTools.GridEXAdv();
            this.tmrProcess = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdxLiveTrade)).BeginInit();
            this.SuspendLayout();
            // 
            // grdxLiveTrade
            // 
            this.grdxLiveTrade.DataSource = null;
            this.grdxLiveTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxLiveTrade.Location = new System.Drawing.Point(0, 0);
            this.grdxLiveTrade.Name = "grdxLiveTrade";
            this.grdxLiveTrade.RepositoryManager = null;
            this.grdxLiveTrade.Size = new System.Drawing.Size(601, 522);
            this.grdxLiveTrade.TabIndex = 2;
            // 
            // tmrProcess
            // 
            this.tmrProcess.Enabled = true;
            this.tmrProcess.Interval = 250;
            this.tmrProcess.Tick += new System.EventHandler(this.tmrProcess_Tick);
            // 
            // LiveTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grdxLiveTrade);
            this.Name = "LiveTrade";
            this.Size = new System.Drawing.Size(601, 522);
            this.Load += new System.EventHandler(this.LiveTrade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdxLiveTrade)).EndInit();
            this.ResumeLayout(false);
        }

        private TALRANIA.LayoutTools.GridEXAdv grdxLiveTrade;
        private System.Windows.Forms.Timer tmrProcess;
    }
}

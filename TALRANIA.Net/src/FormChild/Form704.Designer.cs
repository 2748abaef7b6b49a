namespace TALRANIA.Net.FormChild
{
    partial class Form704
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
            this.components = new System.ComponentModel.Container();
            this.grdxLiveTrade = new TALRANIA.LayoutTools.GridEXAdv();
            this.tmrDraw = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdxLiveTrade)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(587, 20);
            // 
            // grdxLiveTrade
            // 
            this.grdxLiveTrade.AppFontFamily = null;
            this.grdxLiveTrade.DataSource = null;
            this.grdxLiveTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxLiveTrade.Location = new System.Drawing.Point(3, 23);
            this.grdxLiveTrade.Name = "grdxLiveTrade";
            this.grdxLiveTrade.RepositoryManager = null;
            this.grdxLiveTrade.Size = new System.Drawing.Size(587, 495);
            this.grdxLiveTrade.TabIndex = 1;
            // 
            // tmrDraw
            // 
            this.tmrDraw.Enabled = true;
            this.tmrDraw.Tick += new System.EventHandler(this.tmrDraw_Tick);
            // 
            // Form704
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(593, 521);
            this.Controls.Add(this.grdxLiveTrade);
            this.Name = "Form704";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Running Trade";
            this.Activated += new System.EventHandler(this.frm704_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form704_FormClosed);
            this.Load += new System.EventHandler(this.frm704_Load);
            this.ResizeEnd += new System.EventHandler(this.Form704_ResizeEnd);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.grdxLiveTrade, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdxLiveTrade)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TALRANIA.LayoutTools.GridEXAdv grdxLiveTrade;
        private System.Windows.Forms.Timer tmrDraw;
    }
}

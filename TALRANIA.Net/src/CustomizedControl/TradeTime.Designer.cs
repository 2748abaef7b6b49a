namespace TALRANIA.Net.CustomizedControl
{
    partial class TradeTime
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grdxMarketTrade = new TALRANIA.LayoutTools.GridEXAdv();
            ((System.ComponentModel.ISupportInitialize)(this.grdxMarketTrade)).BeginInit();
            this.SuspendLayout();
            // 
            // grdxMarketTrade
            // 
            this.grdxMarketTrade.AppFontFamily = null;
            this.grdxMarketTrade.DataSource = null;
            this.grdxMarketTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxMarketTrade.Location = new System.Drawing.Point(0, 0);
            this.grdxMarketTrade.Name = "grdxMarketTrade";
            this.grdxMarketTrade.RepositoryManager = null;
            this.grdxMarketTrade.Size = new System.Drawing.Size(445, 295);
            this.grdxMarketTrade.TabIndex = 0;
            // 
            // TradeTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdxMarketTrade);
            this.Name = "TradeTime";
            this.Size = new System.Drawing.Size(445, 295);
            this.Load += new System.EventHandler(this.TradeTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdxMarketTrade)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TALRANIA.LayoutTools.GridEXAdv grdxMarketTrade;
    }
}

namespace TALRANIA.Net.CustomizedControl
{
    partial class TradeBook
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
            this.grdxTotalTradePrice = new TALRANIA.LayoutTools.GridEXAdv();
            ((System.ComponentModel.ISupportInitialize)(this.grdxTotalTradePrice)).BeginInit();
            this.SuspendLayout();
            // 
            // grdxTotalTradePrice
            // 
            this.grdxTotalTradePrice.AppFontFamily = null;
            this.grdxTotalTradePrice.DataSource = null;
            this.grdxTotalTradePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxTotalTradePrice.Location = new System.Drawing.Point(0, 0);
            this.grdxTotalTradePrice.Name = "grdxTotalTradePrice";
            this.grdxTotalTradePrice.RepositoryManager = null;
            this.grdxTotalTradePrice.Size = new System.Drawing.Size(287, 208);
            this.grdxTotalTradePrice.TabIndex = 0;
            // 
            // TradeBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdxTotalTradePrice);
            this.Name = "TradeBook";
            this.Size = new System.Drawing.Size(287, 208);
            this.Load += new System.EventHandler(this.TradeBook_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdxTotalTradePrice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TALRANIA.LayoutTools.GridEXAdv grdxTotalTradePrice;
    }
}

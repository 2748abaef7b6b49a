using System.ComponentModel;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    partial class Form808
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Quote quote1;
        private TableLayoutPanel tblHeader;
        private System.Windows.Forms.NumericUpDown txtPage;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnRefresh;
        private ComboBox cboStockID;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.quote1 = new Quote();
            this.tblHeader = new TableLayoutPanel();
            this.cboStockID = new ComboBox();
            this.txtPage = new System.Windows.Forms.NumericUpDown();
            this.btnLast = new System.Windows.Forms.Button();
            this.lblStock = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
            this.SuspendLayout();
            // 
            // quote1
            // 
            this.quote1.Data = Quote.EnumRequestFrom.IDXIndex;
            this.quote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quote1.Location = new System.Drawing.Point(3, 53);
            this.quote1.Name = "quote1";
            this.quote1.Size = new System.Drawing.Size(796, 398);
            this.quote1.TabIndex = 8;
            // 
            // tblHeader
            // 
            this.tblHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(24)))), ((int)(((byte)(29)))));
            this.tblHeader.ColumnCount = 9;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblHeader.Controls.Add(this.cboStockID, 1, 0);
            this.tblHeader.Controls.Add(this.txtPage, 7, 0);
            this.tblHeader.Controls.Add(this.btnLast, 5, 0);
            this.tblHeader.Controls.Add(this.lblStock, 0, 0);
            this.tblHeader.Controls.Add(this.btnFirst, 2, 0);
            this.tblHeader.Controls.Add(this.lblPage, 6, 0);
            this.tblHeader.Controls.Add(this.btnPrev, 3, 0);
            this.tblHeader.Controls.Add(this.btnNext, 4, 0);
            this.tblHeader.Controls.Add(this.btnRefresh, 8, 0);
            this.tblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblHeader.ForeColor = System.Drawing.SystemColors.Window;
            this.tblHeader.Location = new System.Drawing.Point(3, 23);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblHeader.Size = new System.Drawing.Size(796, 30);
            this.tblHeader.TabIndex = 18;
            // 
            // cboStockID
            // 
            this.cboStockID.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cboStockID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboStockID.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new System.Drawing.Point(53, 3);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new System.Drawing.Size(74, 21);
            this.cboStockID.TabIndex = 19;
            this.cboStockID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStockID_KeyDown);
            // 
            // txtPage
            // 
            this.txtPage.Location = new System.Drawing.Point(659, 3);
            this.txtPage.Name = "txtPage";
            this.txtPage.Size = new System.Drawing.Size(54, 20);
            this.txtPage.TabIndex = 20;
            this.txtPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnLast
            // 
            this.btnLast.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.btnLast.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLast.ForeColor = System.Drawing.Color.Black;
            this.btnLast.Location = new System.Drawing.Point(313, 3);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(54, 24);
            this.btnLast.TabIndex = 19;
            this.btnLast.Text = "Last";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // lblStock
            // 
            this.lblStock.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lblStock.AutoSize = true;
            this.lblStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStock.Location = new System.Drawing.Point(3, 0);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(44, 30);
            this.lblStock.TabIndex = 7;
            this.lblStock.Text = "Stock";
            this.lblStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.btnFirst.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(133, 3);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(54, 24);
            this.btnFirst.TabIndex = 9;
            this.btnFirst.Text = "First";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lblPage.AutoSize = true;
            this.lblPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage.Location = new System.Drawing.Point(373, 0);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(280, 30);
            this.lblPage.TabIndex = 8;
            this.lblPage.Text = "Page";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.btnPrev.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrev.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrev.Location = new System.Drawing.Point(193, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(54, 24);
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = "Prev";
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Location = new System.Drawing.Point(253, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(54, 24);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Location = new System.Drawing.Point(719, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(74, 24);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Go Page";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnPage_Click);
            // 
            // Form808
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(802, 454);
            this.Controls.Add(this.quote1);
            this.Controls.Add(this.tblHeader);
            this.Name = "Form808";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "All Regular Stocks";
            this.Activated += new System.EventHandler(this.frm808_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm808_FormClosed);
            this.Load += new System.EventHandler(this.frm808_Load);
            this.Controls.SetChildIndex(this.tblHeader, 0);
            this.Controls.SetChildIndex(this.quote1, 0);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

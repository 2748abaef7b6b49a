using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
	partial class Form836
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			components = new System.ComponentModel.Container();
			tblHeader = new TableLayoutPanel();
			btnRefresh = new Button();
			lblStock = new Label();
			txtPrice = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			lblBoard = new Label();
			cboBoardID = new ComboBox();
			cboStockID = new ComboBox();
			label2 = new Label();
			btnNext = new Button();
			btnPrev = new Button();
			grdxMarketOrder = new TALRANIA.LayoutTools.GridEXAdv();
			timer = new Timer(components);
			tblHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)grdxMarketOrder).BeginInit();
			SuspendLayout();
			// 
			// tblHeader
			// 
			tblHeader.BackColor = Color.FromArgb(23, 24, 29);
			tblHeader.ColumnCount = 10;
			tblHeader.ColumnStyles.Add(new ColumnStyle());
			tblHeader.ColumnStyles.Add(new ColumnStyle());
			tblHeader.ColumnStyles.Add(new ColumnStyle());
			tblHeader.ColumnStyles.Add(new ColumnStyle());
			tblHeader.ColumnStyles.Add(new ColumnStyle());
			tblHeader.ColumnStyles.Add(new ColumnStyle());
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			tblHeader.Controls.Add(btnRefresh, 9, 0);
			tblHeader.Controls.Add(lblStock, 2, 0);
			tblHeader.Controls.Add(txtPrice, 5, 0);
			tblHeader.Controls.Add(lblBoard, 0, 0);
			tblHeader.Controls.Add(cboBoardID, 1, 0);
			tblHeader.Controls.Add(cboStockID, 3, 0);
			tblHeader.Controls.Add(label2, 4, 0);
			tblHeader.Controls.Add(btnNext, 8, 0);
			tblHeader.Controls.Add(btnPrev, 7, 0);
			tblHeader.Dock = DockStyle.Top;
			tblHeader.ForeColor = SystemColors.Window;
			tblHeader.Location = new Point(3, 23);
			tblHeader.Name = "tblHeader";
			tblHeader.RowCount = 1;
			tblHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tblHeader.Size = new Size(644, 30);
			tblHeader.TabIndex = 8;
			// 
			// btnRefresh
			// 
			btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnRefresh.BackColor = Color.WhiteSmoke;
			btnRefresh.ForeColor = Color.Black;
			btnRefresh.Location = new Point(567, 3);
			btnRefresh.Name = "btnRefresh";
			btnRefresh.Size = new Size(74, 24);
			btnRefresh.TabIndex = 12;
			btnRefresh.Text = "Refresh";
			btnRefresh.UseVisualStyleBackColor = false;
			btnRefresh.Click += btnRefresh_Click;
			// 
			// lblStock
			// 
			lblStock.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblStock.AutoSize = true;
			lblStock.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblStock.Location = new Point(94, 0);
			lblStock.Name = "lblStock";
			lblStock.Size = new Size(35, 30);
			lblStock.TabIndex = 12;
			lblStock.Text = "Stock";
			lblStock.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtPrice
			// 
			txtPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			txtPrice.BorderStyle = default(Janus.Windows.GridEX.BorderStyle);
			txtPrice.DecimalDigits = 0;
			txtPrice.Font = new Font("Microsoft Sans Serif", 9.75F);
			txtPrice.ForeColor = SystemColors.ControlText;
			txtPrice.Location = new Point(252, 3);
			txtPrice.Name = "txtPrice";
			txtPrice.Size = new Size(94, 20);
			txtPrice.TabIndex = 11;
			txtPrice.Text = "0";
			txtPrice.KeyDown += TxtPrice_KeyDown;
			// 
			// lblBoard
			// 
			lblBoard.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblBoard.AutoSize = true;
			lblBoard.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblBoard.Location = new Point(3, 0);
			lblBoard.Name = "lblBoard";
			lblBoard.Size = new Size(35, 30);
			lblBoard.TabIndex = 4;
			lblBoard.Text = "Board";
			lblBoard.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cboBoardID
			// 
			cboBoardID.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			cboBoardID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cboBoardID.AutoCompleteSource = AutoCompleteSource.ListItems;
			cboBoardID.FormattingEnabled = true;
			cboBoardID.Location = new Point(44, 3);
			cboBoardID.Name = "cboBoardID";
			cboBoardID.Size = new Size(44, 21);
			cboBoardID.TabIndex = 8;
			cboBoardID.TabStop = false;
			cboBoardID.SelectedIndexChanged += cboBoardID_SelectedIndexChanged;
			// 
			// cboStockID
			// 
			cboStockID.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			cboStockID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cboStockID.AutoCompleteSource = AutoCompleteSource.ListItems;
			cboStockID.FormattingEnabled = true;
			cboStockID.Location = new Point(135, 3);
			cboStockID.Name = "cboStockID";
			cboStockID.Size = new Size(74, 21);
			cboStockID.TabIndex = 5;
			cboStockID.SelectedIndexChanged += cboStockID_SelectedIndexChanged;
			// 
			// label2
			// 
			label2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			label2.AutoSize = true;
			label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label2.Location = new Point(215, 0);
			label2.Name = "label2";
			label2.Size = new Size(31, 30);
			label2.TabIndex = 10;
			label2.Text = "Price";
			label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// btnNext
			// 
			btnNext.BackColor = Color.WhiteSmoke;
			btnNext.ForeColor = Color.Black;
			btnNext.Location = new Point(487, 3);
			btnNext.Name = "btnNext";
			btnNext.Size = new Size(74, 24);
			btnNext.TabIndex = 7;
			btnNext.Text = "Next";
			btnNext.UseVisualStyleBackColor = false;
			btnNext.Click += btnNext_Click;
			// 
			// btnPrev
			// 
			btnPrev.BackColor = Color.WhiteSmoke;
			btnPrev.ForeColor = Color.Black;
			btnPrev.Location = new Point(407, 3);
			btnPrev.Name = "btnPrev";
			btnPrev.Size = new Size(74, 24);
			btnPrev.TabIndex = 6;
			btnPrev.Text = "Prev";
			btnPrev.UseVisualStyleBackColor = false;
			btnPrev.Click += btnPrev_Click;
			// 
			// grdxMarketOrder
			// 
			grdxMarketOrder.AppFontFamily = null;
			grdxMarketOrder.DataSource = null;
			grdxMarketOrder.Dock = DockStyle.Fill;
			grdxMarketOrder.Location = new Point(3, 53);
			grdxMarketOrder.Name = "grdxMarketOrder";
			grdxMarketOrder.RepositoryManager = null;
			grdxMarketOrder.Size = new Size(644, 394);
			grdxMarketOrder.TabIndex = 9;
			grdxMarketOrder.Resize += grdxMarketOrder_Resize;
			// 
			// timer
			// 
			timer.Interval = 5000;
			timer.Tick += Timer_Tick;
			// 
			// Form836
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(650, 450);
			Controls.Add(grdxMarketOrder);
			Controls.Add(tblHeader);
			Name = "Form836";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Order Detail Sell";
			Activated += Form836_Activated;
			FormClosed += Form836_FormClosed;
			Load += Form836_Load;
			Controls.SetChildIndex(tblHeader, 0);
			Controls.SetChildIndex(grdxMarketOrder, 0);
			tblHeader.ResumeLayout(false);
			tblHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)grdxMarketOrder).EndInit();
			ResumeLayout(false);
		}

		#endregion
		private TableLayoutPanel tblHeader;
		private Label lblStock;
		private Button btnNext;
		private Janus.Windows.GridEX.EditControls.NumericEditBox txtPrice;
		private Button btnPrev;
		private Label lblBoard;
		private ComboBox cboBoardID;
		private ComboBox cboStockID;
		private Label label2;
		private TALRANIA.LayoutTools.GridEXAdv grdxMarketOrder;
		private Button btnRefresh;
		private Timer timer;
	}
}

namespace TALRANIA.Net.FormChild
{
    partial class Form027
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
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference janusLayoutReference1 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.Columns.Column0.CellStyle.BackgroundImage");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form027));
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdxOrderList = new Janus.Windows.GridEX.GridEX();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.orderMatrixBuy = new TALRANIA.Net.CustomizedControl.OrderMatrix();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.orderMatrixSell = new TALRANIA.Net.CustomizedControl.OrderMatrix();
            this.cOrderBook = new TALRANIA.Net.CustomizedControl.OrderBook();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdxOrderList)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdxOrderList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(2, 243);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(754, 195);
            this.panel1.TabIndex = 0;
            // 
            // grdxOrderList
            // 
            this.grdxOrderList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdxOrderList.AlternatingColors = true;
            this.grdxOrderList.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Empty;
            this.grdxOrderList.BackColor = System.Drawing.SystemColors.Control;
            this.grdxOrderList.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            this.grdxOrderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxOrderList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grdxOrderList.GroupByBoxVisible = false;
            this.grdxOrderList.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            gridEXLayout1.IsCurrentLayout = true;
            gridEXLayout1.Key = "OrderList";
            janusLayoutReference1.Instance = resources.GetObject("janusLayoutReference1.Instance");
            gridEXLayout1.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            janusLayoutReference1});
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.grdxOrderList.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridEXLayout1});
            this.grdxOrderList.Location = new System.Drawing.Point(0, 0);
            this.grdxOrderList.Name = "grdxOrderList";
            this.grdxOrderList.RowFormatStyle.BackColor = System.Drawing.Color.Empty;
            this.grdxOrderList.RowFormatStyle.ForeColor = System.Drawing.Color.Empty;
            this.grdxOrderList.SaveSettings = false;
            this.grdxOrderList.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.grdxOrderList.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdxOrderList.Size = new System.Drawing.Size(754, 195);
            this.grdxOrderList.TabIndex = 5;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 22);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cOrderBook);
            this.splitContainer1.Size = new System.Drawing.Size(754, 221);
            this.splitContainer1.SplitterDistance = 461;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(461, 221);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.orderMatrixBuy);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(453, 195);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Buy";
            // 
            // orderMatrixBuy
            // 
            this.orderMatrixBuy.BackColor = System.Drawing.Color.Pink;
            this.orderMatrixBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderMatrixBuy.Location = new System.Drawing.Point(3, 3);
            this.orderMatrixBuy.Name = "orderMatrixBuy";
            this.orderMatrixBuy.Size = new System.Drawing.Size(447, 189);
            this.orderMatrixBuy.StockId = "";
            this.orderMatrixBuy.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.orderMatrixSell);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(453, 195);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Sell";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // orderMatrixSell
            // 
            this.orderMatrixSell.BackColor = System.Drawing.Color.PaleGreen;
            this.orderMatrixSell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderMatrixSell.Location = new System.Drawing.Point(3, 3);
            this.orderMatrixSell.Name = "orderMatrixSell";
            this.orderMatrixSell.Size = new System.Drawing.Size(447, 189);
            this.orderMatrixSell.StockId = "";
            this.orderMatrixSell.TabIndex = 0;
            // 
            // cOrderBook
            // 
            this.cOrderBook.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cOrderBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cOrderBook.Location = new System.Drawing.Point(0, 0);
            this.cOrderBook.Name = "cOrderBook";
            this.cOrderBook.Size = new System.Drawing.Size(289, 221);
            this.cOrderBook.StockCode = null;
            this.cOrderBook.TabIndex = 0;
            // 
            // Form027
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(758, 440);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "Form027";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order Matrix";
            this.Load += new System.EventHandler(this.Form027_Load);
            this.Activated += new System.EventHandler(this.Form027_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form027_FormClosed);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdxOrderList)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private TALRANIA.Net.CustomizedControl.OrderBook cOrderBook;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Janus.Windows.GridEX.GridEX grdxOrderList;
        private TALRANIA.Net.CustomizedControl.OrderMatrix orderMatrixSell;
        private TALRANIA.Net.CustomizedControl.OrderMatrix orderMatrixBuy;
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Order Book: the bid/offer queue and quote of one stock (OrderBook control) with a stock
    /// box above it. Several copies may be open; each is in Form600List and is known to the stock
    /// links as "Form600" plus its 1-based place in that list.
    /// </summary>
    public class Form600 : FormChild
    {
        public static List<Form600> Form600List = new List<Form600>();

        private ComboBox cboStock;
        private OrderBook cOrderBook;
        private bool isChangStock;

        public Form600()
        {
            InitializeComponent();
            ShowLink = true;
            Form600List.Add(this);
        }

        private void InitializeComponent()
        {
            cboStock = new ComboBox();
            cOrderBook = new OrderBook();
            SuspendLayout();

            panelHeader.Size = new System.Drawing.Size(294, 20);

            cboStock.Location = new System.Drawing.Point(3, 23);
            cboStock.Size = new System.Drawing.Size(100, 21);
            cboStock.Name = "cboStock";
            cboStock.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboStock.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboStock.SelectedIndexChanged += cboStock_SelectedIndexChanged;
            cboStock.KeyDown += cboStock_KeyDown;

            cOrderBook.Location = new System.Drawing.Point(3, 47);
            cOrderBook.Size = new System.Drawing.Size(294, 250);
            cOrderBook.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cOrderBook.Name = "cOrderBook";

            ClientSize = new System.Drawing.Size(300, 300);
            Controls.Add(cOrderBook);
            Controls.Add(cboStock);
            Controls.SetChildIndex(panelHeader, 0);
            KeyPreview = true;
            Name = "Form600";
            Text = "Order Book";
            Load += Form600_Load;
            Activated += Form600_Activated;
            FormClosed += Form600_FormClosed;
            ResumeLayout(false);
        }

        /// <summary>The 1-based place of this window in Form600List.</summary>
        public int Form600CountMe
        {
            get { return Form600List.IndexOf(this) + 1; }
        }

        protected override string LinkName
        {
            get { return Name + Form600CountMe; }
        }

        /// <summary>The stock shown; setting it shows that stock's book.</summary>
        public string StockId
        {
            get { return cOrderBook.StockCode ?? ""; }
            set { CboStock = value; }
        }

        /// <summary>Puts the code in the stock box and shows its book.</summary>
        public string CboStock
        {
            set
            {
                if (string.IsNullOrEmpty(value))
                    return;
                isChangStock = true;
                cboStock.Text = value.Trim().ToUpper();
                isChangStock = false;
                ShowStock(cboStock.Text);
            }
        }

        /// <summary>The price of the selected bid or offer cell, "0" when none.</summary>
        public string SelectedPrice
        {
            get { return cOrderBook.SelectedPrice; }
        }

        private void Form600_Load(object sender, EventArgs e)
        {
            string fileLocation = Program.LayoutsPath + "OrderBook.gxl";
            if (File.Exists(fileLocation))
                cOrderBook.OrderBookLayout = fileLocation;
            ColoringGridEx.OrderBookColor(cOrderBook.GridEXAdvOrderBook);

            cboStock.Items.AddRange(Program.AppFrmMain.ListStockID);
            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;
            Program.AppFrmMain.OnStockIDChange += AppFrmMain_OnStockIDChange;

            // A stock set before Load (workspace) stays; otherwise the link table gives it.
            if (string.IsNullOrEmpty(cOrderBook.StockCode))
            {
                isChangStock = true;
                Program.AppFrmMain.GetStockLink(this, cboStock);
                isChangStock = false;
                ShowStock(cboStock.Text);
            }
        }

        private void ShowStock(string code)
        {
            if (string.IsNullOrEmpty(code) || code == cOrderBook.StockCode)
                return;
            cOrderBook.StockCode = code;
            Text = "Order Book - " + code;
            // Only a change made in this window is passed on to the linked windows.
            if (Program.AppFrmMain != null && Program.LastActiveForm == this)
                Program.AppFrmMain.OnStockIDChangeInvoke(code, LinkStock, LinkName, true);
        }

        private void cboStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isChangStock)
                ShowStock(cboStock.Text.Trim());
        }

        private void cboStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ShowStock(cboStock.Text.Trim());
        }

        private void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
        {
            if (Program.AppFrmMain.ChangeStock(cboStock.Text, e.Code, LinkName, e.NameForm, LinkStock, e.Link))
                CboStock = e.Code;
        }

        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            ColoringGridEx.OrderBookColor(cOrderBook.GridEXAdvOrderBook);
        }

        private void Form600_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void Form600_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;
            Program.AppFrmMain.OnStockIDChange -= AppFrmMain_OnStockIDChange;
            cOrderBook.DestroyEvents();
            Form600List.Remove(this);
        }
    }
}

using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Fast Buy/Sell: a small ticket that the order book opens at the price double-clicked
    /// (SetData). It sends a day order of the lots typed for the chosen client, as a buy or a
    /// sell.
    /// </summary>
    public class Form070 : FormChild
    {
        private ComboBox cboClientID;
        private Label lblStock;
        private TextBox txtPrice;
        private TextBox txtLot;
        private Button btnBuy;
        private Button btnSell;

        private string stockId = "";

        public Form070()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cboClientID = new ComboBox { Name = "cboClientID", DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(3, 23), Size = new System.Drawing.Size(110, 21) };
            lblStock = new Label { Name = "lblStock", Location = new System.Drawing.Point(118, 26), Size = new System.Drawing.Size(176, 18) };
            txtPrice = new TextBox { Name = "txtPrice", Location = new System.Drawing.Point(3, 48), Size = new System.Drawing.Size(110, 20), TextAlign = HorizontalAlignment.Right };
            txtLot = new TextBox { Name = "txtLot", Location = new System.Drawing.Point(118, 48), Size = new System.Drawing.Size(70, 20), TextAlign = HorizontalAlignment.Right, Text = "1" };
            btnBuy = new Button { Name = "btnBuy", Text = "Buy", Location = new System.Drawing.Point(192, 47), Size = new System.Drawing.Size(50, 23) };
            btnSell = new Button { Name = "btnSell", Text = "Sell", Location = new System.Drawing.Point(244, 47), Size = new System.Drawing.Size(50, 23) };
            btnBuy.Click += (s, e) => Send("B");
            btnSell.Click += (s, e) => Send("S");
            SuspendLayout();
            panelHeader.Size = new System.Drawing.Size(294, 20);
            ClientSize = new System.Drawing.Size(300, 76);
            Controls.AddRange(new Control[] { cboClientID, lblStock, txtPrice, txtLot, btnBuy, btnSell });
            Controls.SetChildIndex(panelHeader, 0);
            Name = "Form070";
            Text = "Fast Buy/Sell";
            Load += (s, e) => Program.AppFrmMain.GetClientID(cboClientID);
            Activated += (s, e) => Program.LastActiveForm = this;
            ResumeLayout(false);
        }

        /// <summary>The stock and the price the ticket is for.</summary>
        public void SetData(string stockID, string price)
        {
            stockId = stockID ?? "";
            lblStock.Text = stockId;
            txtPrice.Text = price;
            Text = "Fast Buy/Sell - " + stockId;
        }

        private void Send(string buySell)
        {
            double price = Program.AppFrmMain.doubletryparse(txtPrice.Text);
            double lot = Program.AppFrmMain.doubletryparse(txtLot.Text);
            if (string.IsNullOrEmpty(stockId) || price <= 0 || lot <= 0)
            {
                Program.AppFrmMain.ShowValidasiMessage("Stock, price and lot are required");
                return;
            }
            if (Program.IsConfimOrder && MessageBox.Show((buySell == "B" ? "Buy " : "Sell ") + stockId + " " + lot + " lot @ " + price + " ?",
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Program.AppFrmMain.SendOrder(cboClientID.Text, buySell, stockId, price.ToString(), lot.ToString(), "0", "0", "0", "0");
            Close();
        }
    }
}

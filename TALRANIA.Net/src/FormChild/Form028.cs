/*
 * Lets the user choose which open orders to amend after a price drag. The grid shows Program's
 * Order table filtered to the dragged stock, price and side, and Amend sends a change to the drop
 * price for each flagged order. The form reads shared drag state (dragStockID, dragPrice,
 * dropPrice, ColPos, Limit, Balance) from Program, so that state must be set before the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public partial class Form028 : Form
    {
        /// <summary>
        /// Order IDs gathered by the last Amend click; the list is cleared at the start of each
        /// click.
        /// </summary>
        List<string> ListAmend = new List<string>();
        public Form028()
        {
            InitializeComponent();
        }

        private void Form028_Load(object sender, EventArgs e)
        {
            // Replaces the designer's empty data set with the live shared Order table.
            bsOrder.DataSource = Program.DSetTALRANIA.Order;
            gridEX1.DataSource = bsOrder;
            // Builds the filter: status o, O, P, E or B joined with Or, then And conditions for a
            // nonzero ID and matching code, price and side.
            Janus.Windows.GridEX.GridEXFilterCondition fCondition, root = new Janus.Windows.GridEX.GridEXFilterCondition();
            Janus.Windows.GridEX.GridEXColumn colStatus = gridEX1.RootTable.Columns["OrderStatus"];
            fCondition = new Janus.Windows.GridEX.GridEXFilterCondition(colStatus, Janus.Windows.GridEX.ConditionOperator.Equal, "o");
            root.AddCondition(fCondition);
            fCondition = new Janus.Windows.GridEX.GridEXFilterCondition(colStatus, Janus.Windows.GridEX.ConditionOperator.Equal, "O");
            root.AddCondition(Janus.Windows.GridEX.LogicalOperator.Or, fCondition);
            fCondition = new Janus.Windows.GridEX.GridEXFilterCondition(colStatus, Janus.Windows.GridEX.ConditionOperator.Equal, "P");
            root.AddCondition(Janus.Windows.GridEX.LogicalOperator.Or, fCondition);
            fCondition = new Janus.Windows.GridEX.GridEXFilterCondition(colStatus, Janus.Windows.GridEX.ConditionOperator.Equal, "E");
            root.AddCondition(Janus.Windows.GridEX.LogicalOperator.Or, fCondition);
            fCondition = new Janus.Windows.GridEX.GridEXFilterCondition(colStatus, Janus.Windows.GridEX.ConditionOperator.Equal, "B");
            root.AddCondition(Janus.Windows.GridEX.LogicalOperator.Or, fCondition);


            fCondition = new Janus.Windows.GridEX.GridEXFilterCondition(gridEX1.RootTable.Columns["OrderID"], Janus.Windows.GridEX.ConditionOperator.NotEqual, "0");
            root.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, fCondition);
            fCondition = new Janus.Windows.GridEX.GridEXFilterCondition(gridEX1.RootTable.Columns["Code"], Janus.Windows.GridEX.ConditionOperator.Equal, Program.dragStockID);
            root.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, fCondition);
            fCondition = new Janus.Windows.GridEX.GridEXFilterCondition(gridEX1.RootTable.Columns["Price"], Janus.Windows.GridEX.ConditionOperator.Equal, Program.dragPrice);
            root.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, fCondition);
            // A ColPos of "Bid" maps to side "B"; any other value maps to "S".
            fCondition = new Janus.Windows.GridEX.GridEXFilterCondition(gridEX1.RootTable.Columns["BuySell"], Janus.Windows.GridEX.ConditionOperator.Equal, Program.ColPos == "Bid" ? "B" : "S");
            root.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, fCondition);

            gridEX1.RootTable.FilterCondition = root;
            gridEX1.ScrollBarWidth = 8;
            // N0 adds group separators and drops decimals, e.g. 12500 shows as "12,500" under an
            // English culture.
            Text = "Amend from " + Program.dragPrice.ToString("N0") + " to " + Program.dropPrice.ToString("N0");
        }

        /// <summary>
        /// Works from each row's Selected flag, not the grid selection, and checks price, stock and
        /// side again against the whole table rather than the grid's filtered view.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            ListAmend.Clear();
            foreach (S21DSet.OrderRow row in Program.DSetTALRANIA.Order)
            {
                // Rows with ID "0" are never amended, so their flag is cleared first.
                if (row.OrderID == "0")
                {
                    row.Selected = false;
                }
            }
            double nOldPrice = 0, nNewPrice = 0;
            foreach (S21DSet.OrderRow row in Program.DSetTALRANIA.Order)
            {
                if (row.Selected == true && row.OrderPrice == Program.dragPrice
                    && row.StockID == Program.dragStockID
                    && row.BuySell == (Program.ColPos == "Bid" ? "B" : "S"))
                {
                    ListAmend.Add(row.OrderID);
                    nOldPrice += Program.dropPrice * Program.AppFrmMain.doubletryparse(row.OrderVolume);
                    nNewPrice += Program.dragPrice * Program.AppFrmMain.doubletryparse(row.OrderVolume);
                }
            }
            // Compares dropPrice × total volume with Limit plus dragPrice × total volume. Moving
            // 10 units from 1,000 to 1,100 with Limit 500 gives 11,000 > 10,500, so nothing is
            // sent and the form stays open.
            if (nOldPrice > Program.AppFrmMain.doubletryparse(Program.Limit) + nNewPrice)
            {
                MessageBox.Show("Over Limit, Order Canceled!");
                return;
            }
            foreach (string id in ListAmend)
            {
                // The new price is passed as a string from dropPrice.ToString(), which uses the
                // current culture.
                Program.AppFrmMain.SendAmendOrder(id, Program.dropPrice.ToString(), Program.Limit, Program.Balance);
            }
            // The form closes only after every amend has been sent.
            Close();
        }

        private void Form028_Activated(object sender, EventArgs e)
        {
            // Shared with other forms so the app knows which window was used last.
            Program.LastActiveForm = this;
        }
    }
}

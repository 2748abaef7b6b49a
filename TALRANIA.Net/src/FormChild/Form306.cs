/*
 * Shows a grid of stocks whose Remarks2 text is not empty, fills display columns from their raw
 * fields, and hides rows that have no board. The constructor loads the saved grid layout and
 * colors. Load binds the stock rows, then InsertData fills the Board and YES/NO columns; Filter
 * must run after it, because it keeps only rows with a non-empty Board. Enter in the stock box
 * narrows that filter to one stock ID, and a left click on the Stock column sends the stock to the
 * linked windows. The theme handler is attached in Load and removed on close, when the layout is
 * saved back.
 */
using System;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using HtmlAgilityPack;

using TALRANIA.Net.Data;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public partial class Form306 : FormChild
    {
        public Form306()
        {
            InitializeComponent();
            this.ShowLink = true;
            // FileMode.Open needs StockValuation.gxl to exist in the layouts folder; if it is
            // missing, the FileStream throws and the form is not built.
            using (System.IO.FileStream streamWrite = new System.IO.FileStream(Program.LayoutsPath + "StockValuation.gxl", System.IO.FileMode.Open))
            {
                this.gridxValuation.GridEXObject.LoadLayoutFile(streamWrite);
            }
            ColoringGridEx.Form306SetColor(gridxValuation);
            RemoveGridMenu(gridxValuation);
        }
        
        private void Form306_Activated(object sender, System.EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void Form306_Load(object sender, System.EventArgs e)
        {            
            // The link is fetched first so LinkStock is set before any click in the grid passes it
            // on.
            Program.AppFrmMain.GetStockLink(this, null);
            this.LinkStock = Program.AppFrmMain.LastLink;
            // Only stocks with a non-empty Remarks2 are bound, sorted by StockID ascending;
            // Remarks2 is the source of the Board column.
            S21DSet.StockRow[] myStock = (S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("Remarks2 <> ''", "StockID ASC");
            gridxValuation.DataSource = myStock;
            InsertData();
            Filter();
            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;
        }

        /// <summary>
        /// Writes the derived display cells of every record row. An exception on any row ends the
        /// loop silently, and the rows after it keep their old cell values.
        /// </summary>
        private void InsertData()
        {
            try {
                Janus.Windows.GridEX.GridEXRow gridRow = null;
                if (this.gridxValuation.GridEXObject == null)
                {
                    return;
                }
                if (this.gridxValuation.GridEXObject.RowCount <= 0)
                {
                    return;
                }
                for (int i= 0;i< this.gridxValuation.GridEXObject.RowCount; i++)
                {
                    gridRow = this.gridxValuation.GridEXObject.GetRow(i);
                    if (gridRow.RowType == Janus.Windows.GridEX.RowType.Record)
                    {
                        gridRow.BeginEdit();
                        // The board text is looked up with a ":" put in front of Remarks2; any '|'
                        // in the result becomes a space, and the ends are trimmed.
                        gridRow.Cells["Board"].Value = Remarks2.GetBoard(":" + gridRow.Cells["Remarks2"].Value.ToString()).Replace('|', ' ').Trim();
                        // Only the text "1" shows as YES; any other value, including an empty one,
                        // shows as NO. The same rule holds for Margin and PreOpening.
                        gridRow.Cells["_Syariah"].Value = (gridRow.Cells["IsSyariah"].Value.ToString() == "1" ? "YES" : "NO");
                        gridRow.Cells["_Margin"].Value = (gridRow.Cells["Margin"].Value.ToString() == "1" ? "YES" : "NO");
                        gridRow.Cells["_PreOpening"].Value = (gridRow.Cells["PreOpening"].Value.ToString() == "1" ? "YES" : "NO");
                        gridRow.EndEdit();
                    }
                }
            }
            catch
            {
            }
        }

        private void Filter()
        {
            this.gridxValuation.GridEXObject.RootTable.RemoveFilter();
            Janus.Windows.GridEX.GridEXFilterCondition filterC;
            Janus.Windows.GridEX.GridEXFilterCondition filterM = new Janus.Windows.GridEX.GridEXFilterCondition();
            // Board greater than the empty string keeps only rows whose Board has text, so rows
            // InsertData left blank are hidden.
            filterC = new Janus.Windows.GridEX.GridEXFilterCondition(this.gridxValuation.GridEXObject.RootTable.Columns["Board"], Janus.Windows.GridEX.ConditionOperator.GreaterThan, "");
            filterM.AddCondition(filterC);            
            this.gridxValuation.GridEXObject.RootTable.ApplyFilter(filterM);
        }
        
        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            ColoringGridEx.Form306SetColor(gridxValuation);
        }

        private void Form306_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;

            // The current layout goes back to the same file the constructor loads, so column
            // changes carry over to the next opening.
            SaveGrid(this.gridxValuation, "StockValuation.gxl");
        }        
        
        private void gridxStockNotation_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.gridxValuation.GridEXObject.RowCount <= 0)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (this.gridxValuation.GridEXObject.HitTest(e.X, e.Y) == Janus.Windows.GridEX.GridArea.Data)
            {
                // The caption is read before any check on the record count. ColumnFromPoint can
                // return null inside the data area, so the column is checked before its Caption is read.
                Janus.Windows.GridEX.GridEXColumn myColumn = this.gridxValuation.GridEXObject.ColumnFromPoint(e.X, e.Y);
                if (myColumn == null)
                    return;
                // The caption is lowered so the match below is not case-sensitive: "Stock" and
                // "STOCK" both match "stock".
                string myCaption = myColumn.Caption.ToLower();
                if (this.gridxValuation.GridEXObject.RecordCount == 0)
                    return;

                Janus.Windows.GridEX.GridEXRow myRow = gridxValuation.GridEXObject.GetRow();

                if (myRow == null)
                    return;
                // GetRow only acts as a null check; the row used is the first selected item, which
                // is taken to be the clicked row.
                myRow = gridxValuation.GridEXObject.SelectedItems[0].GetRow();

                if (myCaption == "stock")
                {
                    string myStock = string.IsNullOrEmpty(myRow.Cells["StockID"].Value.ToString().ToUpper()) ? "" : myRow.Cells["StockID"].Value.ToString().ToUpper();
                    // The trimmed, upper-case stock ID goes out with this window's link and name,
                    // so windows on the same link can follow it.
                    Program.AppFrmMain.OnStockIDChangeInvoke(myStock.Trim(), this.LinkStock, this.Name, true);
                }
            }
        }

        private void txtStockID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter rebuilds the whole filter, so the Board condition from Filter
                // must be added again here.
                this.gridxValuation.GridEXObject.RootTable.RemoveFilter();
                Janus.Windows.GridEX.GridEXFilterCondition filterC;
                Janus.Windows.GridEX.GridEXFilterCondition filterM = new Janus.Windows.GridEX.GridEXFilterCondition();
                filterC = new Janus.Windows.GridEX.GridEXFilterCondition(this.gridxValuation.GridEXObject.RootTable.Columns["Board"], Janus.Windows.GridEX.ConditionOperator.GreaterThan, "");
                filterM.AddCondition(filterC);                            
                string myStock = this.txtStockID.Text;
                // An empty box resets the grid to the plain Board filter. Otherwise, for example,
                // "abc" adds a StockID condition equal to "ABC", so the match does not depend on
                // case.
                if (myStock != "")
                {
                    filterC = new Janus.Windows.GridEX.GridEXFilterCondition(this.gridxValuation.GridEXObject.RootTable.Columns["StockID"], Janus.Windows.GridEX.ConditionOperator.Equal, myStock.ToUpper());
                    filterM.AddCondition(filterC);
                }
                this.gridxValuation.GridEXObject.RootTable.ApplyFilter(filterM);
            }
        }

        private void gridxStockNotation_Resize(object sender, EventArgs e)
        {
            // The column sizes are fitted again each time the grid changes size.
            ColoringGridEx.SetAutoSizeGrid(this.gridxValuation, 770);
        }
    }
}

using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using Xunit;

namespace TALRANIA.Tests
{
    public class GridTests
    {
        static GridEXAdv LoadGrid(string layout)
        {
            GridEXAdv grid = new GridEXAdv();
            grid.Size = new System.Drawing.Size(400, 200);
            grid.GridEXObject.LoadLayoutFile(new MemoryStream(Encoding.UTF8.GetBytes(layout)));
            return grid;
        }

        [Fact]
        public void BoundGridShowsTheRowsAndAFilterNarrowsThem()
        {
            DataTable table = new DataTable("Order");
            table.Columns.Add("StockID", typeof(string));
            table.Columns.Add("BuySell", typeof(string));
            table.Columns.Add("OrderPrice", typeof(double));
            table.Rows.Add("BBCA", "B", 9000d);
            table.Rows.Add("BBRI", "S", 4500d);
            table.Rows.Add("TLKM", "B", 3800d);
            GridEXAdv adv = LoadGrid("<GridEXLayout><Column key='StockID' caption='Stock'/>" +
                "<Column key='Side' dataMember='BuySell'/><Column key='OrderPrice' format='#,##0'/></GridEXLayout>");
            adv.DataSource = new BindingSource(table, null);
            GridEX grid = adv.GridEXObject;

            Assert.Equal(3, grid.RowCount);
            Assert.Equal("9,000", ((DataGridView)grid).Rows[0].Cells[2].Value);
            Assert.Equal("S", grid.GetRow(1).Cells["Side"].Value);

            // BuySell = B and (price > 4000 or stock begins with "tl"), as Form200 and OrderListAll join them.
            GridEXFilterCondition filter = new GridEXFilterCondition(grid.RootTable.Columns["Side"], ConditionOperator.Equal, "B");
            GridEXFilterCondition either = new GridEXFilterCondition(grid.RootTable.Columns["OrderPrice"], ConditionOperator.GreaterThan, "4000");
            either.AddCondition(LogicalOperator.Or, new GridEXFilterCondition(grid.RootTable.Columns["StockID"], ConditionOperator.BeginsWith, "tl"));
            filter.AddCondition(LogicalOperator.And, either);
            grid.RootTable.ApplyFilter(filter);
            Assert.Equal(2, grid.RowCount);

            // A row added to the table shows only when it meets the filter; the filter stays on.
            table.Rows.Add("ASII", "B", 1000d);
            table.Rows.Add("ADRO", "B", 5000d);
            Assert.Equal(3, grid.RowCount);
            Assert.Equal("ADRO", grid.GetRow(2).Cells["StockID"].Text);

            grid.RootTable.RemoveFilter();
            Assert.Equal(5, grid.RowCount);
        }

        [Fact]
        public void UnboundRowsKeepTheValuesSetByKey()
        {
            GridEX grid = LoadGrid("<GridEXLayout><Column key='Rank'/><Column key='StockCode'/><Column key='Volume' format='#,##0'/></GridEXLayout>").GridEXObject;
            grid.BoundMode = BoundMode.Unbound;
            string[] codes = { "BBRI", "BBCA", "TLKM" };
            for (int i = 0; i < codes.Length; i++)
            {
                GridEXRow row = grid.AddItem();
                row.BeginEdit();
                row.Cells["Rank"].Value = 3 - i;
                row.Cells["StockCode"].Value = codes[i];
                row.Cells["Volume"].Value = 1500d * (i + 1);
                row.EndEdit();
            }

            Assert.Equal(3, grid.RowCount);
            Assert.Equal("BBCA", grid.GetRow(1).Cells["StockCode"].Value);
            Assert.Equal("4,500", grid.GetRow(2).Cells["Volume"].Text);
            Assert.Null(grid.GetRow(0).Cells["NoSuchKey"]);

            // Sorted on the first column, as BaseFormTop20 does after filling the rows.
            grid.RootTable.SortKeys.Add(grid.RootTable.Columns[0]);
            grid.RootTable.SortKeys[0].SortOrder = Janus.Windows.GridEX.SortOrder.Ascending;
            Assert.Equal("TLKM", grid.GetRow(0).Cells["StockCode"].Value);

            grid.MoveTo(2);
            Assert.Equal("BBRI", grid.GetRow().Cells["StockCode"].Value);
            grid.GetRow().Delete();
            Assert.Equal(2, grid.RowCount);
            grid.ClearItems();
            Assert.Equal(0, grid.RowCount);
        }

        [Fact]
        public void ASavedLayoutLoadsBackIntoTheSameColumns()
        {
            GridEX grid = LoadGrid("<GridEXLayout rowHeight='16'><Column key='Code' caption='Broker' dataMember='BrokerCode' width='55'/>" +
                "<Column key='LastType' visible='false'/><Column key='Value' format='#,##0' aggregate='Sum' width='90'/></GridEXLayout>").GridEXObject;
            grid.RootTable.Columns["LastType"].Caption = "3";
            grid.RootTable.Columns["Code"].Width = 70;
            MemoryStream saved = new MemoryStream();
            grid.SaveLayoutFile(saved);

            GridEX again = new GridEX();
            again.LoadLayoutFile(new MemoryStream(saved.ToArray()));
            Assert.Equal(3, again.RootTable.Columns.Count);
            Assert.Equal(16, again.RootTable.RowHeight);
            for (int i = 0; i < 3; i++)
            {
                GridEXColumn a = grid.RootTable.Columns[i], b = again.RootTable.Columns[i];
                Assert.Equal(new object[] { a.Key, a.Caption, a.DataMember, a.Width, a.Visible, a.FormatString, a.AggregateFunction },
                    new object[] { b.Key, b.Caption, b.DataMember, b.Width, b.Visible, b.FormatString, b.AggregateFunction });
            }
            Assert.Equal("3", again.RootTable.Columns["LastType"].Caption);
            // Hidden columns are not shown.
            Assert.Equal(2, ((DataGridView)again).Columns.Count);
        }

        [Fact]
        public void ShippedLayoutsHoldTheColumnsTheWindowsReadByKey()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gxl" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // 002 writes the layouts before the data files it may still lack.
                Record.Exception(() => TALRANIA.Net.NonExecutableUpdate.NonExecutableUpdate.Execute(dir));
                string[][] expected =
                {
                    new[] { "AllOrder", "BuySell", "ClientID", "MarketOrderID", "OrderExpire", "OrderID", "OrderPrice", "OrderStatus", "Selected", "StockID", "BoardID", "DoneVolume" },
                    new[] { "LiveOrder", "Balance", "Broker", "Code", "Command", "Investor", "Number", "Price", "Time", "Volume" },
                    new[] { "LiveTrade", "AveragePrice", "Buyer", "BuyerType", "Change", "Code", "Date", "Number", "Price", "Seller", "SellerType", "Time", "Volume" },
                    new[] { "ClientStock", "LqValue", "MarketVal", "Notasi", "NotasiDetail", "StockVal", "Unrealized", "NetBalance", "StockID" },
                    new[] { "Top20PLoserNRG", "Rank", "StockCode", "Name", "Volume", "Value", "Frequency", "AveragePrice", "ArrivalSequence", "LastPrice", "Change",
                        "PercentChange", "ClosePrice", "BidLot", "BidVolume", "BidPrice", "OfferLot", "OfferVolume", "OfferPrice", "HighPrice", "LowPrice", "OpenPrice" },
                    new[] { "Top20Vol_Broker", "Code", "Rank" },
                    new[] { "StockValuation", "Board", "IsSyariah", "Margin", "PreOpening", "Remarks2", "StockID", "_Margin", "_PreOpening", "_Syariah" },
                    new[] { "OrderBook", "BidNumber", "BidLot", "BidPrice", "OfferPrice", "OfferLot", "OfferNumber", "BidPriceFix", "OfferPriceFix", "PivotPrice" },
                    new[] { "OrderBookNew", "BidLot", "BidNumber", "OfferLot", "OfferNumber", "PivotPrice", "Price" },
                    new[] { "Fundamental", "Column_0", "Column_1", "Column_2", "Column_3", "Column_4" },
                };
                foreach (string[] layout in expected)
                {
                    GridEX grid = new GridEX();
                    using (FileStream fs = new FileStream(Path.Combine(dir, layout[0] + ".gxl"), FileMode.Open))
                        grid.LoadLayoutFile(fs);
                    for (int i = 1; i < layout.Length; i++)
                        Assert.True(grid.RootTable.Columns[layout[i]] != null, layout[0] + ".gxl lacks " + layout[i]);
                    // BaseFormTop20 sorts on column 0; OrderBook takes columns 0-2 as the bid side and 3-5 as the offer side.
                    if (layout[0].StartsWith("Top20P") || layout[0] == "OrderBook")
                        Assert.Equal(layout[1], grid.RootTable.Columns[0].Key);
                    if (layout[0] == "OrderBook")
                        Assert.Equal("OfferNumber", grid.RootTable.Columns[5].Key);
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void FileRepositoryKeepsALayoutControlAndChecksItOut()
        {
            string path = Path.Combine(Path.GetTempPath(), "rep" + Guid.NewGuid().ToString("N"), "TALRANIA.Net.xml");
            try
            {
                // First start: no file, then an empty one, give an empty layout.
                Assert.Empty(new LayoutControl((string)new FileRepositoryManager(path).CheckoutLayout("workspace0").Data, "workspace0").GetNameList());
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "");
                Assert.Empty(new LayoutControl((string)new FileRepositoryManager(path).CheckoutLayout("workspace0").Data, "workspace0").GetNameList());

                // A child layout stored as one value of its parent, as FormsCollectionManager.CheckIn does.
                LayoutControl form = new LayoutControl("TALRANIA.Net.FormChild.Form600");
                form.SetData("Top", "10");
                form.SetData("StockId", "BB<CA> & \"x\"");
                LayoutControl workspace = new LayoutControl("workspace0");
                workspace.SetData(form.LayoutId, (string)form.Data);
                new FileRepositoryManager(path).CheckInLayout(workspace);
                LayoutControl other = new LayoutControl("workspace1");
                other.SetData("a", "b");
                new FileRepositoryManager(path).CheckInLayout(other);

                LayoutControl back = new LayoutControl((string)new FileRepositoryManager(path).CheckoutLayout("workspace0").Data, "workspace0");
                Assert.Equal(new[] { "TALRANIA.Net.FormChild.Form600" }, back.GetNameList());
                LayoutControl child = new LayoutControl(back.GetData("TALRANIA.Net.FormChild.Form600"), "TALRANIA.Net.FormChild.Form600");
                Assert.Equal("10", child.GetData("Top"));
                Assert.Equal("BB<CA> & \"x\"", child.GetData("StockId"));
                Assert.Null(child.GetData("Left"));
                Assert.Equal("b", new LayoutControl((string)new FileRepositoryManager(path).CheckoutLayout("workspace1").Data, "w").GetData("a"));
            }
            finally
            {
                if (Directory.Exists(Path.GetDirectoryName(path))) Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }
    }
}

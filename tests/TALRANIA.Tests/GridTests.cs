/*
 * Checks the layout tooling on temporary folders that each test deletes, with a new GUID in every
 * name so runs do not collide. The first test requires the grid layouts written by
 * NonExecutableUpdate to hold the column keys the windows look up. The second requires
 * FileRepositoryManager to store workspace layouts, with a form's layout nested as one value, and
 * give them back intact.
 */
using System;
using System.IO;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using Xunit;

namespace TALRANIA.Tests
{
    public class GridTests
    {
        [Fact]
        public void ShippedLayoutsHoldTheColumnsTheWindowsReadByKey()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gxl" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // Execute writes the shipped .gxl files into dir.
                TALRANIA.Net.NonExecutableUpdate.NonExecutableUpdate.Execute(dir);
                // Each row names a layout file first, followed by the column keys it must contain.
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
                    // A new GridEX for each file keeps the columns of one layout from counting for
                    // another.
                    GridEX grid = new GridEX();
                    using (FileStream fs = new FileStream(Path.Combine(dir, layout[0] + ".gxl"), FileMode.Open))
                        grid.LoadLayoutFile(fs);
                    for (int i = 1; i < layout.Length; i++)
                        Assert.True(grid.RootTable.Columns[layout[i]] != null, layout[0] + ".gxl lacks " + layout[i]);
                    // BaseFormTop20 sorts on column 0; OrderBook takes columns 0-2 as the bid side and 3-5 as the offer side.
                    if (layout[0].StartsWith("Top20P") || layout[0] == "OrderBook")
                        Assert.Equal(layout[1], grid.RootTable.Columns[0].Key);
                    // For OrderBook, column 5 must also be OfferNumber, closing the offer side
                    // that starts at column 3.
                    if (layout[0] == "OrderBook")
                        Assert.Equal("OfferNumber", grid.RootTable.Columns[5].Key);
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void FileRepositoryKeepsALayoutControlAndChecksItOut()
        {
            // The file sits in a folder that does not exist yet, which covers a first start.
            string path = Path.Combine(Path.GetTempPath(), "rep" + Guid.NewGuid().ToString("N"), "TALRANIA.Net.xml");
            try
            {
                // First start: no file, then an empty one, give an empty layout.
                Assert.Empty(new LayoutControl((string)new FileRepositoryManager(path).CheckoutLayout("workspace0").Data, "workspace0").GetNameList());
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "");
                // An empty file must behave like a missing one.
                Assert.Empty(new LayoutControl((string)new FileRepositoryManager(path).CheckoutLayout("workspace0").Data, "workspace0").GetNameList());

                // A child layout stored as one value of its parent, as FormsCollectionManager.CheckIn does.
                LayoutControl form = new LayoutControl("TALRANIA.Net.FormChild.Form600");
                form.SetData("Top", "10");
                // Angle brackets, an ampersand and quotes in a value must survive storage
                // unchanged.
                form.SetData("StockId", "BB<CA> & \"x\"");
                LayoutControl workspace = new LayoutControl("workspace0");
                // The form's whole layout is stored as a single string value, keyed by its
                // LayoutId.
                workspace.SetData(form.LayoutId, (string)form.Data);
                new FileRepositoryManager(path).CheckInLayout(workspace);
                LayoutControl other = new LayoutControl("workspace1");
                other.SetData("a", "b");
                // A second workspace is checked in to the same file through a new manager.
                // workspace0 must still be readable afterwards.
                new FileRepositoryManager(path).CheckInLayout(other);

                LayoutControl back = new LayoutControl((string)new FileRepositoryManager(path).CheckoutLayout("workspace0").Data, "workspace0");
                Assert.Equal(new[] { "TALRANIA.Net.FormChild.Form600" }, back.GetNameList());
                LayoutControl child = new LayoutControl(back.GetData("TALRANIA.Net.FormChild.Form600"), "TALRANIA.Net.FormChild.Form600");
                Assert.Equal("10", child.GetData("Top"));
                Assert.Equal("BB<CA> & \"x\"", child.GetData("StockId"));
                // A key that was never set reads back as null.
                Assert.Null(child.GetData("Left"));
                // workspace1 keeps its own value beside workspace0 in the same file.
                Assert.Equal("b", new LayoutControl((string)new FileRepositoryManager(path).CheckoutLayout("workspace1").Data, "w").GetData("a"));
            }
            finally
            {
                // Removes the whole temporary folder, whichever step failed.
                if (Directory.Exists(Path.GetDirectoryName(path))) Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }
    }
}

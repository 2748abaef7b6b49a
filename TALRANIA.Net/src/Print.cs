/*
 * Builds two printable HTML reports from the in-memory dataset, an order list and a trade list,
 * each grouped by salesperson, and opens the finished file in the user's default browser. Each
 * public entry point calls a generator that writes the page into Program.LayoutsPath and returns
 * true on success; only then is the browser started on that file. Each generator writes a page
 * header, then for each distinct SalesPersonID a section header, data rows and a totals footer,
 * all through DoWrite. The static dataCount is shared by both generators, decides whether the "No
 * ... Data" ending is written, and is set back to zero after a successful write.
 */
using System;
using System.Data;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.Win32;
using System.Diagnostics;
 
namespace TALRANIA.Net
{
	/// <summary>
	/// Static report helper; every member is static, so the two reports share dataCount and must
	/// not run at the same time.
	/// </summary>
	class Print
	{
        /// <summary>
        /// Shared counter that tells a generator whether any section was produced. The order report
        /// bumps it once per salesperson and the trade report once per order that has a done lot.
        /// It is cleared only at the end of the try block, so a run that ends in an exception
        /// leaves its count behind for the next run.
        /// </summary>
        private static int dataCount;
 
		/// <summary>
		/// Regenerates allorder.html and opens it. If generation fails, nothing is launched and no
		/// error reaches the caller.
		/// </summary>
		public static void printAllOrder() 
		{    
            if (GenerateAllOrdertoHTML())
            {
                launchBrowser("file:///" + Program.LayoutsPath + "allorder.html");
            }
		}
		
		public static void printRTTrade() 
		{    
            if (GenerateRTTradetoHTML())
            {
                launchBrowser("file:///" + Program.LayoutsPath + "rttrade.html");
            }
		}

        /// <summary>
        /// Picks a browser executable from the current user's http URL association and starts it
        /// with the URL. Any exception, from the registry or from Process.Start, is swallowed, so a
        /// failed launch is silent.
        /// </summary>
        static void launchBrowser(string url)
        {
            try
            {
                // Fallback used when the UserChoice key or its Progid value is missing, or when
                // the Progid matches none of the names below.
                string browser = "iexplore.exe";

                // The per-user default handler for http links is stored as a ProgId under this
                // key, which Windows sets when the user picks a default browser.
                using (RegistryKey userChoiceKey = Registry.CurrentUser.OpenSubKey(
                    @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
                {
                    if (userChoiceKey != null)
                    {
                        object progIdValue = userChoiceKey.GetValue("Progid");
                        if (progIdValue != null)
                        {
                            // Matching is a lower-cased substring test tried in this order. For
                            // example, a Progid of "ChromeHTML" becomes "chromehtml", contains
                            // "chrome", and selects chrome.exe.
                            if (progIdValue.ToString().ToLower().Contains("chrome"))
                            {
                                browser = "chrome.exe"; // Run Chrome
                            }
                            else if (progIdValue.ToString().ToLower().Contains("firefox"))
                            {
                                browser = "firefox.exe"; // Run Firefox
                            }
                            else if (progIdValue.ToString().ToLower().Contains("safari"))
                            {
                                browser = "safari.exe"; // Run Safari
                            }
                            else if (progIdValue.ToString().ToLower().Contains("opera"))
                            {
                                browser = "opera.exe"; // Run Opera
                            }
                        }
                    }
                }
               
                // The URL is wrapped in double quotes so that a layouts path containing spaces
                // reaches the browser as a single argument.
                ProcessStartInfo psi = new ProcessStartInfo(browser, "\"" + url + "\"");
                Process.Start(psi);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the dataset's Stock table as XML to AllOrder.xml in the folder named by the TEMP
        /// environment variable, and discards any exception.
        /// </summary>
        private static void generatePrintAllOrder()
        {
            try
            {
                Program.DSetTALRANIA.Stock.WriteXml(Environment.GetEnvironmentVariable("TEMP") + "\\AllOrder.xml");
            }
            catch
            {
            }
        }
 
		/// <summary>
		/// Writes the order report: one section per distinct SalesPersonID, listing every Order row
		/// of that salesperson plus outstanding and done amount totals. Returns false after logging
		/// any exception thrown inside the try block.
		/// </summary>
		private static bool GenerateAllOrdertoHTML() 
		{
			string path;
			FileStream eStream = null;
			double totalOutstanding = 0;
			double TotalDone = 0;

            path = Program.LayoutsPath + "allorder.html";

            // FileMode.OpenOrCreate does not truncate, so deleting first keeps leftover bytes of a
            // longer earlier report from trailing the new one. This delete is outside the try, so
            // an exception here, such as a locked file, propagates to the caller.
            if (File.Exists(path))
			{
				File.Delete(path);
			}

			try
			{
				// The StreamWriter wraps this stream and the catch block closes eStream, so the
				// handle is released on failure as well.
				eStream = new FileStream(path,FileMode.OpenOrCreate, FileAccess.Write);
                TextWriter xmlWriter = new StreamWriter(eStream);
 
                                         
				// Opens HTML, BODY and an outer table that stays open; the footer below writes the
				// closing tags.
				PrintHeaderOrder(xmlWriter);

				int count = 0;
               
                // Select() with no filter returns every row of the typed Order table, cast to the
                // typed row array.
                TALRANIA.Net.Data.S21DSet.OrderRow[] o = (TALRANIA.Net.Data.S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select();
                // ToTable with distinct=true keeps one row per SalesPersonID value seen through
                // the table's DefaultView, so any filter on that view also limits which
                // salespersons get a section.
                DataTable uniquerows = Program.DSetTALRANIA.Order.DefaultView.ToTable(true, new string[] { "SalesPersonID" });
                string[] Items = new string[uniquerows.Rows.Count];

                foreach (DataRow dr in uniquerows.Rows)
                {
                    Items[count] = dr[0].ToString();
                    count++;
                }
                
				// Each salesperson section scans the whole order array, so the work is
				// salespersons times orders.
				for (int j= 0; j < count; j ++)
				{
                    // The row number starts again at 1 in each salesperson section.
                    int n = 0;
					PrintHeaderOrderSalesID(xmlWriter, Items[j]);
                    // Counted per salesperson rather than per matching row, so the "No Order Data"
                    // ending appears only when there are no salespersons at all.
                    dataCount++;
					for (int i= 0; i < o.Length; i ++)
					{
						if (o[i].SalesPersonID == Items[j])
						{

                            // The filter expression is built by concatenating MarketOrderID into
                            // the string; the first matching RT_Order row supplies the Broker Ref
                            // cell below.
                            TALRANIA.Net.Data.S21DSet.RT_OrderRow[] rt_order = (TALRANIA.Net.Data.S21DSet.RT_OrderRow[])Program.DSetTALRANIA.RT_Order.Select("MarketOrderID = " + o[i].MarketOrderID);
	
							// totalOutstanding and TotalDone are cleared after each salesperson's
							// footer, so each footer shows only that salesperson's amounts. For
							// example, 100 outstanding at 2,500 adds 250,000.
							totalOutstanding = totalOutstanding + o[i].OutstandingVolume * o[i].OrderPrice;
							// For example, a DoneVolume of 40 at 1,250 adds 50,000 to TotalDone.
							TotalDone = TotalDone + o[i].DoneVolume * o[i].OrderPrice;
							n++;
							
							// The cells below must stay in the same order and number, fifteen, as
							// the headings written by PrintHeaderOrderSalesID.
							DoWrite("<td style='font-size: 12px;'>" + n.ToString() + "</td>", xmlWriter);
							DoWrite("<td style='font-size: 12px;'>" + o[i].EntryTime + "</td>", xmlWriter);
                            DoWrite("<td style='font-size: 12px;'>" + o[i].BuySell + "</td>", xmlWriter);
							DoWrite("<td style='font-size: 12px;'>" + o[i].StockID + "</td>", xmlWriter);
							DoWrite("<td style='font-size: 12px;'>" + o[i].OrderStatus + "</td>", xmlWriter);
							DoWrite("<td style='font-size: 12px;'>" + o[i].OrderPrice.ToString() + "</td>", xmlWriter);
							DoWrite("<td style='font-size: 12px;'>" + o[i].OrderLot.ToString() + "</td>", xmlWriter);
							DoWrite("<td style='font-size: 12px;'>" + o[i].OutstandingLot.ToString() + "</td>", xmlWriter);
                            
                            DoWrite("<td style='font-size: 12px;'>" + o[i].MarketOrderID + "</td>", xmlWriter);
							DoWrite("<td style='font-size: 12px;'>" + o[i].ClientID + "</td>", xmlWriter);
							DoWrite("<td style='font-size: 12px;'>" + o[i].BoardID + "</td>", xmlWriter);
							DoWrite("<td style='font-size: 12px;'>" + o[i].OrderExpire + "</td>", xmlWriter);
							// When no RT_Order row exists for this MarketOrderID, the cell shows
							// "0".
							DoWrite("<td style='font-size: 12px;'>" + ((rt_order == null || rt_order.Length == 0) ? "0" : rt_order[0].MarketReference) + "</td>", xmlWriter);
                            DoWrite("<td style='font-size: 12px;'>" + o[i].EntryBy + "</td>", xmlWriter);
						    DoWrite("<td style='font-size: 12px;'>" + o[i].MatchTime + "</td>", xmlWriter);
							DoWrite("</tr>", xmlWriter);
						}
					} 

                    // Writes the rule, the closing of the nested table, the two totals and the
                    // closing page tags after every salesperson section, because dataCount is
                    // already nonzero by this point.
                    if(dataCount != 0)
                    {
                        DoWrite("<tr><td style='font-size: 1px' colspan='15'><hr></td></tr>", xmlWriter);
                        DoWrite("</table></tr>", xmlWriter);

                        // "#,##0" rounds to whole units and groups thousands using the current
                        // culture, so 250000.4 prints as "250,000" under an English culture.
                        DoWrite("<td width='50%'><b><font size='4'>&nbsp;Total Outstanding Amount: " + totalOutstanding.ToString("#,##0") + "</font></b></td>", 						xmlWriter);
                        DoWrite("<td width='50%'><b><font size='4'>&nbsp;Total Done Amount: " + TotalDone.ToString("#,##0") + "</font></b></td>", xmlWriter);
                        totalOutstanding = 0;
                        TotalDone = 0;

                        DoWrite("</td></tr>", xmlWriter);
                        DoWrite("</table>", xmlWriter);

                        DoWrite("</BODY>", xmlWriter);

                        DoWrite("</HTML>", xmlWriter);
                    }
				}


                // Reached with zero only when the distinct-salesperson table was empty; this
                // closes the tables and page that the header opened.
                if (dataCount == 0)
                {
                    DoWrite("<tr><td><hr/>No Order Data.</td></tr>", xmlWriter); 
                    DoWrite("</table>", xmlWriter);

                    DoWrite("</td></tr>", xmlWriter);
                    DoWrite("</table>", xmlWriter);

                    DoWrite("</BODY>", xmlWriter);

                    DoWrite("</HTML>", xmlWriter);
                }


				// Closing the writer also closes eStream; dataCount is then cleared for the next
				// report.
				xmlWriter.Close();
                dataCount = 0;
			}
			catch(Exception e)
			{
				// Failures are only written to the console. Returning false keeps printAllOrder
				// from opening a partial file.
				Console.WriteLine("Exception GenerateCode = " + e);
				if (eStream != null) eStream.Close();
				return false;
			}
			return true;
		}
 
		/// <summary>
		/// Writes the trade report: for each distinct SalesPersonID, the RT_Trade rows of that
		/// salesperson's buy orders and then of the sell orders, with buy, sell and running done
		/// totals. Returns false after logging any exception thrown inside the try block.
		/// </summary>
		private static bool GenerateRTTradetoHTML() 
		{
			string path;
			FileStream eStream = null;
			double totalBuy = 0;
			double totalSell = 0;
			double totalTrade = 0;

            path = Program.LayoutsPath + "rttrade.html";

            if (File.Exists(path))
			{
				File.Delete(path);
			}

			try
			{
				eStream = new FileStream(path,FileMode.OpenOrCreate, FileAccess.Write);
				TextWriter xmlWriter = new StreamWriter(eStream);
                TALRANIA.Net.Data.S21DSet.OrderRow[] o = (TALRANIA.Net.Data.S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select();
				// Declared outside the salesperson loop, so row numbers continue across sections
				// instead of restarting.
				int n = 0;
				int count = 0;
                DataTable uniquerows = Program.DSetTALRANIA.Order.DefaultView.ToTable(true, new string[] { "SalesPersonID" });
                string[] Items = new string[uniquerows.Rows.Count];

                foreach (DataRow dr in uniquerows.Rows)
                {
                    Items[count] = dr[0].ToString();
                    count++;
                }

				// Opens HTML, BODY and the outer table; the footer below writes the closing tags.
				PrintHeaderTrade (xmlWriter);

                for (int j = 0; j < count; j++)
				{
                    PrintHeaderTradeSalesID(xmlWriter, Items[j]);
					for (int i= 0; i < o.Length; i ++)
					{
						// Only orders with a positive DoneLot, this salesperson's ID and BuySell
						// exactly "B" are listed; the string comparison is case-sensitive.
						if (Convert.ToDouble(o[i].DoneLot) > 0 && o[i].SalesPersonID == Items[j] && o[i].BuySell == "B")
						{
                            // Counted per qualifying order even if no RT_Trade rows are found for
                            // it.
                            dataCount++;
                            TALRANIA.Net.Data.S21DSet.RT_TradeRow[] rt_order = (TALRANIA.Net.Data.S21DSet.RT_TradeRow[])Program.DSetTALRANIA.RT_Trade.Select("MarketOrderID = " + o[i].MarketOrderID);
							if(rt_order != null && rt_order.Length != 0)
							{ 
								for(int l = 0; l < rt_order.Length; l++)
								{
									// For example, a TradeVolume of 500 at a TradePrice of 1,000
									// adds 500,000 to totalBuy.
									totalBuy = totalBuy + Convert.ToDouble(rt_order[l].TradeVolume) * Convert.ToDouble(rt_order[l].TradePrice);
									n++;
									// The fourteen cells below must match the headings of
									// PrintHeaderTradeSalesID; the Sts cell is always the literal
									// "M".
									DoWrite("<td style='font-size: 12px;'>" + n.ToString() + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + o[i].EntryTime + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[l].MarketOrderID + "</td>", xmlWriter);
                                    DoWrite("<td style='font-size: 12px;'>" + rt_order[l].TradeTime + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[l].StockID + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[l].BuySell + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[l].InvestorType + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>M</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[l].TradePrice.ToString() + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[l].TradeLot.ToString() + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[l].MarketReference + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[l].CounterPartBrokerID + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[l].BoardID + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + o[i].ClientID + "</td>", xmlWriter);
									DoWrite("</tr>", xmlWriter);
								}
							}
						}
						   
					} 
					// A blank row separates the buy rows from the sell rows only when this section
					// had buy trades.
					if(totalBuy > 0)
					{
						DoWrite("<tr><td><br></td></tr>", xmlWriter);
					}
					// A second pass over all orders, with the same filter but for "S", so that
					// sells are listed after buys.
					for (int i= 0; i < o.Length; i ++)
					{
						if (Convert.ToDouble(o[i].DoneLot) > 0 && o[i].SalesPersonID == Items[j] && o[i].BuySell == "S")
						{
                            dataCount++;
                            TALRANIA.Net.Data.S21DSet.RT_TradeRow[] rt_order = (TALRANIA.Net.Data.S21DSet.RT_TradeRow[])Program.DSetTALRANIA.RT_Trade.Select("MarketOrderID = " + o[i].MarketOrderID);
							if(rt_order != null && rt_order.Length != 0)
							{ 
								for(int k = 0; k < rt_order.Length; k++)
								{
									totalSell = totalSell + Convert.ToDouble(rt_order[k].TradeVolume) * Convert.ToDouble(rt_order[k].TradePrice);
									n++;
									DoWrite("<td style='font-size: 12px;'>" + n.ToString() + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + o[i].EntryTime + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].MarketOrderID + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].TradeTime + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].StockID + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].BuySell + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].InvestorType + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>M</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].TradePrice.ToString() + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].TradeLot.ToString() + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].MarketReference + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].CounterPartBrokerID + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + rt_order[k].BoardID + "</td>", xmlWriter);
									DoWrite("<td style='font-size: 12px;'>" + o[i].ClientID + "</td>", xmlWriter);
									DoWrite("</tr>", xmlWriter);
								}
							}
						}
						   
					}
					   
					// Totals are shown and cleared only when the section had trades, which keeps
					// totalBuy and totalSell specific to each salesperson.
					if(totalBuy > 0 || totalSell > 0)
					{
						DoWrite("<tr><td style='font-size: 1px' colspan='15'><hr></td></tr>", xmlWriter);
						DoWrite("</table>", xmlWriter);

						DoWrite("</td></tr>", xmlWriter);
						DoWrite("<td width='50%'><b><font size='4'>&nbsp;Total Buy Amount: " + totalBuy.ToString("#,##0") + "</font></b></td>", xmlWriter);
						DoWrite("<tr><td><br></td></tr>", xmlWriter);
						DoWrite("<td width='50%'><b><font size='4'>&nbsp;Total Sell Amount: " + totalSell.ToString("#,##0") + "</font></b></td>", xmlWriter);
						DoWrite("</table>", xmlWriter);

						// totalTrade is never cleared. If salesperson A has buys of 500,000 and
						// sells of 200,000 and B then has 100,000, B's Done line shows 800,000.
						totalTrade = totalTrade + totalBuy + totalSell;
						totalBuy = 0;
						totalSell = 0;
                    }

                    // This footer and the closing page tags are written after each section once
                    // any qualifying order has been counted in this run.
                    if (dataCount != 0)
                    {
                        DoWrite("<tr><td style='font-size: 1px' colspan='15'><hr></td></tr>", xmlWriter);
                        DoWrite("</table>", xmlWriter);

                        DoWrite("</td></tr>", xmlWriter);
                        DoWrite("<td width='50%'><b><font size='4'>&nbsp;Total Done Amount: " + totalTrade.ToString("#,##0") + "</font></b></td>", xmlWriter);
						DoWrite("</table>", xmlWriter);

						DoWrite("</BODY>", xmlWriter);

						DoWrite("</HTML>", xmlWriter);
                    }
                }

                // Reached with zero when no order in any section passed the DoneLot, salesperson
                // and B/S filter.
                if (dataCount == 0)
                {
                    DoWrite("<tr><td><hr/>No Trade Data.</td></tr>", xmlWriter); 
                    DoWrite("</table>", xmlWriter);

                    DoWrite("</td></tr>", xmlWriter);
                    DoWrite("</table>", xmlWriter);

                    DoWrite("</BODY>", xmlWriter);

                    DoWrite("</HTML>", xmlWriter);
                }


				xmlWriter.Close();
                // Cleared only on success, as in the order report.
                dataCount = 0;
			}
			catch(Exception e)
			{
				Console.WriteLine("Exception GenerateCode = " + e);
				if (eStream != null) eStream.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Page header for the order report. It leaves BODY and the outer table open for the
		/// salesperson sections and footer to close.
		/// </summary>
		private static void PrintHeaderOrder(TextWriter writer) 
		{
			DoWrite("<HTML><HEAD><TITLE>",writer );
			DoWrite("All Order Listing",writer);
			DoWrite("</TITLE></HEAD>",writer);
			DoWrite("<BODY style='font-size: 12pt'>",writer);
			DoWrite("<table border='0' width='100%'>",writer);
            DoWrite("<tr>",writer);
            DoWrite("<td width='50%'>&nbsp;<b><font size='4'>VOLT</font></b></td>",writer);
			DoWrite("<td width='50%' rowspan='2' align='right'><b><font size='7'>ORDER LIST</font></b></td>",writer);
            DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'><b><font size='4'>&nbsp;PT. FENTELOR ASIA SECURITIES</font></b></td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Example Tower Fl.10</td>",writer);
			// The right-hand cell shows the SalesName value held in the dataset's CommonClipBoard
			// at print time.
			DoWrite("<td width='50%' align='right' style='font-size: 12px; font-weight: bold'>" + Program.DSetTALRANIA.CommonClipBoard.Get(TALRANIA.Net.Data.EnumClipboardName.SalesName) + "</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Example Street No.1</td>",writer);
			DoWrite("<td width='50%'>&nbsp;</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Example City 00000</td>",writer);
			DoWrite("<td width='50%'>&nbsp;</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Tel.&nbsp; : +00 00 - 000 00 000</td>",writer);
			DoWrite("<td width='50%'>&nbsp;</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Fax. : +00 00 - 000 00 001</td>",writer);
			DoWrite("<td width='50%'>&nbsp;</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("</tr>",writer);
		}
		
		/// <summary>
		/// Starts a salesperson section: a label row, then a row whose cell spans two columns and
		/// holds a nested table with the fifteen column headings. The footer in
		/// GenerateAllOrdertoHTML closes the nested table.
		/// </summary>
		private static void PrintHeaderOrderSalesID(TextWriter writer, string _salesPersonID) 
		{
			DoWrite("<tr><td><br></td></tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Sales Person ID&nbsp; : " + _salesPersonID + "</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='100%' colspan='2'>",writer);
			DoWrite("<table border='0' width='100%'><tr>",writer);
			// colspan 15 makes the rule span all fifteen order columns.
			DoWrite("<td style='font-size: 1px' colspan='15'><hr></td></tr><tr>",writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>No.</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Time</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>B/S</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Security</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Sts</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Price</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Qty</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Balance</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Mrkt OrderID</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Client</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Board</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Exp</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Broker Ref</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Entry By</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Match Time</td>", writer);
			DoWrite("</tr><tr><td style='font-size: 1px' colspan='15'><hr></td>",writer);
			DoWrite("</tr>",writer);				
		}

		/// <summary>
		/// Page header for the trade report, the same as PrintHeaderOrder apart from the title and
		/// the heading text.
		/// </summary>
		private static void PrintHeaderTrade(TextWriter writer) 
		{
			DoWrite("<HTML><HEAD><TITLE>",writer );
			DoWrite("RT Trade Listing",writer);
			DoWrite("</TITLE></HEAD>",writer);
			DoWrite("<BODY style='font-size: 12pt'>",writer);
			DoWrite("<table border='0' width='100%'>",writer);
			DoWrite("<tr>",writer);
            DoWrite("<td width='50%'>&nbsp;<b><font size='4'>VOLT</font></b></td>", writer);
			DoWrite("<td width='50%' rowspan='2' align='right'><b><font size='7'>TRADE LIST</font></b></td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'><b><font size='4'>&nbsp;PT. FENTELOR ASIA SECURITIES</font></b></td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Example Tower Fl.10</td>",writer);
			DoWrite("<td width='50%' align='right' style='font-size: 12px; font-weight: bold'>" + Program.DSetTALRANIA.CommonClipBoard.Get(TALRANIA.Net.Data.EnumClipboardName.SalesName) + "</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Example Street No.1</td>",writer);
			DoWrite("<td width='50%'>&nbsp;</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Example City 00000</td>",writer);
			DoWrite("<td width='50%'>&nbsp;</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Tel.&nbsp; : +00 00 - 000 00 000</td>",writer);
			DoWrite("<td width='50%'>&nbsp;</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Fax. : +00 00 - 000 00 001</td>",writer);
			DoWrite("<td width='50%'>&nbsp;</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("</tr>",writer);
		}
		
		/// <summary>
		/// Starts a trade section with a nested table of fourteen column headings, which is closed
		/// by the footer in GenerateRTTradetoHTML.
		/// </summary>
		private static void PrintHeaderTradeSalesID(TextWriter writer, string _salesPersonID) 
		{
			DoWrite("<tr><td><br></td></tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='50%'>&nbsp;Sales Person ID&nbsp; : " + _salesPersonID + "</td>",writer);
			DoWrite("</tr>",writer);
			DoWrite("<tr>",writer);
			DoWrite("<td width='100%' colspan='2'>",writer);
			DoWrite("<table border='0' width='100%'><tr>",writer);
			// colspan 14 matches the fourteen trade columns, one fewer than the order list.
			DoWrite("<td style='font-size: 1px' colspan='14'><hr></td></tr><tr>",writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>No.</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Order Time</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>M OID</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Trade Time</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Security</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>B/S</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>I/A</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Sts</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Price</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Qty</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Broker Ref</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>CP Firm</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>Board</td>", writer);
			DoWrite("<td style='font-size: 12px; font-weight: bold'>ClientID</td>", writer);
			DoWrite("</tr><tr><td style='font-size: 1px' colspan='14'><hr></td>",writer);
			DoWrite("</tr>",writer);				
		}

		/// <summary>
		/// Flushes after every line, so everything written before an exception is already passed to
		/// the underlying FileStream; the cost is one flush per line.
		/// </summary>
		static void DoWrite(string line, TextWriter writer)
		{
			writer.WriteLine(line);
			writer.Flush();
		}
	}
}

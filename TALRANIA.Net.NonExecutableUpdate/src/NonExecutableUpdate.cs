/*
 * Installs a fixed set of gzip-compressed embedded resources into a folder the caller chooses,
 * once per version marker. Execute stores the folder and compares a length-prefixed string in a
 * marker file with the built-in version string. On a mismatch it writes the files and then writes
 * the marker, so later calls skip the work. On Windows 10 it also writes and unpacks two zip
 * archives. It writes libraries only when they are missing and registers the chart control with
 * regsvr32. It always overwrites layout and temp files and removes same-named copies from the
 * Layouts and Temps folders beside the running assembly. Every helper reads the static CopyFolder,
 * so Execute must set it first.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Microsoft.Win32;
using TALRANIA.Net.NonExecutableUpdate.Properties;
using System.Diagnostics;

namespace TALRANIA.Net.NonExecutableUpdate
{
	public class NonExecutableUpdate
	{
		/// <summary>
		/// Execute sets this with a trailing backslash, and every helper builds its target path
		/// from it. It stays null until Execute runs, so the helpers must not be called before
		/// that.
		/// </summary>
		private static string CopyFolder { get; set; }

		/// <summary>
		/// Exceptions from updateLayout and updateTemps are not caught. They leave Execute before
		/// the marker is written, so the next call repeats the whole update.
		/// </summary>
		public static void Execute(string _copyFolder)
		{
			// Example: "C:\Data" becomes "C:\Data\", so CopyFolder + "runtimes.zip" is
			// "C:\Data\runtimes.zip".
			CopyFolder = _copyFolder + "\\";
			// fileCheck holds only the bare marker file name because it was built while CopyFolder
			// was still null. Prefixing CopyFolder here gives the full marker path.
			if (!checkUpdateStatus(CopyFolder + fileCheck, lineChecker))
			{
				// The two archives are handled only on Windows 10. Each zip is written before its
				// extraction check, so the unzip step finds its source unless writing it failed.
				if (cekWindows10())
				{
					if (!System.IO.File.Exists(CopyFolder + "HTML_EMBED.zip"))
					{
						updateDLLFile(Resources.HTML_EMBED_zip, CopyFolder + "HTML_EMBED.zip");
					}
					// Extraction depends on one file inside the archive. If that file is missing,
					// the whole archive is unpacked into CopyFolder again.
					if (!System.IO.File.Exists(CopyFolder + "HTML_EMBED\\Charting\\index.html"))
					{
						UnzipUtils.UnzipFileAndFolder(CopyFolder + "HTML_EMBED.zip", CopyFolder);
					}
					if (!System.IO.File.Exists(CopyFolder + "runtimes.zip"))
					{
						updateDLLFile(Resources.runtimes_zip, CopyFolder + "runtimes.zip");
					}
					if (!System.IO.Directory.Exists(CopyFolder + "runtimes"))
					{
						UnzipUtils.UnzipFileAndFolder(CopyFolder + "runtimes.zip", CopyFolder);
					}
				}

				#region UPDATE DLL
				string writePath = CopyFolder + "StockChartX.ocx";
				// updateDLLFile leaves an existing file alone, so this writes only on first
				// install. Registration below still runs on every version mismatch as long as the
				// file exists.
				updateDLLFile(Resources.StockChartX_ocx, writePath);

				// Registration failures are swallowed so the remaining files are still written.
				try
				{
					if (System.IO.File.Exists(writePath))
						Register_Dlls(writePath);
				}
				catch { }

				updateDLLFile(Resources.AxInterop_STOCKCHARTXLib_dll, CopyFolder + "AxInterop.STOCKCHARTXLib.dll");
				updateDLLFile(Resources.Interop_STOCKCHARTXLib_dll, CopyFolder + "Interop.STOCKCHARTXLib.dll");
				updateDLLFile(Resources.Expemerent_UI_Htmlayout_dll, CopyFolder + "Expemerent.UI.Htmlayout.dll");
				updateDLLFile(Resources.HtmlAgilityPack_dll, CopyFolder + "HtmlAgilityPack.dll");
				updateDLLFile(Resources.HtmlAgilityPack_xml, CopyFolder + "HtmlAgilityPac.xml");
				updateDLLFile(Resources.htmlayout_dll, CopyFolder + "htmlayout.dll");
				updateDLLFile(Resources.JsonWebService_dll, CopyFolder + "JsonWebService.dll");
				updateDLLFile(Resources.Newtonsoft_Json_Net20_dll, CopyFolder + "Newtonsoft.Json.Net20.dll");
				updateDLLFile(Resources.PluginWebServiceServer_dll, CopyFolder + "PluginWebServiceServer.dll");
				updateDLLFile(Resources.PluginIntradayWs_dll, CopyFolder + "PluginIntradayWs.dll");
				updateDLLFile(Resources.sciter_scintilla_dll, CopyFolder + "sciter-scintilla.dll");
				updateDLLFile(Resources.Newtonsoft_Json_dll, CopyFolder + "Newtonsoft.Json.dll");
				#endregion

				#region UPDATE LAYOUT
				// Unlike the libraries, each layout is overwritten on every run, and a same-named
				// copy under LayoutsPath is deleted.
				updateLayout(Resources.AllOrder_gxl, "AllOrder.gxl");
				updateLayout(Resources.LiveOrder_gxl, "LiveOrder.gxl");
				updateLayout(Resources.LiveTrade_gxl, "LiveTrade.gxl");
				updateLayout(Resources.NetBuySellIntraday_gxl, "NetBuySellIntraday.gxl");
				updateLayout(Resources.OrderBook_gxl, "OrderBook.gxl");
				updateLayout(Resources.OrderBookQuote_gxl, "OrderBookQuote.gxl");

				updateLayout(Resources.OrderBookQuoteNew_gxl, "OrderBookQuoteNew.gxl");
				
				updateLayout(Resources.OrderFormQuote_gxl, "OrderFormQuote.gxl");
				updateLayout(Resources.OrderListAmmendB_gxl, "OrderListAmmendB.gxl");
				updateLayout(Resources.OrderListAmmendS_gxl, "OrderListAmmendS.gxl");
				updateLayout(Resources.OrderListWithdraw_gxl, "OrderListWithdraw.gxl");
				updateLayout(Resources.OrderSend_gxl, "OrderSend.gxl");
				updateLayout(Resources.RT_NegDeal_gxl, "RT_NegDeal.gxl");
				updateLayout(Resources.RT_Order_gxl, "RT_Order.gxl");
				updateLayout(Resources.RT_Trade_gxl, "RT_Trade.gxl");
				updateLayout(Resources.TradeListIntraday_gxl, "TradeListIntraday.gxl");
				updateLayout(Resources.ClientPosition_gxl, "ClientPosition.gxl");
				updateLayout(Resources.ClientStock_gxl, "ClientStock.gxl");
				updateLayout(Resources.ClientStockOrder_gxl, "ClientStockOrder.gxl");
				updateLayout(Resources.OrderPortfolio_gxl, "OrderPortfolio.gxl");
				updateLayout(Resources.StockPosition_gxl, "StockPosition.gxl");
				updateLayout(Resources.StockView_gxl, "StockView.gxl");
				updateLayout(Resources.TotVolByPrice_gxl, "TotVolByPrice.gxl");
				updateLayout(Resources.Top20_gxl, "Top20.gxl");
				updateLayout(Resources.Top20VolRG_Stock_gxl, "Top20VolRG_Stock.gxl");
				updateLayout(Resources.Top20ValRG_Stock_gxl, "Top20ValRG_Stock.gxl");
				updateLayout(Resources.Top20ActRG_Stock_gxl, "Top20ActRG_Stock.gxl");
				updateLayout(Resources.Top20GainerRG_gxl, "Top20GainerRG.gxl");
				updateLayout(Resources.Top20LoserRG_gxl, "Top20LoserRG.gxl");
				updateLayout(Resources.Top20PGainerRG_gxl, "Top20PGainerRG.gxl");
				updateLayout(Resources.Top20PLoserRG_gxl, "Top20PLoserRG.gxl");
				updateLayout(Resources.Top20VolNRG_Stock_gxl, "Top20VolNRG_Stock.gxl");
				updateLayout(Resources.Top20ValNRG_Stock_gxl, "Top20ValNRG_Stock.gxl");
				updateLayout(Resources.Top20ActNRG_Stock_gxl, "Top20ActNRG_Stock.gxl");
				updateLayout(Resources.Top20GainerNRG_gxl, "Top20GainerNRG.gxl");
				updateLayout(Resources.Top20LoserNRG_gxl, "Top20LoserNRG.gxl");
				updateLayout(Resources.Top20PGainerNRG_gxl, "Top20PGainerNRG.gxl");
				updateLayout(Resources.Top20PLoserNRG_gxl, "Top20PLoserNRG.gxl");
				updateLayout(Resources.Top20Vol_Broker_gxl, "Top20Vol_Broker.gxl");
				updateLayout(Resources.Top20Val_Broker_gxl, "Top20Val_Broker.gxl");
				updateLayout(Resources.Top20Act_Broker_gxl, "Top20Act_Broker.gxl");
				updateLayout(Resources.AllStock_gxl, "AllStock.gxl");
				updateLayout(Resources.AllBrokers_gxl, "AllBrokers.gxl");
				updateLayout(Resources.Forex_gxl, "Forex.gxl");
				updateLayout(Resources.RegionalIndex_gxl, "RegionalIndex.gxl");
				updateLayout(Resources.IndexView_gxl, "IndexView.gxl");
				updateLayout(Resources.JSXIndexDetail_gxl, "JSXIndexDetail.gxl");
				updateLayout(Resources.QuoteFD_gxl, "QuoteFD.gxl");
				updateLayout(Resources.BotList_gxl, "BotList.gxl");
				updateLayout(Resources.OrderBookNew_gxl, "OrderBookNew.gxl");
				updateLayout(Resources.StockValuation_gxl, "StockValuation.gxl");
				updateLayout(Resources.Message_gxl, "Message.gxl");
				updateLayout(Resources.Pivot_gxl, "Pivot.gxl");
				updateLayout(Resources.OrderTracking_gxl, "OrderTracking.gxl");
				updateLayout(Resources.News_gxl, "News.gxl");
				updateLayout(Resources.StockNotasi_gxl, "StockNotasi.gxl");
				updateLayout(Resources.MarketTrade_gxl, "MarketTrade.gxl");
				updateLayout(Resources.TotalTradePrice_gxl, "TotalTradePrice.gxl");

				updateLayout(Resources.TradeSummaryStock_gxl, "TradeSummaryStock.gxl");
				updateLayout(Resources.TradeSummaryBroker_gxl, "TradeSummaryBroker.gxl");
				updateLayout(Resources.TradeSummary_gxl, "TradeSummary.gxl");
				updateLayout(Resources.TradeSummaryBuy_gxl, "TradeSummaryBuy.gxl");
				updateLayout(Resources.TradeSummarySell_gxl, "TradeSummarySell.gxl");

				updateLayout(Resources.StockMarketSummaryHistory_gxl, "StockMarketSummaryHistory.gxl");

				updateLayout(Resources.MarketSummary_gxl, "MarketSummary.gxl");
				updateLayout(Resources.StockHistory_gxl, "StockHistory.gxl");
				updateLayout(Resources.MarketOrder_gxl, "MarketOrder.gxl");
				updateLayout(Resources.CABonus_gxl, "CABonus.gxl");
				updateLayout(Resources.CAConversion_gxl, "CAConversion.gxl");
				updateLayout(Resources.CADividen_gxl, "CADividen.gxl");
				updateLayout(Resources.CAIpo_gxl, "CAIpo.gxl");
				updateLayout(Resources.CAPublicExpose_gxl, "CAPublicExpose.gxl");
				updateLayout(Resources.CARUPSResult_gxl, "CARUPSResult.gxl");
				updateLayout(Resources.CAReverse_gxl, "CAReverse.gxl");
				updateLayout(Resources.CARight_gxl, "CARight.gxl");
				updateLayout(Resources.CARUPSSchedule_gxl, "CARUPSSchedule.gxl");
				updateLayout(Resources.CASplit_gxl, "CASplit.gxl");
				updateLayout(Resources.CAWarrant_gxl, "CAWarrant.gxl");
				updateLayout(Resources.CPExecutive_gxl, "CPExecutive.gxl");
				updateLayout(Resources.CPShare_gxl, "CPShare.gxl");
				updateLayout(Resources.CPSubsidiary_gxl, "CPSubsidiary.gxl");

				updateLayout(Resources.Fundamental_gxl, "Fundamental.gxl");
				#endregion

				#region UPDATE TEMPS
				// These follow the same overwrite rule as layouts, but the extra copy removed is
				// the one under TempsPath.
				updateTemps(Resources.match_WAV, "Match.wav");
				updateTemps(Resources.Broker_XML, "Broker.XML");
				updateTemps(Resources.Forex_XML, "Forex.XML");
				updateTemps(Resources.IDXIndex_XML, "IDXIndex.XML");
				updateTemps(Resources.Regional_XML, "Regional.XML");

				updateTemps(Resources.Workspace1_XML, "workspace1.xml");
				updateTemps(Resources.Workspace2_XML, "workspace2.xml");
				updateTemps(Resources.Workspace3_XML, "workspace3.xml");
				updateTemps(Resources.Workspace4_XML, "workspace4.xml");
				updateTemps(Resources.Workspace5_XML, "workspace5.xml");
				updateTemps(Resources.Workspace6_XML, "workspace6.xml");

				updateTemps(Resources.TA_chm, "TA.chm");
				updateTemps(Resources.S_Trade_exe_config, "S-Trade.exe.config");
				#endregion

				// Clean-up existing layout file setelah proses update selesai.
				try
				{
					// Only top-level files are deleted, and subfolders remain. Because the loop
					// sits inside the try, the first file that cannot be deleted ends the cleanup
					// and leaves the rest in place.
					if (Directory.Exists(LayoutsPath))
					{
						foreach (string file in System.IO.Directory.GetFiles(LayoutsPath))
						{
							File.Delete(file);
						}
					}
				}
				catch
				{
				}

				// The marker is written last, so only a run that reaches this point stops later
				// calls from repeating the work.
				setUpdateStatus(CopyFolder + fileCheck, lineChecker);
			}
		}


		/// <summary>
		/// Cek Windows, apakah Windows 10 atau bukan.
		/// Jika Windows 10, maka siapkan DLL tambahan yaitu HTML_EMBED
		/// </summary>
		public static bool cekWindows10()
		{
			// Any failure is reported as not Windows 10. That includes a missing key or value that
			// makes the chained call throw.
			try
			{
				var name = (string)Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").GetValue("ProductName");
				// This is a prefix match, so any ProductName that starts with "Windows 10" counts,
				// whatever the edition.
				return name.StartsWith("Windows 10");
			}
			catch (Exception)
			{
				return false;
			}
		}


		/*************************************************************
		** PRIVATE AREA
		*************************************************************/
		private static string DynamicFolder = GetDLLFolder() + "\\"; // Location where S-Trade.exe is run
		/// <summary>
		/// Static initializers run in textual order, so DynamicFolder must stay declared above the
		/// two paths built from it. These paths sit beside the executing assembly, which can differ
		/// from CopyFolder.
		/// </summary>
		private static string LayoutsPath = DynamicFolder + @"Layouts\";
		private static string TempsPath = DynamicFolder + @"Temps\";
		static string fileCheck = CopyFolder + "NonExecutablesUpdateCheck.txt";

		/// <summary>
		/// This value is written into the marker file. Changing it makes the next Execute call
		/// treat every install as outdated and run the full update again.
		/// </summary>
		static string lineChecker = "4 12 2024"; // Version

		private static string GetDLLFolder()
		{
			// CodeBase is a file URI with escaped characters. Unescaping turns "App%20Dir" back
			// into "App Dir" before the directory part is taken.
			UriBuilder uriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
			return Path.GetDirectoryName(Uri.UnescapeDataString(uriBuilder.Path));
		}


		/// <summary>
		/// Reads one length-prefixed string, the format that BinaryWriter.Write(string) produces in
		/// setUpdateStatus. An empty or truncated marker makes ReadString throw, and that is caught
		/// and treated as not updated.
		/// </summary>
		private static bool checkUpdateStatus(string targetFile, string lineChecker)
		{
			if (!File.Exists(targetFile))
				return false;
			else
			{
				using (FileStream fileDX = new FileStream(targetFile, FileMode.OpenOrCreate))
				{
					BinaryReader binaryReader = new BinaryReader(fileDX);
					try
					{
						if (binaryReader.ReadString() == lineChecker)
							return true;
					}
					catch { }
				}
			}
			return false;
		}

		/// <summary>
		/// Deleting first means no bytes from an older, longer marker remain after the new string.
		/// </summary>
		private static void setUpdateStatus(string targetFile, string lineChecker)
		{
			if (File.Exists(targetFile))
				File.Delete(targetFile);

			using (FileStream fileDX = new FileStream(targetFile, FileMode.OpenOrCreate))
			{
				BinaryWriter binaryWriter = new BinaryWriter(fileDX);
				try
				{
					binaryWriter.Write(lineChecker);
				}
				catch { }
			}
		}

		/// <summary>
		/// Decompresses the gzip resource one byte at a time straight into the target file under
		/// CopyFolder. Deleting the target first leaves only the new content. Write failures are
		/// not caught and reach Execute.
		/// </summary>
		private static void updateLayout(byte[] resourcem, string fileName)
		{
			if (File.Exists(CopyFolder + fileName))
				File.Delete(CopyFolder + fileName);

			using (FileStream fileDX = new FileStream(CopyFolder + fileName, FileMode.OpenOrCreate))
			{
				using (MemoryStream memoryStream = new MemoryStream(resourcem))
				{
					GZipStream gZipStream = new GZipStream(memoryStream, CompressionMode.Decompress);
					int num = gZipStream.ReadByte();
					while (num != -1)
					{
						fileDX.WriteByte((byte)num);
						num = gZipStream.ReadByte();
					}
				}
			}

			// Hapus yg di layout
			try
			{
				// Failures while deleting the copy in the Layouts folder are ignored.
				if (File.Exists(LayoutsPath + fileName))
					File.Delete(LayoutsPath + fileName);
			}
			catch { }
		}

		/// <summary>
		/// Mirrors updateLayout step for step. The only difference is which folder has its
		/// same-named copy removed.
		/// </summary>
		private static void updateTemps(byte[] resourcem, string fileName)
		{
			if (File.Exists(CopyFolder + fileName))
				File.Delete(CopyFolder + fileName);

			using (FileStream fileDX = new FileStream(CopyFolder + fileName, FileMode.OpenOrCreate))
			{
				using (MemoryStream memoryStream = new MemoryStream(resourcem))
				{
					GZipStream gZipStream = new GZipStream(memoryStream, CompressionMode.Decompress);
					int num = gZipStream.ReadByte();
					while (num != -1)
					{
						fileDX.WriteByte((byte)num);
						num = gZipStream.ReadByte();
					}
				}
			}

			// Hapus yg di temps
			try
			{
				if (File.Exists(TempsPath + fileName))
					File.Delete(TempsPath + fileName);
			}
			catch { }
		}

		/// <summary>
		/// Writes only when the target does not exist, so a file already there is kept even if the
		/// embedded bytes differ. Any failure, such as a locked file or bad compressed data, is
		/// traced as a stack trace and skipped. Whatever bytes reached the file stay there, and
		/// later runs keep that file.
		/// </summary>
		private static void updateDLLFile(byte[] resourcem, string fileName)
		{
			try
			{
				if (!File.Exists(fileName))
				{
					using (MemoryStream memoryStream = new MemoryStream(resourcem))
					{
						using (FileStream fileDX = new FileStream(fileName, FileMode.OpenOrCreate))
						{
							GZipStream gZipStream = new GZipStream(memoryStream, CompressionMode.Decompress);
							int num = gZipStream.ReadByte();
							while (num != -1)
							{
								fileDX.WriteByte((byte)num);
								num = gZipStream.ReadByte();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.StackTrace);
			}
		}

		/// <summary>
		/// Runs regsvr32 silently with an elevation request. Declining the prompt makes
		/// Process.Start throw, and the exception is caught and its message traced.
		/// </summary>
		public static void Register_Dlls(string filePath)
		{
			try
			{
				CheckOSVersion _getOS = new CheckOSVersion();

				// Example: for C:\Data\StockChartX.ocx the arguments are /s
				// "C:\Data\StockChartX.ocx". The quotes keep a path with spaces as one argument,
				// and /s suppresses regsvr32's message boxes.
				string s = " /s " + '\u0022' + filePath + '\u0022';
				if (_getOS.Is64Bit())
				{
					// When Is64Bit returns true, this starts the SysWOW64 copy of regsvr32, which
					// is the 32-bit one on 64-bit Windows. The call returns without waiting for
					// registration to finish.
					Process.Start(new ProcessStartInfo
					{
						Arguments = s,
						WindowStyle = ProcessWindowStyle.Hidden,
						Verb = "runas",
						FileName = Environment.GetEnvironmentVariable("SystemRoot") + "\\syswow64\\regsvr32.exe",
						UseShellExecute = true
					});
				}
				else
				{
					Process process = new Process
					{
						StartInfo =
						{
							FileName = "regsvr32.exe",
							Arguments = s,
							UseShellExecute = true,
							CreateNoWindow = true,
							WindowStyle = ProcessWindowStyle.Hidden,
							RedirectStandardOutput = false,
							Verb = "runas"
						}
					};
					// Unlike the other branch, this blocks until regsvr32 exits.
					process.Start();
					process.WaitForExit();
					process.Close();
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
		}
	}
}

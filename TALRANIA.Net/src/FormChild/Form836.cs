/*
 * Shows a paged list of sell order details for one stock and board, fetched as JSON from the
 * intraday server into a grid. Picking a stock or board resets paging to the first page and calls
 * Request. Request posts asynchronously, and Result binds the rows and turns the Prev and Next
 * buttons on or off. The isRequest flag links the timer to this cycle, so a tick only requests
 * again once the last callback has run. The grid's height sets the page size.
 */
using TALRANIA.LayoutTools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
	public partial class Form836 : FormChild
	{
		/// <summary>
		/// False from the moment Request posts until Result runs; Timer_Tick requests only while it
		/// is true, so ticks never overlap a pending request.
		/// </summary>
		private bool isRequest;
		/// <summary>
		/// Row offset sent as "seq"; any value above 0 stops the timer on its next tick.
		/// </summary>
		private int Start;
		/// <summary>
		/// Page size sent as "count" and compared with the result length in Result;
		/// grdxMarketOrder_Resize replaces it with the number of rows the grid can show.
		/// </summary>
		private int Count = 20;
		private double ClosePrice { get; set; }
		private string LastStockID { get; set; }
		public Form836()
		{
			InitializeComponent();
			ShowLink = true;
			// FileMode.Open throws if the layout file is absent, so construction fails without it.
			using (var LayoutStream = new FileStream(Program.LayoutsPath + "MarketOrder.gxl", FileMode.Open))
			{
				grdxMarketOrder.GridEXObject.LoadLayoutFile(LayoutStream);
			}
			ColoringGridEx.Form835SetColor(grdxMarketOrder);
			FormChild.RemoveGridMenu(grdxMarketOrder);
		}
		private void Form836_Load(object sender, EventArgs e)
		{
			this.cboBoardID.Items.AddRange(Program.AppFrmMain.ListBoardID);
			this.cboStockID.Items.AddRange(Program.AppFrmMain.ListStockID);
			Program.AppFrmMain.GetStockLink(this, cboStockID);

			// Setting index 0 fires cboBoardID_SelectedIndexChanged and so the first Request; it
			// throws if ListBoardID added no items.
			this.cboBoardID.SelectedIndex = 0;

			Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;
			Program.AppFrmMain.OnStockIDChange += AppFrmMain_OnStockIDChange;

			timer.Interval = Program.IntervalTimerIntrday;
			// The timer runs only if the intraday server passes CheckUrl.
			timer.Enabled = Intraday.CheckUrl(Program.ServerIntraday);
		}
		private void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
		{
			if (Program.AppFrmMain.ChangeStock(this.cboStockID.Text, e.Code, this.Name, e.NameForm, this.LinkStock, e.Link))
			{
				cboStockID.Text = e.Code;
			}
		}

		private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
		{
			ColoringGridEx.Form835SetColor(grdxMarketOrder);
		}

		private void Form836_Activated(object sender, EventArgs e)
		{
			Program.LastActiveForm = this;
		}

		private void Form836_FormClosed(object sender, FormClosedEventArgs e)
		{
			Program.AppFrmMain.OnStockIDChange -= AppFrmMain_OnStockIDChange;
			Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;

			FormChild.SaveGrid(grdxMarketOrder, "MarketOrder.gxl");
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			if (this.Start > 0 || !Program.AutoRequestIntrday)
			{
				timer.Stop();
				return;
			}

			if (isRequest)
				this.Request();
		}
		private void cboStockID_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Start = 0;
			this.Request();
			// Only the last active form rebroadcasts, so a stock set on this form through
			// AppFrmMain_OnStockIDChange is not sent back out.
			if (Program.LastActiveForm == this)
			{
				Program.AppFrmMain.OnStockIDChangeInvoke(cboStockID.Text, LinkStock, this.Name, true);
			}
		}
		private void cboBoardID_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cboStockID_SelectedIndexChanged(sender, e);
		}

		private void Request()
		{
			if (string.IsNullOrEmpty(cboStockID.Text))
			{
				cboStockID.Focus();
				return;
			}
			if (string.IsNullOrEmpty(cboBoardID.Text))
			{
				cboBoardID.Focus();
				return;
			}
			if (this.Start > 0)
				btnPrev.Enabled = true;
			else
				btnPrev.Enabled = false;

			// Board "RG" adds no suffix: stock "ABCD" gives "ABCD", while board "XY" gives
			// "ABCDXY".
			var bID = cboBoardID.Text == "RG" ? "" : cboBoardID.Text;
			var stockID = cboStockID.Text + bID;

			// A new stock and board key clears the grid, reloads the close price that Result
			// copies onto each row, and restarts a timer that paging may have stopped.
			if (stockID != LastStockID)
			{
				Intraday.ClearGrid(grdxMarketOrder);
				LastStockID = stockID;
				ClosePrice = Program.DSetTALRANIA.GetClosePrice(cboStockID.Text);
				this.timer.Start();
			}

			isRequest = false;
			var server = new Intraday.HttpWebRequestState<Intraday.MarketOrder[]>();
			// Every field is sent as a JSON string, including the numbers and the version.
			var json = $"{{\"stock\": " + $"\"{(stockID)}\"" +
				$",\"seq\": " + $"\"{(this.Start)}\"" +
				$",\"count\": " + $"\"{(this.Count)}\"" +
				$",\"price\": " + $"\"{(this.txtPrice.Value)}\"" +
				$",\"version\": " + $"\"{(1)}\"" + $"}}";
			server.StartRequestJson($"{Program.ServerIntraday}SellOrderDetailList", Result, "POST", json);
		}

		private void Result(Intraday.MarketOrder[] dt)
		{
			// Refresh is enabled again on every callback. A null result leaves the grid as it
			// was and ends the request, so ticks go on re-requesting.
			this.btnRefresh.Enabled = true;
			if (dt == null)
			{
				this.isRequest = true;
				return;
			}
			foreach (var item in dt)
				item.ClosePrice = ClosePrice;
			grdxMarketOrder.DataSource = dt;
			if (dt.Length < Count)
				this.btnNext.Enabled = false;
			else
				this.btnNext.Enabled = true;
			this.isRequest = true;
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			// With Count 20, Start 20 goes to 0, and Start 10 goes to -10 and is clamped to 0;
			// Start 0 stays 0.
			if (Start >= 1)
				Start -= this.Count;
			if (Start <= 0)
				Start = 0;
			this.Request();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			Start += this.Count;

			this.Request();
		}

		private void TxtPrice_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.Request();
			}
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			this.btnRefresh.Enabled = false;
			this.Request();
		}

		private void grdxMarketOrder_Resize(object sender, EventArgs e)
		{
			ColoringGridEx.SetAutoSizeGrid(this.grdxMarketOrder, 400);
			// The new Count takes effect on the next Request.
			this.Count = ColoringGridEx.CalculateRowCount(this.grdxMarketOrder);
		}
	}
}

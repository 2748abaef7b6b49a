using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
	public partial class ChartComparison : UserControl
	{
		private CustomToolTip tTip;

		private CustomCrossHair cHair;

		private List<S21ChartData> dataRealList;

		private List<S21ChartData> dataList;

		private double maxValue;

		private double minValue;

		private IContainer components;

		private ContextMenuStrip ctmMenu;

		private AxStockChartX stockChart1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TALRANIA.Net.CustomizedControl.ChartComparison));
			stockChart1 = new AxSTOCKCHARTXLib.AxStockChartX();
			ctmMenu = new System.Windows.Forms.ContextMenuStrip(components);
			((System.ComponentModel.ISupportInitialize)stockChart1).BeginInit();
			SuspendLayout();
			stockChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			stockChart1.Enabled = true;
			stockChart1.Location = new System.Drawing.Point(0, 0);
			stockChart1.Name = "stockChart1";
			stockChart1.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("stockChart1.OcxState");
			stockChart1.Size = new System.Drawing.Size(562, 320);
			stockChart1.TabIndex = 2;
			stockChart1.ItemRightClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEventHandler(stockChart1_ItemRightClick);
			stockChart1.MouseMoveEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEventHandler(stockChart1_MouseMoveEvent);
			stockChart1.OnRButtonDown += new System.EventHandler(stockChart1_OnRButtonDown);
			stockChart1.ItemDoubleClick += new AxSTOCKCHARTXLib._DStockChartXEvents_ItemDoubleClickEventHandler(stockChart1_ItemDoubleClick);
			ctmMenu.Name = "ctmMenu";
			ctmMenu.Size = new System.Drawing.Size(61, 4);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(stockChart1);
			base.Name = "ChartComparison";
			base.Size = new System.Drawing.Size(562, 320);
			((System.ComponentModel.ISupportInitialize)stockChart1).EndInit();
			ResumeLayout(false);
		}

		public ChartComparison()
		{
			dataRealList = new List<S21ChartData>();
			dataList = new List<S21ChartData>();
			InitializeComponent();
			stockChart1.SendCustomMsg(0, "ENABLE_STOCKCHARTX", "S21STOCKCHARTX");
			stockChart1.ChartBackColor = Color.White;
			stockChart1.ChartForeColor = Color.Black;
			stockChart1.DisplayTitles = true;
			stockChart1.DisplayInfoText = false;
			stockChart1.RightDrawingSpacePixels = 30;
			tTip = new CustomToolTip(stockChart1);
			cHair = new CustomCrossHair();
			cHair.Show = false;
			cHair.BoxValueSetting = 50;
			tTip.Show = false;
			tTip.tTipBrush = new SolidBrush(stockChart1.ChartForeColor);
		}

		private void DrawMyLayers()
		{
			stockChart1.Refresh();
			Graphics graphics = stockChart1.CreateGraphics();
			tTip.DrawColor(graphics);
			cHair.Draw(graphics);
			graphics.Dispose();
		}

		public bool IsCodeExist(string stockId)
		{
			return dataRealList.Exists((S21ChartData x) => x.StockId == stockId);
		}

		public void SetChartData(S21ChartData data, System.Drawing.Color color)
		{
            if (data == null || string.IsNullOrEmpty(data.StockId))
            {
                return;
            }
            S21ChartData s21ChartData = new S21ChartData();
			s21ChartData.StockId = data.StockId;
			double firstClose = 0.0;
			double firstVolume = 0.0;
            for (int i = 0; i < data.Bars.Count; i++)
            {
                S21ChartData.Bar item = new S21ChartData.Bar
                {
                    Stamp = data.Bars[i].Stamp,
                    Frequency = data.Bars[i].Frequency,
                    Value = data.Bars[i].Value
                };
                if (i == 0)
                {
                    firstClose = data.Bars[i].Close;
                    firstVolume = data.Bars[i].Volume;
                    item.Close = 0.0;
                    item.High = 0.0;
                    item.Low = 0.0;
                    item.Open = 0.0;
                    item.Value = 0.0;
                    item.Volume = 0.0;
                }
                else
                {
                    item.Close = ((firstClose == 0.0) ? 0.0 : ((data.Bars[i].Close - firstClose) / firstClose * 100.0));
                    item.High = ((firstClose == 0.0) ? 0.0 : ((data.Bars[i].High - firstClose) / firstClose * 100.0));
                    item.Low = ((firstClose == 0.0) ? 0.0 : ((data.Bars[i].Low - firstClose) / firstClose * 100.0));
                    item.Open = ((firstClose == 0.0) ? 0.0 : ((data.Bars[i].Open - firstClose) / firstClose * 100.0));
                    item.Volume = ((firstVolume == 0.0) ? 0.0 : ((data.Bars[i].Volume - firstVolume) / firstVolume * 100.0));
                }
                s21ChartData.Bars.Add(item);
            }
            if (s21ChartData.Bars.Count <= 0)
            {
                return;
            }
            for (int j = 0; j < 5; j++)
            {
                S21ChartData.Bar item2 = new S21ChartData.Bar
                {
                    Stamp = s21ChartData.Bars[0].Stamp.AddDays(-1.0),
					Frequency = -987654321.0,
					Value = -987654321.0,
					Close = -987654321.0,
					High = -987654321.0,
					Low = -987654321.0,
					Open = -987654321.0,
					Volume = -987654321.0
                };
                s21ChartData.Bars.Insert(0, item2);
            }

            removeChartSeries(s21ChartData.StockId);
			dataList.Add(s21ChartData);
			dataRealList.Add(data);
            int panelIndex = 0;
            string name = s21ChartData.StockId;
			stockChart1.IgnoreSeriesLengthErrors = true;
            if (stockChart1.PanelCount <= 0)
            {
                panelIndex = stockChart1.AddChartPanel();
            }
            stockChart1.AddSeries(name, STOCKCHARTXLib.SeriesType.stLineChart, panelIndex);
            for (int k = 0; k < s21ChartData.Bars.Count; k++)
            {
                DateTime stamp = s21ChartData.Bars[k].Stamp;
                double jDate = BarData.ToJulianDate(stamp.Year, stamp.Month,
                    stamp.Day, 0, 0, 0, 0);
                stockChart1.AppendValue(name, jDate, s21ChartData.Bars[k].Close);
            }
            stockChart1.set_SeriesColor(name, ColorTranslator.ToOle(color));
            stockChart1.Update();
			string value = "";
            double maxValue = stockChart1.GetMaxValue(name);
            double minValue = stockChart1.GetMinValue(name);
            for (int l = 0; l < stockChart1.SeriesCount; l++)
            {
                if (this.maxValue < maxValue)
                {
                    this.maxValue = maxValue;
                }
                if (this.minValue > minValue)
                {
                    this.minValue = minValue;
                }
                value = stockChart1.get_SeriesName(l);
                if (!(value == name))
                {
                    maxValue = stockChart1.GetMaxValue(value);
                    minValue = stockChart1.GetMinValue(value);
                }
            }
            maxValue = ((!(this.maxValue > 0.0)) ? (this.maxValue - this.maxValue * 0.3) : (this.maxValue + this.maxValue * 0.3));
            minValue = ((!(this.minValue > 0.0)) ? (this.minValue + this.minValue * 0.3) : (this.minValue - this.minValue * 0.3));
            stockChart1.SetYScale(panelIndex, maxValue, minValue);
            stockChart1.Update();
            int xPixel = stockChart1.GetXPixel(stockChart1.RecordCount - 1);
            int labelY = stockChart1.GetYPixel(panelIndex, stockChart1
                .GetValue(name, stockChart1.RecordCount - 1));
            labelY = ((labelY >= 0) ? (labelY - 20) : (labelY + 20));
            stockChart1.AddStaticText(panelIndex, name, name + ".Text", (uint)ColorTranslator.ToOle(color), false, xPixel - 5, labelY);
        }

		private void stockChart1_ItemDoubleClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemDoubleClickEvent e)
		{
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                stockChart1.set_SeriesColor(e.name, ColorTranslator.ToOle(colorDialog.Color));
                stockChart1.set_ObjectColor(STOCKCHARTXLib.ObjectType.otStaticTextObject,
                    e.name + ".Text",
                    (uint)ColorTranslator.ToOle(colorDialog.Color));
            }
		}

		private void stockChart1_MouseMoveEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEvent e)
		{
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            if (e.record <= stockChart1.RecordCount)
            {
                cHair.VerticalX = stockChart1.GetXPixel(e.record - stockChart1.FirstVisibleRecord + 1);
                cHair.VerticalY1 = 0;
                cHair.VerticalY2 = stockChart1.get_PanelY2(stockChart1.PanelCount - 1);
                cHair.HorizontalX1 = 0;
                cHair.HorizontalX2 = stockChart1.Width;
                cHair.HorizontalY = e.y;
                cHair.HorizontalValue = stockChart1.GetYValueByPixel(e.y);
                cHair.Show = true;
                string seriesName = "";
                double percent = 0.0;
                double chartRealValue = 0.0;
                tTip.TextList.Clear();
                tTip.TextColor.Clear();
                tTip.TextList.Add(BarData.FromJulianDate(stockChart1
                    .GetJDate(stockChart1.get_SeriesName(0), e.record))
                    .ToString("dd-MMM-yyyy") + " : ");
                tTip.TextColor.Add(Color.Transparent);
                for (int i = 0; i < stockChart1.SeriesCount; i++)
                {
                    seriesName = stockChart1.get_SeriesName(i);
                    percent = Math.Round(stockChart1.GetValue(seriesName, e.record), 2);
                    if (percent != -987654321.0)
                    {
                        chartRealValue = getChartRealValue(seriesName, e.record - 5);
                        tTip.TextList.Add(string.Concat(seriesName, " : ",
                            chartRealValue.ToString("N0"), " (", 
                            percent.ToString(), " %)"));
                        tTip.TextColor.Add(
                            ColorTranslator.FromOle(stockChart1
                            .get_SeriesColor(seriesName)));
                    }
                }
                tTip.Y = e.y + 10;
                tTip.X = e.x + 10;
                tTip.BackColor = Color.FromArgb(80, Color.Green);
                tTip.Text = stringBuilder.ToString();
                tTip.Show = true;
            }
            else
            {
                tTip.Show = false;
                cHair.Show = false;
            }
            DrawMyLayers();
		}

		private void stockChart1_ItemRightClick(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_ItemRightClickEvent e)
		{
            ctmMenu.Items.Clear();
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem.Name = "ts" + e.name;
            toolStripMenuItem.Text = "Delete " + e.name + " Series";
            toolStripMenuItem.Tag = e.name.Split(new char[] { '.' })[0];
            toolStripMenuItem.Click += tsItem_Click;
            ctmMenu.Items.Add(toolStripMenuItem);
            ctmMenu.Show(Cursor.Position);
		}

		private void stockChart1_OnRButtonDown(object sender, System.EventArgs e)
		{
            ctmMenu.Items.Clear();
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
            for (int i = 0; i < stockChart1.SeriesCount; i++)
            {
                toolStripMenuItem = new ToolStripMenuItem();
                string seriesName = stockChart1.get_SeriesName(i);
                toolStripMenuItem.Name = "ts" + seriesName;
                toolStripMenuItem.Text = "Delete " + seriesName + " Series";
                toolStripMenuItem.Tag = seriesName;
                toolStripMenuItem.Click += tsItem_Click;
                ctmMenu.Items.Add(toolStripMenuItem);
            }
            ctmMenu.Show(Cursor.Position);
		}

		private void tsItem_Click(object sender, System.EventArgs e)
		{
            ToolStripItem toolStripItem = sender as ToolStripItem;
            removeChartSeries(toolStripItem.Tag.ToString());
		}

		private void removeChartSeries(string name)
		{
            int index = dataList.FindIndex((S21ChartData x) => x.StockId == name);
            if (index >= 0)
            {
                dataList.RemoveAt(index);
                maxValue = 0.0;
                minValue = 0.0;
                stockChart1.RemoveSeries(name);
                stockChart1.RemoveSeries(name + ".Vol");
                stockChart1.RemoveObject(STOCKCHARTXLib.ObjectType.otStaticTextObject, name + ".Text");
            }
            index = dataRealList.FindIndex((S21ChartData x) => x.StockId == name);
            if (index >= 0)
            {
                dataRealList.RemoveAt(index);
            }
		}

		private double getChartRealValue(string name, int record)
		{
            double result = 0.0;
            S21ChartData s21ChartData = dataRealList.Find((S21ChartData z) => z.StockId == name);
            if (s21ChartData != null && s21ChartData.Bars.Count > record)
            {
                result = s21ChartData.Bars[record].Close;
            }
            return result;
		}

		public void ClearChart()
		{
			stockChart1.ClearAllSeries();
			stockChart1.ClearDrawings();
			stockChart1.RemoveAllSeries();
			stockChart1.Update();
			dataList.Clear();
			dataRealList.Clear();
			maxValue = 0.0;
			minValue = 0.0;
		}

		public int GetChartSeriesCount()
		{
			return stockChart1.SeriesCount;
		}
	}
}

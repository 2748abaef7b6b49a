/*
 * Wraps one chart control. It loads bar data into candle and volume series, adds technical
 * indicator series, and keeps track of what it drew: price and indicator drawings go in Draws, and
 * named drawn objects go in DrawsObj. The constructor fills an indicator list and a price-style
 * list from the control's enumeration events, and later name-to-ID lookups depend on those lists.
 * AddOHLC has to run before the volume, recompression and DrawNewSeries methods, because they all
 * rebuild from the raw bars it stores in currentData. Indicators enter through AddIndicator: it
 * picks a unique series name, may show a parameter dialog, draws through drawIndicator and records
 * the panel. They leave through DeleteIndicator, which removes their series from both the control
 * and Draws. Panel positions are mostly read back from the control by series name rather than
 * stored.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using W = System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    internal partial class StockChartXMgr
    {
        /// <summary>
        /// Values start at 1. AddOHLC and DrawVolumeSeries compress only for Daily through Yearly,
        /// and Daily passes the bars through unchanged. The four minute values fall to the default
        /// branch, so the bars are plotted exactly as given.
        /// </summary>
        public enum ChartCompression
        {
            i1Minutes = 1,
            i5Minutes = 2,
            i10Minutes = 3,
            i15Minutes = 4,
            Daily = 5,
            Weekly = 6,
            Monthly = 7,
            Quarterly = 8,
            Yearly = 9
        }

        /// <summary>
        /// Holds every price and indicator drawing this manager has put on the chart. AddOHLC
        /// appends an SCXDrawOHLC, drawIndicator appends indicators after a successful draw, and
        /// DeleteIndicator removes them by reference. Name lookups over this list return the first
        /// match.
        /// </summary>
        public List<SCXDraw> Draws = new List<SCXDraw>();

        /// <summary>
        /// Holds object drawings that are keyed only by name. RemoveObject drops the first entry
        /// whose name matches, and nothing here checks names for duplicates.
        /// </summary>
        public List<SCXDrawObject> DrawsObj = new List<SCXDrawObject>();

        /// <summary>
        /// Every volume value is divided by this before it is appended. volumePrefix becomes the
        /// control's volume postfix letter, so 2,500,000 shares is plotted as 2.5 with the letter
        /// M.
        /// </summary>
        private double volumeDivided = 1000000;
        private string volumePrefix = "M";

        /// <summary>
        /// Stores the raw, uncompressed bars from the last AddOHLC call. It stays null until then,
        /// and the recompression, volume and DrawNewSeries methods all start from it.
        /// </summary>
        private BarData[] currentData;

        private AxSTOCKCHARTXLib.AxStockChartX StockChartX1;

        public StockChartXMgr(AxSTOCKCHARTXLib.AxStockChartX _StockChartX)
        {
            StockChartX1 = _StockChartX;
            // Each handler is attached before its enumeration call, so the events raised by that
            // call reach chartIndicatorList and chartPriceStyleList.
            StockChartX1.EnumIndicator += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumIndicatorEventHandler(StockChartX1_EnumIndicator);
            StockChartX1.EnumIndicators();
            StockChartX1.EnumPriceStyle += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEventHandler(StockChartX1_EnumPriceStyle);
            StockChartX1.EnumPriceStyles();
        }

        /// <summary>
        /// Clears the data and then removes every series from the control, and also empties Draws.
        /// DrawsObj and currentData are left as they are.
        /// </summary>
        public void ClearAllDraw()
        {
            StockChartX1.ClearAllSeries();
            StockChartX1.RemoveAllSeries();
            Draws.Clear();
        }

        /// <summary>
        /// Builds one candle chart plus a volume chart. It optionally compresses the bars, appends
        /// them, applies display settings, pads the Y scale and records the drawing in Draws.
        /// </summary>
        public void AddOHLC(int panel, string Symbol, BarData[] ohlcvData, ChartCompression comp)
        {
            var ohlc = new SCXDrawOHLC(Symbol);

            // Adds panels until the requested index exists. panel is replaced by the index each
            // AddChartPanel call returns, so the loop checks against the latest returned index.
            while (StockChartX1.PanelCount < panel + 1)
                panel = StockChartX1.AddChartPanel();

            // The four price series share one panel as a single candle chart. Only the Close
            // series gets the colour and is made unselectable.
            StockChartX1.AddSeries(ohlc.Open.Name, STOCKCHARTXLib.SeriesType.stCandleChart, panel);
            StockChartX1.AddSeries(ohlc.High.Name, STOCKCHARTXLib.SeriesType.stCandleChart, panel);
            StockChartX1.AddSeries(ohlc.Low.Name, STOCKCHARTXLib.SeriesType.stCandleChart, panel);
            StockChartX1.AddSeries(ohlc.Close.Name, STOCKCHARTXLib.SeriesType.stCandleChart, panel);
            StockChartX1.set_SeriesColor(ohlc.Close.Name, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.YellowGreen));
            StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.otCandleChart, ohlc.Close.Name, false);

            // Volume always gets a new panel of its own, whatever panel the prices went to. The
            // panel's top edge is set to half the control height in pixels.
            panel = StockChartX1.AddChartPanel();
            StockChartX1.AddSeries(ohlc.Volume.Name, STOCKCHARTXLib.SeriesType.stVolumeChart, panel);
            StockChartX1.set_SeriesColor(ohlc.Volume.Name, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue));
            StockChartX1.set_SeriesWeight(ohlc.Volume.Name, 3);
            StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.otVolumeChart, ohlc.Volume.Name, false);
            StockChartX1.set_PanelY1(panel, (int)((double)StockChartX1.Height * 0.5));

            // The raw bars are stored before compression, so a later change of compression starts
            // again from the original bars and not from an already compressed set.
            currentData = ohlcvData;
            BarData[] data;
            switch (comp)
            {
                case ChartCompression.Daily:
                    data = ohlcvData;
                    break;
                case ChartCompression.Weekly:
                    data = BarData.CompressWeekly(ohlcvData);
                    break;
                case ChartCompression.Monthly:
                    data = BarData.CompressMonthly(ohlcvData);
                    break;
                case ChartCompression.Quarterly:
                    data = BarData.CompressQuarterly(ohlcvData);
                    break;
                case ChartCompression.Yearly:
                    data = BarData.CompressYearly(ohlcvData);
                    break;
                default:
                    data = ohlcvData;
                    break;
            }

            // Each bar appends one value to each of the five series at the same jDate, so all the
            // series stay aligned point for point.
            foreach (var bar in data)
                AppendDataOHLC(ohlc, bar);

            // The display settings are applied after the first Update. The up and down colours and
            // the volume letter apply to the chart as a whole.
            StockChartX1.Symbol = Symbol;
            StockChartX1.Update();
            StockChartX1.ExtraTimePrecision = false;
            StockChartX1.RealTimeXLabels = true;
            StockChartX1.DisplayTitles = true;
            StockChartX1.DisplayInfoText = false;
            StockChartX1.HorizontalSeparatorColor = StockChartX1.ChartForeColor;
            StockChartX1.HorizontalSeparators = true;
            StockChartX1.UpColor = System.Drawing.Color.Lime;
            StockChartX1.DownColor = System.Drawing.Color.Red;
            StockChartX1.VolumePostfixLetter = volumePrefix;

            // Pads the price scale by a tenth of the high-low range at each end. For example, a
            // max of 110 and a min of 90 give inc 2 and a scale of 112 to 88. The scale is set on
            // panel 0 whatever panel was requested.
            double max = StockChartX1.GetMaxValue(ohlc.High.Name);
            double min = StockChartX1.GetMinValue(ohlc.Low.Name);
            double inc = (max - min) / 10;

            StockChartX1.SetYScale(0, max + inc, min - inc);

            Draws.Add(ohlc);
        }

        /// <summary>
        /// Reloads the stored raw bars into panel 0 under the new compression by calling AddOHLC.
        /// Nothing is cleared here.
        /// </summary>
        public void UpdateOHLC_OnCompression(string Symbol, ChartCompression comp)
        {
            AddOHLC(0, Symbol, currentData, comp);
        }

        /// <summary>
        /// Shows or hides the volume series of the first OHLC drawing in Draws only. If that series
        /// is already on a panel, a true isShow changes nothing and a false one removes the series.
        /// If the series is absent, a true isShow rebuilds it on a new panel from currentData using
        /// the same compression switch as AddOHLC.
        /// </summary>
        public void DrawVolumeSeries(bool isShow, ChartCompression comp)
        {
            var ohlcs = GetOHLCs();
            if (ohlcs == null) return;
            if (ohlcs.Length == 0) return;

            // A panel index of 0 or more means the control still holds the volume series. A
            // negative index sends the code down the re-create path.
            int panelVol = StockChartX1.GetPanelBySeriesName(ohlcs[0].Volume.Name);
            if (panelVol >= 0)
            {
                if (!isShow) StockChartX1.RemoveSeries(ohlcs[0].Volume.Name);
                return;
            }

            if (!isShow) return;

            panelVol = StockChartX1.AddChartPanel();
            StockChartX1.AddSeries(ohlcs[0].Volume.Name, STOCKCHARTXLib.SeriesType.stVolumeChart, panelVol);
            StockChartX1.set_SeriesColor(ohlcs[0].Volume.Name, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue));
            StockChartX1.set_SeriesWeight(ohlcs[0].Volume.Name, 3);
            StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.otVolumeChart, ohlcs[0].Volume.Name, false);
            StockChartX1.set_PanelY1(panelVol, (int)((double)StockChartX1.Height * 0.5));

            BarData[] ohlcvData = currentData;
            
            BarData[] data;
            switch (comp)
            {
                case ChartCompression.Daily:
                    data = ohlcvData;
                    break;
                case ChartCompression.Weekly:
                    data = BarData.CompressWeekly(ohlcvData);
                    break;
                case ChartCompression.Monthly:
                    data = BarData.CompressMonthly(ohlcvData);
                    break;
                case ChartCompression.Quarterly:
                    data = BarData.CompressQuarterly(ohlcvData);
                    break;
                case ChartCompression.Yearly:
                    data = BarData.CompressYearly(ohlcvData);
                    break;
                default:
                    data = ohlcvData;
                    break;
            }

            foreach (var bar in data)
                StockChartX1.AppendValue(ohlcs[0].Volume.Name, bar.jDate, bar.Volume / (double)volumeDivided);

            StockChartX1.Update();
        }

        /// <summary>
        /// Adds two line series of raw closing prices and then walks the panels from the new one
        /// down to panel 1, moving indicator series as it goes. Only the s1 series is left on the
        /// chart at the end.
        /// </summary>
        public void DrawNewSeries()
        {
            string s1 = "IDXIndex";
            string s3 = "IDXIndex1";

            int p3 = StockChartX1.AddChartPanel();

            // p1 is the panel just before the new one, but never less than 1. For example, a new
            // panel 3 gives p1 = 2, and a new panel 1 leaves p1 at 1.
            int p1 = 1;
            if (p3 > 1)
                p1 = p3 - 1;

            StockChartX1.AddSeries(s1, STOCKCHARTXLib.SeriesType.stLineChart, p1);
            StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.otLineChart, s1, false);
            StockChartX1.AddSeries(s3, STOCKCHARTXLib.SeriesType.stLineChart, p3);
            StockChartX1.set_ObjectSelectable(STOCKCHARTXLib.ObjectType.otLineChart, s3, false);

            // Uses currentData uncompressed, so these lines always follow the raw bars whatever
            // compression the candles use.
            foreach (BarData bar in currentData)
            {
                StockChartX1.AppendValue(s3, bar.jDate, bar.ClosePrice);
                StockChartX1.AppendValue(s1, bar.jDate, bar.ClosePrice);
            }

            StockChartX1.Update();
            
            // p1 now tracks the panel most recently vacated, starting at the new panel. Panel 0 is
            // never visited because the loop stops at p > 0.
            p1 = p3;
            for (int p = p3; p > 0; p--)
            {
                for (int d = 0; d < Draws.Count; d++)
                {
                    SCXDraw draw = Draws[d];
                    if (typeof(SCXDrawIndicator).IsAssignableFrom(draw.GetType()))
                    {
                        SCXDrawIndicator SCD = (SCXDrawIndicator)draw;

                        if (SCD.Panel == p)
                        {
                            // For each indicator whose recorded Panel equals p, its series move
                            // from p to p1, and the helper series are moved between the same two
                            // panels. Then p1 becomes p. For example, with p3 = 3 and indicators
                            // recorded on panels 2 and 1, the series from panel 2 go to 3, and
                            // then those from panel 1 go to 2.
                            StockChartX1.MoveSeries(s1, p1, p);

                            for (int s = 0; s < SCD.Series.Count; s++)
                            {
                                StockChartX1.MoveSeries(SCD.Series[s].Name, SCD.Panel, p1);
                            }

                            StockChartX1.MoveSeries(s3, p1, p);
                            p1 = p;
                        }
                    }
                }
            }

            // Only s3 is removed here. s1 stays on the chart.
            StockChartX1.RemoveSeries(s3);
            StockChartX1.Update();
        }

        #region Object

        /// <summary>
        /// Picks a wrapper class by study type. Fibonacci retracements and error channels get
        /// wrappers that are also given the control, and every other study type gets a plain
        /// SCXDrawObject that holds only the name.
        /// </summary>
        public void AddObject(AxSTOCKCHARTXLib.AxStockChartX scx, STOCKCHARTXLib.StudyType type, string objName)
        {
            switch (type)
            {
                case STOCKCHARTXLib.StudyType.lsFibonacciRetracements:
                    DrawsObj.Add(new SCXDrawFiboRetracement(scx, objName));
                    break;
                case STOCKCHARTXLib.StudyType.lsErrorChannel:
                    DrawsObj.Add(new SCXDrawErrorChannels(scx, objName));
                    break;
                default:
                    DrawsObj.Add(new SCXDrawObject(objName));
                    break;
            }
        }

        /// <summary>
        /// Removes only the first entry with this name. An unknown name leaves the list unchanged.
        /// </summary>
        public void RemoveObject(string objName)
        {
            int idx = DrawsObj.FindIndex(x => x.Name == objName);

            if (idx >= 0)
                DrawsObj.RemoveAt(idx);
        }
        #endregion

        #region Indicator

        /// <summary>
        /// Replaces a MACD with a MACD histogram, or the reverse, on the panel of the old drawing.
        /// Both names are looked up in the enumerated indicator list, which falls back to its first
        /// entry when a name is not found. oldName is also used to find the drawing by series name,
        /// and the method returns with nothing changed if no drawing owns that series. Any other
        /// old indicator type matches no case and does nothing.
        /// </summary>
        public void ChangeIndicatorMACD(string oldName, string indName)
        {
            string iname = "";
            string tname = indName;

            ChartIndicatorSeries oldInd = GetIndicatorByName(oldName);
            ChartIndicatorSeries newInd = GetIndicatorByName(indName);

            SCXDraw oldDraw = GetDrawBySeriesName(oldName);

            if (oldDraw == null)
                return;

            int panel = GetPanelOfDraw(oldDraw);
            int i = 0;

            switch (oldInd.ID)
            {
                case STOCKCHARTXLib.Indicator.indMACD:
                    i = 0;
                    for (int o = 0; o < StockChartX1.SeriesCount; o++)
                    {
                        // This is the same numbering scan as getUniqueIndicatorName, but it uses
                        // the new type's ID. For example, if series "MACD" and "MACD 1" of that
                        // type exist, the new name is "MACD 2".
                        tname = i == 0 ? indName : indName + " " + i.ToString();
                        iname = StockChartX1.get_SeriesName(o);
                        if (newInd.ID == StockChartX1.GetIndicatorType(iname))
                        {
                            if (iname == tname) { i++; o = -1; }
                        }
                    }
                    if (i > 0) indName = indName + " " + i.ToString();

                    // The replacement keeps the old drawing's Symbol and copies its settings
                    // through SetTransform…. It is drawn without the parameter dialog and is
                    // appended before the old drawing is deleted.
                    var macdHist = new SCXDrawMACDHistogram(indName, ((SCXDrawMACD)oldDraw).Symbol);

                    macdHist.SetTransformIndicatorFromMACD((SCXDrawMACD)oldDraw);
                    AppendIndicator(panel, macdHist, false);

                    DeleteIndicator((SCXDrawMACD)oldDraw);
                    break;
                case STOCKCHARTXLib.Indicator.indMACDHistogram:
                    i = 0;
                    for (int o = 0; o < StockChartX1.SeriesCount; o++)
                    {
                        tname = i == 0 ? indName : indName + " " + i.ToString();
                        iname = StockChartX1.get_SeriesName(o);
                        if (newInd.ID == StockChartX1.GetIndicatorType(iname))
                        {
                            if (iname == tname) { i++; o = -1; }
                        }
                    }
                    if (i > 0) indName = indName + " " + i.ToString();

                    var macd = new SCXDrawMACD(indName, ((SCXDrawMACDHistogram)oldDraw).Symbol);

                    macd.SetTransformIndicatorFromMACDHistogram((SCXDrawMACDHistogram)oldDraw);
                    AppendIndicator(panel, macd, false);

                    DeleteIndicator((SCXDrawMACDHistogram)oldDraw);
                    break;

            }
        }

        /// <summary>
        /// Uses the panel that the OHLC drawing's first series is on right now.
        /// </summary>
        public string AddIndicator(SCXDrawOHLC ohlc, string indTypeName)
        {
            int panel = GetPanelOfDraw(ohlc);
            return AddIndicator(ohlc, indTypeName, panel);
        }

        /// <summary>
        /// Creates an indicator on the given OHLC from an indicator type name. It returns the
        /// unique series name it used, or an empty string if the dialog was cancelled or drawing
        /// failed. Every listed type builds its wrapper with ohlc.Name as the source and goes
        /// through the parameter dialog.
        /// </summary>
        public string AddIndicator(SCXDrawOHLC ohlc, string indTypeName, int panel)
        {
            // An unknown type name gets the first entry of the indicator list rather than null, so
            // the switch always has an ID to test.
            ChartIndicatorSeries oldInd = GetIndicatorByName(indTypeName);

            string iname = getUniqueIndicatorName(indTypeName);

            bool drawStatus = true;

            switch (oldInd.ID)
            {
                case STOCKCHARTXLib.Indicator.indAccumulativeSwingIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawAccumulationSwingIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indAroon:
                    drawStatus = AppendIndicator(panel, new SCXDrawAroon(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indAroonOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawAroonOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indBollingerBands:
                    drawStatus = AppendIndicator(panel, new SCXDrawBollingerBand(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indChaikinMoneyFlow:
                    drawStatus = AppendIndicator(panel, new SCXDrawChaikinMoneyFlow(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indChaikinVolatility:
                    drawStatus = AppendIndicator(panel, new SCXDrawChaikinVolatility(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indChandeMomentumOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawChandeMomentumOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indCommodityChannelIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawCommodityChannelIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indComparativeRelativeStrength:
                    drawStatus = AppendIndicator(panel, new SCXDrawComparativeRelativeStrength(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indDetrendedPriceOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawDetrendedPriceOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indDirectionalMovementSystem:
                    drawStatus = AppendIndicator(panel, new SCXDrawDirectionalMovementSystem(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indEaseOfMovement:
                    drawStatus = AppendIndicator(panel, new SCXDrawEaseOfMovement(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indExponentialMovingAverage:
                    drawStatus = AppendIndicator(panel, new SCXDrawExponentialMovingAverage(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indFractalChaosBands:
                    drawStatus = AppendIndicator(panel, new SCXDrawFractalChaosBands(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indFractalChaosOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawFractalChaosOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indHighLowBands:
                    drawStatus = AppendIndicator(panel, new SCXDrawHighLowBands(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indHighMinusLow:
                    drawStatus = AppendIndicator(panel, new SCXDrawHighMinusLow(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indHistoricalVolatility:
                    drawStatus = AppendIndicator(panel, new SCXDrawHistoricalVolatility(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indLinearRegressionForecast:
                    drawStatus = AppendIndicator(panel, new SCXDrawLinearRegressionForecast(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indLinearRegressionIntercept:
                    drawStatus = AppendIndicator(panel, new SCXDrawLinearRegressionIntercept(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indLinearRegressionRSquared:
                    drawStatus = AppendIndicator(panel, new SCXDrawLinearRegressionRSquared(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indLinearRegressionSlope:
                    drawStatus = AppendIndicator(panel, new SCXDrawLinearRegressionSlope(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indMACD:
                    drawStatus = AppendIndicator(panel, new SCXDrawMACD(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indMACDHistogram:
                    drawStatus = AppendIndicator(panel, new SCXDrawMACDHistogram(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indMassIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawMassIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indMedian:
                    drawStatus = AppendIndicator(panel, new SCXDrawMedian(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indMomentumOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawMomentumOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indMoneyFlowIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawMoneyFlowIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indMovingAverageEnvelope:
                    drawStatus = AppendIndicator(panel, new SCXDrawMovingAverageEnvelope(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indNegativeVolumeIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawNegativeVolumeIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indOnBalanceVolume:
                    drawStatus = AppendIndicator(panel, new SCXDrawOnBalanceVolume(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indParabolicSAR:
                    drawStatus = AppendIndicator(panel, new SCXDrawParabolicSAR(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indPerformanceIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawPerformanceIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indPositiveVolumeIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawPositiveVolumeIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indPriceOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawPriceOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indPriceROC:
                    drawStatus = AppendIndicator(panel, new SCXDrawPriceROC(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indPriceVolumeTrend:
                    // Price Volume Trend has no class of its own here. It uses the base indicator
                    // wrapper with its type passed explicitly.
                    drawStatus = AppendIndicator(panel, new SCXDrawIndicator(iname, ohlc.Name, STOCKCHARTXLib.Indicator.indPriceVolumeTrend), true);
                    break;
                case STOCKCHARTXLib.Indicator.indPrimeNumberBands:
                    drawStatus = AppendIndicator(panel, new SCXDrawPrimeNumberBands(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indPrimeNumberOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawPrimeNumberOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indRainbowOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawRainbowOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indRelativeStrengthIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawRelativeStrengthIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indSimpleMovingAverage:
                    drawStatus = AppendIndicator(panel, new SCXDrawSimpleMovingAverage(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indStandardDeviation:
                    drawStatus = AppendIndicator(panel, new SCXDrawStandardDeviation(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indStochasticMomentumIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawStochasticMomentumIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indStochasticOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawStochasticOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indSwingIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawSwingIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indTRIX:
                    drawStatus = AppendIndicator(panel, new SCXDrawTRIX(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indTimeSeriesMovingAverage:
                    drawStatus = AppendIndicator(panel, new SCXDrawTimeSeriesMovingAverage(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indTradeVolumeIndex:
                    drawStatus = AppendIndicator(panel, new SCXDrawTradeVolumeIndex(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indTriangularMovingAverage:
                    drawStatus = AppendIndicator(panel, new SCXDrawTriangularMovingAverage(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indTrueRange:
                    drawStatus = AppendIndicator(panel, new SCXDrawTrueRange(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indTypicalPrice:
                    drawStatus = AppendIndicator(panel, new SCXDrawTypicalPrice(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indUltimateOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawUltimateOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indVIDYA:
                    drawStatus = AppendIndicator(panel, new SCXDrawVIDYA(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indVariableMovingAverage:
                    drawStatus = AppendIndicator(panel, new SCXDrawVariableMovingAverage(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indVerticalHorizontalFilter:
                    drawStatus = AppendIndicator(panel, new SCXDrawVerticalHorizontalFilter(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indVolumeOscillator:
                    drawStatus = AppendIndicator(panel, new SCXDrawVolumeOscillator(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indVolumeROC:
                    drawStatus = AppendIndicator(panel, new SCXDrawVolumeROC(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indWeightedClose:
                    drawStatus = AppendIndicator(panel, new SCXDrawWeightedClose(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indWeightedMovingAverage:
                    drawStatus = AppendIndicator(panel, new SCXDrawWeightedMovingAverage(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indWellesWilderSmoothing:
                    drawStatus = AppendIndicator(panel, new SCXDrawWellesWilderSmoothing(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indWilliamsAccumulationDistribution:
                    drawStatus = AppendIndicator(panel, new SCXDrawWilliamsAccumulationDistribution(iname, ohlc.Name), true);
                    break;
                case STOCKCHARTXLib.Indicator.indWilliamsPctR:
                    drawStatus = AppendIndicator(panel, new SCXDrawWilliamsPctR(iname, ohlc.Name), true);
                    break;
                // These two IDs draw nothing. drawStatus stays true, so the generated name is
                // still returned.
                case STOCKCHARTXLib.Indicator.indCustomIndicator:
                case STOCKCHARTXLib.Indicator.LastIndicator:
                    break;
                default:
                    // Any other type is added straight to the control as a built-in series with
                    // green up and red down colours. It is not wrapped and never enters Draws.
                    while (StockChartX1.PanelCount < panel + 1)
                    {
                        StockChartX1.AddChartPanel();
                    }
                    StockChartX1.AddIndicatorSeries(oldInd.ID, iname, panel, true);
                    StockChartX1.SetSeriesUpDownColors(iname, (uint)System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Green), (uint)System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red));
                    StockChartX1.Update();
                    break;
            }

            if (!drawStatus)
                iname = "";
            else
            {
                // The default branch and the custom indicator cases above never enter Draws. For
                // them this lookup finds nothing, and no panel is recorded.
                SCXDrawIndicator draw = (SCXDrawIndicator)GetDrawByName(iname);
                if (draw != null)
                    draw.Panel = panel;
            }

            return iname;
        }

        /// <summary>
        /// Draws an indicator that has already been configured, on its stored Panel, with no
        /// dialog. The returned name is derived from the type's listed name and is not applied to
        /// ind, which is drawn under its own Name.
        /// </summary>
        public string AddIndicator(SCXDrawIndicator ind)
        {
            ChartIndicatorSeries oldInd = GetIndicatorByID(ind.IndicatorType);

            string iname = getUniqueIndicatorName(oldInd.Name);

            // Adds panels until the count is at least Panel + 2. For example, Panel 2 with 3
            // panels adds one panel, which gives 4.
            while (ind.Panel + 1 >= StockChartX1.PanelCount)
                StockChartX1.AddChartPanel();

            drawIndicator(ind.Panel, ind);

            return iname;
        }

        /// <summary>
        /// Records an indicator in Draws without drawing it. A name that is already present is
        /// ignored.
        /// </summary>
        public void RegisterIndicator(SCXDrawIndicator ind)
        {
            if (!Draws.Exists(x => x.Name == ind.Name))
                Draws.Add(ind);
        }

        /// <summary>
        /// Walks Draws backwards because DeleteIndicator removes entries from Draws. A forward walk
        /// would skip the entry after each one removed.
        /// </summary>
        public void ClearIndicator()
        {
            for (int i = Draws.Count - 1; i >= 0; i--)
            {
                SCXDraw d = Draws[i];
                if (typeof(SCXDrawIndicator).IsAssignableFrom(d.GetType()))
                {
                    SCXDrawIndicator sd = (SCXDrawIndicator)d;
                    DeleteIndicator(sd);
                }
                else
                {
                    // Drawings that are not indicators, such as OHLC drawings, stay in Draws. Only
                    // their names are written to the console.
                    Console.WriteLine(d.Name);
                }
            }
        }

        /// <summary>
        /// Removes every series listed in Series from the control and then refreshes once. The
        /// drawing is removed from Draws by reference, so a different object with the same name
        /// stays.
        /// </summary>
        public void DeleteIndicator(SCXDrawIndicator ind)
        {
            for (int s = 0; s < ind.Series.Count; s++)
            {
                StockChartX1.RemoveSeries(ind.Series[s].Name);
            }
            StockChartX1.Update();
            Draws.Remove(ind);
        }
        #endregion

        #region Serie Selector
        /// <summary>
        /// Matches the exact type, so classes derived from SCXDrawOHLC are not returned. Results
        /// keep their order in Draws, and the array is empty when there are none.
        /// </summary>
        public SCXDrawOHLC[] GetOHLCs()
        {
            List<SCXDrawOHLC> ohlcs = new List<SCXDrawOHLC>();

            for (int i = 0; i < Draws.Count; i++)
            {
                if (Draws[i].GetType() == typeof(SCXDrawOHLC))
                {
                    ohlcs.Add(Draws[i] as SCXDrawOHLC);
                }
            }

            return ohlcs.ToArray();
        }

        /// <summary>
        /// Gives one entry per OHLC drawing, which is the panel the control reports for its Close
        /// series. Two drawings on the same panel give duplicate entries.
        /// </summary>
        public int[] GetPanelsContainOHLC()
        {
            List<int> ops = new List<int>();

            for (int i = 0; i < Draws.Count; i++)
            {
                if (Draws[i].GetType() == typeof(SCXDrawOHLC))
                {
                    var ohlc = (SCXDrawOHLC)Draws[i];

                    int p = StockChartX1.GetPanelBySeriesName(ohlc.Close.Name);

                    ops.Add(p);
                }
            }

            return ops.ToArray();
        }

        public bool IsPanelContainOHLC(int panel)
        {
            List<int> ops = new List<int>(GetPanelsContainOHLC());

            if (ops.Contains(panel))
                return true;

            return false;
        }

        /// <summary>
        /// Places each drawing by its first series only. A drawing whose series are spread over
        /// several panels is counted only under the panel of Series[0].
        /// </summary>
        public SCXDraw[] GetDrawsByPanel(int panel)
        {
            List<SCXDraw> ops = new List<SCXDraw>();

            for (int i = 0; i < Draws.Count; i++)
            {
                if (StockChartX1.GetPanelBySeriesName(Draws[i].Series[0].Name) == panel)
                {
                    ops.Add(Draws[i]);
                }
            }

            return ops.ToArray();
        }

        /// <summary>
        /// Asks the control live, so the result follows any MoveSeries done after the drawing was
        /// created.
        /// </summary>
        public int GetPanelOfDraw(SCXDraw draw)
        {
            return StockChartX1.GetPanelBySeriesName(draw.Series[0].Name);
        }

        /// <summary>
        /// Returns the first drawing with this Name, or null when there is none.
        /// </summary>
        public SCXDraw GetDrawByName(string name)
        {
            for (int i = 0; i < Draws.Count; i++)
            {
                SCXDraw d = Draws[i];

                if (d.Name == name)
                    return d;
            }

            return null;
        }

        /// <summary>
        /// Checks each drawing's Series list and then its Series2 list, in Draws order, and returns
        /// the first owner found. It returns null when no drawing owns the name.
        /// </summary>
        public SCXDraw GetDrawBySeriesName(string name)
        {
            for (int i = 0; i < Draws.Count; i++)
            {
                SCXDraw d = Draws[i];

                for (int j = 0; j < d.Series.Count; j++)
                {
                    if (d.Series[j].Name == name)
                        return d;
                }

                for (int j = 0; j < d.Series2.Count; j++)
                {
                    if (d.Series2[j].Name == name)
                        return d;
                }
            }

            return null;
        }

        /// <summary>
        /// Maps the control's selected key back to a drawing. It gives null when the selected item
        /// is not a series that any drawing in Draws owns.
        /// </summary>
        public SCXDraw GetSelected()
        {
            return GetDrawBySeriesName(StockChartX1.SelectedKey);
        }

        #endregion

        #region Indicator Selection

        /// <summary>
        /// Filled by EnumIndicator events during construction. The two name getters sort it in
        /// place, so its order, and with it the first-entry fallback used by the lookups below, can
        /// change after the first call to either getter.
        /// </summary>
        private List<ChartIndicatorSeries> chartIndicatorList = new List<ChartIndicatorSeries>();

        /// <summary>
        /// Returns the sorted names of the indicators that are not flagged as common.
        /// GetCommonIndicatorNames returns the other half of the list.
        /// </summary>
        public string[] GetIndicatorNames()
        {
            List<string> names = new List<string>();

            chartIndicatorList.Sort();

            for (int i = 0; i < chartIndicatorList.Count; i++)
            {
                if (!chartIndicatorList[i].IsCommonIndicator)
                    names.Add(chartIndicatorList[i].Name);
            }

            return names.ToArray();
        }

        public string[] GetCommonIndicatorNames()
        {
            List<string> names = new List<string>();

            chartIndicatorList.Sort();

            for (int i = 0; i < chartIndicatorList.Count; i++)
            {
                if (chartIndicatorList[i].IsCommonIndicator)
                    names.Add(chartIndicatorList[i].Name);
            }

            return names.ToArray();
        }

        private void StockChartX1_EnumIndicator(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumIndicatorEvent e)
        {
            chartIndicatorList.Add(new ChartIndicatorSeries((STOCKCHARTXLib.Indicator)e.indicatorID, e.indicatorName));
        }

        /// <summary>
        /// Returns the first entry whose name matches exactly. If there is none, it returns the
        /// first entry of the list rather than null.
        /// </summary>
        private ChartIndicatorSeries GetIndicatorByName(string name)
        {
            for (int i = 0; i < chartIndicatorList.Count; i++)
            {
                if (chartIndicatorList[i].Name == name)
                    return chartIndicatorList[i];
            }

            return chartIndicatorList[0];
        }

        /// <summary>
        /// Returns the first entry whose ID matches, and otherwise the list's first entry.
        /// drawIndicator relies on this to read IsPriceData.
        /// </summary>
        private ChartIndicatorSeries GetIndicatorByID(STOCKCHARTXLib.Indicator id)
        {
            for (int i = 0; i < chartIndicatorList.Count; i++)
            {
                if (chartIndicatorList[i].ID == id)
                    return chartIndicatorList[i];
            }

            return chartIndicatorList[0];
        }
        #endregion

        #region Price Style Selection

        /// <summary>
        /// Filled by EnumPriceStyle events in the order the control raises them. Unlike the
        /// indicator list, it is never sorted.
        /// </summary>
        private List<ChartPriceStyle> chartPriceStyleList = new List<ChartPriceStyle>();

        public string[] GetPriceStyles()
        {
            List<string> names = new List<string>();

            for (int i = 0; i < chartPriceStyleList.Count; i++)
            {
                names.Add(chartPriceStyleList[i].Name);
            }

            return names.ToArray();
        }

        /// <summary>
        /// Looks up the style by its display name, and an unknown name gives the standard style.
        /// For the four styles that take extra parameters, the style parameters are written before
        /// PriceStyle is assigned.
        /// </summary>
        public void SetPriceStyle(string name)
        {
            var ps = GetPriceStyleFromName(name);

            switch (ps)
            {
                case STOCKCHARTXLib.PriceStyle.psPointAndFigure:
                    StockChartX1.set_PriceStyleParam(1, 0);
                    StockChartX1.set_PriceStyleParam(2, 3);
                    break;
                case STOCKCHARTXLib.PriceStyle.psThreeLineBreak:
                    StockChartX1.set_PriceStyleParam(1, 3);
                    break;
                case STOCKCHARTXLib.PriceStyle.psRenko:
                    StockChartX1.set_PriceStyleParam(1, 1);
                    break;
                case STOCKCHARTXLib.PriceStyle.psKagi:
                    StockChartX1.set_PriceStyleParam(1, 1);
                    StockChartX1.set_PriceStyleParam(2, 1);
                    break;
            }

            StockChartX1.PriceStyle = ps;
        }

        private void StockChartX1_EnumPriceStyle(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumPriceStyleEvent e)
        {
            chartPriceStyleList.Add(new ChartPriceStyle((STOCKCHARTXLib.PriceStyle)e.priceStyleID, e.priceStyleName));
        }

        /// <summary>
        /// Returns the first exact name match, with the standard style as the fallback.
        /// </summary>
        private STOCKCHARTXLib.PriceStyle GetPriceStyleFromName(string name)
        {
            for (int i = 0; i < chartPriceStyleList.Count; i++)
            {
                if (chartPriceStyleList[i].Name == name)
                    return chartPriceStyleList[i].ID;
            }

            return STOCKCHARTXLib.PriceStyle.psStandard;
        }
        #endregion

        #region Private Function

        /// <summary>
        /// Appends one bar to all five series at the same jDate. Volume is divided by
        /// volumeDivided.
        /// </summary>
        private void AppendDataOHLC(SCXDrawOHLC ohlc, BarData bar)
        {
            StockChartX1.AppendValue(ohlc.Open.Name, bar.jDate, bar.OpenPrice);
            StockChartX1.AppendValue(ohlc.High.Name, bar.jDate, bar.HighPrice);
            StockChartX1.AppendValue(ohlc.Low.Name, bar.jDate, bar.LowPrice);
            StockChartX1.AppendValue(ohlc.Close.Name, bar.jDate, bar.ClosePrice);
            StockChartX1.AppendValue(ohlc.Volume.Name, bar.jDate, bar.Volume / (double)volumeDivided);
        }

        /// <summary>
        /// When userParam is true, it shows the parameter dialog titled with the indicator name
        /// followed by " Properties :". Any result other than OK returns false before anything is
        /// drawn.
        /// </summary>
        private bool AppendIndicator(int panel, SCXDrawIndicator ind, bool userParam)
        {
            if (userParam)
            {
                if (frmSetParam.Execute(ind, ind.Name + " Properties :") != W.DialogResult.OK)
                    return false;
            }
            
            return drawIndicator(panel, ind);
        }

        /// <summary>
        /// Indicators whose listed type is not price data always get a fresh panel, whatever panel
        /// was passed in. Price-data indicators go on the requested panel, which is created if it
        /// is missing.
        /// </summary>
        private bool drawIndicator(int panel, SCXDrawIndicator ind)
        {
            if (!GetIndicatorByID(ind.IndicatorType).IsPriceData)
                panel = StockChartX1.AddChartPanel();

            while (StockChartX1.PanelCount < panel + 1)
                StockChartX1.AddChartPanel();

            try
            {
                // The indicator is added to Draws only after DrawToStockChartX returns. If that
                // call throws, the method returns false and Draws is unchanged.
                ind.DrawToStockChartX(StockChartX1, panel);
                Draws.Add(ind);

                try
                {
                    // Stored panel edges are applied only if at least one of them is non-zero.
                    // When WindowY is set, they are scaled to the current parent height. For
                    // example, Y1 = 100 with WindowY 400 and a parent height of 600 gives 150.
                    if (ind.PanelY1 != 0 || ind.PanelY2 != 0)
                    {
                        int panelY1 = ind.PanelY1;
                        int panelY2 = ind.PanelY2;

                        if (ind.WindowY > 0)
                        {
                            panelY1 = (int)Math.Floor(panelY1 * ((double)StockChartX1.Parent.Height / (double)ind.WindowY));
                            panelY2 = (int)Math.Floor(panelY2 * ((double)StockChartX1.Parent.Height / (double)ind.WindowY));
                        }

                        StockChartX1.set_PanelY1(panel, panelY1);
                        StockChartX1.set_PanelY2(panel, panelY2);
                    }
                }
                catch 
                { 
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Can't add indicator - may have been added already");
                return false;
            }
        }
        /// <summary>
        /// Builds a true range series on a new panel and then a simple moving average series whose
        /// string property 1 is "tr" and whose integer property 2 is set to 8. It then hides the
        /// "tr" series. The panel comes from StockChartX1, while the series go to scx.
        /// </summary>
        private void Add_AverageTrueRange(AxSTOCKCHARTXLib.AxStockChartX scx)
        {
            int ap = StockChartX1.AddChartPanel();

            // Each series is followed by an Update before the next step uses it, and "atr" names
            // "tr" as its source.
            scx.AddIndicatorSeries(STOCKCHARTXLib.Indicator.indTrueRange, "tr", ap, false);
            scx.set_IndPropStr("tr", 1, StockChartX1.Symbol);
            scx.Update();

            scx.AddIndicatorSeries(STOCKCHARTXLib.Indicator.indSimpleMovingAverage, "atr", ap, false);
            scx.set_IndPropStr("atr", 1, "tr");
            scx.set_IndPropInt("atr", 2, 8);
            scx.Update();

            scx.set_SeriesVisible("tr", false);
        }

        /// <summary>
        /// Returns indName unchanged unless a series of the same indicator type already has exactly
        /// that name. Otherwise it appends the first free count. For example, if "RSI" and "RSI 1"
        /// exist, the result is "RSI 2". If only "RSI 1" exists, the result is "RSI", because
        /// counting starts from the bare name.
        /// </summary>
        private string getUniqueIndicatorName(string indName)
        {
            ChartIndicatorSeries oldInd = GetIndicatorByName(indName);

            string tname = "";
            string iname = indName;

            int i = 0;
            
            for (int o = 0; o < StockChartX1.SeriesCount; o++)
            {
                // The candidate name is recomputed for every series, and the count only advances
                // on an exact match. After each match the scan restarts from the first series, so
                // matches in any series order are found.
                iname = i == 0 ? indName : indName + " " + i.ToString();
                tname = StockChartX1.get_SeriesName(o);
                if (oldInd.ID == StockChartX1.GetIndicatorType(tname))
                {
                    if (tname == iname) { i++; o = -1; }
                }
            }

            // i counts how many of the consecutive names indName, indName 1, and so on were found,
            // so it is also the suffix of the first name not yet in use.
            if (i > 0) indName = indName + " " + i.ToString();

            return indName;
        }
        #endregion
    }
}

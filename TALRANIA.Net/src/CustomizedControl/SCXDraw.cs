using System.Collections.Generic;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// One chart series as StockChartXMgr tracks it: only its name on the chart.
    /// </summary>
    public class SCXSeries
    {
        public SCXSeries(string name) { Name = name; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Something drawn on the chart from series: the price bars or an indicator. Series[0] is the
    /// series whose panel is the draw's panel; Series2 holds the secondary series.
    /// </summary>
    public class SCXDraw
    {
        public string Name { get; set; }
        public List<SCXSeries> Series = new List<SCXSeries>();
        public List<SCXSeries> Series2 = new List<SCXSeries>();
    }

    /// <summary>
    /// The price bars of one symbol: SYMBOL.open/.high/.low/.close on the price panel and
    /// SYMBOL.volume (a secondary series) on a panel of its own.
    /// </summary>
    public class SCXDrawOHLC : SCXDraw
    {
        public SCXDrawOHLC(string symbol)
        {
            Name = symbol;
            Open = new SCXSeries(symbol + ".open");
            High = new SCXSeries(symbol + ".high");
            Low = new SCXSeries(symbol + ".low");
            Close = new SCXSeries(symbol + ".close");
            Volume = new SCXSeries(symbol + ".volume");
            Series.AddRange(new[] { Open, High, Low, Close });
            Series2.Add(Volume);
        }
        public SCXSeries Open { get; private set; }
        public SCXSeries High { get; private set; }
        public SCXSeries Low { get; private set; }
        public SCXSeries Close { get; private set; }
        public SCXSeries Volume { get; private set; }
    }

    /// <summary>
    /// An indicator computed by the chart from the close of the symbol Symbol. Panel, PanelY1/2 and
    /// WindowY are its saved place: the panel edges and the window height they were taken in.
    /// </summary>
    public class SCXDrawIndicator : SCXDraw
    {
        public SCXDrawIndicator(string name, string ohlcName, Indicator type)
        {
            Name = name;
            Symbol = ohlcName;
            IndicatorType = type;
        }
        public string Symbol { get; set; }
        public Indicator IndicatorType { get; set; }
        public int Periods { get; set; } = 14;
        public int Panel { get; set; }
        public int PanelY1 { get; set; }
        public int PanelY2 { get; set; }
        public int WindowY { get; set; }

        public void DrawToStockChartX(AxStockChartX scx, int panel)
        {
            scx.AddIndicatorSeries(IndicatorType, Name, panel, false);
            // Parameter 1 is the source series, parameter 2 the periods.
            scx.set_IndPropStr(Name, 1, Symbol + ".close");
            scx.set_IndPropInt(Name, 2, Periods);
            scx.Update();
            Series.Clear();
            Series.Add(new SCXSeries(Name));
        }
    }

    public class SCXDrawMACD : SCXDrawIndicator
    {
        public SCXDrawMACD(string name, string ohlcName) : base(name, ohlcName, Indicator.indMACD) { }
        public void SetTransformIndicatorFromMACDHistogram(SCXDrawMACDHistogram h) { Periods = h.Periods; }
    }

    public class SCXDrawMACDHistogram : SCXDrawIndicator
    {
        public SCXDrawMACDHistogram(string name, string ohlcName) : base(name, ohlcName, Indicator.indMACDHistogram) { }
        public void SetTransformIndicatorFromMACD(SCXDrawMACD m) { Periods = m.Periods; }
    }

    /// <summary>
    /// A drawing object (line study) on the chart, known by its key.
    /// </summary>
    public class SCXDrawObject
    {
        public SCXDrawObject(string name) { Name = name; }
        public string Name { get; set; }
        public ObjectType ObjType { get; protected set; }
    }
}

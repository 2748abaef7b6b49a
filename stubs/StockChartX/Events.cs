// Stand-in for the StockChartX ActiveX control (AxSTOCKCHARTXLib event types), written from the program's calls.
namespace AxSTOCKCHARTXLib
{
    public delegate void _DStockChartXEvents_EnumIndicatorEventHandler(object sender, _DStockChartXEvents_EnumIndicatorEvent e);
    public delegate void _DStockChartXEvents_EnumPriceStyleEventHandler(object sender, _DStockChartXEvents_EnumPriceStyleEvent e);
    public delegate void _DStockChartXEvents_ItemRightClickEventHandler(object sender, _DStockChartXEvents_ItemRightClickEvent e);
    public delegate void _DStockChartXEvents_ItemDoubleClickEventHandler(object sender, _DStockChartXEvents_ItemDoubleClickEvent e);
    public delegate void _DStockChartXEvents_MouseMoveEventHandler(object sender, _DStockChartXEvents_MouseMoveEvent e);

    public class _DStockChartXEvents_EnumIndicatorEvent
    {
        public int indicatorID;
        public string indicatorName;
        public _DStockChartXEvents_EnumIndicatorEvent(int indicatorID, string indicatorName) { this.indicatorID = indicatorID; this.indicatorName = indicatorName; }
    }

    public class _DStockChartXEvents_EnumPriceStyleEvent
    {
        public int priceStyleID;
        public string priceStyleName;
        public _DStockChartXEvents_EnumPriceStyleEvent(int priceStyleID, string priceStyleName) { this.priceStyleID = priceStyleID; this.priceStyleName = priceStyleName; }
    }

    public class _DStockChartXEvents_ItemRightClickEvent
    {
        public string name;
        public _DStockChartXEvents_ItemRightClickEvent(string name) { this.name = name; }
    }

    public class _DStockChartXEvents_ItemDoubleClickEvent
    {
        public string name;
        public _DStockChartXEvents_ItemDoubleClickEvent(string name) { this.name = name; }
    }

    public class _DStockChartXEvents_MouseMoveEvent
    {
        public int x;
        public int y;
        public int record;
        public _DStockChartXEvents_MouseMoveEvent(int x, int y, int record) { this.x = x; this.y = y; this.record = record; }
    }
}

namespace TALRANIA.Net.CustomizedControl
{
    internal partial class StockChartXMgr
    {
        /// <summary>
        /// The chart this manager draws on, handed over by its host.
        /// </summary>
        private AxSTOCKCHARTXLib.AxStockChartX StockChartX1;
    }
}

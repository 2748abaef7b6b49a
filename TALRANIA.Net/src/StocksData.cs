/*
 * Describes one listed stock: its id, name, notation fields, remarks, sector and corporate action
 * text. It also keeps three process-wide static lists of such entries that any code can read or
 * change.
 */
using TALRANIA.Net.Data;
using System.Collections.Generic;

namespace TALRANIA.Net
{
    public class StocksData
    {
        public StocksData(int _id, string _stockId, string _stockName, string _notasi, string _notasiDetail, string _remarks2, string _sectorID, string _corporateAction)
        {
            // ID is the id passed in by the caller. The constructor does not add itself to any
            // list.
            this.ID = _id;
            this.StockID = _stockId;
            // Code joins StockID and Notasi with a dot, so "AAA" with notasi "X" gives "AAA.X"; a
            // null or empty notasi leaves just "AAA".
            this.Code = _stockId + (string.IsNullOrEmpty(_notasi) ? "" : "." + _notasi);
            this.StockName = _stockName;
            this.Notasi = _notasi;
            this.NotasiDetail = _notasiDetail;
            this.Remarks2 = _remarks2;
            this.SectorID = _sectorID;
            this.CorporateAction = _corporateAction;
        }

        public int ID { get; set; }

        public string StockID { get; set; }

        public string Code { get; set; }

        public string StockName { get; set; }

        public string Notasi { get; set; }

        public string NotasiDetail { get; set; }

        public string Remarks2 { get; set; }

        public string SectorID { get; set; }

        public string CorporateAction { get; set; }


        /// <summary>
        /// The three static lists start empty and are shared by every caller; nothing in this class
        /// fills them or locks them.
        /// </summary>
        public static List<StocksData> AllStockList = new List<StocksData>();

        public static List<StocksData> StockList = new List<StocksData>();

        public static List<StocksData> HistoryStock = new List<StocksData>();
    }
}

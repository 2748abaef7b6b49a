/*
 * Loads the whole stock list over the remote trading connection in blocks, then asks for board
 * data for every stock. StartGettingAllStocks subscribes to the data set's all-stock-block event
 * and sends the first request, and QueryAllStocksRemained asks for the next block after the last
 * row received. When a block arrives whose last row matches the connection's last received frame,
 * a board request goes out for each row. boardStockLoaded is raised when the board reply for the
 * last row returns. Progress reports loaded rows as a percentage of the count the data set
 * expects.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using TALRANIA.StringTicker;
namespace TALRANIA.Net
{
    public delegate void StockLoadedHandler(object sender, EventArgs e);
    public class AllStockLoader
    {
        private RemoteTradingComm _RemoteTradingComm;
        private DataSetTALRANIA _DSetTALRANIA;

        /// <summary>
        /// Last stock row seen by the block handler, or null when that block did not match the
        /// latest received frame; Progress and the board handler key off it.
        /// </summary>
        private StockDataSource _CurrentStockLoad;

        public event StockLoadedHandler boardStockLoaded;
        public event StockLoadedHandler stockLoadCompleted;

        public AllStockLoader(RemoteTradingComm remoteTradingComm, DataSetTALRANIA ds)
        {
            _RemoteTradingComm = remoteTradingComm;
            _DSetTALRANIA = ds;
        }
        
        public void StartGettingAllStocks()
        {
            // The constructor does not subscribe, so this must run before blocks can be handled;
            // each call adds one more subscription.
            _DSetTALRANIA.OnAllStockBlock += new EventHandler<EventArgs>(_DSetTALRANIA_OnAllStockBlock);
            _RemoteTradingComm.RequestAllStock();
            Debug.WriteLine("REQUEST ALL STOCK");
        }
        /// <summary>
        /// True as soon as at least one row exists, whether or not AllStockCount has been reached.
        /// </summary>
        public bool IsHasAllStock
        {
            get
            {
                bool result = true;
                if (_DSetTALRANIA.Stock.Rows.Count == 0)
                    result=false;
                return result;
            }
        }

        public void QueryAllStocksRemained()
        {
            // An empty table requests from 0; otherwise the request resumes after the last row,
            // e.g. Index 200 with CountData 50 gives 250.
            int startIndex = 0;
            if (((DataTable)_DSetTALRANIA.Stock).Rows.Count > 0)
            {
                StockData s = _DSetTALRANIA.Stock[_DSetTALRANIA.Stock.Rows.Count - 1];
                startIndex = s.Index + s.CountData;
            }
            _RemoteTradingComm.RequestAllStock(startIndex);
            Debug.WriteLine("REQUEST ALL STOCK .........");
        }
        public double Progress
        {
            get
            {
                // Stays 0 until the block handler has accepted a block.
                if (_CurrentStockLoad != null)
                {
                    int _totalstock = ((DataTable)_DSetTALRANIA.Stock).Rows.Count;
                    // Reading this property has a side effect: while rows are short of
                    // AllStockCount, each read sends SendMIStockData with the expected count.
                    if (_totalstock < _DSetTALRANIA.Stock.AllStockCount)
                    {
                        _DSetTALRANIA.SendMIStockData(_DSetTALRANIA.Stock.AllStockCount);
                    }
                    // For example, 150 rows of 600 expected gives 25.
                    return Convert.ToDouble(_totalstock) / Convert.ToDouble(_DSetTALRANIA.Stock.AllStockCount) * 100;
                }
                else
                    return 0;
        
            }
        }


        void _DSetTALRANIA_OnAllStockBlock(object sender, EventArgs e)
        {
            // The newest row stands for the block just appended.
            _CurrentStockLoad = _DSetTALRANIA.Stock[_DSetTALRANIA.Stock.Rows.Count - 1];
            if (_CurrentStockLoad != null)
            {
                // The block is accepted only if its last row has the code and index of the frame
                // the connection received most recently.
                if ((_CurrentStockLoad.Code == _RemoteTradingComm.LastReceivedData.Code) &&
                    (_CurrentStockLoad.Index == _RemoteTradingComm.LastReceivedData.RTBase.Index))
                {

                    // Removing before adding leaves exactly one subscription, however many
                    // matching blocks arrive.
                    _DSetTALRANIA.OnStockBoardData -= new StockBoardDataHandler(_DSetTALRANIA_OnStockBoardData);
                    _DSetTALRANIA.OnStockBoardData += new StockBoardDataHandler(_DSetTALRANIA_OnStockBoardData);
                    foreach (StockData r in _DSetTALRANIA.Stock)
                        _RemoteTradingComm.RequestStockBoard(r.Code);
                }
                else
                    _CurrentStockLoad = null;
            }
        }

        void _DSetTALRANIA_OnStockBoardData(object sender, StockBoardDataEventArgs e)
        {
            // Only replies for the accepted row count.
            if ((_CurrentStockLoad != null) && (_CurrentStockLoad.Code == e.Data.OriData.Code) &&
                (_CurrentStockLoad.Index == e.Data.OriData.RTBase.Index))
            {
                // The table may have grown since that row was accepted, so the reply must also
                // match the current last row before loading counts as finished.
                string s = _DSetTALRANIA.Stock[_DSetTALRANIA.Stock.Rows.Count - 1].Code;
                
                if (s == e.Data.OriData.Code)
                {
                    // Unsubscribing first means later board replies do not raise the event again.
                    _DSetTALRANIA.OnStockBoardData -= new StockBoardDataHandler(_DSetTALRANIA_OnStockBoardData);
                    if (boardStockLoaded != null)
                        boardStockLoaded(this, new EventArgs());
                }
            }
        }


    }
}

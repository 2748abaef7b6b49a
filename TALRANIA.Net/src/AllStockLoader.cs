/*
 * Requests all stock from the communication object starting at a given offset, then tracks
 * completion by comparing the data set's progress count with its total. The revision read at
 * construction is sent with every request.
 */
using System.Diagnostics;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;

namespace TALRANIA.Net
{
    class AllStockLoader
    {
        private RTCommunication comm;
        private S21DSet dataSet;
        private int revision = 0;

        public AllStockLoader(RTCommunication allComm, S21DSet dataTerminal)
        {
            comm = allComm;
            dataSet = dataTerminal;

            // With an empty Stock table the revision stays 0.
            if (dataSet.Stock.Rows.Count > 0)
            {
                var row = dataSet.Stock.Rows[0] as S21DSet.StockRow;
                revision = row.VersionRevision;
            }
        }

        public void StartGettingAllStocks()
        {
            Trace.WriteLine("Revision All = " + revision.ToString());
            // A first request always starts at offset 0.
            comm.RequestAllStock(revision, 0, "100");
        }

        public void QueryAllStocksRemained()
        {
            Trace.WriteLine("Revision = " + revision.ToString() + " From " + dataSet.ProgressSendStock.ToString());
            // Resumes from the progress count, so the data set must update it as stock arrives.
            comm.RequestAllStock(revision, dataSet.ProgressSendStock, "100");
        }

        /// <summary>
        /// Also true when both counts are zero.
        /// </summary>
        public bool IsHasAllStock { get { return dataSet.ProgressSendStock == dataSet.TotalSendStock; } }

        public double Progress
        {
            get
            {
                double p = 0.0;
                try
                {
                    // Example: progress 250 of total 1000 gives 25 percent.
                    p = dataSet.ProgressSendStock;
                    p /= dataSet.TotalSendStock;
                    p *= 100;
                }
                catch (System.Exception)
                {
                }

                return p;
            }
        }
    }
}

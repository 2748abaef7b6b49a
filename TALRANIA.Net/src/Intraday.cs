/*
 * Holds Intraday's static lookup and request helpers: board names by code, broker and stock
 * colours looked up in Program.DSetTALRANIA, a grid reset, and a synchronous fetch of
 * order-tracking data. The colour and board-name helpers are what the computed properties of the
 * data classes call. Their lookups therefore run each time those properties are read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Janus.Windows.GridEX;
using Newtonsoft.Json;
using TALRANIA.Net.Data;
using static TALRANIA.Net.Data.S21DSet;
using Unit = TALRANIA.Net.Data.S21DSet.UnitRow;
using TALRANIA.LayoutTools;

namespace TALRANIA.Net
{
    public partial class Intraday
    {
        public static bool CheckUrl(string url)
        {
            return true;
        }

        /// <summary>
        /// Only the three listed codes map to names; any other code, including null, yields an
        /// empty string.
        /// </summary>
        private static string GetBoradName(string Code) =>
            Code switch
            {
                "TYPEORDIRG" => "Regular Board (RG)",
                "TYPEORDING" => "Negotiated Board (NG)",
                "TYPEORDITN" => "Cash Market (TN)",
                _ => "",
            };

        public static BrokerList[] GetBrokerList()
        {
            return null;
        }

        /// <summary>
        /// Calls ClearItems while the grid is unbound, then restores bound mode.
        /// </summary>
        public static void ClearGrid(GridEXAdv thegrid)
        {
            thegrid.GridEXObject.BoundMode = BoundMode.Unbound;
            thegrid.GridEXObject.ClearItems();
            thegrid.GridEXObject.BoundMode = BoundMode.Bound;
        }

        /// <summary>
        /// Upper-cases the ID and strips "+" and "-", so "ab-" becomes "AB". It returns that broker
        /// row's BrokerType. An empty input, or one that is empty after stripping, or an unknown
        /// broker gives an empty string.
        /// </summary>
        private static string GetBrokerColor(string brokerID)
        {
            string color = "";
            if (!string.IsNullOrEmpty(brokerID))
            {
                string id = brokerID.ToUpper().Replace("+", string.Empty).Replace("-", string.Empty);
                if (!string.IsNullOrEmpty(id))
                {
                    BrokerRow row = TALRANIA.Net.Data.S21DSet.Helper.Broker.GetBrokerID(id);
                    if (row != null)
                    {
                        color = row.BrokerType;
                    }
                }
            }
            return color;
        }

        public static string GetStockColor(string StockID)
        {
            string color = "";
            if (!string.IsNullOrEmpty(StockID))
            {
                // Single quotes are doubled for the DataTable filter syntax, so "A'B" is matched
                // as the literal text A'B.
                StockRow[] Rows = (StockRow[])Program.DSetTALRANIA.Stock.Select("StockID = '" + StockID.Replace("'", "''") + "'");
                if (Rows.Length > 0 && Rows != null)
                {
                    color = Program.DSetTALRANIA.GetColoringStock(Rows[0].SectorID);
                }
            }
            return color;
        }

        /// <summary>
        /// Runs synchronously on the calling thread. It queries by market order ID when one is
        /// given, and otherwise by stock, side and price at a fixed address. A response that is
        /// empty or exactly "{  }\r\n" yields an empty OrderTrack. Any request or parse exception
        /// yields null.
        /// </summary>
        public static OrderTrack WebConsole_GetOrderTrack(string MarketOrderID, string Stock, string Side, string Price)
        {
            string url = Program.ServerWeb + "OrderTracking2?marketOrderID=" + MarketOrderID;
            if (string.IsNullOrEmpty(MarketOrderID))
            {
                url = "https://online.broker.example/WebConsole/Intraday/OrderTracking2?stock=" + Stock + "&side=" + Side + "&price=" + Price + "&n=0&p=0";
            }
            OrderTrack result = new OrderTrack();
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Method = "GET";
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    string json = reader.ReadToEnd();
                    if (!string.IsNullOrEmpty(json) && json != "{  }\r\n")
                    {
                        json = json.Replace("\r\n", "");
                        result = JsonConvert.DeserializeObject<OrderTrack>(json);
                    }
                    reader.Close();
                    return result;
                }
            }
            catch
            {
            }
            return null;
        }
    }
}

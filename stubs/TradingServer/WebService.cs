// Stand-in for the broker's intraday web server: the JSON (and plain text) the program asks for
// over HTTP, served through JsonWebService's AdminServer and derived from the Market's stocks, orders and
// trades and the data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GALRIVIO.JsonWebService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TradingServer
{
    public class WebService : IProcessRequest
    {
        private readonly Market _market;
        private readonly Dictionary<string, string> _favourites = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public WebService(Market market)
        {
            _market = market;
            foreach (var row in market.Favourites)
                _favourites[row["UserId"]] = row["FavStocks"];
        }

        /// <summary>
        /// Answers by the last part of the path, so the same names serve under any base address
        /// (UrlAB + "Intraday/", "WebConsole/Intraday/", ...).
        /// </summary>
        public bool Process(MyHttpRequest request)
        {
            string name = request.Elements.Length == 0 ? "" : request.Elements[request.Elements.Length - 1];
            JObject body = null;
            try { body = JObject.Parse(string.IsNullOrEmpty(request.Contents) ? "{}" : request.Contents); }
            catch (JsonException) { body = new JObject(); }
            object reply;
            lock (_market.Lock)
            {
                switch (name)
                {
                    case "dv": reply = StockList(); break;
                    case "StockSummaryRemarks": reply = _market.Stocks.Select(s => new { Code = s.Id, Name = s.Name, Remarks2 = s.Remarks2 }); break;
                    case "pFavStocks": reply = Favourites(request.GetParam("UserID")); break;
                    case "pSetFavStocks":
                        _favourites[(string)body["UserID"] ?? ""] = (string)body["FavStocks"] ?? "";
                        reply = "OK";
                        break;
                    case "MinuteOHLCList": reply = MinuteBars(Text(body, "stock"), (int)Number(body, "fromHour"), (int)Number(body, "fromMinute")); break;
                    case "GetOHLCDaily": reply = DailyBars(Text(body, "stockId"), Date(body, "from"), Date(body, "to")); break;
                    case "BuyOrderDetailList": reply = OrderQueue(Text(body, "stock"), "B", Number(body, "price"), (int)Number(body, "seq"), (int)Number(body, "count")); break;
                    case "SellOrderDetailList": reply = OrderQueue(Text(body, "stock"), "S", Number(body, "price"), (int)Number(body, "seq"), (int)Number(body, "count")); break;
                    case "RegionalCurrency": reply = Currencies(Text(body, "Type")); break;
                    case "TradeSummaryByBroker": reply = BrokerSummary(Text(body, "stockid"), Date(body, "dateFrom"), Date(body, "dateTo")); break;
                    case "StockTradeList": reply = TradeList(Text(body, "stock"), Date(body, "date"), (int)Number(body, "offset"), (int)Number(body, "limit")); break;
                    case "TradeVolumeByPrice": reply = VolumeByPrice(Text(body, "stockId"), Date(body, "dateFrom"), Date(body, "dateTo")); break;
                    case "fd": reply = Fundamentals(request.GetParam("code")); break;
                    case "OrderTracking2": reply = OrderTracking(request.GetParam("marketOrderID"), request.GetParam("stock"), request.GetParam("side"), Csv.Num(request.GetParam("price"))); break;
                    default: return false;
                }
            }
            if (reply is string)
                request.Write((string)reply);
            else
            {
                request.RContentType = "application/json";
                request.Write(JsonConvert.SerializeObject(reply));
            }
            return true;
        }

        private static string Text(JObject body, string name) { return (string)body[name] ?? ""; }
        private static double Number(JObject body, string name) { return Csv.Num((string)body[name]); }

        private static DateTime Date(JObject body, string name)
        {
            DateTime date;
            return DateTime.TryParse(Text(body, name), CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date.Date : DateTime.Today;
        }

        private IEnumerable<Trade> TradesOf(string stock, DateTime from, DateTime to)
        {
            return _market.Trades.Where(t => (stock == "" || string.Equals(t.StockId, stock, StringComparison.OrdinalIgnoreCase)) && t.Time.Date >= from && t.Time.Date <= to);
        }

        /// <summary>
        /// WebConsole/SL/dv: the stock, broker and index lists keyed by code.
        /// </summary>
        private object StockList()
        {
            var stocks = new Dictionary<string, object>();
            for (int i = 0; i < _market.Stocks.Count; i++)
            {
                Stock s = _market.Stocks[i];
                stocks[s.Id] = new
                {
                    nid = i + 1, name = s.Name, liquidity = Csv.Num(s.Liquidity), boardID = s.Board, lotSize = s.Lot, type = s.Type, status = "A",
                    stockType = s.Type, rtStatus = "A", rtStockType = s.Board, prev = (int)s.Prev, last = (int)s.Price, suspendBuy = false, suspendSell = false,
                    isMarginBack = s.Margin == "1", syariahUntil = s.Syariah == "1" ? 1 : 0, remark = "", remark2 = s.Remarks2,
                };
            }
            var brokers = new Dictionary<string, object>();
            for (int i = 0; i < _market.Brokers.Count; i++)
                brokers[_market.Brokers[i]["BrokerId"]] = new { nid = i + 1, name = _market.Brokers[i]["Name"], securityStatus = "A" };
            var indices = new Dictionary<string, object>();
            for (int i = 0; i < _market.Indices.Count; i++)
            {
                IndexInfo index = _market.Indices[i];
                indices[index.Code] = new { nid = i + 1, mcode = index.Code, mname = index.Name, close = _market.IndexLast(index), prev = index.Prev, ls = 0, tls = 0 };
            }
            return new { d = int.Parse(DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture)), v = 1, c = new { stocks, brokers, indices } };
        }

        /// <summary>
        /// Favourite lists as the program keeps them: codes joined by '-', each list ended by '1'.
        /// </summary>
        private string Favourites(string user)
        {
            string favourites;
            return _favourites.TryGetValue(user ?? "", out favourites) ? favourites : "";
        }

        /// <summary>
        /// One bar per minute from fromHour:fromMinute, of a stock's trades or of an index's level
        /// (with its members' volume, value and frequency).
        /// </summary>
        private object MinuteBars(string code, int fromHour, int fromMinute)
        {
            IndexInfo index = _market.FindIndex(code);
            var ticks = index == null
                ? TradesOf(code, DateTime.Today, DateTime.Today).Select(t => Tuple.Create(t.Time, t.Price, t.Volume, t.Volume * t.Price)).ToList()
                : _market.IndexTicks.Where(x => x.Item2 == index.Code && x.Item1.Date == DateTime.Today).Select(x => Tuple.Create(x.Item1, x.Item3, 0.0, 0.0)).ToList();
            var members = index == null ? null : new HashSet<string>(index.Members.Contains("*") ? _market.Stocks.Select(s => s.Id) : index.Members);
            return ticks.Where(t => t.Item1.Hour * 60 + t.Item1.Minute >= fromHour * 60 + fromMinute)
                .GroupBy(t => t.Item1.Hour * 60 + t.Item1.Minute)
                .Select(g =>
                {
                    var trades = members == null ? null : _market.Trades.Where(t => members.Contains(t.StockId) && t.Time.Date == DateTime.Today && t.Time.Hour * 60 + t.Time.Minute == g.Key).ToList();
                    return new
                    {
                        AtHour = g.Key / 60, AtMinute = g.Key % 60, Open = g.First().Item2, High = g.Max(t => t.Item2), Low = g.Min(t => t.Item2), Close = g.Last().Item2,
                        Vol = trades == null ? g.Sum(t => t.Item3) : trades.Sum(t => t.Volume), Freq = trades == null ? g.Count() : trades.Count,
                        Val = trades == null ? g.Sum(t => t.Item4) : trades.Sum(t => t.Volume * t.Price),
                    };
                }).ToList();
        }

        /// <summary>
        /// Daily bars: those of daily.csv in the range, then today's from the trades.
        /// </summary>
        private object DailyBars(string stock, DateTime from, DateTime to)
        {
            var bars = _market.Daily.Where(r => string.Equals(r["StockId"], stock, StringComparison.OrdinalIgnoreCase))
                .Select(r => new { Stamp = DateTime.Parse(r["Date"], CultureInfo.InvariantCulture), StockCode = r["StockId"], Open = Csv.Num(r["Open"]), High = Csv.Num(r["High"]), Low = Csv.Num(r["Low"]), Close = Csv.Num(r["Close"]), Volume = Csv.Num(r["Volume"]), Value = Csv.Num(r["Value"]), Frequency = Csv.Num(r["Frequency"]) })
                .Where(b => b.Stamp >= from && b.Stamp <= to).ToList();
            var today = TradesOf(stock, DateTime.Today, DateTime.Today).ToList();
            if (today.Count > 0 && DateTime.Today >= from && DateTime.Today <= to)
                bars.Add(new { Stamp = DateTime.Today, StockCode = today[0].StockId, Open = today[0].Price, High = today.Max(t => t.Price), Low = today.Min(t => t.Price), Close = today[today.Count - 1].Price, Volume = today.Sum(t => t.Volume), Value = today.Sum(t => t.Volume * t.Price), Frequency = (double)today.Count });
            return bars;
        }

        /// <summary>
        /// The open orders of one side of a stock (at one price when price is given) in time
        /// order, from row seq, count rows.
        /// </summary>
        private object OrderQueue(string stock, string side, double price, int seq, int count)
        {
            return _market.Orders.Where(o => o.IsOpen && o.BuySell == side && string.Equals(o.StockId, stock, StringComparison.OrdinalIgnoreCase) && (price <= 0 || o.Price == price))
                .OrderBy(o => o.Seq).Skip(seq).Take(count > 0 ? count : int.MaxValue)
                .Select((o, i) => new
                {
                    SeqNumber = seq + i + 1, MarketOrderID = o.MarketOrderId, Volume = o.Volume, Balance = o.Volume - o.Done, InvestorType = o.InvestorType == "A" ? "F" : "D",
                    OrderTime = o.EntryTime.ToString("HHmmss", CultureInfo.InvariantCulture), Status = o.Status, StockCode = o.StockId, Boardcode = o.Board,
                    Brokercode = _market.Setting("BrokerId"), OrderCommand = side, Price = o.Price, version = 1,
                }).ToList();
        }

        private object Currencies(string type)
        {
            return _market.Currencies.Where(r => type == "" || r["Type"] == type).Select(r => new
            {
                Code = r["Code"], Name = r["Name"], Open = Csv.Num(r["Open"]), High = Csv.Num(r["High"]), Low = Csv.Num(r["Low"]), Close = Csv.Num(r["Last"]),
                Change = Csv.Num(r["Last"]) - Csv.Num(r["ClosePrice"]), PercentageChange = Math.Round((Csv.Num(r["Last"]) / Csv.Num(r["ClosePrice"]) - 1) * 100, 2), Type = r["Type"],
            }).ToList();
        }

        /// <summary>
        /// Per broker: what it bought and sold in the range (of one stock or of all).
        /// </summary>
        private object BrokerSummary(string stock, DateTime from, DateTime to)
        {
            var trades = TradesOf(stock, from, to).ToList();
            return trades.Select(t => t.BuyerBroker).Concat(trades.Select(t => t.SellerBroker)).Distinct().Select(broker =>
            {
                var bought = trades.Where(t => t.BuyerBroker == broker).ToList();
                var sold = trades.Where(t => t.SellerBroker == broker).ToList();
                double buyVolume = bought.Sum(t => t.Volume), buyValue = bought.Sum(t => t.Volume * t.Price), sellVolume = sold.Sum(t => t.Volume), sellValue = sold.Sum(t => t.Volume * t.Price);
                double lot = trades.Count == 0 ? 100 : _market.FindStock(trades[0].StockId).Lot;
                return new
                {
                    Stamp = from.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), BrokerCode = broker, SecurityCode = stock, BuyFrequency = bought.Count, BuyVolume = buyVolume,
                    BuyValue = buyValue, BuyAverage = buyVolume == 0 ? 0 : buyValue / buyVolume, SellFrequency = sold.Count, SellVolume = sellVolume, SellValue = sellValue,
                    SellAverage = sellVolume == 0 ? 0 : sellValue / sellVolume, NetVolume = buyVolume - sellVolume, NetValue = buyValue - sellValue,
                    NetAverage = buyVolume - sellVolume == 0 ? 0 : (buyValue - sellValue) / (buyVolume - sellVolume), Type = "",
                    BuyLot = buyVolume / lot, SellLot = sellVolume / lot, Lot = (buyVolume + sellVolume) / lot, NetLot = (buyVolume - sellVolume) / lot,
                };
            }).OrderByDescending(x => x.BuyValue + x.SellValue).ToList();
        }

        private object TradeList(string stock, DateTime date, int offset, int limit)
        {
            Stock s = _market.FindStock(stock);
            if (s == null)
                return new object[0];
            double volume = 0, value = 0;
            var list = new List<object>();
            foreach (Trade t in TradesOf(s.Id, date, date))
            {
                volume += t.Volume;
                value += t.Volume * t.Price;
                list.Add(new
                {
                    StockId = t.StockId, BoardId = t.Board, TradeTime = t.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture), TradeNumber = t.Number, Price = t.Price, Volume = t.Volume,
                    Buyer = t.BuyerBroker, Seller = t.SellerBroker, BuyerType = t.Buy.InvestorType == "A" ? "F" : "D", SellerType = t.Sell.InvestorType == "A" ? "F" : "D",
                    BuyerOrderNumber = t.Buy.MarketOrderId, SellerOrderNumber = t.Sell.MarketOrderId, Change = t.Price - s.Prev, Average = Math.Round(value / volume, 2),
                    version = 1, Lot = t.Volume / s.Lot, ClosePrice = s.Prev,
                });
            }
            list.Reverse();
            return list.Skip(offset).Take(limit > 0 ? limit : int.MaxValue).ToList();
        }

        /// <summary>
        /// Per price: the trades that a buy order took (buy side) and that a sell order took (sell
        /// side); the later of a trade's two orders is the one that took it.
        /// </summary>
        private object VolumeByPrice(string stock, DateTime from, DateTime to)
        {
            Stock s = _market.FindStock(stock);
            if (s == null)
                return new object[0];
            return TradesOf(s.Id, from, to).GroupBy(t => t.Price).OrderByDescending(g => g.Key).Select(g =>
            {
                var buys = g.Where(t => t.Buy.Seq > t.Sell.Seq).ToList();
                var sells = g.Where(t => t.Buy.Seq < t.Sell.Seq).ToList();
                return new
                {
                    Price = g.Key, BuyFrequency = (double)buys.Count, BuyVolume = buys.Sum(t => t.Volume), BuyValue = buys.Sum(t => t.Volume * t.Price),
                    SellFrequency = (double)sells.Count, SellVolume = sells.Sum(t => t.Volume), SellValue = sells.Sum(t => t.Volume * t.Price),
                    BuyLot = buys.Sum(t => t.Volume) / s.Lot, SellLot = sells.Sum(t => t.Volume) / s.Lot, Lot = g.Sum(t => t.Volume) / s.Lot, ClosePrice = s.Prev, Version = 1.0,
                };
            }).ToList();
        }

        /// <summary>
        /// fd?code=CODE:YEAR:QUARTER: in year mode (quarter 0) the years up to YEAR, in quarter mode
        /// (year 0) that quarter of each year; the last four, newest first, as fundamentals.csv has
        /// them (its header names the fields).
        /// </summary>
        private object Fundamentals(string key)
        {
            string[] parts = (key ?? "").Split(':');
            string stock = parts[0];
            double year = parts.Length > 1 ? Csv.Num(parts[1]) : 0, quarter = parts.Length > 2 ? Csv.Num(parts[2]) : 0;
            return _market.Fundamentals
                .Where(r => string.Equals(r["StockID"], stock, StringComparison.OrdinalIgnoreCase) && (quarter == 0 ? Csv.Num(r["Year"]) <= year : Csv.Num(r["Quarter"]) == quarter))
                .OrderByDescending(r => Csv.Num(r["Year"])).ThenByDescending(r => Csv.Num(r["Quarter"])).Take(4)
                .Select(r => r.ToDictionary(f => f.Key, f => f.Key == "StockID" ? (object)f.Value : Csv.Num(f.Value) % 1 == 0 ? (object)(long)Csv.Num(f.Value) : Csv.Num(f.Value))).ToList();
        }

        /// <summary>
        /// The queue an order stands in (its side and price), or the queue at stock/side/price.
        /// </summary>
        private object OrderTracking(string marketOrderId, string stock, string side, double price)
        {
            Order order = _market.Orders.FirstOrDefault(o => o.MarketOrderId != 0 && o.MarketOrderId.ToString(CultureInfo.InvariantCulture) == marketOrderId);
            if (order != null)
            {
                stock = order.StockId;
                side = order.BuySell;
                price = order.Price;
            }
            var queue = _market.Orders.Where(o => o.IsOpen && o.StockId == stock && o.BuySell == side && o.Price == price).OrderBy(o => o.Seq).ToList();
            return new
            {
                stockID = stock, side, price,
                data = queue.Select((o, i) => new
                {
                    orderID = o.MarketOrderId.ToString(CultureInfo.InvariantCulture), volume = o.Volume, outstanding = o.Volume - o.Done, index = (double)(i + 1),
                    orderTime = o.EntryTime.ToString("HHmmss", CultureInfo.InvariantCulture), investorType = o.InvestorType == "A" ? "F" : "D",
                    linkedOrderNumber = o.PrevOrderId == 0 ? "" : o.PrevOrderId.ToString(CultureInfo.InvariantCulture),
                }).ToList(),
                cumVol = queue.Sum(o => o.Volume - o.Done), cumVal = queue.Sum(o => (o.Volume - o.Done) * o.Price), cumOrds = (double)queue.Count,
            };
        }
    }
}

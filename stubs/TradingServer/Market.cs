// Stand-in for the broker's servers: the market they keep. Loads the data folder (users, clients,
// holdings, stocks, boards, brokers, price fractions, indices, exchange messages, ...), keeps the orders it receives,
// matches crossing buy and sell orders into trades and derives quotes, order books and top 20
// lists from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using TALRANIA.ProtocolFraming.IqpFraming;

namespace TradingServer
{
    /// <summary>
    /// The data folder's files: a header line, then one record a line with fields split on ',';
    /// blank lines and lines starting with '#' are skipped. Lists inside a field use ';'.
    /// </summary>
    public static class Csv
    {
        public static List<Dictionary<string, string>> Read(string path)
        {
            var rows = new List<Dictionary<string, string>>();
            if (!File.Exists(path))
                return rows;
            string[] header = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#"))
                    continue;
                string[] cells = line.Split(',');
                if (header == null) { header = cells; continue; }
                var row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < header.Length; i++)
                    row[header[i].Trim()] = i < cells.Length ? cells[i].Trim() : "";
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// A number as the client writes it: invariant, group separators allowed ("1,250").
        /// </summary>
        public static double Num(string text)
        {
            double value;
            double.TryParse((text ?? "").Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static string Text(double value)
        {
            return value.ToString("0.####", CultureInfo.InvariantCulture);
        }

        public static string[] List(string text)
        {
            return (text ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    public class Stock
    {
        public string Id, Name, Board, Sector, Type, Liquidity, Margin, Syariah, Remarks2;
        public int Lot;
        public double Prev, Open, High, Low, Last, Volume, Value, Frequency, ForeignBuy, ForeignSell;
        public double Price { get { return Last > 0 ? Last : Prev; } }
        public double Change { get { return Last > 0 ? Last - Prev : 0; } }
        public double ChangePercent { get { return Prev == 0 ? 0 : Change / Prev * 100; } }
    }

    public class IndexInfo
    {
        public string Code, Name;
        public string[] Members;
        public double Prev, High, Low;
    }

    public class User
    {
        public string Id, Password, Pin, Name, Rights;
    }

    public class Holding
    {
        public double Balance, Bought, Sold, AvgPrice;
        public double Now { get { return Balance + Bought - Sold; } }
    }

    public class Client
    {
        public string Id, Name, Nationality, OfficeId, SalesId, DealerId, ControllerId, ComplianceId, Category, Phone, Email;
        public string[] Users;
        public double Cash, CreditLimit, Bought, Sold;
        public Dictionary<string, Holding> Holdings = new Dictionary<string, Holding>();
        // The clients.csv record: margins, ratios, limits and commissions are sent as written.
        public Dictionary<string, string> Row;
    }

    public class Order
    {
        public long Id, MarketOrderId, PrevOrderId, Seq;
        public string ClientOrderId, ClientId, UserId, StockId, Board, BuySell, Expire, Type, Status, Note, InvestorType;
        public DateTime EntryTime, MatchTime, LastUpdate;
        public double Price, Volume, Done, DoneValue;
        public int LotSize;
        public bool IsOpen { get { return Status == "O" || Status == "P"; } }
        public double Outstanding { get { return IsOpen ? Volume - Done : 0; } }
    }

    public class Trade
    {
        public long Number;
        public DateTime Time;
        public string StockId, Board, BuyerBroker, SellerBroker;
        public double Price, Volume;
        public Order Buy, Sell;
    }

    public class Market
    {
        public readonly object Lock = new object();
        public readonly Dictionary<string, string> Settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<Stock> Stocks = new List<Stock>();
        public readonly List<IndexInfo> Indices = new List<IndexInfo>();
        public readonly Dictionary<string, User> Users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        public readonly List<Client> Clients = new List<Client>();
        public readonly List<Dictionary<string, string>> Boards, Brokers, Fractions, Currencies, Fundamentals, Daily, Favourites, Messages;
        public readonly List<Order> Orders = new List<Order>();
        public readonly List<Trade> Trades = new List<Trade>();
        // Each index's level after every trade: time, index code, level.
        public readonly List<Tuple<DateTime, string, double>> IndexTicks = new List<Tuple<DateTime, string, double>>();
        private long _seq;

        public Market(string folder)
        {
            foreach (var row in Csv.Read(Path.Combine(folder, "settings.csv")))
                Settings[row["Key"]] = row["Value"];
            foreach (var row in Csv.Read(Path.Combine(folder, "stocks.csv")))
                Stocks.Add(new Stock
                {
                    Id = row["StockId"], Name = row["Name"], Board = row["Board"], Lot = (int)Csv.Num(row["Lot"]), Prev = Csv.Num(row["ClosePrice"]),
                    Sector = row["SectorID"], Type = row["Type"], Liquidity = row["Liquidity"], Margin = row["Margin"], Syariah = row["Syariah"], Remarks2 = row["Remarks2"],
                });
            foreach (var row in Csv.Read(Path.Combine(folder, "indices.csv")))
                Indices.Add(new IndexInfo { Code = row["Code"], Name = row["Name"], Prev = Csv.Num(row["ClosePrice"]), Members = Csv.List(row["Members"]) });
            foreach (var row in Csv.Read(Path.Combine(folder, "users.csv")))
                Users[row["UserId"]] = new User { Id = row["UserId"].ToUpperInvariant(), Password = row["Password"], Pin = row["PIN"], Name = row["Name"], Rights = row["Rights"] };
            foreach (var row in Csv.Read(Path.Combine(folder, "clients.csv")))
                Clients.Add(new Client
                {
                    Id = row["ClientId"], Name = row["Name"], Users = Csv.List(row["Users"].ToUpperInvariant()), Nationality = row["Nationality"],
                    OfficeId = row["OfficeId"], SalesId = row["SalesId"], DealerId = row["DealerId"], ControllerId = row["ControllerId"],
                    ComplianceId = row["ComplianceId"], Category = row["Category"], Cash = Csv.Num(row["Cash"]), CreditLimit = Csv.Num(row["CreditLimit"]),
                    Phone = row["Phone"], Email = row["Email"], Row = row,
                });
            foreach (var row in Csv.Read(Path.Combine(folder, "holdings.csv")))
            {
                Client client = FindClient(row["ClientId"]);
                if (client != null)
                    client.Holdings[row["StockId"]] = new Holding { Balance = Csv.Num(row["Balance"]), AvgPrice = Csv.Num(row["AvgPrice"]) };
            }
            Boards = Csv.Read(Path.Combine(folder, "boards.csv"));
            Brokers = Csv.Read(Path.Combine(folder, "brokers.csv"));
            Fractions = Csv.Read(Path.Combine(folder, "fractions.csv"));
            Currencies = Csv.Read(Path.Combine(folder, "currencies.csv"));
            Fundamentals = Csv.Read(Path.Combine(folder, "fundamentals.csv"));
            Daily = Csv.Read(Path.Combine(folder, "daily.csv"));
            Favourites = Csv.Read(Path.Combine(folder, "favourites.csv"));
            Messages = Csv.Read(Path.Combine(folder, "messages.csv"));
        }

        public string Setting(string key)
        {
            string value;
            return Settings.TryGetValue(key, out value) ? value : "";
        }

        public Stock FindStock(string id)
        {
            return Stocks.FirstOrDefault(s => string.Equals(s.Id, id, StringComparison.OrdinalIgnoreCase));
        }

        public IndexInfo FindIndex(string code)
        {
            return Indices.FirstOrDefault(i => string.Equals(i.Code, code, StringComparison.OrdinalIgnoreCase));
        }

        public Client FindClient(string id)
        {
            return Clients.FirstOrDefault(c => string.Equals(c.Id, id, StringComparison.OrdinalIgnoreCase));
        }

        public Order FindOrder(string id)
        {
            long number;
            long.TryParse(id, out number);
            return Orders.FirstOrDefault(o => o.Id == number);
        }

        public List<Client> ClientsOf(string userId)
        {
            return Clients.Where(c => c.Users.Contains((userId ?? "").ToUpperInvariant())).ToList();
        }

        public Holding HoldingOf(Client client, string stockId)
        {
            Holding holding;
            if (!client.Holdings.TryGetValue(stockId, out holding))
                client.Holdings[stockId] = holding = new Holding();
            return holding;
        }

        /// <summary>
        /// What a client may still buy: cash plus credit, less its open buy orders.
        /// </summary>
        public double TradeLimit(Client client)
        {
            return client.Cash + client.CreditLimit - Orders.Where(o => o.ClientId == client.Id && o.BuySell == "B").Sum(o => o.Outstanding * o.Price);
        }

        /// <summary>
        /// Shares a client may still sell: its holding less its open sell orders.
        /// </summary>
        public double StockBalance(Client client, string stockId)
        {
            Holding holding;
            double now = client.Holdings.TryGetValue(stockId, out holding) ? holding.Now : 0;
            return now - Orders.Where(o => o.ClientId == client.Id && o.StockId == stockId && o.BuySell == "S").Sum(o => o.Outstanding);
        }

        public double Fraction(double price)
        {
            foreach (var row in Fractions)
                if (price >= Csv.Num(row["PriceFrom"]) && price <= Csv.Num(row["PriceTo"]))
                    return Csv.Num(row["Fraksi"]);
            return 1;
        }

        /// <summary>
        /// Takes an order in: it is rejected (status R, the reason in Note) or opened (status O) and
        /// matched at once against the crossing orders on the other side.
        /// </summary>
        public Order Enter(Order order, List<Trade> trades)
        {
            order.Id = Orders.Count + 1;
            order.Seq = ++_seq;
            order.EntryTime = order.LastUpdate = DateTime.Now;
            Orders.Add(order);

            Client client = FindClient(order.ClientId);
            Stock stock = FindStock(order.StockId);
            order.Note = Check(order, client, stock);
            if (order.Note != null)
            {
                order.Status = "R";
                return order;
            }
            order.StockId = stock.Id;
            order.LotSize = stock.Lot;
            order.InvestorType = client.Nationality;
            order.MarketOrderId = 1000000 + order.Id;
            order.Status = "O";
            order.Note = string.Format(CultureInfo.InvariantCulture, "Order {0} open: {1} {2} {3} lot @ {4}", order.Id, order.BuySell == "B" ? "Buy" : "Sell", order.StockId, order.Volume / order.LotSize, order.Price);
            Match(order, trades);
            return order;
        }

        private string Check(Order order, Client client, Stock stock)
        {
            if (client == null || !client.Users.Contains((order.UserId ?? "").ToUpperInvariant()))
                return "Client " + order.ClientId + " is not one of the user's clients";
            if (stock == null)
                return "Stock " + order.StockId + " not found";
            if (order.BuySell != "B" && order.BuySell != "S")
                return "Unknown side " + order.BuySell;
            if (order.Price <= 0 || order.Volume <= 0 || order.Volume % stock.Lot != 0)
                return "Invalid price or lot";
            if (order.Price % Fraction(order.Price) != 0)
                return "Price " + Csv.Text(order.Price) + " is not a multiple of the fraction " + Csv.Text(Fraction(order.Price));
            if (order.Volume / stock.Lot > Csv.Num(Setting("MaxOrderLot")) && Csv.Num(Setting("MaxOrderLot")) > 0)
                return "Lot over the maximum of " + Setting("MaxOrderLot");
            if (order.BuySell == "B" && order.Price * order.Volume > TradeLimit(client))
                return "Over trade limit " + Csv.Text(TradeLimit(client));
            if (order.BuySell == "S" && order.Volume > StockBalance(client, stock.Id))
                return "Stock balance " + Csv.Text(StockBalance(client, stock.Id)) + " is less than " + Csv.Text(order.Volume);
            return null;
        }

        /// <summary>
        /// Trades the order against the open orders on the other side whose price crosses it, best
        /// price first, then the earliest; each trade is at the resting order's price.
        /// </summary>
        private void Match(Order order, List<Trade> trades)
        {
            bool buy = order.BuySell == "B";
            while (order.IsOpen)
            {
                Order other = Orders
                    .Where(o => o.IsOpen && o.StockId == order.StockId && o.Board == order.Board && o.BuySell != order.BuySell && (buy ? o.Price <= order.Price : o.Price >= order.Price))
                    .OrderBy(o => buy ? o.Price : -o.Price).ThenBy(o => o.Seq).FirstOrDefault();
                if (other == null)
                    break;
                trades.Add(Fill(buy ? order : other, buy ? other : order, other.Price, Math.Min(order.Outstanding, other.Outstanding)));
            }
        }

        private Trade Fill(Order buy, Order sell, double price, double volume)
        {
            DateTime now = DateTime.Now;
            foreach (Order o in new[] { buy, sell })
            {
                o.Done += volume;
                o.DoneValue += volume * price;
                o.Status = o.Done >= o.Volume ? "M" : "P";
                o.MatchTime = o.LastUpdate = now;
                o.Note = string.Format(CultureInfo.InvariantCulture, "Order {0} {1}: {2} {3} {4} shares @ {5}", o.Id, o.Status == "M" ? "matched" : "partly matched", o.BuySell == "B" ? "Buy" : "Sell", o.StockId, volume, price);
            }

            Client buyer = FindClient(buy.ClientId), seller = FindClient(sell.ClientId);
            Holding bought = HoldingOf(buyer, buy.StockId);
            bought.AvgPrice = (bought.Now * bought.AvgPrice + volume * price) / (bought.Now + volume);
            bought.Bought += volume;
            buyer.Cash -= volume * price;
            buyer.Bought += volume * price;
            HoldingOf(seller, sell.StockId).Sold += volume;
            seller.Cash += volume * price;
            seller.Sold += volume * price;

            Stock stock = FindStock(buy.StockId);
            if (stock.Open == 0)
                stock.Open = price;
            stock.High = Math.Max(stock.High, price);
            stock.Low = stock.Low == 0 ? price : Math.Min(stock.Low, price);
            stock.Last = price;
            stock.Volume += volume;
            stock.Value += volume * price;
            stock.Frequency++;
            if (buy.InvestorType == "A")
                stock.ForeignBuy += volume * price;
            if (sell.InvestorType == "A")
                stock.ForeignSell += volume * price;
            foreach (IndexInfo index in Indices)
            {
                double last = IndexLast(index);
                index.High = Math.Max(index.High == 0 ? index.Prev : index.High, last);
                index.Low = Math.Min(index.Low == 0 ? index.Prev : index.Low, last);
                IndexTicks.Add(Tuple.Create(now, index.Code, last));
            }

            var trade = new Trade
            {
                Number = Trades.Count + 1, Time = now, StockId = stock.Id, Board = buy.Board, Price = price, Volume = volume, Buy = buy, Sell = sell,
                BuyerBroker = Setting("BrokerId"), SellerBroker = Setting("BrokerId"),
            };
            Trades.Add(trade);
            return trade;
        }

        /// <summary>
        /// Replaces an open order by a new one at the new price and lot (less what is already
        /// done); the old order ends with status A.
        /// </summary>
        public Order Amend(Order old, Order replacement, List<Trade> trades)
        {
            replacement.PrevOrderId = old == null ? 0 : old.Id;
            if (old == null || !old.IsOpen)
            {
                replacement.Id = Orders.Count + 1;
                Orders.Add(replacement);
                replacement.Status = "R";
                replacement.Note = "Order " + (old == null ? "" : old.Id.ToString(CultureInfo.InvariantCulture)) + " is not open and cannot be amended";
                return replacement;
            }
            replacement.ClientId = old.ClientId;
            replacement.StockId = old.StockId;
            replacement.Board = old.Board;
            replacement.BuySell = old.BuySell;
            replacement.Volume -= old.Done;
            string status = old.Status;
            old.Status = "A";
            Enter(replacement, trades);
            if (replacement.Status == "R")
                old.Status = status;
            else
            {
                old.LastUpdate = DateTime.Now;
                old.Note = string.Format(CultureInfo.InvariantCulture, "Order {0} amended by order {1}", old.Id, replacement.Id);
            }
            return replacement;
        }

        public bool Withdraw(Order order)
        {
            if (order == null || !order.IsOpen)
                return false;
            order.Status = "W";
            order.LastUpdate = DateTime.Now;
            order.Note = "Order " + order.Id + " withdrawn";
            return true;
        }

        public double IndexLast(IndexInfo index)
        {
            List<Stock> members = index.Members.Contains("*") ? Stocks : Stocks.Where(s => index.Members.Contains(s.Id)).ToList();
            double prev = members.Sum(s => s.Prev);
            return prev == 0 ? index.Prev : Math.Round(index.Prev * members.Sum(s => s.Price) / prev, 3);
        }

        /// <summary>
        /// The quote of a stock, an index or a currency as it stands, every field.
        /// </summary>
        public QuoteFrameData Quote(string code)
        {
            var quote = new QuoteFrameData();
            Stock stock = FindStock(code);
            IndexInfo index = FindIndex(code);
            if (stock != null)
            {
                quote.StockCode = stock.Id;
                quote.SetValue(EnumQuoteFieldIdCode.StockName, stock.Name);
                quote.SetValue(EnumQuoteFieldIdCode.ClosePrice, Csv.Text(stock.Prev));
                quote.SetValue(EnumQuoteFieldIdCode.LastPrice, Csv.Text(stock.Price));
                quote.SetValue(EnumQuoteFieldIdCode.OpenPrice, Csv.Text(stock.Open));
                quote.SetValue(EnumQuoteFieldIdCode.HighTradePrice, Csv.Text(stock.High));
                quote.SetValue(EnumQuoteFieldIdCode.LowTradePrice, Csv.Text(stock.Low));
                quote.SetValue(EnumQuoteFieldIdCode.Change, Csv.Text(stock.Change));
                quote.SetValue(EnumQuoteFieldIdCode.ChangedPreviousClosingPricePerecentage, Csv.Text(Math.Round(stock.ChangePercent, 2)));
                quote.SetValue(EnumQuoteFieldIdCode.AveragePrice, Csv.Text(stock.Volume == 0 ? 0 : Math.Round(stock.Value / stock.Volume, 2)));
                quote.SetValue(EnumQuoteFieldIdCode.Frequency, Csv.Text(stock.Frequency));
                quote.SetValue(EnumQuoteFieldIdCode.TradableVolume, Csv.Text(stock.Volume));
                quote.SetValue(EnumQuoteFieldIdCode.TradablePrincipal, Csv.Text(stock.Value));
                quote.SetValue(EnumQuoteFieldIdCode.ForeignBuy, Csv.Text(stock.ForeignBuy));
                quote.SetValue(EnumQuoteFieldIdCode.ForeignSell, Csv.Text(stock.ForeignSell));
                quote.SetValue(EnumQuoteFieldIdCode.LOT, stock.Lot.ToString(CultureInfo.InvariantCulture));
                quote.SetValue(EnumQuoteFieldIdCode.Board, stock.Board);
                foreach (string side in new[] { "B", "S" })
                {
                    var best = Levels(stock.Id, side).FirstOrDefault();
                    quote.SetValue(side == "B" ? EnumQuoteFieldIdCode.BestBidPrice : EnumQuoteFieldIdCode.BestOfferPrice, Csv.Text(best == null ? 0 : best.Item1));
                    quote.SetValue(side == "B" ? EnumQuoteFieldIdCode.BestBidVolume : EnumQuoteFieldIdCode.BestOfferVolume, Csv.Text(best == null ? 0 : best.Item2));
                }
            }
            else if (index != null)
            {
                List<Stock> members = index.Members.Contains("*") ? Stocks : Stocks.Where(s => index.Members.Contains(s.Id)).ToList();
                double last = IndexLast(index);
                quote.StockCode = index.Code;
                quote.SetValue(EnumQuoteFieldIdCode.StockName, index.Name);
                quote.SetValue(EnumQuoteFieldIdCode.ClosePrice, Csv.Text(index.Prev));
                quote.SetValue(EnumQuoteFieldIdCode.LastPrice, Csv.Text(last));
                quote.SetValue(EnumQuoteFieldIdCode.OpenPrice, Csv.Text(index.Prev));
                quote.SetValue(EnumQuoteFieldIdCode.HighTradePrice, Csv.Text(index.High == 0 ? index.Prev : index.High));
                quote.SetValue(EnumQuoteFieldIdCode.LowTradePrice, Csv.Text(index.Low == 0 ? index.Prev : index.Low));
                quote.SetValue(EnumQuoteFieldIdCode.Change, Csv.Text(Math.Round(last - index.Prev, 3)));
                quote.SetValue(EnumQuoteFieldIdCode.ChangedPreviousClosingPricePerecentage, Csv.Text(Math.Round((last - index.Prev) / index.Prev * 100, 2)));
                quote.SetValue(EnumQuoteFieldIdCode.Frequency, Csv.Text(members.Sum(s => s.Frequency)));
                quote.SetValue(EnumQuoteFieldIdCode.TradableVolume, Csv.Text(members.Sum(s => s.Volume)));
                quote.SetValue(EnumQuoteFieldIdCode.TradablePrincipal, Csv.Text(members.Sum(s => s.Value)));
                quote.SetValue(EnumQuoteFieldIdCode.ForeignBuy, Csv.Text(members.Sum(s => s.ForeignBuy)));
                quote.SetValue(EnumQuoteFieldIdCode.ForeignSell, Csv.Text(members.Sum(s => s.ForeignSell)));
            }
            else
            {
                var currency = Currencies.FirstOrDefault(r => string.Equals(r["Code"], code, StringComparison.OrdinalIgnoreCase));
                if (currency == null)
                    return null;
                quote.StockCode = currency["Code"];
                quote.SetValue(EnumQuoteFieldIdCode.StockName, currency["Name"]);
                quote.SetValue(EnumQuoteFieldIdCode.ClosePrice, currency["ClosePrice"]);
                quote.SetValue(EnumQuoteFieldIdCode.LastPrice, currency["Last"]);
                quote.SetValue(EnumQuoteFieldIdCode.OpenPrice, currency["Open"]);
                quote.SetValue(EnumQuoteFieldIdCode.HighTradePrice, currency["High"]);
                quote.SetValue(EnumQuoteFieldIdCode.LowTradePrice, currency["Low"]);
                quote.SetValue(EnumQuoteFieldIdCode.Change, Csv.Text(Csv.Num(currency["Last"]) - Csv.Num(currency["ClosePrice"])));
                quote.SetValue(EnumQuoteFieldIdCode.ChangedPreviousClosingPricePerecentage, Csv.Text(Math.Round((Csv.Num(currency["Last"]) / Csv.Num(currency["ClosePrice"]) - 1) * 100, 2)));
            }
            return quote;
        }

        /// <summary>
        /// Open orders of one side of a stock by price, best first: price, volume, count.
        /// </summary>
        public List<Tuple<double, double, int>> Levels(string stockId, string side)
        {
            return Orders.Where(o => o.IsOpen && o.StockId == stockId && o.BuySell == side)
                .GroupBy(o => o.Price)
                .OrderBy(g => side == "B" ? -g.Key : g.Key)
                .Select(g => Tuple.Create(g.Key, g.Sum(o => o.Outstanding), g.Count())).ToList();
        }

        public BestQuoteOrderBookFrameData Book(string stockId)
        {
            Stock stock = FindStock(stockId);
            if (stock == null)
                return null;
            var book = new BestQuoteOrderBookFrameData { StockCode = stock.Id };
            foreach (string side in new[] { "B", "S" })
                foreach (var level in Levels(stock.Id, side).Take(20))
                    book.AddLevel(new BestQuoteLevel { BuySell = side, Price = Csv.Text(level.Item1), Lot = Csv.Text(level.Item2 / stock.Lot), Volume = Csv.Text(level.Item2), Number = level.Item3.ToString(CultureInfo.InvariantCulture) });
            return book;
        }

        /// <summary>
        /// A top 20 list: stocks of the regular board (1-7) or of the other boards (8-14) by volume,
        /// value, frequency, change and change percent, or brokers by traded volume, value and
        /// frequency (15-17); only entries that traded (or moved the right way) are listed.
        /// </summary>
        public Top20FrameData Top20(EnumTop20Type type)
        {
            var frame = new Top20FrameData { Top20Type = type };
            int n = (int)type;
            IEnumerable<string> codes;
            if (n >= 15 && n <= 17)
            {
                codes = Trades.SelectMany(t => new[] { Tuple.Create(t.BuyerBroker, t), Tuple.Create(t.SellerBroker, t) })
                    .GroupBy(x => x.Item1)
                    .OrderByDescending(g => n == 15 ? g.Sum(x => x.Item2.Volume) : n == 16 ? g.Sum(x => x.Item2.Volume * x.Item2.Price) : g.Count())
                    .Select(g => g.Key);
            }
            else if (n >= 1 && n <= 14)
            {
                bool regular = n <= 7;
                int kind = regular ? n : n - 7;
                var stats = Stocks.Select(s =>
                {
                    var traded = Trades.Where(t => t.StockId == s.Id && (t.Board == "RG") == regular).ToList();
                    double volume = traded.Sum(t => t.Volume), value = traded.Sum(t => t.Volume * t.Price), last = traded.Count == 0 ? 0 : traded[traded.Count - 1].Price;
                    double change = traded.Count == 0 ? 0 : last - s.Prev;
                    double key = kind == 1 ? volume : kind == 2 ? value : kind == 3 ? traded.Count : kind == 4 || kind == 5 ? change : (s.Prev == 0 ? 0 : change / s.Prev);
                    return Tuple.Create(s.Id, kind == 5 || kind == 7 ? -key : key);
                });
                codes = stats.Where(x => x.Item2 > 0).OrderByDescending(x => x.Item2).Select(x => x.Item1);
            }
            else
                codes = new string[0];
            foreach (string code in codes.Take(20))
                frame.AddCode(code);
            return frame;
        }
    }
}

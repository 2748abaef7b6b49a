// Stand-in for the broker's servers (trading, market data and intraday web), a console program:
//   mono TradingServer.exe [--port 7788] [--web-port 7789] [--data <folder>]
// It listens for the program's socket connection on the port (7788, the one the program uses) and
// for its HTTP requests on the web port, and answers from the data folder (data/ beside the exe)
// and from the orders it receives. It runs until Ctrl+C or until its input ends with "quit".
using System;
using System.IO;
using System.Threading;

namespace TradingServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 7788, webPort = 7789;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--web-port": webPort = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("usage: TradingServer [--port 7788] [--web-port 7789] [--data <folder>]");
                        return 2;
                }
            }

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            using (var server = new Server(data, port, webPort))
            {
                Console.WriteLine("TradingServer: port {0}, web port {1}, data {2}: {3} stocks, {4} users, {5} clients",
                    port, webPort, data, server.Market.Stocks.Count, server.Market.Users.Count, server.Market.Clients.Count);
                new Thread(() =>
                {
                    string line;
                    while ((line = Console.ReadLine()) != null)
                        if (line.Trim() == "quit")
                            break;
                    if (line != null)
                        stop.Set();
                }) { IsBackground = true }.Start();
                stop.WaitOne();
            }
            return 0;
        }
    }
}

// Stand-in for the MT4 client library TradingAPI.MT4Server (not available here): the in-process MT4
// broker that QuoteClient connects to. It holds accounts, symbols in groups, prices that move every
// half second with their minute history, and orders whose profit follows the prices.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace TradingAPI.MT4Server
{
    internal class Account
    {
        public int Login;
        public string Password;
        public string Currency = "USD";
        public int Leverage = 100;
        public double Balance;
        public bool Disabled;
        public List<Order> Open = new List<Order>();
        public List<Order> History = new List<Order>();
    }

    internal class Instrument
    {
        public string Name;
        public string Group;
        public SymbolInfo Info;
        public double Bid;
        public double Volatility;
        public DateTime Time;
        public DateTime HistoryStart;
        public List<double> MinuteCloses = new List<double>();

        public double Ask => Math.Round(Bid + Info.Spread * Info.Point, Info.Digits);
    }

    /// <summary>
    /// One MT4 trade server, found by host and port. 127.0.0.1:443 is seeded with demo accounts.
    /// </summary>
    internal class Broker
    {
        public const int TimeZoneMinutes = 120;
        private const int HistoryDays = 110;

        private static readonly ConcurrentDictionary<string, Broker> Brokers = new ConcurrentDictionary<string, Broker>();

        private readonly object sync = new object();
        private readonly Timer ticker;
        private Task events = Task.CompletedTask;

        public Dictionary<int, Account> Accounts { get; } = new Dictionary<int, Account>();

        public Dictionary<string, Instrument> Instruments { get; } = new Dictionary<string, Instrument>();

        public event Action<Instrument> Quote;

        public event Action<Account, OrderUpdateEventArgs> OrderUpdate;

        static Broker()
        {
            var broker = new Broker();
            broker.AddAccount(50001, "demo123", 10000, 100);
            broker.AddAccount(50002, "demo456", 5000, 200);
            broker.AddAccount(50003, "demo789", 1000, 100).Disabled = true;
            broker.AddSymbol("EURUSD", "Forex", 1.08500, 5, 100000, "USD", 12, ProfitMode.Forex, 1);
            broker.AddSymbol("GBPUSD", "Forex", 1.27000, 5, 100000, "USD", 15, ProfitMode.Forex, 1);
            broker.AddSymbol("USDJPY", "Forex", 151.500, 3, 100000, "JPY", 14, ProfitMode.Forex, 1);
            broker.AddSymbol("XAUUSD", "Metals", 2300.00, 2, 100, "USD", 30, ProfitMode.CFD, 1);
            broker.AddSymbol("US500", "Indices", 5200.00, 2, 1, "USD", 50, ProfitMode.CFD, 10);
            broker.AddSymbol("NAS100", "Indices", 18000.00, 2, 1, "USD", 100, ProfitMode.CFD, 10);
            broker.AddSymbol("XTIUSD", "Energies", 80.00, 2, 100, "USD", 4, ProfitMode.CFD, 1);
            Brokers["127.0.0.1:443"] = broker;
        }

        private Broker()
        {
            // Prices move on this timer every half second on every day, since each symbol's
            // sessions are open around the clock. A real MT4 server's quotes come from the market
            // and stop while it is closed, as forex is at the weekend.
            ticker = new Timer(_ => Tick(), null, 500, 500);
        }

        public static DateTime Now => DateTime.SpecifyKind(DateTime.UtcNow.AddMinutes(TimeZoneMinutes), DateTimeKind.Unspecified);

        public static Broker Find(string host, int port) =>
            Brokers.TryGetValue($"{host}:{port}", out var broker) ? broker : null;

        /// <summary>
        /// The server's next ticket. Each process of the app holds its own server, so the tickets are counted in
        /// one file on the machine, as a real server counts them for all its clients (the app's backend keys a
        /// published trade by its ticket).
        /// </summary>
        private static int NextTicket()
        {
            while (true)
                try
                {
                    using var file = new FileStream(Path.Combine(Path.GetTempPath(), "mt4-tickets"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                    var last = new byte[4];
                    file.ReadAtLeast(last, 4, false);
                    var ticket = Math.Max(BitConverter.ToInt32(last) + 1, 100001);
                    file.Position = 0;
                    file.Write(BitConverter.GetBytes(ticket));
                    return ticket;
                }
                catch (IOException)
                {
                    Thread.Sleep(1);
                }
        }

        public Account AddAccount(int login, string password, double balance, int leverage)
        {
            var account = new Account { Login = login, Password = password, Balance = balance, Leverage = leverage };
            Accounts[login] = account;
            return account;
        }

        /// <summary>
        /// Adds a symbol whose minute history is a random walk ending at the given price.
        /// </summary>
        public void AddSymbol(string name, string group, double price, int digits, double contractSize, string currency,
            int spread, ProfitMode profitMode, double multiply)
        {
            var point = Math.Pow(10, -digits);
            var instrument = new Instrument
            {
                Name = name,
                Group = group,
                Volatility = price * 0.00015,
                Info = new SymbolInfo
                {
                    ProfitMode = profitMode,
                    MarginMode = profitMode == ProfitMode.CFD ? MarginMode.CFD : MarginMode.Forex,
                    Point = point,
                    ContractSize = contractSize,
                    Currency = currency,
                    Spread = spread,
                    Digits = digits,
                    StopsLevel = 0,
                    SwapLong = -2.5,
                    SwapShort = 0.5,
                    Ex = new SymbolInfoEx
                    {
                        trade = 2,
                        multiply = multiply,
                        tick_value = contractSize * point,
                        tick_size = point,
                        gtc_pendings = 1,
                        sessions = Enumerable.Range(0, 7).Select(_ => new ConSessions
                        {
                            trade = new[] { new ConSession { open = 0, close = 1440, close_hour = 24 } }
                        }).ToArray()
                    }
                }
            };

            var now = Now;
            var minutes = HistoryDays * 24 * 60;
            var closes = new double[minutes + 1];
            closes[minutes] = price;
            for (var i = minutes - 1; i >= 0; i--)
            {
                closes[i] = Math.Max(point, closes[i + 1] + Step(instrument.Volatility));
            }

            instrument.HistoryStart = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddMinutes(-minutes);
            instrument.MinuteCloses.AddRange(closes.Select(x => Math.Round(x, digits)));
            instrument.Bid = instrument.MinuteCloses[^1];
            instrument.Time = now;
            Instruments[name] = instrument;
        }

        public Instrument GetInstrument(string symbol) =>
            symbol != null && Instruments.TryGetValue(symbol, out var instrument)
                ? instrument
                : throw new ServerException($"Unknown symbol {symbol}");

        /// <summary>
        /// Up to count bars of the timeframe, oldest first, the last one holding the given time.
        /// </summary>
        public Bar[] GetBars(string symbol, Timeframe timeframe, DateTime to, int count)
        {
            var instrument = GetInstrument(symbol);
            lock (sync)
            {
                var size = (int)timeframe;
                var last = Math.Min((int)(to - instrument.HistoryStart).TotalMinutes, instrument.MinuteCloses.Count - 1);
                var bars = new List<Bar>();
                var end = last;
                while (end >= 0 && bars.Count < count)
                {
                    var bucketStart = instrument.HistoryStart.AddMinutes(end);
                    var start = (int)(new DateTime(bucketStart.Ticks - bucketStart.Ticks % TimeSpan.FromMinutes(size).Ticks) - instrument.HistoryStart).TotalMinutes;
                    start = Math.Max(start, 0);
                    var closes = instrument.MinuteCloses.GetRange(start, end - start + 1);
                    // Only minute closes are kept, so a bar opens at the close of the minute
                    // before it, and its high and low come from closes alone. A real server's bars
                    // open at their first tick and take their highs and lows from every tick.
                    bars.Add(new Bar
                    {
                        Time = instrument.HistoryStart.AddMinutes(start),
                        Open = start > 0 ? instrument.MinuteCloses[start - 1] : closes[0],
                        High = closes.Max(),
                        Low = closes.Min(),
                        Close = closes[^1]
                    });
                    end = start - 1;
                }

                bars.Reverse();
                return bars.ToArray();
            }
        }

        public Order Send(Account account, string symbol, Op type, double lots, double price, double stopLoss, double takeProfit)
        {
            var instrument = GetInstrument(symbol);
            var updates = new List<OrderUpdateEventArgs>();
            Order order;
            lock (sync)
            {
                CheckVolume(lots);
                var pending = type != Op.Buy && type != Op.Sell;
                var openPrice = type == Op.Buy ? instrument.Ask : type == Op.Sell ? instrument.Bid : price;
                if (pending && !IsPendingPriceValid(instrument, type, price))
                {
                    throw new ServerException("Invalid price");
                }

                CheckStops(type, openPrice, stopLoss, takeProfit);
                order = new Order
                {
                    Ticket = NextTicket(),
                    Symbol = symbol,
                    Type = type,
                    Lots = Math.Round(lots, 2),
                    OpenPrice = Math.Round(openPrice, instrument.Info.Digits),
                    StopLoss = Math.Round(stopLoss, instrument.Info.Digits),
                    TakeProfit = Math.Round(takeProfit, instrument.Info.Digits),
                    OpenTime = Now
                };
                Value(account, instrument, order);
                if (!pending && Margin(account) + Margin(account, instrument, order) > Equity(account))
                {
                    throw new ServerException("Not enough money");
                }

                account.Open.Add(order);
                updates.Add(new OrderUpdateEventArgs { Action = pending ? UpdateAction.PendingOpen : UpdateAction.PositionOpen, Order = order.Copy() });
            }

            Raise(account, updates);
            return order.Copy();
        }

        /// <summary>
        /// Closes the lots given of an open position at the market; the rest stays open under a new
        /// ticket.
        /// </summary>
        public Order Close(Account account, int ticket, double lots)
        {
            var updates = new List<OrderUpdateEventArgs>();
            Order closed;
            lock (sync)
            {
                var order = account.Open.FirstOrDefault(o => o.Ticket == ticket && !o.IsPending) ?? throw new ServerException("Invalid ticket");
                if (lots <= 0 || lots > order.Lots + 1e-9)
                {
                    throw new ServerException("Invalid volume");
                }

                var instrument = GetInstrument(order.Symbol);
                closed = order.Copy();
                closed.Lots = lots;
                CloseOrder(account, instrument, closed, updates);
                account.Open.Remove(order);
                if (order.Lots - lots > 1e-9)
                {
                    order.Ticket = NextTicket();
                    order.Lots = Math.Round(order.Lots - lots, 2);
                    Value(account, instrument, order);
                    account.Open.Add(order);
                    updates.Add(new OrderUpdateEventArgs { Action = UpdateAction.PositionOpen, Order = order.Copy() });
                }
            }

            Raise(account, updates);
            return closed.Copy();
        }

        public Order Modify(Account account, int ticket, double price, double stopLoss, double takeProfit)
        {
            var updates = new List<OrderUpdateEventArgs>();
            Order order;
            lock (sync)
            {
                order = account.Open.FirstOrDefault(o => o.Ticket == ticket) ?? throw new ServerException("Invalid ticket");
                var instrument = GetInstrument(order.Symbol);
                if (order.IsPending && !IsPendingPriceValid(instrument, order.Type, price))
                {
                    throw new ServerException("Invalid price");
                }

                CheckStops(order.Type, order.IsPending ? price : order.ClosePrice, stopLoss, takeProfit);
                if (order.IsPending)
                {
                    order.OpenPrice = price;
                }

                order.StopLoss = stopLoss;
                order.TakeProfit = takeProfit;
                updates.Add(new OrderUpdateEventArgs { Action = order.IsPending ? UpdateAction.PendingModify : UpdateAction.PositionModify, Order = order.Copy() });
            }

            Raise(account, updates);
            return order.Copy();
        }

        public Order Delete(Account account, int ticket)
        {
            var updates = new List<OrderUpdateEventArgs>();
            Order order;
            lock (sync)
            {
                order = account.Open.FirstOrDefault(o => o.Ticket == ticket && o.IsPending) ?? throw new ServerException("Invalid ticket");
                account.Open.Remove(order);
                order.CloseTime = Now;
                order.ClosePrice = order.OpenPrice;
                account.History.Add(order);
                updates.Add(new OrderUpdateEventArgs { Action = UpdateAction.PendingClose, Order = order.Copy() });
            }

            Raise(account, updates);
            return order.Copy();
        }

        public Order[] GetOpen(Account account)
        {
            lock (sync)
            {
                return account.Open.Select(o => o.Copy()).ToArray();
            }
        }

        public Order[] GetHistory(Account account, DateTime from, DateTime to)
        {
            lock (sync)
            {
                return account.History.Where(o => o.CloseTime >= from && o.CloseTime <= to).Select(o => o.Copy()).ToArray();
            }
        }

        public (double Balance, double Profit, double Margin) GetAccountState(Account account)
        {
            lock (sync)
            {
                return (account.Balance, Profit(account), Margin(account));
            }
        }

        private static double Step(double volatility) => (Random.Shared.NextDouble() - 0.5) * 2 * volatility;

        /// <summary>
        /// Lots arrive as the client's single-precision floats, so 0.01 may read a little under it.
        /// </summary>
        private static void CheckVolume(double lots)
        {
            if (lots < 0.01 - 1e-9 || lots > 100 + 1e-9)
            {
                throw new ServerException("Invalid volume");
            }
        }

        private static bool IsPendingPriceValid(Instrument instrument, Op type, double price) => type switch
        {
            Op.BuyLimit => price > 0 && price < instrument.Ask,
            Op.BuyStop => price > instrument.Ask,
            Op.SellLimit => price > instrument.Bid,
            Op.SellStop => price > 0 && price < instrument.Bid,
            _ => false
        };

        /// <summary>
        /// A stop loss must lie on the losing side of the price and a take profit on the winning side.
        /// </summary>
        private static void CheckStops(Op type, double price, double stopLoss, double takeProfit)
        {
            var isBuy = type == Op.Buy || type == Op.BuyLimit || type == Op.BuyStop;
            // StopsLevel is set to 0 and never read, so a stop may lie any distance beyond the
            // price. A real MT4 server refuses stops nearer than the symbol's stops level.
            if ((stopLoss > 0 && (isBuy ? stopLoss >= price : stopLoss <= price)) ||
                (takeProfit > 0 && (isBuy ? takeProfit <= price : takeProfit >= price)))
            {
                throw new ServerException("Invalid S/L or T/P");
            }
        }

        /// <summary>
        /// Sets the close price and profit of an order from the current quote, in the account currency.
        /// </summary>
        private static void Value(Account account, Instrument instrument, Order order)
        {
            if (order.IsPending)
            {
                order.ClosePrice = order.Type == Op.BuyLimit || order.Type == Op.BuyStop ? instrument.Ask : instrument.Bid;
                return;
            }

            order.ClosePrice = order.Type == Op.Buy ? instrument.Bid : instrument.Ask;
            var move = order.Type == Op.Buy ? order.ClosePrice - order.OpenPrice : order.OpenPrice - order.ClosePrice;
            order.RateClose = instrument.Info.Currency == account.Currency ? 1 : 1 / order.ClosePrice;
            // Profit here is the price move alone. SwapLong and SwapShort are set on each symbol
            // but never charged, while a real MT4 server adds swap to positions held over the
            // daily rollover.
            order.Profit = Math.Round(move * order.Lots * instrument.Info.ContractSize * order.RateClose, 2);
        }

        private static double Margin(Account account, Instrument instrument, Order order) =>
            order.Lots * instrument.Info.ContractSize * order.OpenPrice * (instrument.Info.Currency == account.Currency ? 1 : 1 / order.OpenPrice) / account.Leverage;

        private double Margin(Account account) =>
            account.Open.Where(o => !o.IsPending).Sum(o => Margin(account, Instruments[o.Symbol], o));

        private static double Profit(Account account) => account.Open.Where(o => !o.IsPending).Sum(o => o.Profit);

        private static double Equity(Account account) => account.Balance + Profit(account);

        private static void CloseOrder(Account account, Instrument instrument, Order order, List<OrderUpdateEventArgs> updates)
        {
            Value(account, instrument, order);
            order.CloseTime = Now;
            account.Balance += order.Profit;
            account.History.Add(order);
            updates.Add(new OrderUpdateEventArgs { Action = UpdateAction.PositionClose, Order = order.Copy() });
        }

        /// <summary>
        /// Moves every price, revalues the orders on it, fills pending orders the price reached and
        /// closes positions whose stop loss or take profit it reached.
        /// </summary>
        private void Tick()
        {
            var updates = new List<(Account, OrderUpdateEventArgs)>();
            List<Instrument> moved;
            lock (sync)
            {
                var now = Now;
                foreach (var instrument in Instruments.Values)
                {
                    instrument.Bid = Math.Round(Math.Max(instrument.Info.Point, instrument.Bid + Step(instrument.Volatility / 4)), instrument.Info.Digits);
                    instrument.Time = now;
                    var minute = (int)(now - instrument.HistoryStart).TotalMinutes;
                    while (instrument.MinuteCloses.Count <= minute)
                    {
                        instrument.MinuteCloses.Add(instrument.Bid);
                    }

                    instrument.MinuteCloses[^1] = instrument.Bid;
                }

                foreach (var account in Accounts.Values)
                {
                    foreach (var order in account.Open.ToList())
                    {
                        var instrument = Instruments[order.Symbol];
                        var fill = order.Type switch
                        {
                            Op.BuyLimit => instrument.Ask <= order.OpenPrice,
                            Op.BuyStop => instrument.Ask >= order.OpenPrice,
                            Op.SellLimit => instrument.Bid >= order.OpenPrice,
                            Op.SellStop => instrument.Bid <= order.OpenPrice,
                            _ => false
                        };
                        if (fill)
                        {
                            order.Type = order.Type == Op.BuyLimit || order.Type == Op.BuyStop ? Op.Buy : Op.Sell;
                            order.OpenPrice = order.Type == Op.Buy ? instrument.Ask : instrument.Bid;
                            order.OpenTime = now;
                            Value(account, instrument, order);
                            updates.Add((account, new OrderUpdateEventArgs { Action = UpdateAction.PendingFill, Order = order.Copy() }));
                            continue;
                        }

                        Value(account, instrument, order);
                        if (order.IsPending)
                        {
                            continue;
                        }

                        var isBuy = order.Type == Op.Buy;
                        var hitStop = order.StopLoss > 0 && (isBuy ? order.ClosePrice <= order.StopLoss : order.ClosePrice >= order.StopLoss);
                        var hitLimit = order.TakeProfit > 0 && (isBuy ? order.ClosePrice >= order.TakeProfit : order.ClosePrice <= order.TakeProfit);
                        if (hitStop || hitLimit)
                        {
                            account.Open.Remove(order);
                            var closing = new List<OrderUpdateEventArgs>();
                            CloseOrder(account, instrument, order, closing);
                            updates.AddRange(closing.Select(u => (account, u)));
                        }
                    }
                }

                moved = Instruments.Values.ToList();
            }

            Post(() =>
            {
                updates.ForEach(u => OrderUpdate?.Invoke(u.Item1, u.Item2));
                moved.ForEach(i => Quote?.Invoke(i));
            });
        }

        private void Raise(Account account, List<OrderUpdateEventArgs> updates) =>
            Post(() => updates.ForEach(u => OrderUpdate?.Invoke(account, u)));

        /// <summary>
        /// Raises events one after another off the caller's thread, as updates arriving from the
        /// server would be.
        /// </summary>
        private void Post(Action raise)
        {
            lock (sync)
            {
                events = events.ContinueWith(_ => raise(), TaskScheduler.Default);
            }
        }
    }
}

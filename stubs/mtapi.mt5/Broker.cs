// Stand-in for the MT5 client library mtapi.mt5 (not available here): the in-process MT5 broker that
// MT5API connects to. It holds accounts seeded with positions, an order and a closed trade, symbols in
// group paths, prices that move every half second, and positions whose profit follows the prices.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace mtapi.mt5
{
    internal class Account
    {
        public ulong Login;
        public string Password;
        public string Currency = "USD";
        public int Leverage = 100;
        public double Balance;
        public List<Order> Open = new List<Order>();
        public List<Order> History = new List<Order>();
    }

    /// <summary>
    /// One MT5 trade server, found by host and port. 127.0.0.1:443 is seeded with demo accounts.
    /// </summary>
    internal class Broker
    {
        /// <summary>
        /// Server time is UTC plus a fixed two hours, with no daylight-saving change, whereas a
        /// real MT5 server's offset is set by its broker.
        /// </summary>
        public const int TimeZoneMinutes = 120;

        private const int HistoryDays = 110;

        private static readonly ConcurrentDictionary<string, Broker> Brokers = new ConcurrentDictionary<string, Broker>();

        private readonly object sync = new object();
        private readonly Timer ticker;
        private readonly Dictionary<string, double> bids = new Dictionary<string, double>();
        private readonly Dictionary<string, List<double>> minuteCloses = new Dictionary<string, List<double>>();
        private readonly DateTime historyStart;
        private long nextTicket = 200001;
        private Task events = Task.CompletedTask;

        public Dictionary<ulong, Account> Accounts { get; } = new Dictionary<ulong, Account>();

        public SymbolStore Symbols { get; } = new SymbolStore();

        public event Action<Quote> Quote;

        public event Action<Account, Order> OrderUpdate;

        static Broker()
        {
            var broker = new Broker();
            broker.AddSymbol("EURUSD", "Forex\\Majors\\", "Euro vs US Dollar", 1.08500, 5, 100000, "USD", 12, CalculationMode.FOREX);
            broker.AddSymbol("GBPUSD", "Forex\\Majors\\", "Great Britain Pound vs US Dollar", 1.27000, 5, 100000, "USD", 15, CalculationMode.FOREX);
            broker.AddSymbol("USDJPY", "Forex\\Majors\\", "US Dollar vs Japanese Yen", 151.500, 3, 100000, "JPY", 14, CalculationMode.FOREX);
            broker.AddSymbol("XAUUSD", "Metals\\", "Gold vs US Dollar", 2300.00, 2, 100, "USD", 30, CalculationMode.CFD);
            broker.AddSymbol("US500", "Indices\\US\\", "US 500 Index", 5200.00, 2, 1, "USD", 50, CalculationMode.CFD);
            broker.AddSymbol("NAS100", "Indices\\US\\", "US Tech 100 Index", 18000.00, 2, 1, "USD", 100, CalculationMode.CFD);
            broker.AddSymbol("XTIUSD", "Energies\\", "WTI Crude Oil", 80.00, 2, 100, "USD", 4, CalculationMode.CFD);
            broker.AddAccount(60001, "demo123", 10000, 100);
            broker.AddAccount(60002, "demo456", 5000, 200);
            Brokers["127.0.0.1:443"] = broker;
        }

        private Broker()
        {
            var now = Now;
            historyStart = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddDays(-HistoryDays);
            // Every half second the timer moves all prices by a random step of at most 0.004% of
            // the bid, so the quotes come from this process rather than a market feed.
            ticker = new Timer(_ => Tick(), null, 500, 500);
        }

        public static DateTime Now => DateTime.SpecifyKind(DateTime.UtcNow.AddMinutes(TimeZoneMinutes), DateTimeKind.Unspecified);

        public static Broker Find(string host, int port) =>
            Brokers.TryGetValue($"{host}:{port}", out var broker) ? broker : null;

        public void AddSymbol(string name, string group, string description, double price, int digits, double contractSize,
            string currency, int spread, CalculationMode mode)
        {
            var point = Math.Pow(10, -digits);
            Symbols.Groups[name] = new SymGroup { GroupName = group, TradeMode = TradeMode.FULL, MinLots = 0.01, MaxLots = 100 };
            Symbols.Infos[name] = new SymbolInfo
            {
                Points = point,
                ContractSize = contractSize,
                TickValue = contractSize * point,
                TickSize = point,
                CalcMode = mode,
                Currency = name.Substring(0, 3),
                ProfitCurrency = currency,
                Description = description,
                Spread = spread,
                Digits = digits,
                GTCMode = GTCMode.GTC_Enabled
            };
            // Each of the seven days holds one session from minute 0 to 1440, so every symbol can
            // be traded at any hour of any day.
            Symbols.Sessions[name] = new SymbolSessions
            {
                Trades = Enumerable.Range(0, 7).Select(_ => new[] { new Session { StartTime = 0, EndTime = 1440 } }).ToArray()
            };
            // Minute closes back to the history's start: a walk from the current price into the past.
            var minutes = (int)(Now - historyStart).TotalMinutes;
            // The history is made up: 110 days of minute closes, walked backwards from the start
            // price with random steps of at most 0.02% of the later close, never below one point.
            var closes = new double[minutes + 1];
            closes[minutes] = price;
            for (var i = minutes - 1; i >= 0; i--)
            {
                closes[i] = Math.Round(Math.Max(point, closes[i + 1] + (Random.Shared.NextDouble() - 0.5) * 2 * closes[i + 1] * 0.0002), digits);
            }

            minuteCloses[name] = closes.ToList();
            bids[name] = price;
        }

        /// <summary>
        /// Up to count bars of the given minutes each, oldest first, the last one holding the given
        /// server time.
        /// </summary>
        public Bar[] GetBars(string symbol, int barMinutes, DateTime to, int count)
        {
            lock (sync)
            {
                var closes = minuteCloses.TryGetValue(symbol ?? string.Empty, out var found) ? found : throw new ServerException($"Symbol {symbol} not found");
                var bars = new List<Bar>();
                var end = Math.Min((int)(to - historyStart).TotalMinutes, closes.Count - 1);
                while (end >= 0 && bars.Count < count)
                {
                    var endTime = historyStart.AddMinutes(end);
                    var start = Math.Max(0, (int)(new DateTime(endTime.Ticks - endTime.Ticks % TimeSpan.FromMinutes(barMinutes).Ticks) - historyStart).TotalMinutes);
                    var range = closes.GetRange(start, end - start + 1);
                    bars.Add(new Bar
                    {
                        Time = historyStart.AddMinutes(start), Open = start > 0 ? closes[start - 1] : range[0],
                        High = range.Max(), Low = range.Min(), Close = range[^1]
                    });
                    end = start - 1;
                }

                bars.Reverse();
                return bars.ToArray();
            }
        }

        /// <summary>
        /// Opens a position at the market (Buy, Sell) or places a pending order at the price given.
        /// </summary>
        public Order Send(Account account, string symbol, OrderType type, double lots, double price, double stopLoss, double takeProfit)
        {
            Order order;
            lock (sync)
            {
                var group = Symbols.GetGroup(symbol);
                if (group.TradeMode != TradeMode.FULL)
                {
                    throw new ServerException("Trade disabled");
                }

                if (lots < group.MinLots || lots > group.MaxLots)
                {
                    throw new ServerException("Invalid volume");
                }

                // Send checks only trade mode, minimum and maximum volume, and price and stops,
                // not free margin or volume step, so an order is accepted whatever the balance,
                // whereas a real MT5 server refuses one the margin can't cover.
                var isMarket = type == OrderType.Buy || type == OrderType.Sell;
                nextTicket = NextTicket();
                // A market order fills at the current ask or bid exactly, with no slippage or
                // requote.
                order = Add(account, symbol, type, lots, isMarket ? (type == OrderType.Buy ? Ask(symbol) : Bid(symbol)) : price, Now);
                try
                {
                    Check(order, order.OpenPrice, stopLoss, takeProfit);
                }
                catch
                {
                    account.Open.Remove(order);
                    throw;
                }

                order.StopLoss = stopLoss;
                order.TakeProfit = takeProfit;
                order = order.Copy();
            }

            Post(() => OrderUpdate?.Invoke(account, order));
            return order;
        }

        /// <summary>
        /// Deletes a pending order.
        /// </summary>
        public Order Cancel(Account account, long ticket)
        {
            Order order;
            lock (sync)
            {
                order = account.Open.FirstOrDefault(o => o.Ticket == ticket && o.IsPending) ?? throw new ServerException("Order not found");
                account.Open.Remove(order);
                order.CloseTime = Now;
                order = order.Copy();
            }

            Post(() => OrderUpdate?.Invoke(account, order));
            return order;
        }

        /// <summary>
        /// A demo account holding a EURUSD buy, a USDJPY sell, a EURUSD buy limit below the market and
        /// a GBPUSD buy closed yesterday.
        /// </summary>
        public void AddAccount(ulong login, string password, double balance, int leverage)
        {
            var account = new Account { Login = login, Password = password, Balance = balance, Leverage = leverage };
            var now = Now;
            Add(account, "EURUSD", OrderType.Buy, 0.1, Bid("EURUSD") - 0.0020, now.AddHours(-3));
            Add(account, "USDJPY", OrderType.Sell, 0.1, Bid("USDJPY") + 0.150, now.AddHours(-2));
            Add(account, "EURUSD", OrderType.BuyLimit, 0.1, Bid("EURUSD") - 0.0100, now.AddHours(-1));
            var closed = Add(account, "GBPUSD", OrderType.Buy, 0.1, Bid("GBPUSD") - 0.0030, now.AddDays(-2));
            account.Open.Remove(closed);
            Close(account, closed, now.AddDays(-1));
            Accounts[login] = account;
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
                var positions = account.Open.Where(o => !o.IsPending).ToList();
                return (account.Balance, positions.Sum(o => o.Profit), positions.Sum(o => Margin(account, o)));
            }
        }

        /// <summary>
        /// Closes the volume given of a position at the market; the rest stays open.
        /// </summary>
        public Order ClosePosition(Account account, long ticket, double volume)
        {
            Order closed;
            Order remaining = null;
            lock (sync)
            {
                var order = account.Open.FirstOrDefault(o => o.Ticket == ticket && !o.IsPending) ?? throw new ServerException("Position not found");
                if (volume <= 0 || volume > order.Lots + 1e-9)
                {
                    throw new ServerException("Invalid volume");
                }

                closed = order.Copy();
                closed.Lots = volume;
                order.Lots = Math.Round(order.Lots - volume, 2);
                if (order.Lots < 0.01)
                {
                    account.Open.Remove(order);
                }
                else
                {
                    Value(account, order);
                    remaining = order.Copy();
                }

                Close(account, closed, Now);
                closed = closed.Copy();
            }

            Post(() =>
            {
                OrderUpdate?.Invoke(account, closed);
                if (remaining != null)
                {
                    OrderUpdate?.Invoke(account, remaining);
                }
            });
            return closed;
        }

        /// <summary>
        /// Moves a pending order to a new price, or changes the stop loss and take profit.
        /// </summary>
        public Order Modify(Account account, long ticket, double price, double stopLoss, double takeProfit)
        {
            Order order;
            lock (sync)
            {
                order = account.Open.FirstOrDefault(o => o.Ticket == ticket) ?? throw new ServerException("Order not found");
                Check(order, price, stopLoss, takeProfit);

                if (order.IsPending)
                {
                    order.OpenPrice = price;
                }

                order.StopLoss = stopLoss;
                order.TakeProfit = takeProfit;
                order = order.Copy();
            }

            Post(() => OrderUpdate?.Invoke(account, order));
            return order;
        }

        /// <summary>
        /// Refuses a pending price on the wrong side of the market, and stops on the wrong side of
        /// the price.
        /// </summary>
        private void Check(Order order, double price, double stopLoss, double takeProfit)
        {
            var isBuy = order.OrderType == OrderType.Buy || order.OrderType == OrderType.BuyLimit || order.OrderType == OrderType.BuyStop;
            var reference = order.IsPending ? price : order.ClosePrice;
            var validPrice = order.OrderType switch
            {
                OrderType.BuyLimit => price > 0 && price < Ask(order.Symbol),
                OrderType.BuyStop => price > Ask(order.Symbol),
                OrderType.SellLimit => price > Bid(order.Symbol),
                OrderType.SellStop => price > 0 && price < Bid(order.Symbol),
                _ => true
            };
            if (!validPrice)
            {
                throw new ServerException("Invalid price");
            }

            if ((stopLoss > 0 && (isBuy ? stopLoss >= reference : stopLoss <= reference)) ||
                (takeProfit > 0 && (isBuy ? takeProfit <= reference : takeProfit >= reference)))
            {
                throw new ServerException("Invalid stops");
            }
        }

        /// <summary>
        /// The symbol's current bid and ask.
        /// </summary>
        public Quote GetQuote(string symbol) => new Quote { Symbol = symbol, Bid = Bid(symbol), Ask = Ask(symbol), Time = Now };

        private double Bid(string symbol) => bids[symbol];

        /// <summary>
        /// The spread stays at the symbol's fixed Spread in points, so the ask is always the bid
        /// plus that many points, rounded to the symbol's digits.
        /// </summary>
        private double Ask(string symbol) => Math.Round(bids[symbol] + Symbols.Infos[symbol].Spread * Symbols.Infos[symbol].Points, Symbols.Infos[symbol].Digits);

        /// <summary>
        /// The server's next ticket for a new trade or order (the seeded ones keep theirs). Each process of the app
        /// holds its own server, so the tickets are counted in one file on the machine, as a real server counts them
        /// for all its clients (the app's backend keys a published trade by its ticket).
        /// </summary>
        private static long NextTicket()
        {
            while (true)
                try
                {
                    using var file = new FileStream(Path.Combine(Path.GetTempPath(), "mt5-tickets"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                    var last = new byte[8];
                    file.ReadAtLeast(last, 8, false);
                    var ticket = Math.Max(BitConverter.ToInt64(last) + 1, 200009);
                    file.Position = 0;
                    file.Write(BitConverter.GetBytes(ticket));
                    return ticket;
                }
                catch (IOException)
                {
                    Thread.Sleep(1);
                }
        }

        private Order Add(Account account, string symbol, OrderType type, double lots, double price, DateTime time)
        {
            var order = new Order
            {
                Ticket = nextTicket++,
                Symbol = symbol,
                OrderType = type,
                Lots = lots,
                OpenPrice = Math.Round(price, Symbols.Infos[symbol].Digits),
                OpenTime = time
            };
            Value(account, order);
            account.Open.Add(order);
            return order;
        }

        private void Close(Account account, Order order, DateTime time)
        {
            Value(account, order);
            order.CloseTime = time;
            order.DealInternalOut = new Deal { Profit = order.Profit };
            account.Balance += order.Profit;
            account.History.Add(order);
        }

        /// <summary>
        /// Sets the close price and profit of an order from the current quote, in the account currency.
        /// </summary>
        private void Value(Account account, Order order)
        {
            var info = Symbols.Infos[order.Symbol];
            var isBuy = order.OrderType == OrderType.Buy || order.OrderType == OrderType.BuyLimit || order.OrderType == OrderType.BuyStop;
            order.ClosePrice = isBuy == order.IsPending ? Ask(order.Symbol) : Bid(order.Symbol);
            if (order.IsPending)
            {
                return;
            }

            var move = isBuy ? order.ClosePrice - order.OpenPrice : order.OpenPrice - order.ClosePrice;
            var rate = info.ProfitCurrency == account.Currency ? 1 : 1 / order.ClosePrice;
            order.Profit = Math.Round(move * order.Lots * info.ContractSize * rate, 2);
        }

        private double Margin(Account account, Order order)
        {
            var info = Symbols.Infos[order.Symbol];
            return order.Lots * info.ContractSize * (info.ProfitCurrency == account.Currency ? order.OpenPrice : 1) / account.Leverage;
        }

        /// <summary>
        /// Moves every price, revalues the orders on it, fills pending orders the price reached and
        /// closes positions whose stop loss or take profit it reached.
        /// </summary>
        private void Tick()
        {
            var quotes = new List<Quote>();
            var updates = new List<(Account, Order)>();
            lock (sync)
            {
                var now = Now;
                foreach (var symbol in bids.Keys.ToList())
                {
                    var info = Symbols.Infos[symbol];
                    var step = (Random.Shared.NextDouble() - 0.5) * 2 * bids[symbol] * 0.00004;
                    bids[symbol] = Math.Round(Math.Max(info.Points, bids[symbol] + step), info.Digits);
                    var closes = minuteCloses[symbol];
                    while (closes.Count <= (int)(now - historyStart).TotalMinutes)
                    {
                        closes.Add(bids[symbol]);
                    }

                    closes[^1] = bids[symbol];
                    quotes.Add(new Quote { Symbol = symbol, Bid = Bid(symbol), Ask = Ask(symbol), Time = now });
                }

                foreach (var account in Accounts.Values)
                {
                    foreach (var order in account.Open.ToList())
                    {
                        var fill = order.OrderType switch
                        {
                            OrderType.BuyLimit => Ask(order.Symbol) <= order.OpenPrice,
                            OrderType.BuyStop => Ask(order.Symbol) >= order.OpenPrice,
                            OrderType.SellLimit => Bid(order.Symbol) >= order.OpenPrice,
                            OrderType.SellStop => Bid(order.Symbol) <= order.OpenPrice,
                            _ => false
                        };
                        if (fill)
                        {
                            order.OrderType = order.OrderType == OrderType.BuyLimit || order.OrderType == OrderType.BuyStop ? OrderType.Buy : OrderType.Sell;
                            order.OpenPrice = order.OrderType == OrderType.Buy ? Ask(order.Symbol) : Bid(order.Symbol);
                            order.OpenTime = now;
                            Value(account, order);
                            updates.Add((account, order.Copy()));
                            continue;
                        }

                        Value(account, order);
                        var isBuy = order.OrderType == OrderType.Buy;
                        var hitStop = !order.IsPending && order.StopLoss > 0 && (isBuy ? order.ClosePrice <= order.StopLoss : order.ClosePrice >= order.StopLoss);
                        var hitLimit = !order.IsPending && order.TakeProfit > 0 && (isBuy ? order.ClosePrice >= order.TakeProfit : order.ClosePrice <= order.TakeProfit);
                        if (hitStop || hitLimit)
                        {
                            account.Open.Remove(order);
                            Close(account, order, now);
                            updates.Add((account, order.Copy()));
                        }
                    }
                }
            }

            Post(() =>
            {
                updates.ForEach(u => OrderUpdate?.Invoke(u.Item1, u.Item2));
                quotes.ForEach(q => Quote?.Invoke(q));
            });
        }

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

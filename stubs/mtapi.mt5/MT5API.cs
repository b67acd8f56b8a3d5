// Stand-in for the MT5 client library mtapi.mt5 (not available here): the client that logs in to an
// in-process MT5 broker (see Broker.cs) found by host and port.
using System;
using System.Collections.Concurrent;

namespace mtapi.mt5
{
    public delegate void OnConnectProgressHandler(MT5API sender, ConnectEventArgs args);

    public delegate void OnQuoteHandler(MT5API sender, Quote quote);

    public delegate void OnOrderUpdateHandler(MT5API sender, OrderUpdate update);

    public class MT5API
    {
        private readonly ConcurrentDictionary<string, bool> subscriptions = new ConcurrentDictionary<string, bool>();
        private readonly string password;
        private readonly string host;
        private readonly int port;
        private Broker broker;
        private Account account;

        public MT5API(ulong user, string password, string host, int port)
        {
            User = user;
            this.password = password;
            this.host = host;
            this.port = port;
        }

        public event OnConnectProgressHandler OnConnectProgress;

        public event OnQuoteHandler OnQuote;

        public event OnOrderUpdateHandler OnOrderUpdate;

        public ulong User { get; }

        public bool Connected { get; private set; }

        /// <summary>
        /// The server's offset from UTC in minutes.
        /// </summary>
        public int ServerTimeZoneInMinutes => Broker.TimeZoneMinutes;

        public SymbolStore Symbols => Server.Symbols;

        public AccountRec Account => Connected ? new AccountRec { Balance = State.Balance, Leverage = account.Leverage } : null;

        public string AccountCurrency => Trader.Currency;

        public double AccountProfit => State.Profit;

        public double AccountEquity => State is var state ? state.Balance + state.Profit : 0;

        public double AccountMargin => State.Margin;

        public double AccountFreeMargin => State is var state ? state.Balance + state.Profit - state.Margin : 0;

        /// <summary>
        /// Equity as a percentage of margin; zero with no position open.
        /// </summary>
        public double MarginLevel => State is var state && state.Margin > 0 ? (state.Balance + state.Profit) / state.Margin * 100 : 0;

        private Broker Server => Connected ? broker : throw new ServerException("Not connected");

        private Account Trader => Connected ? account : throw new ServerException("Not connected");

        private (double Balance, double Profit, double Margin) State => Server.GetAccountState(account);

        public void Connect()
        {
            var found = Broker.Find(host, port) ?? throw new ServerException($"Connection refused by {host}:{port}");
            if (!found.Accounts.TryGetValue(User, out var trader) || trader.Password != password)
            {
                throw new ServerException("INVALID_ACCOUNT");
            }

            broker = found;
            account = trader;
            foreach (var order in found.GetOpen(trader))
            {
                subscriptions[order.Symbol] = true;
            }

            broker.Quote += Broker_Quote;
            broker.OrderUpdate += Broker_OrderUpdate;
            Connected = true;
            OnConnectProgress?.Invoke(this, new ConnectEventArgs { Progress = ConnectProgress.Connected });
        }

        public void Disconnect()
        {
            if (!Connected)
            {
                return;
            }

            broker.Quote -= Broker_Quote;
            broker.OrderUpdate -= Broker_OrderUpdate;
            Connected = false;
            OnConnectProgress?.Invoke(this, new ConnectEventArgs { Progress = ConnectProgress.Disconnected });
        }

        public Order[] GetOpenedOrders() => Server.GetOpen(Trader);

        public Order[] GetOpenedOrders(OrderSort sort, bool ascending) => GetOpenedOrders();

        /// <summary>
        /// The orders closed between two UTC times.
        /// </summary>
        public OrderHistory DownloadOrderHistory(DateTime from, DateTime to) =>
            new OrderHistory { Orders = Server.GetHistory(Trader, from.AddMinutes(ServerTimeZoneInMinutes), to.AddMinutes(ServerTimeZoneInMinutes)) };

        /// <summary>
        /// Closes a position at the market; the price given is the one the caller saw.
        /// </summary>
        public Order OrderClose(long ticket, string symbol, double price, double volume, OrderType type, ulong deviation = 0,
            FillPolicy fillPolicy = FillPolicy.Any, ulong expertId = 0, string comment = null) =>
            Server.ClosePosition(Trader, ticket, volume);

        /// <summary>
        /// Opens a position at the market (Buy, Sell; the price given is the one the caller saw) or
        /// places a pending order at the price (the limit and stop types).
        /// </summary>
        public Order OrderSend(string symbol, double lots, double price, OrderType type, double stoploss = 0, double takeprofit = 0) =>
            Server.Send(Trader, symbol, type, lots, price, stoploss, takeprofit);

        /// <summary>
        /// Deletes a pending order.
        /// </summary>
        public Order OrderCancel(long ticket) => Server.Cancel(Trader, ticket);

        /// <summary>
        /// Up to count bars of the timeframe (in minutes), oldest first, the last holding the server
        /// time given.
        /// </summary>
        public Bar[] DownloadQuoteHistory(string symbol, int timeframeMinutes, DateTime to, int count) =>
            Server.GetBars(symbol, timeframeMinutes, to, count);

        public Order OrderModify(long ticket, string symbol, double volume, double price, OrderType type, double stoploss, double takeprofit) =>
            Server.Modify(Trader, ticket, price, stoploss, takeprofit);

        /// <summary>
        /// Asks for the symbol's ticks (OnQuote).
        /// </summary>
        public void Subscribe(string symbol) => subscriptions[symbol] = true;

        /// <summary>
        /// The symbol's last quote.
        /// </summary>
        public Quote GetQuote(string symbol) => Server.GetQuote(symbol);

        public void Unsubscribe(string symbol) => subscriptions.TryRemove(symbol, out _);

        private void Broker_Quote(Quote quote)
        {
            if (subscriptions.ContainsKey(quote.Symbol))
            {
                OnQuote?.Invoke(this, quote);
            }
        }

        private void Broker_OrderUpdate(Account owner, Order order)
        {
            if (owner == account)
            {
                subscriptions[order.Symbol] = true;
                OnOrderUpdate?.Invoke(this, new OrderUpdate { Order = order });
            }
        }
    }
}

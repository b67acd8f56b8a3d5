// Stand-in for the MT4 client library TradingAPI.MT4Server (not available here): the client that logs
// in to an in-process MT4 broker (see Broker.cs) found by Host and Port.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TradingAPI.MT4Server
{
    public class QuoteClient
    {
        private readonly ConcurrentDictionary<string, bool> subscriptions = new ConcurrentDictionary<string, bool>();
        private string password;
        private Broker broker;
        private Account account;

        public QuoteClient()
        {
        }

        public QuoteClient(int user, string password, string host, int port)
        {
            User = user;
            this.password = password;
            Host = host;
            Port = port;
        }

        public event EventHandler<ConnectEventArgs> OnConnect;

        public event EventHandler<DisconnectEventArgs> OnDisconnect;

        public event EventHandler<QuoteEventArgs> OnQuote;

        public event EventHandler<OrderUpdateEventArgs> OnOrderUpdate;

        public string Host { get; set; }

        public int Port { get; set; }

        public int User { get; private set; }

        public bool Connected { get; private set; }

        public bool CalculateTradeProps { get; set; }

        public int ConnectTimeout { get; set; }

        public int DisconnectTimeout { get; set; }

        public int DownloadQuoteHistoryTimeout { get; set; }

        public DateTime ServerTime => Connected ? Broker.Now : DateTime.MinValue;

        /// <summary>
        /// The server's offset from UTC in minutes.
        /// </summary>
        public int ServerTimeZone => Broker.TimeZoneMinutes;

        public string[] Symbols => broker?.Instruments.Keys.ToArray() ?? Array.Empty<string>();

        public AccountDetails Account => new AccountDetails { currency = account?.Currency };

        public int AccountLeverage => account?.Leverage ?? 0;

        public double AccountBalance => State.Balance;

        public double AccountProfit => State.Profit;

        public double AccountEquity => State is var state ? state.Balance + state.Profit : 0;

        public double AccountMargin => State.Margin;

        public double AccountFreeMargin => State is var state ? state.Balance + state.Profit - state.Margin : 0;

        internal Broker Broker => Connected ? broker : throw new ConnectException("Not connected");

        internal Account Trader => Connected ? account : throw new ConnectException("Not connected");

        private (double Balance, double Profit, double Margin) State => Connected ? broker.GetAccountState(account) : default;

        /// <summary>
        /// Reads a server list written one "host:port" a line.
        /// </summary>
        public static void LoadSrv(byte[] srv, out List<SrvServer> servers)
        {
            servers = Encoding.UTF8.GetString(srv)
                .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Trim().Split(':'))
                .Select(parts => new SrvServer { Host = parts[0], Port = parts.Length > 1 && int.TryParse(parts[1], out var port) ? port : 443 })
                .ToList();
        }

        public void Init(int login, string password, object proxy)
        {
            User = login;
            this.password = password;
        }

        public void Connect()
        {
            // This stub looks up a broker object in the same process by Host and Port and throws
            // TimeoutException when none matches, where the real library opens a network
            // connection to the MT4 server at that address.
            var found = Broker.Find(Host, Port) ?? throw new TimeoutException($"Connect to {Host}:{Port} timed out");
            if (!found.Accounts.TryGetValue(User, out var trader) || trader.Password != password)
            {
                throw new ConnectException("Invalid account");
            }

            if (trader.Disabled)
            {
                throw new ConnectException("Account disabled");
            }

            broker = found;
            account = trader;
            broker.Quote += Broker_Quote;
            broker.OrderUpdate += Broker_OrderUpdate;
            Connected = true;
            OnConnect?.Invoke(this, new ConnectEventArgs());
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
            OnDisconnect?.Invoke(this, new DisconnectEventArgs());
        }

        public SymbolInfo GetSymbolInfo(string symbol) => Broker.GetInstrument(symbol).Info;

        public ConSymbolGroup GetSymbolGroup(string symbol) => new ConSymbolGroup { name = Broker.GetInstrument(symbol).Group };

        public SymbolGroupParams GetSymbolGroupParams(string symbol)
        {
            Broker.GetInstrument(symbol);
            // The lot limits here are fixed at 0.01 to 100 for every symbol; the symbol only has
            // to exist, whereas the real client reports the limits the server sets for the
            // symbol's group.
            return new SymbolGroupParams { MinLot = 0.01, MaxLot = 100 };
        }

        /// <summary>
        /// The open position or pending order with the ticket, or null.
        /// </summary>
        public Order GetOpenedOrder(int ticket) => Broker.GetOpen(Trader).FirstOrDefault(o => o.Ticket == ticket);

        public Order[] GetOpenedOrders() => Broker.GetOpen(Trader);

        public Order[] DownloadOrderHistory(DateTime from, DateTime to) => Broker.GetHistory(Trader, from, to);

        public QuoteEventArgs GetQuote(string symbol, int timeout, int wait)
        {
            var instrument = Broker.GetInstrument(symbol);
            Subscribe(symbol);
            return new QuoteEventArgs { Symbol = symbol, Bid = instrument.Bid, Ask = instrument.Ask, Time = instrument.Time };
        }

        public Bar[] DownloadQuoteHistory(string symbol, Timeframe timeframe, DateTime from, int count) =>
            Broker.GetBars(symbol, timeframe, from, count);

        public void Subscribe(string symbol)
        {
            Broker.GetInstrument(symbol);
            subscriptions[symbol] = true;
        }

        public void Unsubscribe(string symbol) => subscriptions.TryRemove(symbol, out _);

        private void Broker_Quote(Instrument instrument)
        {
            if (subscriptions.ContainsKey(instrument.Name))
            {
                OnQuote?.Invoke(this, new QuoteEventArgs { Symbol = instrument.Name, Bid = instrument.Bid, Ask = instrument.Ask, Time = instrument.Time });
            }
        }

        private void Broker_OrderUpdate(Account owner, OrderUpdateEventArgs update)
        {
            if (owner == account)
            {
                OnOrderUpdate?.Invoke(this, update);
            }
        }
    }

    /// <summary>
    /// Sends trade requests for the account a connected QuoteClient is logged in to.
    /// </summary>
    public class OrderClient
    {
        private readonly QuoteClient client;

        public OrderClient(QuoteClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Buy and Sell fill at the market price; the other types wait at the given price.
        /// </summary>
        public Order OrderSend(string symbol, Op type, double volume, double price, int slippage, double stoploss, double takeprofit) =>
            client.Broker.Send(client.Trader, symbol, type, volume, price, stoploss, takeprofit);

        /// <summary>
        /// The symbol, price and slippage arguments are not passed on; only the ticket and lots
        /// reach the broker, while a real MT4 close request carries the requested price and
        /// slippage to the server.
        /// </summary>
        public Order OrderClose(string symbol, int ticket, double lots, double price, int slippage) =>
            client.Broker.Close(client.Trader, ticket, lots);

        public Order OrderModify(int ticket, string symbol, Op type, double lots, double price, double stoploss, double takeprofit) =>
            client.Broker.Modify(client.Trader, ticket, price, stoploss, takeprofit);

        public Order OrderDelete(int ticket, Op type, string symbol, double lots, double price) =>
            client.Broker.Delete(client.Trader, ticket);
    }
}

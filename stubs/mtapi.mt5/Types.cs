// Stand-in for the MT5 client library mtapi.mt5 (not available here): the data types and enums its
// callers in 004_ObberioExecutionMT5 use.
using System;
using System.Collections.Generic;

namespace mtapi.mt5
{
    public enum OrderType
    {
        Buy = 0,
        Sell = 1,
        BuyLimit = 2,
        SellLimit = 3,
        BuyStop = 4,
        SellStop = 5,
        BUY = Buy,
    }

    public enum FillPolicy
    {
        FillOrKill,
        ImmediateOrCancel,
        Any,
    }

    public enum OrderSort
    {
        NONE,
    }

    public enum CalculationMode
    {
        FOREX = 0,
        CFD = 1,
        CURRENCY = FOREX,
    }

    public enum TradeMode
    {
        DISABLED = 0,
        CLOSE_ONLY = 1,
        FULL = 2,
        SYMBOL_TRADE_MODE_FULL = FULL,
    }

    public enum GTCMode
    {
        GTC_Enabled,
        GTC_Disabled,
    }

    public enum ConnectProgress
    {
        Connected,
        Disconnected,
    }

    public class Order
    {
        public long Ticket;
        public string Symbol;
        public OrderType OrderType;
        public double Lots;
        public double OpenPrice;
        public double ClosePrice;
        public double StopLoss;
        public double TakeProfit;
        public double Profit;
        public DateTime OpenTime;
        /// <summary>
        /// 1970-01-01 while the order is open.
        /// </summary>
        public DateTime CloseTime = DateTime.UnixEpoch;
        public string Comment = string.Empty;

        /// <summary>
        /// The deal that closed the position, once it is closed.
        /// </summary>
        public Deal DealInternalOut;

        internal bool IsPending => OrderType != OrderType.Buy && OrderType != OrderType.Sell;

        internal Order Copy() => (Order)MemberwiseClone();
    }

    public class Deal
    {
        public double Profit;
    }

    public class SymbolInfo
    {
        public double Points;
        public double ContractSize;
        public double TickValue;
        public double TickSize;
        public CalculationMode CalcMode;
        public string Currency;
        public string ProfitCurrency;
        public string Description;
        public int Spread;
        public int Digits;
        public GTCMode GTCMode;
    }

    public class SymGroup
    {
        public string GroupName;
        public TradeMode TradeMode;
        public double MinLots;
        public double MaxLots;
    }

    public class SymbolSessions
    {
        /// <summary>
        /// Trading sessions indexed by day of week, Sunday first.
        /// </summary>
        public Session[][] Trades;
    }

    public class Session
    {
        /// <summary>Minutes from midnight.</summary>
        public int StartTime;
        public int EndTime;
    }

    public class AccountRec
    {
        public double Balance;
        public int Leverage;
    }

    /// <summary>
    /// A price bar of the bid; Time is its start in server time.
    /// </summary>
    public class Bar
    {
        public DateTime Time;
        public double Open;
        public double High;
        public double Low;
        public double Close;
    }

    public class OrderHistory
    {
        public Order[] Orders;
    }

    public class Quote
    {
        public string Symbol;
        public double Bid;
        public double Ask;
        public DateTime Time;
    }

    public class OrderUpdate
    {
        public Order Order;
    }

    public class ConnectEventArgs : EventArgs
    {
        public ConnectProgress Progress;
    }

    public class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }
    }

    /// <summary>
    /// The symbols of the server, each under a group path such as "Forex\Majors\".
    /// </summary>
    public class SymbolStore
    {
        internal Dictionary<string, SymGroup> Groups { get; } = new Dictionary<string, SymGroup>();

        public Dictionary<string, SymbolInfo> Infos { get; } = new Dictionary<string, SymbolInfo>();

        public Dictionary<string, SymbolSessions> Sessions { get; } = new Dictionary<string, SymbolSessions>();

        /// <summary>
        /// Each symbol with its group path, such as "Forex\Majors\EURUSD".
        /// </summary>
        public IEnumerable<string> GroupNames
        {
            get
            {
                foreach (var group in Groups)
                {
                    yield return group.Value.GroupName + group.Key;
                }
            }
        }

        public SymGroup GetGroup(string symbol) =>
            symbol != null && Groups.TryGetValue(symbol, out var group) ? group : throw new ServerException($"Symbol {symbol} not found");

        public SymbolInfo GetInfo(string symbol) =>
            symbol != null && Infos.TryGetValue(symbol, out var info) ? info : throw new ServerException($"Symbol {symbol} not found");

        public bool Exist(string symbol) => symbol != null && Infos.ContainsKey(symbol);

        /// <summary>
        /// The first symbol whose name starts with the text, or null.
        /// </summary>
        public string ExistStartsWith(string text)
        {
            foreach (var name in Infos.Keys)
            {
                if (name.StartsWith(text, StringComparison.OrdinalIgnoreCase))
                {
                    return name;
                }
            }

            return null;
        }
    }
}

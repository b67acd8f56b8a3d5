// Stand-in for the MT4 client library TradingAPI.MT4Server (not available here): the data types and
// enums its callers in 002_ObberioExecutionMT4 use.
using System;

namespace TradingAPI.MT4Server
{
    public enum Op
    {
        Buy = 0,
        Sell = 1,
        BuyLimit = 2,
        SellLimit = 3,
        BuyStop = 4,
        SellStop = 5,
        OP_BUY = Buy,
        OP_SELL = Sell,
        OP_BUYLIMIT = BuyLimit,
        OP_SELLLIMIT = SellLimit,
        OP_BUYSTOP = BuyStop,
        OP_SELLSTOP = SellStop,
    }

    public enum ProfitMode
    {
        Forex = 0,
        CFD = 1,
        Currency = Forex,
    }

    public enum MarginMode
    {
        Forex = 0,
        CFD = 1,
    }

    /// <summary>
    /// Bar periods; the values are minutes.
    /// </summary>
    public enum Timeframe
    {
        /// <summary>
        /// Only four periods are defined in this stub, while MT4 also has M15, M30, H4, W1 and MN1.
        /// </summary>
        M1 = 1,
        M5 = 5,
        H1 = 60,
        D1 = 1440,
    }

    public enum UpdateAction
    {
        PositionOpen,
        PositionModify,
        PositionClose,
        PendingOpen,
        PendingModify,
        PendingClose,
        PendingFill,
    }

    public class Order
    {
        public int Ticket { get; set; }
        public string Symbol { get; set; }
        public Op Type { get; set; }
        public double Lots { get; set; }
        public double OpenPrice { get; set; }
        public double ClosePrice { get; set; }
        public double StopLoss { get; set; }
        public double TakeProfit { get; set; }
        public double Profit { get; set; }
        public double RateOpen { get; set; } = 1;
        public double RateClose { get; set; }
        public DateTime OpenTime { get; set; }
        /// <summary>
        /// 1970-01-01 while the order is open.
        /// </summary>
        public DateTime CloseTime { get; set; } = DateTime.UnixEpoch;

        internal bool IsPending => Type != Op.Buy && Type != Op.Sell;

        internal Order Copy() => (Order)MemberwiseClone();

        public override string ToString() => $"#{Ticket} {Type} {Lots} {Symbol} at {OpenPrice}";
    }

    public struct SymbolInfo
    {
        public ProfitMode ProfitMode;
        public MarginMode MarginMode;
        public double Point;
        public double ContractSize;
        public string Currency;
        public int Spread;
        public int Digits;
        public int StopsLevel;
        public double SwapLong;
        public double SwapShort;
        public SymbolInfoEx Ex;
    }

    public class SymbolInfoEx
    {
        /// <summary>2 when the symbol can be traded.</summary>
        public int trade;
        public int profit_mode;
        public double multiply;
        public double tick_value;
        public double tick_size;
        public int margin_hedged;
        public int gtc_pendings;
        public int swap_type;
        /// <summary>Trading sessions indexed by day of week, Sunday first.</summary>
        public ConSessions[] sessions;
    }

    public class ConSessions
    {
        public ConSession[] trade;
    }

    public class ConSession
    {
        /// <summary>Minutes from midnight.</summary>
        public int open;
        public int close;
        public int open_hour;
        public int open_min;
        public int close_hour;
        public int close_min;
    }

    public struct ConSymbolGroup
    {
        public string name;
    }

    public struct SymbolGroupParams
    {
        public double MinLot;
        public double MaxLot;
    }

    public class AccountDetails
    {
        public string currency;
    }

    public class SrvServer
    {
        public string Host { get; set; }
        public int Port { get; set; }
    }

    public class Bar
    {
        public DateTime Time { get; set; }
        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }
    }

    public class QuoteEventArgs : EventArgs
    {
        public string Symbol { get; set; }
        public double Bid { get; set; }
        public double Ask { get; set; }
        public DateTime Time { get; set; }
    }

    public class OrderUpdateEventArgs : EventArgs
    {
        public UpdateAction Action { get; set; }
        public Order Order { get; set; }
    }

    public class ConnectEventArgs : EventArgs
    {
    }

    public class DisconnectEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }

    public class TimeoutException : Exception
    {
        public TimeoutException(string message) : base(message) { }
    }

    public class ConnectException : Exception
    {
        public ConnectException(string message) : base(message) { }
    }

    public class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }
    }
}

/*
 * Contract for fetching MT5 orders, either from an order ID and server timestamp or with no
 * arguments.
 */
using mtapi.mt5;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Queries
{
    public interface IOrderHistoryQuery
    {
        Task<IEnumerable<Order>> Get(long orderId, DateTime timestamp);
        Task<IEnumerable<Order>> Get();
    }
}

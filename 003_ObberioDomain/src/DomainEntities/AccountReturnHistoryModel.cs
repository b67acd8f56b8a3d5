/*
 * Holds one point in an account-return time series, pairing a moment with the return value
 * recorded for it.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
    public class AccountReturnHistoryModel
    {
        public DateTime Timestamp { get; set; }
        public decimal AccountReturn { get; set; }
    }
}

/*
 * One price bar with its date and its open, mid, high, low and close values.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
    public class PriceBar
    {
        public DateTime BarDate { get; set; }

        public decimal Open { get; set; }

        public decimal Mid { get; set; }

        public decimal High { get; set; }

        public decimal Low { get; set; }

        public decimal Close { get; set; }
    }
}
